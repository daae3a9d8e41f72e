/*
 * Defines a request message that maps one-byte and two-byte fields plus a trailing reserved array
 * onto a fixed 40-byte native buffer, and moves it between that buffer, a list of strings and a
 * binary stream. Every conversion walks the same seventeen child items in the same order and hands
 * each step to the child's own method, so the field order is the format in all three encodings.
 * The constructor links numQWords to reservedQWords by giving both the same instance, and every
 * pass handles numQWords just before the array. Each load stops at the first child that fails.
 */
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// The attribute gives the message a display name and an empty description, in the same form as
    /// the per-field attributes below.
    /// </summary>
    [DataItemAttribute("Power Mode Request_LPM_REQ", "")]
    public class tMIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ : BaseDataItem
    {
        /// <summary>
        /// In native memory the fields sit back to back with no padding: four one-byte fields at
        /// offsets 0 to 3, four two-byte fields at 4 to 10, two one-byte fields at 12 and 13, four
        /// two-byte fields at 14 to 20, two one-byte fields at 22 and 23, and the array from 24.
        /// </summary>
        [DataItemAttribute("Power Mode", "Power Mode selection")]
        public tMIVOMEX_UINT8 powerMode;
        [DataItemAttribute("Power Feature List", "Power Mode Feature List")]
        public tMIVOMEX_UINT8 pwrFeatureList;
        [DataItemAttribute("Version", "Version Number = 0")]
        public tMIVOMEX_UINT8 version;
        [DataItemAttribute("Rate", "rate in seconds")]
        public tMIVOMEX_UINT8 rateUpper;
        [DataItemAttribute("Use Mask", "rate in seconds")]
        public tMIVOMEX_UINT16 rateLower;
        [DataItemAttribute("MAX_SEARCH_TIME", "Bit Mapped Mask")]
        public tMIVOMEX_UINT16 useMask;
        [DataItemAttribute("MAX_OFF_TIME", "max search time in seconds (TP, PTF)")]
        public tMIVOMEX_UINT16 maxSearchTime;
        [DataItemAttribute("MPM Time Out", "max time for sleep mode in secs (TP, PTF)")]
        public tMIVOMEX_UINT16 maxOffTime;
        [DataItemAttribute("MPM Control", "")]
        public tMIVOMEX_UINT8 microPowerTimeOut;
        [DataItemAttribute("MPM Reserved1", "")]
        public tMIVOMEX_UINT8 microPowerControl;
        [DataItemAttribute("MPM Reserved2", "")]
        public tMIVOMEX_UINT16 reserved_1;
        [DataItemAttribute("TP RF On Time", "")]
        public tMIVOMEX_UINT16 reserved_2;
        [DataItemAttribute("TP Reserved", "Duration of each tracking period, Range is 200 - 900 msec")]
        public tMIVOMEX_UINT16 tpRfOnTime;
        [DataItemAttribute("PTF USER_OPTIONS", "")]
        public tMIVOMEX_UINT16 reserved_3;
        [DataItemAttribute("Num QWords", "User Options, Bit Mapped selections.")]
        public tMIVOMEX_UINT8 ptfUserOptions;
        [DataItemAttribute("", "Number of Quad Words that follow")]
        public tMIVOMEX_UINT8 numQWords;

        //Reserved for future use
        public ArrayTypeVariable<tMIVOMEX_UINT32> reservedQWords;

        /// <summary>
        /// Creates every child up front, so no field is null when any conversion, comparison or
        /// GetChildItems runs.
        /// </summary>
        public tMIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ()
        {
            this.powerMode = new tMIVOMEX_UINT8();
            this.pwrFeatureList = new tMIVOMEX_UINT8();
            this.version = new tMIVOMEX_UINT8();
            this.rateUpper = new tMIVOMEX_UINT8();
            this.rateLower = new tMIVOMEX_UINT16();
            this.useMask = new tMIVOMEX_UINT16();
            this.maxSearchTime = new tMIVOMEX_UINT16();
            this.maxOffTime = new tMIVOMEX_UINT16();
            this.microPowerTimeOut = new tMIVOMEX_UINT8();
            this.microPowerControl = new tMIVOMEX_UINT8();
            this.reserved_1 = new tMIVOMEX_UINT16();
            this.reserved_2 = new tMIVOMEX_UINT16();
            this.tpRfOnTime = new tMIVOMEX_UINT16();
            this.reserved_3 = new tMIVOMEX_UINT16();
            this.ptfUserOptions = new tMIVOMEX_UINT8();
            // The count is built as a local so that the same object can be stored in the field and
            // handed to the array. Assigning a new object to this.numQWords later would leave the
            // array holding the old one.
            tMIVOMEX_UINT8 numQWords = new tMIVOMEX_UINT8();
            this.numQWords = numQWords;
            this.reservedQWords = new ArrayTypeVariable<tMIVOMEX_UINT32>(4, numQWords);
        }
        /// <summary>
        /// Reads each child from its fixed offset in the native buffer. The cursor is rebuilt from
        /// the base pointer for every field rather than advanced, so each offset stands alone. For
        /// example, rateLower is read from native + 4 because the four one-byte fields before it
        /// fill bytes 0 to 3. The full fullNativeSize is passed to every child unchanged.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr cur = new System.IntPtr(native.ToPointer());
            this.powerMode.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 1;
            this.pwrFeatureList.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 2;
            this.version.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 3;
            this.rateUpper.FromNative(cur, fullNativeSize);
            // From here the two-byte fields step by 2: offsets 4, 6, 8 and 10, then the two single
            // bytes at 12 and 13.
            cur = new System.IntPtr(native.ToPointer()) + 4;
            this.rateLower.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 6;
            this.useMask.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 8;
            this.maxSearchTime.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 10;
            this.maxOffTime.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 12;
            this.microPowerTimeOut.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 13;
            this.microPowerControl.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 14;
            this.reserved_1.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 16;
            this.reserved_2.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 18;
            this.tpRfOnTime.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 20;
            this.reserved_3.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 22;
            this.ptfUserOptions.FromNative(cur, fullNativeSize);
            cur = new System.IntPtr(native.ToPointer()) + 23;
            this.numQWords.FromNative(cur, fullNativeSize);
            // The array starts at byte 24, right after numQWords at byte 23. The bytes from 24 up
            // to the 40 reported by GetNativeSize belong to it.
            cur = new System.IntPtr(native.ToPointer()) + 24;
            this.reservedQWords.FromNative(cur, fullNativeSize);
        }
         /// <summary>
         /// Writes each child at exactly the offsets FromNative reads from, so the two methods must
         /// change together. The last write is the array at byte 24.
         /// </summary>
         public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr cur = new System.IntPtr(native.ToPointer());
            this.powerMode.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 1;
            this.pwrFeatureList.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 2;
            this.version.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 3;
            this.rateUpper.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 4;
            this.rateLower.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 6;
            this.useMask.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 8;
            this.maxSearchTime.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 10;
            this.maxOffTime.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 12;
            this.microPowerTimeOut.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 13;
            this.microPowerControl.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 14;
            this.reserved_1.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 16;
            this.reserved_2.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 18;
            this.tpRfOnTime.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 20;
            this.reserved_3.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 22;
            this.ptfUserOptions.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 23;
            this.numQWords.ToNative(cur);
            cur = new System.IntPtr(native.ToPointer()) + 24;
            this.reservedQWords.ToNative(cur);
        }
        /// <summary>
        /// 24 bytes of fixed fields plus 16 bytes from the array's start give 40. If any field
        /// width, offset or the array's size changes, this constant and the offsets in FromNative
        /// and ToNative must change with it.
        /// </summary>
        public override int GetNativeSize()
        {
            return 40;
        }

        /// <summary>
        /// Loads the children in layout order, each reading from the shared position behind index.
        /// Returns false at the first child that fails, leaving the children before it already
        /// updated.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!this.powerMode.LoadFromStringList(strings, index)) { return false; }
            if (!this.pwrFeatureList.LoadFromStringList(strings, index)) { return false; }
            if (!this.version.LoadFromStringList(strings, index)) { return false; }
            if (!this.rateUpper.LoadFromStringList(strings, index)) { return false; }
            if (!this.rateLower.LoadFromStringList(strings, index)) { return false; }
            if (!this.useMask.LoadFromStringList(strings, index)) { return false; }
            if (!this.maxSearchTime.LoadFromStringList(strings, index)) { return false; }
            if (!this.maxOffTime.LoadFromStringList(strings, index)) { return false; }
            if (!this.microPowerTimeOut.LoadFromStringList(strings, index)) { return false; }
            if (!this.microPowerControl.LoadFromStringList(strings, index)) { return false; }
            if (!this.reserved_1.LoadFromStringList(strings, index)) { return false; }
            if (!this.reserved_2.LoadFromStringList(strings, index)) { return false; }
            if (!this.tpRfOnTime.LoadFromStringList(strings, index)) { return false; }
            if (!this.reserved_3.LoadFromStringList(strings, index)) { return false; }
            if (!this.ptfUserOptions.LoadFromStringList(strings, index)) { return false; }
            if (!this.numQWords.LoadFromStringList(strings, index)) { return false; }
            // The array is loaded only after numQWords, the instance it was built with.
            if (!this.reservedQWords.LoadFromStringList(strings, index)) { return false; }
            return true;
        }

        /// <summary>
        /// Appends each child's strings in the order LoadFromStringList consumes them, so a saved
        /// list loads back into the same fields.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.powerMode.SaveToStringList(strings);
            this.pwrFeatureList.SaveToStringList(strings);
            this.version.SaveToStringList(strings);
            this.rateUpper.SaveToStringList(strings);
            this.rateLower.SaveToStringList(strings);
            this.useMask.SaveToStringList(strings);
            this.maxSearchTime.SaveToStringList(strings);
            this.maxOffTime.SaveToStringList(strings);
            this.microPowerTimeOut.SaveToStringList(strings);
            this.microPowerControl.SaveToStringList(strings);
            this.reserved_1.SaveToStringList(strings);
            this.reserved_2.SaveToStringList(strings);
            this.tpRfOnTime.SaveToStringList(strings);
            this.reserved_3.SaveToStringList(strings);
            this.ptfUserOptions.SaveToStringList(strings);
            this.numQWords.SaveToStringList(strings);
            this.reservedQWords.SaveToStringList(strings);
        }
      /// <summary>
      /// Two messages are equal only when obj casts to this type and every child compares equal,
      /// including the reserved fields and the array. A null or unrelated object gives false.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)] public override bool Equals(System.Object obj)
        {
            tMIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ other = obj as tMIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ;
            // Casting to object keeps this a plain reference test for null.
            if ((object)other == null) { return false; }
            if (!this.powerMode.Equals(other.powerMode)) { return false; }
            if (!this.pwrFeatureList.Equals(other.pwrFeatureList)) { return false; }
            if (!this.version.Equals(other.version)) { return false; }
            if (!this.rateUpper.Equals(other.rateUpper)) { return false; }
            if (!this.rateLower.Equals(other.rateLower)) { return false; }
            if (!this.useMask.Equals(other.useMask)) { return false; }
            if (!this.maxSearchTime.Equals(other.maxSearchTime)) { return false; }
            if (!this.maxOffTime.Equals(other.maxOffTime)) { return false; }
            if (!this.microPowerTimeOut.Equals(other.microPowerTimeOut)) { return false; }
            if (!this.microPowerControl.Equals(other.microPowerControl)) { return false; }
            if (!this.reserved_1.Equals(other.reserved_1)) { return false; }
            if (!this.reserved_2.Equals(other.reserved_2)) { return false; }
            if (!this.tpRfOnTime.Equals(other.tpRfOnTime)) { return false; }
            if (!this.reserved_3.Equals(other.reserved_3)) { return false; }
            if (!this.ptfUserOptions.Equals(other.ptfUserOptions)) { return false; }
            if (!this.numQWords.Equals(other.numQWords)) { return false; }
            if (!this.reservedQWords.Equals(other.reservedQWords)) { return false; }
            return true;
        }
        /// <summary>
        /// Builds a new list on each call, holding the live child objects in layout order. Edits
        /// made through these items change this message, while adding to or removing from the list
        /// does not.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> ret = new System.Collections.Generic.List<BaseDataItem>();
            ret.Add(this.powerMode);
            ret.Add(this.pwrFeatureList);
            ret.Add(this.version);
            ret.Add(this.rateUpper);
            ret.Add(this.rateLower);
            ret.Add(this.useMask);
            ret.Add(this.maxSearchTime);
            ret.Add(this.maxOffTime);
            ret.Add(this.microPowerTimeOut);
            ret.Add(this.microPowerControl);
            ret.Add(this.reserved_1);
            ret.Add(this.reserved_2);
            ret.Add(this.tpRfOnTime);
            ret.Add(this.reserved_3);
            ret.Add(this.ptfUserOptions);
            ret.Add(this.numQWords);
            ret.Add(this.reservedQWords);
            return ret;
        }
 /// <summary>
 /// Reads the children in sequence from the stream with no offsets, so the binary form is each
 /// child's encoding placed back to back. Returns false at the first failing child, with earlier
 /// children already overwritten.
 /// </summary>
 [return: MarshalAs(UnmanagedType.U1)] public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.powerMode.LoadFromBinary(stream)) {  return false; }
            if (!this.pwrFeatureList.LoadFromBinary(stream)) {  return false; }
            if (!this.version.LoadFromBinary(stream)) {  return false; }
            if (!this.rateUpper.LoadFromBinary(stream)) {  return false; }
            if (!this.rateLower.LoadFromBinary(stream)) {  return false; }
            if (!this.useMask.LoadFromBinary(stream)) {  return false; }
            if (!this.maxSearchTime.LoadFromBinary(stream)) {  return false; }
            if (!this.maxOffTime.LoadFromBinary(stream)) {  return false; }
            if (!this.microPowerTimeOut.LoadFromBinary(stream)) {  return false; }
            if (!this.microPowerControl.LoadFromBinary(stream)) {  return false; }
            if (!this.reserved_1.LoadFromBinary(stream)) {  return false; }
            if (!this.reserved_2.LoadFromBinary(stream)) {  return false; }
            if (!this.tpRfOnTime.LoadFromBinary(stream)) {  return false; }
            if (!this.reserved_3.LoadFromBinary(stream)) {  return false; }
            if (!this.ptfUserOptions.LoadFromBinary(stream)) {  return false; }
            if (!this.numQWords.LoadFromBinary(stream)) {  return false; }
            // As in the other loaders, numQWords has been read by this point, before its array.
            if (!this.reservedQWords.LoadFromBinary(stream)) {  return false; }
            return true;
        }
        /// <summary>
        /// Writes in the same order LoadFromBinary reads, so reordering either method alone breaks
        /// a save-and-load round trip.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.powerMode.SaveToBinary(stream);
            this.pwrFeatureList.SaveToBinary(stream);
            this.version.SaveToBinary(stream);
            this.rateUpper.SaveToBinary(stream);
            this.rateLower.SaveToBinary(stream);
            this.useMask.SaveToBinary(stream);
            this.maxSearchTime.SaveToBinary(stream);
            this.maxOffTime.SaveToBinary(stream);
            this.microPowerTimeOut.SaveToBinary(stream);
            this.microPowerControl.SaveToBinary(stream);
            this.reserved_1.SaveToBinary(stream);
            this.reserved_2.SaveToBinary(stream);
            this.tpRfOnTime.SaveToBinary(stream);
            this.reserved_3.SaveToBinary(stream);
            this.ptfUserOptions.SaveToBinary(stream);
            this.numQWords.SaveToBinary(stream);
            this.reservedQWords.SaveToBinary(stream);
        }
    }
}
