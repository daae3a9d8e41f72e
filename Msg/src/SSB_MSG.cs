/*
 * Defines four message records, each matching a fixed native byte layout. Each record can be
 * converted between that layout, a flat list of strings and a binary stream. In every class,
 * ToNative and FromNative place each field at a hard-coded byte offset from the buffer start, and
 * GetNativeSize returns the total span those offsets imply. The string, binary, equality and
 * child-listing methods visit the fields in one fixed order that follows the offsets. The field
 * wrapper types do the per-field work, so each record only supplies order and position. In the
 * packet record, two arrays are built around the block-count field, which is always handled ahead
 * of them.
 */
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// Native layout is 18 bytes: two single-byte modes at offsets 0 and 1, then eight signed bytes
    /// at 2 through 9 and eight unsigned bytes at 10 through 17.
    /// </summary>
    [DataItemAttribute("CW Controller Output_EVENT_NOTIFICATION", "")]
    public class tMIVOMEX_MSG_SSB_CW_FILTER : BaseDataItem
    {
        [DataItemAttribute("Sampling Mode", "")]
        public Msg.tMIVOMEX_UINT8 sampling = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("A/D Mode", "")]
        public Msg.tMIVOMEX_UINT8 adc = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("Center Freq bin Freq0", "")]
        public ArrayType<Msg.tMIVOMEX_INT8> freqbin = new ArrayType<Msg.tMIVOMEX_INT8>(8);
        [DataItemAttribute("Number bins Freq0", "")]
        public ArrayType<Msg.tMIVOMEX_UINT8> nbin = new ArrayType<Msg.tMIVOMEX_UINT8>(8);


        public tMIVOMEX_MSG_SSB_CW_FILTER() { }

        /// <summary>
        /// Each field address is the original base pointer plus a constant, not a pointer advanced
        /// from the previous field, so one offset can change without shifting the others;
        /// fullNativeSize is passed unchanged to every child.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.sampling.FromNative(_native_fld_0, fullNativeSize);
            // adc sits directly after the 1-byte sampling mode.
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 1));
            this.adc.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 2));
            this.freqbin.FromNative(_native_fld_0, fullNativeSize);
            // 10 = 2 + 8 one-byte entries of freqbin.
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 10));
            this.nbin.FromNative(_native_fld_0, fullNativeSize);


        }

        /// <summary>
        /// Uses the same offsets in the same order as FromNative, so a buffer written here reads
        /// back into equal fields; only pointer arithmetic is done, so the caller must supply at
        /// least GetNativeSize bytes.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.sampling.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 1));
            this.adc.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 2));
            this.freqbin.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 10));
            this.nbin.ToNative(_native_fld_0);

        }
        public override int GetNativeSize()
        {
            // 18 is the end of nbin (offset 10 plus 8 bytes) and must be kept in step with the
            // offsets used above.
            return 18;
        }
        /// <summary>
        /// The bool result is marshalled as a single byte across native calls. Each child reads
        /// entries from index and moves it forward through the ref argument; the first child that
        /// fails ends the load with false, and fields loaded before it keep their new values.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
        {
            if (!this.sampling.LoadFromStringList(strings, ref index))
                return false;
            if (!this.adc.LoadFromStringList(strings, ref index))
                return false;
            // freqbin is read before nbin, the same order SaveToStringList writes them, so a saved
            // list reloads field for field.
            if (!this.freqbin.LoadFromStringList(strings, ref index))
                return false;
            if (!this.nbin.LoadFromStringList(strings, ref index))
                return false;




            return true;
        }
        
        /// <summary>
        /// Appends each field's text form in the order LoadFromStringList consumes them, so the
        /// output can be reloaded from the index where it begins.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.sampling.SaveToStringList(strings);
            this.adc.SaveToStringList(strings);
            this.freqbin.SaveToStringList(strings);
            this.nbin.SaveToStringList(strings);




        }
        
        /// <summary>
        /// Compares value by value: a null argument or an object that is not this type or a
        /// subclass gives false, otherwise every wrapper must report equal, so two distinct records
        /// holding the same values compare equal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_CW_FILTER temp = obj as tMIVOMEX_MSG_SSB_CW_FILTER;
            // Casting to object forces a plain reference null check rather than any overloaded
            // equality operator.
            if ((System.Object)temp == null)
                return false;

            if (!this.sampling.Equals(temp.sampling))
                return false;
            if (!this.adc.Equals(temp.adc))
                return false;
            if (!this.freqbin.Equals(temp.freqbin))
                return false;
            if (!this.nbin.Equals(temp.nbin))
                return false;




            return true;
        }
		
		/// <summary>
		/// Builds a new list on every call, in the same field order as serialization, so callers
		/// can walk the fields generically without knowing this class.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> tempList = new List<BaseDataItem>();
            tempList.Add(this.sampling);
            tempList.Add(this.adc);
            tempList.Add(this.freqbin);
            tempList.Add(this.nbin);




            return tempList;
        }

        /// <summary>
        /// Reads the four fields from the stream in native order and returns false at the first
        /// child that fails, without undoing fields already read.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.sampling.LoadFromBinary(stream))
                return false;
            if (!this.adc.LoadFromBinary(stream))
                return false;
            if (!this.freqbin.LoadFromBinary(stream))
                return false;
            if (!this.nbin.LoadFromBinary(stream))
                return false;




            return true;
        }
        
        /// <summary>
        /// Writes in the same order LoadFromBinary reads, so a stream saved here reloads into an
        /// equal record.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.sampling.SaveToBinary(stream);
            this.adc.SaveToBinary(stream);
            this.freqbin.SaveToBinary(stream);
            this.nbin.SaveToBinary(stream);




        }

    }
    /// <summary>
    /// A single 16-bit field that makes up the whole 2-byte native record.
    /// </summary>
    [DataItemAttribute("Sensor Poll Parameter", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS : BaseDataItem
    {
        /// <summary>
        /// The description treats this as a bit set, but this class only copies the 16-bit value
        /// and interprets no bits.
        /// </summary>
        [DataItemAttribute("POLL_PARAMS_SENSOR_SET", "Bit0 ? Sensor SW version.")]
        public Msg.tMIVOMEX_UINT16 sensorParamsToPollSet = new Msg.tMIVOMEX_UINT16();


        public tMIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS() { }

        /// <summary>
        /// With only one field, the whole record is read from offset zero.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.sensorParamsToPollSet.FromNative(_native_fld_0, fullNativeSize);


        }

        /// <summary>
        /// Writes the lone UINT16 at offset zero; the buffer needs at least 2 bytes.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.sensorParamsToPollSet.ToNative(_native_fld_0);

        }
        public override int GetNativeSize()
        {
            // 2 bytes: the size of the lone UINT16.
            return 2;
        }
        /// <summary>
        /// Marshalled as a one-byte bool; succeeds exactly when the single child loads from the
        /// list, which also advances index.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
        {
            if (!this.sensorParamsToPollSet.LoadFromStringList(strings, ref index))
                return false;




            return true;
        }
        
        /// <summary>
        /// Emits just the one field, matching what LoadFromStringList reads back.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.sensorParamsToPollSet.SaveToStringList(strings);




        }
        
        /// <summary>
        /// Null or a non-matching type gives false; otherwise equality rests on the one 16-bit
        /// field.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS temp = obj as tMIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS;
            if ((System.Object)temp == null)
                return false;

            if (!this.sensorParamsToPollSet.Equals(temp.sensorParamsToPollSet))
                return false;




            return true;
        }
		
		/// <summary>
		/// Returns a new one-item list on each call.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> tempList = new List<BaseDataItem>();
            tempList.Add(this.sensorParamsToPollSet);




            return tempList;
        }

        /// <summary>
        /// Returns the single child's result directly as the record's result.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.sensorParamsToPollSet.LoadFromBinary(stream))
                return false;




            return true;
        }
        
        /// <summary>
        /// Writes the single field, mirroring LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.sensorParamsToPollSet.SaveToBinary(stream);




        }

    }
    /// <summary>
    /// 596-byte native layout: seqNum at 0-1, NVMID at 2, numBlocks at 3, 32 UINT16 sizes at 4-67,
    /// 32 UINT32 offsets at 68-195 and 400 bytes of packet data at 196-595.
    /// </summary>
    [DataItemAttribute("HOST_RCV_PKT_DATA_EXT", "")]
    public class tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA : BaseDataItem
    {
        [DataItemAttribute("Sequence Number", "Packet sequence number")]
        public Msg.tMIVOMEX_UINT16 seqNum = new Msg.tMIVOMEX_UINT16();
        [DataItemAttribute("NVMID", "Packet sequence number")]
        public Msg.tMIVOMEX_UINT8 NVMID = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("Number of Blocks", "Number of Blocks to read")]
        public Msg.tMIVOMEX_UINT8 numBlocks = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// Has no initializer because the constructor builds it around numBlocks; its capacity is
        /// 32 sixteen-bit entries, 64 native bytes.
        /// </summary>
        [DataItemAttribute("Size", "Data size")]
        public ArrayTypeVariable<Msg.tMIVOMEX_UINT16> size;
        /// <summary>
        /// Capacity of 32 thirty-two-bit entries, 128 native bytes; built in the constructor like
        /// size.
        /// </summary>
        [DataItemAttribute("Offset", "Data size")]
        public ArrayTypeVariable<Msg.tMIVOMEX_UINT32> offset;
        /// <summary>
        /// Fixed 400-byte block whose length does not depend on numBlocks.
        /// </summary>
        [DataItemAttribute("PKT Data", "ee data")]
        public ArrayType<Msg.tMIVOMEX_UINT8> pktData = new ArrayType<Msg.tMIVOMEX_UINT8>(400);


        /// <summary>
        /// Field initializers cannot refer to another instance field, so the two variable arrays
        /// are created here, each given the numBlocks item with a capacity of 32.
        /// </summary>
        public tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA()
        {
            this.size = new ArrayTypeVariable<Msg.tMIVOMEX_UINT16>(32 , this.numBlocks);
            this.offset = new ArrayTypeVariable<Msg.tMIVOMEX_UINT32>(32 , this.numBlocks);
        }

        /// <summary>
        /// Reads numBlocks before size and offset, and uses fixed offsets for all six fields
        /// whatever numBlocks holds.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.seqNum.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 2));
            this.NVMID.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 3));
            this.numBlocks.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 4));
            // size begins right after the one-byte numBlocks at offset 3.
            this.size.FromNative(_native_fld_0, fullNativeSize);
            // 68 = 4 + 32 entries x 2 bytes.
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 68));
            this.offset.FromNative(_native_fld_0, fullNativeSize);
            // 196 = 68 + 32 entries x 4 bytes.
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 196));
            this.pktData.FromNative(_native_fld_0, fullNativeSize);


        }

        /// <summary>
        /// Writes at the same six offsets as FromNative, so the buffer must span all 596 bytes even
        /// when numBlocks is small.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.seqNum.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 2));
            this.NVMID.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 3));
            this.numBlocks.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 4));
            this.size.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 68));
            this.offset.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 196));
            this.pktData.ToNative(_native_fld_0);

        }
        public override int GetNativeSize()
        {
            // 596 = 196 + 400 bytes of pktData; the constant covers the full 32-entry capacity of
            // both arrays whatever numBlocks holds.
            return 596;
        }
        /// <summary>
        /// Returns a one-byte bool. numBlocks is loaded before size and offset here and in
        /// LoadFromBinary, so the count comes ahead of the arrays built around it; reordering would
        /// change how stored lists are read.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
        {
            if (!this.seqNum.LoadFromStringList(strings, ref index))
                return false;
            if (!this.NVMID.LoadFromStringList(strings, ref index))
                return false;
            if (!this.numBlocks.LoadFromStringList(strings, ref index))
                return false;
            if (!this.size.LoadFromStringList(strings, ref index))
                return false;
            if (!this.offset.LoadFromStringList(strings, ref index))
                return false;
            if (!this.pktData.LoadFromStringList(strings, ref index))
                return false;




            return true;
        }
        
        /// <summary>
        /// Emits the fields in the same order LoadFromStringList reads them, numBlocks included, so
        /// the count is stored ahead of the two arrays.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.seqNum.SaveToStringList(strings);
            this.NVMID.SaveToStringList(strings);
            this.numBlocks.SaveToStringList(strings);
            this.size.SaveToStringList(strings);
            this.offset.SaveToStringList(strings);
            this.pktData.SaveToStringList(strings);




        }
        
        /// <summary>
        /// Compares all six fields in turn, including the count and the two variable arrays; the
        /// first difference gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA temp = obj as tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA;
            if ((System.Object)temp == null)
                return false;

            if (!this.seqNum.Equals(temp.seqNum))
                return false;
            if (!this.NVMID.Equals(temp.NVMID))
                return false;
            if (!this.numBlocks.Equals(temp.numBlocks))
                return false;
            if (!this.size.Equals(temp.size))
                return false;
            if (!this.offset.Equals(temp.offset))
                return false;
            if (!this.pktData.Equals(temp.pktData))
                return false;




            return true;
        }
		
		/// <summary>
		/// Lists the six children in serialization order; numBlocks comes before the arrays that
		/// depend on it.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> tempList = new List<BaseDataItem>();
            tempList.Add(this.seqNum);
            tempList.Add(this.NVMID);
            tempList.Add(this.numBlocks);
            tempList.Add(this.size);
            tempList.Add(this.offset);
            tempList.Add(this.pktData);




            return tempList;
        }

        /// <summary>
        /// Stops at the first failing child; fields read before the failure keep their new values.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.seqNum.LoadFromBinary(stream))
                return false;
            if (!this.NVMID.LoadFromBinary(stream))
                return false;
            if (!this.numBlocks.LoadFromBinary(stream))
                return false;
            if (!this.size.LoadFromBinary(stream))
                return false;
            if (!this.offset.LoadFromBinary(stream))
                return false;
            if (!this.pktData.LoadFromBinary(stream))
                return false;




            return true;
        }
        
        /// <summary>
        /// Writes in the order LoadFromBinary reads, with the count ahead of size and offset.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.seqNum.SaveToBinary(stream);
            this.NVMID.SaveToBinary(stream);
            this.numBlocks.SaveToBinary(stream);
            this.size.SaveToBinary(stream);
            this.offset.SaveToBinary(stream);
            this.pktData.SaveToBinary(stream);




        }

    }
    /// <summary>
    /// 12-byte native layout with two unused bytes: byte 3 before est_ver_err and byte 9 before
    /// spare are neither read nor written, which keeps both 16-bit fields on even offsets.
    /// </summary>
    [DataItemAttribute("Push Aiding Availability", "")]
    public class tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ : BaseDataItem
    {
        [DataItemAttribute("AIDING_AVAILABILITY_MASK", "Mask to indicate the type of aiding available")]
        public Msg.tMIVOMEX_UINT8 aiding_availability_mask = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("FORCED_AIDING_REQ_MASK", "Mask to indicate the type of aiding that the CP would like to force the SLC to re-request")]
        public Msg.tMIVOMEX_UINT8 forced_aiding_req_mask = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("EST_HOR_ER", "horizontal error")]
        public Msg.tMIVOMEX_UINT8 est_hor_err = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// Sixteen bits wide, unlike the one-byte horizontal value, which is why it starts at
        /// offset 4 rather than 3.
        /// </summary>
        [DataItemAttribute("EST_VER_ER", "vertical error")]
        public Msg.tMIVOMEX_UINT16 est_ver_err = new Msg.tMIVOMEX_UINT16();
        [DataItemAttribute("REL_FREQ_ACC", "relative frequency accuracy")]
        public Msg.tMIVOMEX_UINT8 rel_freq_acc = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("TIME_ACCURACY_SCALE", "time accuracy scale")]
        public Msg.tMIVOMEX_UINT8 time_accuracy_scale = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("TIME_ACCURACY", "time accuracy")]
        public Msg.tMIVOMEX_UINT8 time_accuracy = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// Still occupies two bytes at offsets 10-11 and takes part in every conversion and
        /// comparison.
        /// </summary>
        [DataItemAttribute("SPARE ", "spare")]
        public Msg.tMIVOMEX_UINT16 spare = new Msg.tMIVOMEX_UINT16();


        public tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ() { }

        /// <summary>
        /// Walks eight fields at fixed offsets, passing over bytes 3 and 9.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.aiding_availability_mask.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 1));
            this.forced_aiding_req_mask.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 2));
            this.est_hor_err.FromNative(_native_fld_0, fullNativeSize);
            // Offset jumps from 2 to 4, skipping byte 3.
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 4));
            this.est_ver_err.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 6));
            this.rel_freq_acc.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 7));
            this.time_accuracy_scale.FromNative(_native_fld_0, fullNativeSize);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 8));
            this.time_accuracy.FromNative(_native_fld_0, fullNativeSize);
            // Skips byte 9 so spare starts at 10.
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 10));
            this.spare.FromNative(_native_fld_0, fullNativeSize);


        }

        /// <summary>
        /// Bytes 3 and 9 are not touched, so they keep whatever the caller's buffer already held.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {

            System.IntPtr _native_fld_0 = new System.IntPtr(native.ToPointer());
            this.aiding_availability_mask.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 1));
            this.forced_aiding_req_mask.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 2));
            this.est_hor_err.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 4));
            this.est_ver_err.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 6));
            this.rel_freq_acc.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 7));
            this.time_accuracy_scale.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 8));
            this.time_accuracy.ToNative(_native_fld_0);
            _native_fld_0 = new System.IntPtr((void*)((byte*)native.ToPointer() + 10));
            this.spare.ToNative(_native_fld_0);

        }
        public override int GetNativeSize()
        {
            // 12 = spare at offset 10 plus its 2 bytes.
            return 12;
        }
        /// <summary>
        /// One-byte bool result. Reads eight fields in native order; the unused native bytes have
        /// no string entries, and the first failing child ends the load with false.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
        {
            if (!this.aiding_availability_mask.LoadFromStringList(strings, ref index))
                return false;
            if (!this.forced_aiding_req_mask.LoadFromStringList(strings, ref index))
                return false;
            if (!this.est_hor_err.LoadFromStringList(strings, ref index))
                return false;
            if (!this.est_ver_err.LoadFromStringList(strings, ref index))
                return false;
            if (!this.rel_freq_acc.LoadFromStringList(strings, ref index))
                return false;
            if (!this.time_accuracy_scale.LoadFromStringList(strings, ref index))
                return false;
            if (!this.time_accuracy.LoadFromStringList(strings, ref index))
                return false;
            if (!this.spare.LoadFromStringList(strings, ref index))
                return false;




            return true;
        }
        
        /// <summary>
        /// Appends eight entries, one per field, in the order LoadFromStringList reads them back.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.aiding_availability_mask.SaveToStringList(strings);
            this.forced_aiding_req_mask.SaveToStringList(strings);
            this.est_hor_err.SaveToStringList(strings);
            this.est_ver_err.SaveToStringList(strings);
            this.rel_freq_acc.SaveToStringList(strings);
            this.time_accuracy_scale.SaveToStringList(strings);
            this.time_accuracy.SaveToStringList(strings);
            this.spare.SaveToStringList(strings);




        }
        
        /// <summary>
        /// Null or a non-matching type gives false; all eight fields must match, spare included.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ temp = obj as tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ;
            if ((System.Object)temp == null)
                return false;

            if (!this.aiding_availability_mask.Equals(temp.aiding_availability_mask))
                return false;
            if (!this.forced_aiding_req_mask.Equals(temp.forced_aiding_req_mask))
                return false;
            if (!this.est_hor_err.Equals(temp.est_hor_err))
                return false;
            if (!this.est_ver_err.Equals(temp.est_ver_err))
                return false;
            if (!this.rel_freq_acc.Equals(temp.rel_freq_acc))
                return false;
            if (!this.time_accuracy_scale.Equals(temp.time_accuracy_scale))
                return false;
            if (!this.time_accuracy.Equals(temp.time_accuracy))
                return false;
            if (!this.spare.Equals(temp.spare))
                return false;




            return true;
        }
		
		/// <summary>
		/// Lists the eight fields in native order; the unused bytes have no entry.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> tempList = new List<BaseDataItem>();
            tempList.Add(this.aiding_availability_mask);
            tempList.Add(this.forced_aiding_req_mask);
            tempList.Add(this.est_hor_err);
            tempList.Add(this.est_ver_err);
            tempList.Add(this.rel_freq_acc);
            tempList.Add(this.time_accuracy_scale);
            tempList.Add(this.time_accuracy);
            tempList.Add(this.spare);




            return tempList;
        }

        /// <summary>
        /// Reads the eight fields in native order; the first failing child returns false and
        /// earlier fields stay updated.
        /// </summary>
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.aiding_availability_mask.LoadFromBinary(stream))
                return false;
            if (!this.forced_aiding_req_mask.LoadFromBinary(stream))
                return false;
            if (!this.est_hor_err.LoadFromBinary(stream))
                return false;
            if (!this.est_ver_err.LoadFromBinary(stream))
                return false;
            if (!this.rel_freq_acc.LoadFromBinary(stream))
                return false;
            if (!this.time_accuracy_scale.LoadFromBinary(stream))
                return false;
            if (!this.time_accuracy.LoadFromBinary(stream))
                return false;
            if (!this.spare.LoadFromBinary(stream))
                return false;




            return true;
        }
        
        /// <summary>
        /// Writes the eight fields in the order LoadFromBinary reads them, so a saved stream
        /// reloads into an equal record.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.aiding_availability_mask.SaveToBinary(stream);
            this.forced_aiding_req_mask.SaveToBinary(stream);
            this.est_hor_err.SaveToBinary(stream);
            this.est_ver_err.SaveToBinary(stream);
            this.rel_freq_acc.SaveToBinary(stream);
            this.time_accuracy_scale.SaveToBinary(stream);
            this.time_accuracy.SaveToBinary(stream);
            this.spare.SaveToBinary(stream);




        }

    }
}
