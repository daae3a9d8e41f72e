/*
 * Holds a request made of a destination byte, a payload size and a payload array created with 1000
 * byte entries, and moves it between native memory, a list of strings, a binary stream and a list
 * of child items. Every conversion visits the three fields in the same order: destination,
 * payloadSize, then payload. That order is the layout for each form, so a value written by one
 * method reads back through its counterpart only while both keep it.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	[DataItem("Encapsulated MEI", "")]
	public class tMIVOMEX_MSG_SSB_MEI_OVER_OSP_REQ: BaseDataItem
	{
		[DataItem("Destination", "")]
		public tMIVOMEX_UINT8 destination = new tMIVOMEX_UINT8();
		[DataItem("Payload_Size", "")]
		public tMIVOMEX_UINT16 payloadSize = new tMIVOMEX_UINT16();
		[DataItem("Data", "") ]
		public ArrayType<tMIVOMEX_UINT8> payload = new ArrayType<tMIVOMEX_UINT8>(1000);

		/// <summary>
		/// Reads each field at a fixed offset from native: destination at 0, payloadSize at 2 and
		/// payload at 4. The same fullNativeSize is passed unchanged to every field.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			destination.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 2);
			payloadSize.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 2);
			payload.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1 * payload.Count);
		}

		/// <summary>
		/// Writes to the same offsets that FromNative reads from, so the buffer must already be
		/// large enough for the whole payload array.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			destination.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 2);
			payloadSize.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 2);
			payload.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1 * payload.Count);
		}

		public override int GetNativeSize()
		{
			// Counts one byte each for the first two terms, two for the size and one per payload
			// entry; with 1000 entries the result is 1004.
			return (1) + (1) + (2) + 1 * payload.Count;
		}

		/// <summary>
		/// Returns false at the first field that fails, and later fields are not read. Fields
		/// loaded before the failure are not rolled back, and index stays where that field left it.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!destination.LoadFromStringList(strings, ref index)) return false;
			if (!payloadSize.LoadFromStringList(strings, ref index)) return false;
			if (!payload.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			destination.SaveToStringList(strings);
			payloadSize.SaveToStringList(strings);
			payload.SaveToStringList(strings);
		}

		/// <summary>
		/// A null or differently typed obj becomes null through the as cast, so it compares
		/// unequal; otherwise every field must match.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_MEI_OVER_OSP_REQ other = obj as tMIVOMEX_MSG_SSB_MEI_OVER_OSP_REQ;
			if (other == null) return false;
			if (!destination.Equals(other.destination)) return false;
			if (!payloadSize.Equals(other.payloadSize)) return false;
			if (!payload.Equals(other.payload)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> result = new List<BaseDataItem>();
			result.Add(destination);
			result.Add(payloadSize);
			result.Add(payload);
			return result;
		} 

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!destination.LoadFromBinary(stream)) return false;
			if (!payloadSize.LoadFromBinary(stream)) return false;
			if (!payload.LoadFromBinary(stream)) return false;
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			destination.SaveToBinary(stream);
			payloadSize.SaveToBinary(stream);
			payload.SaveToBinary(stream);
		}

	} // class
} // namespace
