// Stand-in for FEIG's .NET reader SDK (namespace OBID), which no registry serves. It is not FEIG's
// code: it holds only the members that LantaTo calls, written from those calls. It emulates one
// FEIG USB reader with one ISO 15693 tag in its field, whose memory is the tag image file named by
// the environment variable NFC_TAG (see TagImage.cs); without that file no tag is in the field.
using System;
using System.Collections.Generic;

namespace OBID
{
    public class FedmIscReader
    {
        private const string CommandId = "03 10 08 00 01 00 00";        // ISO host command
        private const string BlockAddressId = "03 10 09 03 01 00 00";
        private const string UidId = "03 10 110 00 96 00 00";          // UID of the addressed tag
        private const string TagUid = "E004010000C0FFEE";              // the emulated tag's UID

        private const byte StatusOK = 0x00;
        private const byte StatusNoTransponder = 0x01;
        private const byte StatusBadParameter = 0x83;

        private readonly Dictionary<string, object> data = new Dictionary<string, object>();
        private readonly List<FedmIsoTableItem> isoTable = new List<FedmIsoTableItem>();
        private int lastStatus;

        public int ConnectUSB(int deviceID)
        {
            return 0;
        }

        public void SetData(string id, object value)
        {
            data[id] = value;
        }

        public int ResetTable(int table)
        {
            isoTable.Clear();
            return 0;
        }

        public int GetTableLength(int table)
        {
            return isoTable.Count;
        }

        public int GetTableData(int row, int table, long id, out string value)
        {
            if (id == 0x08000002) value = isoTable[row].Uid;
            else if (id == 0x08000001) value = isoTable[row].TagType;
            else throw new ArgumentException("Unknown table data id 0x" + id.ToString("X8"));
            return 0;
        }

        public int FindTableIndex(int start, int table, long id, string uid)
        {
            for (int i = start; i < isoTable.Count; i++)
            {
                if (isoTable[i].Uid == uid) return i;
            }
            return -1;
        }

        /// <summary>Row of the selected tag; no select command is emulated, so none is.</summary>
        public int FindTableIndex(int start, int table, long id, bool selected)
        {
            return -1;
        }

        public FedmTableItem GetTableItem(int row, int table)
        {
            return isoTable[row];
        }

        public int SetTableItem(int row, FedmTableItem item)
        {
            isoTable[row] = (FedmIsoTableItem)item;
            return 0;
        }

        /// <summary>0x69 resets the RF field; 0xB0 runs the ISO host command set with SetData.</summary>
        public int SendProtocol(byte protocol)
        {
            if (protocol == 0x69) return 0;
            if (protocol != 0xB0) return lastStatus = StatusBadParameter;
            int command = Convert.ToInt32(data[CommandId]);
            if (command == 0x01)                                    // inventory
            {
                isoTable.Clear();
                if (!TagImage.Present) return lastStatus = StatusNoTransponder;
                isoTable.Add(new FedmIsoTableItem(TagUid, "03"));
                return lastStatus = StatusOK;
            }
            object uid;
            data.TryGetValue(UidId, out uid);
            int row = FindTableIndex(0, 2, 0x08000002, uid as string);
            if (row < 0 || !TagImage.Present) return lastStatus = StatusNoTransponder;
            int block = Convert.ToInt32(data[BlockAddressId]);
            if (block < 0 || block >= TagImage.Blocks) return lastStatus = StatusBadParameter;
            if (command == 0x23)                                    // read single block
            {
                isoTable[row].ReadBlocks[block] = TagImage.Read(block);
            }
            else if (command == 0x24)                               // write single block
            {
                TagImage.Write(block, isoTable[row].WriteBlocks[block]);
            }
            else
            {
                return lastStatus = StatusBadParameter;
            }
            return lastStatus = StatusOK;
        }

        public int GetLastStatus()
        {
            return lastStatus;
        }

        public string GetErrorText(int error)
        {
            return error == 0 ? "OK" : "Error " + error;
        }

        public string GetStatusText(byte status)
        {
            if (status == StatusOK) return "OK";
            if (status == StatusNoTransponder) return "No transponder";
            return "Status 0x" + status.ToString("X2");
        }
    }

    public class FedmTableItem
    {
        internal readonly Dictionary<int, byte[]> WriteBlocks = new Dictionary<int, byte[]>();
        internal byte BlockSize = 4;

        /// <summary>0x04000004: block size.</summary>
        public int SetData(long id, int value)
        {
            if (id != 0x04000004) throw new ArgumentException("Unknown item data id 0x" + id.ToString("X8"));
            BlockSize = (byte)value;
            return 0;
        }

        /// <summary>0x04000002: the data to write into block address.</summary>
        public int SetData(long id, int address, byte[] value)
        {
            if (id != 0x04000002) throw new ArgumentException("Unknown item data id 0x" + id.ToString("X8"));
            WriteBlocks[address] = (byte[])value.Clone();
            return 0;
        }
    }

    /// <summary>One row of the ISO 15693 table: a tag found by the inventory.</summary>
    public class FedmIsoTableItem : FedmTableItem
    {
        internal readonly string Uid;
        internal readonly string TagType;
        internal readonly Dictionary<int, byte[]> ReadBlocks = new Dictionary<int, byte[]>();

        internal FedmIsoTableItem(string uid, string tagType)
        {
            Uid = uid;
            TagType = tagType;
        }

        /// <summary>0x04000004: block size.</summary>
        public int GetData(long id, out byte value)
        {
            if (id != 0x04000004) throw new ArgumentException("Unknown item data id 0x" + id.ToString("X8"));
            value = BlockSize;
            return 0;
        }

        /// <summary>0x04000001: the data read from block address (throws if it was not read).</summary>
        public int GetData(long id, int address, out byte[] value)
        {
            if (id != 0x04000001) throw new ArgumentException("Unknown item data id 0x" + id.ToString("X8"));
            value = ReadBlocks[address];
            return 0;
        }
    }
}
