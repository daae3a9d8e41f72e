/*
 * Holds two hardware test-mode result records and maps each one between a fixed native layout, a
 * list of strings and a binary stream. Test mode 7 holds a status and four spur frequency and
 * signal-to-noise pairs, each field in a 4-byte slot, for 36 bytes in all. Test mode 8 holds one
 * spur's Doppler and strength plus oscillator and clock readings: a 4-byte head, then 2-byte
 * slots, for 16 bytes. In both classes every method walks the fields in declaration order. That
 * order must match across the native, string and binary readers and writers and GetChildItems.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// Status followed by four spur measurements, each measurement stored as a frequency field and
    /// then its signal-to-noise field.
    /// </summary>
    [DataItemAttribute("Test Mode 7", "")]
    public class tMIVOMEX_MSG_SSB_TEST_MODE_DATA_7 : BaseDataItem
    {
        [DataItemAttribute("Test Status","0 = in progress, 1 = complete")]
        public tMIVOMEX_UINT8 test_status = new tMIVOMEX_UINT8();
        [DataItemAttribute("SPUR1_FREQ", "first spur frequency")]
        public tMIVOMEX_UINT32 spur1_frequency = new tMIVOMEX_UINT32();
        /// <summary>
        /// This field is built with the argument 10, as are the other three signal-to-noise fields.
        /// The frequency fields use the parameterless constructor.
        /// </summary>
        [DataItemAttribute("SPUR1_SNR", "first spur power")]
        public tMIVOMEX_UINT16_S spur1_sig_to_noise = new tMIVOMEX_UINT16_S(10);
        [DataItemAttribute("SPUR2_FREQ", "second spur frequency")]
        public tMIVOMEX_UINT32 spur2_frequency = new tMIVOMEX_UINT32();
        [DataItemAttribute("SPUR2_SNR", "second spur power")]
        public tMIVOMEX_UINT16_S spur2_sig_to_noise = new tMIVOMEX_UINT16_S(10);
        [DataItemAttribute("SPUR3_FREQ", "third spur frequency")]
        public tMIVOMEX_UINT32 spur3_frequency = new tMIVOMEX_UINT32();
        [DataItemAttribute("SPUR3_SNR", "third spur power")]
        public tMIVOMEX_UINT16_S spur3_sig_to_noise = new tMIVOMEX_UINT16_S(10);
        [DataItemAttribute("SPUR4_FREQ", "fourth spur frequency")]
        public tMIVOMEX_UINT32 spur4_frequency = new tMIVOMEX_UINT32();
        [DataItemAttribute("SPUR4_SNR", "fourth spur power")]
        public tMIVOMEX_UINT16_S spur4_sig_to_noise = new tMIVOMEX_UINT16_S(10);

        public tMIVOMEX_MSG_SSB_TEST_MODE_DATA_7()
        {
        }
        /// <summary>
        /// Reads test_status at 0, then alternates frequency and signal-to-noise fields in 4-byte
        /// steps: spur1 at 4 and 8, spur2 at 12 and 16, spur3 at 20 and 24, spur4 at 28 and 32.
        /// Because the first frequency starts at 4, test_status also gets a 4-byte slot.
        /// fullNativeSize goes to every child unchanged.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr temp = new IntPtr(native.ToPointer());
            test_status.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+4);
            spur1_frequency.FromNative(temp, fullNativeSize); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+8);
            spur1_sig_to_noise.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+12);
            spur2_frequency.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+16);
            spur2_sig_to_noise.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+20);
            spur3_frequency.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+24);
            spur3_sig_to_noise.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+28);
            spur4_frequency.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+32);
            spur4_sig_to_noise.FromNative(temp, fullNativeSize);}
        }
        /// <summary>
        /// Writes at exactly the offsets FromNative reads. A spur pair moved in one method must be
        /// moved in the other.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            {
            IntPtr temp = new IntPtr(native.ToPointer());
            test_status.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+4);
            spur1_frequency.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+8);
            spur1_sig_to_noise.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+12);
            spur2_frequency.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+16);
            spur2_sig_to_noise.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+20);
            spur3_frequency.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+24);
            spur3_sig_to_noise.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+28);
            spur4_frequency.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+32);
            spur4_sig_to_noise.ToNative(temp); }
        }
        /// <summary>
        /// The last field starts at 32 and its slot ends at 35, giving 36. The same total comes
        /// from the 4-byte status slot plus four 8-byte pairs: 4 + 4 × 8 = 36.
        /// </summary>
        public override int GetNativeSize()
        {
            return 36;
        }
        /// <summary>
        /// Consumes strings in declaration order through the shared index. If any field fails, the
        /// load stops and returns false, and the fields read before it keep what they loaded. After
        /// a false return the record can therefore be partly updated.
        /// </summary>
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings,int* index)
        {
            if (!test_status.LoadFromStringList(strings,index))
                return false;
            if (!spur1_frequency.LoadFromStringList(strings,index))
                return false;
            if (!spur1_sig_to_noise.LoadFromStringList(strings,index))
                return false;
            if (!spur2_frequency.LoadFromStringList(strings,index))
                return false;
            if (!spur2_sig_to_noise.LoadFromStringList(strings,index))
                return false;
            if (!spur3_frequency.LoadFromStringList(strings,index))
                return false;
            if (!spur3_sig_to_noise.LoadFromStringList(strings,index))
                return false;
            if (!spur4_frequency.LoadFromStringList(strings,index))
                return false;
            if (!spur4_sig_to_noise.LoadFromStringList(strings,index))
                return false;
            return true;
        }
        /// <summary>
        /// Appends the nine fields in the order LoadFromStringList consumes them, so a saved list
        /// loads back field for field.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            test_status.SaveToStringList(strings);
            spur1_frequency.SaveToStringList(strings);
            spur1_sig_to_noise.SaveToStringList(strings);
            spur2_frequency.SaveToStringList(strings);
            spur2_sig_to_noise.SaveToStringList(strings);
            spur3_frequency.SaveToStringList(strings);
            spur3_sig_to_noise.SaveToStringList(strings);
            spur4_frequency.SaveToStringList(strings);
            spur4_sig_to_noise.SaveToStringList(strings);
        }
        /// <summary>
        /// Returns false for null or any other type. Otherwise it compares the nine fields one by
        /// one and stops at the first one that differs.
        /// </summary>
        public override bool Equals(object obj)
	    {
            tMIVOMEX_MSG_SSB_TEST_MODE_DATA_7 temp = obj as tMIVOMEX_MSG_SSB_TEST_MODE_DATA_7;
	        if (temp == null)
		        return false;
	        if (!test_status.Equals(temp.test_status))
		        return false;
	        if (!spur1_frequency.Equals(temp.spur1_frequency))
		        return false;
	        if (!spur1_sig_to_noise.Equals(temp.spur1_sig_to_noise))
		        return false;
	        if (!spur2_frequency.Equals(temp.spur2_frequency))
		        return false;
	        if (!spur2_sig_to_noise.Equals(temp.spur2_sig_to_noise))
		        return false;
	        if (!spur3_frequency.Equals(temp.spur3_frequency))
		        return false;
	        if (!spur3_sig_to_noise.Equals(temp.spur3_sig_to_noise))
		        return false;
	        if (!spur4_frequency.Equals(temp.spur4_frequency))
		        return false;
	        if (!spur4_sig_to_noise.Equals(temp.spur4_sig_to_noise))
		        return false;
	        return true;
	    }

        /// <summary>
        /// Builds a new list on each call, in native order, holding the field objects themselves. A
        /// change made through an item in the list changes this record.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> result
                = new System.Collections.Generic.List<BaseDataItem>();
            result.Add(this.test_status);
            result.Add(this.spur1_frequency);
            result.Add(this.spur1_sig_to_noise);
            result.Add(this.spur2_frequency);
            result.Add(this.spur2_sig_to_noise);
            result.Add(this.spur3_frequency);
            result.Add(this.spur3_sig_to_noise);
            result.Add(this.spur4_frequency);
            result.Add(this.spur4_sig_to_noise);
            return result;
        }
        /// <summary>
        /// Reads each field from the stream's current position in declaration order, with no
        /// offsets. It returns false at the first child that fails and leaves the remaining fields
        /// untouched.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!test_status.LoadFromBinary(stream))
                return false;
            if (!spur1_frequency.LoadFromBinary(stream))
                return false;
            if (!spur1_sig_to_noise.LoadFromBinary(stream))
                return false;
            if (!spur2_frequency.LoadFromBinary(stream))
                return false;
            if (!spur2_sig_to_noise.LoadFromBinary(stream))
                return false;
            if (!spur3_frequency.LoadFromBinary(stream))
                return false;
            if (!spur3_sig_to_noise.LoadFromBinary(stream))
                return false;
            if (!spur4_frequency.LoadFromBinary(stream))
                return false;
            if (!spur4_sig_to_noise.LoadFromBinary(stream))
                return false;
            return true;
        }
        /// <summary>
        /// Writes in the order LoadFromBinary reads, so a record saved here loads back unchanged
        /// only if both lists stay aligned.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            test_status.SaveToBinary(stream);
            spur1_frequency.SaveToBinary(stream);
            spur1_sig_to_noise.SaveToBinary(stream);
            spur2_frequency.SaveToBinary(stream);
            spur2_sig_to_noise.SaveToBinary(stream);
            spur3_frequency.SaveToBinary(stream);
            spur3_sig_to_noise.SaveToBinary(stream);
            spur4_frequency.SaveToBinary(stream);
            spur4_sig_to_noise.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// One spur reading plus clock and gain values, packed more tightly than test mode 7.
    /// </summary>
    [DataItemAttribute("Test Mode 8", "")]
    public class tMIVOMEX_MSG_SSB_TEST_MODE_DATA_8 : BaseDataItem
    {
        /// <summary>
        /// The only signed field and the only field with a 4-byte slot. It fills offsets 0 to 3.
        /// </summary>
        [DataItemAttribute("spurDoppler", "Spur doppler in HW units")]
        public tMIVOMEX_INT32 spurDoppler = new tMIVOMEX_INT32();
        [DataItemAttribute("spurCN0", "Spur signal strength in 0.1 dBHz")]
        public tMIVOMEX_UINT16 spurCN0 = new tMIVOMEX_UINT16();
        [DataItemAttribute("Jitter", "Osc Phase jitter in 0.01 deg/sqrt(Hz)")]
        public tMIVOMEX_UINT16 jitter = new tMIVOMEX_UINT16();
        [DataItemAttribute("RTCFrequency", "RTC Frequency. Unit: Hz")]
        public tMIVOMEX_UINT16 rtcFrequency = new tMIVOMEX_UINT16();
        [DataItemAttribute("EClkToAcqRatio", "ECLK to ACQ Clock ratio")]
        public tMIVOMEX_UINT16 etoAcqRatio = new tMIVOMEX_UINT16();
        /// <summary>
        /// The last field, at offset 12. The block is 16 bytes long, so no field covers offsets 13
        /// to 15.
        /// </summary>
        [DataItemAttribute("TSyncAGCGain", "Tsync and AGC Gain value")]
        public tMIVOMEX_UINT8 tSyncAGCGain = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_TEST_MODE_DATA_8()
        {
        }
        /// <summary>
        /// Reads spurDoppler at 0, then the four 16-bit fields in 2-byte steps at 4, 6, 8 and 10,
        /// then tSyncAGCGain at 12. Unlike test mode 7, these slots are packed to each field's
        /// width, so inserting a field means shifting every later offset.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr temp = new IntPtr(native.ToPointer());
            spurDoppler.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+4);
            spurCN0.FromNative(temp, fullNativeSize); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+6);
            jitter.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+8);
            rtcFrequency.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+10);
            etoAcqRatio.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+12);
            tSyncAGCGain.FromNative(temp, fullNativeSize);}
        }
        /// <summary>
        /// Writes at the same offsets FromNative reads: 0, 4, 6, 8, 10 and 12.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            {
            IntPtr temp = new IntPtr(native.ToPointer());
            spurDoppler.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+4);
            spurCN0.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+6);
            jitter.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+8);
            rtcFrequency.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+10);
            etoAcqRatio.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+12);
            tSyncAGCGain.ToNative(temp); }
        }
        /// <summary>
        /// Larger than the span up to tSyncAGCGain, which starts at 12. The block rounds up to 16.
        /// </summary>
        public override int GetNativeSize()
        {
            return 16;
        }
        /// <summary>
        /// Consumes the six fields in declaration order through the shared index and stops at the
        /// first failure. Fields before the failure keep what they loaded.
        /// </summary>
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings,int* index)
        {
            if (!spurDoppler.LoadFromStringList(strings,index))
                return false;
            if (!spurCN0.LoadFromStringList(strings,index))
                return false;
            if (!jitter.LoadFromStringList(strings,index))
                return false;
            if (!rtcFrequency.LoadFromStringList(strings,index))
                return false;
            if (!etoAcqRatio.LoadFromStringList(strings,index))
                return false;
            if (!tSyncAGCGain.LoadFromStringList(strings,index))
                return false;
            return true;
        }
        /// <summary>
        /// Appends in the order LoadFromStringList reads, from spurDoppler first to tSyncAGCGain
        /// last.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            spurDoppler.SaveToStringList(strings);
            spurCN0.SaveToStringList(strings);
            jitter.SaveToStringList(strings);
            rtcFrequency.SaveToStringList(strings);
            etoAcqRatio.SaveToStringList(strings);
            tSyncAGCGain.SaveToStringList(strings);
        }
        /// <summary>
        /// Returns false for null or any other type. Otherwise it compares the six fields in order
        /// and returns at the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
	    {
            tMIVOMEX_MSG_SSB_TEST_MODE_DATA_8 temp = obj as tMIVOMEX_MSG_SSB_TEST_MODE_DATA_8;
	        if (temp == null)
		        return false;
	        if (!spurDoppler.Equals(temp.spurDoppler))
		        return false;
	        if (!spurCN0.Equals(temp.spurCN0))
		        return false;
	        if (!jitter.Equals(temp.jitter))
		        return false;
	        if (!rtcFrequency.Equals(temp.rtcFrequency))
		        return false;
	        if (!etoAcqRatio.Equals(temp.etoAcqRatio))
		        return false;
	        if (!tSyncAGCGain.Equals(temp.tSyncAGCGain))
		        return false;
	        return true;
	    }

        /// <summary>
        /// Builds a new list on each call, in native order, holding the live field objects rather
        /// than copies of their values.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> result
                = new System.Collections.Generic.List<BaseDataItem>();
            result.Add(this.spurDoppler);
            result.Add(this.spurCN0);
            result.Add(this.jitter);
            result.Add(this.rtcFrequency);
            result.Add(this.etoAcqRatio);
            result.Add(this.tSyncAGCGain);
            return result;
        }
        /// <summary>
        /// Reads from the stream's current position in declaration order and stops at the first
        /// child that returns false.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!spurDoppler.LoadFromBinary(stream))
                return false;
            if (!spurCN0.LoadFromBinary(stream))
                return false;
            if (!jitter.LoadFromBinary(stream))
                return false;
            if (!rtcFrequency.LoadFromBinary(stream))
                return false;
            if (!etoAcqRatio.LoadFromBinary(stream))
                return false;
            if (!tSyncAGCGain.LoadFromBinary(stream))
                return false;
            return true;
        }
        /// <summary>
        /// Writes in the same order LoadFromBinary reads, so the two methods must stay aligned.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            spurDoppler.SaveToBinary(stream);
            spurCN0.SaveToBinary(stream);
            jitter.SaveToBinary(stream);
            rtcFrequency.SaveToBinary(stream);
            etoAcqRatio.SaveToBinary(stream);
            tSyncAGCGain.SaveToBinary(stream);
        }
    }
}
