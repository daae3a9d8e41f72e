/*
 * Holds a power mode request with four fields: duty cycle, on time, maximum off time and maximum
 * search time. It converts the request between native memory, string lists, a binary stream and a
 * child-item list. Each conversion handles the fields in the same order, and that order fixes the
 * layout on every side. In native memory each field takes a four-byte slot, so the block is
 * sixteen bytes.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	[DataItem("Power Mode Request_TP_REQ", "")]
	public class tMIVOMEX_MSG_SSB_PWR_MODE_TP_REQ: BaseDataItem
	{
		[DataItem("DUTY_CYCLE", "Percent time on")]
		public tMIVOMEX_UINT16_S dutyCycle = new tMIVOMEX_UINT16_S( 10.0 );
		/// <summary>
		/// No method in this class checks the 200 to 900 range given in the description, so any
		/// value passes through unchanged when loaded or saved.
		/// </summary>
		[DataItem("ON_TIME", "Duration of each tracking period, Range is 200 - 900 msec" )]
		public tMIVOMEX_UINT32 on_time = new tMIVOMEX_UINT32();
		[DataItem("MAX_OFF_TIME", "Maximum time for sleep mode" )]
		public tMIVOMEX_UINT32 MaxOffTime = new tMIVOMEX_UINT32();
		[DataItem("MAX_SEARCH_TIME", "Maximum satellite search time" )]
		public tMIVOMEX_UINT32 MaxSearchTime = new tMIVOMEX_UINT32();
		

		/// <summary>
		/// Reads dutyCycle, on_time, MaxOffTime and MaxSearchTime at offsets 0, 4, 8 and 12. Each
		/// call gets the original fullNativeSize, not the space left after the pointer has moved.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			dutyCycle.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 4);
			on_time.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 4);
			MaxOffTime.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 4);
			MaxSearchTime.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 4);
		}

		/// <summary>
		/// Writes at the same four offsets FromNative reads, so the target buffer must hold at
		/// least the sixteen bytes reported by GetNativeSize.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			dutyCycle.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 4);
			on_time.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 4);
			MaxOffTime.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 4);
			MaxSearchTime.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 4);
		}

		public override int GetNativeSize()
		{
			// Four fields at four bytes each gives 16. The size is constant because none of the
			// fields here has a variable length.
			return 4 * 4;
		}

		/// <summary>
		/// Stops at the first field that fails and returns false. Fields read before the failure
		/// keep what they loaded, and index is left wherever the failing field stopped.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!dutyCycle.LoadFromStringList(strings, ref index)) return false;
			if (!on_time.LoadFromStringList(strings, ref index)) return false;
			if (!MaxOffTime.LoadFromStringList(strings, ref index)) return false;
			if (!MaxSearchTime.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			dutyCycle.SaveToStringList(strings);
			on_time.SaveToStringList(strings);
			MaxOffTime.SaveToStringList(strings);
			MaxSearchTime.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or any other type, which the as cast turns into null, and
		/// otherwise compares the four fields in declaration order.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_PWR_MODE_TP_REQ other = obj as tMIVOMEX_MSG_SSB_PWR_MODE_TP_REQ;
			if (other == null) return false;
			if (!dutyCycle.Equals(other.dutyCycle)) return false;
			if (!on_time.Equals(other.on_time)) return false;
			if (!MaxOffTime.Equals(other.MaxOffTime)) return false;
			if (!MaxSearchTime.Equals(other.MaxSearchTime)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> result = new List<BaseDataItem>();
			result.Add(dutyCycle);
			result.Add(on_time);
			result.Add(MaxOffTime);
			result.Add(MaxSearchTime);
			return result;
		} 

		/// <summary>
		/// Reads the fields in the same order SaveToBinary writes them. A failure partway through
		/// returns false and skips the remaining fields.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!dutyCycle.LoadFromBinary(stream)) return false;
			if (!on_time.LoadFromBinary(stream)) return false;
			if (!MaxOffTime.LoadFromBinary(stream)) return false;
			if (!MaxSearchTime.LoadFromBinary(stream)) return false;
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			dutyCycle.SaveToBinary(stream);
			on_time.SaveToBinary(stream);
			MaxOffTime.SaveToBinary(stream);
			MaxSearchTime.SaveToBinary(stream);
		}

	} // class
} // namespace
