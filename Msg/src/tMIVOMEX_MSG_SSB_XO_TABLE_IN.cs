/*
 * Maps one fixed 308-byte record of fifteen fields, four of them 32-entry arrays, between managed
 * objects and three outside forms: a native struct at fixed byte offsets, a flat list of strings,
 * and a binary stream. Each method walks the fields in the same declaration order and hands the
 * work to that field's own object, so the fields hold all of the state. Loads stop at the first
 * field that fails and report false, while saves and native writes have no failure path here.
 * Adding, removing or resizing a field means changing the offsets, the size and every per-field
 * sequence together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 0169
#pragma warning disable 1591

namespace Msg
{
    [DataItem("", "")]
    public class tMIVOMEX_MSG_SSB_XO_TABLE_IN : BaseDataItem
    {
        /// <summary>
        /// Stored in 0.025 ppb steps, so a raw value of 400 means 10 ppb and -40 means -1 ppb;
        /// being signed, the centre can sit on either side of zero.
        /// </summary>
        [DataItem("", "* Table center frequency, LSB * 0.025 ppb")]
        public tMIVOMEX_INT32 fMeanOffset = new tMIVOMEX_INT32();

        /// <summary>
        /// One step is 0.125 ppb, so a raw 80 reads as 10 ppb; the unsigned 16-bit range caps it at
        /// 65535 steps, about 8192 ppb.
        /// </summary>
        [DataItem("", "* Maximum global uncertainty due to temperature, 0.125 PPB")]
        public tMIVOMEX_UINT16 maxUncert = new tMIVOMEX_UINT16();

        /// <summary>
        /// Occupies bytes 6 and 7 of the native struct and is read, written, compared and listed in
        /// the same position as in every other method.
        /// </summary>
        public tMIVOMEX_UINT16 EnableTableFilling = new tMIVOMEX_UINT16();

        [DataItem("", "* Frequency mean LSB, in 0.025 PPB")]
        public tMIVOMEX_UINT8 lsb = new tMIVOMEX_UINT8();

        [DataItem("", "* Most recent bin that was updated")]
        public tMIVOMEX_UINT8 currentBin = new tMIVOMEX_UINT8();

        [DataItem("", "* count of bins filled")]
        public tMIVOMEX_UINT8 binCnt = new tMIVOMEX_UINT8();

        [DataItem("", "* Current table mode")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();

        [DataItem("", "* Maximum observed frequency over entire table")]
        public tMIVOMEX_INT16 fGlobalMax = new tMIVOMEX_INT16();

        [DataItem("", "* Minimum observed frequency over entire table")]
        public tMIVOMEX_INT16 fGlobalMin = new tMIVOMEX_INT16();

        [DataItem("", "* full gps week of first table update. LSB 1.")]
        public tMIVOMEX_UINT16 firstWeek = new tMIVOMEX_UINT16();

        [DataItem("", "* full gps week of last table update. LSB 1.")]
        public tMIVOMEX_UINT16 lastWeek = new tMIVOMEX_UINT16();

        /// <summary>
        /// Each of the four arrays is built with 32 entries, and the native offsets below are
        /// computed from that length, so changing it shifts every later field.
        /// </summary>
        [DataItem("", "* Bin update counts")]
        public ArrayType<tMIVOMEX_UINT8> count = new ArrayType<tMIVOMEX_UINT8>(32);

        /// <summary>
        /// Its 32 signed 32-bit entries take 128 bytes, covering native bytes 52 to 179.
        /// </summary>
        [DataItem("", "* Frequency mean, LSB * 0.025 ppb")]
        public ArrayType<tMIVOMEX_INT32> fMean = new ArrayType<tMIVOMEX_INT32>(32);

        /// <summary>
        /// Its 32 two-byte entries take 64 bytes, covering native bytes 180 to 243.
        /// </summary>
        [DataItem("", "* Temperature mean, offset from bin bottom")]
        public ArrayType<tMIVOMEX_INT16> tMean = new ArrayType<tMIVOMEX_INT16>(32);

        /// <summary>
        /// Last block of the struct, bytes 244 to 307; at 0.125 ppb per step, a raw -16 means -2
        /// ppb.
        /// </summary>
        [DataItem("", "* Error mean, 0.125 ppb")]
        public ArrayType<tMIVOMEX_INT16> eMean = new ArrayType<tMIVOMEX_INT16>(32);

        /// <summary>
        /// Every field is created by its initialiser, so a new instance needs no setup before any
        /// load or save.
        /// </summary>
        public tMIVOMEX_MSG_SSB_XO_TABLE_IN()
        {
        }

        /// <summary>
        /// Load from the FromNative buffer. The FromNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">FromNative buffer pointer</param>
        /// <param name="fullNativeSize">Size of entire packet</param>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offsets come from packing the fields with no gaps: the 4-byte fMeanOffset fills 0 to
            // 3, the two 2-byte fields fill 4 to 7, four single bytes fill 8 to 11, four 2-byte
            // fields fill 12 to 19, and the arrays start at 20. fullNativeSize goes to every child
            // unchanged, not reduced by that child's offset.
            IntPtr native_fMeanOffset = new IntPtr(native.ToPointer());
            fMeanOffset.FromNative(native_fMeanOffset, fullNativeSize);

            IntPtr native_maxUncert = new IntPtr((byte*)native.ToPointer() + 4);
            maxUncert.FromNative(native_maxUncert, fullNativeSize);

            IntPtr native_EnableTableFilling = new IntPtr((byte*)native.ToPointer() + 6);
            EnableTableFilling.FromNative(native_EnableTableFilling, fullNativeSize);

            // Four consecutive one-byte fields, at offsets 8, 9, 10 and 11, bring the next field
            // to offset 12.
            IntPtr native_lsb = new IntPtr((byte*)native.ToPointer() + 8);
            lsb.FromNative(native_lsb, fullNativeSize);

            IntPtr native_currentBin = new IntPtr((byte*)native.ToPointer() + 9);
            currentBin.FromNative(native_currentBin, fullNativeSize);

            IntPtr native_binCnt = new IntPtr((byte*)native.ToPointer() + 10);
            binCnt.FromNative(native_binCnt, fullNativeSize);

            IntPtr native_mode = new IntPtr((byte*)native.ToPointer() + 11);
            mode.FromNative(native_mode, fullNativeSize);

            IntPtr native_fGlobalMax = new IntPtr((byte*)native.ToPointer() + 12);
            fGlobalMax.FromNative(native_fGlobalMax, fullNativeSize);

            IntPtr native_fGlobalMin = new IntPtr((byte*)native.ToPointer() + 14);
            fGlobalMin.FromNative(native_fGlobalMin, fullNativeSize);

            IntPtr native_firstWeek = new IntPtr((byte*)native.ToPointer() + 16);
            firstWeek.FromNative(native_firstWeek, fullNativeSize);

            IntPtr native_lastWeek = new IntPtr((byte*)native.ToPointer() + 18);
            lastWeek.FromNative(native_lastWeek, fullNativeSize);

            // The count array holds 32 one-byte entries, so fMean starts at 20 + 32 = 52; fMean's
            // 128 bytes put tMean at 180, and tMean's 64 bytes put eMean at 244.
            IntPtr native_count = new IntPtr((byte*)native.ToPointer() + 20);
            count.FromNative(native_count, fullNativeSize);

            IntPtr native_fMean = new IntPtr((byte*)native.ToPointer() + 52);
            fMean.FromNative(native_fMean, fullNativeSize);

            IntPtr native_tMean = new IntPtr((byte*)native.ToPointer() + 180);
            tMean.FromNative(native_tMean, fullNativeSize);

            IntPtr native_eMean = new IntPtr((byte*)native.ToPointer() + 244);
            eMean.FromNative(native_eMean, fullNativeSize);
        }

        /// <summary>
        /// Write to the ToNative buffer. The ToNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">ToNative buffer pointer</param>
        public unsafe override void ToNative(IntPtr native)
        {
            // Writes each field into the caller's buffer at the same offsets FromNative reads, so
            // a round trip gives back the same values. The buffer must hold all 308 bytes, because
            // eMean begins at 244 and runs for 64 bytes.
            IntPtr native_fMeanOffset = new IntPtr(native.ToPointer());
            fMeanOffset.ToNative(native_fMeanOffset);

            IntPtr native_maxUncert = new IntPtr((byte*)native.ToPointer() + 4);
            maxUncert.ToNative(native_maxUncert);

            IntPtr native_EnableTableFilling = new IntPtr((byte*)native.ToPointer() + 6);
            EnableTableFilling.ToNative(native_EnableTableFilling);

            IntPtr native_lsb = new IntPtr((byte*)native.ToPointer() + 8);
            lsb.ToNative(native_lsb);

            IntPtr native_currentBin = new IntPtr((byte*)native.ToPointer() + 9);
            currentBin.ToNative(native_currentBin);

            IntPtr native_binCnt = new IntPtr((byte*)native.ToPointer() + 10);
            binCnt.ToNative(native_binCnt);

            IntPtr native_mode = new IntPtr((byte*)native.ToPointer() + 11);
            mode.ToNative(native_mode);

            IntPtr native_fGlobalMax = new IntPtr((byte*)native.ToPointer() + 12);
            fGlobalMax.ToNative(native_fGlobalMax);

            IntPtr native_fGlobalMin = new IntPtr((byte*)native.ToPointer() + 14);
            fGlobalMin.ToNative(native_fGlobalMin);

            IntPtr native_firstWeek = new IntPtr((byte*)native.ToPointer() + 16);
            firstWeek.ToNative(native_firstWeek);

            IntPtr native_lastWeek = new IntPtr((byte*)native.ToPointer() + 18);
            lastWeek.ToNative(native_lastWeek);

            IntPtr native_count = new IntPtr((byte*)native.ToPointer() + 20);
            count.ToNative(native_count);

            IntPtr native_fMean = new IntPtr((byte*)native.ToPointer() + 52);
            fMean.ToNative(native_fMean);

            IntPtr native_tMean = new IntPtr((byte*)native.ToPointer() + 180);
            tMean.ToNative(native_tMean);

            IntPtr native_eMean = new IntPtr((byte*)native.ToPointer() + 244);
            eMean.ToNative(native_eMean);
        }

        /// <summary>
        /// Return the native struct size
        /// </summary>
        /// <returns>Native struct size</returns>
        public override int GetNativeSize()
        {
            // Equals the end of eMean: 244 + 32 × 2 = 308. It must change whenever any offset or
            // array length changes.
            return 308;
        }

        /// <summary>
        /// Load from string
        /// </summary>
        /// <param name="strings">String pieces</param>
        /// <param name="index">Index in string array to start parsing</param>
        /// <returns>true if parse succeeded</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            // The same index pointer goes to every field in turn, so each field starts where the
            // previous one left off. On the first failure the method returns false, and fields
            // already loaded keep their new values because nothing is rolled back.
            if (!fMeanOffset.LoadFromStringList(strings, index))
                return false;

            if (!maxUncert.LoadFromStringList(strings, index))
                return false;

            if (!EnableTableFilling.LoadFromStringList(strings, index))
                return false;

            if (!lsb.LoadFromStringList(strings, index))
                return false;

            if (!currentBin.LoadFromStringList(strings, index))
                return false;

            if (!binCnt.LoadFromStringList(strings, index))
                return false;

            if (!mode.LoadFromStringList(strings, index))
                return false;

            if (!fGlobalMax.LoadFromStringList(strings, index))
                return false;

            if (!fGlobalMin.LoadFromStringList(strings, index))
                return false;

            if (!firstWeek.LoadFromStringList(strings, index))
                return false;

            if (!lastWeek.LoadFromStringList(strings, index))
                return false;

            if (!count.LoadFromStringList(strings, index))
                return false;

            if (!fMean.LoadFromStringList(strings, index))
                return false;

            if (!tMean.LoadFromStringList(strings, index))
                return false;

            if (!eMean.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        /// <summary>
        /// Save to string
        /// </summary>
        /// <param name="strings">List of strings to insert strings to</param>
        public override void SaveToStringList(IList<String> strings)
        {
            // Appends the fields in the same order that LoadFromStringList consumes them, so this
            // output can be fed straight back into it.
            fMeanOffset.SaveToStringList(strings);
            maxUncert.SaveToStringList(strings);
            EnableTableFilling.SaveToStringList(strings);
            lsb.SaveToStringList(strings);
            currentBin.SaveToStringList(strings);
            binCnt.SaveToStringList(strings);
            mode.SaveToStringList(strings);
            fGlobalMax.SaveToStringList(strings);
            fGlobalMin.SaveToStringList(strings);
            firstWeek.SaveToStringList(strings);
            lastWeek.SaveToStringList(strings);
            count.SaveToStringList(strings);
            fMean.SaveToStringList(strings);
            tMean.SaveToStringList(strings);
            eMean.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares for value equality
        /// </summary>
        /// <param name="obj">The object to do the equality test against</param>
        /// <returns>Returns true if equal</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast gives null for a null argument or an unrelated type, and both cases
            // return false before any field is compared.
            tMIVOMEX_MSG_SSB_XO_TABLE_IN rhs = obj as tMIVOMEX_MSG_SSB_XO_TABLE_IN;
            if (rhs == null)
                return false;

            // Fields are compared one by one, and the first mismatch ends the check; the arrays
            // are compared through their own Equals.
            if (!fMeanOffset.Equals(rhs.fMeanOffset))
                return false;

            if (!maxUncert.Equals(rhs.maxUncert))
                return false;

            if (!EnableTableFilling.Equals(rhs.EnableTableFilling))
                return false;

            if (!lsb.Equals(rhs.lsb))
                return false;

            if (!currentBin.Equals(rhs.currentBin))
                return false;

            if (!binCnt.Equals(rhs.binCnt))
                return false;

            if (!mode.Equals(rhs.mode))
                return false;

            if (!fGlobalMax.Equals(rhs.fGlobalMax))
                return false;

            if (!fGlobalMin.Equals(rhs.fGlobalMin))
                return false;

            if (!firstWeek.Equals(rhs.firstWeek))
                return false;

            if (!lastWeek.Equals(rhs.lastWeek))
                return false;

            if (!count.Equals(rhs.count))
                return false;

            if (!fMean.Equals(rhs.fMean))
                return false;

            if (!tMean.Equals(rhs.tMean))
                return false;

            if (!eMean.Equals(rhs.eMean))
                return false;

            return true;
        }

        /// <summary>
        /// Get child items
        /// </summary>
        /// <returns>An IList of the child items (can be empty but not null)</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, in declaration order, and it holds the live field
            // objects, so changes made through the returned items reach this instance.
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(fMeanOffset);
            children.Add(maxUncert);
            children.Add(EnableTableFilling);
            children.Add(lsb);
            children.Add(currentBin);
            children.Add(binCnt);
            children.Add(mode);
            children.Add(fGlobalMax);
            children.Add(fGlobalMin);
            children.Add(firstWeek);
            children.Add(lastWeek);
            children.Add(count);
            children.Add(fMean);
            children.Add(tMean);
            children.Add(eMean);
            return children;
        }

        /// <summary>
        /// Load from binary
        /// </summary>
        /// <param name="stream">Native (little-endian for USB)</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads the fields in the same order that SaveToBinary writes them; returning at the
            // first false leaves every later field untouched.
            if (!fMeanOffset.LoadFromBinary(stream))
                return false;

            if (!maxUncert.LoadFromBinary(stream))
                return false;

            if (!EnableTableFilling.LoadFromBinary(stream))
                return false;

            if (!lsb.LoadFromBinary(stream))
                return false;

            if (!currentBin.LoadFromBinary(stream))
                return false;

            if (!binCnt.LoadFromBinary(stream))
                return false;

            if (!mode.LoadFromBinary(stream))
                return false;

            if (!fGlobalMax.LoadFromBinary(stream))
                return false;

            if (!fGlobalMin.LoadFromBinary(stream))
                return false;

            if (!firstWeek.LoadFromBinary(stream))
                return false;

            if (!lastWeek.LoadFromBinary(stream))
                return false;

            if (!count.LoadFromBinary(stream))
                return false;

            if (!fMean.LoadFromBinary(stream))
                return false;

            if (!tMean.LoadFromBinary(stream))
                return false;

            if (!eMean.LoadFromBinary(stream))
                return false;

            return true;
        }

        /// <summary>
        /// Save to binary
        /// </summary>
        /// <param name="stream">File</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Writes with no per-field check or separator, so a reader must consume the fields in
            // this same sequence to stay aligned.
            fMeanOffset.SaveToBinary(stream);
            maxUncert.SaveToBinary(stream);
            EnableTableFilling.SaveToBinary(stream);
            lsb.SaveToBinary(stream);
            currentBin.SaveToBinary(stream);
            binCnt.SaveToBinary(stream);
            mode.SaveToBinary(stream);
            fGlobalMax.SaveToBinary(stream);
            fGlobalMin.SaveToBinary(stream);
            firstWeek.SaveToBinary(stream);
            lastWeek.SaveToBinary(stream);
            count.SaveToBinary(stream);
            fMean.SaveToBinary(stream);
            tMean.SaveToBinary(stream);
            eMean.SaveToBinary(stream);
        }

    }
}
