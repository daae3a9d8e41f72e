/*
 * Carries a six-field Wi-Fi solution, from timestamp to valid, and converts it between a 20-byte
 * native block, a string list, a binary stream and a list of child items. Every conversion walks
 * the fields in declaration order. Native access uses fixed byte offsets, while the string and
 * binary forms rely only on that order. Each load method returns false at the first field that
 * fails.
 */
using System;
using System.Collections.Generic;
namespace Msg
{

  /// <summary> 
  /// Message MID 50 SID 61 - WIFI_SLN<br/>
  /// Wi-Fi Solution<br/>
  /// </summary>
  [DataItemAttribute("Wi-Fi Solution", "")]
  public class tMIVOMEX_MSG_SSB_WIFI_SLN : BaseDataItem
  {
    /// <summary> 
    /// timestamp<br/>
    /// </summary>
    [DataItemAttribute("Timestamp", "")]
    public tMIVOMEX_UINT32 timestamp = new tMIVOMEX_UINT32();

    /// <summary> 
    /// lat<br/>
    /// </summary>
    [DataItemAttribute("Lat", "")]
    public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();

    /// <summary> 
    /// lon<br/>
    /// </summary>
    [DataItemAttribute("Lon", "")]
    public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();

    /// <summary> 
    /// alt<br/>
    /// </summary>
    [DataItemAttribute("Alt", "")]
    public tMIVOMEX_INT16 alt = new tMIVOMEX_INT16();

    /// <summary> 
    /// conf<br/>
    /// </summary>
    [DataItemAttribute("Conf", "")]
    public tMIVOMEX_UINT16 conf = new tMIVOMEX_UINT16();

    /// <summary> 
    /// valid<br/>
    /// </summary>
    [DataItemAttribute("Valid", "")]
    public tMIVOMEX_UINT8 valid = new tMIVOMEX_UINT8();

    public tMIVOMEX_MSG_SSB_WIFI_SLN()
    {
    }
    /// <summary>
    /// Reads timestamp, lat and lon as four-byte fields at offsets 0, 4 and 8, the two-byte alt and
    /// conf at 12 and 14, and the one-byte valid at 16. Every field receives the whole
    /// fullNativeSize.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr timestampPtr = new IntPtr(native.ToPointer());
      this.timestamp.FromNative(timestampPtr, fullNativeSize); 
      IntPtr latPtr = new IntPtr((byte*)native.ToPointer() + 4);
      this.lat.FromNative(latPtr, fullNativeSize); 
      IntPtr lonPtr = new IntPtr((byte*)native.ToPointer() + 8);
      this.lon.FromNative(lonPtr, fullNativeSize); 
      IntPtr altPtr = new IntPtr((byte*)native.ToPointer() + 12);
      this.alt.FromNative(altPtr, fullNativeSize); 
      IntPtr confPtr = new IntPtr((byte*)native.ToPointer() + 14);
      this.conf.FromNative(confPtr, fullNativeSize); 
      // valid ends at offset 17, so bytes 17 to 19 of the 20 reported by GetNativeSize are never
      // read.
      IntPtr validPtr = new IntPtr((byte*)native.ToPointer() + 16);
      this.valid.FromNative(validPtr, fullNativeSize); 
    }

    /// <summary>
    /// Uses the same offsets as FromNative. Bytes 17 to 19 are not written and keep the buffer's
    /// existing contents, and the buffer needs at least 20 bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
      IntPtr timestampPtr = new IntPtr(native.ToPointer());
      this.timestamp.ToNative(timestampPtr); 
      IntPtr latPtr = new IntPtr((byte*)native.ToPointer() + 4);
      this.lat.ToNative(latPtr); 
      IntPtr lonPtr = new IntPtr((byte*)native.ToPointer() + 8);
      this.lon.ToNative(lonPtr); 
      IntPtr altPtr = new IntPtr((byte*)native.ToPointer() + 12);
      this.alt.ToNative(altPtr); 
      IntPtr confPtr = new IntPtr((byte*)native.ToPointer() + 14);
      this.conf.ToNative(confPtr); 
      IntPtr validPtr = new IntPtr((byte*)native.ToPointer() + 16);
      this.valid.ToNative(validPtr); 
    }

    /// <summary>
    /// The fields use 17 bytes, and 20 is the first multiple of 4 not below 17, matching the
    /// offsets of the four-byte fields. Callers size native buffers from this value.
    /// </summary>
    public override int GetNativeSize()
    {
      return 20;
    }

    /// <summary>
    /// Shares one index pointer across the fields in declaration order. A failure returns false at
    /// once, leaving earlier fields updated and later ones unchanged.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (false == this.timestamp.LoadFromStringList(strings, index)) return false; 
      if (false == this.lat.LoadFromStringList(strings, index)) return false; 
      if (false == this.lon.LoadFromStringList(strings, index)) return false; 
      if (false == this.alt.LoadFromStringList(strings, index)) return false; 
      if (false == this.conf.LoadFromStringList(strings, index)) return false; 
      if (false == this.valid.LoadFromStringList(strings, index)) return false; 
    return true;
    }

    /// <summary>
    /// Writes the fields in the order LoadFromStringList reads them, so the two sequences of calls
    /// must stay in step.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
      this.timestamp.SaveToStringList(strings); 
      this.lat.SaveToStringList(strings); 
      this.lon.SaveToStringList(strings); 
      this.alt.SaveToStringList(strings); 
      this.conf.SaveToStringList(strings); 
      this.valid.SaveToStringList(strings); 
    }

    /// <summary>
    /// Equal when all six fields match by their own Equals. A null argument or a different type,
    /// for which as yields null, gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_WIFI_SLN other = obj as tMIVOMEX_MSG_SSB_WIFI_SLN;
      if (other == null)
      {
        return false;
      }
      if (!this.timestamp.Equals(other.timestamp)) return false;
      if (!this.lat.Equals(other.lat)) return false;
      if (!this.lon.Equals(other.lon)) return false;
      if (!this.alt.Equals(other.alt)) return false;
      if (!this.conf.Equals(other.conf)) return false;
      if (!this.valid.Equals(other.valid)) return false;
      return true;
    }

    /// <summary>
    /// Builds a new list on each call holding the live field objects in declaration order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> items = new List<BaseDataItem>();
      items.Add(this.timestamp);
      items.Add(this.lat);
      items.Add(this.lon);
      items.Add(this.alt);
      items.Add(this.conf);
      items.Add(this.valid);
      return items;
    }
    /// <summary>
    /// Reads the fields one after another in declaration order, with no offsets. It returns false
    /// at the first failing field, and earlier fields are already changed.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (false == this.timestamp.LoadFromBinary(stream)) return false;
      if (false == this.lat.LoadFromBinary(stream)) return false;
      if (false == this.lon.LoadFromBinary(stream)) return false;
      if (false == this.alt.LoadFromBinary(stream)) return false;
      if (false == this.conf.LoadFromBinary(stream)) return false;
      if (false == this.valid.LoadFromBinary(stream)) return false;
      return true;
    }

    /// <summary>
    /// Writes the fields one after another in the order LoadFromBinary reads them.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      this.timestamp.SaveToBinary(stream);
      this.lat.SaveToBinary(stream);
      this.lon.SaveToBinary(stream);
      this.alt.SaveToBinary(stream);
      this.conf.SaveToBinary(stream);
      this.valid.SaveToBinary(stream);
    }
  }
}
