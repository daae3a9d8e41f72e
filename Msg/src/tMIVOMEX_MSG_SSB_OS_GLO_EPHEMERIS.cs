/*
 * Holds one GLONASS broadcast ephemeris record as 21 typed fields and converts it between a packed
 * 44-byte native buffer, a flat list of strings and a binary stream. It also compares records
 * field by field and exposes the fields as child items. Every method visits the fields in the same
 * declaration order. The native methods place each field at a fixed byte offset, while the string
 * and stream methods rely only on that order. Adding, removing or reordering a field therefore
 * means changing every method together with GetNativeSize.
 */
using System;
using System.Collections.Generic;


#pragma warning disable 105

namespace Msg
{
	[DataItemAttribute("Glonass Broadcast Ephemeris Response", "")]
	public class tMIVOMEX_MSG_SSB_OS_GLO_EPHEMERIS : BaseDataItem
	{
		/// <summary>
		/// No method in this class tests this flag. It is copied, compared and serialized like any
		/// other field, so a record marked invalid still loads and saves normally.
		/// </summary>
		[DataItemAttribute("REC_VALID_FLAG", "Record validity Flag 0:invalid, 1:Valid")]
		public tMIVOMEX_UINT8 valid_flag = new tMIVOMEX_UINT8();
		[DataItemAttribute("SV_SLOT_NUM", "Satellite Slot Number:1 to 24")]
		public tMIVOMEX_UINT8 sv_slot_num = new tMIVOMEX_UINT8();
		[DataItemAttribute("SV_FREQ_NUM", "Satellite Frequency offset number: -7 to +8")]
		public tMIVOMEX_INT8 sv_freq_num = new tMIVOMEX_INT8();
		[DataItemAttribute("SV_HEALTH", "Satellite health: 1: Healthy, 0: Unhealthy")]
		public tMIVOMEX_UINT8 sv_health = new tMIVOMEX_UINT8();
		[DataItemAttribute("DAY_NUMBER", "Day number within 4-year period")]
		public tMIVOMEX_UINT16 day_num = new tMIVOMEX_UINT16();
		/// <summary>
		/// Stored as a raw count, not seconds. With the attribute's scale of 900, a raw value of 4
		/// stands for 4 × 900 = 3600 s.
		/// </summary>
		[DataItemAttribute("REF_TIME", "Ephemeris reference time (for day ?day_num?) (s)  Scale Factor: 900")]
		public tMIVOMEX_UINT8 tb = new tMIVOMEX_UINT8();
		[DataItemAttribute("AGE", "Age of operational information (days)")]
		public tMIVOMEX_UINT8 age = new tMIVOMEX_UINT8();
		/// <summary>
		/// Positions are raw fixed-point integers. With a scale of 2^-11 km, a raw value of 2048
		/// means 1 km.
		/// </summary>
		[DataItemAttribute("POS_X", "Satellite position, PE-90 X,[km] Scale Factor: 2 pow(-11)")]
		public tMIVOMEX_INT32 posX = new tMIVOMEX_INT32();
		[DataItemAttribute("POS_Y", "Satellite position, PE-90 Y,[km] Scale Factor: 2 pow(-11)")]
		public tMIVOMEX_INT32 posY = new tMIVOMEX_INT32();
		[DataItemAttribute("POS_Z", "Satellite position, PE-90 Z,[km] Scale Factor: 2 pow(-11)")]
		public tMIVOMEX_INT32 posZ = new tMIVOMEX_INT32();
		/// <summary>
		/// Although the attribute notes 24 bits, the native layout still gives each velocity
		/// component a full 4-byte slot, at offsets 20, 24 and 28.
		/// </summary>
		[DataItemAttribute("VEL_X", "note: 24 bits.Satellite velocity, PE-90,Xv [km/s] Scale Factor: 2 pow(-20)")]
		public tMIVOMEX_INT32 velX = new tMIVOMEX_INT32();
		[DataItemAttribute("VEL_Y", "note: 24 bits.Satellite velocity, PE-90,Yv [km/s] Scale Factor: 2 pow(-20)")]
		public tMIVOMEX_INT32 velY = new tMIVOMEX_INT32();
		[DataItemAttribute("VEL_Z", "note: 24 bits.Satellite velocity, PE-90,Zv [km/s] Scale Factor: 2 pow(-20)")]
		public tMIVOMEX_INT32 velZ = new tMIVOMEX_INT32();
		[DataItemAttribute("ACCEL_X", "Satellite acceleration, PE-90,Xa [km/s^2] Scale Factor: 2 pow(-30)")]
		public tMIVOMEX_INT8 accX = new tMIVOMEX_INT8();
		[DataItemAttribute("ACCEL_Y", "Satellite acceleration, PE-90,Ya [km/s^2] Scale Factor: 2 pow(-30)")]
		public tMIVOMEX_INT8 accY = new tMIVOMEX_INT8();
		[DataItemAttribute("ACCEL_Z", "Satellite acceleration, PE-90,Za [km/s^2] Scale Factor: 2 pow(-30)")]
		public tMIVOMEX_INT8 accZ = new tMIVOMEX_INT8();
		[DataItemAttribute("L1_L2", "delay between L1 and L2 (s) Scale: 2 pow(-30)")]
		public tMIVOMEX_INT8 L1_L2 = new tMIVOMEX_INT8();
		/// <summary>
		/// This field is also noted as 24 bits, yet it takes a 4-byte slot at offset 36, between
		/// L1_L2 at 35 and clock_drift at 40.
		/// </summary>
		[DataItemAttribute("CLOCK_OFFSET", "note: 24 bits. Correction to satellite clock (vs. GLONASS time)(s) Scale: 2 pow(-30)")]
		public tMIVOMEX_INT32 clock_offset = new tMIVOMEX_INT32();
		[DataItemAttribute("CLOCK_DRIFT", "Rate of satellite clock offset (s/s) Scale: 2 pow(-40)")]
		public tMIVOMEX_INT16 clock_drift = new tMIVOMEX_INT16();
		[DataItemAttribute("ACCURACY", "User Range Accuracy see GLONASS ICD for encoding details")]
		public tMIVOMEX_UINT8 accuracy = new tMIVOMEX_UINT8();
		/// <summary>
		/// As the last byte, at offset 43, it brings the native size to 44. It is still
		/// round-tripped and compared in Equals, so differing reserved bytes make two records
		/// unequal.
		/// </summary>
		[DataItemAttribute("SPARE", "Reserved field")]
		public tMIVOMEX_UINT8 spare1 = new tMIVOMEX_UINT8();

