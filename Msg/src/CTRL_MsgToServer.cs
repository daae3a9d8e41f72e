/*
 * Defines five fixed-layout message payloads that move between managed objects, raw native memory,
 * string lists and binary streams. Each class derives from BaseDataItem and holds its fields as
 * child data items, and every conversion method walks those children in one fixed order, so the
 * order inside each method is the field order of the message. Native conversion puts each child at
 * a hard-coded byte offset from the buffer start, and GetNativeSize reports the total, including
 * any padding. Loading from strings or binary stops at the first child that fails, while saving
 * writes every child without checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
/// <summary>
   /// Sensor Data readings message for user input
   /// 
   /// 
   /// <br> The following types are available: </br>
   /// <table>
   /// <tr> <th> Type </th> <th> Size (bytes) </th> <th> Dimensions </th> </tr>
   /// <tr> <td> tMIVOMEX_UINT16 </td> <td> 2 </td> <td> 1 </td> </tr>
   /// <tr> <td> tMIVOMEX_UINT8 </td> <td> 1 </td> <td> 1 </td> </tr>
   /// <tr> <td> tMIVOMEX_MSG_SSB_SENSOR_DATA </td> <td> 12 </td> <td> 80 </td> </tr>
   /// </table>
   /// 
   /// </summary>
   [DataItemAttribute("Sensor Data Readings", "")]
   public class tMIVOMEX_MSG_SSB_SENSOR_READINGS : BaseDataItem
   {
      /// <summary>
      /// Bytes 0-1 of the native layout. The layout of this class is a 2-byte ID, three single
      /// bytes at offsets 2, 3 and 4, three skipped bytes, then the data-set array at offset 8.
      /// </summary>
      [DataItemAttribute("SENSOR_ID", "* Identification for sensor *")]
      public tMIVOMEX_UINT16 sensorID = new tMIVOMEX_UINT16();
      [DataItemAttribute("DATA_SET_LENGTH", "* Number of bytes on a single sensor data set, range:  1-6 *")]
      public tMIVOMEX_UINT8 dataLength = new tMIVOMEX_UINT8();
      /// <summary>
      /// This instance is passed to the data-set array's constructor. C# runs field initializers
      /// before the constructor body, so it already exists, and is not null, when that call
      /// happens.
      /// </summary>
      [DataItemAttribute("NUM_DATA_SET", "* Number of data sets in the message, range:  1-100 *")]
      public tMIVOMEX_UINT8 numDataSet = new tMIVOMEX_UINT8();
      [DataItemAttribute("DATA_MODE", "* Data mode: 0- raw, 1- averaging, 2- sliding median *")]
      public tMIVOMEX_UINT8 dataMode = new tMIVOMEX_UINT8();
      /// <summary>
      /// Has no initializer and is assigned only in the constructor: 80 elements of 12 bytes each,
      /// starting at native offset 8.
      /// </summary>
      public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_DATA> dataSet; 

      public tMIVOMEX_MSG_SSB_SENSOR_READINGS()
      {
         // The array gets a capacity of 80 and the numDataSet object itself, not a copy of its
         // current value.
         dataSet = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_DATA>(
                     80, numDataSet);
      }

      /// <summary>
      /// Each offset is computed from the original native pointer rather than by advancing a
      /// cursor, so one wrong offset does not shift the fields after it. The caller's
      /// fullNativeSize goes unchanged to every child and is not reduced by the child's offset.
      /// </summary>
      public override void FromNative(IntPtr native, int fullNativeSize)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            sensorID.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 2);
            dataLength.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 3);
            numDataSet.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 4);
            dataMode.FromNative(localPointer, fullNativeSize);
            // Offset 8, not 5: bytes 5 to 7 are skipped. Moving this offset without changing
            // GetNativeSize and ToNative would misplace all 960 array bytes.
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 8);
            dataSet.FromNative(localPointer, fullNativeSize);
         }
      }

      /// <summary>
      /// Writes each field at the same offset FromNative reads it from, so the destination must
      /// hold at least GetNativeSize bytes. Bytes 5 to 7 are never written and keep whatever the
      /// buffer already held.
      /// </summary>
      public override void ToNative(IntPtr native)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            sensorID.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 2);
            dataLength.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 3);
            numDataSet.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 4);
            dataMode.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 8);
            dataSet.ToNative(localPointer);
         }
      }

      public override int GetNativeSize()
      {
         // 8 header bytes, gap included, plus 80 elements × 12 bytes gives 8 + 960 = 968. This
         // must change together with the offsets and the array capacity.
         return 968;
      }

      /// <summary>
      /// Every child receives the same index pointer in turn, in field order. The first child that
      /// fails makes this return false at once, so earlier fields stay overwritten and later fields
      /// keep their old values. The return attribute marshals the bool as a single byte across
      /// interop.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
      {
         if (!sensorID.LoadFromStringList(strings, index)) return false;
         if (!dataLength.LoadFromStringList(strings, index)) return false;
         if (!numDataSet.LoadFromStringList(strings, index)) return false;
         if (!dataMode.LoadFromStringList(strings, index)) return false;
         if (!dataSet.LoadFromStringList(strings, index)) return false;
         return true;
      }

      /// <summary>
      /// Appends in exactly the order LoadFromStringList reads, so the two must be edited together
      /// or a save followed by a load will fail.
      /// </summary>
      public override void SaveToStringList(IList<string> strings)
      {
        sensorID.SaveToStringList(strings);
        dataLength.SaveToStringList(strings);
        numDataSet.SaveToStringList(strings);
        dataMode.SaveToStringList(strings);
        dataSet.SaveToStringList(strings);
      }


      /// <summary>
      /// Returns true only when obj is this type or derives from it and every child, including the
      /// whole data-set array, compares equal. Null or any unrelated type gives false.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         tMIVOMEX_MSG_SSB_SENSOR_READINGS m = (obj as tMIVOMEX_MSG_SSB_SENSOR_READINGS);
         if (m == null) return false;
         if (!sensorID.Equals(m.sensorID)) return false;
         if (!dataLength.Equals(m.dataLength)) return false;
         if (!numDataSet.Equals(m.numDataSet)) return false;
         if (!dataMode.Equals(m.dataMode)) return false;
         if (!dataSet.Equals(m.dataSet)) return false;
         return true;
      }

      /// <summary>
      /// Builds a new list on each call, in layout order. The array is added as one child, not as
      /// its separate elements.
      /// </summary>
      public override IList<BaseDataItem> GetChildItems()
      {
         List<BaseDataItem> list = new List<BaseDataItem>();
         list.Add(sensorID);
         list.Add(dataLength);
         list.Add(numDataSet);
         list.Add(dataMode);
         list.Add(dataSet);
         return list;
      }

      /// <summary>
      /// Reads children in the same order SaveToBinary writes them. It returns false at the first
      /// failure, and fields already read keep their new values.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool LoadFromBinary(BinaryReaderWriter stream)
      {
        if (!sensorID.LoadFromBinary(stream)) return false;
        if (!dataLength.LoadFromBinary(stream)) return false;
        if (!numDataSet.LoadFromBinary(stream)) return false;
        if (!dataMode.LoadFromBinary(stream)) return false;
        if (!dataSet.LoadFromBinary(stream)) return false;
        return true;
      }

      /// <summary>
      /// Order must match LoadFromBinary.
      /// </summary>
      public override void SaveToBinary(BinaryReaderWriter stream)
      {
        sensorID.SaveToBinary(stream);
        dataLength.SaveToBinary(stream);
        numDataSet.SaveToBinary(stream);
        dataMode.SaveToBinary(stream);
        dataSet.SaveToBinary(stream);
      }
   }

    // ********** Message for SSB_RTCM ********** //

   /// <summary>
   /// Differential Corrections <para />
   /// Message data for Differential Corrections
   /// 
   /// 
   /// <br> The following types are available: </br>
   /// <table>
   /// <tr> <th> Type </th> <th> Size (bytes) </th> <th> Dimensions </th> </tr>
   /// <tr> <td> tMIVOMEX_UINT8 </td> <td> 1 </td> <td> 1000 </td> </tr>
   /// <tr> <td> tMIVOMEX_UINT16 </td> <td> 2 </td> <td> 1 </td> </tr>
   /// </table>
   /// 
   /// </summary>
   [DataItemAttribute("Differential Corrections", "")]
   public class tMIVOMEX_MSG_SSB_RTCM : BaseDataItem
   {
      /// <summary>
      /// Two-byte length at native offset 0. The constructor also gives this same object to the
      /// buffer array.
      /// </summary>
      [DataItemAttribute("Data Length", "")]
      public tMIVOMEX_UINT16 buffer_len;
      /// <summary>
      /// Holds up to 1000 one-byte elements at native offset 2, directly after the length with no
      /// gap.
      /// </summary>
      [DataItemAttribute("Data[1000]", "")]
      public ArrayTypeVariable<tMIVOMEX_UINT8> buffer;

      /// <summary>
      /// Both fields are set here rather than by initializers. The local lengthItem makes
      /// buffer_len and the array receive one shared instance.
      /// </summary>
      public tMIVOMEX_MSG_SSB_RTCM()
      {
         tMIVOMEX_UINT16 lengthItem = new tMIVOMEX_UINT16();
         this.buffer_len = lengthItem;
         this.buffer = new ArrayTypeVariable<tMIVOMEX_UINT8>(
                       1000, lengthItem);
      }

      /// <summary>
      /// Length at offset 0 and buffer at offset 2. fullNativeSize is forwarded unchanged to both.
      /// </summary>
      public override void FromNative(IntPtr native, int fullNativeSize)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.buffer_len.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 2);
            this.buffer.FromNative(localPointer, fullNativeSize);
         }
      }

      /// <summary>
      /// Mirrors FromNative offset for offset, so the destination must be at least 1002 bytes.
      /// </summary>
      public override void ToNative(IntPtr native)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.buffer_len.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 2);
            this.buffer.ToNative(localPointer);
         }
      }

      public override int GetNativeSize()
      {
         // 2 length bytes plus 1000 buffer bytes: 2 + 1000 = 1002.
         return 1002;
      }

      /// <summary>
      /// The length loads before the buffer, matching SaveToStringList. If the length fails, false
      /// is returned and the buffer is left untouched.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
      {
         if (!this.buffer_len.LoadFromStringList(strings, index)) return false;
         if (!this.buffer.LoadFromStringList(strings, index)) return false;
         return true;
      }

      /// <summary>
      /// Same order as LoadFromStringList: length first, then buffer.
      /// </summary>
      public override void SaveToStringList(IList<string> strings)
      {
        this.buffer_len.SaveToStringList(strings);
        this.buffer.SaveToStringList(strings);
      }


      /// <summary>
      /// Compares the length first, then the full buffer array. Null or a non-matching type gives
      /// false.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         tMIVOMEX_MSG_SSB_RTCM m = (obj as tMIVOMEX_MSG_SSB_RTCM);
         if (m == null) return false;
         if (!this.buffer_len.Equals(m.buffer_len)) return false;
         if (!this.buffer.Equals(m.buffer)) return false;
         return true;
      }

      /// <summary>
      /// Two children in layout order, with the buffer added as a single item.
      /// </summary>
      public override IList<BaseDataItem> GetChildItems()
      {
         List<BaseDataItem> list = new List<BaseDataItem>();
         list.Add(this.buffer_len);
         list.Add(this.buffer);
         return list;
      }

      /// <summary>
      /// Stops at the first child that fails, so a failed length read leaves the buffer as it was.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool LoadFromBinary(BinaryReaderWriter stream)
      {
        if (!this.buffer_len.LoadFromBinary(stream)) return false;
        if (!this.buffer.LoadFromBinary(stream)) return false;
        return true;
      }

      /// <summary>
      /// Writes the length, then the buffer, as LoadFromBinary expects.
      /// </summary>
      public override void SaveToBinary(BinaryReaderWriter stream)
      {
        this.buffer_len.SaveToBinary(stream);
        this.buffer.SaveToBinary(stream);
      }
   }

   // ********** Message for SSB_SET_PORT_PROTOCOL ********** //

   /// <summary>
   /// Set Protocol <para />
   /// Message data for Set Port Protocol
   /// 
   /// 
   /// <br> The following types are available: </br>
   /// <table>
   /// <tr> <th> Type </th> <th> Size (bytes) </th> <th> Dimensions </th> </tr>
   /// <tr> <td> tMIVOMEX_UINT8 </td> <td> 1 </td> <td> 1 </td> </tr>
   /// </table>
   /// 
   /// </summary>
   [DataItemAttribute("Set Protocol", "")]
   public class tMIVOMEX_MSG_SSB_SET_PORT_PROTOCOL : BaseDataItem
   {
      /// <summary>
      /// A single byte at native offset 0 and the only child. The attribute text lists 1 and 2 as
      /// values, but nothing in this class rejects other values.
      /// </summary>
      [DataItemAttribute("Protocol", "// 1 = SSB, 2 = NMEA")]
      public tMIVOMEX_UINT8 protocol = new tMIVOMEX_UINT8();

      /// <summary>
      /// Empty because protocol is created by its field initializer.
      /// </summary>
      public tMIVOMEX_MSG_SSB_SET_PORT_PROTOCOL()
      {
      }

      /// <summary>
      /// Reads one byte at offset 0.
      /// </summary>
      public override void FromNative(IntPtr native, int fullNativeSize)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            protocol.FromNative(localPointer, fullNativeSize);
         }
      }

      /// <summary>
      /// Writes one byte at offset 0, so the destination needs at least 1 byte.
      /// </summary>
      public override void ToNative(IntPtr native)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.protocol.ToNative(localPointer);
         }
      }

      public override int GetNativeSize()
      {
         // Matches the single byte of protocol, with no padding.
         return 1;
      }

      /// <summary>
      /// Has one child, so the result is simply that child's result.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
      {
        if (!this.protocol.LoadFromStringList(strings, index)) return false;
        return true;
      }

      public override void SaveToStringList(IList<string> strings)
      {
        this.protocol.SaveToStringList(strings);
      }


      /// <summary>
      /// Equal when obj is this type or derived from it and the protocol bytes match.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         tMIVOMEX_MSG_SSB_SET_PORT_PROTOCOL m = (obj as tMIVOMEX_MSG_SSB_SET_PORT_PROTOCOL);
         if (m == null) return false;
         if (!this.protocol.Equals(m.protocol)) return false;
         return true;
      }

      public override IList<BaseDataItem> GetChildItems()
      {
         List<BaseDataItem> list = new List<BaseDataItem>();
         list.Add(this.protocol);
         return list;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public override bool LoadFromBinary(BinaryReaderWriter stream)
      {
        if (!this.protocol.LoadFromBinary(stream)) return false;
        return true;
      }

      public override void SaveToBinary(BinaryReaderWriter stream)
      {
        this.protocol.SaveToBinary(stream);
      }
   }

   // ********** Message for SSB_DOP_VALUES ********** //

   /// <summary>
   /// SSB DOP Values <para />
   /// Message data for SSB DOP Values
   /// 
   /// 
   /// <br> The following types are available: </br>
   /// <table>
   /// <tr> <th> Type </th> <th> Size (bytes) </th> <th> Dimensions </th> </tr>
   /// <tr> <td> tMIVOMEX_UINT16_S </td> <td> 2 </td> <td> 1 </td> </tr>
   /// <tr> <td> tMIVOMEX_UINT32_S </td> <td> 4 </td> <td> 1 </td> </tr>
   /// </table>
   /// 
   /// </summary>
   [DataItemAttribute("SSB DOP Values", "")]
   public class tMIVOMEX_MSG_SSB_DOP_VALUES : BaseDataItem
   {
      /// <summary>
      /// Four bytes at offset 0. The top of the stated range, 604,799,000, fits well under the
      /// 32-bit maximum of 4,294,967,295. Its constructor argument is 1000, while the DOP fields
      /// use 10.
      /// </summary>
      [DataItemAttribute("GPS_TOW", "GPS time of week in 1 ms, 0..604,799,000 ms")]
      public tMIVOMEX_UINT32_S gps_tow = new tMIVOMEX_UINT32_S(1000);
      /// <summary>
      /// Each DOP field is two bytes, at offsets 4, 6, 8, 10 and 12. Per the attribute text the
      /// stored integer is the DOP times 10, so a raw 15 means 1.5. The constructor argument
      /// matches that factor.
      /// </summary>
      [DataItemAttribute("GDOP", "scaled by 10")]
      public tMIVOMEX_UINT16_S gdop = new tMIVOMEX_UINT16_S(10);
      [DataItemAttribute("PDOP", "scaled by 10")]
      public tMIVOMEX_UINT16_S pdop = new tMIVOMEX_UINT16_S(10);
      [DataItemAttribute("HDOP", "scaled by 10")]
      public tMIVOMEX_UINT16_S hdop = new tMIVOMEX_UINT16_S(10);
      [DataItemAttribute("VDOP", "scaled by 10")]
      public tMIVOMEX_UINT16_S vdop = new tMIVOMEX_UINT16_S(10);
      [DataItemAttribute("TDOP", "scaled by 10")]
      public tMIVOMEX_UINT16_S tdop = new tMIVOMEX_UINT16_S(10);

      /// <summary>
      /// Empty because every field is created by its initializer.
      /// </summary>
      public tMIVOMEX_MSG_SSB_DOP_VALUES()
      {
      }

      /// <summary>
      /// Offsets step by field width: 4 after the 32-bit time, then 2 for each DOP value, ending at
      /// byte 14.
      /// </summary>
      public override void FromNative(IntPtr native, int fullNativeSize)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.gps_tow.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 4);
            this.gdop.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 6);
            this.pdop.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 8);
            this.hdop.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 10);
            this.vdop.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 12);
            this.tdop.FromNative(localPointer, fullNativeSize);
         }
      }

      /// <summary>
      /// Writes only bytes 0 to 13. Bytes 14 and 15, which lie inside the reported size, keep
      /// whatever the buffer held.
      /// </summary>
      public override void ToNative(IntPtr native)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.gps_tow.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 4);
            this.gdop.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 6);
            this.pdop.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 8);
            this.hdop.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 10);
            this.vdop.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 12);
            this.tdop.ToNative(localPointer);
         }
      }

      public override int GetNativeSize()
      {
         // The fields end at byte 14, but the reported size is 16. The 2 trailing bytes are
         // counted here and are never read or written.
         return 16;
      }

      /// <summary>
      /// Loads the time, then GDOP, PDOP, HDOP, VDOP and TDOP, returning false at the first
      /// failure. Fields before the failure keep their new values.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
      {
         if (!this.gps_tow.LoadFromStringList(strings, index)) return false;
         if (!this.gdop.LoadFromStringList(strings, index)) return false;
         if (!this.pdop.LoadFromStringList(strings, index)) return false;
         if (!this.hdop.LoadFromStringList(strings, index)) return false;
         if (!this.vdop.LoadFromStringList(strings, index)) return false;
         if (!this.tdop.LoadFromStringList(strings, index)) return false;
         return true;
      }

      /// <summary>
      /// Same six-field order as LoadFromStringList.
      /// </summary>
      public override void SaveToStringList(IList<string> strings)
      {
        this.gps_tow.SaveToStringList(strings);
        this.gdop.SaveToStringList(strings);
        this.pdop.SaveToStringList(strings);
        this.hdop.SaveToStringList(strings);
        this.vdop.SaveToStringList(strings);
        this.tdop.SaveToStringList(strings);
      }


      /// <summary>
      /// Compares all six fields in layout order and stops at the first mismatch. Null or an
      /// unrelated type gives false.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         tMIVOMEX_MSG_SSB_DOP_VALUES m = (obj as tMIVOMEX_MSG_SSB_DOP_VALUES);
         if (m == null) return false;
         if (!this.gps_tow.Equals(m.gps_tow)) return false;
         if (!this.gdop.Equals(m.gdop)) return false;
         if (!this.pdop.Equals(m.pdop)) return false;
         if (!this.hdop.Equals(m.hdop)) return false;
         if (!this.vdop.Equals(m.vdop)) return false;
         if (!this.tdop.Equals(m.tdop)) return false;
         return true;
      }

      /// <summary>
      /// Six children in layout order, starting with the time.
      /// </summary>
      public override IList<BaseDataItem> GetChildItems()
      {
         List<BaseDataItem> list = new List<BaseDataItem>();
         list.Add(this.gps_tow);
         list.Add(this.gdop);
         list.Add(this.pdop);
         list.Add(this.hdop);
         list.Add(this.vdop);
         list.Add(this.tdop);
         return list;
      }

      /// <summary>
      /// Same order and early stop as LoadFromStringList.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool LoadFromBinary(BinaryReaderWriter stream)
      {
        if (!this.gps_tow.LoadFromBinary(stream)) return false;
        if (!this.gdop.LoadFromBinary(stream)) return false;
        if (!this.pdop.LoadFromBinary(stream)) return false;
        if (!this.hdop.LoadFromBinary(stream)) return false;
        if (!this.vdop.LoadFromBinary(stream)) return false;
        if (!this.tdop.LoadFromBinary(stream)) return false;
        return true;
      }

      /// <summary>
      /// Writes in the order LoadFromBinary reads.
      /// </summary>
      public override void SaveToBinary(BinaryReaderWriter stream)
      {
        this.gps_tow.SaveToBinary(stream);
        this.gdop.SaveToBinary(stream);
        this.pdop.SaveToBinary(stream);
        this.hdop.SaveToBinary(stream);
        this.vdop.SaveToBinary(stream);
        this.tdop.SaveToBinary(stream);
      }
   }

   // ********** Message for SBB_RCVR_STATE ********** //

   /// <summary>
   /// Sensor Receiver Physical State <para />
   /// Message data for Receiver Physical state in Vehicle Context
   /// 
   /// 
   /// <br> The following types are available: </br>
   /// <table>
   /// <tr> <th> Type </th> <th> Size (bytes) </th> <th> Dimensions </th> </tr>
   /// <tr> <td> tMIVOMEX_UINT16 </td> <td> 2 </td> <td> 1 </td> </tr>
   /// <tr> <td> tMIVOMEX_UINT32 </td> <td> 4 </td> <td> 1 </td> </tr>
   /// <tr> <td> tMIVOMEX_UINT8 </td> <td> 1 </td> <td> 1 </td> </tr>
   /// </table>
   /// 
   /// </summary>
   [DataItemAttribute("Sensor Receiver Physical State", "")]
   public class tMIVOMEX_MSG_SBB_RCVR_STATE : BaseDataItem
   {
      /// <summary>
      /// Four bytes at offset 0.
      /// </summary>
      [DataItemAttribute("TimeStamp", "*  This time is based out of RTC clock *")]
      public tMIVOMEX_UINT32 timeStamp = new tMIVOMEX_UINT32();

      /// <summary>
      /// One byte at offset 4. The attribute text says the lower 3 bits carry the vehicle context,
      /// but this class does no bit masking and moves the byte as a whole.
      /// </summary>
      [DataItemAttribute("RCVR_PHYSICAL_STATE", "*  This field contains the vehicle and pedestrian context. The lower 3 bits are for vehicle")]
      public tMIVOMEX_UINT8 rcvrPhysicalState = new tMIVOMEX_UINT8();

      /// <summary>
      /// One byte at offset 5.
      /// </summary>
      [DataItemAttribute("", "*  This field contains the motion mode of receiver. It can take following values")]
      public tMIVOMEX_UINT8 rcvrMotionMode = new tMIVOMEX_UINT8();

      /// <summary>
      /// Two bytes at offset 6. The fields before it fill exactly 6 bytes, so no gap comes before
      /// it.
      /// </summary>
      [DataItemAttribute("", "*  This is confidence in motion mode expressed in percentage x 10 ^ 2  *")]
      public tMIVOMEX_UINT16 rcvrMotionModeConfi = new tMIVOMEX_UINT16();

      /// <summary>
      /// Two bytes at offset 8. Like reserved2 at offset 10, it still takes part in every load,
      /// save, comparison and child list.
      /// </summary>
      public tMIVOMEX_UINT16 reserved1 = new tMIVOMEX_UINT16();

      public tMIVOMEX_UINT16 reserved2 = new tMIVOMEX_UINT16();

      /// <summary>
      /// Empty because every field is created by its initializer.
      /// </summary>
      public tMIVOMEX_MSG_SBB_RCVR_STATE()
      {
      }

      /// <summary>
      /// The layout is packed: 4 + 1 + 1 + 2 + 2 + 2 = 12 bytes with no gaps, so each offset is the
      /// sum of the widths before it.
      /// </summary>
      public override void FromNative(IntPtr native, int fullNativeSize)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.timeStamp.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 4);
            this.rcvrPhysicalState.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 5);
            this.rcvrMotionMode.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 6);
            this.rcvrMotionModeConfi.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 8);
            this.reserved1.FromNative(localPointer, fullNativeSize);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 10);
            this.reserved2.FromNative(localPointer, fullNativeSize);
         }
      }

      /// <summary>
      /// Mirrors FromNative, so the destination must be at least 12 bytes.
      /// </summary>
      public override void ToNative(IntPtr native)
      {
         unsafe
         {
            IntPtr localPointer;
            localPointer = new IntPtr(native.ToPointer());
            this.timeStamp.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 4);
            this.rcvrPhysicalState.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 5);
            this.rcvrMotionMode.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 6);
            this.rcvrMotionModeConfi.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 8);
            this.reserved1.ToNative(localPointer);
            localPointer = new IntPtr(((byte*)native.ToPointer()) + 10);
            this.reserved2.ToNative(localPointer);
         }
      }

      public override int GetNativeSize()
      {
         // Equals the sum of the six field widths, so this needs no padding adjustment.
         return 12;
      }

      /// <summary>
      /// Reads all six fields, reserved ones included, in layout order, and returns false at the
      /// first failure.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
      {
         if (!this.timeStamp.LoadFromStringList(strings, index)) return false;
         if (!this.rcvrPhysicalState.LoadFromStringList(strings, index)) return false;
         if (!this.rcvrMotionMode.LoadFromStringList(strings, index)) return false;
         if (!this.rcvrMotionModeConfi.LoadFromStringList(strings, index)) return false;
         if (!this.reserved1.LoadFromStringList(strings, index)) return false;
         if (!this.reserved2.LoadFromStringList(strings, index)) return false;
         return true;
      }

      /// <summary>
      /// Writes the reserved fields too, so a saved list always holds six entries for
      /// LoadFromStringList to consume.
      /// </summary>
      public override void SaveToStringList(IList<string> strings)
      {
        this.timeStamp.SaveToStringList(strings);
        this.rcvrPhysicalState.SaveToStringList(strings);
        this.rcvrMotionMode.SaveToStringList(strings);
        this.rcvrMotionModeConfi.SaveToStringList(strings);
        this.reserved1.SaveToStringList(strings);
        this.reserved2.SaveToStringList(strings);
      }


      /// <summary>
      /// The reserved fields count as well: two messages that differ only in reserved1 or reserved2
      /// are not equal.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool Equals(object obj)
      {
         tMIVOMEX_MSG_SBB_RCVR_STATE m = (obj as tMIVOMEX_MSG_SBB_RCVR_STATE);
         if (m == null) return false;
         if (!this.timeStamp.Equals(m.timeStamp)) return false;
         if (!this.rcvrPhysicalState.Equals(m.rcvrPhysicalState)) return false;
         if (!this.rcvrMotionMode.Equals(m.rcvrMotionMode)) return false;
         if (!this.rcvrMotionModeConfi.Equals(m.rcvrMotionModeConfi)) return false;
         if (!this.reserved1.Equals(m.reserved1)) return false;
         if (!this.reserved2.Equals(m.reserved2)) return false;
         return true;
      }

      /// <summary>
      /// Six children in layout order, reserved fields last.
      /// </summary>
      public override IList<BaseDataItem> GetChildItems()
      {
         List<BaseDataItem> list = new List<BaseDataItem>();
         list.Add(this.timeStamp);
         list.Add(this.rcvrPhysicalState);
         list.Add(this.rcvrMotionMode);
         list.Add(this.rcvrMotionModeConfi);
         list.Add(this.reserved1);
         list.Add(this.reserved2);
         return list;
      }

      /// <summary>
      /// Same order and early stop as LoadFromStringList.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool LoadFromBinary(BinaryReaderWriter stream)
      {
        if (!this.timeStamp.LoadFromBinary(stream)) return false;
        if (!this.rcvrPhysicalState.LoadFromBinary(stream)) return false;
        if (!this.rcvrMotionMode.LoadFromBinary(stream)) return false;
        if (!this.rcvrMotionModeConfi.LoadFromBinary(stream)) return false;
        if (!this.reserved1.LoadFromBinary(stream)) return false;
        if (!this.reserved2.LoadFromBinary(stream)) return false;
        return true;
      }

      /// <summary>
      /// Writes in the order LoadFromBinary reads.
      /// </summary>
      public override void SaveToBinary(BinaryReaderWriter stream)
      {
        this.timeStamp.SaveToBinary(stream);
        this.rcvrPhysicalState.SaveToBinary(stream);
        this.rcvrMotionMode.SaveToBinary(stream);
        this.rcvrMotionModeConfi.SaveToBinary(stream);
        this.reserved1.SaveToBinary(stream);
        this.reserved2.SaveToBinary(stream);
      }
   }
}
