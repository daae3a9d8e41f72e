/*
 * Defines a Wi-Fi assistance request indication and its parts as data items with fixed native byte
 * layouts, each convertible to and from a native buffer, a list of strings and a binary stream.
 * Each class forwards every conversion, comparison and child listing to its fields in one fixed
 * order, so tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND reaches its access-point entries, reference point
 * and uncertainty through their own methods. Native offsets and sizes are hard-coded: the request
 * places room for 24 nine-byte access-point entries between a 12-byte header and a validity byte
 * plus a 20-byte reference point, 252 bytes in all. tWIFI_Obs is a separate three-byte record.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
/// <summary>
/// One access-point entry packed into 9 bytes with no padding: technology byte at 0, six BSSID
/// bytes at 1 to 6, RSSI at 7 and SNR at 8. The offsets in FromNative and ToNative must stay in
/// step with these positions.
/// </summary>
[DataItemAttribute("", "")]
public class tMIVOMEX_MSG_SSB_WIFI_AST_REQ_AP: BaseDataItem
{
    [DataItemAttribute("Technology type", "")]
    public tMIVOMEX_UINT8 subTechType = new tMIVOMEX_UINT8();
    [DataItemAttribute("BSSID", "")]
    public ArrayType<tMIVOMEX_UINT8> bssid = new ArrayType<tMIVOMEX_UINT8>(6);
    [DataItemAttribute("received Signal Strength Indicator", "")]
    public tMIVOMEX_INT8 rssi = new tMIVOMEX_INT8();
    [DataItemAttribute("signal to noise ratio", "")]
    public tMIVOMEX_INT8 snr = new tMIVOMEX_INT8();

    public tMIVOMEX_MSG_SSB_WIFI_AST_REQ_AP() {}

    /// <summary>
    /// Reads each field at its fixed offset from native. fullNativeSize is handed on unchanged
    /// rather than reduced to this entry's 9 bytes.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            subTechType.FromNative(ptr, fullNativeSize);
        }
        {
            // 1 is the size of the one-byte subTechType before it.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 1);
            bssid.FromNative(ptr, fullNativeSize);
        }
        {
            // 7 = 1 technology byte + 6 BSSID bytes.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 7);
            rssi.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 8);
            snr.FromNative(ptr, fullNativeSize);
        }
    }
    /// <summary>
    /// Uses the same offsets as FromNative, so the caller must supply at least 9 writable bytes at
    /// native.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            subTechType.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 1);
            bssid.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 7);
            rssi.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 8);
            snr.ToNative(ptr);
        }
    }
    public override int GetNativeSize()
    {
        // 1 + 6 + 1 + 1 = 9. This is also the stride of each entry in the aps array of
        // tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND, so resizing this struct shifts every later field
        // there.
        return 9;
    }
    /// <summary>
    /// Each field takes its strings and advances *index. The first failure returns false at once,
    /// leaving earlier fields already loaded and later ones untouched.
    /// </summary>
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (false == subTechType.LoadFromStringList(strings, index)) return false;
        if (false == bssid.LoadFromStringList(strings, index)) return false;
        if (false == rssi.LoadFromStringList(strings, index)) return false;
        if (false == snr.LoadFromStringList(strings, index)) return false;
        return true;
    }
    /// <summary>
    /// Writes in the same field order that LoadFromStringList reads, so a saved list loads back
    /// into an equal entry.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        subTechType.SaveToStringList(strings);
        bssid.SaveToStringList(strings);
        rssi.SaveToStringList(strings);
        snr.SaveToStringList(strings);
    }
    /// <summary>
    /// Compares field by field; a null argument or one that is not this type gives false.
    /// </summary>
    public override bool Equals(object obj)
    { 
        tMIVOMEX_MSG_SSB_WIFI_AST_REQ_AP obj2 = obj as tMIVOMEX_MSG_SSB_WIFI_AST_REQ_AP;
        if (null == obj2) return false;
        if (false == subTechType.Equals(obj2.subTechType)) return false;
        if (false == bssid.Equals(obj2.bssid)) return false;
        if (false == rssi.Equals(obj2.rssi)) return false;
        if (false == snr.Equals(obj2.snr)) return false;
        return true;
    }
    /// <summary>
    /// Builds a new list on each call, but the items are the live field objects, so changes made
    /// through them alter this entry.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        List<BaseDataItem> items = new List<BaseDataItem>();
        items.Add(subTechType);
        items.Add(bssid);
        items.Add(rssi);
        items.Add(snr);
        return items;
    }
    /// <summary>
    /// Reads fields in declaration order and returns false at the first one that fails, without
    /// reading the later ones.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (false == subTechType.LoadFromBinary(stream)) return false;
        if (false == bssid.LoadFromBinary(stream)) return false;
        if (false == rssi.LoadFromBinary(stream)) return false;
        if (false == snr.LoadFromBinary(stream)) return false;
        return true;
    }
    /// <summary>
    /// The write order must match LoadFromBinary's read order, or every later field would be read
    /// from the wrong bytes.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        subTechType.SaveToBinary(stream);
        bssid.SaveToBinary(stream);
        rssi.SaveToBinary(stream);
        snr.SaveToBinary(stream);
    }
}
/// <summary>
/// Four 16-bit values at offsets 0, 2, 4 and 6, 8 bytes in all, converted in the order major_m,
/// minor_m, ang_degs, alt_m.
/// </summary>
[DataItemAttribute("WiFi Assistance Response", "")]
public class tRefPosUncert: BaseDataItem
{
    [DataItemAttribute("relPow", "")]
    public tMIVOMEX_UINT16 major_m = new tMIVOMEX_UINT16();
    [DataItemAttribute("Ref_Location_Format", "")]
    public tMIVOMEX_UINT16 minor_m = new tMIVOMEX_UINT16();
    [DataItemAttribute("Latitude", "")]
    public tMIVOMEX_UINT16 ang_degs = new tMIVOMEX_UINT16();
    [DataItemAttribute("Longitude", "")]
    public tMIVOMEX_UINT16 alt_m = new tMIVOMEX_UINT16();

    public tRefPosUncert() {}

    /// <summary>
    /// Each field starts 2 bytes after the one before, so these 16-bit values need no padding.
    /// fullNativeSize is passed through unchanged.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            major_m.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 2);
            minor_m.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 4);
            ang_degs.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 6);
            alt_m.FromNative(ptr, fullNativeSize);
        }
    }
    /// <summary>
    /// Writes the four fields at the same offsets FromNative reads, so 8 writable bytes are needed.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            major_m.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 2);
            minor_m.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 4);
            ang_degs.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 6);
            alt_m.ToNative(ptr);
        }
    }
    /// <summary>
    /// 2 + 2 + 2 + 2 = 8. The point type places this item at its offset 12 and counts these 8 bytes
    /// in its size of 20.
    /// </summary>
    public override int GetNativeSize()
    {
        return 8;
    }
    /// <summary>
    /// Takes strings for the four fields in layout order and stops at the first failure, with
    /// earlier fields already set.
    /// </summary>
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (false == major_m.LoadFromStringList(strings, index)) return false;
        if (false == minor_m.LoadFromStringList(strings, index)) return false;
        if (false == ang_degs.LoadFromStringList(strings, index)) return false;
        if (false == alt_m.LoadFromStringList(strings, index)) return false;
        return true;
    }
    public override void SaveToStringList(IList<string> strings)
    {
        major_m.SaveToStringList(strings);
        minor_m.SaveToStringList(strings);
        ang_degs.SaveToStringList(strings);
        alt_m.SaveToStringList(strings);
    }
    /// <summary>
    /// Equal only when all four values match; a null or differently typed argument gives false.
    /// </summary>
    public override bool Equals(object obj)
    { 
        tRefPosUncert obj2 = obj as tRefPosUncert;
        if (null == obj2) return false;
        if (false == major_m.Equals(obj2.major_m)) return false;
        if (false == minor_m.Equals(obj2.minor_m)) return false;
        if (false == ang_degs.Equals(obj2.ang_degs)) return false;
        if (false == alt_m.Equals(obj2.alt_m)) return false;
        return true;
    }
    /// <summary>
    /// The list is new on each call, but it holds the live field objects in layout order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        List<BaseDataItem> items = new List<BaseDataItem>();
        items.Add(major_m);
        items.Add(minor_m);
        items.Add(ang_degs);
        items.Add(alt_m);
        return items;
    }
    /// <summary>
    /// Stops at the first field that fails to load, leaving the later fields unread.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (false == major_m.LoadFromBinary(stream)) return false;
        if (false == minor_m.LoadFromBinary(stream)) return false;
        if (false == ang_degs.LoadFromBinary(stream)) return false;
        if (false == alt_m.LoadFromBinary(stream)) return false;
        return true;
    }
    /// <summary>
    /// Same order as LoadFromBinary, so a saved item reads back field for field.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        major_m.SaveToBinary(stream);
        minor_m.SaveToBinary(stream);
        ang_degs.SaveToBinary(stream);
        alt_m.SaveToBinary(stream);
    }
}
/// <summary>
/// Pairs a reference position with its uncertainty in 20 native bytes: refPos from offset 0 and
/// uncertainty from offset 12, so the layout leaves bytes 0 to 11 to refPos.
/// </summary>
[DataItemAttribute("Wi-Fi Assistance Required Indication", "")]
public class tMIVOMEX_MSG_SSB_WIFI_POINT: BaseDataItem
{
    public tRefPos refPos = new tRefPos();
    public tRefPosUncert uncertainty = new tRefPosUncert();

    public tMIVOMEX_MSG_SSB_WIFI_POINT() {}

    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            refPos.FromNative(ptr, fullNativeSize);
        }
        {
            // 12 is the space the layout gives refPos. If refPos's native size changes, this
            // offset and the 20 in GetNativeSize must move with it.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 12);
            uncertainty.FromNative(ptr, fullNativeSize);
        }
    }
    public unsafe override void ToNative(IntPtr native)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            refPos.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 12);
            uncertainty.ToNative(ptr);
        }
    }
    /// <summary>
    /// 12 bytes for refPos plus 8 for tRefPosUncert give 20. The request indication reserves
    /// exactly these 20 bytes at its offset 232.
    /// </summary>
    public override int GetNativeSize()
    {
        return 20;
    }
    /// <summary>
    /// Loads refPos before uncertainty; if refPos fails, uncertainty is left unread.
    /// </summary>
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (false == refPos.LoadFromStringList(strings, index)) return false;
        if (false == uncertainty.LoadFromStringList(strings, index)) return false;
        return true;
    }
    public override void SaveToStringList(IList<string> strings)
    {
        refPos.SaveToStringList(strings);
        uncertainty.SaveToStringList(strings);
    }
    /// <summary>
    /// Equal only when both the position and its uncertainty compare equal.
    /// </summary>
    public override bool Equals(object obj)
    { 
        tMIVOMEX_MSG_SSB_WIFI_POINT obj2 = obj as tMIVOMEX_MSG_SSB_WIFI_POINT;
        if (null == obj2) return false;
        if (false == refPos.Equals(obj2.refPos)) return false;
        if (false == uncertainty.Equals(obj2.uncertainty)) return false;
        return true;
    }
    /// <summary>
    /// Returns the two live sub-items in layout order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        List<BaseDataItem> items = new List<BaseDataItem>();
        items.Add(refPos);
        items.Add(uncertainty);
        return items;
    }
    /// <summary>
    /// Reads refPos and then uncertainty, stopping at the first failure.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (false == refPos.LoadFromBinary(stream)) return false;
        if (false == uncertainty.LoadFromBinary(stream)) return false;
        return true;
    }
    /// <summary>
    /// Writes in the same order LoadFromBinary reads.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        refPos.SaveToBinary(stream);
        uncertainty.SaveToBinary(stream);
    }
}
/// <summary>
/// The full request: mask, two counts and a request time, room for 24 access-point entries, then a
/// validity flag and a reference point. Traced from the offsets, the layout is 2 + 2 + 1 bytes, 3
/// unused bytes so timeOfRequest starts at 8, 24 × 9 = 216 entry bytes from 12 to 227, the flag at
/// 228, 3 unused bytes, and refPt from 232 to 251.
/// </summary>
[DataItemAttribute("", "")]
public class tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND: BaseDataItem
{
    [DataItemAttribute("", "WiFi type technologies requested")]
    public tMIVOMEX_UINT16 techTypeMask;
    [DataItemAttribute("", "Number of APs requested")]
    public tMIVOMEX_UINT16 numWifiApsReq;
    /// <summary>
    /// Number of entries actually present in aps. It is handed to aps at construction and comes
    /// before aps in every read and write order, so any reader reaching aps has already loaded it.
    /// </summary>
    [DataItemAttribute("", "Number of APs in this message")]
    public tMIVOMEX_UINT8 numWifiApsList;
    [DataItemAttribute("", "Local clock count of the request")]
    public tMIVOMEX_UINT32 timeOfRequest;
    [DataItemAttribute("", "Wifi measurements")]
    public ArrayTypeVariable<tMIVOMEX_MSG_SSB_WIFI_AST_REQ_AP> aps;
    /// <summary>
    /// This flag is converted on its own. refPt's 20 bytes are read and written whether or not the
    /// flag is set.
    /// </summary>
    [DataItemAttribute("BSSID5", "validity of refPt")]
    public tMIVOMEX_UINT8 refPosValid;
    [DataItemAttribute("", "Reference point")]
    public tMIVOMEX_MSG_SSB_WIFI_POINT refPt;

    /// <summary>
    /// numWifiApsList must be assigned before aps is built. Otherwise aps would receive the field's
    /// default of null.
    /// </summary>
    public tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND()
    {
        techTypeMask = new tMIVOMEX_UINT16();
        numWifiApsReq = new tMIVOMEX_UINT16();
        numWifiApsList = new tMIVOMEX_UINT8();
        timeOfRequest = new tMIVOMEX_UINT32();
        // 24 is the capacity that the native layout sizes at 24 × 9 = 216 bytes. Raising it means
        // moving the refPosValid and refPt offsets and the 252 total.
        aps = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_WIFI_AST_REQ_AP>(24, numWifiApsList);
        refPosValid = new tMIVOMEX_UINT8();
        refPt = new tMIVOMEX_MSG_SSB_WIFI_POINT();
    }

    /// <summary>
    /// Reads the header, then aps, then the trailing fields. Bytes 5 to 7 and 229 to 231 are never
    /// read.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            techTypeMask.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 2);
            numWifiApsReq.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 4);
            numWifiApsList.FromNative(ptr, fullNativeSize);
        }
        {
            // 8, not 5: bytes 5 to 7 are skipped, which leaves the 32-bit time on a 4-byte
            // boundary.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 8);
            timeOfRequest.FromNative(ptr, fullNativeSize);
        }
        {
            // The entry area runs from 12 to 227 whatever numWifiApsList holds, because
            // refPosValid is fixed at 228.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 12);
            aps.FromNative(ptr, fullNativeSize);
        }
        {
            // 228 = 12 + 24 × 9.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 228);
            refPosValid.FromNative(ptr, fullNativeSize);
        }
        {
            // 232 = 228 + 1 flag byte + 3 unused bytes.
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 232);
            refPt.FromNative(ptr, fullNativeSize);
        }
    }
    /// <summary>
    /// Writes at the same offsets FromNative reads. The gap bytes 5 to 7 and 229 to 231 are never
    /// written, so they keep whatever the caller's buffer held.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            techTypeMask.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 2);
            numWifiApsReq.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 4);
            numWifiApsList.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 8);
            timeOfRequest.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 12);
            aps.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 228);
            refPosValid.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 232);
            refPt.ToNative(ptr);
        }
    }
    /// <summary>
    /// 232 + 20 = 252, the buffer size ToNative needs.
    /// </summary>
    public override int GetNativeSize()
    {
        return 252;
    }
    /// <summary>
    /// numWifiApsList is loaded before aps, so a bad count string stops the load before any entry
    /// is read.
    /// </summary>
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (false == techTypeMask.LoadFromStringList(strings, index)) return false;
        if (false == numWifiApsReq.LoadFromStringList(strings, index)) return false;
        if (false == numWifiApsList.LoadFromStringList(strings, index)) return false;
        if (false == timeOfRequest.LoadFromStringList(strings, index)) return false;
        if (false == aps.LoadFromStringList(strings, index)) return false;
        if (false == refPosValid.LoadFromStringList(strings, index)) return false;
        if (false == refPt.LoadFromStringList(strings, index)) return false;
        return true;
    }
    /// <summary>
    /// Same field order as LoadFromStringList, with the count written ahead of the entries.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        techTypeMask.SaveToStringList(strings);
        numWifiApsReq.SaveToStringList(strings);
        numWifiApsList.SaveToStringList(strings);
        timeOfRequest.SaveToStringList(strings);
        aps.SaveToStringList(strings);
        refPosValid.SaveToStringList(strings);
        refPt.SaveToStringList(strings);
    }
    /// <summary>
    /// Compares all seven fields in layout order; a null or differently typed argument gives false.
    /// </summary>
    public override bool Equals(object obj)
    { 
        tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND obj2 = obj as tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND;
        if (null == obj2) return false;
        if (false == techTypeMask.Equals(obj2.techTypeMask)) return false;
        if (false == numWifiApsReq.Equals(obj2.numWifiApsReq)) return false;
        if (false == numWifiApsList.Equals(obj2.numWifiApsList)) return false;
        if (false == timeOfRequest.Equals(obj2.timeOfRequest)) return false;
        if (false == aps.Equals(obj2.aps)) return false;
        if (false == refPosValid.Equals(obj2.refPosValid)) return false;
        if (false == refPt.Equals(obj2.refPt)) return false;
        return true;
    }
    /// <summary>
    /// Returns the live field objects in declaration order, with the count ahead of aps.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        List<BaseDataItem> items = new List<BaseDataItem>();
        items.Add(techTypeMask);
        items.Add(numWifiApsReq);
        items.Add(numWifiApsList);
        items.Add(timeOfRequest);
        items.Add(aps);
        items.Add(refPosValid);
        items.Add(refPt);
        return items;
    }
    /// <summary>
    /// The count is read before aps; the first field that fails ends the load.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (false == techTypeMask.LoadFromBinary(stream)) return false;
        if (false == numWifiApsReq.LoadFromBinary(stream)) return false;
        if (false == numWifiApsList.LoadFromBinary(stream)) return false;
        if (false == timeOfRequest.LoadFromBinary(stream)) return false;
        if (false == aps.LoadFromBinary(stream)) return false;
        if (false == refPosValid.LoadFromBinary(stream)) return false;
        if (false == refPt.LoadFromBinary(stream)) return false;
        return true;
    }
    /// <summary>
    /// Write order matches LoadFromBinary field for field.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        techTypeMask.SaveToBinary(stream);
        numWifiApsReq.SaveToBinary(stream);
        numWifiApsList.SaveToBinary(stream);
        timeOfRequest.SaveToBinary(stream);
        aps.SaveToBinary(stream);
        refPosValid.SaveToBinary(stream);
        refPt.SaveToBinary(stream);
    }
}
/// <summary>
/// A three-byte observation with no padding: signed time offset at 0, access-point index at 1 and
/// signed RSSI at 2.
/// </summary>
[DataItemAttribute("WiFi Harvest Report", "")]
public class tWIFI_Obs: BaseDataItem
{
    /// <summary>
    /// A signed byte in sixteenths of a second: -128 to 127 spans -8 s to +7.9375 s. For example,
    /// dt = -24 gives -1.5 s relative to the anchor.
    /// </summary>
    [DataItemAttribute("dt", "in 16ths of a second: +-8s w.r.t anchor timestamp")]
    public tMIVOMEX_INT8 dt = new tMIVOMEX_INT8();
    /// <summary>
    /// A plain byte; nothing here checks it against any list.
    /// </summary>
    [DataItemAttribute("apIdx", "index into apList")]
    public tMIVOMEX_UINT8 apIdx = new tMIVOMEX_UINT8();
    [DataItemAttribute("rssi", "-128 to 128 in dBm")]
    public tMIVOMEX_INT8 rssi = new tMIVOMEX_INT8();

    public tWIFI_Obs() {}

    /// <summary>
    /// Offsets 0, 1 and 2 follow from three one-byte fields. fullNativeSize passes through
    /// unchanged.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            dt.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 1);
            apIdx.FromNative(ptr, fullNativeSize);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 2);
            rssi.FromNative(ptr, fullNativeSize);
        }
    }
    /// <summary>
    /// Writes to the same three offsets that FromNative reads.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
        {
            IntPtr ptr = new IntPtr(native.ToPointer());
            dt.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 1);
            apIdx.ToNative(ptr);
        }
        {
            IntPtr ptr = new IntPtr(((byte*)(native.ToPointer())) + 2);
            rssi.ToNative(ptr);
        }
    }
    /// <summary>
    /// 1 + 1 + 1 = 3.
    /// </summary>
    public override int GetNativeSize()
    {
        return 3;
    }
    /// <summary>
    /// Takes strings for dt, apIdx and rssi in that order and stops at the first failure.
    /// </summary>
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (false == dt.LoadFromStringList(strings, index)) return false;
        if (false == apIdx.LoadFromStringList(strings, index)) return false;
        if (false == rssi.LoadFromStringList(strings, index)) return false;
        return true;
    }
    /// <summary>
    /// Writes in the same order LoadFromStringList reads.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        dt.SaveToStringList(strings);
        apIdx.SaveToStringList(strings);
        rssi.SaveToStringList(strings);
    }
    /// <summary>
    /// Equal only when all three bytes match.
    /// </summary>
    public override bool Equals(object obj)
    { 
        tWIFI_Obs obj2 = obj as tWIFI_Obs;
        if (null == obj2) return false;
        if (false == dt.Equals(obj2.dt)) return false;
        if (false == apIdx.Equals(obj2.apIdx)) return false;
        if (false == rssi.Equals(obj2.rssi)) return false;
        return true;
    }
    /// <summary>
    /// Returns the three live fields in layout order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        List<BaseDataItem> items = new List<BaseDataItem>();
        items.Add(dt);
        items.Add(apIdx);
        items.Add(rssi);
        return items;
    }
    /// <summary>
    /// Reads dt, apIdx and rssi, stopping at the first failure.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (false == dt.LoadFromBinary(stream)) return false;
        if (false == apIdx.LoadFromBinary(stream)) return false;
        if (false == rssi.LoadFromBinary(stream)) return false;
        return true;
    }
    /// <summary>
    /// Same order as LoadFromBinary.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        dt.SaveToBinary(stream);
        apIdx.SaveToBinary(stream);
        rssi.SaveToBinary(stream);
    }
}
}
