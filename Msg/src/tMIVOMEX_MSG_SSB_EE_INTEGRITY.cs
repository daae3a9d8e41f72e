/*
 * Converts a twelve-byte record of three 32-bit masks, for satellite position validity, clock
 * validity and health, between native memory, string lists, binary streams and a child list. Each
 * method handles the fields in one fixed order, position mask first and health mask last. That
 * keeps the native offsets 0, 4 and 8, the string order and the binary order in agreement.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
  [DataItem("GNSS Extended Ephemeris Integrity", "")]
  public class tMIVOMEX_MSG_SSB_EE_INTEGRITY : BaseDataItem
  {
    /// <summary>
    /// <p>​tMIVOMEX_UINT32</p>
    /// </summary>
    [DataItem("Sat Pos Validity", "")]
    public tMIVOMEX_UINT32 sat_pos_validity_mask = new tMIVOMEX_UINT32();
    /// <summary>
    /// <p>​tMIVOMEX_UINT32</p>
    /// </summary>
    [DataItem("Sat Clk Validity", "")]
    public tMIVOMEX_UINT32 sat_clk_validity_mask = new tMIVOMEX_UINT32();
    /// <summary>
    /// <p>​tMIVOMEX_UINT32</p>
    /// </summary>
    [DataItem("Sat Health", "")]
    public tMIVOMEX_UINT32 sat_health_mask = new tMIVOMEX_UINT32();

    public tMIVOMEX_MSG_SSB_EE_INTEGRITY()
    {
    }

    /// <summary>
    /// Each field is a tMIVOMEX_UINT32 placed four bytes after the previous one. fullNativeSize
    /// goes through unchanged to every child.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      sat_pos_validity_mask.FromNative(pmp, fullNativeSize);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 4)));
      sat_clk_validity_mask.FromNative(pmp2, fullNativeSize);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 8)));
      sat_health_mask.FromNative(pmp3, fullNativeSize);
    }

    public unsafe override void ToNative(IntPtr native)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      sat_pos_validity_mask.ToNative(pmp);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 4)));
      sat_clk_validity_mask.ToNative(pmp2);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 8)));
      sat_health_mask.ToNative(pmp3);
    }

    public override int GetNativeSize()
    {
      // Three four-byte masks at offsets 0, 4 and 8 end at byte 12. This value must move in step
      // with the offsets in FromNative and ToNative.
      return 12;
    }

    /// <summary>
    /// Passes the same index pointer to each mask in turn and stops at the first one that fails,
    /// which leaves the later masks unchanged.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (!((SimpleDataItem)sat_pos_validity_mask).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)sat_clk_validity_mask).LoadFromStringList(strings, index))
      {
        return false;
      }
      return ((SimpleDataItem)sat_health_mask).LoadFromStringList(strings, index);
    }

    public override void SaveToStringList(IList<string> strings)
    {
      ((SimpleDataItem)sat_pos_validity_mask).SaveToStringList(strings);
      ((SimpleDataItem)sat_clk_validity_mask).SaveToStringList(strings);
      ((SimpleDataItem)sat_health_mask).SaveToStringList(strings);
    }

    /// <summary>
    /// Returns false for null or another type. Otherwise it returns true only when all three masks
    /// are equal, checked in field order.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_EE_INTEGRITY x = obj as tMIVOMEX_MSG_SSB_EE_INTEGRITY;
      if (x == null)
      {
        return false;
      }
      if (!sat_pos_validity_mask.Equals(x.sat_pos_validity_mask))
      {
        return false;
      }
      if (!sat_clk_validity_mask.Equals(x.sat_clk_validity_mask))
      {
        return false;
      }
      return sat_health_mask.Equals(x.sat_health_mask);
    }

    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> childList = new List<BaseDataItem>();
      childList.Add(sat_pos_validity_mask);
      childList.Add(sat_clk_validity_mask);
      childList.Add(sat_health_mask);
      return childList;
    }

    /// <summary>
    /// Reads the masks in the order SaveToBinary writes them, and returns false at the first failed
    /// read.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!sat_pos_validity_mask.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sat_clk_validity_mask.LoadFromBinary(stream))
      {
        return false;
      }
      return sat_health_mask.LoadFromBinary(stream);
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      sat_pos_validity_mask.SaveToBinary(stream);
      sat_clk_validity_mask.SaveToBinary(stream);
      sat_health_mask.SaveToBinary(stream);
    }
  }
}
