/*
 * Describes one 6-byte PTA entry of the location technology constraints request and converts its
 * three fields between native memory, a string list and a binary stream in a fixed order. The
 * request's pta array is typed on this class, and 11 of these entries fill bytes 14 to 79 of the
 * request's 80-byte block.
 */
using Msg;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Msg
{
	[DataItem("Location Technology Constraints Request", "")]
	public class tMIVOMEX_MSG_SSB_LOC_TECH_PTA : BaseDataItem
	{
		/// <summary>
		/// Fields are initialised where they are declared, so this empty constructor leaves all
		/// three ready to use.
		/// </summary>
		public tMIVOMEX_MSG_SSB_LOC_TECH_PTA()
		{
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr native1 = new IntPtr(native.ToPointer());
			this.ptaType.FromNative(native1, fullNativeSize);
			// ptaSubtypeMode at offset 2 leaves byte 1 empty after the one-byte ptaType.
			// ptaContextId then takes byte 4.
			IntPtr native2 = new IntPtr((void*)((long)native.ToPointer() + 2L));
			this.ptaSubtypeMode.FromNative(native2, fullNativeSize);
			IntPtr native3 = new IntPtr((void*)((long)native.ToPointer() + 4L));
			this.ptaContextId.FromNative(native3, fullNativeSize);
		}

		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr native1 = new IntPtr(native.ToPointer());
			this.ptaType.ToNative(native1);
			IntPtr native2 = new IntPtr((void*)((long)native.ToPointer() + 2L));
			this.ptaSubtypeMode.ToNative(native2);
			IntPtr native3 = new IntPtr((void*)((long)native.ToPointer() + 4L));
			this.ptaContextId.ToNative(native3);
		}

		/// <summary>
		/// The size is 6 rather than the 5 bytes of data, because bytes 1 and 5 carry no field but
		/// are still counted.
		/// </summary>
		public override int GetNativeSize()
		{
			return 6;
		}

		/// <summary>
		/// Stops at the first field that fails to load, so later fields keep their previous values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
		{
			return this.ptaType.LoadFromStringList(strings, index) && this.ptaSubtypeMode.LoadFromStringList(strings, index) && this.ptaContextId.LoadFromStringList(strings, index);
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.ptaType.SaveToStringList(strings);
			this.ptaSubtypeMode.SaveToStringList(strings);
			this.ptaContextId.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or another type. Otherwise all three fields must match.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_LOC_TECH_PTA other = obj as tMIVOMEX_MSG_SSB_LOC_TECH_PTA;
			return other != null && this.ptaType.Equals(other.ptaType) && this.ptaSubtypeMode.Equals(other.ptaSubtypeMode) && this.ptaContextId.Equals(other.ptaContextId);
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			return new List<BaseDataItem>
			{
				this.ptaType,
				this.ptaSubtypeMode,
				this.ptaContextId
			};
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return this.ptaType.LoadFromBinary(stream) && this.ptaSubtypeMode.LoadFromBinary(stream) && this.ptaContextId.LoadFromBinary(stream);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.ptaType.SaveToBinary(stream);
			this.ptaSubtypeMode.SaveToBinary(stream);
			this.ptaContextId.SaveToBinary(stream);
		}

		[DataItem("NR_OF_TECH_SPEC_USE_CASES", "")]
		public tMIVOMEX_UINT8 ptaType = new tMIVOMEX_UINT8();

		public tMIVOMEX_UINT16 ptaSubtypeMode = new tMIVOMEX_UINT16();

		public tMIVOMEX_UINT8 ptaContextId = new tMIVOMEX_UINT8();
	}
}
