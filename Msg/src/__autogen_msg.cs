/*
 * Five record types mirror fixed native memory layouts for GSM cell assistance data and sensor
 * factory register data, and move their values between that memory, a flat list of strings and a
 * binary stream. Each type reads or writes its fields at hard-coded byte offsets. Every other
 * operation (string list, binary, equality, child listing) walks the same fields in declaration
 * order, so a saved list or stream loads back only when both sides keep that order. Larger records
 * embed smaller ones: a cell ID sits inside each per-cell entry, which is repeated in a 128-slot
 * array, and each sensor register block is repeated inside the factory parameter record. In the
 * two sensor types one count instance is shared by a count field and a variable array, so loading
 * the count decides how many array elements are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Msg
{
    /// <summary>
    /// Native layout of 12 bytes: five 16-bit values at offsets 0, 2, 4, 6 and 8, then one byte at
    /// offset 10, leaving offset 11 unused.
    /// </summary>
    [DataItemAttribute("GSM Assistance Response", "")]
    public class tMIVOMEX_GSM_CELL_ID : BaseDataItem
    {
        [DataItemAttribute("Num_GSM_CELLS_REQ", "")]
        public tMIVOMEX_UINT16 mcc = new tMIVOMEX_UINT16();

        [DataItemAttribute("Num GSM CELLS", "")]
        public tMIVOMEX_UINT16 mnc = new tMIVOMEX_UINT16();

        [DataItemAttribute("MCC", "")]
        public tMIVOMEX_UINT16 lac = new tMIVOMEX_UINT16();

        [DataItemAttribute("MNC", "")]
        public tMIVOMEX_UINT16 ci = new tMIVOMEX_UINT16();

        [DataItemAttribute("LAC", "")]
        public tMIVOMEX_UINT16 arfcn = new tMIVOMEX_UINT16();

        [DataItemAttribute("GSM_CELL_ID", "")]
        public tMIVOMEX_UINT8 bsic = new tMIVOMEX_UINT8();
        
        
        /// <summary>
        /// Each field is read at the block start plus its fixed offset, computed from native rather
        /// than by advancing curptr, so one field's size cannot shift another's position.
        /// fullNativeSize is handed unchanged to every child.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            mcc.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 2);
            mnc.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 4);
            lac.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 6);
            ci.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 8);
            arfcn.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 10);
            bsic.FromNative(curptr, fullNativeSize);
        }
        
        /// <summary>
        /// Mirror of FromNative: writes each field at the same offsets, so the buffer must hold at
        /// least GetNativeSize() bytes. No field here targets offset 11.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            mcc.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 2);
            mnc.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 4);
            lac.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 6);
            ci.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 8);
            arfcn.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 10);
            bsic.ToNative(curptr);
        }
                
        /// <summary>
        /// The 10 bytes of 16-bit fields, 1 byte for bsic and 1 unused byte give 12. The enclosing
        /// per-cell record starts its next field at offset 12, which matches this value.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }

        /// <summary>
        /// Reads fields in declaration order, and all of them share the position pointed to by
        /// index. The first failure returns false at once, and fields loaded before it keep their
        /// new values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!mcc.LoadFromStringList(strings, index)) return false;
            if (!mnc.LoadFromStringList(strings, index)) return false;
            if (!lac.LoadFromStringList(strings, index)) return false;
            if (!ci.LoadFromStringList(strings, index)) return false;
            if (!arfcn.LoadFromStringList(strings, index)) return false;
            if (!bsic.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends the fields in the order LoadFromStringList reads them, which is what lets a
        /// saved list be loaded back.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            mcc.SaveToStringList(strings);
            mnc.SaveToStringList(strings);
            lac.SaveToStringList(strings);
            ci.SaveToStringList(strings);
            arfcn.SaveToStringList(strings);
            bsic.SaveToStringList(strings);
        }


        /// <summary>
        /// Returns false for null or for any object that is not this type, because as yields null
        /// then. Otherwise it compares the six fields pairwise and stops at the first difference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_GSM_CELL_ID item = obj as tMIVOMEX_GSM_CELL_ID;
            if (item == null) return false;

            if (!mcc.Equals(item.mcc)) return false;
            if (!mnc.Equals(item.mnc)) return false;
            if (!lac.Equals(item.lac)) return false;
            if (!ci.Equals(item.ci)) return false;
            if (!arfcn.Equals(item.arfcn)) return false;
            if (!bsic.Equals(item.bsic)) return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, but its elements are the field instances themselves, so
        /// editing a child changes this record.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(mcc);
            childs.Add(mnc);
            childs.Add(lac);
            childs.Add(ci);
            childs.Add(arfcn);
            childs.Add(bsic);
            
            return childs;
        }

        /// <summary>
        /// Same order and early-exit rule as LoadFromStringList, reading from the binary stream
        /// instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!mcc.LoadFromBinary(stream)) return false;
            if (!mnc.LoadFromBinary(stream)) return false;
            if (!lac.LoadFromBinary(stream)) return false;
            if (!ci.LoadFromBinary(stream)) return false;
            if (!arfcn.LoadFromBinary(stream)) return false;
            if (!bsic.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes fields in the order LoadFromBinary expects them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            mcc.SaveToBinary(stream);
            mnc.SaveToBinary(stream);
            lac.SaveToBinary(stream);
            ci.SaveToBinary(stream);
            arfcn.SaveToBinary(stream);
            bsic.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Per-cell entry of 24 bytes: the 12-byte cell ID at offset 0, two 32-bit values at 12 and 16,
    /// a 16-bit value at 20, and unused bytes at 22 and 23.
    /// </summary>
    [DataItemAttribute("GSM Assistance Response", "")]
    public class tMIVOMEX_GSM_AST_IND : BaseDataItem
    {
        /// <summary>
        /// Embedded record rather than a scalar. Its own methods handle its six fields, and its
        /// 12-byte size fixes where relLat begins.
        /// </summary>
        public tMIVOMEX_GSM_CELL_ID id = new tMIVOMEX_GSM_CELL_ID();

        [DataItemAttribute("ARFCN", "")]
        public tMIVOMEX_INT32 relLat = new tMIVOMEX_INT32();

        [DataItemAttribute("BSIC", "")]
        public tMIVOMEX_INT32 relLon = new tMIVOMEX_INT32();

        [DataItemAttribute("BS_Lat", "unknown is 0x8000")]
        public tMIVOMEX_INT16 relAlt = new tMIVOMEX_INT16();

        /// <summary>
        /// Offsets follow the 24-byte layout: id receives the block start and places its own fields
        /// from there.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            id.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 12);
            relLat.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 16);
            relLon.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 20);
            relAlt.FromNative(curptr, fullNativeSize);
        }
        
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            id.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 12);
            relLat.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 16);
            relLon.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 20);
            relAlt.ToNative(curptr);
        }
                
        /// <summary>
        /// id takes 12 bytes, plus 4 + 4 + 2, which is 22, rounded up to 24. The outer message
        /// repeats this size across 128 slots.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24;
        }

        /// <summary>
        /// id is loaded first, so its six entries come before the three scalar entries in the
        /// string list. A failure inside id stops the load before relLat is touched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!id.LoadFromStringList(strings, index)) return false;
            if (!relLat.LoadFromStringList(strings, index)) return false;
            if (!relLon.LoadFromStringList(strings, index)) return false;
            if (!relAlt.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            id.SaveToStringList(strings);
            relLat.SaveToStringList(strings);
            relLon.SaveToStringList(strings);
            relAlt.SaveToStringList(strings);
        }


        /// <summary>
        /// Equality recurses into id, so two entries match only if all nine underlying values
        /// match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_GSM_AST_IND item = obj as tMIVOMEX_GSM_AST_IND;
            if (item == null) return false;

            if (!id.Equals(item.id)) return false;
            if (!relLat.Equals(item.relLat)) return false;
            if (!relLon.Equals(item.relLon)) return false;
            if (!relAlt.Equals(item.relAlt)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(id);
            childs.Add(relLat);
            childs.Add(relLon);
            childs.Add(relAlt);
            
            return childs;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!id.LoadFromBinary(stream)) return false;
            if (!relLat.LoadFromBinary(stream)) return false;
            if (!relLon.LoadFromBinary(stream)) return false;
            if (!relAlt.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            id.SaveToBinary(stream);
            relLat.SaveToBinary(stream);
            relLon.SaveToBinary(stream);
            relAlt.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Message of 3076 bytes: a one-byte cell count at offset 0, three unused bytes, then 128
    /// per-cell entries of 24 bytes starting at offset 4.
    /// </summary>
    [DataItemAttribute("GSM Assistance Response", "")]
    public class tMIVOMEX_MSG_SSB_GSM_AST_IND : BaseDataItem
    {
        [DataItemAttribute("GSM_MEAS_RSP_ID", "")]
        public tMIVOMEX_UINT8 numberOfGsmCells = new tMIVOMEX_UINT8();
        /// <summary>
        /// Fixed-capacity array of 128 entries. Unlike in the sensor types, its length is not tied
        /// to numberOfGsmCells here, so the count field and the array are loaded and saved
        /// independently.
        /// </summary>
        public ArrayType<tMIVOMEX_GSM_AST_IND> gsmInd = new ArrayType<tMIVOMEX_GSM_AST_IND>(128);

        /// <summary>
        /// gsmInd starts at offset 4, not 1, so the three bytes after the count are skipped.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            numberOfGsmCells.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 4);
            gsmInd.FromNative(curptr, fullNativeSize);
        }
        
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            numberOfGsmCells.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 4);
            gsmInd.ToNative(curptr);
        }
                
        /// <summary>
        /// 4 + 128 × 24 = 3076. This size covers every slot whatever value numberOfGsmCells holds.
        /// </summary>
        public override int GetNativeSize()
        {
            return 3076;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!numberOfGsmCells.LoadFromStringList(strings, index)) return false;
            if (!gsmInd.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            numberOfGsmCells.SaveToStringList(strings);
            gsmInd.SaveToStringList(strings);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_GSM_AST_IND item = obj as tMIVOMEX_MSG_SSB_GSM_AST_IND;
            if (item == null) return false;

            if (!numberOfGsmCells.Equals(item.numberOfGsmCells)) return false;
            if (!gsmInd.Equals(item.gsmInd)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(numberOfGsmCells);
            childs.Add(gsmInd);
            
            return childs;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!numberOfGsmCells.LoadFromBinary(stream)) return false;
            if (!gsmInd.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            numberOfGsmCells.SaveToBinary(stream);
            gsmInd.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Register block of 21 bytes: a one-byte count at offset 0 followed by up to 20 data bytes
    /// from offset 1, with no padding.
    /// </summary>
    [DataItemAttribute("Sensor Factory Stored Parameters", "")]
    public class tMIVOMEX_MSG_SBB_SENSOR_INIT_REG_DATA : BaseDataItem
    {
        [DataItemAttribute("NUM_BYTES_REG1", "*  Number of bytes read from this register location, range:  1-20 *")]
        public tMIVOMEX_UINT8 nBytes;

        [DataItemAttribute("DATA_REG1", "* Data *")]
        public ArrayTypeVariable<tMIVOMEX_UINT8> data;

        /// <summary>
        /// The same tMIVOMEX_UINT8 instance is both nBytes and the length source of data. Loading
        /// nBytes therefore sets how many elements data uses. Replacing either reference on its own
        /// breaks that link.
        /// </summary>
        public tMIVOMEX_MSG_SBB_SENSOR_INIT_REG_DATA()
        {
            tMIVOMEX_UINT8 lenraw = new tMIVOMEX_UINT8();
            nBytes = lenraw;
            // Capacity 20 fills the 20 bytes after the count, and 1 + 20 = 21 is the value
            // GetNativeSize returns.
            data = new ArrayTypeVariable<tMIVOMEX_UINT8>(20, lenraw);
        }

        /// <summary>
        /// The count at offset 0 is read before data because data takes its length from that same
        /// instance. For example, a count of 3 makes data use three elements starting at offset 1.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            nBytes.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 1);
            data.FromNative(curptr, fullNativeSize);
        }
        
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            nBytes.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 1);
            data.ToNative(curptr);
        }
                
        public override int GetNativeSize()
        {
            return 21;
        }

        /// <summary>
        /// nBytes is loaded before data so the shared count is already set when data loads its
        /// entries.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!nBytes.LoadFromStringList(strings, index)) return false;
            if (!data.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            nBytes.SaveToStringList(strings);
            data.SaveToStringList(strings);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SBB_SENSOR_INIT_REG_DATA item = obj as tMIVOMEX_MSG_SBB_SENSOR_INIT_REG_DATA;
            if (item == null) return false;

            if (!nBytes.Equals(item.nBytes)) return false;
            if (!data.Equals(item.data)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(nBytes);
            childs.Add(data);
            
            return childs;
        }

        /// <summary>
        /// Same ordering rule as the string load: the count precedes the data in the stream.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nBytes.LoadFromBinary(stream)) return false;
            if (!data.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Count first, then data, matching the order LoadFromBinary reads.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nBytes.SaveToBinary(stream);
            data.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Factory record of 256 bytes: a 16-bit sensor ID at offset 0, a one-byte block count at
    /// offset 2, then up to 12 register blocks of 21 bytes from offset 3.
    /// </summary>
    [DataItemAttribute("Sensor Factory Stored Parameters", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS : BaseDataItem
    {
        [DataItemAttribute("SENSOR_ID", "* Identification for sensor *")]
        public tMIVOMEX_UINT16 sensorID;

        [DataItemAttribute("NUM_INIT_READ_REG_SEN", "* Number of registers data sets:  1-6 *")]
        public tMIVOMEX_UINT8 numInitReadReg;
        /// <summary>
        /// Variable array of register blocks that shares its count instance with numInitReadReg, as
        /// set up in the constructor.
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SBB_SENSOR_INIT_REG_DATA> initData;

        public tMIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS()
        {
            sensorID = new tMIVOMEX_UINT16();
            tMIVOMEX_UINT8 lenraw = new tMIVOMEX_UINT8();
            numInitReadReg = lenraw;
            // Capacity of 12 blocks × 21 bytes = 252 bytes, which with the 3 header bytes fills
            // 255 of the 256-byte record. As in the register block, the count is one instance held
            // by both fields.
            initData = new ArrayTypeVariable<tMIVOMEX_MSG_SBB_SENSOR_INIT_REG_DATA>(12, lenraw);
        }

        /// <summary>
        /// initData begins at offset 3, right after the count, with no gap. numInitReadReg is read
        /// first so the shared count is set before the blocks are.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            sensorID.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 2);
            numInitReadReg.FromNative(curptr, fullNativeSize);
            curptr = new IntPtr((byte*)native.ToPointer() + 3);
            initData.FromNative(curptr, fullNativeSize);
        }
        
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr curptr;
            curptr = new IntPtr(native.ToPointer());
            sensorID.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 2);
            numInitReadReg.ToNative(curptr);
            curptr = new IntPtr((byte*)native.ToPointer() + 3);
            initData.ToNative(curptr);
        }
                
        /// <summary>
        /// 3 + 12 × 21 = 255, and the reported 256 includes one byte after the last block.
        /// </summary>
        public override int GetNativeSize()
        {
            return 256;
        }

        /// <summary>
        /// The shared count is loaded before initData so the number of blocks is known when they
        /// load. A failure in any block returns false, with sensorID and the count already changed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!sensorID.LoadFromStringList(strings, index)) return false;
            if (!numInitReadReg.LoadFromStringList(strings, index)) return false;
            if (!initData.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            sensorID.SaveToStringList(strings);
            numInitReadReg.SaveToStringList(strings);
            initData.SaveToStringList(strings);
        }


        /// <summary>
        /// Compares field by field: the count, then the blocks, each of which compares its own
        /// count and data.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS item = obj as tMIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS;
            if (item == null) return false;

            if (!sensorID.Equals(item.sensorID)) return false;
            if (!numInitReadReg.Equals(item.numInitReadReg)) return false;
            if (!initData.Equals(item.initData)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childs = new List<BaseDataItem>();
            childs.Add(sensorID);
            childs.Add(numInitReadReg);
            childs.Add(initData);
            
            return childs;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!sensorID.LoadFromBinary(stream)) return false;
            if (!numInitReadReg.LoadFromBinary(stream)) return false;
            if (!initData.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads, keeping the count ahead of the blocks.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sensorID.SaveToBinary(stream);
            numInitReadReg.SaveToBinary(stream);
            initData.SaveToBinary(stream);
        }
    }
}
