/*
 * Carries a hardware configuration reply made of three unsigned bytes and one unsigned 32-bit
 * word. It converts the reply between a native buffer, a string list and a binary stream. Every
 * method visits the four fields in declaration order, which keeps the output of SaveToStringList
 * or SaveToBinary readable by the matching Load method. In native form the fields sit at fixed
 * offsets 0, 1, 4 and 8 inside a 12-byte block, while the string and binary forms take the fields
 * one after another with no offsets applied by this class.
 */
namespace Msg
{
using System;
using System.Runtime.InteropServices;

[DataItemAttribute("HW Config Response", "")]
public class tMIVOMEX_MSG_SSB_HW_CONFIG_RSP : BaseDataItem
{
    [DataItemAttribute("HW_CONFIG", "Hardware configuration information")]
    public tMIVOMEX_UINT8 hw_config_msg = new tMIVOMEX_UINT8();
    [DataItemAttribute("NOMINAL_FREQ", "Nominal CP Frequency  [39:32]")]
    public tMIVOMEX_UINT8 nominal_freq_high = new tMIVOMEX_UINT8();
    [DataItemAttribute("NW_ENHANCE_TYPE", "[31:00]")]
    public tMIVOMEX_UINT32 nominal_freq_low = new tMIVOMEX_UINT32();
    [DataItemAttribute("", "Network Enhancement Type")]
    public tMIVOMEX_UINT8 nw_enhance_type = new tMIVOMEX_UINT8(); 

    /// <summary>
    /// Each pointer is the original native base plus a fixed byte offset rather than a step from
    /// the previous iterator, so the offsets are absolute. Byte 0 is hw_config_msg, byte 1 is
    /// nominal_freq_high, bytes 4 to 7 are nominal_freq_low and byte 8 is nw_enhance_type. No field
    /// is read from bytes 2, 3 or 9 to 11.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        hw_config_msg.FromNative(native_iter, fullNativeSize);  
        native_iter = new IntPtr((byte*)native.ToPointer() + 1);
        nominal_freq_high.FromNative(native_iter, fullNativeSize);  
        native_iter = new IntPtr((byte*)native.ToPointer() + 4);
        nominal_freq_low.FromNative(native_iter, fullNativeSize);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 8);
        nw_enhance_type.FromNative(native_iter, fullNativeSize);    
    }
            
    /// <summary>
    /// Uses exactly the offsets FromNative reads, so any change to one offset has to be made in
    /// both methods and checked against GetNativeSize.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        hw_config_msg.ToNative(native_iter);    
        native_iter = new IntPtr((byte*)native.ToPointer() + 1);
        nominal_freq_high.ToNative(native_iter);    
        native_iter = new IntPtr((byte*)native.ToPointer() + 4);
        nominal_freq_low.ToNative(native_iter); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 8);
        nw_enhance_type.ToNative(native_iter);  
    }

    /// <summary>
    /// 12 is the 9 bytes the fields reach, rounded up to a multiple of 4. The last field starts at
    /// offset 8, which leaves three trailing bytes that no field occupies.
    /// </summary>
    public override int GetNativeSize()
    {
        return 12;
    }

    /// <summary>
    /// Loads the fields in declaration order through the shared index pointer, so any entries one
    /// field consumes are skipped by the next. The first failure returns false at once, leaving
    /// later fields unchanged and earlier ones already overwritten.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
    {
        if (!hw_config_msg.LoadFromStringList(strings, index))
            return false;
        if (!nominal_freq_high.LoadFromStringList(strings, index))
            return false;
        if (!nominal_freq_low.LoadFromStringList(strings, index))
            return false;
        if (!nw_enhance_type.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
    {
        hw_config_msg.SaveToStringList(strings);
        nominal_freq_high.SaveToStringList(strings);
        nominal_freq_low.SaveToStringList(strings);
        nw_enhance_type.SaveToStringList(strings);
    }

    /// <summary>
    /// Counts as equal only to an object of this type or a subclass whose four fields all compare
    /// equal. It stops at the first mismatch.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        tMIVOMEX_MSG_SSB_HW_CONFIG_RSP dataItem = obj as tMIVOMEX_MSG_SSB_HW_CONFIG_RSP;
        if((Object)dataItem == null)
            return false;
        if (!hw_config_msg.Equals(dataItem.hw_config_msg))
            return false;
        if (!nominal_freq_high.Equals(dataItem.nominal_freq_high))
            return false;
        if (!nominal_freq_low.Equals(dataItem.nominal_freq_low))
            return false;
        if (!nw_enhance_type.Equals(dataItem.nw_enhance_type))
            return false;
        return true;
    }

    public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
    {
        System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
        list.Add(hw_config_msg);
        list.Add(nominal_freq_high);
        list.Add(nominal_freq_low);
        list.Add(nw_enhance_type);
        return list;
    }

    /// <summary>
    /// Reads the fields one after another from the stream, in the same order SaveToBinary writes
    /// them. Like the string loader, it stops and reports false at the first field that fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if(!hw_config_msg.LoadFromBinary(stream))
            return false;
        if(!nominal_freq_high.LoadFromBinary(stream))
            return false;
        if(!nominal_freq_low.LoadFromBinary(stream))
            return false;
        if(!nw_enhance_type.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        hw_config_msg.SaveToBinary(stream);
        nominal_freq_high.SaveToBinary(stream);
        nominal_freq_low.SaveToBinary(stream);
        nw_enhance_type.SaveToBinary(stream);
    }

}
}
