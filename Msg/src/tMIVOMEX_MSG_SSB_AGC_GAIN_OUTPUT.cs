/*
 * Maps an eight-byte message, two gain bytes followed by six reserved bytes, between a native
 * memory block, a list of strings, a binary stream and a child list for display. Every conversion
 * walks the eight fields in one fixed order, agc_gain0 first and reserved7 last, so the byte
 * offsets in FromNative and ToNative, the string order and the binary order all line up. The field
 * initializers create each child, so no member is null when a load method runs. Loading overwrites
 * those children in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
  /// <summary>
  /// Each of the eight members is a single tMIVOMEX_UINT8, and the native offsets used below step
  /// by one byte from 0 to 7.
  /// </summary>
  [DataItem("AGC Gain", "")]
  public class tMIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT : BaseDataItem
  {
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// </summary>
    [DataItem("AGC Gain", "")]
    public tMIVOMEX_UINT8 agc_gain0 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// </summary>
    [DataItem("Reserved1", "")]
    public tMIVOMEX_UINT8 agc_gain1 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* reserved</p>
    /// </summary>
    [DataItem("Reserved2", "reserved")]
    public tMIVOMEX_UINT8 reserved2 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* reserved</p>
    /// </summary>
    [DataItem("Reserved3", "reserved")]
    public tMIVOMEX_UINT8 reserved3 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* reserved</p>
    /// </summary>
    [DataItem("Reserved4", "reserved")]
    public tMIVOMEX_UINT8 reserved4 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* reserved</p>
    /// </summary>
    [DataItem("Reserved5", "reserved")]
    public tMIVOMEX_UINT8 reserved5 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* reserved</p>
    /// </summary>
    [DataItem("Reserved6", "reserved")]
    public tMIVOMEX_UINT8 reserved6 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* reserved</p>
    /// </summary>
    [DataItem("Reserved7", "reserved")]
    public tMIVOMEX_UINT8 reserved7 = new tMIVOMEX_UINT8();

    public tMIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT()
    {
    }

    /// <summary>
    /// Reads each field from native plus its byte offset: agc_gain0 at 0, agc_gain1 at 1, and
    /// reserved2 through reserved7 at 2 through 7. The pointer is cast to byte* so that +1 means
    /// one byte. fullNativeSize is handed through unchanged to every child rather than being
    /// reduced to that child's own size.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      agc_gain0.FromNative(pmp, fullNativeSize);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 1)));
      agc_gain1.FromNative(pmp2, fullNativeSize);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 2)));
      reserved2.FromNative(pmp3, fullNativeSize);
      IntPtr pmp4 = new IntPtr(((void*)((byte*)native.ToPointer() + 3)));
      reserved3.FromNative(pmp4, fullNativeSize);
      IntPtr pmp5 = new IntPtr(((void*)((byte*)native.ToPointer() + 4)));
      reserved4.FromNative(pmp5, fullNativeSize);
      IntPtr pmp6 = new IntPtr(((void*)((byte*)native.ToPointer() + 5)));
      reserved5.FromNative(pmp6, fullNativeSize);
      IntPtr pmp7 = new IntPtr(((void*)((byte*)native.ToPointer() + 6)));
      reserved6.FromNative(pmp7, fullNativeSize);
      IntPtr pmp8 = new IntPtr(((void*)((byte*)native.ToPointer() + 7)));
      reserved7.FromNative(pmp8, fullNativeSize);
    }

    /// <summary>
    /// Writes the fields back at the same offsets FromNative reads, so a block written here and
    /// read back gives equal fields. Nothing checks bounds, so the caller must supply at least
    /// GetNativeSize() bytes.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      agc_gain0.ToNative(pmp);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 1)));
      agc_gain1.ToNative(pmp2);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 2)));
      reserved2.ToNative(pmp3);
      IntPtr pmp4 = new IntPtr(((void*)((byte*)native.ToPointer() + 3)));
      reserved3.ToNative(pmp4);
      IntPtr pmp5 = new IntPtr(((void*)((byte*)native.ToPointer() + 4)));
      reserved4.ToNative(pmp5);
      IntPtr pmp6 = new IntPtr(((void*)((byte*)native.ToPointer() + 5)));
      reserved5.ToNative(pmp6);
      IntPtr pmp7 = new IntPtr(((void*)((byte*)native.ToPointer() + 6)));
      reserved6.ToNative(pmp7);
      IntPtr pmp8 = new IntPtr(((void*)((byte*)native.ToPointer() + 7)));
      reserved7.ToNative(pmp8);
    }

    public override int GetNativeSize()
    {
      // Eight one-byte fields at offsets 0 to 7 give 8 bytes. If a field is added or resized, this
      // value and every offset in FromNative and ToNative must change together.
      return 8;
    }

    /// <summary>
    /// Loads the fields in declaration order through one shared index pointer, so any position one
    /// child leaves in *index is where the next child starts. It stops at the first child that
    /// returns false. Children loaded before that point keep their new values, and the rest keep
    /// their old ones.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (!((SimpleDataItem)agc_gain0).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)agc_gain1).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved2).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved3).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved4).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved5).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved6).LoadFromStringList(strings, index))
      {
        return false;
      }
      return ((SimpleDataItem)reserved7).LoadFromStringList(strings, index);
    }

    /// <summary>
    /// Appends the fields in the same order LoadFromStringList consumes them, which lets a saved
    /// list be read back into this type.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
      ((SimpleDataItem)agc_gain0).SaveToStringList(strings);
      ((SimpleDataItem)agc_gain1).SaveToStringList(strings);
      ((SimpleDataItem)reserved2).SaveToStringList(strings);
      ((SimpleDataItem)reserved3).SaveToStringList(strings);
      ((SimpleDataItem)reserved4).SaveToStringList(strings);
      ((SimpleDataItem)reserved5).SaveToStringList(strings);
      ((SimpleDataItem)reserved6).SaveToStringList(strings);
      ((SimpleDataItem)reserved7).SaveToStringList(strings);
    }

    /// <summary>
    /// Returns false for null or for an object that is not this type. Otherwise it compares field
    /// by field and stops at the first difference.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT x = obj as tMIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT;
      if (x == null)
      {
        return false;
      }
      if (!agc_gain0.Equals(x.agc_gain0))
      {
        return false;
      }
      if (!agc_gain1.Equals(x.agc_gain1))
      {
        return false;
      }
      if (!reserved2.Equals(x.reserved2))
      {
        return false;
      }
      if (!reserved3.Equals(x.reserved3))
      {
        return false;
      }
      if (!reserved4.Equals(x.reserved4))
      {
        return false;
      }
      if (!reserved5.Equals(x.reserved5))
      {
        return false;
      }
      if (!reserved6.Equals(x.reserved6))
      {
        return false;
      }
      return reserved7.Equals(x.reserved7);
    }

    /// <summary>
    /// Builds a new list on each call that holds the very instances the fields refer to, in
    /// declaration order, so edits made through the list change this object.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> childList = new List<BaseDataItem>();
      childList.Add(agc_gain0);
      childList.Add(agc_gain1);
      childList.Add(reserved2);
      childList.Add(reserved3);
      childList.Add(reserved4);
      childList.Add(reserved5);
      childList.Add(reserved6);
      childList.Add(reserved7);
      return childList;
    }

    /// <summary>
    /// Reads the fields from the stream in the order SaveToBinary writes them, and returns false as
    /// soon as one child fails.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!agc_gain0.LoadFromBinary(stream))
      {
        return false;
      }
      if (!agc_gain1.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved2.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved3.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved4.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved5.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved6.LoadFromBinary(stream))
      {
        return false;
      }
      return reserved7.LoadFromBinary(stream);
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      agc_gain0.SaveToBinary(stream);
      agc_gain1.SaveToBinary(stream);
      reserved2.SaveToBinary(stream);
      reserved3.SaveToBinary(stream);
      reserved4.SaveToBinary(stream);
      reserved5.SaveToBinary(stream);
      reserved6.SaveToBinary(stream);
      reserved7.SaveToBinary(stream);
    }
  }
}