		/// <summary>
		/// The field initializers have already created every wrapper, so after construction no
		/// field is null and each method can call into it directly.
		/// </summary>
		public tMIVOMEX_MSG_SSB_OS_GLO_EPHEMERIS()
		{
		}

		/// <summary>
		/// Each field reads from the base pointer plus a fixed offset, and the same fullNativeSize
		/// is handed to every child unchanged. The caller must supply at least 44 readable bytes,
		/// matching GetNativeSize. The layout is packed with no padding, and every multi-byte field
		/// starts on an offset that is a multiple of its width.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			valid_flag.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			sv_slot_num.FromNative(new IntPtr((byte*)native.ToPointer() + 1), fullNativeSize);
			sv_freq_num.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
			sv_health.FromNative(new IntPtr((byte*)native.ToPointer() + 3), fullNativeSize);
			// day_num fills bytes 4 and 5, which is why tb starts at 6 and age at 7.
			day_num.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
			tb.FromNative(new IntPtr((byte*)native.ToPointer() + 6), fullNativeSize);
			age.FromNative(new IntPtr((byte*)native.ToPointer() + 7), fullNativeSize);
			// The three positions take 4 bytes each: 8–11, 12–15 and 16–19.
			posX.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
			posY.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
			posZ.FromNative(new IntPtr((byte*)native.ToPointer() + 16), fullNativeSize);
			velX.FromNative(new IntPtr((byte*)native.ToPointer() + 20), fullNativeSize);
			velY.FromNative(new IntPtr((byte*)native.ToPointer() + 24), fullNativeSize);
			velZ.FromNative(new IntPtr((byte*)native.ToPointer() + 28), fullNativeSize);
			// Four one-byte fields follow, at offsets 32, 33, 34 and 35, so clock_offset begins at
			// 36.
			accX.FromNative(new IntPtr((byte*)native.ToPointer() + 32), fullNativeSize);
			accY.FromNative(new IntPtr((byte*)native.ToPointer() + 33), fullNativeSize);
			accZ.FromNative(new IntPtr((byte*)native.ToPointer() + 34), fullNativeSize);
			L1_L2.FromNative(new IntPtr((byte*)native.ToPointer() + 35), fullNativeSize);
			clock_offset.FromNative(new IntPtr((byte*)native.ToPointer() + 36), fullNativeSize);
			// clock_drift fills bytes 40 and 41, leaving 42 for accuracy and 43 for spare1.
			clock_drift.FromNative(new IntPtr((byte*)native.ToPointer() + 40), fullNativeSize);
			accuracy.FromNative(new IntPtr((byte*)native.ToPointer() + 42), fullNativeSize);
			spare1.FromNative(new IntPtr((byte*)native.ToPointer() + 43), fullNativeSize);
		}

