/*
 * Lays out a twelve-byte geofence control request and converts it between native memory, string
 * lists, binary streams and a child list. The request holds a requester ID, a pad byte, a geofence
 * ID, a control word and two reserved fields. All conversions visit the six fields in declaration
 * order, so the native offsets, the string order and the binary order stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
  /// <summary>
  /// The two one-byte fields fill offsets 0 and 1. That puts geofenceID, controlWord and reserved_2
  /// at the even offsets 2, 4 and 6, and reserved_3 at 8.
  /// </summary>
  [DataItem("Set Context", "")]
  public class tMIVOMEX_MSG_SSB_GEOFENCE_CONTROL_REQ : BaseDataItem
  {
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* Unique ID of requester, owned by SLL. It is passed</p>
    /// </summary>
    [DataItem("CONTEXT_STATES1", "* Unique ID of requester, owned by SLL. It is passed")]
    public tMIVOMEX_UINT8 requesterID = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT8</p>
    /// <p>* pad one byte</p>
    /// </summary>
    [DataItem("CONTEXT_STATES2", "* pad one byte")]
    public tMIVOMEX_UINT8 reserved_1 = new tMIVOMEX_UINT8();
    /// <summary>
    /// <p>​tMIVOMEX_UINT16</p>
    /// <p>* Geofence ID number</p>
    /// </summary>
    [DataItem("CONTEXT_STATES3", "* Geofence ID number")]
    public tMIVOMEX_UINT16 geofenceID = new tMIVOMEX_UINT16();
    /// <summary>
    /// <p>​tMIVOMEX_UINT16</p>
    /// <p>* Input control commands.</p>
    /// </summary>
    [DataItem("NR_OF_STATE_UNCERT", "* Input control commands.")]
    public tMIVOMEX_UINT16 controlWord = new tMIVOMEX_UINT16();
    /// <summary>
    /// <p>​tMIVOMEX_UINT16</p>
    /// </summary>
    [DataItem("STATE_UNCERTAINTY", "")]
    public tMIVOMEX_UINT16 reserved_2 = new tMIVOMEX_UINT16();
    /// <summary>
    /// <p>​tMIVOMEX_UINT32</p>
    /// </summary>
    public tMIVOMEX_UINT32 reserved_3 = new tMIVOMEX_UINT32();

    public tMIVOMEX_MSG_SSB_GEOFENCE_CONTROL_REQ()
    {
    }

    /// <summary>
    /// Reads each field at its fixed byte offset (0, 1, 2, 4, 6, 8) from native, using byte*
    /// arithmetic so the numbers count bytes. fullNativeSize passes to every child unchanged.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      requesterID.FromNative(pmp, fullNativeSize);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 1)));
      reserved_1.FromNative(pmp2, fullNativeSize);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 2)));
      geofenceID.FromNative(pmp3, fullNativeSize);
      IntPtr pmp4 = new IntPtr(((void*)((byte*)native.ToPointer() + 4)));
      controlWord.FromNative(pmp4, fullNativeSize);
      IntPtr pmp5 = new IntPtr(((void*)((byte*)native.ToPointer() + 6)));
      reserved_2.FromNative(pmp5, fullNativeSize);
      IntPtr pmp6 = new IntPtr(((void*)((byte*)native.ToPointer() + 8)));
      reserved_3.FromNative(pmp6, fullNativeSize);
    }

    /// <summary>
    /// Writes to the same offsets FromNative reads, including the pad byte reserved_1, so its value
    /// is carried through a round trip. Nothing checks that native holds GetNativeSize() bytes.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {
      IntPtr pmp = new IntPtr(native.ToPointer());
      requesterID.ToNative(pmp);
      IntPtr pmp2 = new IntPtr(((void*)((byte*)native.ToPointer() + 1)));
      reserved_1.ToNative(pmp2);
      IntPtr pmp3 = new IntPtr(((void*)((byte*)native.ToPointer() + 2)));
      geofenceID.ToNative(pmp3);
      IntPtr pmp4 = new IntPtr(((void*)((byte*)native.ToPointer() + 4)));
      controlWord.ToNative(pmp4);
      IntPtr pmp5 = new IntPtr(((void*)((byte*)native.ToPointer() + 6)));
      reserved_2.ToNative(pmp5);
      IntPtr pmp6 = new IntPtr(((void*)((byte*)native.ToPointer() + 8)));
      reserved_3.ToNative(pmp6);
    }

    public override int GetNativeSize()
    {
      // reserved_3 starts at 8 and is a tMIVOMEX_UINT32, so the request ends at byte 12. Change
      // this value together with the offsets above.
      return 12;
    }

    /// <summary>
    /// Consumes strings in field order through one shared index pointer. On the first failure it
    /// returns false, and fields already loaded keep their new values.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (!((SimpleDataItem)requesterID).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved_1).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)geofenceID).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)controlWord).LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!((SimpleDataItem)reserved_2).LoadFromStringList(strings, index))
      {
        return false;
      }
      return ((SimpleDataItem)reserved_3).LoadFromStringList(strings, index);
    }

    /// <summary>
    /// Emits the six fields in the order LoadFromStringList reads them, so the output can be loaded
    /// back.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
      ((SimpleDataItem)requesterID).SaveToStringList(strings);
      ((SimpleDataItem)reserved_1).SaveToStringList(strings);
      ((SimpleDataItem)geofenceID).SaveToStringList(strings);
      ((SimpleDataItem)controlWord).SaveToStringList(strings);
      ((SimpleDataItem)reserved_2).SaveToStringList(strings);
      ((SimpleDataItem)reserved_3).SaveToStringList(strings);
    }

    /// <summary>
    /// Compares all six fields, reserved ones included, so two requests that differ only in padding
    /// are not equal. Null or another type returns false.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_GEOFENCE_CONTROL_REQ x = obj as tMIVOMEX_MSG_SSB_GEOFENCE_CONTROL_REQ;
      if (x == null)
      {
        return false;
      }
      if (!requesterID.Equals(x.requesterID))
      {
        return false;
      }
      if (!reserved_1.Equals(x.reserved_1))
      {
        return false;
      }
      if (!geofenceID.Equals(x.geofenceID))
      {
        return false;
      }
      if (!controlWord.Equals(x.controlWord))
      {
        return false;
      }
      if (!reserved_2.Equals(x.reserved_2))
      {
        return false;
      }
      return reserved_3.Equals(x.reserved_3);
    }

    /// <summary>
    /// Returns a fresh list of the live field instances in declaration order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> childList = new List<BaseDataItem>();
      childList.Add(requesterID);
      childList.Add(reserved_1);
      childList.Add(geofenceID);
      childList.Add(controlWord);
      childList.Add(reserved_2);
      childList.Add(reserved_3);
      return childList;
    }

    /// <summary>
    /// Reads the fields in the order SaveToBinary writes them. A false from any child ends the load
    /// at once.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!requesterID.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved_1.LoadFromBinary(stream))
      {
        return false;
      }
      if (!geofenceID.LoadFromBinary(stream))
      {
        return false;
      }
      if (!controlWord.LoadFromBinary(stream))
      {
        return false;
      }
      if (!reserved_2.LoadFromBinary(stream))
      {
        return false;
      }
      return reserved_3.LoadFromBinary(stream);
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      requesterID.SaveToBinary(stream);
      reserved_1.SaveToBinary(stream);
      geofenceID.SaveToBinary(stream);
      controlWord.SaveToBinary(stream);
      reserved_2.SaveToBinary(stream);
      reserved_3.SaveToBinary(stream);
    }
  }
}
