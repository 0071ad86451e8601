/*
 * Declares P/Invoke bindings to the native cr95hf.dll and holds lookup tables that map numeric
 * driver type codes to driver model names. The two classes share no state. Callers talk to the
 * device through the static externs and look up model names in a DriversDictionary instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LantaTo
{
    /// <summary>
    /// Each extern returns the native int result. Reply parameters are raw IntPtr values, so no
    /// buffer is marshalled for them: the caller supplies the memory behind the pointer and reads
    /// any reply from it.
    /// </summary>
    public class CR95HF_Method
    {

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_Echo(IntPtr Stringreply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_Idn(IntPtr Stringreply);

        /// <summary>
        /// Command strings use the default DllImport marshalling, which passes them as ANSI
        /// strings.
        /// </summary>
        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_Select(String StringCmd, IntPtr Stringreply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_SendReceive(String StringCmd, IntPtr StringReply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_STCmd(String StringCmd, IntPtr StringReply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_FieldOff(IntPtr StringReply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_GetDLLrev(IntPtr stringreply); //get the DLLrev

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_ResetSPI(IntPtr stringreply); //send SPI reset pulses

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_SendIRQPulse(IntPtr stringreply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDLL_getMCUrev(IntPtr stringreply); //get MCU revision

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDLL_getInterfacePinState(IntPtr stringreply); //get interface pin state

        /// <summary>
        /// No reply pointer here, so the int return is the only result.
        /// </summary>
        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDLL_USBconnect(); //keep USB alive

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_Polling_Reading(IntPtr StringReply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDll_SendNSSPulse(IntPtr StringReply);

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDLL_USBhandlecheck();

        [DllImport("cr95hf.dll")]
        public static extern int CR95HFDLL_getHardwareVersion(IntPtr StringReply); //get HW version

    }

    public class DriversDictionary
    {
        /// <summary>
        /// These fields are public and writable, so a caller can replace or null a table after
        /// construction.
        /// </summary>
        public Dictionary<UInt32, String> NFCDrivers = null;
        public Dictionary<UInt32, String> DALINFCDrivers = null;
        public Dictionary<UInt32, String> NFCPWMDrivers = null;
        /// <summary>
        /// Key 0 in each table is the placeholder for an unrecorded driver type. NFCDrivers holds
        /// keys 0 to 1 and the other two tables hold keys 0 to 3. Looking up any other code with
        /// the indexer, for example NFCPWMDrivers[4], throws KeyNotFoundException, while
        /// TryGetValue returns false instead.
        /// </summary>
        public DriversDictionary()
        {
            NFCDrivers = new Dictionary<UInt32, String>();
            NFCDrivers.Add(0, "The driver type not record yet");
            NFCDrivers.Add(1, "XZ-SZ50N");

            DALINFCDrivers = new Dictionary<UInt32, String>();
            DALINFCDrivers.Add(0, "The driver type not record yet");
            DALINFCDrivers.Add(1, "ID LCCB 100/230/200-700 DALI NFC FV1");
            DALINFCDrivers.Add(2, "ID LCCB 75/230/050-400 DALI NFC FV1");
            DALINFCDrivers.Add(3, "ID LCCB 36/230/050-400 DALI NFC FV1");

            NFCPWMDrivers = new Dictionary<UInt32, String>();
            NFCPWMDrivers.Add(0, "The driver type not record yet");
            NFCPWMDrivers.Add(1, "ID LCCB 100/230/250-700 NFC FV1");
            NFCPWMDrivers.Add(2, "ID LCCB 75/230/120-400 NFC FV1");
            NFCPWMDrivers.Add(3, "ID LCCB 36/230/120-400 NFC FV1");
        }
    }
}
