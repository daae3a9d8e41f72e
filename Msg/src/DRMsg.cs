using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// DR Message Block Header
    /// </summary>
    [DataItemAttribute("DR Data Block", "")]
    public class tMIVOMEX_DR_DATA : Msg.BaseDataItem
    {

        /// <summary>
        /// 1st 100-ms Time-Tag (Extrapolated)
        /// </summary>
        [DataItemAttribute("1st 100-ms Time-Tag", "")]
        public tMIVOMEX_UINT32 tag = new tMIVOMEX_UINT32();

        /// <summary>
        /// 1st 100-ms DR Speed
        /// </summary>
        [DataItemAttribute("1st 100-ms DR Speed", "")]
        public tMIVOMEX_UINT16_S spd = new tMIVOMEX_UINT16_S(100d);

        /// <summary>
        /// 1st 100-ms Gyro Heading Rate
        /// </summary>
        [DataItemAttribute("1st 100-ms Gyro Heading Rate", "")]
        public tMIVOMEX_INT16_S hd_rte = new tMIVOMEX_INT16_S(100d);

        #region Static


        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_DR_DATA()
        {
        }

#endregion

        #region BaseDataItem Abstract Member

        /// <summary>
        /// Initializes this instance with data from native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offsets are fixed by the native layout: tag at 0 (4 bytes), spd at 4 (2 bytes),
            // hd_rte at 6 (2 bytes). They must stay in step with ToNative and GetNativeSize.
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                tag.FromNative(ptr, fullNativeSize);
                // Each offset is taken from the block start, not from the previous pointer, so
                // reordering these lines does not shift the fields.
                ptr = new IntPtr((byte*)native.ToPointer() + 4);
                // The full native size is passed on unchanged to every child, not reduced to the
                // bytes left after this offset.
                spd.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 6);
                hd_rte.FromNative(ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Save this instance data to native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void ToNative(IntPtr native)
        {
            // Writes the same layout FromNative reads. Changing one offset here without the other
            // breaks round trips through native memory.
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                tag.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 4);
                spd.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 6);
                hd_rte.ToNative(ptr);
            }
        }
        /// <summary>
        /// Returns the size of this instance in native memory.
        /// </summary>
        /// <returns>The size (in bytes) of this instance in native memory.</returns>
        public override int GetNativeSize()
        {
            int size = 0;
            // 4 + 2 + 2 = 8 bytes, with no padding between the fields. This must match the last
            // offset plus the size of hd_rte.
            size += 8;
            return (size);
        }
        /// <summary>
        /// Initializes this instance with data stored in the list of strings.
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <param name="index">The index.</param>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The same index pointer goes to every field, so each field reads from where the
            // previous one stopped. The order must match SaveToStringList.
            if (!tag.LoadFromStringList(strings, index))
            {
                // Returns at the first field that fails. Fields read before it keep their new
                // values, so the instance may be partly updated.
                return false;
            }
			if (!spd.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!hd_rte.LoadFromStringList(strings, index))
            {
                return false;
            }			
            return true;
        }
        /// <summary>
        /// Save this instance data to strings.
        /// </summary>
        /// <param name="strings">A reference to a list of strings.</param>
        public override void SaveToStringList(IList<string> strings)
        {
            // Field order here fixes the string layout that LoadFromStringList expects.
            tag.SaveToStringList(strings);
            spd.SaveToStringList(strings);
            hd_rte.SaveToStringList(strings);
        }

        #endregion

        #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"></see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            tMIVOMEX_DR_DATA data = obj as tMIVOMEX_DR_DATA;
            // Null or an object of another type is never equal. Fields are then compared in order,
            // stopping at the first mismatch.
            if (data == null) return false;

            if (!tag.Equals(data.tag))
            {
                return false;
            }
            if (!spd.Equals(data.spd))
            {
                return false;
            }
            if (!hd_rte.Equals(data.hd_rte))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets a list with all child data items
        /// </summary>
        /// <returns>List of all contained data items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();

            // The order of children is the same as in the native, string and binary layouts.
            list.Add(tag);
            list.Add(spd);
            list.Add(hd_rte);

            return list;
        }

        /// <summary>
        /// Initializes this instance with data stored in the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads fields in the order SaveToBinary writes them. As with the string form, an
            // early failure leaves the fields already read changed.
            if (!tag.LoadFromBinary(stream))
            {
                return false;
            }
            if (!spd.LoadFromBinary(stream))
            {
                return false;
            }
            if (!hd_rte.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Save this instance data to stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            tag.SaveToBinary(stream);
            spd.SaveToBinary(stream);
            hd_rte.SaveToBinary(stream);
        }

