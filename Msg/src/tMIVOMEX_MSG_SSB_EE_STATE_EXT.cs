/*
 * Converts a 152-byte record between native memory, string lists, binary streams and a child list.
 * The record is made of a nav_system byte, an array of 18 tMIVOMEX_MSG_SSB_EE_STATE entries and a
 * trailing 32-bit reserved word. The array is handled as a single child and is passed whole to
 * each conversion rather than element by element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
  [DataItem("GNSS Extended Ephemeris State", "")]
  public class tMIVOMEX_MSG_SSB_EE_STATE_EXT : BaseDataItem
  {
    /// <summary>
    /// <p>tMIVOMEX_UINT8</p>
    /// </summary>
    [DataItem("Nav System", "")]
    public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>ArrayType[tMIVOMEX_MSG_SSB_EE_STATE]</p>
    /// </summary>
    public ArrayType<tMIVOMEX_MSG_SSB_EE_STATE> ssbMsg = new ArrayType<tMIVOMEX_MSG_SSB_EE_STATE>(18);
    /// <summary>
    /// <p>​tMIVOMEX_UINT32</p>
    /// </summary>
    public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

    public tMIVOMEX_MSG_SSB_EE_STATE_EXT()
    {
    }

    /// <summary>
    /// nav_system sits at offset 0, the array block starts at offset 2, and reserved starts at 148.
    /// No field is given a pointer at offset 1, here or in ToNative.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      nav_system.FromNative(pmp, fullNativeSize);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 2)));
      ssbMsg.FromNative(pmp2, fullNativeSize);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 148)));
      reserved.FromNative(pmp3, fullNativeSize);
    }

    public unsafe override void ToNative(IntPtr native)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      nav_system.ToNative(pmp);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 2)));
      ssbMsg.ToNative(pmp2);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 148)));
      reserved.ToNative(pmp3);
    }

    public override int GetNativeSize()
    {
      // The array spans offsets 2 to 147, and the four-byte reserved word at 148 ends the record
      // at 152.
      return 152;
    }

    /// <summary>
    /// The array reads its own entries through the shared index pointer, between nav_system and
    /// reserved. The load stops at the first part that fails.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (!((SimpleDataItem)nav_system).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!ssbMsg.LoadFromStringList(strings, index))
      {
        return false;
      }
      return ((SimpleDataItem)reserved).LoadFromStringList(strings, index);
    }

    public override void SaveToStringList(IList<string> strings)
    {
      ((SimpleDataItem)nav_system).SaveToStringList(strings);
      ssbMsg.SaveToStringList(strings);
      ((SimpleDataItem)reserved).SaveToStringList(strings);
    }

    /// <summary>
    /// ssbMsg.Equals decides how the 18 entries compare. Null or another type gives false.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_EE_STATE_EXT x = obj as tMIVOMEX_MSG_SSB_EE_STATE_EXT;
      if (x == null)
      {
        return false;
      }
      if (!nav_system.Equals(x.nav_system))
      {
        return false;
      }
      if (!ssbMsg.Equals(x.ssbMsg))
      {
        return false;
      }
      return reserved.Equals(x.reserved);
    }

    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> childList = new List<BaseDataItem>();
      childList.Add(nav_system);
      childList.Add(ssbMsg);
      childList.Add(reserved);
      return childList;
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!nav_system.LoadFromBinary(stream))
      {
        return false;
      }
      if (!ssbMsg.LoadFromBinary(stream))
      {
        return false;
      }
      return reserved.LoadFromBinary(stream);
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      nav_system.SaveToBinary(stream);
      ssbMsg.SaveToBinary(stream);
      reserved.SaveToBinary(stream);
    }
  }
}
