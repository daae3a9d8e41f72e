/*
 * Maps a 16-byte native record of eight fields to managed fields and back: a source bit mask, two
 * scaled uncertainty bytes, a spare byte, a 32-bit clock drift, a scaled temperature uncertainty,
 * a manufacturing week and a 32-bit spare. The record can also be saved to and loaded from a
 * string list or a binary stream, compared, and listed as child items. Each method handles the
 * fields in declaration order, which matches their ascending native offsets. The byte offsets are
 * hard-coded and must stay in step with GetNativeSize. The loaders return false at the first field
 * that fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace Msg
{
  
  /// <summary>TCXO Learning Input Clock Model Data Base
  /// 
  /// </summary>
  [DataItemAttribute("TCXO Learning Input Clock Model Data Base", "")]
  public class tMIVOMEX_MSG_SSB_XO_DEFAULTS_IN : BaseDataItem 
  {
    /// <summary>
    /// source is one byte at offset 0 and is documented as a bit mask.
    /// </summary>
    [DataItemAttribute("Source",@"Bit Mask with the source of entries")]
    public @tMIVOMEX_UINT8 source = new tMIVOMEX_UINT8();
    /// <summary>
    /// agingRateUnc and initialOffsetUnc are single bytes at offsets 1 and 2, built with a scale of
    /// 0.1. tempUnc, further down, is built with 0.01.
    /// </summary>
    [DataItemAttribute("Aging Rate Uncertainty",@"aging rate uncertainty,")]
    public @tMIVOMEX_UINT8_S agingRateUnc = new tMIVOMEX_UINT8_S(0.1/*scale*/);
    [DataItemAttribute("Initial Offset Uncertainty",@"initial offset uncertainty,")]
    public @tMIVOMEX_UINT8_S initialOffsetUnc = new tMIVOMEX_UINT8_S(0.1/*scale*/);
    /// <summary>
    /// spare1 fills offset 3, so clockDrift begins on a 4-byte boundary at offset 4.
    /// </summary>
    [DataItemAttribute("Spare1","")]
    public @tMIVOMEX_UINT8 spare1 = new tMIVOMEX_UINT8();
    /// <summary>
    /// clockDrift occupies bytes 4–7.
    /// </summary>
    [DataItemAttribute("Clock Drift",@"clock drift,")]
    public @tMIVOMEX_INT32 clockDrift = new tMIVOMEX_INT32();
    [DataItemAttribute("Temp Uncertainty",@"temperature uncertainty,")]
    public @tMIVOMEX_UINT16_S tempUnc = new tMIVOMEX_UINT16_S(0.01/*scale*/);
    [DataItemAttribute("Manufacturing Week Number",@"manufacturing wn for aging,")]
    public @tMIVOMEX_UINT16 mfgWeek = new tMIVOMEX_UINT16();
    /// <summary>
    /// spare2 occupies bytes 12–15, the last four bytes of the 16-byte record.
    /// </summary>
    [DataItemAttribute("Spare2","")]
    public @tMIVOMEX_UINT32 spare2 = new tMIVOMEX_UINT32();

    /// <summary>
    /// Constructor
    /// </summary>
    public tMIVOMEX_MSG_SSB_XO_DEFAULTS_IN()
    {
    }
      
    /// <summary>
    /// Populate from native buffer
    /// </summary>
    /// <param name="native">native buffer to load from</param>
    /// <param name="fullNativeSize">Full size of `native` buffer</param>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      // The offsets step 0, 1, 2, 3 for the single bytes, then 4 for the 32-bit drift, 8 and 10
      // for the two 16-bit fields, and 12 for the final 32-bit field. Every child receives the
      // full buffer length.
      IntPtr _psource = new IntPtr(native.ToPointer());
      source.FromNative(_psource, fullNativeSize);
      IntPtr _pagingRateUnc = new IntPtr((byte *)native.ToPointer() + 1);
      agingRateUnc.FromNative(_pagingRateUnc, fullNativeSize);
      IntPtr _pinitialOffsetUnc = new IntPtr((byte *)native.ToPointer() + 2);
      initialOffsetUnc.FromNative(_pinitialOffsetUnc, fullNativeSize);
      IntPtr _pspare1 = new IntPtr((byte *)native.ToPointer() + 3);
      spare1.FromNative(_pspare1, fullNativeSize);
      IntPtr _pclockDrift = new IntPtr((byte *)native.ToPointer() + 4);
      clockDrift.FromNative(_pclockDrift, fullNativeSize);
      IntPtr _ptempUnc = new IntPtr((byte *)native.ToPointer() + 8);
      tempUnc.FromNative(_ptempUnc, fullNativeSize);
      IntPtr _pmfgWeek = new IntPtr((byte *)native.ToPointer() + 10);
      mfgWeek.FromNative(_pmfgWeek, fullNativeSize);
      IntPtr _pspare2 = new IntPtr((byte *)native.ToPointer() + 12);
      spare2.FromNative(_pspare2, fullNativeSize);
    }
    /// <summary>
    /// Push data to native buffer.
    /// </summary>
    /// <param name="native">Pointer to native buffer</param>
    public unsafe override void ToNative(IntPtr native)
    {
      // These offsets must match FromNative one for one, and the caller must provide at least 16
      // writable bytes.
      IntPtr _psource = new IntPtr(native.ToPointer());
      source.ToNative(_psource);
      IntPtr _pagingRateUnc = new IntPtr((byte *)native.ToPointer() + 1);
      agingRateUnc.ToNative(_pagingRateUnc);
      IntPtr _pinitialOffsetUnc = new IntPtr((byte *)native.ToPointer() + 2);
      initialOffsetUnc.ToNative(_pinitialOffsetUnc);
      IntPtr _pspare1 = new IntPtr((byte *)native.ToPointer() + 3);
      spare1.ToNative(_pspare1);
      IntPtr _pclockDrift = new IntPtr((byte *)native.ToPointer() + 4);
      clockDrift.ToNative(_pclockDrift);
      IntPtr _ptempUnc = new IntPtr((byte *)native.ToPointer() + 8);
      tempUnc.ToNative(_ptempUnc);
      IntPtr _pmfgWeek = new IntPtr((byte *)native.ToPointer() + 10);
      mfgWeek.ToNative(_pmfgWeek);
      IntPtr _pspare2 = new IntPtr((byte *)native.ToPointer() + 12);
      spare2.ToNative(_pspare2);
    }
    public unsafe override Int32 GetNativeSize()
    {
      // 16 = 4 one-byte fields + 4 (clockDrift) + 2 × 2 (tempUnc, mfgWeek) + 4 (spare2).
      return 16;
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      // index is a shared cursor that each child advances. A failure returns false with the
      // earlier fields already loaded.
      if(!source.LoadFromStringList(strings, index)) return false; //Source
      if(!agingRateUnc.LoadFromStringList(strings, index)) return false; //Aging Rate Uncertainty
      if(!initialOffsetUnc.LoadFromStringList(strings, index)) return false; //Initial Offset Uncertainty
      if(!spare1.LoadFromStringList(strings, index)) return false; //Spare1
      if(!clockDrift.LoadFromStringList(strings, index)) return false; //Clock Drift
      if(!tempUnc.LoadFromStringList(strings, index)) return false; //Temp Uncertainty
      if(!mfgWeek.LoadFromStringList(strings, index)) return false; //Manufacturing Week Number
      if(!spare2.LoadFromStringList(strings, index)) return false; //Spare2
      return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
      // The write order must match LoadFromStringList, since values are read back by position
      // only.
      source.SaveToStringList(strings); //Source
      agingRateUnc.SaveToStringList(strings); //Aging Rate Uncertainty
      initialOffsetUnc.SaveToStringList(strings); //Initial Offset Uncertainty
      spare1.SaveToStringList(strings); //Spare1
      clockDrift.SaveToStringList(strings); //Clock Drift
      tempUnc.SaveToStringList(strings); //Temp Uncertainty
      mfgWeek.SaveToStringList(strings); //Manufacturing Week Number
      spare2.SaveToStringList(strings); //Spare2
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // The local variable is named source, which hides the field of the same name; that is why
      // the next comparisons write this.source for the field.
      tMIVOMEX_MSG_SSB_XO_DEFAULTS_IN source = obj as tMIVOMEX_MSG_SSB_XO_DEFAULTS_IN;
      if(source == null) return false;
      if(!this.source.Equals(source.source)) return false;
      if(!agingRateUnc.Equals(source.agingRateUnc)) return false;
      if(!initialOffsetUnc.Equals(source.initialOffsetUnc)) return false;
      if(!spare1.Equals(source.spare1)) return false;
      if(!clockDrift.Equals(source.clockDrift)) return false;
      if(!tempUnc.Equals(source.tempUnc)) return false;
      if(!mfgWeek.Equals(source.mfgWeek)) return false;
      if(!spare2.Equals(source.spare2)) return false;
      return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        // A new list is built on each call, in native layout order.
        List<BaseDataItem> ret = new List<BaseDataItem>();
        ret.Add(source);
        ret.Add(agingRateUnc);
        ret.Add(initialOffsetUnc);
        ret.Add(spare1);
        ret.Add(clockDrift);
        ret.Add(tempUnc);
        ret.Add(mfgWeek);
        ret.Add(spare2);
        return ret;
    }
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      // The read order must mirror SaveToBinary, because the stream holds only field values in
      // sequence.
      if(!source.LoadFromBinary(stream)) return false;
      if(!agingRateUnc.LoadFromBinary(stream)) return false;
      if(!initialOffsetUnc.LoadFromBinary(stream)) return false;
      if(!spare1.LoadFromBinary(stream)) return false;
      if(!clockDrift.LoadFromBinary(stream)) return false;
      if(!tempUnc.LoadFromBinary(stream)) return false;
      if(!mfgWeek.LoadFromBinary(stream)) return false;
      if(!spare2.LoadFromBinary(stream)) return false;
      return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      // The write order matches LoadFromBinary; changing the order in one method alone would shift
      // every later field.
      source.SaveToBinary(stream);
      agingRateUnc.SaveToBinary(stream);
      initialOffsetUnc.SaveToBinary(stream);
      spare1.SaveToBinary(stream);
      clockDrift.SaveToBinary(stream);
      tempUnc.SaveToBinary(stream);
      mfgWeek.SaveToBinary(stream);
      spare2.SaveToBinary(stream);
    }
  }
}
#pragma warning restore 1591
