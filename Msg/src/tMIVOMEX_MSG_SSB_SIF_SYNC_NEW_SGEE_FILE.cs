/*
 * Holds one message of five fields: two single-byte values, a 32-bit size, a header array of 600
 * one-byte elements that is handed the size field, and a 32-bit reserved word. The native methods
 * copy each field at a fixed offset in a 612-byte block. The string list and binary paths,
 * equality and the child list all walk the fields in declaration order, so a field added or moved
 * must be changed in every method at once.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace Msg
{
  [DataItem("SYNC_NEW_SGEE_FILE", "")]
  public class tMIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE :Msg.BaseDataItem
  {
    public Msg.tMIVOMEX_UINT8 navSystem;
    public Msg.tMIVOMEX_UINT8 retryCount;
    public Msg.tMIVOMEX_UINT32 size;
    public Msg.ArrayTypeVariable<tMIVOMEX_UINT8> sgeeFileHeader;
    public Msg.tMIVOMEX_UINT32 reserved;
    public tMIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE()
    {
      // A field initializer cannot refer to another instance field, so the fields are built here,
      // where the header array can be given size.
      navSystem = new tMIVOMEX_UINT8();
      retryCount = new tMIVOMEX_UINT8();
      size = new tMIVOMEX_UINT32();
      // size is created on an earlier line so the array receives the constructed field; 600
      // matches the span the native layout reserves, offsets 8 up to 608.
      sgeeFileHeader = new ArrayTypeVariable<tMIVOMEX_UINT8>(600, size);
      reserved = new tMIVOMEX_UINT32();
    }

    /// <summary>
    /// Copy native to structure
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      // Every offset is measured from the same base pointer rather than accumulated, and
      // fullNativeSize is passed unchanged to each child.
      IntPtr temp0_as = new IntPtr(native.ToPointer());
      navSystem.FromNative(temp0_as, fullNativeSize);
      // retryCount takes offset 1; no field reads or writes bytes 2 and 3, so size starts on a
      // 4-byte boundary at offset 4.
      IntPtr temp1_w = new IntPtr((byte*)native.ToPointer() + 1);
      retryCount.FromNative(temp1_w, fullNativeSize);
      IntPtr temp2_t = new IntPtr((byte*)native.ToPointer() + 4);
      size.FromNative(temp2_t, fullNativeSize);
      // The header begins right after the 4 bytes of size and runs 600 bytes, so reserved lands at
      // 8 + 600 = 608.
      IntPtr temp3_s = new IntPtr((byte*)native.ToPointer() + 8);
      sgeeFileHeader.FromNative(temp3_s, fullNativeSize);
      IntPtr temp4_n = new IntPtr((byte*)native.ToPointer() + 608);
      reserved.FromNative(temp4_n, fullNativeSize);
    }

    /// <summary>
    /// Copy structure to native
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
      // Uses the same offsets as FromNative; bytes 2 and 3 of the buffer are not written, so they
      // keep whatever the caller left there.
      IntPtr temp0_as = new IntPtr(native.ToPointer());
      navSystem.ToNative(temp0_as);
      IntPtr temp1_w = new IntPtr((byte*)native.ToPointer() + 1);
      retryCount.ToNative(temp1_w);
      IntPtr temp2_t = new IntPtr((byte*)native.ToPointer() + 4);
      size.ToNative(temp2_t);
      IntPtr temp3_s = new IntPtr((byte*)native.ToPointer() + 8);
      sgeeFileHeader.ToNative(temp3_s);
      IntPtr temp4_n = new IntPtr((byte*)native.ToPointer() + 608);
      reserved.ToNative(temp4_n);
    }

    /// <summary>
    /// Returns the size of the native structure
    /// </summary>
    public override int GetNativeSize()
    {
      // The reserved word at 608 plus its 4 bytes gives 612, counting the two unused bytes after
      // retryCount.
      return 612;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
      // Every child reads through the same index pointer, so this order must match
      // SaveToStringList; the first false stops the load and leaves the earlier fields already
      // overwritten.
      if (!navSystem.LoadFromStringList(strings, index))
        return false;
      if (!retryCount.LoadFromStringList(strings, index))
        return false;
      if (!size.LoadFromStringList(strings, index))
        return false;
      if (!sgeeFileHeader.LoadFromStringList(strings, index))
        return false;
      if (!reserved.LoadFromStringList(strings, index))
        return false;
      return true;
    }

    /// <summary>
    /// Appends in declaration order, the order LoadFromStringList reads back.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
      navSystem.SaveToStringList(strings);
      retryCount.SaveToStringList(strings);
      size.SaveToStringList(strings);
      sgeeFileHeader.SaveToStringList(strings);
      reserved.SaveToStringList(strings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      // The as-cast yields null for a null argument or another type, so both compare unequal.
      tMIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE temp = obj as tMIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE;
      if (temp == null)
        return false;
      if (!navSystem.Equals(temp.navSystem))
        return false;
      if (!retryCount.Equals(temp.retryCount))
        return false;
      if (!size.Equals(temp.size))
        return false;
      if (!sgeeFileHeader.Equals(temp.sgeeFileHeader))
        return false;
      if (!reserved.Equals(temp.reserved))
        return false;
      return true;
    }
    /// <summary>
    /// Builds a new list on each call holding the field objects themselves, in declaration order.
    /// </summary>
    public override IList<Msg.BaseDataItem> GetChildItems()
    {
      List<Msg.BaseDataItem> items = new List<Msg.BaseDataItem>();
      items.Add(navSystem);
      items.Add(retryCount);
      items.Add(size);
      items.Add(sgeeFileHeader);
      items.Add(reserved);
      return items;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      // The fields are read in the order SaveToBinary writes them, and the first failing child
      // ends the read with false while the fields before it stay loaded.
      if (!navSystem.LoadFromBinary(stream))
        return false;
      if (!retryCount.LoadFromBinary(stream))
        return false;
      if (!size.LoadFromBinary(stream))
        return false;
      if (!sgeeFileHeader.LoadFromBinary(stream))
        return false;
      if (!reserved.LoadFromBinary(stream))
        return false;
      return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      // No gap is written here for the unused native bytes, so the stream form is just the
      // children's output in sequence.
      navSystem.SaveToBinary(stream);
      retryCount.SaveToBinary(stream);
      size.SaveToBinary(stream);
      sgeeFileHeader.SaveToBinary(stream);
      reserved.SaveToBinary(stream);
    }

  }
}