#endregion
    }

    /// <summary>
    /// Host -> Hardware
    /// DR Data Block Response Message.
    /// </summary>
    [DataItemAttribute("DR Data Block", "")]
    public class tMIVOMEX_MSG_SSB_DR_DATA_BLK : Msg.BaseDataItem
    {

        /// <summary>
        /// Speed/Gyro or Speed/Compass
        /// </summary>
        [DataItemAttribute("Measurement Type", "")]
        public tMIVOMEX_UINT8 meas_type = new tMIVOMEX_UINT8();

        /// <summary>
        /// Number of valid data in the block
        /// </summary>
        [DataItemAttribute("Valid Count", "")]
        public tMIVOMEX_UINT8 valid_cnt = new tMIVOMEX_UINT8();

        /// <summary>
        /// (old bkup_ext - not backward compatible) not used
        /// </summary>
        [DataItemAttribute("Reserve Indicator", "")]
        public tMIVOMEX_UINT16 bkup_flgs = new tMIVOMEX_UINT16();

        /// <summary>
        /// Note: 2nd 100-ms Time-Tag (Extrapolated)
        /// </summary>
        [DataItemAttribute("2nd 100-ms Time-Tag", "")]
        public ArrayType<tMIVOMEX_DR_DATA> blk = new ArrayType<tMIVOMEX_DR_DATA>(10);

        #region Static


#endregion

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_DR_DATA_BLK()
        {
        }

        #endregion

        #region BaseDataItem Abstract Member

        /// <summary>
        /// Initializes this instance with data from native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Layout: meas_type at 0, valid_cnt at 1, bkup_flgs at 2 (2 bytes), then the 10-entry
            // block array at 4.
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                meas_type.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                valid_cnt.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 2);
                bkup_flgs.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 4);
                // The whole fixed array of 10 entries is read, whatever valid_cnt holds.
                blk.FromNative(ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Save this instance data to native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                meas_type.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                valid_cnt.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 2);
                bkup_flgs.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 4);
                // All 10 entries are written, including those past valid_cnt.
                blk.ToNative(ptr);
            }
        }
        /// <summary>
        /// Returns the size of this instance in native memory.
        /// </summary>
        /// <returns>The size (in bytes) of this instance in native memory.</returns>
        public override int GetNativeSize()
        {
            int size = 0;
            // 1 + 1 + 2 header bytes plus 10 entries of 8 bytes each: 4 + 80 = 84.
            size += 84;
            return (size);
        }
        /// <summary>
        /// Initializes this instance with data stored in the list of strings.
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <param name="index">The index.</param>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The order must match SaveToStringList: the header fields first, then the block
            // array.
            if (!meas_type.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!valid_cnt.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!bkup_flgs.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!blk.LoadFromStringList(strings, index))
            {
                return false;
            }			
            return true;
        }
        /// <summary>
        /// Save this instance data to strings.
        /// </summary>
        /// <param name="strings">A reference to a list of strings.</param>
        public override void SaveToStringList(IList<string> strings)
        {
            meas_type.SaveToStringList(strings);
            valid_cnt.SaveToStringList(strings);
            bkup_flgs.SaveToStringList(strings);
            blk.SaveToStringList(strings);
        }

        #endregion

 #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"></see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Compares all 10 block entries, so entries beyond valid_cnt still affect equality.
            tMIVOMEX_MSG_SSB_DR_DATA_BLK data = obj as tMIVOMEX_MSG_SSB_DR_DATA_BLK;
            if (data == null) return false;

            if (!meas_type.Equals(data.meas_type))
            {
                return false;
            }
            if (!valid_cnt.Equals(data.valid_cnt))
            {
                return false;
            }
            if (!bkup_flgs.Equals(data.bkup_flgs))
            {
                return false;
            }
            if (!blk.Equals(data.blk))
            {
                return false;
            }
            return true;
        }

        #endregion
      /// <summary>
        /// Gets a list with all child data items
        /// </summary>
        /// <returns>List of all contained data items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();

            // The child order follows the native layout.
            list.Add(meas_type);
            list.Add(valid_cnt);
            list.Add(bkup_flgs);
            list.Add(blk);

            return list;
        }
        /// <summary>
        /// Initializes this instance with data stored in the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The binary form uses the same field order as the native and string forms. A failure
            // leaves earlier fields loaded.
            if (!meas_type.LoadFromBinary(stream))
            {
                return false;
            }
            if (!valid_cnt.LoadFromBinary(stream))
            {
                return false;
            }
            if (!bkup_flgs.LoadFromBinary(stream))
            {
                return false;
            }
            if (!blk.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Save this instance data to stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            meas_type.SaveToBinary(stream);
            valid_cnt.SaveToBinary(stream);
            bkup_flgs.SaveToBinary(stream);
            blk.SaveToBinary(stream);
        }

    }

    /// <summary>
    ///  Hardware -> Host
    ///  SUBFRAME 1, 2, 3 Aiding Message
    /// </summary>
    [DataItemAttribute("Nav Subframe 1_2_3 Aiding Response Message -TBD", "")]
    public class tMIVOMEX_MSG_SSB_NAV_SF_123 : Msg.BaseDataItem
    {

        /// <summary>
        /// Subframe 1, 2, and 3 Flag
        /// </summary>
        [DataItemAttribute("1st SUBF_1_2_3_FLAG", "Subframe 1, 2, and 3 Flag")]
        public tMIVOMEX_UINT8 sf_123_flag = new tMIVOMEX_UINT8();

        /// <summary>
        /// Satellite PRN number
        /// </summary>
        [DataItemAttribute("1st SAT_PRN_NUM", "Satellite PRN number")]
        public tMIVOMEX_UINT8 sv_id = new tMIVOMEX_UINT8();

        /// <summary>
        /// Subframe 1, 2 and 3
        /// </summary>
        [DataItemAttribute("1st SUBF_1_2_3 1st", "Subframe 1, 2 and 3")]
        public ArrayType<tMIVOMEX_UINT8> sf123 = new ArrayType<tMIVOMEX_UINT8>(113);

        #region Static


#endregion

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_NAV_SF_123()
        {
        }

        #endregion

        #region BaseDataItem Abstract Member

        /// <summary>
        /// Initializes this instance with data from native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Layout: flag at 0, sv_id at 1, then 113 subframe bytes from offset 2.
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                sf_123_flag.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                sv_id.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 2);
                // All 113 bytes are read as one fixed array.
                sf123.FromNative(ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Save this instance data to native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                sf_123_flag.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                sv_id.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 2);
                sf123.ToNative(ptr);
            }
        }
        /// <summary>
        /// Returns the size of this instance in native memory.
        /// </summary>
        /// <returns>The size (in bytes) of this instance in native memory.</returns>
        public override int GetNativeSize()
        {
            int size = 0;
            // 1 + 1 + 113 = 115 bytes. This size is also the stride of each entry in the response
            // message's array.
            size += 115;
            return (size);
        }
        /// <summary>
        /// Initializes this instance with data stored in the list of strings.
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <param name="index">The index.</param>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The order must match SaveToStringList and the native layout.
            if (!sf_123_flag.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!sv_id.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!sf123.LoadFromStringList(strings, index))
            {
                return false;
            }			
            return true;
        }
        /// <summary>
        /// Save this instance data to strings.
        /// </summary>
        /// <param name="strings">A reference to a list of strings.</param>
        public override void SaveToStringList(IList<string> strings)
        {
            sf_123_flag.SaveToStringList(strings);
            sv_id.SaveToStringList(strings);
            sf123.SaveToStringList(strings);
        }

        #endregion

        #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"></see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_NAV_SF_123 data = obj as tMIVOMEX_MSG_SSB_NAV_SF_123;
            // Null or another type is never equal. The 113-byte arrays are compared along with
            // both header bytes.
            if (data == null) return false;

            if (!sf_123_flag.Equals(data.sf_123_flag))
            {
                return false;
            }
            if (!sv_id.Equals(data.sv_id))
            {
                return false;
            }
            if (!sf123.Equals(data.sf123))
            {
                return false;
            }
            return true;
        }

        #endregion

  #region Public methods

        /// <summary>
        /// Gets a list with all child data items
        /// </summary>
        /// <returns>List of all contained data items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();

            list.Add(sf_123_flag);
            list.Add(sv_id);
            list.Add(sf123);

            return list;
        }
        /// <summary>
        /// Initializes this instance with data stored in the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads in the order SaveToBinary writes. A failure partway through leaves the earlier
            // fields changed.
            if (!sf_123_flag.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sv_id.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sf123.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Save this instance data to stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sf_123_flag.SaveToBinary(stream);
            sv_id.SaveToBinary(stream);
            sf123.SaveToBinary(stream);
        }

