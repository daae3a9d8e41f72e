/*
 * Defines four message records that mirror fixed-size native byte layouts: a WiFi access-point
 * entry, a WiFi measurement message with a reference position and up to 16 such entries, a
 * per-satellite extended-ephemeris state, and a message holding 18 of those states. Each record
 * moves its fields to and from unmanaged memory at hard-coded byte offsets, to and from a flat
 * string list and a binary stream, compares them and lists them as children, always in the order
 * the fields are declared. Nested records hand each step to their children's methods of the same
 * name, so outer offsets and sizes must stay consistent with the inner sizes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	#region MIVOMEX_WIFI_NL_MEAS_AP
/// <summary>
/// One access-point entry of 16 native bytes; the WiFi measurement message stores up to 16 of these
/// back to back from its offset 20.
/// </summary>
[DataItemAttribute("", "")]
public class tMIVOMEX_WIFI_NL_MEAS_AP : BaseDataItem
{
public tMIVOMEX_WIFI_NL_MEAS_AP():base()
{

}
/// <summary>
/// Reads each field from its own offset off the base pointer: subTechType at 0, the six-byte BSSID
/// over bytes 1 to 6, dLat at 8 and dLon at 10 (two bytes each), dAlt at 12, rssi at 13 and unc at
/// 14. No field reads byte 7. fullNativeSize is passed unchanged to every child.
/// </summary>
override public void FromNative(IntPtr native, int fullNativeSize)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
subTechType.FromNative(p, fullNativeSize);
bssid.FromNative(new IntPtr((byte*)native.ToPointer() + 1), fullNativeSize);
dLat.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
dLon.FromNative(new IntPtr((byte*)native.ToPointer() + 10), fullNativeSize);
dAlt.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
rssi.FromNative(new IntPtr((byte*)native.ToPointer() + 13), fullNativeSize);
unc.FromNative(new IntPtr((byte*)native.ToPointer() + 14), fullNativeSize);
}
}
/// <summary>
/// Uses the same offsets as FromNative, so an offset changed in one must be changed in the other;
/// byte 7 is not written and keeps whatever the buffer already held.
/// </summary>
override public void ToNative(IntPtr native)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
subTechType.ToNative(p);
bssid.ToNative(new IntPtr((byte*)native.ToPointer() + 1));
dLat.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
dLon.ToNative(new IntPtr((byte*)native.ToPointer() + 10));
dAlt.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
rssi.ToNative(new IntPtr((byte*)native.ToPointer() + 13));
unc.ToNative(new IntPtr((byte*)native.ToPointer() + 14));
}
}
/// <summary>
/// Must match the end of the last field: unc starts at 14 and takes two bytes, giving 16. The
/// measurement message's size of 276 is built from this value.
/// </summary>
public override int GetNativeSize()
{
return 16;
}
/// <summary>
/// Each child consumes entries from strings and advances index. The first child that fails stops
/// the load with false; fields loaded before it keep their new values, and index stays wherever
/// that child left it.
/// </summary>
unsafe public override bool LoadFromStringList(IList<String> strings, ref int index)
{
if (!subTechType.LoadFromStringList(strings, ref index)) return false;
if (!bssid.LoadFromStringList(strings, ref index)) return false;
if (!dLat.LoadFromStringList(strings, ref index)) return false;
if (!dLon.LoadFromStringList(strings, ref index)) return false;
if (!dAlt.LoadFromStringList(strings, ref index)) return false;
if (!rssi.LoadFromStringList(strings, ref index)) return false;
if (!unc.LoadFromStringList(strings, ref index)) return false;
return true;
}
/// <summary>
/// Appends in the same order LoadFromStringList consumes, so the two stay round-trip compatible
/// only while their orders match.
/// </summary>
public override void SaveToStringList(IList<String> strings)
{
subTechType.SaveToStringList(strings);
bssid.SaveToStringList(strings);
dLat.SaveToStringList(strings);
dLon.SaveToStringList(strings);
dAlt.SaveToStringList(strings);
rssi.SaveToStringList(strings);
unc.SaveToStringList(strings);
}
/// <summary>
/// The attribute marshals the bool result as one byte for native callers. Returns false for null or
/// for an object that is not of this type; otherwise every field must compare equal.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
override public bool Equals(Object obj)
{
tMIVOMEX_WIFI_NL_MEAS_AP x = obj as tMIVOMEX_WIFI_NL_MEAS_AP;
if ((Object)x == null) return false;
if (subTechType.Equals(x.subTechType) == false) return false;
if (bssid.Equals(x.bssid) == false) return false;
if (dLat.Equals(x.dLat) == false) return false;
if (dLon.Equals(x.dLon) == false) return false;
if (dAlt.Equals(x.dAlt) == false) return false;
if (rssi.Equals(x.rssi) == false) return false;
if (unc.Equals(x.unc) == false) return false;
return true;
}
[DataItemAttribute("technology type", "")]
public tMIVOMEX_UINT8 subTechType = new tMIVOMEX_UINT8();
[DataItemAttribute("BSSID", "")]
public ArrayType<tMIVOMEX_UINT8> bssid = new ArrayType<tMIVOMEX_UINT8>(6);
[DataItemAttribute("delta latitude from reference", "")]
public tMIVOMEX_INT16 dLat = new tMIVOMEX_INT16();
[DataItemAttribute("delta longitude from reference", "")]
public tMIVOMEX_INT16 dLon = new tMIVOMEX_INT16();
[DataItemAttribute("delta altitude from reference", "")]
public tMIVOMEX_INT8 dAlt = new tMIVOMEX_INT8();
[DataItemAttribute("received signal strength indicator", "")]
public tMIVOMEX_INT8 rssi = new tMIVOMEX_INT8();
[DataItemAttribute("ap pos uncertainty", "")]
public tMIVOMEX_UINT16 unc = new tMIVOMEX_UINT16();
/// <summary>
/// Builds a new list on each call, in the same field order the serialization methods use.
/// </summary>
public override IList<BaseDataItem> GetChildItems()
{
List<BaseDataItem> li = new List<BaseDataItem>();
li.Add(subTechType);
li.Add(bssid);
li.Add(dLat);
li.Add(dLon);
li.Add(dAlt);
li.Add(rssi);
li.Add(unc);
return li;
}
/// <summary>
/// Stops at the first child that fails and returns false, with the earlier fields already
/// overwritten from the stream.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
if (subTechType.LoadFromBinary(stream) == false) return false;
if (bssid.LoadFromBinary(stream) == false) return false;
if (dLat.LoadFromBinary(stream) == false) return false;
if (dLon.LoadFromBinary(stream) == false) return false;
if (dAlt.LoadFromBinary(stream) == false) return false;
if (rssi.LoadFromBinary(stream) == false) return false;
if (unc.LoadFromBinary(stream) == false) return false;
return true;
}
/// <summary>
/// Writes in the same order LoadFromBinary reads, so a saved entry can be loaded back.
/// </summary>
public override void SaveToBinary(BinaryReaderWriter stream)
{
subTechType.SaveToBinary(stream);
bssid.SaveToBinary(stream);
dLat.SaveToBinary(stream);
dLon.SaveToBinary(stream);
dAlt.SaveToBinary(stream);
rssi.SaveToBinary(stream);
unc.SaveToBinary(stream);
}
}
#endregion MIVOMEX_WIFI_NL_MEAS_AP

#region MIVOMEX_MSG_SSB_WIFI_NL_MEAS
/// <summary>
/// WiFi measurement message of 276 native bytes: a 20-byte header with a reference position, then a
/// counted array of up to 16 AP entries.
/// </summary>
[DataItemAttribute("WiFi Solution And Observed AP Position", "")]
public class tMIVOMEX_MSG_SSB_WIFI_NL_MEAS : BaseDataItem
{
/// <summary>
/// Unlike the other classes, the fields are created here rather than inline, because aps must
/// receive the same object that nAps references. The array gets capacity 16 and that shared
/// counter, so a value loaded into nAps is visible to aps; assigning a new object to nAps
/// afterwards would break that link.
/// </summary>
public tMIVOMEX_MSG_SSB_WIFI_NL_MEAS():base()
{
timestamp = new tMIVOMEX_UINT32();
refLat = new tMIVOMEX_INT32();
refLon = new tMIVOMEX_INT32();
refAlt = new tMIVOMEX_INT16();
reserved1 = new tMIVOMEX_UINT16();
reserved2 = new tMIVOMEX_UINT16();
reserved3 = new tMIVOMEX_UINT8();
tMIVOMEX_UINT8 n = new tMIVOMEX_UINT8();
nAps = n;
aps = new ArrayTypeVariable<tMIVOMEX_WIFI_NL_MEAS_AP>(16, n);
}
/// <summary>
/// Header offsets: timestamp 0 (4 bytes), refLat 4 and refLon 8 (4 each), refAlt 12, reserved1 14
/// and reserved2 16 (2 each), reserved3 18 and nAps 19 (1 each), then the AP array from 20. nAps is
/// read before aps, so the shared count already holds the native value when the array is read.
/// </summary>
override public void FromNative(IntPtr native, int fullNativeSize)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
timestamp.FromNative(p, fullNativeSize);
refLat.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
refLon.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
refAlt.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
reserved1.FromNative(new IntPtr((byte*)native.ToPointer() + 14), fullNativeSize);
reserved2.FromNative(new IntPtr((byte*)native.ToPointer() + 16), fullNativeSize);
reserved3.FromNative(new IntPtr((byte*)native.ToPointer() + 18), fullNativeSize);
nAps.FromNative(new IntPtr((byte*)native.ToPointer() + 19), fullNativeSize);
aps.FromNative(new IntPtr((byte*)native.ToPointer() + 20), fullNativeSize);
}
}
/// <summary>
/// Uses the same offsets as FromNative; nAps is written from whatever value it holds at the time.
/// </summary>
override public void ToNative(IntPtr native)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
timestamp.ToNative(p);
refLat.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
refLon.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
refAlt.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
reserved1.ToNative(new IntPtr((byte*)native.ToPointer() + 14));
reserved2.ToNative(new IntPtr((byte*)native.ToPointer() + 16));
reserved3.ToNative(new IntPtr((byte*)native.ToPointer() + 18));
nAps.ToNative(new IntPtr((byte*)native.ToPointer() + 19));
aps.ToNative(new IntPtr((byte*)native.ToPointer() + 20));
}
}
/// <summary>
/// The header is 20 bytes, plus room for all 16 AP entries at 16 bytes each: 20 + 256 = 276. This
/// does not depend on the count held in nAps.
/// </summary>
public override int GetNativeSize()
{
return 276;
}
/// <summary>
/// Here and in LoadFromBinary, nAps is loaded just before aps, so the count comes from the input
/// before the array loads; putting aps ahead of nAps would change what the array sees.
/// </summary>
unsafe public override bool LoadFromStringList(IList<String> strings, ref int index)
{
if (!timestamp.LoadFromStringList(strings, ref index)) return false;
if (!refLat.LoadFromStringList(strings, ref index)) return false;
if (!refLon.LoadFromStringList(strings, ref index)) return false;
if (!refAlt.LoadFromStringList(strings, ref index)) return false;
if (!reserved1.LoadFromStringList(strings, ref index)) return false;
if (!reserved2.LoadFromStringList(strings, ref index)) return false;
if (!reserved3.LoadFromStringList(strings, ref index)) return false;
if (!nAps.LoadFromStringList(strings, ref index)) return false;
if (!aps.LoadFromStringList(strings, ref index)) return false;
return true;
}
public override void SaveToStringList(IList<String> strings)
{
timestamp.SaveToStringList(strings);
refLat.SaveToStringList(strings);
refLon.SaveToStringList(strings);
refAlt.SaveToStringList(strings);
reserved1.SaveToStringList(strings);
reserved2.SaveToStringList(strings);
reserved3.SaveToStringList(strings);
nAps.SaveToStringList(strings);
aps.SaveToStringList(strings);
}
/// <summary>
/// Because nAps is compared before aps, two messages with different counts are unequal at the
/// count, whatever their arrays hold.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
override public bool Equals(Object obj)
{
tMIVOMEX_MSG_SSB_WIFI_NL_MEAS x = obj as tMIVOMEX_MSG_SSB_WIFI_NL_MEAS;
if ((Object)x == null) return false;
if (timestamp.Equals(x.timestamp) == false) return false;
if (refLat.Equals(x.refLat) == false) return false;
if (refLon.Equals(x.refLon) == false) return false;
if (refAlt.Equals(x.refAlt) == false) return false;
if (reserved1.Equals(x.reserved1) == false) return false;
if (reserved2.Equals(x.reserved2) == false) return false;
if (reserved3.Equals(x.reserved3) == false) return false;
if (nAps.Equals(x.nAps) == false) return false;
if (aps.Equals(x.aps) == false) return false;
return true;
}
[DataItemAttribute("Timestamp", "")]
public tMIVOMEX_UINT32 timestamp;
[DataItemAttribute("Ref_Lat", "")]
public tMIVOMEX_INT32 refLat;
[DataItemAttribute("Ref_Lon", "")]
public tMIVOMEX_INT32 refLon;
[DataItemAttribute("Ref_Alt", "")]
public tMIVOMEX_INT16 refAlt;
[DataItemAttribute("Reserved1", "")]
public tMIVOMEX_UINT16 reserved1;
[DataItemAttribute("Reserved2", "")]
public tMIVOMEX_UINT16 reserved2;
[DataItemAttribute("Reserved3", "")]
public tMIVOMEX_UINT8 reserved3;
[DataItemAttribute("Number APs", "")]
public tMIVOMEX_UINT8 nAps;
/// <summary>
/// Capacity 16, counted through the object shared with nAps (see the constructor).
/// </summary>
public ArrayTypeVariable<tMIVOMEX_WIFI_NL_MEAS_AP> aps;
/// <summary>
/// Lists nAps and aps as separate children, so the count shows up as an item of its own next to the
/// array.
/// </summary>
public override IList<BaseDataItem> GetChildItems()
{
List<BaseDataItem> li = new List<BaseDataItem>();
li.Add(timestamp);
li.Add(refLat);
li.Add(refLon);
li.Add(refAlt);
li.Add(reserved1);
li.Add(reserved2);
li.Add(reserved3);
li.Add(nAps);
li.Add(aps);
return li;
}
/// <summary>
/// Same stop-at-first-failure rule as the AP entry; the count is read from the stream before the
/// array.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
if (timestamp.LoadFromBinary(stream) == false) return false;
if (refLat.LoadFromBinary(stream) == false) return false;
if (refLon.LoadFromBinary(stream) == false) return false;
if (refAlt.LoadFromBinary(stream) == false) return false;
if (reserved1.LoadFromBinary(stream) == false) return false;
if (reserved2.LoadFromBinary(stream) == false) return false;
if (reserved3.LoadFromBinary(stream) == false) return false;
if (nAps.LoadFromBinary(stream) == false) return false;
if (aps.LoadFromBinary(stream) == false) return false;
return true;
}
/// <summary>
/// Writes nAps ahead of aps, the order LoadFromBinary expects.
/// </summary>
public override void SaveToBinary(BinaryReaderWriter stream)
{
timestamp.SaveToBinary(stream);
refLat.SaveToBinary(stream);
refLon.SaveToBinary(stream);
refAlt.SaveToBinary(stream);
reserved1.SaveToBinary(stream);
reserved2.SaveToBinary(stream);
reserved3.SaveToBinary(stream);
nAps.SaveToBinary(stream);
aps.SaveToBinary(stream);
}
}
#endregion MIVOMEX_MSG_SSB_WIFI_NL_MEAS

#region MIVOMEX_MSG_SSB_EE_STATE
/// <summary>
/// Per-satellite ephemeris state of 8 native bytes; 18 of these make up the integrity message.
/// </summary>
[DataItemAttribute("GNSS Extended Ephemeris State", "")]
public class tMIVOMEX_MSG_SSB_EE_STATE : BaseDataItem
{
public tMIVOMEX_MSG_SSB_EE_STATE():base()
{

}
/// <summary>
/// Offsets: svid 0, eph_source_flag 1, week_no 2 (two bytes), toe 4 (two bytes), eph_integrity 6
/// and eph_age 7, which covers all 8 bytes with no gap.
/// </summary>
override public void FromNative(IntPtr native, int fullNativeSize)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
svid.FromNative(p, fullNativeSize);
eph_source_flag.FromNative(new IntPtr((byte*)native.ToPointer() + 1), fullNativeSize);
week_no.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
toe.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
eph_integrity.FromNative(new IntPtr((byte*)native.ToPointer() + 6), fullNativeSize);
eph_age.FromNative(new IntPtr((byte*)native.ToPointer() + 7), fullNativeSize);
}
}
/// <summary>
/// Uses the same offsets as FromNative, so the two must change together.
/// </summary>
override public void ToNative(IntPtr native)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
svid.ToNative(p);
eph_source_flag.ToNative(new IntPtr((byte*)native.ToPointer() + 1));
week_no.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
toe.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
eph_integrity.ToNative(new IntPtr((byte*)native.ToPointer() + 6));
eph_age.ToNative(new IntPtr((byte*)native.ToPointer() + 7));
}
}
/// <summary>
/// eph_age is the single byte at offset 7, so the layout ends at 8. The integrity message's 144
/// depends on this value.
/// </summary>
public override int GetNativeSize()
{
return 8;
}
/// <summary>
/// Stops at the first failing child with false; fields loaded before it keep their new values.
/// </summary>
unsafe public override bool LoadFromStringList(IList<String> strings, ref int index)
{
if (!svid.LoadFromStringList(strings, ref index)) return false;
if (!eph_source_flag.LoadFromStringList(strings, ref index)) return false;
if (!week_no.LoadFromStringList(strings, ref index)) return false;
if (!toe.LoadFromStringList(strings, ref index)) return false;
if (!eph_integrity.LoadFromStringList(strings, ref index)) return false;
if (!eph_age.LoadFromStringList(strings, ref index)) return false;
return true;
}
public override void SaveToStringList(IList<String> strings)
{
svid.SaveToStringList(strings);
eph_source_flag.SaveToStringList(strings);
week_no.SaveToStringList(strings);
toe.SaveToStringList(strings);
eph_integrity.SaveToStringList(strings);
eph_age.SaveToStringList(strings);
}
/// <summary>
/// Returns false for null or another type; otherwise all six fields must match.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
override public bool Equals(Object obj)
{
tMIVOMEX_MSG_SSB_EE_STATE x = obj as tMIVOMEX_MSG_SSB_EE_STATE;
if ((Object)x == null) return false;
if (svid.Equals(x.svid) == false) return false;
if (eph_source_flag.Equals(x.eph_source_flag) == false) return false;
if (week_no.Equals(x.week_no) == false) return false;
if (toe.Equals(x.toe) == false) return false;
if (eph_integrity.Equals(x.eph_integrity) == false) return false;
if (eph_age.Equals(x.eph_age) == false) return false;
return true;
}
public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
public tMIVOMEX_UINT8 eph_source_flag = new tMIVOMEX_UINT8();
public tMIVOMEX_UINT16 week_no = new tMIVOMEX_UINT16();
/// <summary>
/// A 16-bit unsigned count, so with the attribute's seconds unit it tops out at 65535 seconds.
/// </summary>
[DataItemAttribute("", "in seconds")]
public tMIVOMEX_UINT16 toe = new tMIVOMEX_UINT16();
public tMIVOMEX_UINT8 eph_integrity = new tMIVOMEX_UINT8();
/// <summary>
/// An 8-bit unsigned count, so with the attribute's days unit it ranges from 0 to 255 days.
/// </summary>
[DataItemAttribute("", "in days")]
public tMIVOMEX_UINT8 eph_age = new tMIVOMEX_UINT8();
public override IList<BaseDataItem> GetChildItems()
{
List<BaseDataItem> li = new List<BaseDataItem>();
li.Add(svid);
li.Add(eph_source_flag);
li.Add(week_no);
li.Add(toe);
li.Add(eph_integrity);
li.Add(eph_age);
return li;
}
/// <summary>
/// Reads in the same field order as every other method here and stops at the first failure.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
if (svid.LoadFromBinary(stream) == false) return false;
if (eph_source_flag.LoadFromBinary(stream) == false) return false;
if (week_no.LoadFromBinary(stream) == false) return false;
if (toe.LoadFromBinary(stream) == false) return false;
if (eph_integrity.LoadFromBinary(stream) == false) return false;
if (eph_age.LoadFromBinary(stream) == false) return false;
return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
svid.SaveToBinary(stream);
eph_source_flag.SaveToBinary(stream);
week_no.SaveToBinary(stream);
toe.SaveToBinary(stream);
eph_integrity.SaveToBinary(stream);
eph_age.SaveToBinary(stream);
}
}
#endregion MIVOMEX_MSG_SSB_EE_STATE

#region MIVOMEX_MSG_SSB_EE_STATE_MSG
/// <summary>
/// Integrity message: a fixed array of 18 ephemeris-state entries starting at offset 0, with no
/// header.
/// </summary>
[DataItemAttribute("Extended Ephemeris Integrity", "")]
public class tMIVOMEX_MSG_SSB_EE_STATE_MSG : BaseDataItem
{
public tMIVOMEX_MSG_SSB_EE_STATE_MSG():base()
{

}
/// <summary>
/// The array starts at the base pointer itself; each entry's inner offsets are relative to its own
/// slot.
/// </summary>
override public void FromNative(IntPtr native, int fullNativeSize)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
ssbMsg.FromNative(p, fullNativeSize);
}
}
override public void ToNative(IntPtr native)
{
unsafe
{
IntPtr p = new IntPtr(native.ToPointer());
ssbMsg.ToNative(p);
}
}
/// <summary>
/// 18 entries × 8 bytes = 144; changing the array length in ssbMsg requires changing this number as
/// well.
/// </summary>
public override int GetNativeSize()
{
return 144;
}
unsafe public override bool LoadFromStringList(IList<String> strings, ref int index)
{
if (!ssbMsg.LoadFromStringList(strings, ref index)) return false;
return true;
}
public override void SaveToStringList(IList<String> strings)
{
ssbMsg.SaveToStringList(strings);
}
/// <summary>
/// Equality is decided entirely by the array comparison.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
override public bool Equals(Object obj)
{
tMIVOMEX_MSG_SSB_EE_STATE_MSG x = obj as tMIVOMEX_MSG_SSB_EE_STATE_MSG;
if ((Object)x == null) return false;
if (ssbMsg.Equals(x.ssbMsg) == false) return false;
return true;
}
/// <summary>
/// Fixed length 18, with no separate count field, unlike the AP array in the measurement message.
/// </summary>
public ArrayType<tMIVOMEX_MSG_SSB_EE_STATE> ssbMsg = new ArrayType<tMIVOMEX_MSG_SSB_EE_STATE>(18);
public override IList<BaseDataItem> GetChildItems()
{
List<BaseDataItem> li = new List<BaseDataItem>();
li.Add(ssbMsg);
return li;
}
/// <summary>
/// Delegates entirely to the array and passes its result through.
/// </summary>
[return: MarshalAs(UnmanagedType.I1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
if (ssbMsg.LoadFromBinary(stream) == false) return false;
return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
ssbMsg.SaveToBinary(stream);
}
}
#endregion MIVOMEX_MSG_SSB_EE_STATE_MSG
}
