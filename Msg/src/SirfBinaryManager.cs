/*
 * Defines two message classes that move their values between a fixed-layout native memory block,
 * an ordered list of strings, a binary stream and a list of child items, by handing each step to
 * their typed field objects. Every conversion walks the fields in declaration order, and each
 * field sits at a hard-coded byte offset in native memory, so the offsets, GetNativeSize and the
 * string and binary read/write orders must be changed together. FromNative replaces each field
 * object with a fresh instance before filling it, while ToNative and the load methods work on the
 * field objects already held. The load methods stop at the first field that reports failure.
 */
namespace Msg {
    #region Packed SIRF_MSG_SSB_MPM_STATUS_UPD

    /// <summary>
    /// Fourteen fields packed end to end into a 32-byte native block with no gaps: two 16-bit
    /// values, one 32-bit value, six single bytes, one signed 16-bit value and four signed 32-bit
    /// values, starting at offset 0.
    /// </summary>
    [DataItem(@"MPM Status GPS_Update", @"")]
    public unsafe class tSIRF_MSG_SSB_MPM_STATUS_UPD : BaseDataItem
    {
		/// <summary>
		/// Native bytes 0 to 1; also the first entry in every string and binary sequence.
		/// </summary>
		[DataItem(@"RTC_WAKEUP_UNC", @"")]
        public tSIRF_UINT16 rtcUncAtWakeUp = new tSIRF_UINT16(); 

		[DataItem(@"TOTAL_RTC_CORR", @"")]
        public tSIRF_UINT16 totalRtcCorr = new tSIRF_UINT16(); 

		/// <summary>
		/// Native bytes 4 to 7, straight after the two 16-bit fields.
		/// </summary>
		[DataItem(@"TOW_ms", @"")]
        public tSIRF_UINT32 gpsTow = new tSIRF_UINT32(); 

		/// <summary>
		/// This field and the next five single-byte fields fill bytes 8 to 13, one byte each.
		/// </summary>
		[DataItem(@"Unused_Token", @"")]
        public tSIRF_UINT8 unusedTokens = new tSIRF_UINT8(); 

		[DataItem(@"TemperatureT", @"")]
        public tSIRF_UINT8 trTemp = new tSIRF_UINT8(); 

		[DataItem(@"uNavStatus", @"")]
        public tSIRF_UINT8 uNavStatus = new tSIRF_UINT8(); 

		[DataItem(@"BE_SVS", @"")]
        public tSIRF_UINT8 numBESVs = new tSIRF_UINT8(); 

		[DataItem(@"EE_SVS", @"")]
        public tSIRF_UINT8 numEESVs = new tSIRF_UINT8(); 

		[DataItem(@"ALM_SVS", @"")]
        public tSIRF_UINT8 numAlmSVs = new tSIRF_UINT8(); 

		/// <summary>
		/// Native bytes 14 to 15; its two-byte width is what puts the first 32-bit field at 16.
		/// </summary>
		[DataItem(@"UNAV_TIME_CORR", @"")]
        public tSIRF_INT16 uNavTimeCorr = new tSIRF_INT16(); 

		/// <summary>
		/// The four signed 32-bit fields sit at 16, 20, 24 and 28; the last ends at byte 31, which
		/// gives the 32 returned by GetNativeSize.
		/// </summary>
		[DataItem(@"MEAN_CODE_PHASE_CORR", @"")]
        public tSIRF_INT32 meanCodeRes = new tSIRF_INT32(); 

		[DataItem(@"STD_PR", @"")]
        public tSIRF_INT32 stdPR = new tSIRF_INT32(); 

		[DataItem(@"MEAN_DOPP_RES", @"")]
        public tSIRF_INT32 meanDoppRes = new tSIRF_INT32(); 

		[DataItem(@"STD_DR", @"")]
        public tSIRF_INT32 stdDR = new tSIRF_INT32(); 


