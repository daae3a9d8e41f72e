/*
 * Wraps a single four-byte mode value as a message item. Every conversion (native memory, string
 * list, binary stream, equality and child listing) is passed straight to that one field, so the
 * message's layout is simply mode at offset zero.
 */
using Msg;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Msg
{
	[DataItem("Car Bus Enabled", "")]
	public class tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED : BaseDataItem
	{
		public tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED()
		{
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr native2 = new IntPtr(native.ToPointer());
			this.mode.FromNative(native2, fullNativeSize);
		}

		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr native2 = new IntPtr(native.ToPointer());
			this.mode.ToNative(native2);
		}

		public override int GetNativeSize()
		{
			// Four bytes, because mode is the only field and starts at offset zero, so the message
			// is exactly as large as that field.
			return 4;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
		{
			return this.mode.LoadFromStringList(strings, index);
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.mode.SaveToStringList(strings);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument or an object of another type fails the as-cast and makes Equals
			// return false.
			tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED other = obj as tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED;
			return other != null && this.mode.Equals(other.mode);
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			return new List<BaseDataItem>
			{
				this.mode
			};
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return this.mode.LoadFromBinary(stream);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.mode.SaveToBinary(stream);
		}

		[DataItem("Mode", "")]
		public tMIVOMEX_UINT32 mode = new tMIVOMEX_UINT32();
	}
}
