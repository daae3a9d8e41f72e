/*
 * Maps four fixed-layout records onto BaseDataItem trees so they can move between an unmanaged
 * buffer, a flat list of strings and a BinaryReaderWriter stream. Each class reads and writes its
 * fields at hard-coded byte offsets in the native buffer and hands each field to its own
 * conversion method. Every conversion visits the fields in declaration order, and each load
 * returns false at the first field that fails. tMIVOMEX_MSG_SSB_GSM_AST_REQ is built from a
 * tMIVOMEX_REF_GSM and a 32-entry array of tMIVOMEX_NEIGH_GSM, so its offsets and total size
 * depend on theirs.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    #region TYPES

    #endregion

    #region MESSAGES

	/// <summary>
	/// A ten-byte record of five fields, without the mcc field that tMIVOMEX_REF_GSM has. It is the
	/// element type of neighData in tMIVOMEX_MSG_SSB_GSM_AST_REQ, so any change to its layout or
	/// size shifts every element of that array and that message's size.
	/// </summary>
	[DataItemAttribute("", "")]
	public class tMIVOMEX_NEIGH_GSM : BaseDataItem {
		public tMIVOMEX_UINT16 bcch = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		/// <summary>
		/// This is the only one-byte field, at offset 2. Byte 3 stays unused, so the 16-bit fields
		/// after it start at offsets 4, 6 and 8.
		/// </summary>
		public tMIVOMEX_UINT8 bsic = new tMIVOMEX_UINT8();	// SCF_DATATYPE_UINT8
		public tMIVOMEX_UINT16 mnc = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		public tMIVOMEX_UINT16 lac = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		public tMIVOMEX_UINT16 ci = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16

        /// <summary>
        /// Each field is read at native plus its fixed offset (0, 2, 4, 6, 8). fullNativeSize is
        /// passed unchanged to every field, so each child gets the size of the whole outer buffer,
        /// not its own. The caller must supply at least 10 readable bytes at native.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_UINT16)this.bcch).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 2);
                ((tMIVOMEX_UINT8)this.bsic).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 4);
                ((tMIVOMEX_UINT16)this.mnc).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 6);
                ((tMIVOMEX_UINT16)this.lac).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 8);
                ((tMIVOMEX_UINT16)this.ci).FromNative(field_ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Writes each field at the same offsets FromNative reads them from. Byte 3 is never
        /// written, so it keeps whatever the caller's buffer already held. The buffer must hold at
        /// least GetNativeSize() bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_UINT16)this.bcch).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 2);
                ((tMIVOMEX_UINT8)this.bsic).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 4);
                ((tMIVOMEX_UINT16)this.mnc).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 6);
                ((tMIVOMEX_UINT16)this.lac).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 8);
                ((tMIVOMEX_UINT16)this.ci).ToNative(field_ptr);
            }
            
        }
        /// <summary>
        /// 10 = 2 + 1 + 1 unused + 2 + 2 + 2. The array offsets in tMIVOMEX_MSG_SSB_GSM_AST_REQ
        /// are multiples of this size.
        /// </summary>
        public override int GetNativeSize()
        {
            return 10;
        }
        /// <summary>
        /// The same index pointer is passed to each field in turn, so any advance one field makes
        /// is seen by the next. This order must match SaveToStringList. The method returns false at
        /// the first failure, and fields loaded before it keep their new values with no rollback.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.bcch.LoadFromStringList(strings, index))
                return false;
            if (!this.bsic.LoadFromStringList(strings, index))
                return false;
            if (!this.mnc.LoadFromStringList(strings, index))
                return false;
            if (!this.lac.LoadFromStringList(strings, index))
                return false;
            if (!this.ci.LoadFromStringList(strings, index))
                return false;
            return true;
        }
        /// <summary>
        /// Appends the fields in the same order that LoadFromStringList consumes them. Reordering
        /// only one of the two methods breaks reloading.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.bcch.SaveToStringList(strings);
            this.bsic.SaveToStringList(strings);
            this.mnc.SaveToStringList(strings);
            this.lac.SaveToStringList(strings);
            this.ci.SaveToStringList(strings);
        }
        /// <summary>
        /// Compares field by field and stops at the first difference. null, or an object that is
        /// not a tMIVOMEX_NEIGH_GSM, gives false. Because the check uses an as cast, an instance of
        /// a derived class can compare equal when these five fields match.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_NEIGH_GSM other = obj as tMIVOMEX_NEIGH_GSM;
            if (other == null)
                return false;
            if (!this.bcch.Equals(other.bcch))
                return false;
            if (!this.bsic.Equals(other.bsic))
                return false;
            if (!this.mnc.Equals(other.mnc))
                return false;
            if (!this.lac.Equals(other.lac))
                return false;
            if (!this.ci.Equals(other.ci))
                return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on every call, in declaration order, which is the same order the load
        /// and save methods use.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.bcch);
            items.Add(this.bsic);
            items.Add(this.mnc);
            items.Add(this.lac);
            items.Add(this.ci);
            return items;
        }

        /// <summary>
        /// Reads the fields from the stream in declaration order and stops at the first failed
        /// read. Fields read before the failure stay updated.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.bcch.LoadFromBinary(stream))
                return false;
            if (!this.bsic.LoadFromBinary(stream))
                return false;
            if (!this.mnc.LoadFromBinary(stream))
                return false;
            if (!this.lac.LoadFromBinary(stream))
                return false;
            if (!this.ci.LoadFromBinary(stream))
                return false;
            return true;
        }
        /// <summary>
        /// Writes in exactly the order LoadFromBinary reads. Changing either method alone breaks
        /// round-tripping through the stream.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.bcch.SaveToBinary(stream);
            this.bsic.SaveToBinary(stream);
            this.mnc.SaveToBinary(stream);
            this.lac.SaveToBinary(stream);
            this.ci.SaveToBinary(stream);
        }
    }

	/// <summary>
	/// Same pattern as tMIVOMEX_NEIGH_GSM, with mcc inserted at offset 4. That moves mnc, lac and
	/// ci two bytes later, to 6, 8 and 10, and makes the record 12 bytes long. It fills bytes 0 to
	/// 11 of tMIVOMEX_MSG_SSB_GSM_AST_REQ.
	/// </summary>
	[DataItemAttribute("Poll GSM Assistance Data", "")]
	public class tMIVOMEX_REF_GSM : BaseDataItem {
		public tMIVOMEX_UINT16 bcch = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		/// <summary>
		/// A one-byte field at offset 2. Byte 3 is left unused before mcc.
		/// </summary>
		public tMIVOMEX_UINT8 bsic = new tMIVOMEX_UINT8();	// SCF_DATATYPE_UINT8
		public tMIVOMEX_UINT16 mcc = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		public tMIVOMEX_UINT16 mnc = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		public tMIVOMEX_UINT16 lac = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
		public tMIVOMEX_UINT16 ci = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16


        /// <summary>
        /// Offsets are 0, 2, 4, 6, 8 and 10. The last field, ci, ends at byte 11, which is why
        /// GetNativeSize returns 12. fullNativeSize is passed unchanged to every field.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_UINT16)this.bcch).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 2);
                ((tMIVOMEX_UINT8)this.bsic).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 4);
                ((tMIVOMEX_UINT16)this.mcc).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 6);
                ((tMIVOMEX_UINT16)this.mnc).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 8);
                ((tMIVOMEX_UINT16)this.lac).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 10);
                ((tMIVOMEX_UINT16)this.ci).FromNative(field_ptr, fullNativeSize);
            }
         }
        /// <summary>
        /// Writes each field at the same offsets FromNative reads from. Byte 3 is never written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_UINT16)this.bcch).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 2);
                ((tMIVOMEX_UINT8)this.bsic).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 4);
                ((tMIVOMEX_UINT16)this.mcc).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 6);
                ((tMIVOMEX_UINT16)this.mnc).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 8);
                ((tMIVOMEX_UINT16)this.lac).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 10);
                ((tMIVOMEX_UINT16)this.ci).ToNative(field_ptr);
            }
        }
        /// <summary>
        /// 12 = 2 + 1 + 1 unused + 2 + 2 + 2 + 2. tMIVOMEX_MSG_SSB_GSM_AST_REQ places numNeighbours
        /// directly after these 12 bytes, at offset 12.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }
        /// <summary>
        /// Passes the shared index through all six fields in declaration order and returns false at
        /// the first failure, with no rollback. The order must match SaveToStringList.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.bcch.LoadFromStringList(strings, index))
                return false;
            if (!this.bsic.LoadFromStringList(strings, index))
                return false;
            if (!this.mcc.LoadFromStringList(strings, index))
                return false;
            if (!this.mnc.LoadFromStringList(strings, index))
                return false;
            if (!this.lac.LoadFromStringList(strings, index))
                return false;
            if (!this.ci.LoadFromStringList(strings, index))
              return false;
           return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
           this.bcch.SaveToStringList(strings);
           this.bsic.SaveToStringList(strings);
           this.mcc.SaveToStringList(strings);
           this.mnc.SaveToStringList(strings);
           this.lac.SaveToStringList(strings);
           this.ci.SaveToStringList(strings);
        }
        /// <summary>
        /// Same comparison as in tMIVOMEX_NEIGH_GSM, with mcc also taking part. null or another
        /// type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_REF_GSM other = obj as tMIVOMEX_REF_GSM;
            if (other == null)
                return false;
            if (!this.bcch.Equals(other.bcch))
                return false;
            if (!this.bsic.Equals(other.bsic))
                return false;
            if (!this.mcc.Equals(other.mcc))
                return false;
            if (!this.mnc.Equals(other.mnc))
                return false;
            if (!this.lac.Equals(other.lac))
                return false;
            if (!this.ci.Equals(other.ci))
                return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.bcch);
            items.Add(this.bsic);
            items.Add(this.mcc);
            items.Add(this.mnc);
            items.Add(this.lac);
            items.Add(this.ci);
            return items;
        }
 
        /// <summary>
        /// Reads six fields in the order SaveToBinary writes them and stops at the first failure.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.bcch.LoadFromBinary(stream))
                return false;
            if (!this.bsic.LoadFromBinary(stream))
                return false;
            if (!this.mcc.LoadFromBinary(stream))
                return false;
            if (!this.mnc.LoadFromBinary(stream))
                return false;
            if (!this.lac.LoadFromBinary(stream))
                return false;
            if (!this.ci.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.bcch.SaveToBinary(stream);
            this.bsic.SaveToBinary(stream);
            this.mcc.SaveToBinary(stream);
            this.mnc.SaveToBinary(stream);
            this.lac.SaveToBinary(stream);
            this.ci.SaveToBinary(stream);
        }
    }


	/// <summary>
	/// A composite record: the 12-byte reference record, a one-byte count, then a fixed array of 32
	/// ten-byte entries. Every method here hands neighData over whole, and numNeighbours is never
	/// used to limit how much of the array is converted, loaded, saved or compared.
	/// </summary>
	[DataItemAttribute("Poll GSM Assistance Data", "")]
	public class tMIVOMEX_MSG_SSB_GSM_AST_REQ : BaseDataItem {
		public tMIVOMEX_REF_GSM refData = new tMIVOMEX_REF_GSM();	// tMIVOMEX_REF_GSM
		/// <summary>
		/// Stored separately from neighData. Nothing in this class ties its value to the number of
		/// entries that are filled in.
		/// </summary>
		public tMIVOMEX_UINT8 numNeighbours = new tMIVOMEX_UINT8();	// SCF_DATATYPE_UINT8
		/// <summary>
		/// The capacity of 32 is fixed at construction. 32 × 10 bytes gives 320 bytes of the native
		/// layout.
		/// </summary>
		public ArrayType<tMIVOMEX_NEIGH_GSM> neighData = new ArrayType<tMIVOMEX_NEIGH_GSM>(32);	// tMIVOMEX_NEIGH_GSM[32]
  
  

        /// <summary>
        /// The offsets 0, 12 and 14 follow from the native sizes of the nested types. If
        /// tMIVOMEX_REF_GSM grows, the offsets of the later fields must move with it.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_REF_GSM)this.refData).FromNative(field_ptr, fullNativeSize);
            }
            {
                // Offset 12 comes directly after refData's 12 bytes.
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 12);
                ((tMIVOMEX_UINT8)this.numNeighbours).FromNative(field_ptr, fullNativeSize);
            }
            {
                // Offset 14, not 13: byte 13 after the one-byte count is left unused. The array
                // starts here and runs to the end of the record.
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 14);
                ((ArrayType<tMIVOMEX_NEIGH_GSM>)this.neighData).FromNative(field_ptr, fullNativeSize);
            }
         }
        /// <summary>
        /// Writes at the same offsets FromNative reads from: 0, 12 and 14. Byte 13 is never
        /// written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_REF_GSM)this.refData).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 12);
                ((tMIVOMEX_UINT8)this.numNeighbours).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 14);
                ((ArrayType<tMIVOMEX_NEIGH_GSM>)this.neighData).ToNative(field_ptr);
            }
        }
        public override int GetNativeSize()
        {
            // 334 = 12 (refData) + 1 (numNeighbours) + 1 unused + 32 × 10 (neighData), which is 14
            // + 320. The last array entry occupies bytes 324 to 333.
            return 334;
        }
        /// <summary>
        /// Passes the shared index to the nested record, then the count, then the array. The string
        /// layout is therefore refData's six values, the count, and then whatever the array reads
        /// for its entries. It returns false at the first failure.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.refData.LoadFromStringList(strings, index))
                return false;
            if (!this.numNeighbours.LoadFromStringList(strings, index))
                return false;
            if (!this.neighData.LoadFromStringList(strings, index))
              return false;
            return true;
        }
        /// <summary>
        /// Must keep the same order as LoadFromStringList: refData, numNeighbours, then neighData.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.refData.SaveToStringList(strings);
            this.numNeighbours.SaveToStringList(strings);
            this.neighData.SaveToStringList(strings);
        }
        /// <summary>
        /// Equality is deep: it relies on tMIVOMEX_REF_GSM.Equals and on neighData's own Equals.
        /// numNeighbours is compared only as a value and does not narrow the array comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GSM_AST_REQ other = obj as tMIVOMEX_MSG_SSB_GSM_AST_REQ;
            if (other == null)
                return false;
            if (!this.refData.Equals(other.refData))
                return false;
            if (!this.numNeighbours.Equals(other.numNeighbours))
                return false;
            if (!this.neighData.Equals(other.neighData))
                return false;
            return true;
        }

        /// <summary>
        /// Returns three children. refData and neighData are themselves composites, so a caller
        /// walking the tree must recurse into their GetChildItems to reach their fields.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.refData);
            items.Add(this.numNeighbours);
            items.Add(this.neighData);
            return items;
        }
 
        /// <summary>
        /// Reads the nested record, the count and the array in the order SaveToBinary writes them,
        /// and stops at the first failure.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.refData.LoadFromBinary(stream))
                return false;
            if (!this.numNeighbours.LoadFromBinary(stream))
                return false;
            if (!this.neighData.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.refData.SaveToBinary(stream);
            this.numNeighbours.SaveToBinary(stream);
            this.neighData.SaveToBinary(stream);
        }
    }


	/// <summary>
	/// A twelve-byte record: a 32-bit counter at offset 0, two signed 16-bit values at 4 and 6, an
	/// unsigned 16-bit value at 8 and a one-byte value at 10. Byte 11 is padding.
	/// </summary>
	[DataItemAttribute("DR Raw Data", "")]
	public class tMIVOMEX_MSG_SSB_ADC_ODOMETER_DATA : BaseDataItem {
        [DataItemAttribute("1st 100-ms time-tag", "Tracker Time, millisecond counts")]
		public tMIVOMEX_UINT32 current_time = new tMIVOMEX_UINT32();	// SCF_DATATYPE_UINT32
        [DataItemAttribute("1st 100-ms ADC2 Average Measurement", "Averaged measurement from ADC[2] input")]
		public tMIVOMEX_INT16 adc2_avg = new tMIVOMEX_INT16();	// SCF_DATATYPE_INT16
        [DataItemAttribute("Reserved1", "Averaged measurement from ADC[3] input")]
		public tMIVOMEX_INT16 adc3_avg = new tMIVOMEX_INT16();	// SCF_DATATYPE_INT16
        [DataItemAttribute("1st 100-ms Odometer Count", "Odometer counter measurement")]
		public tMIVOMEX_UINT16 odo_count = new tMIVOMEX_UINT16();	// SCF_DATATYPE_UINT16
        [DataItemAttribute("1st 100-ms GPIO Input States", "GPIO input states")]
		public tMIVOMEX_UINT8 gpio_stat = new tMIVOMEX_UINT8();	// SCF_DATATYPE_UINT8


        /// <summary>
        /// Reads each field at offsets 0, 4, 6, 8 and 10. fullNativeSize is passed unchanged to
        /// every field. The caller must supply at least 12 readable bytes.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_UINT32)this.current_time).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 4);
                ((tMIVOMEX_INT16)this.adc2_avg).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 6);
                ((tMIVOMEX_INT16)this.adc3_avg).FromNative(field_ptr, fullNativeSize);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 8);
                ((tMIVOMEX_UINT16)this.odo_count).FromNative(field_ptr, fullNativeSize);
            }
            {
                // gpio_stat is the only one-byte field and comes last. Byte 11 after it is never
                // read.
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 10);
                ((tMIVOMEX_UINT8)this.gpio_stat).FromNative(field_ptr, fullNativeSize);
            }
            
        }
        /// <summary>
        /// Writes each field at the same offsets FromNative reads from. Byte 11 is never written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                var field_ptr = new IntPtr(native.ToPointer());
                ((tMIVOMEX_UINT32)this.current_time).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 4);
                ((tMIVOMEX_INT16)this.adc2_avg).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 6);
                ((tMIVOMEX_INT16)this.adc3_avg).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 8);
                ((tMIVOMEX_UINT16)this.odo_count).ToNative(field_ptr);
            }
            {
                var field_ptr = new IntPtr((byte*)native.ToPointer() + (int) 10);
                ((tMIVOMEX_UINT8)this.gpio_stat).ToNative(field_ptr);
            }
        }
            public override int GetNativeSize()
        {
            // 12 = 4 + 2 + 2 + 2 + 1 + 1 unused. The native size is therefore two bytes more than
            // the 10 bytes of field data.
            return 12;
        }
        /// <summary>
        /// Passes the shared index through the five fields in declaration order and returns false
        /// at the first failure. Fields loaded before the failure keep their new values.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.current_time.LoadFromStringList(strings, index))
                return false;
            if (!this.adc2_avg.LoadFromStringList(strings, index))
                return false;
            if (!this.adc3_avg.LoadFromStringList(strings, index))
                return false;
            if (!this.odo_count.LoadFromStringList(strings, index))
                return false;
            if (!this.gpio_stat.LoadFromStringList(strings, index))
              return false;
            return true;
        }
        /// <summary>
        /// Appends the fields in the same order LoadFromStringList reads them.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
           this.current_time.SaveToStringList(strings);
           this.adc2_avg.SaveToStringList(strings);
           this.adc3_avg.SaveToStringList(strings);
           this.odo_count.SaveToStringList(strings);
           this.gpio_stat.SaveToStringList(strings);
        }
        /// <summary>
        /// Compares all five fields in order. null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_ADC_ODOMETER_DATA other = obj as tMIVOMEX_MSG_SSB_ADC_ODOMETER_DATA;
            if (other == null)
                return false;
            if (!this.current_time.Equals(other.current_time))
                return false;
            if (!this.adc2_avg.Equals(other.adc2_avg))
                return false;
            if (!this.adc3_avg.Equals(other.adc3_avg))
                return false;
            if (!this.odo_count.Equals(other.odo_count))
                return false;
            if (!this.gpio_stat.Equals(other.gpio_stat))
                return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.current_time);
            items.Add(this.adc2_avg);
            items.Add(this.adc3_avg);
            items.Add(this.odo_count);
            items.Add(this.gpio_stat);
            return items;
        }
          
        /// <summary>
        /// Reads the five fields in the order SaveToBinary writes them and stops at the first
        /// failed read.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.current_time.LoadFromBinary(stream))
                return false;
            if (!this.adc2_avg.LoadFromBinary(stream))
                return false;
            if (!this.adc3_avg.LoadFromBinary(stream))
                return false;
            if (!this.odo_count.LoadFromBinary(stream))
                return false;
            if (!this.gpio_stat.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.current_time.SaveToBinary(stream);
            this.adc2_avg.SaveToBinary(stream);
            this.adc3_avg.SaveToBinary(stream);
            this.odo_count.SaveToBinary(stream);
            this.gpio_stat.SaveToBinary(stream);
        }
    }
    #endregion
}
