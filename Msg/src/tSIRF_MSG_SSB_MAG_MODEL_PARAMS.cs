// IMPORTANT - AUTO GENERATED FILE
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	/// <summary>
	/// Holds one magnetic model message as fourteen typed fields. Every method below walks them in
	/// the same declaration order, so a field that is added or moved must be added or moved in each
	/// method, and its byte offset set in both FromNative and ToNative.
	/// </summary>
	[DataItemAttribute("Sensor Magnetic Model Params", "")]
	public class tSIRF_MSG_SSB_MAG_MODEL_PARAMS:BaseDataItem
	{
		// InputSource
		[DataItemAttribute("InputSource", "*  This field describes whether the input parameters to the IGRF")]
		public tSIRF_UINT8 magModelParamSrc = new tSIRF_UINT8();
		// Latitude
		[DataItemAttribute("Latitude", "*  In degrees (+ = North) x 10 ^ 7  *")]
		public tSIRF_INT32 latitude = new tSIRF_INT32();
		// Longitude
		[DataItemAttribute("Longitude", "*  In degrees (+ = East) x 10 ^ 7.  *")]
		public tSIRF_INT32 longitude = new tSIRF_INT32();
		// Altitude
		[DataItemAttribute("Altitude", "*  In meters x 10 ^ 2.  *")]
		public tSIRF_INT32 altitude = new tSIRF_INT32();
		// Year
		[DataItemAttribute("Year", "Year part of the date for when to compute the values.")]
		public tSIRF_UINT16 year = new tSIRF_UINT16();
		// Month
		[DataItemAttribute("Month", "Month part of the date for when to compute the values.")]
		public tSIRF_UINT8 month = new tSIRF_UINT8();
		// Day
		[DataItemAttribute("Day", "Day part of the date for when to compute the values.")]
		public tSIRF_UINT8 day = new tSIRF_UINT8();
		// Declination
		[DataItemAttribute("Declination", "d:  Magnetic Declination. (Decimal Degrees)")]
		public tSIRF_FLOAT declination = new tSIRF_FLOAT();
		// TotalField
		[DataItemAttribute("TotalField", "f: Total Magnetic Field Strength.     (nT)")]
		public tSIRF_FLOAT totalField = new tSIRF_FLOAT();
		// HorizontalField
		[DataItemAttribute("HorizontalField", "h:  Magnetic Field HorizontalStrength. (nT)")]
		public tSIRF_FLOAT horizonField = new tSIRF_FLOAT();
		// Inclination
		[DataItemAttribute("Inclination", "i:  Magnetic Inclination. (Decimal Degrees)")]
		public tSIRF_FLOAT inclination = new tSIRF_FLOAT();
		// NorthComp
		[DataItemAttribute("NorthComp", "x:  Magnetic Field, North Component.   (nT)")]
		public tSIRF_FLOAT northComp = new tSIRF_FLOAT();
		// EastComp
		[DataItemAttribute("EastComp", "y:  Magnetic Field, East Component.    (nT)")]
		public tSIRF_FLOAT eastComp = new tSIRF_FLOAT();
		// DownComp
		[DataItemAttribute("DownComp", "z:  Magnetic Field, Down Component.    (nT)")]
		public tSIRF_FLOAT downComp = new tSIRF_FLOAT();


		public tSIRF_MSG_SSB_MAG_MODEL_PARAMS()
		{
		}

		/// <summary>
		/// Reads each field from its fixed byte offset inside the native block. fullNativeSize is
		/// passed unchanged to every field, and this method does no bounds check with it.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			// The source byte sits at offset 0 and latitude starts at 4, so bytes 1 to 3 are
			// neither read nor written. The three 32-bit integers sit at 4, 8 and 12.
			this.magModelParamSrc.FromNative(new System.IntPtr(native.ToPointer()), fullNativeSize);
				this.latitude.FromNative(new System.IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
				this.longitude.FromNative(new System.IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
				this.altitude.FromNative(new System.IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
				// Year takes two bytes (16 and 17) and month and day take one each (18 and 19).
				// That brings the seven floats onto a 4-byte boundary at offset 20.
				this.year.FromNative(new System.IntPtr((byte*)native.ToPointer() + 16), fullNativeSize);
				this.month.FromNative(new System.IntPtr((byte*)native.ToPointer() + 18), fullNativeSize);
				this.day.FromNative(new System.IntPtr((byte*)native.ToPointer() + 19), fullNativeSize);
				this.declination.FromNative(new System.IntPtr((byte*)native.ToPointer() + 20), fullNativeSize);
				this.totalField.FromNative(new System.IntPtr((byte*)native.ToPointer() + 24), fullNativeSize);
				this.horizonField.FromNative(new System.IntPtr((byte*)native.ToPointer() + 28), fullNativeSize);
				this.inclination.FromNative(new System.IntPtr((byte*)native.ToPointer() + 32), fullNativeSize);
				this.northComp.FromNative(new System.IntPtr((byte*)native.ToPointer() + 36), fullNativeSize);
				this.eastComp.FromNative(new System.IntPtr((byte*)native.ToPointer() + 40), fullNativeSize);
				// The last float starts at 44 and ends at 44 + 4 = 48 bytes, the size that
				// GetNativeSize reports.
				this.downComp.FromNative(new System.IntPtr((byte*)native.ToPointer() + 44), fullNativeSize);
			}

		/// <summary>
		/// Writes each field back at the same offsets that FromNative reads. The writes reach byte
		/// 47, so the buffer at native needs at least GetNativeSize() bytes.
		/// </summary>
		public override unsafe void ToNative(System.IntPtr native)
		{
			// Bytes 1 to 3 are skipped here as well, so whatever the buffer held there is left as
			// it was.
			this.magModelParamSrc.ToNative(new System.IntPtr(native.ToPointer()));
				this.latitude.ToNative(new System.IntPtr((byte*)native.ToPointer() + 4));
				this.longitude.ToNative(new System.IntPtr((byte*)native.ToPointer() + 8));
				this.altitude.ToNative(new System.IntPtr((byte*)native.ToPointer() + 12));
				this.year.ToNative(new System.IntPtr((byte*)native.ToPointer() + 16));
				this.month.ToNative(new System.IntPtr((byte*)native.ToPointer() + 18));
				this.day.ToNative(new System.IntPtr((byte*)native.ToPointer() + 19));
				this.declination.ToNative(new System.IntPtr((byte*)native.ToPointer() + 20));
				this.totalField.ToNative(new System.IntPtr((byte*)native.ToPointer() + 24));
				this.horizonField.ToNative(new System.IntPtr((byte*)native.ToPointer() + 28));
				this.inclination.ToNative(new System.IntPtr((byte*)native.ToPointer() + 32));
				this.northComp.ToNative(new System.IntPtr((byte*)native.ToPointer() + 36));
				this.eastComp.ToNative(new System.IntPtr((byte*)native.ToPointer() + 40));
				this.downComp.ToNative(new System.IntPtr((byte*)native.ToPointer() + 44));
	  		}

		/// <summary>
		/// 48 is the end of downComp (offset 44 plus 4 bytes). This value must change along with
		/// the offsets if the layout changes.
		/// </summary>
		public override int GetNativeSize()
		{
			return  48;
		}
		

		/// <summary>
		/// Parses the fields in declaration order. Each field's loader gets the same index pointer
		/// in turn. The order must match SaveToStringList so that a saved list loads back into the
		/// same fields.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			// Returns false at the first field that fails. Nothing is rolled back: fields read
			// before the failure keep their new values and the later fields keep their old ones.
			if (!this.magModelParamSrc.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.latitude.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.longitude.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.altitude.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.year.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.month.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.day.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.declination.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.totalField.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.horizonField.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.inclination.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.northComp.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.eastComp.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.downComp.LoadFromStringList(strings, index))
			{
				return false;
			}
			    return  true;
		}

		/// <summary>
		/// Appends each field's output to the list in turn, in the order that LoadFromStringList
		/// reads them back. Entries already in the list are kept.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			magModelParamSrc.SaveToStringList(strings);
			latitude.SaveToStringList(strings);
			longitude.SaveToStringList(strings);
			altitude.SaveToStringList(strings);
			year.SaveToStringList(strings);
			month.SaveToStringList(strings);
			day.SaveToStringList(strings);
			declination.SaveToStringList(strings);
			totalField.SaveToStringList(strings);
			horizonField.SaveToStringList(strings);
			inclination.SaveToStringList(strings);
			northComp.SaveToStringList(strings);
			eastComp.SaveToStringList(strings);
			downComp.SaveToStringList(strings);
	  	}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// The as cast gives null for a null argument and for an object of another type, so
			// this one check returns false for both.
			tSIRF_MSG_SSB_MAG_MODEL_PARAMS item = obj as tSIRF_MSG_SSB_MAG_MODEL_PARAMS;
			if (item == null)
			{
				return false;
			}
			
			// Each comparison uses the field type's own Equals, so what counts as equal, including
			// for the float fields, is decided there. The method stops at the first difference.
			if (!this.magModelParamSrc.Equals(item.magModelParamSrc))
			{
				return false;
			}
			if (!this.latitude.Equals(item.latitude))
			{
				return false;
			}
			if (!this.longitude.Equals(item.longitude))
			{
				return false;
			}
			if (!this.altitude.Equals(item.altitude))
			{
				return false;
			}
			if (!this.year.Equals(item.year))
			{
				return false;
			}
			if (!this.month.Equals(item.month))
			{
				return false;
			}
			if (!this.day.Equals(item.day))
			{
				return false;
			}
			if (!this.declination.Equals(item.declination))
			{
				return false;
			}
			if (!this.totalField.Equals(item.totalField))
			{
				return false;
			}
			if (!this.horizonField.Equals(item.horizonField))
			{
				return false;
			}
			if (!this.inclination.Equals(item.inclination))
			{
				return false;
			}
			if (!this.northComp.Equals(item.northComp))
			{
				return false;
			}
			if (!this.eastComp.Equals(item.eastComp))
			{
				return false;
			}
			if (!this.downComp.Equals(item.downComp))
			{
				return false;
			}
				return  true;
		}
		
		/// <summary>
		/// Builds a new list that holds the field objects themselves, in declaration order. A
		/// change made through an item in the list changes this message.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> res = new List<BaseDataItem>();
				res.Add(magModelParamSrc);
				res.Add(latitude);
				res.Add(longitude);
				res.Add(altitude);
				res.Add(year);
				res.Add(month);
				res.Add(day);
				res.Add(declination);
				res.Add(totalField);
				res.Add(horizonField);
				res.Add(inclination);
				res.Add(northComp);
				res.Add(eastComp);
				res.Add(downComp);
				return  res;
		}
		
		// Binary save and read
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Reads the fields from the stream in the order that SaveToBinary writes them. Returns
			// false at the first failure, and the fields read before it keep their new values.
			if (!this.magModelParamSrc.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.latitude.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.longitude.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.altitude.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.year.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.month.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.day.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.declination.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.totalField.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.horizonField.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.inclination.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.northComp.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.eastComp.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.downComp.LoadFromBinary(stream))
			{
				return false;
			}
			return  true;
		}

		/// <summary>
		/// Writes no count or marker, only the fields in sequence. The reader therefore depends on
		/// this order alone.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.magModelParamSrc.SaveToBinary(stream);
			this.latitude.SaveToBinary(stream);
			this.longitude.SaveToBinary(stream);
			this.altitude.SaveToBinary(stream);
			this.year.SaveToBinary(stream);
			this.month.SaveToBinary(stream);
			this.day.SaveToBinary(stream);
			this.declination.SaveToBinary(stream);
			this.totalField.SaveToBinary(stream);
			this.horizonField.SaveToBinary(stream);
			this.inclination.SaveToBinary(stream);
			this.northComp.SaveToBinary(stream);
			this.eastComp.SaveToBinary(stream);
			this.downComp.SaveToBinary(stream);
		}
	}
}
