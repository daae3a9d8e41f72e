/*
 * Converts one 24-byte record of GPS time, clock and temperature fields to and from unmanaged
 * memory, a list of strings, a binary stream and a list of child items. Every method visits the
 * eleven fields in the same fixed order, from gpsTOW through reserved3. FromNative and ToNative
 * place each field at a hard-coded byte offset, while the string and binary paths read or write
 * the fields one after another. Saved data loads back correctly only while the save and load
 * methods keep that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{

/// <summary>
/// The name applies to the whole record; each field carries its own attribute with a name and a
/// description.
/// </summary>
[DataItemAttribute("Temperature Value Output", "")]
public class tMIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE : BaseDataItem
{
    /// <summary>
    /// Nothing to do here, because each field is created by its own initializer, so a new record
    /// holds default-constructed field values.
    /// </summary>
    public tMIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE()
    {
    }

    /// <summary>
    /// Stored at byte offset 0 of the native record and occupies the bytes up to offset 3.
    /// </summary>
    [DataItemAttribute("GPS Tow", "GPS TOW (milliseconds)")]
    public tMIVOMEX_UINT32 gpsTOW = new tMIVOMEX_UINT32();
    
    /// <summary>
    /// Stored at byte offset 4, so it takes the two bytes before timeStatus at offset 6.
    /// </summary>
    [DataItemAttribute("GPS Week", "GPS Week (weeks)")]
    public tMIVOMEX_UINT16 gpsWeek = new tMIVOMEX_UINT16();
    
    [DataItemAttribute("Time Status", "GPS Time Status")]
    public tMIVOMEX_UINT8 timeStatus = new tMIVOMEX_UINT8();
    
    /// <summary>
    /// A signed byte at offset 7, directly after the unsigned time status at offset 6.
    /// </summary>
    [DataItemAttribute("Clock Offset", "Clock UTC offset (s)")]
    public tMIVOMEX_INT8 clockOffset = new tMIVOMEX_INT8();
    
    /// <summary>
    /// Offset 8. This field and the next two sit at 8, 12 and 16, four bytes apart.
    /// </summary>
    [DataItemAttribute("Clock Drift", "Clock drift (Hz)")]
    public tMIVOMEX_INT32 clockDrift = new tMIVOMEX_INT32();
    
    [DataItemAttribute("Clock Drift Uncertainty", "Clock drift uncertainty (Hz)")]
    public tMIVOMEX_INT32 clockDriftUnc = new tMIVOMEX_INT32();
    
    [DataItemAttribute("Clock Bias", "Clock bias (nanoseconds)")]
    public tMIVOMEX_INT32 clockBias = new tMIVOMEX_INT32();
    
    /// <summary>
    /// Kept as the raw byte at offset 20, and nothing in this class scales it. Going by its
    /// description, a raw value of 40 would read as 40 × 0.546875 = 21.875 °C.
    /// </summary>
    [DataItemAttribute("Temperature", "TR temperature value in T units (0.546875C)")]
    public tMIVOMEX_UINT8 tempRec = new tMIVOMEX_UINT8();
    
    /// <summary>
    /// The three reserved bytes at offsets 21, 22 and 23 fill the record out to 24 bytes. They are
    /// still copied, loaded, saved and compared like every other field.
    /// </summary>
    [DataItemAttribute("Reserved1", "")]
    public tMIVOMEX_UINT8 reserved1 = new tMIVOMEX_UINT8();
    
    [DataItemAttribute("Reserved2", "")]
    public tMIVOMEX_UINT8 reserved2 = new tMIVOMEX_UINT8();
    
    [DataItemAttribute("Reserved3", "")]
    public tMIVOMEX_UINT8 reserved3 = new tMIVOMEX_UINT8();
    
    /// <summary>
    /// Reads each field from its fixed offset in the native block. fullNativeSize is passed
    /// unchanged to every field.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        // gpsTOW starts at offset 0, so it reads from the base address itself.
        IntPtr intPtr = new IntPtr(native.ToPointer());
        
        gpsTOW.FromNative(intPtr, fullNativeSize);
        
        // The offset is the sum of the sizes of the fields before this one, 4 bytes of gpsTOW.
        // Moving or resizing any field means changing every later offset here and in ToNative
        // alike.
        IntPtr gpsWeekPtr = new IntPtr((byte*)native.ToPointer() + 4);
        gpsWeek.FromNative(gpsWeekPtr, fullNativeSize);
        
        IntPtr timeStatusPtr = new IntPtr((byte*)native.ToPointer() + 6);
        timeStatus.FromNative(timeStatusPtr, fullNativeSize);
        
        IntPtr clockOffsetPtr = new IntPtr((byte*)native.ToPointer() + 7);
        clockOffset.FromNative(clockOffsetPtr, fullNativeSize);
        
        IntPtr clockDriftPtr = new IntPtr((byte*)native.ToPointer() + 8);
        clockDrift.FromNative(clockDriftPtr, fullNativeSize);
        
        IntPtr clockDriftUncPtr = new IntPtr((byte*)native.ToPointer() + 12);
        clockDriftUnc.FromNative(clockDriftUncPtr, fullNativeSize);
        
        IntPtr clockBiasPtr = new IntPtr((byte*)native.ToPointer() + 16);
        clockBias.FromNative(clockBiasPtr, fullNativeSize);
        
        IntPtr tempRecPtr = new IntPtr((byte*)native.ToPointer() + 20);
        tempRec.FromNative(tempRecPtr, fullNativeSize);
        
        IntPtr reserved1Ptr = new IntPtr((byte*)native.ToPointer() + 21);
        reserved1.FromNative(reserved1Ptr, fullNativeSize);
        
        IntPtr reserved2Ptr = new IntPtr((byte*)native.ToPointer() + 22);
        reserved2.FromNative(reserved2Ptr, fullNativeSize);
        
        IntPtr reserved3Ptr = new IntPtr((byte*)native.ToPointer() + 23);
        reserved3.FromNative(reserved3Ptr, fullNativeSize);
    }

    /// <summary>
    /// Writes each field at the same offsets FromNative reads, up to offset 23, so the target
    /// memory must hold at least the GetNativeSize bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr intPtr = new IntPtr(native.ToPointer());
        
        gpsTOW.ToNative(intPtr);
        
        IntPtr gpsWeekPtr = new IntPtr((byte*)native.ToPointer() + 4);
        gpsWeek.ToNative(gpsWeekPtr);
        
        IntPtr timeStatusPtr = new IntPtr((byte*)native.ToPointer() + 6);
        timeStatus.ToNative(timeStatusPtr);
        
        IntPtr clockOffsetPtr = new IntPtr((byte*)native.ToPointer() + 7);
        clockOffset.ToNative(clockOffsetPtr);
        
        IntPtr clockDriftPtr = new IntPtr((byte*)native.ToPointer() + 8);
        clockDrift.ToNative(clockDriftPtr);
        
        IntPtr clockDriftUncPtr = new IntPtr((byte*)native.ToPointer() + 12);
        clockDriftUnc.ToNative(clockDriftUncPtr);
        
        IntPtr clockBiasPtr = new IntPtr((byte*)native.ToPointer() + 16);
        clockBias.ToNative(clockBiasPtr);
        
        IntPtr tempRecPtr = new IntPtr((byte*)native.ToPointer() + 20);
        tempRec.ToNative(tempRecPtr);
        
        IntPtr reserved1Ptr = new IntPtr((byte*)native.ToPointer() + 21);
        reserved1.ToNative(reserved1Ptr);
        
        IntPtr reserved2Ptr = new IntPtr((byte*)native.ToPointer() + 22);
        reserved2.ToNative(reserved2Ptr);
        
        IntPtr reserved3Ptr = new IntPtr((byte*)native.ToPointer() + 23);
        reserved3.ToNative(reserved3Ptr);
    }

    /// <summary>
    /// 24 is one past the last reserved byte at offset 23. It has to change together with the
    /// offsets in FromNative and ToNative.
    /// </summary>
    public override int GetNativeSize()
    {
        return 24;
    }
    
    /// <summary>
    /// Fields read in declaration order. Each field gets the same index pointer, so the position
    /// one field leaves is where the next starts. On the first failure the method returns false,
    /// and fields loaded before that point keep their new values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!gpsTOW.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!gpsWeek.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!timeStatus.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!clockOffset.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!clockDrift.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!clockDriftUnc.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!clockBias.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!tempRec.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!reserved1.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        if (!reserved2.LoadFromStringList(strings, index))
        {
            return false;
        }
        
        // The last field's result becomes the method's result, so true means all eleven fields
        // loaded.
        return reserved3.LoadFromStringList(strings, index);
    }

    /// <summary>
    /// Appends the fields in the order LoadFromStringList reads them back.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        gpsTOW.SaveToStringList(strings);
        gpsWeek.SaveToStringList(strings);
        timeStatus.SaveToStringList(strings);
        clockOffset.SaveToStringList(strings);
        clockDrift.SaveToStringList(strings);
        clockDriftUnc.SaveToStringList(strings);
        clockBias.SaveToStringList(strings);
        tempRec.SaveToStringList(strings);
        reserved1.SaveToStringList(strings);
        reserved2.SaveToStringList(strings);
        reserved3.SaveToStringList(strings);
    }

    /// <summary>
    /// Two records are equal only when all eleven fields are equal. The check stops at the first
    /// field that differs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        tMIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE other;
        
        // The as cast yields null for a null argument or one of another type, and either case
        // returns false.
        other = (obj as tMIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE);
        if (other == null)
        {
            return false;
        }
        
        if (!gpsTOW.Equals(other.gpsTOW))
        {
            return false;
        }
        
        if (!gpsWeek.Equals(other.gpsWeek))
        {
            return false;
        }
        
        if (!timeStatus.Equals(other.timeStatus))
        {
            return false;
        }
        
        if (!clockOffset.Equals(other.clockOffset))
        {
            return false;
        }
        
        if (!clockDrift.Equals(other.clockDrift))
        {
            return false;
        }
        
        if (!clockDriftUnc.Equals(other.clockDriftUnc))
        {
            return false;
        }
        
        if (!clockBias.Equals(other.clockBias))
        {
            return false;
        }
        
        if (!tempRec.Equals(other.tempRec))
        {
            return false;
        }
        
        if (!reserved1.Equals(other.reserved1))
        {
            return false;
        }
        
        if (!reserved2.Equals(other.reserved2))
        {
            return false;
        }
        
        return reserved3.Equals(other.reserved3);
    }

    /// <summary>
    /// Builds a fresh list on each call, holding the field items in declaration order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        List<BaseDataItem> list;
        
        list = (new List<BaseDataItem>());
        
        BaseDataItem item;
        
        item = gpsTOW;
        list.Add(item);
        
        item = gpsWeek;
        list.Add(item);
        
        item = timeStatus;
        list.Add(item);
        
        item = clockOffset;
        list.Add(item);
        
        item = clockDrift;
        list.Add(item);
        
        item = clockDriftUnc;
        list.Add(item);
        
        item = clockBias;
        list.Add(item);
        
        item = tempRec;
        list.Add(item);
        
        item = reserved1;
        list.Add(item);
        
        item = reserved2;
        list.Add(item);
        
        item = reserved3;
        list.Add(item);
        
        return list;
    }

    /// <summary>
    /// Reads the fields from the stream in sequence with no offsets, in the order SaveToBinary
    /// writes them. It returns false at the first field that fails, leaving later fields unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!gpsTOW.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!gpsWeek.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!timeStatus.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!clockOffset.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!clockDrift.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!clockDriftUnc.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!clockBias.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!tempRec.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!reserved1.LoadFromBinary(stream))
        {
            return false;
        }
        
        if (!reserved2.LoadFromBinary(stream))
        {
            return false;
        }
        
        return reserved3.LoadFromBinary(stream);
    }
    
    /// <summary>
    /// Writes the fields in the same order LoadFromBinary expects, so changing one order without
    /// the other breaks reading back.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        gpsTOW.SaveToBinary(stream);
        gpsWeek.SaveToBinary(stream);
        timeStatus.SaveToBinary(stream);
        clockOffset.SaveToBinary(stream);
        clockDrift.SaveToBinary(stream);
        clockDriftUnc.SaveToBinary(stream);
        clockBias.SaveToBinary(stream);
        tempRec.SaveToBinary(stream);
        reserved1.SaveToBinary(stream);
        reserved2.SaveToBinary(stream);
        reserved3.SaveToBinary(stream);
    }
    
}
}
