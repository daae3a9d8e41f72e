/*
 * Defines message payloads that each map their fields onto a fixed native byte layout and convert
 * them to and from native memory, a list of strings, and a binary stream. Every class holds its
 * fields as BaseDataItem children and passes each operation down to them. FromNative and ToNative
 * place each child at a hard-coded byte offset. The string-list and binary methods visit children
 * in declaration order and stop at the first failure, so load and save must keep the same order.
 * The GSM response nests 128 fixed-size measurement entries after a 12-byte header.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace Msg
{
	/// <summary>
	/// Layout: a 4-byte baud value at offset 0, then five one-byte fields at offsets 4 to 8, giving
	/// 9 bytes of data inside a 12-byte native block.
	/// </summary>
	[DataItem("Serial Port Setting Request", "")]
	public class tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ : BaseDataItem
	{
		[DataItem("BAUD_RATE", "desired baud rate")]
		public tMIVOMEX_UINT32 baud = new tMIVOMEX_UINT32();
		[DataItem("DATA_BITS", "data bits used per character")]
		public tMIVOMEX_UINT8 data_bits = new tMIVOMEX_UINT8();
		[DataItem("STOP_BIT", "Stop bit length")]
		public tMIVOMEX_UINT8 stop_bits = new tMIVOMEX_UINT8();
		[DataItem("PARITY", "None = 0, Odd = 1, Even = 2")]
		public tMIVOMEX_UINT8 parity = new tMIVOMEX_UINT8();
		[DataItem("PORT", "Serial Port A or B")]
		public tMIVOMEX_UINT8 port = new tMIVOMEX_UINT8();
		[DataItem("Reserved", "")]
		public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ()
		{
		}
		/// <summary>
		/// The offsets here must match ToNative and GetNativeSize, so moving or resizing a field
		/// means changing all three. fullNativeSize is passed unchanged to every child rather than
		/// reduced by the child's offset.
		/// </summary>
		public unsafe override void FromNative(IntPtr native,int fullNativeSize)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			baud.FromNative(p0, fullNativeSize);
			IntPtr p4 = new IntPtr((void*)((byte*)native.ToPointer() + 4));
			data_bits.FromNative(p4, fullNativeSize);
			IntPtr p5 = new IntPtr((void*)((byte*)native.ToPointer() + 5));
			stop_bits.FromNative(p5, fullNativeSize);
			IntPtr p6 = new IntPtr((void*)((byte*)native.ToPointer() + 6));
			parity.FromNative(p6, fullNativeSize);
			IntPtr p7 = new IntPtr((void*)((byte*)native.ToPointer() + 7));
			port.FromNative(p7, fullNativeSize);
			IntPtr p8 = new IntPtr((void*)((byte*)native.ToPointer() + 8));
			reserved.FromNative(p8, fullNativeSize);
		}
		/// <summary>
		/// The caller supplies the memory, which must hold at least GetNativeSize bytes (12). No
		/// step here writes bytes 9 to 11, so they keep whatever the buffer already held.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			baud.ToNative(p0);
			IntPtr p4 = new IntPtr((void*)((byte*)native.ToPointer() + 4));
			data_bits.ToNative(p4);
			IntPtr p5 = new IntPtr((void*)((byte*)native.ToPointer() + 5));
			stop_bits.ToNative(p5);
			IntPtr p6 = new IntPtr((void*)((byte*)native.ToPointer() + 6));
			parity.ToNative(p6);
			IntPtr p7 = new IntPtr((void*)((byte*)native.ToPointer() + 7));
			port.ToNative(p7);
			IntPtr p8 = new IntPtr((void*)((byte*)native.ToPointer() + 8));
			reserved.ToNative(p8);
		}
		/// <summary>
		/// The last field is the one-byte reserved value at offset 8. That gives 9 bytes of data,
		/// rounded up to 12, a multiple of 4.
		/// </summary>
		public override int GetNativeSize()
		{
			return 12;
		}
		/// <summary>
		/// index is the caller's shared position in strings, and each child moves it forward as it
		/// reads. Fields are therefore read in the same order SaveToStringList writes them. On the
		/// first child that fails, the method returns false at once, and later fields keep their
		/// previous values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings,int* index)
		{
			if (!baud.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!data_bits.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!stop_bits.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!parity.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!port.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!reserved.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Each child writes to the same list in field order. This order must mirror
		/// LoadFromStringList, or a saved list will not load back.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			baud.SaveToStringList(strings);
			data_bits.SaveToStringList(strings);
			stop_bits.SaveToStringList(strings);
			parity.SaveToStringList(strings);
			port.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}
		/// <summary>
		/// Every field takes part in the comparison, including reserved, so two requests that
		/// differ only in that byte are unequal. A null argument or an object of another type gives
		/// false through the failed as-cast.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ p0 = obj as tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ;
			if (p0 == null)
			{
				return false;
			}
			if (!baud.Equals(p0.baud))
			{
				return false;
			}
			if (!data_bits.Equals(p0.data_bits))
			{
				return false;
			}
			if (!stop_bits.Equals(p0.stop_bits))
			{
				return false;
			}
			if (!parity.Equals(p0.parity))
			{
				return false;
			}
			if (!port.Equals(p0.port))
			{
				return false;
			}
			if (!reserved.Equals(p0.reserved))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Builds a new list on each call that holds the field objects themselves, in declaration
		/// order. Changing an entry therefore changes this message.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> p0 = new List<BaseDataItem>();
			p0.Add(baud);
			p0.Add(data_bits);
			p0.Add(stop_bits);
			p0.Add(parity);
			p0.Add(port);
			p0.Add(reserved);
			return p0;
		}
		/// <summary>
		/// Reads from the stream's current position in the same order SaveToBinary writes. The
		/// method stops at the first failing field, so earlier fields may already hold new values
		/// when it returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!baud.LoadFromBinary(stream))
			{
				return false;
			}
			if (!data_bits.LoadFromBinary(stream))
			{
				return false;
			}
			if (!stop_bits.LoadFromBinary(stream))
			{
				return false;
			}
			if (!parity.LoadFromBinary(stream))
			{
				return false;
			}
			if (!port.LoadFromBinary(stream))
			{
				return false;
			}
			if (!reserved.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			baud.SaveToBinary(stream);
			data_bits.SaveToBinary(stream);
			stop_bits.SaveToBinary(stream);
			parity.SaveToBinary(stream);
			port.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}
	/// <summary>
	/// One cell measurement entry. A 12-byte cell id fills offsets 0 to 11, a 4-byte value sits at
	/// 12, and five one-byte values follow at offsets 16 to 20.
	/// </summary>
	[DataItem("GSM Measurement Response", "")]
	public class tMIVOMEX_GSM_MEAS : BaseDataItem
	{
		public tMIVOMEX_GSM_CELL_ID id = new tMIVOMEX_GSM_CELL_ID();
		[DataItem("ARFCN", "")]
		public tMIVOMEX_UINT32 frameNumber = new tMIVOMEX_UINT32();
		[DataItem("FrameNumber", "0..120 in steps of -1dBm")]
		public tMIVOMEX_UINT8 rssi = new tMIVOMEX_UINT8();
		[DataItem("RSSI", "")]
		public tMIVOMEX_UINT8 numEotdMeas = new tMIVOMEX_UINT8();
		[DataItem("NumEotdMeas", "")]
		public tMIVOMEX_UINT8 stdEotd = new tMIVOMEX_UINT8();
		[DataItem("StdofEOTD", "tNgh - tRef  in 1/256 symbol")]
		public tMIVOMEX_UINT8 symbolOtd = new tMIVOMEX_UINT8();
		[DataItem("SymbolOtd", "0..7  in 156.25 symbols with respect to ref")]
		public tMIVOMEX_UINT8 burstOtd = new tMIVOMEX_UINT8();
		public tMIVOMEX_GSM_MEAS()
		{
		}
		/// <summary>
		/// The id is read first at offset 0; its 12 bytes are why the next field starts at 12. Each
		/// later pointer is derived from native itself, not from the previous field.
		/// </summary>
		public unsafe override void FromNative(IntPtr native,int fullNativeSize)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			id.FromNative(p0, fullNativeSize);
			IntPtr p12 = new IntPtr((void*)((byte*)native.ToPointer() + 12));
			frameNumber.FromNative(p12, fullNativeSize);
			IntPtr p16 = new IntPtr((void*)((byte*)native.ToPointer() + 16));
			rssi.FromNative(p16, fullNativeSize);
			IntPtr p17 = new IntPtr((void*)((byte*)native.ToPointer() + 17));
			numEotdMeas.FromNative(p17, fullNativeSize);
			IntPtr p18 = new IntPtr((void*)((byte*)native.ToPointer() + 18));
			stdEotd.FromNative(p18, fullNativeSize);
			IntPtr p19 = new IntPtr((void*)((byte*)native.ToPointer() + 19));
			symbolOtd.FromNative(p19, fullNativeSize);
			IntPtr p20 = new IntPtr((void*)((byte*)native.ToPointer() + 20));
			burstOtd.FromNative(p20, fullNativeSize);
		}
		/// <summary>
		/// The caller's buffer must hold 24 bytes. Only bytes 0 to 20 are written here.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			id.ToNative(p0);
			IntPtr p12 = new IntPtr((void*)((byte*)native.ToPointer() + 12));
			frameNumber.ToNative(p12);
			IntPtr p16 = new IntPtr((void*)((byte*)native.ToPointer() + 16));
			rssi.ToNative(p16);
			IntPtr p17 = new IntPtr((void*)((byte*)native.ToPointer() + 17));
			numEotdMeas.ToNative(p17);
			IntPtr p18 = new IntPtr((void*)((byte*)native.ToPointer() + 18));
			stdEotd.ToNative(p18);
			IntPtr p19 = new IntPtr((void*)((byte*)native.ToPointer() + 19));
			symbolOtd.ToNative(p19);
			IntPtr p20 = new IntPtr((void*)((byte*)native.ToPointer() + 20));
			burstOtd.ToNative(p20);
		}
		public override int GetNativeSize()
		{
			// The fields end at byte 21, so bytes 21 to 23 are padding. That keeps each array
			// entry in tMIVOMEX_MSG_SSB_GSM_MEAS_RSP a multiple of 4 bytes.
			return 24;
		}
		/// <summary>
		/// The nested id consumes its own entries from strings first, advancing the shared index
		/// before frameNumber reads.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings,int* index)
		{
			if (!id.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!frameNumber.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!rssi.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!numEotdMeas.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!stdEotd.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!symbolOtd.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!burstOtd.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList<string> strings)
		{
			id.SaveToStringList(strings);
			frameNumber.SaveToStringList(strings);
			rssi.SaveToStringList(strings);
			numEotdMeas.SaveToStringList(strings);
			stdEotd.SaveToStringList(strings);
			symbolOtd.SaveToStringList(strings);
			burstOtd.SaveToStringList(strings);
		}
		/// <summary>
		/// The nested id is compared through its own Equals before the scalar fields. The first
		/// mismatch returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_GSM_MEAS p0 = obj as tMIVOMEX_GSM_MEAS;
			if (p0 == null)
			{
				return false;
			}
			if (!id.Equals(p0.id))
			{
				return false;
			}
			if (!frameNumber.Equals(p0.frameNumber))
			{
				return false;
			}
			if (!rssi.Equals(p0.rssi))
			{
				return false;
			}
			if (!numEotdMeas.Equals(p0.numEotdMeas))
			{
				return false;
			}
			if (!stdEotd.Equals(p0.stdEotd))
			{
				return false;
			}
			if (!symbolOtd.Equals(p0.symbolOtd))
			{
				return false;
			}
			if (!burstOtd.Equals(p0.burstOtd))
			{
				return false;
			}
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> p0 = new List<BaseDataItem>();
			p0.Add(id);
			p0.Add(frameNumber);
			p0.Add(rssi);
			p0.Add(numEotdMeas);
			p0.Add(stdEotd);
			p0.Add(symbolOtd);
			p0.Add(burstOtd);
			return p0;
		}
		/// <summary>
		/// The same early return as the string-list loader: a failure in id leaves every later
		/// field unread.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!id.LoadFromBinary(stream))
			{
				return false;
			}
			if (!frameNumber.LoadFromBinary(stream))
			{
				return false;
			}
			if (!rssi.LoadFromBinary(stream))
			{
				return false;
			}
			if (!numEotdMeas.LoadFromBinary(stream))
			{
				return false;
			}
			if (!stdEotd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!symbolOtd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!burstOtd.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			id.SaveToBinary(stream);
			frameNumber.SaveToBinary(stream);
			rssi.SaveToBinary(stream);
			numEotdMeas.SaveToBinary(stream);
			stdEotd.SaveToBinary(stream);
			symbolOtd.SaveToBinary(stream);
			burstOtd.SaveToBinary(stream);
		}
	}
	/// <summary>
	/// Layout: an 8-byte reference time at offset 0 and a one-byte count at offset 8. Bytes 9 to 11
	/// are unused, and the measurement array starts at offset 12.
	/// </summary>
	[DataItem("GSM Measurement Response", "")]
	public class tMIVOMEX_MSG_SSB_GSM_MEAS_RSP : BaseDataItem
	{
		public tMIVOMEX_GSM_REF_TIME refTime = new tMIVOMEX_GSM_REF_TIME();
		[DataItem("GPS_UNC", "")]
		public tMIVOMEX_UINT8 numGsmCells = new tMIVOMEX_UINT8();

		/// <summary>
		/// The array has a fixed length of 128, and nothing in this class limits it to numGsmCells
		/// entries. The whole array object is passed to every native, string, binary and equality
		/// operation.
		/// </summary>
		public ArrayType<tMIVOMEX_GSM_MEAS> measurement = new ArrayType<tMIVOMEX_GSM_MEAS>(128);
		public tMIVOMEX_MSG_SSB_GSM_MEAS_RSP()
		{
		}
		/// <summary>
		/// The array receives a pointer to offset 12 together with the full block size. It is then
		/// responsible for stepping through its entries at the element size.
		/// </summary>
		public unsafe override void FromNative(IntPtr native,int fullNativeSize)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			refTime.FromNative(p0, fullNativeSize);
			IntPtr p8 = new IntPtr((void*)((byte*)native.ToPointer() + 8));
			numGsmCells.FromNative(p8, fullNativeSize);
			IntPtr p12 = new IntPtr((void*)((byte*)native.ToPointer() + 12));
			measurement.FromNative(p12, fullNativeSize);
		}
		/// <summary>
		/// The destination must hold 3084 bytes. Bytes 9 to 11 are not written by any step here.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			refTime.ToNative(p0);
			IntPtr p8 = new IntPtr((void*)((byte*)native.ToPointer() + 8));
			numGsmCells.ToNative(p8);
			IntPtr p12 = new IntPtr((void*)((byte*)native.ToPointer() + 12));
			measurement.ToNative(p12);
		}
		public override int GetNativeSize()
		{
			// 12-byte header plus 128 entries of 24 bytes each: 12 + 128 * 24 = 3084. Keep this in
			// step with the array length and with tMIVOMEX_GSM_MEAS.GetNativeSize.
			return 3084;
		}
		/// <summary>
		/// The count is read before the array, but it is not passed to the array's loader. The
		/// array's own logic decides how many entries it reads from strings.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings,int* index)
		{
			if (!refTime.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!numGsmCells.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!measurement.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList<string> strings)
		{
			refTime.SaveToStringList(strings);
			numGsmCells.SaveToStringList(strings);
			measurement.SaveToStringList(strings);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_GSM_MEAS_RSP p0 = obj as tMIVOMEX_MSG_SSB_GSM_MEAS_RSP;
			if (p0 == null)
			{
				return false;
			}
			if (!refTime.Equals(p0.refTime))
			{
				return false;
			}
			if (!numGsmCells.Equals(p0.numGsmCells))
			{
				return false;
			}
			// Equality of the payload is decided by the array's own Equals, applied to the whole
			// 128-entry array.
			if (!measurement.Equals(p0.measurement))
			{
				return false;
			}
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> p0 = new List<BaseDataItem>();
			p0.Add(refTime);
			p0.Add(numGsmCells);
			p0.Add(measurement);
			return p0;
		}
		/// <summary>
		/// The binary form follows the same order as the string form: reference time, count, then
		/// array.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!refTime.LoadFromBinary(stream))
			{
				return false;
			}
			if (!numGsmCells.LoadFromBinary(stream))
			{
				return false;
			}
			if (!measurement.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			refTime.SaveToBinary(stream);
			numGsmCells.SaveToBinary(stream);
			measurement.SaveToBinary(stream);
		}
	}
	/// <summary>
	/// The smallest payload here: a single 4-byte mode value at offset 0, so the native block is
	/// exactly 4 bytes with no padding.
	/// </summary>
	[DataItem("Car Bus Disabled", "")]
	public class tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED : BaseDataItem
	{
		[DataItem("Mode", "")]
		public tMIVOMEX_UINT32 mode = new tMIVOMEX_UINT32();
		public tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED()
		{
		}
		public unsafe override void FromNative(IntPtr native,int fullNativeSize)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			mode.FromNative(p0, fullNativeSize);
		}
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr p0 = new IntPtr(native.ToPointer());
			mode.ToNative(p0);
		}
		public override int GetNativeSize()
		{
			return 4;
		}
		/// <summary>
		/// With a single field, the result is just the child's result, and index moves by whatever
		/// mode consumes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings,int* index)
		{
			if (!mode.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList<string> strings)
		{
			mode.SaveToStringList(strings);
		}
		/// <summary>
		/// Only mode is compared. Any other object of this type with an equal mode is equal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED p0 = obj as tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED;
			if (p0 == null)
			{
				return false;
			}
			if (!mode.Equals(p0.mode))
			{
				return false;
			}
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> p0 = new List<BaseDataItem>();
			p0.Add(mode);
			return p0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!mode.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			mode.SaveToBinary(stream);
		}
	}
}
