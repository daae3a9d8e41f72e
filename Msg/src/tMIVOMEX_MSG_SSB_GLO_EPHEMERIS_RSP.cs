/*
 * Converts a GLONASS broadcast ephemeris response between a fixed native memory layout, a flat
 * list of strings and a binary stream, and compares two instances field by field. Every conversion
 * method visits the nine fields in the same order: the common clock and time-correction values,
 * then num_sv, then the ephemeris list. The list is built with the num_sv object itself, and every
 * load path reads num_sv just before the list. Reordering fields in any one method would put
 * values in the wrong slots for data written by the others.
 */
namespace Msg
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;

	[DataItemAttribute("Glonass Broadcast Ephemeris Response", "")]
	public class tMIVOMEX_MSG_SSB_GLO_EPHEMERIS_RSP : BaseDataItem
	{
		public tMIVOMEX_MSG_SSB_GLO_EPHEMERIS_RSP()
		{
			data_flag = new tMIVOMEX_UINT8();
			tauGPS = new tMIVOMEX_INT32();
			tauUTC = new tMIVOMEX_INT32();
			b1 = new tMIVOMEX_INT16();
			b2 = new tMIVOMEX_INT16();
			N4 = new tMIVOMEX_UINT8();
			kp = new tMIVOMEX_UINT8();
			num_sv = new tMIVOMEX_UINT8();
			// The list receives the same num_sv instance that the other methods load and save, not
			// a copy of its current value.
			eph_per_sv_list = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_OS_GLO_EPHEMERIS>(14, num_sv);
		}

		/// <summary>
		/// Each field reads at a fixed byte offset from native, and fullNativeSize is passed
		/// through unchanged. Bytes 1–3 sit between the 1-byte flag and tauGPS, so tauGPS starts at
		/// offset 4. Byte 19 is skipped so the list starts at 20.
		/// </summary>
		public override void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe
			{
				data_flag.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
				tauGPS.FromNative(new IntPtr(((byte*)native.ToPointer()) + 4), fullNativeSize);
				tauUTC.FromNative(new IntPtr(((byte*)native.ToPointer()) + 8), fullNativeSize);
				b1.FromNative(new IntPtr(((byte*)native.ToPointer()) + 12), fullNativeSize);
				b2.FromNative(new IntPtr(((byte*)native.ToPointer()) + 14), fullNativeSize);
				N4.FromNative(new IntPtr(((byte*)native.ToPointer()) + 16), fullNativeSize);
				kp.FromNative(new IntPtr(((byte*)native.ToPointer()) + 17), fullNativeSize);
				num_sv.FromNative(new IntPtr(((byte*)native.ToPointer()) + 18), fullNativeSize);
				eph_per_sv_list.FromNative(new IntPtr(((byte*)native.ToPointer()) + 20), fullNativeSize);
			}
		}

		/// <summary>
		/// Writes the same offsets that FromNative reads. The skipped bytes 1–3 and 19 are never
		/// written, so they keep whatever the caller's buffer already held.
		/// </summary>
		public override void ToNative(IntPtr native)
		{
			unsafe
			{
				data_flag.ToNative(new IntPtr(native.ToPointer()));
				tauGPS.ToNative(new IntPtr(((byte*)native.ToPointer()) + 4));
				tauUTC.ToNative(new IntPtr(((byte*)native.ToPointer()) + 8));
				b1.ToNative(new IntPtr(((byte*)native.ToPointer()) + 12));
				b2.ToNative(new IntPtr(((byte*)native.ToPointer()) + 14));
				N4.ToNative(new IntPtr(((byte*)native.ToPointer()) + 16));
				kp.ToNative(new IntPtr(((byte*)native.ToPointer()) + 17));
				num_sv.ToNative(new IntPtr(((byte*)native.ToPointer()) + 18));
				eph_per_sv_list.ToNative(new IntPtr(((byte*)native.ToPointer()) + 20));
			}
		}

		/// <summary>
		/// The fixed header fills offsets 0–19, leaving 616 of the 636 bytes for the ephemeris list
		/// from offset 20.
		/// </summary>
		public override int GetNativeSize()
		{
			return 636;
		}

		/// <summary>
		/// Every field advances the shared index through strings. Loading stops at the first field
		/// that fails, and fields already loaded keep their new values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!data_flag.LoadFromStringList(strings, index))
				return false;

			if (!tauGPS.LoadFromStringList(strings, index))
				return false;

			if (!tauUTC.LoadFromStringList(strings, index))
				return false;

			if (!b1.LoadFromStringList(strings, index))
				return false;

			if (!b2.LoadFromStringList(strings, index))
				return false;

			if (!N4.LoadFromStringList(strings, index))
				return false;

			if (!kp.LoadFromStringList(strings, index))
				return false;

			if (!num_sv.LoadFromStringList(strings, index))
				return false;

			if (!eph_per_sv_list.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Appends the values in the same order that LoadFromStringList reads them, so a saved list
		/// can be loaded back.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			data_flag.SaveToStringList(strings);
			tauGPS.SaveToStringList(strings);
			tauUTC.SaveToStringList(strings);
			b1.SaveToStringList(strings);
			b2.SaveToStringList(strings);
			N4.SaveToStringList(strings);
			kp.SaveToStringList(strings);
			num_sv.SaveToStringList(strings);
			eph_per_sv_list.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or any object that is not this type. Otherwise it compares the
		/// fields in declaration order and stops at the first mismatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_GLO_EPHEMERIS_RSP val = obj as tMIVOMEX_MSG_SSB_GLO_EPHEMERIS_RSP;
			if (val == null)
				return false;

			if (!data_flag.Equals(val.data_flag))
				return false;

			if (!tauGPS.Equals(val.tauGPS))
				return false;

			if (!tauUTC.Equals(val.tauUTC))
				return false;

			if (!b1.Equals(val.b1))
				return false;

			if (!b2.Equals(val.b2))
				return false;

			if (!N4.Equals(val.N4))
				return false;

			if (!kp.Equals(val.kp))
				return false;

			if (!num_sv.Equals(val.num_sv))
				return false;

			if (!eph_per_sv_list.Equals(val.eph_per_sv_list))
				return false;

			return true;
		}

		/// <summary>
		/// Builds a new list on each call, holding the field objects themselves in the same order
		/// as the serializers.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> list = new List<BaseDataItem>();
			list.Add(data_flag);
			list.Add(tauGPS);
			list.Add(tauUTC);
			list.Add(b1);
			list.Add(b2);
			list.Add(N4);
			list.Add(kp);
			list.Add(num_sv);
			list.Add(eph_per_sv_list);
			return list;
		}

		/// <summary>
		/// Reads the fields in the same order SaveToBinary writes them and stops at the first
		/// failed read without undoing earlier fields.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!data_flag.LoadFromBinary(stream))
				return false;

			if (!tauGPS.LoadFromBinary(stream))
				return false;

			if (!tauUTC.LoadFromBinary(stream))
				return false;

			if (!b1.LoadFromBinary(stream))
				return false;

			if (!b2.LoadFromBinary(stream))
				return false;

			if (!N4.LoadFromBinary(stream))
				return false;

			if (!kp.LoadFromBinary(stream))
				return false;

			if (!num_sv.LoadFromBinary(stream))
				return false;

			if (!eph_per_sv_list.LoadFromBinary(stream))
				return false;

			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			data_flag.SaveToBinary(stream);
			tauGPS.SaveToBinary(stream);
			tauUTC.SaveToBinary(stream);
			b1.SaveToBinary(stream);
			b2.SaveToBinary(stream);
			N4.SaveToBinary(stream);
			kp.SaveToBinary(stream);
			num_sv.SaveToBinary(stream);
			eph_per_sv_list.SaveToBinary(stream);
		}

		[DataItemAttribute("CLOCK_DATA_FLAG", "Flag for common clock data: 0: Data Invalid, 1:Data Valid")]
		public tMIVOMEX_UINT8 data_flag;

		/// <summary>
		/// With the 2 pow(-30) scale, a raw value of 1073741824 stands for 1 s.
		/// </summary>
		[DataItemAttribute("TAU_GPS", "note: 24 bits. Time difference to GPS system time (s)  Scale Factor: 2 pow(-30)")]
		public tMIVOMEX_INT32 tauGPS;

		[DataItemAttribute("TAU_UTC", "Time system correction w.r.t UTC-su (s) Scale Factor: 2 pow(-31)")]
		public tMIVOMEX_INT32 tauUTC;

		/// <summary>
		/// With the 2 pow(-10) scale, a raw value of 512 stands for 0.5 s.
		/// </summary>
		[DataItemAttribute("B1", "Time difference between UT1 and UTC(s) Scale Factor:2 pow(-10)")]
		public tMIVOMEX_INT16 b1;

		[DataItemAttribute("B2", "Drift of b1, (s/day)  Scale Factor:2 pow(-16)")]
		public tMIVOMEX_INT16 b2;

		[DataItemAttribute("N4", "Four-year interval number startign with 1996   Scale:1")]
		public tMIVOMEX_UINT8 N4;

		[DataItemAttribute("KP", "Notification of forthcoming leap-second change. 2 bits. SEE GLONASS-ICD")]
		public tMIVOMEX_UINT8 kp;

		[DataItemAttribute("NUM_SVS", "number of satellites for which ephemeris information is being given")]
		public tMIVOMEX_UINT8 num_sv;

		/// <summary>
		/// Loaded after num_sv in FromNative, LoadFromStringList and LoadFromBinary.
		/// </summary>
		[DataItemAttribute("", "Ephemeris records")]
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_OS_GLO_EPHEMERIS> eph_per_sv_list;
	}
}
