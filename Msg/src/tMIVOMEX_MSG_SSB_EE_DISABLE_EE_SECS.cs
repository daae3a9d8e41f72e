/*
 * Wraps a single unsigned 32-bit count of seconds as a test-mode configuration message. It moves
 * that value between a native buffer, a list of strings and a binary stream. Every conversion
 * delegates to the one num_secs field, so the native form is just that value at offset 0.
 */
namespace Msg
{
using System;
using System.Runtime.InteropServices;

[DataItemAttribute("Test Mode Configuration Request - SSB_EE_DISABLE_EE_SECS", "")]
public class tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS : BaseDataItem
{
    [DataItemAttribute("Time", "Number of seconds to wait before disabling CGEE generation")]
    public tMIVOMEX_UINT32 num_secs = new tMIVOMEX_UINT32(); 

    /// <summary>
    /// Reads num_secs straight from the start of the buffer with no offset, and passes
    /// fullNativeSize to the field unchanged.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        num_secs.FromNative(native_iter, fullNativeSize);   
    }
            
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        num_secs.ToNative(native_iter); 
    }

    /// <summary>
    /// 4 is the width of the one 32-bit field at offset 0, so a buffer of this size covers
    /// everything ToNative places.
    /// </summary>
    public override int GetNativeSize()
    {
        return 4;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
    {
        if(num_secs.LoadFromStringList(strings, index))
            return true;
        return false;
    }

    public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
    {
        num_secs.SaveToStringList(strings);
    }

    /// <summary>
    /// Returns true only when obj is this type or a subclass and the two num_secs values compare
    /// equal, because the as cast yields null for any other type. The cast to Object makes the null
    /// test a plain reference check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS dataItem = obj as tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS;
        if((Object)dataItem == null)
            return false;
        if(num_secs.Equals(dataItem.num_secs))
            return true;
        return false;
    }

    public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
    {
        System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
        list.Add(num_secs);
        return list;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if(num_secs.LoadFromBinary(stream))
            return true;
        return false;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        num_secs.SaveToBinary(stream);
    }

}
}
