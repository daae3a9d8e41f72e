/*
 * Holds three signed byte values that ask to start, stop or dump a table. It converts them between
 * a native buffer, a string list and a binary stream. Every method processes Start, Stop and Dump
 * in that order. In native form they are packed as consecutive bytes 0, 1 and 2, for a total size
 * of 3.
 */
namespace Msg
{
using System;
using System.Runtime.InteropServices;

[DataItemAttribute("Start/Stop filling TSX Table, Dump Table (Frac-N)", "")]
public class tMIVOMEX_MSG_SSB_XO_FILL_TABLE_DATA_IN : BaseDataItem
{
    [DataItemAttribute("Start", "")]
    public tMIVOMEX_INT8 Start = new tMIVOMEX_INT8();
    [DataItemAttribute("Stop", "")]
    public tMIVOMEX_INT8 Stop = new tMIVOMEX_INT8();
    [DataItemAttribute("Dump", "")]
    public tMIVOMEX_INT8 Dump = new tMIVOMEX_INT8();

    /// <summary>
    /// Start, Stop and Dump each read one byte, at base + 0, base + 1 and base + 2. The offsets are
    /// absolute, so if a field is added or resized they must change together with ToNative and
    /// GetNativeSize.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        Start.FromNative(native_iter, fullNativeSize);  
        native_iter = new IntPtr((byte*)native.ToPointer() + 1);
        Stop.FromNative(native_iter, fullNativeSize);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 2);
        Dump.FromNative(native_iter, fullNativeSize);   
    }
            
    /// <summary>
    /// Uses the same three offsets as FromNative, so the native byte order is Start, Stop, Dump in
    /// both directions.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        Start.ToNative(native_iter);    
        native_iter = new IntPtr((byte*)native.ToPointer() + 1);
        Stop.ToNative(native_iter); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 2);
        Dump.ToNative(native_iter); 
    }

    /// <summary>
    /// Three one-byte fields with no gaps give 3. Any buffer passed to ToNative needs at least this
    /// many bytes, because Dump is placed at offset 2.
    /// </summary>
    public override int GetNativeSize()
    {
        return 3;
    }

    /// <summary>
    /// Stops at the first field that fails. Because Start, Stop and Dump share the index pointer, a
    /// failure in Stop leaves Start already loaded and Dump untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
    {
        if (!Start.LoadFromStringList(strings, index))
            return false;
        if (!Stop.LoadFromStringList(strings, index))
            return false;
        if (!Dump.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
    {
        Start.SaveToStringList(strings);
        Stop.SaveToStringList(strings);
        Dump.SaveToStringList(strings);
    }

    /// <summary>
    /// Returns true only when obj is this type or a subclass and all three values match. The Object
    /// cast keeps the null test a reference comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        tMIVOMEX_MSG_SSB_XO_FILL_TABLE_DATA_IN dataItem = obj as tMIVOMEX_MSG_SSB_XO_FILL_TABLE_DATA_IN;
        if((Object)dataItem == null)
            return false;
        if (!Start.Equals(dataItem.Start))
            return false;
        if (!Stop.Equals(dataItem.Stop))
            return false;
        if (!Dump.Equals(dataItem.Dump))
            return false;
        return true;
    }

    public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
    {
        System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
        list.Add(Start);
        list.Add(Stop);
        list.Add(Dump);
        return list;
    }

    /// <summary>
    /// Reads Start, Stop and Dump in the order SaveToBinary writes them. Any failure returns false
    /// without reading further.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if(!Start.LoadFromBinary(stream))
            return false;
        if(!Stop.LoadFromBinary(stream))
            return false;
        if(!Dump.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        Start.SaveToBinary(stream);
        Stop.SaveToBinary(stream);
        Dump.SaveToBinary(stream);
    }

}
}