        /// <summary>
        /// Rebuilds each field from native memory at the base address plus that field's fixed
        /// offset. For each field it takes the runtime type of the object currently held, creates a
        /// new instance with Activator.CreateInstance, stores it in the field and then lets it read
        /// itself. fullNativeSize is handed to every field unchanged, not reduced by the offset.
        /// Any list returned earlier by GetChildItems still holds the replaced objects, not the new
        /// ones.
        /// </summary>
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                global::System.IntPtr ptr = new global::System.IntPtr(native.ToPointer());
                // Using GetType rather than the declared type means a derived instance stored here
                // is recreated as that same derived type, so the cast back succeeds; if the field
                // is null, GetType throws before anything is read.
                global::System.Type subFieldType = rtcUncAtWakeUp.GetType();
                // Activator.CreateInstance(Type) needs a public parameterless constructor, which
                // the field initializers above also rely on.
                rtcUncAtWakeUp = (tSIRF_UINT16) System.Activator.CreateInstance(subFieldType);
                rtcUncAtWakeUp.FromNative(ptr, fullNativeSize);
            }
            {
                // The arithmetic is done on a byte pointer, so +2 means two bytes; the same
                // pattern gives every later offset.
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 2));
                global::System.Type subFieldType = totalRtcCorr.GetType();
                totalRtcCorr = (tSIRF_UINT16) System.Activator.CreateInstance(subFieldType);
                totalRtcCorr.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 4));
                global::System.Type subFieldType = gpsTow.GetType();
                gpsTow = (tSIRF_UINT32) System.Activator.CreateInstance(subFieldType);
                gpsTow.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 8));
                global::System.Type subFieldType = unusedTokens.GetType();
                unusedTokens = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                unusedTokens.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 9));
                global::System.Type subFieldType = trTemp.GetType();
                trTemp = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                trTemp.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 10));
                global::System.Type subFieldType = uNavStatus.GetType();
                uNavStatus = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                uNavStatus.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 11));
                global::System.Type subFieldType = numBESVs.GetType();
                numBESVs = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                numBESVs.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 12));
                global::System.Type subFieldType = numEESVs.GetType();
                numEESVs = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                numEESVs.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 13));
                global::System.Type subFieldType = numAlmSVs.GetType();
                numAlmSVs = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                numAlmSVs.FromNative(ptr, fullNativeSize);
            }
            {
                // Offset 14 follows the six single bytes at 8 to 13.
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 14));
                global::System.Type subFieldType = uNavTimeCorr.GetType();
                uNavTimeCorr = (tSIRF_INT16) System.Activator.CreateInstance(subFieldType);
                uNavTimeCorr.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 16));
                global::System.Type subFieldType = meanCodeRes.GetType();
                meanCodeRes = (tSIRF_INT32) System.Activator.CreateInstance(subFieldType);
                meanCodeRes.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 20));
                global::System.Type subFieldType = stdPR.GetType();
                stdPR = (tSIRF_INT32) System.Activator.CreateInstance(subFieldType);
                stdPR.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 24));
                global::System.Type subFieldType = meanDoppRes.GetType();
                meanDoppRes = (tSIRF_INT32) System.Activator.CreateInstance(subFieldType);
                meanDoppRes.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 28));
                global::System.Type subFieldType = stdDR.GetType();
                stdDR = (tSIRF_INT32) System.Activator.CreateInstance(subFieldType);
                stdDR.FromNative(ptr, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes each field into native memory at the same offsets FromNative reads, using the
        /// field objects already held, so values changed through GetChildItems are written too. The
        /// buffer at native needs room for at least GetNativeSize bytes, because the last write
        /// starts at offset 28 and is four bytes wide; no size is passed in.
        /// </summary>
        public override void ToNative(System.IntPtr native)
        {
            {
                global::System.IntPtr ptr = new global::System.IntPtr(native.ToPointer());
                rtcUncAtWakeUp.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 2));
                totalRtcCorr.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 4));
                gpsTow.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 8));
                unusedTokens.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 9));
                trTemp.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 10));
                uNavStatus.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 11));
                numBESVs.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 12));
                numEESVs.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 13));
                numAlmSVs.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 14));
                uNavTimeCorr.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 16));
                meanCodeRes.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 20));
                stdPR.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 24));
                meanDoppRes.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 28));
                stdDR.ToNative(ptr);
            }
        }

        /// <summary>
        /// Fixed total of the packed layout: the last field's offset 28 plus its 4 bytes gives 32.
        /// </summary>
        public override int GetNativeSize()
        {
            return 32;
        }

        /// <summary>
        /// Reads the fields in declaration order from strings, passing the same index pointer to
        /// each, so the position is shared across them. It returns false as soon as one field
        /// fails, and the fields after it are not touched. The order must match SaveToStringList
        /// for a saved list to load back into the same fields. The return attribute marshals the
        /// bool as a single byte.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(global::System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!rtcUncAtWakeUp.LoadFromStringList(strings, index))
                return false;

            if (!totalRtcCorr.LoadFromStringList(strings, index))
                return false;

            if (!gpsTow.LoadFromStringList(strings, index))
                return false;

            if (!unusedTokens.LoadFromStringList(strings, index))
                return false;

            if (!trTemp.LoadFromStringList(strings, index))
                return false;

            if (!uNavStatus.LoadFromStringList(strings, index))
                return false;

            if (!numBESVs.LoadFromStringList(strings, index))
                return false;

            if (!numEESVs.LoadFromStringList(strings, index))
                return false;

            if (!numAlmSVs.LoadFromStringList(strings, index))
                return false;

            if (!uNavTimeCorr.LoadFromStringList(strings, index))
                return false;

            if (!meanCodeRes.LoadFromStringList(strings, index))
                return false;

            if (!stdPR.LoadFromStringList(strings, index))
                return false;

            if (!meanDoppRes.LoadFromStringList(strings, index))
                return false;

            // The last field's result is returned directly, so true means all fourteen loads
            // succeeded.
            return stdDR.LoadFromStringList(strings, index);
        }




        /// <summary>
        /// Appends each field's strings in the order LoadFromStringList consumes them; this method
        /// clears nothing itself, so its output is added to whatever strings already holds.
        /// </summary>
        public override void SaveToStringList(global::System.Collections.Generic.IList<string> strings)
        {
            rtcUncAtWakeUp.SaveToStringList(strings);
            totalRtcCorr.SaveToStringList(strings);
            gpsTow.SaveToStringList(strings);
            unusedTokens.SaveToStringList(strings);
            trTemp.SaveToStringList(strings);
            uNavStatus.SaveToStringList(strings);
            numBESVs.SaveToStringList(strings);
            numEESVs.SaveToStringList(strings);
            numAlmSVs.SaveToStringList(strings);
            uNavTimeCorr.SaveToStringList(strings);
            meanCodeRes.SaveToStringList(strings);
            stdPR.SaveToStringList(strings);
            meanDoppRes.SaveToStringList(strings);
            stdDR.SaveToStringList(strings);
        }




        /// <summary>
        /// Two messages are equal when obj is this class or derives from it and every field pair
        /// compares equal; fields are checked in declaration order and the first mismatch returns
        /// false without checking the rest.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null obj and for an unrelated type, and the next
            // check turns either into false.
            tSIRF_MSG_SSB_MPM_STATUS_UPD other = obj as tSIRF_MSG_SSB_MPM_STATUS_UPD;

            if (other == null)
                return false;

            if (!rtcUncAtWakeUp.Equals(other.rtcUncAtWakeUp))
                return false;

            if (!totalRtcCorr.Equals(other.totalRtcCorr))
                return false;

            if (!gpsTow.Equals(other.gpsTow))
                return false;

            if (!unusedTokens.Equals(other.unusedTokens))
                return false;

            if (!trTemp.Equals(other.trTemp))
                return false;

            if (!uNavStatus.Equals(other.uNavStatus))
                return false;

            if (!numBESVs.Equals(other.numBESVs))
                return false;

            if (!numEESVs.Equals(other.numEESVs))
                return false;

            if (!numAlmSVs.Equals(other.numAlmSVs))
                return false;

            if (!uNavTimeCorr.Equals(other.uNavTimeCorr))
                return false;

            if (!meanCodeRes.Equals(other.meanCodeRes))
                return false;

            if (!stdPR.Equals(other.stdPR))
                return false;

            if (!meanDoppRes.Equals(other.meanDoppRes))
                return false;

            return stdDR.Equals(other.stdDR);
        }

        /// <summary>
        /// Builds a new list on each call holding references to the field objects themselves, in
        /// declaration order, so edits made through the list change this message until FromNative
        /// replaces the fields.
        /// </summary>
        public override global::System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            var _items = new global::System.Collections.Generic.List<BaseDataItem>();
            _items.Add(rtcUncAtWakeUp);
            _items.Add(totalRtcCorr);
            _items.Add(gpsTow);
            _items.Add(unusedTokens);
            _items.Add(trTemp);
            _items.Add(uNavStatus);
            _items.Add(numBESVs);
            _items.Add(numEESVs);
            _items.Add(numAlmSVs);
            _items.Add(uNavTimeCorr);
            _items.Add(meanCodeRes);
            _items.Add(stdPR);
            _items.Add(meanDoppRes);
            _items.Add(stdDR);
            return _items;
        }

        /// <summary>
        /// Reads the fields from the same stream object in the order SaveToBinary writes them, so
        /// reordering either method breaks a save-then-load round trip. The first false return
        /// stops the read, and the later fields keep their current values.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!rtcUncAtWakeUp.LoadFromBinary(stream))
                return false;

            if (!totalRtcCorr.LoadFromBinary(stream))
                return false;

            if (!gpsTow.LoadFromBinary(stream))
                return false;

            if (!unusedTokens.LoadFromBinary(stream))
                return false;

            if (!trTemp.LoadFromBinary(stream))
                return false;

            if (!uNavStatus.LoadFromBinary(stream))
                return false;

            if (!numBESVs.LoadFromBinary(stream))
                return false;

            if (!numEESVs.LoadFromBinary(stream))
                return false;

            if (!numAlmSVs.LoadFromBinary(stream))
                return false;

            if (!uNavTimeCorr.LoadFromBinary(stream))
                return false;

            if (!meanCodeRes.LoadFromBinary(stream))
                return false;

            if (!stdPR.LoadFromBinary(stream))
                return false;

            if (!meanDoppRes.LoadFromBinary(stream))
                return false;

            return stdDR.LoadFromBinary(stream);
        }

        /// <summary>
        /// Writes the fields one after another in declaration order; it returns nothing, so it
        /// reports no failure of its own.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            rtcUncAtWakeUp.SaveToBinary(stream);
            totalRtcCorr.SaveToBinary(stream);
            gpsTow.SaveToBinary(stream);
            unusedTokens.SaveToBinary(stream);
            trTemp.SaveToBinary(stream);
            uNavStatus.SaveToBinary(stream);
            numBESVs.SaveToBinary(stream);
            numEESVs.SaveToBinary(stream);
            numAlmSVs.SaveToBinary(stream);
            uNavTimeCorr.SaveToBinary(stream);
            meanCodeRes.SaveToBinary(stream);
            stdPR.SaveToBinary(stream);
            meanDoppRes.SaveToBinary(stream);
            stdDR.SaveToBinary(stream);
        }
	}
    #endregion


    #region Packed SIRF_MSG_SSB_SLC_AIDING_REQ

    /// <summary>
    /// Four fields in a 12-byte native block with gaps: a 16-bit value at 0, a byte at 2, a 32-bit
    /// mask at 4 and a byte at 8. Byte 3 and bytes 9 to 11 belong to no field, so FromNative never
    /// reads them and ToNative leaves whatever the buffer already held there.
    /// </summary>
    [DataItem(@"Nav Bit Aiding (NBA) Request Message", @"")]
    public unsafe class tSIRF_MSG_SSB_SLC_AIDING_REQ : BaseDataItem
    {
		/// <summary>
		/// Native bytes 0 to 1.
		/// </summary>
		[DataItem(@"SECTION_VALIDITY_FLAG", @"")]
        public tSIRF_UINT16 section_validity_flag = new tSIRF_UINT16(); 

		/// <summary>
		/// Native byte 2; the next field starts at 4, not 3.
		/// </summary>
		[DataItem(@"SECTION_SIZE", @"The size of this section in bytes.")]
        public tSIRF_UINT8 section_size = new tSIRF_UINT8(); 

		/// <summary>
		/// Native bytes 4 to 7.
		/// </summary>
		[DataItem(@"SAT_MASK_NAVBIT", @"Bitmap representing the satellites for which NavBits are requested")]
        public tSIRF_UINT32 sat_mask_nav_bit = new tSIRF_UINT32(); 

		/// <summary>
		/// Native byte 8, the last field; bytes 9 to 11 follow it unused.
		/// </summary>
		[DataItem(@"NAVBIT_REQ_FLAG", @"Bit 0:Subframe 1,2,and 3 Bit 1 Subframe 4 and 5 Bit 2-7: Reserved")]
        public tSIRF_UINT8 nav_bit_req_flag = new tSIRF_UINT8(); 


        /// <summary>
        /// Same replace-then-read pattern as the status message, over offsets 0, 2, 4 and 8, with
        /// fullNativeSize passed unchanged to each field.
        /// </summary>
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                global::System.IntPtr ptr = new global::System.IntPtr(native.ToPointer());
                global::System.Type subFieldType = section_validity_flag.GetType();
                section_validity_flag = (tSIRF_UINT16) System.Activator.CreateInstance(subFieldType);
                section_validity_flag.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 2));
                global::System.Type subFieldType = section_size.GetType();
                section_size = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                section_size.FromNative(ptr, fullNativeSize);
            }
            {
                // Offset 4 rather than 3: 2 bytes for the first field plus 1 for section_size
                // reach 3, and the 32-bit mask begins at the next multiple of 4.
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 4));
                global::System.Type subFieldType = sat_mask_nav_bit.GetType();
                sat_mask_nav_bit = (tSIRF_UINT32) System.Activator.CreateInstance(subFieldType);
                sat_mask_nav_bit.FromNative(ptr, fullNativeSize);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 8));
                global::System.Type subFieldType = nav_bit_req_flag.GetType();
                nav_bit_req_flag = (tSIRF_UINT8) System.Activator.CreateInstance(subFieldType);
                nav_bit_req_flag.FromNative(ptr, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes the four fields from the objects already held at offsets 0, 2, 4 and 8; the
        /// caller supplies at least 12 bytes, and the gap bytes keep their earlier contents.
        /// </summary>
        public override void ToNative(System.IntPtr native)
        {
            {
                global::System.IntPtr ptr = new global::System.IntPtr(native.ToPointer());
                section_validity_flag.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 2));
                section_size.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 4));
                sat_mask_nav_bit.ToNative(ptr);
            }
            {
                global::System.IntPtr ptr = new global::System.IntPtr(((byte*) native.ToPointer() + 8));
                nav_bit_req_flag.ToNative(ptr);
            }
        }

        /// <summary>
        /// The last field at offset 8 plus its 1 byte gives 9; 12 is the next multiple of 4 after
        /// 9.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }

        /// <summary>
        /// Loads the four fields in declaration order through the shared index pointer and stops at
        /// the first failure; nav_bit_req_flag's result is returned only after the three before it
        /// have succeeded.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(global::System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!section_validity_flag.LoadFromStringList(strings, index))
                return false;

            if (!section_size.LoadFromStringList(strings, index))
                return false;

            if (!sat_mask_nav_bit.LoadFromStringList(strings, index))
                return false;

            return nav_bit_req_flag.LoadFromStringList(strings, index);
        }




        /// <summary>
        /// Appends in the order LoadFromStringList expects; changing one order without the other
        /// breaks reloading.
        /// </summary>
        public override void SaveToStringList(global::System.Collections.Generic.IList<string> strings)
        {
            section_validity_flag.SaveToStringList(strings);
            section_size.SaveToStringList(strings);
            sat_mask_nav_bit.SaveToStringList(strings);
            nav_bit_req_flag.SaveToStringList(strings);
        }




        /// <summary>
        /// Equal only when obj is this class or derives from it and all four fields match; null or
        /// any other type gives false.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_SLC_AIDING_REQ other = obj as tSIRF_MSG_SSB_SLC_AIDING_REQ;

            if (other == null)
                return false;

            if (!section_validity_flag.Equals(other.section_validity_flag))
                return false;

            if (!section_size.Equals(other.section_size))
                return false;

            if (!sat_mask_nav_bit.Equals(other.sat_mask_nav_bit))
                return false;

            return nav_bit_req_flag.Equals(other.nav_bit_req_flag);
        }

        /// <summary>
        /// Returns a fresh list each call with references to the four current field objects, in
        /// declaration order.
        /// </summary>
        public override global::System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            var _items = new global::System.Collections.Generic.List<BaseDataItem>();
            _items.Add(section_validity_flag);
            _items.Add(section_size);
            _items.Add(sat_mask_nav_bit);
            _items.Add(nav_bit_req_flag);
            return _items;
        }

        /// <summary>
        /// Reads in the same order SaveToBinary writes, from the same stream object; a failing
        /// field stops the read, leaving the later fields unchanged.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!section_validity_flag.LoadFromBinary(stream))
                return false;

            if (!section_size.LoadFromBinary(stream))
                return false;

            if (!sat_mask_nav_bit.LoadFromBinary(stream))
                return false;

            return nav_bit_req_flag.LoadFromBinary(stream);
        }

        /// <summary>
        /// Writes the four fields in declaration order with no return value, so failures are not
        /// reported here.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            section_validity_flag.SaveToBinary(stream);
            section_size.SaveToBinary(stream);
            sat_mask_nav_bit.SaveToBinary(stream);
            nav_bit_req_flag.SaveToBinary(stream);
        }
	}
    #endregion
}
