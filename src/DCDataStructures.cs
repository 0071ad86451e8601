namespace LantaTo
{
    public delegate void ChangeDelegate();                  // InterfaceSelectionDT changed
    public delegate void MyDelegateUI();                    // timer work posted to the UI thread

    public enum ReadWriteStauts
    {
        None,
        Success,
        Failed
    }

    /// <summary>
    /// Tag data of the NFC-A and DALI-NFC drivers. Marshal.SizeOf of a structure sets how many
    /// 4-byte blocks are read or written for it, so each holds only the members the code uses.
    /// </summary>
    public struct TS_DC_PRODUCT_IDENTIFICATION
    {
        public byte ubControlGearFirmwareVersionMajor;
        public byte ubControlGearFirmwareVersionMinor;
        public byte ubControlGearFirmwareVersionPatch;
        public byte ubDeviceType;
        public byte ubDeviceSubType;
        public ushort usFirmwareRevision;
        public ushort usHardwareRevision;
    }

    public struct TS_DC_PRODUCT_PROPERTIES
    {
        public ushort usMinimumNominalCurrent;
        public ushort usMaximumNominalCurrent;
        public ushort usMaximumLedVoltage;
    }

    public struct TS_DC_CAPABILITIES_OPTIONS
    {
        public byte ubByte1;
    }

    public struct TS_DC_ADDRESS_TABLE
    {
    }

    public struct TS_DC_AOC
    {
        public ushort usAocCurrent;
    }

    public struct TS_DC_ZTV
    {
        public byte ubSelectedCurve;
        public byte ubMinPercentage;
        public byte ubEnabled;
    }
}
