/*
 * Carries a storage settings response as seven four-byte fields laid out back to back:
 * storage_control at offset 0, then reserved1 through reserved6 at offsets 4 to 24. Native reads
 * and writes use these fixed offsets. The string and binary forms depend only on call order, which
 * follows the declaration order. Equality, child listing and both load paths cover all seven
 * fields, the reserved ones included.
 */
using Msg;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Msg
{
	[DataItem("Response storage Type", "")]
	public class tMIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP : BaseDataItem
	{
		/// <summary>
		/// Nothing to set up, since all seven fields are created where they are declared.
		/// </summary>
		public tMIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP()
		{
		}

		/// <summary>
		/// Offsets step by 4 with no gaps. Field n (counting from 0) sits at n × 4, so reserved6 at
		/// 24 ends at byte 27.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr native2 = new IntPtr(native.ToPointer());
			this.storage_control.FromNative(native2, fullNativeSize);
			IntPtr native3 = new IntPtr((void*)((long)native.ToPointer() + 4L));
			this.reserved1.FromNative(native3, fullNativeSize);
			IntPtr native4 = new IntPtr((void*)((long)native.ToPointer() + 8L));
			this.reserved2.FromNative(native4, fullNativeSize);
			IntPtr native5 = new IntPtr((void*)((long)native.ToPointer() + 12L));
			this.reserved3.FromNative(native5, fullNativeSize);
			IntPtr native6 = new IntPtr((void*)((long)native.ToPointer() + 16L));
			this.reserved4.FromNative(native6, fullNativeSize);
			IntPtr native7 = new IntPtr((void*)((long)native.ToPointer() + 20L));
			this.reserved5.FromNative(native7, fullNativeSize);
			IntPtr native8 = new IntPtr((void*)((long)native.ToPointer() + 24L));
			this.reserved6.FromNative(native8, fullNativeSize);
		}

		/// <summary>
		/// Writes all seven fields at the offsets FromNative reads, reserved ones included, so the
		/// target buffer must hold at least 28 bytes.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr native2 = new IntPtr(native.ToPointer());
			this.storage_control.ToNative(native2);
			IntPtr native3 = new IntPtr((void*)((long)native.ToPointer() + 4L));
			this.reserved1.ToNative(native3);
			IntPtr native4 = new IntPtr((void*)((long)native.ToPointer() + 8L));
			this.reserved2.ToNative(native4);
			IntPtr native5 = new IntPtr((void*)((long)native.ToPointer() + 12L));
			this.reserved3.ToNative(native5);
			IntPtr native6 = new IntPtr((void*)((long)native.ToPointer() + 16L));
			this.reserved4.ToNative(native6);
			IntPtr native7 = new IntPtr((void*)((long)native.ToPointer() + 20L));
			this.reserved5.ToNative(native7);
			IntPtr native8 = new IntPtr((void*)((long)native.ToPointer() + 24L));
			this.reserved6.ToNative(native8);
		}

		/// <summary>
		/// 7 fields × 4 bytes = 28.
		/// </summary>
		public override int GetNativeSize()
		{
			return 28;
		}

		/// <summary>
		/// Reads seven entries in order through one shared index pointer. A failure part way
		/// through leaves the earlier fields updated and the rest unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
		{
			return this.storage_control.LoadFromStringList(strings, index) && this.reserved1.LoadFromStringList(strings, index) && this.reserved2.LoadFromStringList(strings, index) && this.reserved3.LoadFromStringList(strings, index) && this.reserved4.LoadFromStringList(strings, index) && this.reserved5.LoadFromStringList(strings, index) && this.reserved6.LoadFromStringList(strings, index);
		}

		/// <summary>
		/// Appends entries in the same order that LoadFromStringList consumes them.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			this.storage_control.SaveToStringList(strings);
			this.reserved1.SaveToStringList(strings);
			this.reserved2.SaveToStringList(strings);
			this.reserved3.SaveToStringList(strings);
			this.reserved4.SaveToStringList(strings);
			this.reserved5.SaveToStringList(strings);
			this.reserved6.SaveToStringList(strings);
		}

		/// <summary>
		/// Reserved fields take part in the comparison, so two responses that differ only there are
		/// unequal. Null or another type gives false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP other = obj as tMIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP;
			return other != null && this.storage_control.Equals(other.storage_control) && this.reserved1.Equals(other.reserved1) && this.reserved2.Equals(other.reserved2) && this.reserved3.Equals(other.reserved3) && this.reserved4.Equals(other.reserved4) && this.reserved5.Equals(other.reserved5) && this.reserved6.Equals(other.reserved6);
		}

		/// <summary>
		/// Lists the children in layout order, so index 0 is storage_control and index 6 is
		/// reserved6.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			return new List<BaseDataItem>
			{
				this.storage_control,
				this.reserved1,
				this.reserved2,
				this.reserved3,
				this.reserved4,
				this.reserved5,
				this.reserved6
			};
		}

		/// <summary>
		/// Binary loading has no offsets, so call order alone keeps the fields aligned with the
		/// stream. It must stay the same as in SaveToBinary.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return this.storage_control.LoadFromBinary(stream) && this.reserved1.LoadFromBinary(stream) && this.reserved2.LoadFromBinary(stream) && this.reserved3.LoadFromBinary(stream) && this.reserved4.LoadFromBinary(stream) && this.reserved5.LoadFromBinary(stream) && this.reserved6.LoadFromBinary(stream);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.storage_control.SaveToBinary(stream);
			this.reserved1.SaveToBinary(stream);
			this.reserved2.SaveToBinary(stream);
			this.reserved3.SaveToBinary(stream);
			this.reserved4.SaveToBinary(stream);
			this.reserved5.SaveToBinary(stream);
			this.reserved6.SaveToBinary(stream);
		}

		[DataItem("Storage Control", "")]
		public tMIVOMEX_UINT32 storage_control = new tMIVOMEX_UINT32();

		[DataItem("Reserved1", "")]
		public tMIVOMEX_UINT32 reserved1 = new tMIVOMEX_UINT32();

		[DataItem("Reserved2", "")]
		public tMIVOMEX_UINT32 reserved2 = new tMIVOMEX_UINT32();

		[DataItem("Reserved3", "")]
		public tMIVOMEX_UINT32 reserved3 = new tMIVOMEX_UINT32();

		[DataItem("Reserved4", "")]
		public tMIVOMEX_UINT32 reserved4 = new tMIVOMEX_UINT32();

		[DataItem("Reserved5", "")]
		public tMIVOMEX_UINT32 reserved5 = new tMIVOMEX_UINT32();

		[DataItem("Reserved6", "")]
		public tMIVOMEX_UINT32 reserved6 = new tMIVOMEX_UINT32();
	}
}