		/// <summary>
		/// Writes each field at the same offset FromNative reads from, so a buffer written here
		/// reads back into an equal record. The destination must have room for 44 bytes.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			valid_flag.ToNative(new IntPtr(native.ToPointer()));
			sv_slot_num.ToNative(new IntPtr((byte*)native.ToPointer() + 1));
			sv_freq_num.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
			sv_health.ToNative(new IntPtr((byte*)native.ToPointer() + 3));
			day_num.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
			tb.ToNative(new IntPtr((byte*)native.ToPointer() + 6));
			age.ToNative(new IntPtr((byte*)native.ToPointer() + 7));
			posX.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
			posY.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
			posZ.ToNative(new IntPtr((byte*)native.ToPointer() + 16));
			velX.ToNative(new IntPtr((byte*)native.ToPointer() + 20));
			velY.ToNative(new IntPtr((byte*)native.ToPointer() + 24));
			velZ.ToNative(new IntPtr((byte*)native.ToPointer() + 28));
			accX.ToNative(new IntPtr((byte*)native.ToPointer() + 32));
			accY.ToNative(new IntPtr((byte*)native.ToPointer() + 33));
			accZ.ToNative(new IntPtr((byte*)native.ToPointer() + 34));
			L1_L2.ToNative(new IntPtr((byte*)native.ToPointer() + 35));
			clock_offset.ToNative(new IntPtr((byte*)native.ToPointer() + 36));
			clock_drift.ToNative(new IntPtr((byte*)native.ToPointer() + 40));
			accuracy.ToNative(new IntPtr((byte*)native.ToPointer() + 42));
			spare1.ToNative(new IntPtr((byte*)native.ToPointer() + 43));
		}

		/// <summary>
		/// The total comes from the last field: spare1 starts at offset 43 and is 1 byte long, so
		/// 43 + 1 = 44. It must match the offsets used in FromNative and ToNative.
		/// </summary>
		public override int GetNativeSize()
		{
			return 44;
		}

		/// <summary>
		/// The same index pointer goes to each field in turn, so the fields use consecutive entries
		/// in declaration order. On the first failure the method returns false at once. Fields
		/// before the failing one keep what they loaded, later fields stay unchanged, and index is
		/// left wherever the failing field put it.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!valid_flag.LoadFromStringList(strings, index))
				return false;
			if (!sv_slot_num.LoadFromStringList(strings, index))
				return false;
			if (!sv_freq_num.LoadFromStringList(strings, index))
				return false;
			if (!sv_health.LoadFromStringList(strings, index))
				return false;
			if (!day_num.LoadFromStringList(strings, index))
				return false;
			if (!tb.LoadFromStringList(strings, index))
				return false;
			if (!age.LoadFromStringList(strings, index))
				return false;
			if (!posX.LoadFromStringList(strings, index))
				return false;
			if (!posY.LoadFromStringList(strings, index))
				return false;
			if (!posZ.LoadFromStringList(strings, index))
				return false;
			if (!velX.LoadFromStringList(strings, index))
				return false;
			if (!velY.LoadFromStringList(strings, index))
				return false;
			if (!velZ.LoadFromStringList(strings, index))
				return false;
			if (!accX.LoadFromStringList(strings, index))
				return false;
			if (!accY.LoadFromStringList(strings, index))
				return false;
			if (!accZ.LoadFromStringList(strings, index))
				return false;
			if (!L1_L2.LoadFromStringList(strings, index))
				return false;
			if (!clock_offset.LoadFromStringList(strings, index))
				return false;
			if (!clock_drift.LoadFromStringList(strings, index))
				return false;
			if (!accuracy.LoadFromStringList(strings, index))
				return false;
			if (!spare1.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Each field writes in the same order LoadFromStringList reads, so the list this produces
		/// can be loaded back into an equal record.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			valid_flag.SaveToStringList(strings);
			sv_slot_num.SaveToStringList(strings);
			sv_freq_num.SaveToStringList(strings);
			sv_health.SaveToStringList(strings);
			day_num.SaveToStringList(strings);
			tb.SaveToStringList(strings);
			age.SaveToStringList(strings);
			posX.SaveToStringList(strings);
			posY.SaveToStringList(strings);
			posZ.SaveToStringList(strings);
			velX.SaveToStringList(strings);
			velY.SaveToStringList(strings);
			velZ.SaveToStringList(strings);
			accX.SaveToStringList(strings);
			accY.SaveToStringList(strings);
			accZ.SaveToStringList(strings);
			L1_L2.SaveToStringList(strings);
			clock_offset.SaveToStringList(strings);
			clock_drift.SaveToStringList(strings);
			accuracy.SaveToStringList(strings);
			spare1.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or for any object that is not this type. The cast to object makes
		/// the null test a plain reference check. After that, all 21 fields must match, and the
		/// method stops at the first one that differs.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_OS_GLO_EPHEMERIS other = obj as tMIVOMEX_MSG_SSB_OS_GLO_EPHEMERIS;
			if ((object)other == null)
				return false;
			if (!valid_flag.Equals(other.valid_flag))
				return false;
			if (!sv_slot_num.Equals(other.sv_slot_num))
				return false;
			if (!sv_freq_num.Equals(other.sv_freq_num))
				return false;
			if (!sv_health.Equals(other.sv_health))
				return false;
			if (!day_num.Equals(other.day_num))
				return false;
			if (!tb.Equals(other.tb))
				return false;
			if (!age.Equals(other.age))
				return false;
			if (!posX.Equals(other.posX))
				return false;
			if (!posY.Equals(other.posY))
				return false;
			if (!posZ.Equals(other.posZ))
				return false;
			if (!velX.Equals(other.velX))
				return false;
			if (!velY.Equals(other.velY))
				return false;
			if (!velZ.Equals(other.velZ))
				return false;
			if (!accX.Equals(other.accX))
				return false;
			if (!accY.Equals(other.accY))
				return false;
			if (!accZ.Equals(other.accZ))
				return false;
			if (!L1_L2.Equals(other.L1_L2))
				return false;
			if (!clock_offset.Equals(other.clock_offset))
				return false;
			if (!clock_drift.Equals(other.clock_drift))
				return false;
			if (!accuracy.Equals(other.accuracy))
				return false;
			if (!spare1.Equals(other.spare1))
				return false;
			return true;
		}

		/// <summary>
		/// Builds a new list on every call, but the list holds the record's own field objects
		/// rather than copies. A change made through an item changes this record.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> __item = new List<BaseDataItem>();
			__item.Add (valid_flag);
			__item.Add (sv_slot_num);
			__item.Add (sv_freq_num);
			__item.Add (sv_health);
			__item.Add (day_num);
			__item.Add (tb);
			__item.Add (age);
			__item.Add (posX);
			__item.Add (posY);
			__item.Add (posZ);
			__item.Add (velX);
			__item.Add (velY);
			__item.Add (velZ);
			__item.Add (accX);
			__item.Add (accY);
			__item.Add (accZ);
			__item.Add (L1_L2);
			__item.Add (clock_offset);
			__item.Add (clock_drift);
			__item.Add (accuracy);
			__item.Add (spare1);
			return __item;
		}

		/// <summary>
		/// Reads the fields in declaration order from the current stream position and stops with
		/// false at the first field that fails. Fields already read keep their new values.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!valid_flag.LoadFromBinary (stream))
	        return false;
			if (!sv_slot_num.LoadFromBinary (stream))
	        return false;
			if (!sv_freq_num.LoadFromBinary (stream))
	        return false;
			if (!sv_health.LoadFromBinary (stream))
	        return false;
			if (!day_num.LoadFromBinary (stream))
	        return false;
			if (!tb.LoadFromBinary (stream))
	        return false;
			if (!age.LoadFromBinary (stream))
	        return false;
			if (!posX.LoadFromBinary (stream))
	        return false;
			if (!posY.LoadFromBinary (stream))
	        return false;
			if (!posZ.LoadFromBinary (stream))
	        return false;
			if (!velX.LoadFromBinary (stream))
	        return false;
			if (!velY.LoadFromBinary (stream))
	        return false;
			if (!velZ.LoadFromBinary (stream))
	        return false;
			if (!accX.LoadFromBinary (stream))
	        return false;
			if (!accY.LoadFromBinary (stream))
	        return false;
			if (!accZ.LoadFromBinary (stream))
	        return false;
			if (!L1_L2.LoadFromBinary (stream))
	        return false;
			if (!clock_offset.LoadFromBinary (stream))
	        return false;
			if (!clock_drift.LoadFromBinary (stream))
	        return false;
			if (!accuracy.LoadFromBinary (stream))
	        return false;
			if (!spare1.LoadFromBinary (stream))
	        return false;
			return true;
		}

		/// <summary>
		/// Writes the fields in the order LoadFromBinary reads them. The stream format depends only
		/// on this order, not on the native byte offsets.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			valid_flag.SaveToBinary (stream);
			sv_slot_num.SaveToBinary (stream);
			sv_freq_num.SaveToBinary (stream);
			sv_health.SaveToBinary (stream);
			day_num.SaveToBinary (stream);
			tb.SaveToBinary (stream);
			age.SaveToBinary (stream);
			posX.SaveToBinary (stream);
			posY.SaveToBinary (stream);
			posZ.SaveToBinary (stream);
			velX.SaveToBinary (stream);
			velY.SaveToBinary (stream);
			velZ.SaveToBinary (stream);
			accX.SaveToBinary (stream);
			accY.SaveToBinary (stream);
			accZ.SaveToBinary (stream);
			L1_L2.SaveToBinary (stream);
			clock_offset.SaveToBinary (stream);
			clock_drift.SaveToBinary (stream);
			accuracy.SaveToBinary (stream);
			spare1.SaveToBinary (stream);
		}
	}
}
