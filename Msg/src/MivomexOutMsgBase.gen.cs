/*
 * Four message types map their fields to fixed byte offsets in a native buffer and also carry the
 * same fields, in declaration order, to and from string lists and a binary stream. Each one
 * derives from BaseDataItem and hands every field to that field's own FromNative, ToNative,
 * string-list or binary method, so the work here is choosing offsets and keeping the field order.
 * The car bus data message holds a header and an 11-slot array of the 20-byte data-set record
 * defined next to it. Every loader reads in the same field order its matching saver writes in,
 * which is what makes a save followed by a load round-trip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace Msg
{
/// <summary>
/// Two one-byte fields sit back to back in a 2-byte native block, at offsets 0 and 1.
/// </summary>
[DataItemAttribute("GSM Measurement Config Req", "")]
public class tMIVOMEX_MSG_SSB_GSM_MEAS_CFG_REQ : BaseDataItem
{
	[DataItemAttribute("ReportingRate", "0=single shot  1..255=rate in seconds")]
	public tMIVOMEX_UINT8 reportingRate = new tMIVOMEX_UINT8();

	[DataItemAttribute("MeasurementType", "bitmask :")]
	public tMIVOMEX_UINT8 measurementType = new tMIVOMEX_UINT8();
	
	public tMIVOMEX_MSG_SSB_GSM_MEAS_CFG_REQ()
	{

	}
    /// <summary>
    /// Reads each field from its offset from native. fullNativeSize goes unchanged to every child,
    /// so the caller must supply at least GetNativeSize() readable bytes.
    /// </summary>
    public override void FromNative(IntPtr native, int fullNativeSize)
    {
		 unsafe
		{
			IntPtr reportingRatePtr;
			reportingRatePtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.reportingRate).FromNative(reportingRatePtr, fullNativeSize);			

			IntPtr measurementTypePtr;
			// Offset 1 is the byte right after the one-byte reportingRate.
			measurementTypePtr = new IntPtr((byte*)native.ToPointer() + 1);
			((SimpleDataItem)this.measurementType).FromNative(measurementTypePtr, fullNativeSize);			

		}
	}

    /// <summary>
    /// Writes the same two offsets FromNative reads, so a ToNative followed by a FromNative on that
    /// buffer restores both fields.
    /// </summary>
    public override void ToNative(IntPtr native)
    {
		 unsafe
		{
			IntPtr reportingRatePtr;
			reportingRatePtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.reportingRate).ToNative(reportingRatePtr);			

			IntPtr measurementTypePtr;
			measurementTypePtr = new IntPtr((byte*)native.ToPointer() + 1);
			((SimpleDataItem)this.measurementType).ToNative(measurementTypePtr);			

		}
	}

    /// <summary>
    /// Must equal the end of the last field: measurementType starts at 1 and is 1 byte wide, giving
    /// 2.
    /// </summary>
    public override int GetNativeSize()
    {
        int size = 0;
		size = 2;
        return size;        
    }

    
    /// <summary>
    /// &amp;&amp; stops at the first child that returns false, so later fields are not loaded and
    /// keep their previous values. Each child receives the same index pointer, so this call order
    /// must match SaveToStringList.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.reportingRate).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.measurementType).LoadFromStringList(strings, index);
		return bSuccess;
    }

	/// <summary>
	/// Appends one entry group per field in the order LoadFromStringList expects to consume them.
	/// </summary>
	public override void SaveToStringList(IList<string> strings)
	{
		((SimpleDataItem)this.reportingRate).SaveToStringList(strings);	
		((SimpleDataItem)this.measurementType).SaveToStringList(strings);	
	}

    /// <summary>
    /// Returns false for null or any object that is not this exact message type. Otherwise it
    /// compares field by field and stops at the first mismatch.
    /// </summary>
    public override bool Equals(object obj)
    {
		tMIVOMEX_MSG_SSB_GSM_MEAS_CFG_REQ pObj = obj as tMIVOMEX_MSG_SSB_GSM_MEAS_CFG_REQ;
		if(pObj == null)
		{
			return false;
		}
		bool bEquals = true;
		bEquals = bEquals && this.reportingRate.Equals(pObj.reportingRate);
		bEquals = bEquals && this.measurementType.Equals(pObj.measurementType);
		return bEquals;
    }

    /// <summary>
    /// Builds a new list on each call, in declaration order. Adding to or removing from it does not
    /// change the message, but the items in it are the live field objects.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        IList<BaseDataItem> dataItemList = new List<BaseDataItem>();
        dataItemList.Add(this.reportingRate);
        dataItemList.Add(this.measurementType);
        return dataItemList;;
    }

	/// <summary>
	/// Reads the stream field after field with no offsets, unlike FromNative. A failed read leaves
	/// the remaining fields untouched.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.reportingRate).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.measurementType).LoadFromBinary(stream);
		return bSuccess;
	}

	/// <summary>
	/// Writes the fields in the same order LoadFromBinary reads them.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		((SimpleDataItem)this.reportingRate).SaveToBinary(stream);
		((SimpleDataItem)this.measurementType).SaveToBinary(stream);
	}
}


/// <summary>
/// One 20-byte record of the car bus message. The native layout leaves gaps: bytes 1–3 and byte 19
/// belong to no field.
/// </summary>
[DataItemAttribute("Output Car Bus Data to NAV", "")]
public class tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET : BaseDataItem
{
	public tMIVOMEX_UINT8 valid_sensor_indication = new tMIVOMEX_UINT8();

	public tMIVOMEX_UINT32 data_set_time_tag = new tMIVOMEX_UINT32();

	public tMIVOMEX_UINT16 odometer_speed = new tMIVOMEX_UINT16();

	public tMIVOMEX_INT16 data1 = new tMIVOMEX_INT16();

	public tMIVOMEX_INT16 data2 = new tMIVOMEX_INT16();

	public tMIVOMEX_INT16 data3 = new tMIVOMEX_INT16();

	public tMIVOMEX_INT16 data4 = new tMIVOMEX_INT16();

	public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
	
	public tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET()
	{

	}
    /// <summary>
    /// Layout traced from the offsets below: the UINT8 is at 0, bytes 1–3 are skipped, the UINT32
    /// is at 4–7 and the UINT16 is at 8–9. The four INT16 values fill 10–17, the last UINT8 is at
    /// 18, and byte 19 is never read.
    /// </summary>
    public override void FromNative(IntPtr native, int fullNativeSize)
    {
		 unsafe
		{
			IntPtr valid_sensor_indicationPtr;
			valid_sensor_indicationPtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.valid_sensor_indication).FromNative(valid_sensor_indicationPtr, fullNativeSize);			

			IntPtr data_set_time_tagPtr;
			// Offset 4 rather than 1 puts the 32-bit time tag on a 4-byte boundary. Changing it
			// shifts every later field and the 20-byte total.
			data_set_time_tagPtr = new IntPtr((byte*)native.ToPointer() + 4);
			((SimpleDataItem)this.data_set_time_tag).FromNative(data_set_time_tagPtr, fullNativeSize);			

			IntPtr odometer_speedPtr;
			odometer_speedPtr = new IntPtr((byte*)native.ToPointer() + 8);
			((SimpleDataItem)this.odometer_speed).FromNative(odometer_speedPtr, fullNativeSize);			

			IntPtr data1Ptr;
			data1Ptr = new IntPtr((byte*)native.ToPointer() + 10);
			((SimpleDataItem)this.data1).FromNative(data1Ptr, fullNativeSize);			

			IntPtr data2Ptr;
			data2Ptr = new IntPtr((byte*)native.ToPointer() + 12);
			((SimpleDataItem)this.data2).FromNative(data2Ptr, fullNativeSize);			

			IntPtr data3Ptr;
			data3Ptr = new IntPtr((byte*)native.ToPointer() + 14);
			((SimpleDataItem)this.data3).FromNative(data3Ptr, fullNativeSize);			

			IntPtr data4Ptr;
			data4Ptr = new IntPtr((byte*)native.ToPointer() + 16);
			((SimpleDataItem)this.data4).FromNative(data4Ptr, fullNativeSize);			

			IntPtr reservedPtr;
			// reserved is the last byte used. Byte 19 only rounds the record up to 20 bytes.
			reservedPtr = new IntPtr((byte*)native.ToPointer() + 18);
			((SimpleDataItem)this.reserved).FromNative(reservedPtr, fullNativeSize);			

		}
	}

    /// <summary>
    /// Mirrors FromNative's offsets. The skipped bytes 1–3 and 19 are not written, so they keep
    /// whatever the buffer already held.
    /// </summary>
    public override void ToNative(IntPtr native)
    {
		 unsafe
		{
			IntPtr valid_sensor_indicationPtr;
			valid_sensor_indicationPtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.valid_sensor_indication).ToNative(valid_sensor_indicationPtr);			

			IntPtr data_set_time_tagPtr;
			data_set_time_tagPtr = new IntPtr((byte*)native.ToPointer() + 4);
			((SimpleDataItem)this.data_set_time_tag).ToNative(data_set_time_tagPtr);			

			IntPtr odometer_speedPtr;
			odometer_speedPtr = new IntPtr((byte*)native.ToPointer() + 8);
			((SimpleDataItem)this.odometer_speed).ToNative(odometer_speedPtr);			

			IntPtr data1Ptr;
			data1Ptr = new IntPtr((byte*)native.ToPointer() + 10);
			((SimpleDataItem)this.data1).ToNative(data1Ptr);			

			IntPtr data2Ptr;
			data2Ptr = new IntPtr((byte*)native.ToPointer() + 12);
			((SimpleDataItem)this.data2).ToNative(data2Ptr);			

			IntPtr data3Ptr;
			data3Ptr = new IntPtr((byte*)native.ToPointer() + 14);
			((SimpleDataItem)this.data3).ToNative(data3Ptr);			

			IntPtr data4Ptr;
			data4Ptr = new IntPtr((byte*)native.ToPointer() + 16);
			((SimpleDataItem)this.data4).ToNative(data4Ptr);			

			IntPtr reservedPtr;
			reservedPtr = new IntPtr((byte*)native.ToPointer() + 18);
			((SimpleDataItem)this.reserved).ToNative(reservedPtr);			

		}
	}

    public override int GetNativeSize()
    {
        int size = 0;
		// 20 is the reserved field's end (18 + 1 = 19) plus one unused byte. It also matches the
		// enclosing message's 224-byte total of 4 + 11 × 20.
		size = 20;
        return size;        
    }

    
    /// <summary>
    /// All eight fields are read in declaration order through the shared index, including reserved.
    /// The first failure stops the chain.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.valid_sensor_indication).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.data_set_time_tag).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.odometer_speed).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.data1).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.data2).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.data3).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.data4).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.reserved).LoadFromStringList(strings, index);
		return bSuccess;
    }

	/// <summary>
	/// The write order must stay aligned with LoadFromStringList, reserved included, or a reload
	/// assigns strings to the wrong fields.
	/// </summary>
	public override void SaveToStringList(IList<string> strings)
	{
		((SimpleDataItem)this.valid_sensor_indication).SaveToStringList(strings);	
		((SimpleDataItem)this.data_set_time_tag).SaveToStringList(strings);	
		((SimpleDataItem)this.odometer_speed).SaveToStringList(strings);	
		((SimpleDataItem)this.data1).SaveToStringList(strings);	
		((SimpleDataItem)this.data2).SaveToStringList(strings);	
		((SimpleDataItem)this.data3).SaveToStringList(strings);	
		((SimpleDataItem)this.data4).SaveToStringList(strings);	
		((SimpleDataItem)this.reserved).SaveToStringList(strings);	
	}

    /// <summary>
    /// reserved takes part in the comparison, so two records that differ only there are unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
		tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET pObj = obj as tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET;
		if(pObj == null)
		{
			return false;
		}
		bool bEquals = true;
		bEquals = bEquals && this.valid_sensor_indication.Equals(pObj.valid_sensor_indication);
		bEquals = bEquals && this.data_set_time_tag.Equals(pObj.data_set_time_tag);
		bEquals = bEquals && this.odometer_speed.Equals(pObj.odometer_speed);
		bEquals = bEquals && this.data1.Equals(pObj.data1);
		bEquals = bEquals && this.data2.Equals(pObj.data2);
		bEquals = bEquals && this.data3.Equals(pObj.data3);
		bEquals = bEquals && this.data4.Equals(pObj.data4);
		bEquals = bEquals && this.reserved.Equals(pObj.reserved);
		return bEquals;
    }

    /// <summary>
    /// Returns a new list of all eight field objects in declaration order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        IList<BaseDataItem> dataItemList = new List<BaseDataItem>();
        dataItemList.Add(this.valid_sensor_indication);
        dataItemList.Add(this.data_set_time_tag);
        dataItemList.Add(this.odometer_speed);
        dataItemList.Add(this.data1);
        dataItemList.Add(this.data2);
        dataItemList.Add(this.data3);
        dataItemList.Add(this.data4);
        dataItemList.Add(this.reserved);
        return dataItemList;;
    }

	/// <summary>
	/// The stream is read sequentially, so the skipped native bytes play no part here.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.valid_sensor_indication).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.data_set_time_tag).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.odometer_speed).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.data1).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.data2).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.data3).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.data4).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.reserved).LoadFromBinary(stream);
		return bSuccess;
	}

	/// <summary>
	/// Same eight-field order as LoadFromBinary.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		((SimpleDataItem)this.valid_sensor_indication).SaveToBinary(stream);
		((SimpleDataItem)this.data_set_time_tag).SaveToBinary(stream);
		((SimpleDataItem)this.odometer_speed).SaveToBinary(stream);
		((SimpleDataItem)this.data1).SaveToBinary(stream);
		((SimpleDataItem)this.data2).SaveToBinary(stream);
		((SimpleDataItem)this.data3).SaveToBinary(stream);
		((SimpleDataItem)this.data4).SaveToBinary(stream);
		((SimpleDataItem)this.reserved).SaveToBinary(stream);
	}
}


/// <summary>
/// A 4-byte header (type, count, bitmap) followed by room for 11 data-set records, 224 bytes in
/// all.
/// </summary>
[DataItemAttribute("Output Car Bus Data to NAV", "")]
public class tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA : BaseDataItem
{
	[DataItemAttribute("Sensor Data Type", "")]
	public tMIVOMEX_UINT8 sensor_data_type;

	[DataItemAttribute("Number of Valid data sets", "")]
	public tMIVOMEX_UINT8 num_of_data_sets;

	[DataItemAttribute("Reverse Bit Map", "")]
	public tMIVOMEX_UINT16 reverse_bitmap;

	/// <summary>
	/// Holds up to 11 data-set records. It is built around the num_of_data_sets item, not a fixed
	/// count.
	/// </summary>
	public ArrayTypeVariable<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET> data;
	
	/// <summary>
	/// The constructor creates num_of_data_sets before data, so the array receives the same
	/// instance that the loaders later fill. Building data first would hand it null.
	/// </summary>
	public tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA()
	{
        sensor_data_type = new tMIVOMEX_UINT8();
        num_of_data_sets = new tMIVOMEX_UINT8();
        reverse_bitmap = new tMIVOMEX_UINT16();
        // 11 slots times the 20-byte record gives the 220 array bytes counted in GetNativeSize.
        data = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>(11, num_of_data_sets);
	}
    /// <summary>
    /// The header fields come first, so num_of_data_sets is already read from offset 1 by the time
    /// the array is read at offset 4.
    /// </summary>
    public override void FromNative(IntPtr native, int fullNativeSize)
    {
		 unsafe
		{
			IntPtr sensor_data_typePtr;
			sensor_data_typePtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.sensor_data_type).FromNative(sensor_data_typePtr, fullNativeSize);			

			IntPtr num_of_data_setsPtr;
			num_of_data_setsPtr = new IntPtr((byte*)native.ToPointer() + 1);
			((SimpleDataItem)this.num_of_data_sets).FromNative(num_of_data_setsPtr, fullNativeSize);			

			IntPtr reverse_bitmapPtr;
			reverse_bitmapPtr = new IntPtr((byte*)native.ToPointer() + 2);
			((SimpleDataItem)this.reverse_bitmap).FromNative(reverse_bitmapPtr, fullNativeSize);			

			IntPtr dataPtr;
			// reverse_bitmap occupies bytes 2–3, so the array begins at byte 4 with no gap.
			dataPtr = new IntPtr((byte*)native.ToPointer() + 4);
			((ArrayType<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>)this.data).FromNative(dataPtr, fullNativeSize);			

		}
	}

    /// <summary>
    /// num_of_data_sets is written as currently stored. Nothing here recomputes it from the array's
    /// contents.
    /// </summary>
    public override void ToNative(IntPtr native)
    {
		 unsafe
		{
			IntPtr sensor_data_typePtr;
			sensor_data_typePtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.sensor_data_type).ToNative(sensor_data_typePtr);			

			IntPtr num_of_data_setsPtr;
			num_of_data_setsPtr = new IntPtr((byte*)native.ToPointer() + 1);
			((SimpleDataItem)this.num_of_data_sets).ToNative(num_of_data_setsPtr);			

			IntPtr reverse_bitmapPtr;
			reverse_bitmapPtr = new IntPtr((byte*)native.ToPointer() + 2);
			((SimpleDataItem)this.reverse_bitmap).ToNative(reverse_bitmapPtr);			

			IntPtr dataPtr;
			dataPtr = new IntPtr((byte*)native.ToPointer() + 4);
			((ArrayType<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>)this.data).ToNative(dataPtr);			

		}
	}

    /// <summary>
    /// 4 header bytes plus 11 × 20 record bytes: 4 + 220 = 224.
    /// </summary>
    public override int GetNativeSize()
    {
        int size = 0;
		size = 224;
        return size;        
    }

    
    /// <summary>
    /// The count is loaded before the array here too, matching the native and binary readers.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.sensor_data_type).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.num_of_data_sets).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((SimpleDataItem)this.reverse_bitmap).LoadFromStringList(strings, index);
		bSuccess = bSuccess && ((ArrayType<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>)this.data).LoadFromStringList(strings, index);
		return bSuccess;
    }

	public override void SaveToStringList(IList<string> strings)
	{
		((SimpleDataItem)this.sensor_data_type).SaveToStringList(strings);	
		((SimpleDataItem)this.num_of_data_sets).SaveToStringList(strings);	
		((SimpleDataItem)this.reverse_bitmap).SaveToStringList(strings);	
		((ArrayType<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>)this.data).SaveToStringList(strings);	
	}

    /// <summary>
    /// The array is compared through its own Equals, after the three header fields have matched.
    /// </summary>
    public override bool Equals(object obj)
    {
		tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA pObj = obj as tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA;
		if(pObj == null)
		{
			return false;
		}
		bool bEquals = true;
		bEquals = bEquals && this.sensor_data_type.Equals(pObj.sensor_data_type);
		bEquals = bEquals && this.num_of_data_sets.Equals(pObj.num_of_data_sets);
		bEquals = bEquals && this.reverse_bitmap.Equals(pObj.reverse_bitmap);
		bEquals = bEquals && this.data.Equals(pObj.data);
		return bEquals;
    }

    /// <summary>
    /// The array goes in as a single child item, not as its individual records.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        IList<BaseDataItem> dataItemList = new List<BaseDataItem>();
        dataItemList.Add(this.sensor_data_type);
        dataItemList.Add(this.num_of_data_sets);
        dataItemList.Add(this.reverse_bitmap);
        dataItemList.Add(this.data);
        return dataItemList;;
    }

	/// <summary>
	/// The header is read before the array, the same order SaveToBinary writes.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.sensor_data_type).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.num_of_data_sets).LoadFromBinary(stream);
		bSuccess = bSuccess && ((SimpleDataItem)this.reverse_bitmap).LoadFromBinary(stream);
		bSuccess = bSuccess && ((ArrayType<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>)this.data).LoadFromBinary(stream);
		return bSuccess;
	}

	/// <summary>
	/// The count is written before the array, the same order LoadFromBinary reads.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		((SimpleDataItem)this.sensor_data_type).SaveToBinary(stream);
		((SimpleDataItem)this.num_of_data_sets).SaveToBinary(stream);
		((SimpleDataItem)this.reverse_bitmap).SaveToBinary(stream);
		((ArrayType<tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA_SET>)this.data).SaveToBinary(stream);
	}
}


/// <summary>
/// One one-byte field at offset 0, so the native block is 1 byte.
/// </summary>
[DataItemAttribute("GNSS SIF Erase Storage File", "")]
public class tMIVOMEX_MSG_SSB_SIF_PKT_ERASE : BaseDataItem
{
	[DataItemAttribute("NMVID", "Storage Type")]
	public tMIVOMEX_UINT8 NVMID = new tMIVOMEX_UINT8();
	
	public tMIVOMEX_MSG_SSB_SIF_PKT_ERASE()
	{

	}
    /// <summary>
    /// The only field starts at the very beginning of native.
    /// </summary>
    public override void FromNative(IntPtr native, int fullNativeSize)
    {
		 unsafe
		{
			IntPtr NVMIDPtr;
			NVMIDPtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.NVMID).FromNative(NVMIDPtr, fullNativeSize);			

		}
	}

    /// <summary>
    /// Writes that single byte at offset 0.
    /// </summary>
    public override void ToNative(IntPtr native)
    {
		 unsafe
		{
			IntPtr NVMIDPtr;
			NVMIDPtr = new IntPtr(native.ToPointer());
			((SimpleDataItem)this.NVMID).ToNative(NVMIDPtr);			

		}
	}

    /// <summary>
    /// One UINT8 and no padding gives 1.
    /// </summary>
    public override int GetNativeSize()
    {
        int size = 0;
		size = 1;
        return size;        
    }

    
    /// <summary>
    /// With a single field, the result is just that field's load result.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.NVMID).LoadFromStringList(strings, index);
		return bSuccess;
    }

	/// <summary>
	/// Appends only the NVMID entry, which is what LoadFromStringList reads back.
	/// </summary>
	public override void SaveToStringList(IList<string> strings)
	{
		((SimpleDataItem)this.NVMID).SaveToStringList(strings);	
	}

    /// <summary>
    /// Equality depends on NVMID alone, once the type check passes.
    /// </summary>
    public override bool Equals(object obj)
    {
		tMIVOMEX_MSG_SSB_SIF_PKT_ERASE pObj = obj as tMIVOMEX_MSG_SSB_SIF_PKT_ERASE;
		if(pObj == null)
		{
			return false;
		}
		bool bEquals = true;
		bEquals = bEquals && this.NVMID.Equals(pObj.NVMID);
		return bEquals;
    }

    /// <summary>
    /// Returns a new one-element list holding the NVMID field object.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        IList<BaseDataItem> dataItemList = new List<BaseDataItem>();
        dataItemList.Add(this.NVMID);
        return dataItemList;;
    }

	/// <summary>
	/// Reads just the single field from the stream.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		bool bSuccess = true;
		bSuccess = bSuccess && ((SimpleDataItem)this.NVMID).LoadFromBinary(stream);
		return bSuccess;
	}

	/// <summary>
	/// Writes just the single field, matching LoadFromBinary.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		((SimpleDataItem)this.NVMID).SaveToBinary(stream);
	}
}


}
