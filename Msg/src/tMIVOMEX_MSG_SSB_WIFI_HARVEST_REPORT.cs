/*
 * Holds one WiFi harvest report message and converts it between a fixed 2156-byte native buffer,
 * an ordered list of strings, a binary stream and a tree of child data items. It is built from a
 * GPS timestamp, a list id, two 8-byte reference records, and four variable-length arrays, each
 * paired with a one-byte count. All conversion methods visit the twelve members in the same
 * declaration order, and each count comes before its array. The constructor gives each array the
 * same count object that the message exposes as a field, so the count and the array stay linked.
 */
namespace Msg {
    ///  brief WiFi Harvest Report message;
    [DataItemAttribute("WiFi Harvest Report", "")]
    public class tMIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT : BaseDataItem {
        /// <summary>
        /// gps time of most recent update
        /// </summary>
        [DataItemAttribute("timestampGPS", "gps time of most recent update")]
        public tMIVOMEX_UINT32 timestampGPS;
        /// <summary>
        /// Four bytes at native offset 4, between the timestamp and the first reference record.
        /// </summary>
        [DataItemAttribute("NUM_REF_PTS", "")]
        public tMIVOMEX_UINT32 listId;
        /// <summary>
        /// Eight bytes at native offset 8; nextIdAndAnc follows directly at offset 16, so each
        /// record fills exactly 8 bytes.
        /// </summary>
        public tWIFI_HRV_MSG_REF prevIdAndAnc;
        public tWIFI_HRV_MSG_REF nextIdAndAnc;
        /// <summary>
        /// reference lats and lons are u32 in circles/2^32
        /// </summary>
        [DataItemAttribute("dLat", "reference lats and lons are u32 in circles/2^32")]
        public tMIVOMEX_UINT8 numRefPts;
        /// <summary>
        /// Up to 5 entries at native offset 28; the next field starts at 88, so the layout reserves
        /// 60 bytes, or 12 bytes per slot.
        /// </summary>
        public ArrayTypeVariable<tRefPos> refPos;
        [DataItemAttribute("age", "")]
        public tMIVOMEX_UINT8 numAnchors;
        /// <summary>
        /// Up to 30 entries at native offset 92; numAPs starts at 692, so 600 bytes are reserved,
        /// or 20 bytes per slot.
        /// </summary>
        public ArrayTypeVariable<tWIFI_Anchor> anchorList;
        [DataItemAttribute("BSSID5", "")]
        public tMIVOMEX_UINT8 numAPs;
        /// <summary>
        /// Up to 100 entries at native offset 693; numObs starts at 1393, so 700 bytes are
        /// reserved, or 7 bytes per slot.
        /// </summary>
        public ArrayTypeVariable<tWIFI_Ap> apList;
        [DataItemAttribute("NUM_OBS", "")]
        public tMIVOMEX_UINT8 numObs;
        /// <summary>
        /// Up to 254 entries at native offset 1394, which runs to the 2156-byte end: 762 bytes, or
        /// 3 bytes per slot. The limit of 254 fits in the one-byte count.
        /// </summary>
        public ArrayTypeVariable<tWIFI_Obs> obsList;
        public tMIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT() {
            this.timestampGPS = new tMIVOMEX_UINT32();
            this.listId = new tMIVOMEX_UINT32();
            this.prevIdAndAnc = new tWIFI_HRV_MSG_REF();
            this.nextIdAndAnc = new tWIFI_HRV_MSG_REF();
            // Each count is created once and passed both to its field and to its array's
            // constructor, so the two hold the same object. Replacing numRefPts (or any other
            // count field) later with a new object would break that link.
            tMIVOMEX_UINT8 _numRefPts = new tMIVOMEX_UINT8();
            this.numRefPts = _numRefPts;
            // The first argument is the array's capacity: 5 reference positions, matching the 60
            // bytes the native layout reserves for them.
            this.refPos = new ArrayTypeVariable<tRefPos>(5, _numRefPts);
            tMIVOMEX_UINT8 _numAnchors = new tMIVOMEX_UINT8();
            this.numAnchors = _numAnchors;
            this.anchorList = new ArrayTypeVariable<tWIFI_Anchor>(30, _numAnchors);
            tMIVOMEX_UINT8 _numAPs = new tMIVOMEX_UINT8();
            this.numAPs = _numAPs;
            this.apList = new ArrayTypeVariable<tWIFI_Ap>(100, _numAPs);
            tMIVOMEX_UINT8 _numObs = new tMIVOMEX_UINT8();
            this.numObs = _numObs;
            this.obsList = new ArrayTypeVariable<tWIFI_Obs>(254, _numObs);
        }
        /// <summary>
        /// Reads each member from its fixed byte offset in the native buffer. fullNativeSize is
        /// passed unchanged to every child, so it describes the whole buffer, not the bytes left
        /// after each offset.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
            // The timestamp sits at offset 0, so the base pointer is used as is.
            System.IntPtr native_2 = ((System.IntPtr)(native.ToPointer()));
            this.timestampGPS.FromNative(native_2, fullNativeSize);
            System.IntPtr native_3 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 4)));
            this.listId.FromNative(native_3, fullNativeSize);
            System.IntPtr native_4 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 8)));
            this.prevIdAndAnc.FromNative(native_4, fullNativeSize);
            System.IntPtr native_5 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 16)));
            this.nextIdAndAnc.FromNative(native_5, fullNativeSize);
            // numRefPts is one byte at offset 24, but refPos starts at 28, so bytes 25 to 27 are
            // skipped as padding.
            System.IntPtr native_7 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 24)));
            // Each count is loaded before its array, so the array, which holds this same count
            // object, sees the new value when it reads its entries.
            this.numRefPts.FromNative(native_7, fullNativeSize);
            System.IntPtr native_6 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 28)));
            this.refPos.FromNative(native_6, fullNativeSize);
            // numAnchors also takes a four-byte slot (88 to 92) although it is one byte wide.
            System.IntPtr native_9 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 88)));
            this.numAnchors.FromNative(native_9, fullNativeSize);
            System.IntPtr native_8 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 92)));
            this.anchorList.FromNative(native_8, fullNativeSize);
            // Unlike the first two counts, numAPs and numObs are packed with no padding: numAPs at
            // 692 is followed directly by apList at 693, and numObs at 1393 by obsList at 1394.
            System.IntPtr native_11 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 692)));
            this.numAPs.FromNative(native_11, fullNativeSize);
            System.IntPtr native_10 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 693)));
            this.apList.FromNative(native_10, fullNativeSize);
            System.IntPtr native_13 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 1393)));
            this.numObs.FromNative(native_13, fullNativeSize);
            System.IntPtr native_12 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 1394)));
            this.obsList.FromNative(native_12, fullNativeSize);
        }
        /// <summary>
        /// Writes the members to the same offsets that FromNative reads from, so the two methods
        /// must change together. The caller must supply a buffer of at least GetNativeSize() bytes,
        /// because obsList is written up to offset 2156.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
            System.IntPtr native_14 = ((System.IntPtr)(native.ToPointer()));
            this.timestampGPS.ToNative(native_14);
            System.IntPtr native_15 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 4)));
            this.listId.ToNative(native_15);
            System.IntPtr native_16 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 8)));
            this.prevIdAndAnc.ToNative(native_16);
            System.IntPtr native_17 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 16)));
            this.nextIdAndAnc.ToNative(native_17);
            // The count is written before its array here too, keeping the order used by every
            // other conversion method.
            System.IntPtr native_19 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 24)));
            this.numRefPts.ToNative(native_19);
            System.IntPtr native_18 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 28)));
            this.refPos.ToNative(native_18);
            System.IntPtr native_21 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 88)));
            this.numAnchors.ToNative(native_21);
            System.IntPtr native_20 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 92)));
            this.anchorList.ToNative(native_20);
            System.IntPtr native_23 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 692)));
            this.numAPs.ToNative(native_23);
            System.IntPtr native_22 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 693)));
            this.apList.ToNative(native_22);
            System.IntPtr native_25 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 1393)));
            this.numObs.ToNative(native_25);
            System.IntPtr native_24 = ((System.IntPtr)((((byte*)(native.ToPointer())) 
                        + 1394)));
            this.obsList.ToNative(native_24);
        }
        /// <summary>
        /// Returned as a constant rather than computed from the members. It equals the end of
        /// obsList: 1394 plus 254 slots of 3 bytes is 2156. Any change to an offset or capacity
        /// above must be reflected here.
        /// </summary>
        public override int GetNativeSize() {
            return 2156;
        }
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
            if ((this.timestampGPS.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.listId.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.prevIdAndAnc.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.nextIdAndAnc.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.numRefPts.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.refPos.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.numAnchors.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.anchorList.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.numAPs.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.apList.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            // The count is read just before obsList, so the array is loaded against the new count
            // value.
            if ((this.numObs.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            // The last member's result is returned directly, so the method returns true only if
            // all twelve loads succeeded.
            System.Boolean result = this.obsList.LoadFromStringList(strings, index);
            return result;
        }
        /// <summary>
        /// Appends the members in the order LoadFromStringList reads them, so a saved list can be
        /// loaded back starting at the same index.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
            this.timestampGPS.SaveToStringList(strings);
            this.listId.SaveToStringList(strings);
            this.prevIdAndAnc.SaveToStringList(strings);
            this.nextIdAndAnc.SaveToStringList(strings);
            this.numRefPts.SaveToStringList(strings);
            this.refPos.SaveToStringList(strings);
            this.numAnchors.SaveToStringList(strings);
            this.anchorList.SaveToStringList(strings);
            this.numAPs.SaveToStringList(strings);
            this.apList.SaveToStringList(strings);
            this.numObs.SaveToStringList(strings);
            this.obsList.SaveToStringList(strings);
        }
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            tMIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT __other_object = (obj as tMIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT);
            if ((__other_object == null)) {
                return false;
            }
            System.Boolean __tmp1 = this.timestampGPS.Equals(__other_object.timestampGPS);
            if ((__tmp1 == false)) {
                return false;
            }
            System.Boolean __tmp3 = this.listId.Equals(__other_object.listId);
            if ((__tmp3 == false)) {
                return false;
            }
            System.Boolean __tmp5 = this.prevIdAndAnc.Equals(__other_object.prevIdAndAnc);
            if ((__tmp5 == false)) {
                return false;
            }
            System.Boolean __tmp7 = this.nextIdAndAnc.Equals(__other_object.nextIdAndAnc);
            if ((__tmp7 == false)) {
                return false;
            }
            System.Boolean __tmp9 = this.numRefPts.Equals(__other_object.numRefPts);
            if ((__tmp9 == false)) {
                return false;
            }
            System.Boolean __tmp11 = this.refPos.Equals(__other_object.refPos);
            if ((__tmp11 == false)) {
                return false;
            }
            System.Boolean __tmp13 = this.numAnchors.Equals(__other_object.numAnchors);
            if ((__tmp13 == false)) {
                return false;
            }
            System.Boolean __tmp15 = this.anchorList.Equals(__other_object.anchorList);
            if ((__tmp15 == false)) {
                return false;
            }
            System.Boolean __tmp17 = this.numAPs.Equals(__other_object.numAPs);
            if ((__tmp17 == false)) {
                return false;
            }
            System.Boolean __tmp19 = this.apList.Equals(__other_object.apList);
            if ((__tmp19 == false)) {
                return false;
            }
            System.Boolean __tmp21 = this.numObs.Equals(__other_object.numObs);
            if ((__tmp21 == false)) {
                return false;
            }
            System.Boolean __tmp22 = this.obsList.Equals(__other_object.obsList);
            return __tmp22;
        }
        /// <summary>
        /// Builds a new list on each call, holding the twelve members in serialization order. The
        /// entries are the message's own member objects, so changes made through them change this
        /// message.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
            System.Collections.Generic.List<BaseDataItem> result = new System.Collections.Generic.List<BaseDataItem>();
            result.Add((BaseDataItem)(this.timestampGPS));
            result.Add((BaseDataItem)(this.listId));
            result.Add((BaseDataItem)(this.prevIdAndAnc));
            result.Add((BaseDataItem)(this.nextIdAndAnc));
            result.Add((BaseDataItem)(this.numRefPts));
            result.Add((BaseDataItem)(this.refPos));
            result.Add((BaseDataItem)(this.numAnchors));
            result.Add((BaseDataItem)(this.anchorList));
            result.Add((BaseDataItem)(this.numAPs));
            result.Add((BaseDataItem)(this.apList));
            result.Add((BaseDataItem)(this.numObs));
            result.Add((BaseDataItem)(this.obsList));
            return result;
        }
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((this.timestampGPS.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.listId.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.prevIdAndAnc.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.nextIdAndAnc.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.numRefPts.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.refPos.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.numAnchors.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.anchorList.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.numAPs.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.apList.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.numObs.LoadFromBinary(stream) == false)) {
                return false;
            }
            // obsList is read right after numObs, so its load uses the count that was just read.
            System.Boolean result = this.obsList.LoadFromBinary(stream);
            return result;
        }
        /// <summary>
        /// Writes the members in the order LoadFromBinary reads them; changing one order without
        /// the other would misalign every member that follows.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            this.timestampGPS.SaveToBinary(stream);
            this.listId.SaveToBinary(stream);
            this.prevIdAndAnc.SaveToBinary(stream);
            this.nextIdAndAnc.SaveToBinary(stream);
            this.numRefPts.SaveToBinary(stream);
            this.refPos.SaveToBinary(stream);
            this.numAnchors.SaveToBinary(stream);
            this.anchorList.SaveToBinary(stream);
            this.numAPs.SaveToBinary(stream);
            this.apList.SaveToBinary(stream);
            this.numObs.SaveToBinary(stream);
            this.obsList.SaveToBinary(stream);
        }
    }
}