#endregion
    }

    /// <summary>
    /// Aiding Hardware -> Host
    /// SUBFRAME 1, 2, 3 Response Message
    /// </summary>
    [DataItemAttribute("Nav Subframe 1_2_3 Aiding Response Message -TBD", "")]
    public class tMIVOMEX_MSG_SSB_NAV_SF_123_RSP : Msg.BaseDataItem
    {

        /// <summary>
        /// Number of Satellites
        /// </summary>
        [DataItemAttribute("NUM_SVS", "Number of satellites")]
        public tMIVOMEX_UINT8 num_sv;

        /// <summary>
        /// Subframes Data Array
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_NAV_SF_123> sf123;

#region Static


#endregion

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_NAV_SF_123_RSP()
        {
            // num_sv must exist before the array because the array is built with this same
            // instance.
            num_sv = new tMIVOMEX_UINT8();
            // The array holds at most 16 entries and is handed num_sv, so the count and the array
            // stay linked. Replacing num_sv later would break that link.
            sf123 = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_NAV_SF_123>(16, num_sv);
        }

        #endregion

        #region BaseDataItem Abstract Member

        /// <summary>
        /// Initializes this instance with data from native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                // num_sv is the single byte at offset 0, and the entry array starts right after it
                // at offset 1.
                IntPtr ptr = new IntPtr(native.ToPointer());
                // num_sv is read before the array because the array is tied to it.
                num_sv.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                sf123.FromNative(ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Save this instance data to native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                // The count is written ahead of the array, matching the read order.
                num_sv.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                sf123.ToNative(ptr);
            }
        }
        /// <summary>
        /// Returns the size of this instance in native memory.
        /// </summary>
        /// <returns>The size (in bytes) of this instance in native memory.</returns>
        public override int GetNativeSize()
        {
            int size = 0;
            // Fixed at the maximum: 1 count byte + 16 entries × 115 bytes = 1 + 1840 = 1841. The
            // size does not shrink when num_sv is smaller.
            size += 1841;
            return (size);
        }
        /// <summary>
        /// Initializes this instance with data stored in the list of strings.
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <param name="index">The index.</param>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The count must be loaded before the array it is tied to. If the count fails, the
            // array is not read.
            if (!num_sv.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!sf123.LoadFromStringList(strings, index))
            {
                return false;
            }			
            return true;
        }
        /// <summary>
        /// Save this instance data to strings.
        /// </summary>
        /// <param name="strings">A reference to a list of strings.</param>
        public override void SaveToStringList(IList<string> strings)
        {
            // The count is saved first so a later load sees it before the array.
            num_sv.SaveToStringList(strings);
            sf123.SaveToStringList(strings);
        }

        #endregion

  #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"></see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_NAV_SF_123_RSP data = obj as tMIVOMEX_MSG_SSB_NAV_SF_123_RSP;
            // Equality checks the count first, then the array.
            if (data == null) return false;

            if (!num_sv.Equals(data.num_sv))
            {
                return false;
            }
            if (!sf123.Equals(data.sf123))
            {
                return false;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// Gets a list with all child data items
        /// </summary>
        /// <returns>List of all contained data items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();

            list.Add(num_sv);
            list.Add(sf123);

            return list;
        }
        /// <summary>
        /// Initializes this instance with data stored in the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Same rule as the other forms: the count is read before the array, and a failure
            // leaves the earlier fields changed.
            if (!num_sv.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sf123.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Save this instance data to stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The write order must stay count first, then array, to match LoadFromBinary.
            num_sv.SaveToBinary(stream);
            sf123.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Host -> Hardware Message to set factory calibration
    /// fields
    /// </summary>
    [DataItemAttribute("Set DR Gyro Factory Calibration", "")]
    public class tMIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL : Msg.BaseDataItem
    {

        /// <summary>
        /// Bit 0: start gyro bias calibration
        /// </summary>
        [DataItemAttribute("Calibration", "bit 0: start gyro bias calibration")]
        public tMIVOMEX_UINT8 cal = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reserved
        /// </summary>
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        #region Static


        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL()
        {
        }

#endregion

        #region BaseDataItem Abstract Member

        /// <summary>
        /// Initializes this instance with data from native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                // cal at offset 0 and reserved at offset 1, one byte each.
                IntPtr ptr = new IntPtr(native.ToPointer());
                cal.FromNative(ptr, fullNativeSize);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                reserved.FromNative(ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Save this instance data to native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                cal.ToNative(ptr);
                ptr = new IntPtr((byte*)native.ToPointer() + 1);
                reserved.ToNative(ptr);
            }
        }
        /// <summary>
        /// Returns the size of this instance in native memory.
        /// </summary>
        /// <returns>The size (in bytes) of this instance in native memory.</returns>
        public override int GetNativeSize()
        {
            int size = 0;
            // Two one-byte fields: 1 + 1 = 2.
            size += 2;
            return (size);
        }
        /// <summary>
        /// Initializes this instance with data stored in the list of strings.
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <param name="index">The index.</param>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The order must match SaveToStringList: cal first, then reserved.
            if (!cal.LoadFromStringList(strings, index))
            {
                return false;
            }
			if (!reserved.LoadFromStringList(strings, index))
            {
                return false;
            }			
            return true;
        }
        /// <summary>
        /// Save this instance data to strings.
        /// </summary>
        /// <param name="strings">A reference to a list of strings.</param>
        public override void SaveToStringList(IList<string> strings)
        {
            cal.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        #endregion

  #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"></see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL data = obj as tMIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL;
            // Null or another type is never equal. The reserved byte is compared too.
            if (data == null) return false;

            if (!cal.Equals(data.cal))
            {
                return false;
            }
            if (!reserved.Equals(data.reserved))
            {
                return false;
            }
            return true;
        }

        #endregion
      /// <summary>
        /// Gets a list with all child data items
        /// </summary>
        /// <returns>List of all contained data items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();

            list.Add(cal);
            list.Add(reserved);

            return list;
        }
        /// <summary>
        /// Initializes this instance with data stored in the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads cal then reserved, the order SaveToBinary writes them.
            if (!cal.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Save this instance data to stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            cal.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }

    }

    /// <summary>
    /// Diag_TestApps -> MivoMexDemo
    /// DEMO_TEST_DUT_STOP
    /// </summary>
    [DataItemAttribute("DEMO_TEST_DUT_STOP", "")]
    public class tMIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP : Msg.BaseDataItem
    {

        /// <summary>
        /// stop_mode
        /// </summary>
        [DataItemAttribute("Stop mode", "")]
        public tMIVOMEX_UINT32 stop_mode = new tMIVOMEX_UINT32();

        #region Static


        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP()
        {
        }

#endregion

        #region BaseDataItem Abstract Member

        /// <summary>
        /// Initializes this instance with data from native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                // The message is one 4-byte field at offset 0.
                IntPtr ptr = new IntPtr(native.ToPointer());
                stop_mode.FromNative(ptr, fullNativeSize);
            }
        }
        /// <summary>
        /// Save this instance data to native memory.
        /// </summary>
        /// <param name="native">A pointer to the native memory block.</param>
        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                stop_mode.ToNative(ptr);
            }
        }
        /// <summary>
        /// Returns the size of this instance in native memory.
        /// </summary>
        /// <returns>The size (in bytes) of this instance in native memory.</returns>
        public override int GetNativeSize()
        {
            int size = 0;
            // A single 4-byte field.
            size += 4;
            return (size);
        }
        /// <summary>
        /// Initializes this instance with data stored in the list of strings.
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <param name="index">The index.</param>
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!stop_mode.LoadFromStringList(strings, index))
            {
                return false;
            }			
            return true;
        }
        /// <summary>
        /// Save this instance data to strings.
        /// </summary>
        /// <param name="strings">A reference to a list of strings.</param>
        public override void SaveToStringList(IList<string> strings)
        {
            stop_mode.SaveToStringList(strings);
        }

        #endregion

 #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"></see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP data = obj as tMIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP;
            // Null or another type is never equal.
            if (data == null) return false;

            if (!stop_mode.Equals(data.stop_mode))
            {
                return false;
            }
            return true;
        }

        #endregion
      /// <summary>
        /// Gets a list with all child data items
        /// </summary>
        /// <returns>List of all contained data items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            
            list.Add(stop_mode);

            return list;
        }
        /// <summary>
        /// Initializes this instance with data stored in the stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!stop_mode.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Save this instance data to stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            stop_mode.SaveToBinary(stream);
        }

    }

}
