/*
 * Maps a fixed six-byte native structure of three unsigned 16-bit values to managed fields and
 * back, and also loads and saves them as a list of strings or a binary stream, compares two
 * instances and lists the fields as children. Every path handles the fields in one fixed order:
 * gpio_to_set, then gpio_mode, then gpio_state. That order must stay the same across the native,
 * string and binary methods, because each reader expects the fields in the order its writer emits
 * them. Loading returns false as soon as any field fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace Msg
{
  
  /// <summary>GPIO Mode Set
  /// 
  /// </summary>
  [DataItemAttribute("GPIO Mode Set", "")]
  public class tMIVOMEX_MSG_SSB_GPIO_MODE_SET : BaseDataItem 
  {
    /// <summary>
    /// The three fields are packed back to back with no padding, at byte offsets 0, 2 and 4, which
    /// is why GetNativeSize reports 6.
    /// </summary>
    [DataItemAttribute("GPIO_TO_SET",@"GPIO0 - bit 0, GPIO1 - bit 1,... ;")]
    public @tMIVOMEX_UINT16 gpio_to_set = new tMIVOMEX_UINT16();
    [DataItemAttribute("GPIO_MODE",@"GPIO0 - bit 0, GPIO1 - bit 1,... ;")]
    public @tMIVOMEX_UINT16 gpio_mode = new tMIVOMEX_UINT16();
    [DataItemAttribute("GPIO_STATE",@"GPIO0 - bit 0, GPIO1 - bit 1,... ;")]
    public @tMIVOMEX_UINT16 gpio_state = new tMIVOMEX_UINT16();

    /// <summary>
    /// Constructor
    /// </summary>
    public tMIVOMEX_MSG_SSB_GPIO_MODE_SET()
    {
    }
      
    /// <summary>
    /// Populate from native buffer
    /// </summary>
    /// <param name="native">native buffer to load from</param>
    /// <param name="fullNativeSize">Full size of `native` buffer</param>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      // Each child is given fullNativeSize, the size of the whole buffer, not the bytes left after
      // its own offset; gpio_state, for example, starts 4 bytes in but still receives the full
      // length.
      IntPtr _pgpio_to_set = new IntPtr(native.ToPointer());
      gpio_to_set.FromNative(_pgpio_to_set, fullNativeSize);
      IntPtr _pgpio_mode = new IntPtr((byte *)native.ToPointer() + 2);
      gpio_mode.FromNative(_pgpio_mode, fullNativeSize);
      IntPtr _pgpio_state = new IntPtr((byte *)native.ToPointer() + 4);
      gpio_state.FromNative(_pgpio_state, fullNativeSize);
    }
    /// <summary>
    /// Push data to native buffer.
    /// </summary>
    /// <param name="native">Pointer to native buffer</param>
    public unsafe override void ToNative(IntPtr native)
    {
      // No size is passed in, so the caller must supply at least GetNativeSize() bytes, 6, of
      // writable memory at native.
      IntPtr _pgpio_to_set = new IntPtr(native.ToPointer());
      gpio_to_set.ToNative(_pgpio_to_set);
      IntPtr _pgpio_mode = new IntPtr((byte *)native.ToPointer() + 2);
      gpio_mode.ToNative(_pgpio_mode);
      IntPtr _pgpio_state = new IntPtr((byte *)native.ToPointer() + 4);
      gpio_state.ToNative(_pgpio_state);
    }
    public unsafe override Int32 GetNativeSize()
    {
      // 3 fields × 2 bytes = 6. This must change whenever a field or offset above changes, or
      // callers will allocate a buffer of the wrong size.
      return 6;
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      // index is a shared cursor that each child reads from and moves on. A failing field returns
      // false at once, and fields already loaded before it keep their new values.
      if(!gpio_to_set.LoadFromStringList(strings, index)) return false; //GPIO_TO_SET
      if(!gpio_mode.LoadFromStringList(strings, index)) return false; //GPIO_MODE
      if(!gpio_state.LoadFromStringList(strings, index)) return false; //GPIO_STATE
      return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
      gpio_to_set.SaveToStringList(strings); //GPIO_TO_SET
      gpio_mode.SaveToStringList(strings); //GPIO_MODE
      gpio_state.SaveToStringList(strings); //GPIO_STATE
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_GPIO_MODE_SET source = obj as tMIVOMEX_MSG_SSB_GPIO_MODE_SET;
      if(source == null) return false;
      // Fields are compared in layout order and the first mismatch ends the check; a null or
      // differently typed obj has already returned false.
      if(!gpio_to_set.Equals(source.gpio_to_set)) return false;
      if(!gpio_mode.Equals(source.gpio_mode)) return false;
      if(!gpio_state.Equals(source.gpio_state)) return false;
      return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        // A new list is built on each call, in the same order as the native layout.
        List<BaseDataItem> ret = new List<BaseDataItem>();
        ret.Add(gpio_to_set);
        ret.Add(gpio_mode);
        ret.Add(gpio_state);
        return ret;
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      // This must read in exactly the order SaveToBinary writes, since the stream has no field
      // tags to realign on.
      if(!gpio_to_set.LoadFromBinary(stream)) return false;
      if(!gpio_mode.LoadFromBinary(stream)) return false;
      if(!gpio_state.LoadFromBinary(stream)) return false;
      return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      gpio_to_set.SaveToBinary(stream);
      gpio_mode.SaveToBinary(stream);
      gpio_state.SaveToBinary(stream);
    }
  }
}
#pragma warning restore 1591
