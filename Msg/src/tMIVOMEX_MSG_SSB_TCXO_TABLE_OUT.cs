/*
 * Mirrors a 148-byte native table record of thirteen fields: a 32-bit counter, three signed and
 * three unsigned 16-bit values, four single-byte values, and two fixed arrays of 64 signed bytes.
 * Every field is created by its initializer, so the empty constructor yields an object ready to
 * load. The native copies place each field at a fixed byte offset with no gaps. The string list
 * and binary stream paths, equality and the child list all walk the fields in declaration order,
 * so any change to a field must be carried into every method and into the size.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace Msg
{
  [DataItem("TCXO Learning - Temp Table", "")]
  public class tMIVOMEX_MSG_SSB_TCXO_TABLE_OUT :Msg.BaseDataItem
  {
    /// <summary>
    /// ctr is the first member, at offset 0 and 4 bytes wide, so the 16-bit fields begin at offset
    /// 4.
    /// </summary>
    [DataItem("Offset", "Counter incremented with each output")]
    public Msg .tMIVOMEX_UINT32 ctr = new Msg.tMIVOMEX_UINT32();
    [DataItem("Uncertainty", "frequency offset bias from CD default")]
    public Msg .tMIVOMEX_INT16 offset = new Msg.tMIVOMEX_INT16();
    [DataItem("Spare2", "minimum xo error observed")]
    public Msg .tMIVOMEX_INT16 globalMin = new Msg.tMIVOMEX_INT16();
    [DataItem("LSB", "maximum xo error observed")]
    public Msg .tMIVOMEX_INT16 globalMax = new Msg.tMIVOMEX_INT16();
    [DataItem("Current Bin", "full gps week of first table update.")]
    public Msg .tMIVOMEX_UINT16 firstWeek = new Msg.tMIVOMEX_UINT16();
    [DataItem("Bin Count", "full gps week of last table update")]
    public Msg .tMIVOMEX_UINT16 lastWeek = new Msg.tMIVOMEX_UINT16();
    /// <summary>
    /// lsb is the last 16-bit field, at 14, ending at offset 16 where the single-byte fields start.
    /// </summary>
    [DataItem("Mode", "array LSB of Min[] and Max[]")]
    public Msg .tMIVOMEX_UINT16 lsb = new Msg.tMIVOMEX_UINT16();
    [DataItem("Global Max", "Bin of last aging update.")]
    public Msg .tMIVOMEX_UINT8 agingBin = new Msg.tMIVOMEX_UINT8();
    [DataItem("Global Min", "Aging detection accumulator")]
    public Msg .tMIVOMEX_INT8 agingUpcount = new Msg.tMIVOMEX_INT8();
    [DataItem("First Week", "count of min bins filled")]
    public Msg .tMIVOMEX_UINT8 binCnt = new Msg.tMIVOMEX_UINT8();
    /// <summary>
    /// spare is copied, serialized and compared like any other field, so two records that differ
    /// only here are not Equal.
    /// </summary>
    [DataItem("Last Week", "not used")]
    public Msg.tMIVOMEX_UINT8 spare = new Msg.tMIVOMEX_UINT8();
    /// <summary>
    /// min and max each hold exactly 64 one-byte elements; this count fixes their native span and
    /// therefore the offset of max and the total size.
    /// </summary>
    [DataItem("Count01", "")]
    public Msg .ArrayType<tMIVOMEX_INT8> min = new Msg.ArrayType<tMIVOMEX_INT8>(64);
    [DataItem("Count02", "")]
    public Msg .ArrayType<tMIVOMEX_INT8> max = new Msg.ArrayType<tMIVOMEX_INT8>(64);
    /// <summary>
    /// Nothing to set up here, because the field initializers have already run before this body.
    /// </summary>
    public tMIVOMEX_MSG_SSB_TCXO_TABLE_OUT()
    {
    }

    /// <summary>
    /// Copy native to structure
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      // Each field is read at an absolute offset from the same base pointer, so moving one field
      // means editing its own offset while making sure its width still fits before the next;
      // fullNativeSize reaches every child unchanged.
      IntPtr temp0_hd = new IntPtr(native.ToPointer());
      ctr.FromNative(temp0_hd, fullNativeSize);
      IntPtr temp1_gb = new IntPtr((byte*)native.ToPointer() + 4);
      offset.FromNative(temp1_gb, fullNativeSize);
      IntPtr temp2_dt = new IntPtr((byte*)native.ToPointer() + 6);
      globalMin.FromNative(temp2_dt, fullNativeSize);
      IntPtr temp3_do = new IntPtr((byte*)native.ToPointer() + 8);
      globalMax.FromNative(temp3_do, fullNativeSize);
      IntPtr temp4_dn = new IntPtr((byte*)native.ToPointer() + 10);
      firstWeek.FromNative(temp4_dn, fullNativeSize);
      IntPtr temp5_ci = new IntPtr((byte*)native.ToPointer() + 12);
      lastWeek.FromNative(temp5_ci, fullNativeSize);
      IntPtr temp6_by = new IntPtr((byte*)native.ToPointer() + 14);
      lsb.FromNative(temp6_by, fullNativeSize);
      // From offset 16 the fields are one byte each, so agingBin, agingUpcount, binCnt and spare
      // fill offsets 16 through 19 with no padding.
      IntPtr temp7_be = new IntPtr((byte*)native.ToPointer() + 16);
      agingBin.FromNative(temp7_be, fullNativeSize);
      IntPtr temp8_as = new IntPtr((byte*)native.ToPointer() + 17);
      agingUpcount.FromNative(temp8_as, fullNativeSize);
      IntPtr temp9_w = new IntPtr((byte*)native.ToPointer() + 18);
      binCnt.FromNative(temp9_w, fullNativeSize);
      IntPtr temp10_t = new IntPtr((byte*)native.ToPointer() + 19);
      spare.FromNative(temp10_t, fullNativeSize);
      // min starts at 20, straight after spare at 19.
      IntPtr temp11_s = new IntPtr((byte*)native.ToPointer() + 20);
      min.FromNative(temp11_s, fullNativeSize);
      // max starts at 20 + 64 = 84, directly after the 64 bytes of min.
      IntPtr temp12_n = new IntPtr((byte*)native.ToPointer() + 84);
      max.FromNative(temp12_n, fullNativeSize);
    }

    /// <summary>
    /// Copy structure to native
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
      // Writes at the same offsets FromNative reads, reaching up to offset 148, so the buffer must
      // hold at least GetNativeSize bytes.
      IntPtr temp0_hd = new IntPtr(native.ToPointer());
      ctr.ToNative(temp0_hd);
      IntPtr temp1_gb = new IntPtr((byte*)native.ToPointer() + 4);
      offset.ToNative(temp1_gb);
      IntPtr temp2_dt = new IntPtr((byte*)native.ToPointer() + 6);
      globalMin.ToNative(temp2_dt);
      IntPtr temp3_do = new IntPtr((byte*)native.ToPointer() + 8);
      globalMax.ToNative(temp3_do);
      IntPtr temp4_dn = new IntPtr((byte*)native.ToPointer() + 10);
      firstWeek.ToNative(temp4_dn);
      IntPtr temp5_ci = new IntPtr((byte*)native.ToPointer() + 12);
      lastWeek.ToNative(temp5_ci);
      IntPtr temp6_by = new IntPtr((byte*)native.ToPointer() + 14);
      lsb.ToNative(temp6_by);
      IntPtr temp7_be = new IntPtr((byte*)native.ToPointer() + 16);
      agingBin.ToNative(temp7_be);
      IntPtr temp8_as = new IntPtr((byte*)native.ToPointer() + 17);
      agingUpcount.ToNative(temp8_as);
      IntPtr temp9_w = new IntPtr((byte*)native.ToPointer() + 18);
      binCnt.ToNative(temp9_w);
      IntPtr temp10_t = new IntPtr((byte*)native.ToPointer() + 19);
      spare.ToNative(temp10_t);
      IntPtr temp11_s = new IntPtr((byte*)native.ToPointer() + 20);
      min.ToNative(temp11_s);
      IntPtr temp12_n = new IntPtr((byte*)native.ToPointer() + 84);
      max.ToNative(temp12_n);
    }

    /// <summary>
    /// Returns the size of the native structure
    /// </summary>
    public override int GetNativeSize()
    {
      // max begins at 84 and spans 64 bytes, so the record ends at 148 with no trailing bytes.
      return 148;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
      // All children advance through one shared index pointer, so this order must match
      // SaveToStringList; the first child that returns false ends the load, and the fields before
      // it keep their new values.
      if (!ctr.LoadFromStringList(strings, index))
        return false;
      if (!offset.LoadFromStringList(strings, index))
        return false;
      if (!globalMin.LoadFromStringList(strings, index))
        return false;
      if (!globalMax.LoadFromStringList(strings, index))
        return false;
      if (!firstWeek.LoadFromStringList(strings, index))
        return false;
      if (!lastWeek.LoadFromStringList(strings, index))
        return false;
      if (!lsb.LoadFromStringList(strings, index))
        return false;
      if (!agingBin.LoadFromStringList(strings, index))
        return false;
      if (!agingUpcount.LoadFromStringList(strings, index))
        return false;
      if (!binCnt.LoadFromStringList(strings, index))
        return false;
      if (!spare.LoadFromStringList(strings, index))
        return false;
      if (!min.LoadFromStringList(strings, index))
        return false;
      if (!max.LoadFromStringList(strings, index))
        return false;
      return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
      // Appends in declaration order, the same order LoadFromStringList expects to read.
      ctr.SaveToStringList(strings);
      offset.SaveToStringList(strings);
      globalMin.SaveToStringList(strings);
      globalMax.SaveToStringList(strings);
      firstWeek.SaveToStringList(strings);
      lastWeek.SaveToStringList(strings);
      lsb.SaveToStringList(strings);
      agingBin.SaveToStringList(strings);
      agingUpcount.SaveToStringList(strings);
      binCnt.SaveToStringList(strings);
      spare.SaveToStringList(strings);
      min.SaveToStringList(strings);
      max.SaveToStringList(strings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // The as-cast gives null for a null argument or an object of another type, so those compare
      // unequal; otherwise every field, arrays included, must match, and the check stops at the
      // first difference.
      tMIVOMEX_MSG_SSB_TCXO_TABLE_OUT temp = obj as tMIVOMEX_MSG_SSB_TCXO_TABLE_OUT;
      if (temp == null)
        return false;
      if (!ctr.Equals(temp.ctr))
        return false;
      if (!offset.Equals(temp.offset))
        return false;
      if (!globalMin.Equals(temp.globalMin))
        return false;
      if (!globalMax.Equals(temp.globalMax))
        return false;
      if (!firstWeek.Equals(temp.firstWeek))
        return false;
      if (!lastWeek.Equals(temp.lastWeek))
        return false;
      if (!lsb.Equals(temp.lsb))
        return false;
      if (!agingBin.Equals(temp.agingBin))
        return false;
      if (!agingUpcount.Equals(temp.agingUpcount))
        return false;
      if (!binCnt.Equals(temp.binCnt))
        return false;
      if (!spare.Equals(temp.spare))
        return false;
      if (!min.Equals(temp.min))
        return false;
      if (!max.Equals(temp.max))
        return false;
      return true;
    }

    public override IList<Msg.BaseDataItem> GetChildItems()
    {
      // Returns a new list on each call, holding the field objects themselves in declaration
      // order.
      List<Msg.BaseDataItem> items = new List<Msg.BaseDataItem>();
      items.Add(ctr);
      items.Add(offset);
      items.Add(globalMin);
      items.Add(globalMax);
      items.Add(firstWeek);
      items.Add(lastWeek);
      items.Add(lsb);
      items.Add(agingBin);
      items.Add(agingUpcount);
      items.Add(binCnt);
      items.Add(spare);
      items.Add(min);
      items.Add(max);
      return items;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      // The fields are read in the same sequence SaveToBinary writes, and a false from any child
      // ends the read, so the fields before it stay loaded.
      if (!ctr.LoadFromBinary(stream))
        return false;
      if (!offset.LoadFromBinary(stream))
        return false;
      if (!globalMin.LoadFromBinary(stream))
        return false;
      if (!globalMax.LoadFromBinary(stream))
        return false;
      if (!firstWeek.LoadFromBinary(stream))
        return false;
      if (!lastWeek.LoadFromBinary(stream))
        return false;
      if (!lsb.LoadFromBinary(stream))
        return false;
      if (!agingBin.LoadFromBinary(stream))
        return false;
      if (!agingUpcount.LoadFromBinary(stream))
        return false;
      if (!binCnt.LoadFromBinary(stream))
        return false;
      if (!spare.LoadFromBinary(stream))
        return false;
      if (!min.LoadFromBinary(stream))
        return false;
      if (!max.LoadFromBinary(stream))
        return false;
      return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      // The fields are written one after another in the order LoadFromBinary expects, and no
      // padding or length is added here, so the stream form depends only on what each child
      // writes.
      ctr.SaveToBinary(stream);
      offset.SaveToBinary(stream);
      globalMin.SaveToBinary(stream);
      globalMax.SaveToBinary(stream);
      firstWeek.SaveToBinary(stream);
      lastWeek.SaveToBinary(stream);
      lsb.SaveToBinary(stream);
      agingBin.SaveToBinary(stream);
      agingUpcount.SaveToBinary(stream);
      binCnt.SaveToBinary(stream);
      spare.SaveToBinary(stream);
      min.SaveToBinary(stream);
      max.SaveToBinary(stream);
    }

  }
}
