using System;
using System.Collections.Generic;
using System.Linq;

namespace Msg  
{ 
	/// <summary>
	/// A fixed 6-byte block of three signed 16-bit values at offsets 0, 2 and 4, used as one entry
	/// of the sensor array. The DataItem labels on the fields are used as they stand and do not
	/// follow the field names.
	/// </summary>
	[DataItem("Sensor Axis Orientation Matrix Input Message (1 sensor, 3 axis)", "")]
	public class tMIVOMEX_MSG_SSB_SENSOR_AXIS_ORN : BaseDataItem 
	{
		[DataItem("NUM_OF_SENSOR", "")]
		public tMIVOMEX_INT16 xAxis = new tMIVOMEX_INT16();

		[DataItem("SENSOR_1_AXIS_1", "")]
		public tMIVOMEX_INT16 yAxis = new tMIVOMEX_INT16();

		[DataItem("SENSOR_1_AXIS_2", "")]
		public tMIVOMEX_INT16 zAxis = new tMIVOMEX_INT16();

		#region Overrided methods
		/// <summary>
		/// Copies data from native struct
		/// </summary>
		/// <param name="native">Pointer to native struct</param>
		/// <param name="fullNativeSize">Full size of message. It can be larger than “struct size“ due to array of variable size at the the end of message.</param>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize) 
		{
			xAxis.FromNative(new IntPtr((void*)(native.ToPointer())), fullNativeSize);
			// Each INT16 takes 2 bytes, so the offsets go up in steps of 2 with no padding.
			yAxis.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 2)), fullNativeSize);
			zAxis.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)), fullNativeSize);
		}

		/// <summary>
		/// Copies data to native struct
		/// </summary>
		/// <param name="native">Pointer to native (to be filled)</param>
		public override unsafe void ToNative(IntPtr native) 
		{
			xAxis.ToNative(new IntPtr((void*)(native.ToPointer())));
			yAxis.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 2)));
			zAxis.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)));
		}

		/// <summary>
		/// Returns size of the structure in native code.
		/// </summary>
		/// <returns>Size of the structure in bytes.</returns>
		public override int GetNativeSize() 
		{
			// 3 fields * 2 bytes = 6. The orientation message's size of 34 assumes this value.
			return 6;
		}

		/// <summary>
		/// Loads fields values from list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		/// <returns>true if load succeded</returns>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index) 
		{
			// Each child moves the shared index forward by the strings it takes. If any field
			// fails, loading stops at once and later fields keep their old values.
			if (!xAxis.LoadFromStringList(strings, index))
				return false;

			if (!yAxis.LoadFromStringList(strings, index))
				return false;

			if (!zAxis.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Places values of fields to list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		public override void SaveToStringList(IList<string> strings) 
		{
			// The append order must match LoadFromStringList, because the list is read back by
			// position.
			xAxis.SaveToStringList(strings);
			yAxis.SaveToStringList(strings);
			zAxis.SaveToStringList(strings);
		}

		/// <summary>
		/// Compare two objects.
		/// </summary>
		/// <param name="obj">Object to compare with</param>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_SENSOR_AXIS_ORN c = obj as tMIVOMEX_MSG_SSB_SENSOR_AXIS_ORN;

			if (c == null)
				return false;

			// Compares field by field and stops at the first difference. Any type other than this
			// one gives false.
			if (!xAxis.Equals(c.xAxis))
				return false;

			if (!yAxis.Equals(c.yAxis))
				return false;

			if (!zAxis.Equals(c.zAxis))
				return false;

			return true;
		}

		/// <summary>
		/// Collects links to children items 
		/// </summary>
		/// <returns>List of children items as BaseDataItem objects</returns>
		public override IList<BaseDataItem> GetChildItems()
		{
			// Builds a new list each call, but the items are the live field objects, not copies.
			IList<BaseDataItem> result = new List<BaseDataItem>();

			result.Add(xAxis);
			result.Add(yAxis);
			result.Add(zAxis);
	
			return result;
		}

		/// <summary>
		/// Loads values from binary stream
		/// </summary>
		/// <param name="stream">Stream to load from</param>
		/// <returns>true if loading is succeeded</returns>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Fields are read in declaration order. A failed read returns false with the earlier
			// fields already changed.
			if (!xAxis.LoadFromBinary(stream))
				return false;


			if (!yAxis.LoadFromBinary(stream))
				return false;


			if (!zAxis.LoadFromBinary(stream))
				return false;


			return true;
		}

		/// <summary>
		/// Writes values to binary stream
		/// </summary>
		/// <param name="stream">Stream to write to</param>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			xAxis.SaveToBinary(stream);
			yAxis.SaveToBinary(stream);
			zAxis.SaveToBinary(stream);
		}

		#endregion
	}
	 
	/// <summary>
	/// Fixed header of four bytes followed by a variable sensor array. The DataItem title is the
	/// same one used on the sensor entry type.
	/// </summary>
	[DataItem("Sensor Axis Orientation Matrix Input Message (1 sensor, 3 axis)", "")]
	public class tMIVOMEX_MSG_SSB_SENSOR_ORIENTATION : BaseDataItem 
	{
		[DataItem("NUM_OF_SENSOR", "* Number of sensors, range: 0 - 5 *")]
		public tMIVOMEX_UINT8 numSensors = new tMIVOMEX_UINT8();

		[DataItem("NUM_OF_AXIS", "* numbe of axis *")]
		public tMIVOMEX_UINT8 numOfAxis = new tMIVOMEX_UINT8();

		[DataItem("TYPE_OF_MATRIX", "* matrix typ: 1 or 2 *")]
		public tMIVOMEX_UINT8 matrixType = new tMIVOMEX_UINT8();

		[DataItem("SCALE_FACTOR", "* scale factor for matrix type = 2 *")]
		public tMIVOMEX_UINT8 scaleFactor = new tMIVOMEX_UINT8();

		[DataItem("", "* Pointers to sensors *")]
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_AXIS_ORN> sensorsAxisOrn;

		public tMIVOMEX_MSG_SSB_SENSOR_ORIENTATION()
		{
			// The array gets the numSensors object itself and a capacity of 5, so up to 5 sensor
			// entries fit. numSensors must stay the object the array was built with; replacing the
			// field would separate it from the array.
			sensorsAxisOrn = new ArrayTypeVariable<Msg.tMIVOMEX_MSG_SSB_SENSOR_AXIS_ORN>(5, numSensors);
		}

		#region Overrided methods
		/// <summary>
		/// Copies data from native struct
		/// </summary>
		/// <param name="native">Pointer to native struct</param>
		/// <param name="fullNativeSize">Full size of message. It can be larger than “struct size“ due to array of variable size at the the end of message.</param>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize) 
		{
			// The four header fields are single bytes at offsets 0 to 3, packed with no padding.
			numSensors.FromNative(new IntPtr((void*)(native.ToPointer())), fullNativeSize);
			numOfAxis.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 1)), fullNativeSize);
			matrixType.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 2)), fullNativeSize);
			scaleFactor.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 3)), fullNativeSize);
			// The sensor array starts right after the four one-byte header fields, at offset 4.
			// fullNativeSize is passed on because the array part can extend past the fixed part of
			// the struct.
			sensorsAxisOrn.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)), fullNativeSize);
		}

		/// <summary>
		/// Copies data to native struct
		/// </summary>
		/// <param name="native">Pointer to native (to be filled)</param>
		public override unsafe void ToNative(IntPtr native) 
		{
			numSensors.ToNative(new IntPtr((void*)(native.ToPointer())));
			numOfAxis.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 1)));
			matrixType.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 2)));
			scaleFactor.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 3)));
			// Writes the array at the same offset 4 that FromNative reads from. The two offsets
			// must stay equal or a round trip will shift the data.
			sensorsAxisOrn.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)));
		}

		/// <summary>
		/// Returns size of the structure in native code.
		/// </summary>
		/// <returns>Size of the structure in bytes.</returns>
		public override int GetNativeSize() 
		{
			// The value 34 is 4 one-byte header fields plus 5 sensor entries of 6 bytes each (4 +
			// 5 * 6 = 34). This is the full capacity, not the size for the current numSensors. It
			// must change if the capacity passed to the array or the entry size changes.
			return 34;
		}

		/// <summary>
		/// Loads fields values from list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		/// <returns>true if load succeded</returns>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index) 
		{
			if (!numSensors.LoadFromStringList(strings, index))
				return false;

			if (!numOfAxis.LoadFromStringList(strings, index))
				return false;

			if (!matrixType.LoadFromStringList(strings, index))
				return false;

			if (!scaleFactor.LoadFromStringList(strings, index))
				return false;

			// The array is read after numSensors, which the array holds. Moving this call ahead of
			// numSensors would have it read before the count is loaded.
			if (!sensorsAxisOrn.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Places values of fields to list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		public override void SaveToStringList(IList<string> strings) 
		{
			numSensors.SaveToStringList(strings);
			numOfAxis.SaveToStringList(strings);
			matrixType.SaveToStringList(strings);
			scaleFactor.SaveToStringList(strings);
			sensorsAxisOrn.SaveToStringList(strings);
		}

		/// <summary>
		/// Compare two objects.
		/// </summary>
		/// <param name="obj">Object to compare with</param>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_SENSOR_ORIENTATION c = obj as tMIVOMEX_MSG_SSB_SENSOR_ORIENTATION;

			if (c == null)
				return false;

			if (!numSensors.Equals(c.numSensors))
				return false;

			if (!numOfAxis.Equals(c.numOfAxis))
				return false;

			if (!matrixType.Equals(c.matrixType))
				return false;

			if (!scaleFactor.Equals(c.scaleFactor))
				return false;

			if (!sensorsAxisOrn.Equals(c.sensorsAxisOrn))
				return false;

			return true;
		}

		/// <summary>
		/// Collects links to children items 
		/// </summary>
		/// <returns>List of children items as BaseDataItem objects</returns>
		public override IList<BaseDataItem> GetChildItems()
		{
			IList<BaseDataItem> result = new List<BaseDataItem>();

			result.Add(numSensors);
			result.Add(numOfAxis);
			result.Add(matrixType);
			result.Add(scaleFactor);
			result.Add(sensorsAxisOrn);
	
			return result;
		}

		/// <summary>
		/// Loads values from binary stream
		/// </summary>
		/// <param name="stream">Stream to load from</param>
		/// <returns>true if loading is succeeded</returns>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!numSensors.LoadFromBinary(stream))
				return false;


			if (!numOfAxis.LoadFromBinary(stream))
				return false;


			if (!matrixType.LoadFromBinary(stream))
				return false;


			if (!scaleFactor.LoadFromBinary(stream))
				return false;


			// The order must match LoadFromStringList: numSensors is read before the array that
			// holds it.
			if (!sensorsAxisOrn.LoadFromBinary(stream))
				return false;


			return true;
		}

		/// <summary>
		/// Writes values to binary stream
		/// </summary>
		/// <param name="stream">Stream to write to</param>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			numSensors.SaveToBinary(stream);
			numOfAxis.SaveToBinary(stream);
			matrixType.SaveToBinary(stream);
			scaleFactor.SaveToBinary(stream);
			// The write order here must match LoadFromBinary so that a saved stream reads back
			// field for field.
			sensorsAxisOrn.SaveToBinary(stream);
		}

		#endregion
	}
	 
	/// <summary>
	/// 12-byte message laid out with natural alignment. The UINT16 field sits at offset 2 and the
	/// UINT32 fields sit at offsets 4 and 8.
	/// </summary>
	[DataItem("CGEE Transfer Complete", "")]
	public class tMIVOMEX_MSG_SSB_SIF_ACTIVITY_INDICATION : BaseDataItem 
	{
		[DataItem("Reserved", "")]
		public tMIVOMEX_UINT8 navSystem = new tMIVOMEX_UINT8();

		public tMIVOMEX_UINT8 activity = new tMIVOMEX_UINT8();

		public tMIVOMEX_UINT16 indication = new tMIVOMEX_UINT16();

		[DataItem("", "SIF IDLE or Active")]
		public tMIVOMEX_UINT32 sifState = new tMIVOMEX_UINT32();

		public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

		#region Overrided methods
		/// <summary>
		/// Copies data from native struct
		/// </summary>
		/// <param name="native">Pointer to native struct</param>
		/// <param name="fullNativeSize">Full size of message. It can be larger than “struct size“ due to array of variable size at the the end of message.</param>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize) 
		{
			// The offsets 0, 1, 2, 4 and 8 follow the field sizes 1, 1, 2, 4 and 4. The last field
			// ends at 12, which is what GetNativeSize returns.
			navSystem.FromNative(new IntPtr((void*)(native.ToPointer())), fullNativeSize);
			activity.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 1)), fullNativeSize);
			indication.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 2)), fullNativeSize);
			sifState.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)), fullNativeSize);
			reserved.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 8)), fullNativeSize);
		}

		/// <summary>
		/// Copies data to native struct
		/// </summary>
		/// <param name="native">Pointer to native (to be filled)</param>
		public override unsafe void ToNative(IntPtr native) 
		{
			navSystem.ToNative(new IntPtr((void*)(native.ToPointer())));
			activity.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 1)));
			indication.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 2)));
			sifState.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)));
			reserved.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 8)));
		}

		/// <summary>
		/// Returns size of the structure in native code.
		/// </summary>
		/// <returns>Size of the structure in bytes.</returns>
		public override int GetNativeSize() 
		{
			// 1 + 1 + 2 + 4 + 4 = 12.
			return 12;
		}

		/// <summary>
		/// Loads fields values from list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		/// <returns>true if load succeded</returns>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index) 
		{
			// The string order must match SaveToStringList and the native order: navSystem,
			// activity, indication, sifState, reserved.
			if (!navSystem.LoadFromStringList(strings, index))
				return false;

			if (!activity.LoadFromStringList(strings, index))
				return false;

			if (!indication.LoadFromStringList(strings, index))
				return false;

			if (!sifState.LoadFromStringList(strings, index))
				return false;

			if (!reserved.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Places values of fields to list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		public override void SaveToStringList(IList<string> strings) 
		{
			navSystem.SaveToStringList(strings);
			activity.SaveToStringList(strings);
			indication.SaveToStringList(strings);
			sifState.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}

		/// <summary>
		/// Compare two objects.
		/// </summary>
		/// <param name="obj">Object to compare with</param>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_SIF_ACTIVITY_INDICATION c = obj as tMIVOMEX_MSG_SSB_SIF_ACTIVITY_INDICATION;

			if (c == null)
				return false;

			if (!navSystem.Equals(c.navSystem))
				return false;

			if (!activity.Equals(c.activity))
				return false;

			if (!indication.Equals(c.indication))
				return false;

			if (!sifState.Equals(c.sifState))
				return false;

			if (!reserved.Equals(c.reserved))
				return false;

			return true;
		}

		/// <summary>
		/// Collects links to children items 
		/// </summary>
		/// <returns>List of children items as BaseDataItem objects</returns>
		public override IList<BaseDataItem> GetChildItems()
		{
			IList<BaseDataItem> result = new List<BaseDataItem>();

			result.Add(navSystem);
			result.Add(activity);
			result.Add(indication);
			result.Add(sifState);
			result.Add(reserved);
	
			return result;
		}

		/// <summary>
		/// Loads values from binary stream
		/// </summary>
		/// <param name="stream">Stream to load from</param>
		/// <returns>true if loading is succeeded</returns>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!navSystem.LoadFromBinary(stream))
				return false;


			if (!activity.LoadFromBinary(stream))
				return false;


			if (!indication.LoadFromBinary(stream))
				return false;


			if (!sifState.LoadFromBinary(stream))
				return false;


			if (!reserved.LoadFromBinary(stream))
				return false;


			return true;
		}

		/// <summary>
		/// Writes values to binary stream
		/// </summary>
		/// <param name="stream">Stream to write to</param>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			navSystem.SaveToBinary(stream);
			activity.SaveToBinary(stream);
			indication.SaveToBinary(stream);
			sifState.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}

		#endregion
	}
	 
	/// <summary>
	/// 24-byte solution record. The uncertainty block takes the 8 bytes from offset 14 up to 22.
	/// </summary>
	[DataItem("WIFI NP Solution", "")]
	public class tMIVOMEX_MSG_SSB_WIFI_SLN_2 : BaseDataItem 
	{
		public tMIVOMEX_UINT32 timestamp = new tMIVOMEX_UINT32();

		public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();

		public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();

		public tMIVOMEX_INT16 alt = new tMIVOMEX_INT16();

		public tRefPosUncert uncertainty = new tRefPosUncert();

		public tMIVOMEX_UINT8 nAP = new tMIVOMEX_UINT8();

		public tMIVOMEX_UINT8 valid = new tMIVOMEX_UINT8();

		#region Overrided methods
		/// <summary>
		/// Copies data from native struct
		/// </summary>
		/// <param name="native">Pointer to native struct</param>
		/// <param name="fullNativeSize">Full size of message. It can be larger than “struct size“ due to array of variable size at the the end of message.</param>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize) 
		{
			// The offsets follow the field sizes: 4 + 4 + 4 + 2 gives 14 for uncertainty. It ends
			// at 22, and two single bytes follow at 22 and 23.
			timestamp.FromNative(new IntPtr((void*)(native.ToPointer())), fullNativeSize);
			lat.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)), fullNativeSize);
			lon.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 8)), fullNativeSize);
			alt.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 12)), fullNativeSize);
			// Here the offset 22 of the next field assumes the uncertainty block is 8 bytes in
			// native form. If its size changes, nAP and valid and GetNativeSize must move too.
			uncertainty.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 14)), fullNativeSize);
			nAP.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 22)), fullNativeSize);
			valid.FromNative(new IntPtr((void*)((byte*)native.ToPointer() + 23)), fullNativeSize);
		}

		/// <summary>
		/// Copies data to native struct
		/// </summary>
		/// <param name="native">Pointer to native (to be filled)</param>
		public override unsafe void ToNative(IntPtr native) 
		{
			timestamp.ToNative(new IntPtr((void*)(native.ToPointer())));
			lat.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 4)));
			lon.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 8)));
			alt.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 12)));
			// Must use the same offset 14 as FromNative.
			uncertainty.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 14)));
			nAP.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 22)));
			valid.ToNative(new IntPtr((void*)((byte*)native.ToPointer() + 23)));
		}

		/// <summary>
		/// Returns size of the structure in native code.
		/// </summary>
		/// <returns>Size of the structure in bytes.</returns>
		public override int GetNativeSize() 
		{
			// 4 + 4 + 4 + 2 + 8 + 1 + 1 = 24.
			return 24;
		}

		/// <summary>
		/// Loads fields values from list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		/// <returns>true if load succeded</returns>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index) 
		{
			if (!timestamp.LoadFromStringList(strings, index))
				return false;

			if (!lat.LoadFromStringList(strings, index))
				return false;

			if (!lon.LoadFromStringList(strings, index))
				return false;

			if (!alt.LoadFromStringList(strings, index))
				return false;

			// The uncertainty block reads its own sub-fields from the same index, so it takes up
			// however many strings it needs before nAP.
			if (!uncertainty.LoadFromStringList(strings, index))
				return false;

			if (!nAP.LoadFromStringList(strings, index))
				return false;

			if (!valid.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Places values of fields to list of strings using recursive parsing
		/// </summary>
		/// <param name="strings">Collection of strings representing data object</param>
		public override void SaveToStringList(IList<string> strings) 
		{
			timestamp.SaveToStringList(strings);
			lat.SaveToStringList(strings);
			lon.SaveToStringList(strings);
			alt.SaveToStringList(strings);
			uncertainty.SaveToStringList(strings);
			nAP.SaveToStringList(strings);
			valid.SaveToStringList(strings);
		}

		/// <summary>
		/// Compare two objects.
		/// </summary>
		/// <param name="obj">Object to compare with</param>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_WIFI_SLN_2 c = obj as tMIVOMEX_MSG_SSB_WIFI_SLN_2;

			if (c == null)
				return false;

			if (!timestamp.Equals(c.timestamp))
				return false;

			if (!lat.Equals(c.lat))
				return false;

			if (!lon.Equals(c.lon))
				return false;

			if (!alt.Equals(c.alt))
				return false;

			if (!uncertainty.Equals(c.uncertainty))
				return false;

			if (!nAP.Equals(c.nAP))
				return false;

			if (!valid.Equals(c.valid))
				return false;

			return true;
		}

		/// <summary>
		/// Collects links to children items 
		/// </summary>
		/// <returns>List of children items as BaseDataItem objects</returns>
		public override IList<BaseDataItem> GetChildItems()
		{
			IList<BaseDataItem> result = new List<BaseDataItem>();

			result.Add(timestamp);
			result.Add(lat);
			result.Add(lon);
			result.Add(alt);
			result.Add(uncertainty);
			result.Add(nAP);
			result.Add(valid);
	
			return result;
		}

		/// <summary>
		/// Loads values from binary stream
		/// </summary>
		/// <param name="stream">Stream to load from</param>
		/// <returns>true if loading is succeeded</returns>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Reads in the same order as SaveToBinary writes. Stopping early leaves the stream
			// partly consumed.
			if (!timestamp.LoadFromBinary(stream))
				return false;


			if (!lat.LoadFromBinary(stream))
				return false;


			if (!lon.LoadFromBinary(stream))
				return false;


			if (!alt.LoadFromBinary(stream))
				return false;


			if (!uncertainty.LoadFromBinary(stream))
				return false;


			if (!nAP.LoadFromBinary(stream))
				return false;


			if (!valid.LoadFromBinary(stream))
				return false;


			return true;
		}

		/// <summary>
		/// Writes values to binary stream
		/// </summary>
		/// <param name="stream">Stream to write to</param>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			timestamp.SaveToBinary(stream);
			lat.SaveToBinary(stream);
			lon.SaveToBinary(stream);
			alt.SaveToBinary(stream);
			uncertainty.SaveToBinary(stream);
			nAP.SaveToBinary(stream);
			valid.SaveToBinary(stream);
		}

		#endregion
	}
	 
} 
