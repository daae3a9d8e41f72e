/*
 * Maps a 148-byte native record, made of eleven scalar fields and two 64-entry signed-byte tables
 * named min and max, to managed fields and back. The record can also be saved to and loaded from a
 * string list or a binary stream, compared with another instance, and exposed as a list of child
 * items. Each method walks the thirteen fields in declaration order, which is also the order of
 * their byte offsets. The native offsets are hard-coded in FromNative and ToNative, and
 * GetNativeSize must agree with them. String and binary loading stop at the first field that fails
 * and return false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace Msg
{
  
  /// <summary>TCXO Learning Input TCXO Temperature Table
  /// 
  /// </summary>
  [DataItemAttribute("TCXO Learning Input TCXO Temperature Table", "")]
  public class tMIVOMEX_MSG_SSB_TCXO_TABLE_IN : BaseDataItem 
  {
    /// <summary>
    /// spare1 is the only 4-byte scalar, so it sits alone at offset 0 and the 16-bit fields after
    /// it start at offset 4.
    /// </summary>
    [DataItemAttribute("Offset","")]
    public @tMIVOMEX_INT32 spare1 = new tMIVOMEX_INT32();
    [DataItemAttribute("Uncertainty",@"frequency offset bias from CD default")]
    public @tMIVOMEX_INT16 offset = new tMIVOMEX_INT16();
    [DataItemAttribute("Spare2",@"minimum xo error observed")]
    public @tMIVOMEX_INT16 globalMin = new tMIVOMEX_INT16();
    [DataItemAttribute("LSB",@"maximum xo error observed")]
    public @tMIVOMEX_INT16 globalMax = new tMIVOMEX_INT16();
    [DataItemAttribute("Current Bin",@"full gps week of first table update.")]
    public @tMIVOMEX_UINT16 firstWeek = new tMIVOMEX_UINT16();
    [DataItemAttribute("Bin Count",@"full gps week of last table update")]
    public @tMIVOMEX_UINT16 lastWeek = new tMIVOMEX_UINT16();
    [DataItemAttribute("Mode",@"array LSB of Min[] and Max[]")]
    public @tMIVOMEX_UINT16 lsb = new tMIVOMEX_UINT16();
    /// <summary>
    /// agingBin, agingUpcount, binCnt and spare2 take one byte each at offsets 16 to 19, which lets
    /// the min table start at offset 20.
    /// </summary>
    [DataItemAttribute("Global Max",@"Bin of last aging update.")]
    public @tMIVOMEX_UINT8 agingBin = new tMIVOMEX_UINT8();
    [DataItemAttribute("Global Min",@"Aging detection accumulator")]
    public @tMIVOMEX_INT8 agingUpcount = new tMIVOMEX_INT8();
    [DataItemAttribute("First Week",@"count of min bins filled")]
    public @tMIVOMEX_UINT8 binCnt = new tMIVOMEX_UINT8();
    [DataItemAttribute("Last Week",@"not used")]
    public @tMIVOMEX_UINT8 spare2 = new tMIVOMEX_UINT8();
    /// <summary>
    /// Both tables have a fixed length of 64 one-byte entries: min spans bytes 20–83 and max spans
    /// bytes 84–147.
    /// </summary>
    [DataItemAttribute("Count01",@"Min XO error at each temperature")]
    public @ArrayType<tMIVOMEX_INT8> min = new @ArrayType<tMIVOMEX_INT8>(64);
    [DataItemAttribute("Count02",@"Max XO error at each temperature")]
    public @ArrayType<tMIVOMEX_INT8> max = new @ArrayType<tMIVOMEX_INT8>(64);

    /// <summary>
    /// Constructor
    /// </summary>
    public tMIVOMEX_MSG_SSB_TCXO_TABLE_IN()
    {
    }
      
    /// <summary>
    /// Populate from native buffer
    /// </summary>
    /// <param name="native">native buffer to load from</param>
    /// <param name="fullNativeSize">Full size of `native` buffer</param>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      // The offsets run 0 for the 4-byte value, then 4, 6, 8, 10, 12 and 14 for the six 2-byte
      // values, then 16 to 19 for the single bytes. Every child receives the full buffer length,
      // not the bytes left after its own offset.
      IntPtr _pspare1 = new IntPtr(native.ToPointer());
      spare1.FromNative(_pspare1, fullNativeSize);
      IntPtr _poffset = new IntPtr((byte *)native.ToPointer() + 4);
      offset.FromNative(_poffset, fullNativeSize);
      IntPtr _pglobalMin = new IntPtr((byte *)native.ToPointer() + 6);
      globalMin.FromNative(_pglobalMin, fullNativeSize);
      IntPtr _pglobalMax = new IntPtr((byte *)native.ToPointer() + 8);
      globalMax.FromNative(_pglobalMax, fullNativeSize);
      IntPtr _pfirstWeek = new IntPtr((byte *)native.ToPointer() + 10);
      firstWeek.FromNative(_pfirstWeek, fullNativeSize);
      IntPtr _plastWeek = new IntPtr((byte *)native.ToPointer() + 12);
      lastWeek.FromNative(_plastWeek, fullNativeSize);
      IntPtr _plsb = new IntPtr((byte *)native.ToPointer() + 14);
      lsb.FromNative(_plsb, fullNativeSize);
      IntPtr _pagingBin = new IntPtr((byte *)native.ToPointer() + 16);
      agingBin.FromNative(_pagingBin, fullNativeSize);
      IntPtr _pagingUpcount = new IntPtr((byte *)native.ToPointer() + 17);
      agingUpcount.FromNative(_pagingUpcount, fullNativeSize);
      IntPtr _pbinCnt = new IntPtr((byte *)native.ToPointer() + 18);
      binCnt.FromNative(_pbinCnt, fullNativeSize);
      IntPtr _pspare2 = new IntPtr((byte *)native.ToPointer() + 19);
      spare2.FromNative(_pspare2, fullNativeSize);
      // The max table starts at 84 because 20 + 64 one-byte entries = 84.
      IntPtr _pmin = new IntPtr((byte *)native.ToPointer() + 20);
      min.FromNative(_pmin, fullNativeSize);
      IntPtr _pmax = new IntPtr((byte *)native.ToPointer() + 84);
      max.FromNative(_pmax, fullNativeSize);
    }
    /// <summary>
    /// Push data to native buffer.
    /// </summary>
    /// <param name="native">Pointer to native buffer</param>
    public unsafe override void ToNative(IntPtr native)
    {
      // The offsets here must match FromNative exactly. Changing one method without the other
      // would make a round trip move data between fields. The caller must supply at least 148
      // writable bytes.
      IntPtr _pspare1 = new IntPtr(native.ToPointer());
      spare1.ToNative(_pspare1);
      IntPtr _poffset = new IntPtr((byte *)native.ToPointer() + 4);
      offset.ToNative(_poffset);
      IntPtr _pglobalMin = new IntPtr((byte *)native.ToPointer() + 6);
      globalMin.ToNative(_pglobalMin);
      IntPtr _pglobalMax = new IntPtr((byte *)native.ToPointer() + 8);
      globalMax.ToNative(_pglobalMax);
      IntPtr _pfirstWeek = new IntPtr((byte *)native.ToPointer() + 10);
      firstWeek.ToNative(_pfirstWeek);
      IntPtr _plastWeek = new IntPtr((byte *)native.ToPointer() + 12);
      lastWeek.ToNative(_plastWeek);
      IntPtr _plsb = new IntPtr((byte *)native.ToPointer() + 14);
      lsb.ToNative(_plsb);
      IntPtr _pagingBin = new IntPtr((byte *)native.ToPointer() + 16);
      agingBin.ToNative(_pagingBin);
      IntPtr _pagingUpcount = new IntPtr((byte *)native.ToPointer() + 17);
      agingUpcount.ToNative(_pagingUpcount);
      IntPtr _pbinCnt = new IntPtr((byte *)native.ToPointer() + 18);
      binCnt.ToNative(_pbinCnt);
      IntPtr _pspare2 = new IntPtr((byte *)native.ToPointer() + 19);
      spare2.ToNative(_pspare2);
      IntPtr _pmin = new IntPtr((byte *)native.ToPointer() + 20);
      min.ToNative(_pmin);
      IntPtr _pmax = new IntPtr((byte *)native.ToPointer() + 84);
      max.ToNative(_pmax);
    }
    public unsafe override Int32 GetNativeSize()
    {
      // 148 = 20 bytes of scalars + 64 bytes of min + 64 bytes of max. If either table length or
      // any offset changes, this must change too.
      return 148;
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      // index is a shared cursor that each child moves past what it consumed. The trailing
      // comments repeat the DataItemAttribute display label of each field, not its field name.
      if(!spare1.LoadFromStringList(strings, index)) return false; //Offset
      if(!offset.LoadFromStringList(strings, index)) return false; //Uncertainty
      if(!globalMin.LoadFromStringList(strings, index)) return false; //Spare2
      if(!globalMax.LoadFromStringList(strings, index)) return false; //LSB
      if(!firstWeek.LoadFromStringList(strings, index)) return false; //Current Bin
      if(!lastWeek.LoadFromStringList(strings, index)) return false; //Bin Count
      if(!lsb.LoadFromStringList(strings, index)) return false; //Mode
      if(!agingBin.LoadFromStringList(strings, index)) return false; //Global Max
      if(!agingUpcount.LoadFromStringList(strings, index)) return false; //Global Min
      if(!binCnt.LoadFromStringList(strings, index)) return false; //First Week
      if(!spare2.LoadFromStringList(strings, index)) return false; //Last Week
      // The two tables are read last, after every scalar, in the same order SaveToStringList
      // writes them.
      if(!min.LoadFromStringList(strings, index)) return false; //Count01
      if(!max.LoadFromStringList(strings, index)) return false; //Count02
      // Reaching this line means all thirteen fields loaded. A failure earlier in the chain leaves
      // the fields before it already overwritten.
      return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
      // The write order must match LoadFromStringList, which consumes values positionally through
      // its index cursor.
      spare1.SaveToStringList(strings); //Offset
      offset.SaveToStringList(strings); //Uncertainty
      globalMin.SaveToStringList(strings); //Spare2
      globalMax.SaveToStringList(strings); //LSB
      firstWeek.SaveToStringList(strings); //Current Bin
      lastWeek.SaveToStringList(strings); //Bin Count
      lsb.SaveToStringList(strings); //Mode
      agingBin.SaveToStringList(strings); //Global Max
      agingUpcount.SaveToStringList(strings); //Global Min
      binCnt.SaveToStringList(strings); //First Week
      spare2.SaveToStringList(strings); //Last Week
      min.SaveToStringList(strings); //Count01
      max.SaveToStringList(strings); //Count02
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // as gives null for a null obj or one of another type, so both cases return false without
      // throwing.
      tMIVOMEX_MSG_SSB_TCXO_TABLE_IN source = obj as tMIVOMEX_MSG_SSB_TCXO_TABLE_IN;
      if(source == null) return false;
      if(!spare1.Equals(source.spare1)) return false;
      if(!offset.Equals(source.offset)) return false;
      if(!globalMin.Equals(source.globalMin)) return false;
      if(!globalMax.Equals(source.globalMax)) return false;
      if(!firstWeek.Equals(source.firstWeek)) return false;
      if(!lastWeek.Equals(source.lastWeek)) return false;
      if(!lsb.Equals(source.lsb)) return false;
      if(!agingBin.Equals(source.agingBin)) return false;
      if(!agingUpcount.Equals(source.agingUpcount)) return false;
      if(!binCnt.Equals(source.binCnt)) return false;
      if(!spare2.Equals(source.spare2)) return false;
      // The table comparisons are delegated to ArrayType's own Equals, and the first field that
      // differs ends the check.
      if(!min.Equals(source.min)) return false;
      if(!max.Equals(source.max)) return false;
      return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        // A new list is built on each call, with the scalars first and then min and max, matching
        // the native layout order.
        List<BaseDataItem> ret = new List<BaseDataItem>();
        ret.Add(spare1);
        ret.Add(offset);
        ret.Add(globalMin);
        ret.Add(globalMax);
        ret.Add(firstWeek);
        ret.Add(lastWeek);
        ret.Add(lsb);
        ret.Add(agingBin);
        ret.Add(agingUpcount);
        ret.Add(binCnt);
        ret.Add(spare2);
        ret.Add(min);
        ret.Add(max);
        return ret;
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      // The stream carries no field tags or count written by this class, so reads must follow
      // SaveToBinary's order one for one. A failure stops here with the earlier fields already
      // replaced.
      if(!spare1.LoadFromBinary(stream)) return false;
      if(!offset.LoadFromBinary(stream)) return false;
      if(!globalMin.LoadFromBinary(stream)) return false;
      if(!globalMax.LoadFromBinary(stream)) return false;
      if(!firstWeek.LoadFromBinary(stream)) return false;
      if(!lastWeek.LoadFromBinary(stream)) return false;
      if(!lsb.LoadFromBinary(stream)) return false;
      if(!agingBin.LoadFromBinary(stream)) return false;
      if(!agingUpcount.LoadFromBinary(stream)) return false;
      if(!binCnt.LoadFromBinary(stream)) return false;
      if(!spare2.LoadFromBinary(stream)) return false;
      if(!min.LoadFromBinary(stream)) return false;
      if(!max.LoadFromBinary(stream)) return false;
      return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      // The write order mirrors LoadFromBinary exactly; reordering either method alone would
      // misread every field after the change.
      spare1.SaveToBinary(stream);
      offset.SaveToBinary(stream);
      globalMin.SaveToBinary(stream);
      globalMax.SaveToBinary(stream);
      firstWeek.SaveToBinary(stream);
      lastWeek.SaveToBinary(stream);
      lsb.SaveToBinary(stream);
      agingBin.SaveToBinary(stream);
      agingUpcount.SaveToBinary(stream);
      binCnt.SaveToBinary(stream);
      spare2.SaveToBinary(stream);
      min.SaveToBinary(stream);
      max.SaveToBinary(stream);
    }
  }
}
#pragma warning restore 1591
