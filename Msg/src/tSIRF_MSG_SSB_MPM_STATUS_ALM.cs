/*
 * Converts a record of nine small unsigned status fields between native memory, string lists,
 * binary streams and child items. Every conversion walks the fields in the same order, from
 * timeinFPMode through trTemp. The native form places each field at a fixed byte offset with gaps
 * between some of them. The string and binary methods carry no offsets and simply take the fields
 * one after another. The loading methods return false at the first child that fails and skip the
 * rest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	/// SiRF Binary Protocol Message MPM Info Collected at Init after Wakeup and after Startup
	[DataItem("MPM Status ALM_Collection", "")]
	public class tSIRF_MSG_SSB_MPM_STATUS_ALM : BaseDataItem
	{
		/// uint16: 
		[DataItem("TimeInFullPwrSec", "")]
		public tSIRF_UINT16 timeinFPMode = new tSIRF_UINT16();

		/// uint8: 
		[DataItem("Alm_ID", "")]
		public tSIRF_UINT8 idAlmCollected = new tSIRF_UINT8();

		/// uint8: 
		[DataItem("IsCollectionSuccessful", "")]
		public tSIRF_UINT8 collectionSuccess = new tSIRF_UINT8();

		/// uint8: 
		[DataItem("IsNav", "")]
		public tSIRF_UINT8 navSuccess = new tSIRF_UINT8();

		/// uint16: 
		[DataItem("RTC_WAKEUP_UNC", "")]
		public tSIRF_UINT16 rtcUncAtWakeUp = new tSIRF_UINT16();

		/// uint16: 
		[DataItem("TOTAL_RTC_CORR", "")]
		public tSIRF_UINT16 totalRtcCorr = new tSIRF_UINT16();

		/// uint32: 
		[DataItem("TOW_ms", "")]
		public tSIRF_UINT32 gpsTow = new tSIRF_UINT32();

		/// uint8: 
		[DataItem("Unused_Token", "")]
		public tSIRF_UINT8 unusedTokens = new tSIRF_UINT8();

		/// uint8: 
		[DataItem("TemperatureT", "")]
		public tSIRF_UINT8 trTemp = new tSIRF_UINT8();

		/// <summary>
		/// Native offsets are: timeinFPMode 0–1, idAlmCollected 2, collectionSuccess 3, navSuccess
		/// 4, byte 5 skipped, rtcUncAtWakeUp 6–7 and totalRtcCorr 8–9. Bytes 10–11 are skipped so
		/// that gpsTow starts on a multiple of 4 at 12–15. unusedTokens follows at 16 and trTemp at
		/// 17.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			timeinFPMode.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			idAlmCollected.FromNative(new IntPtr( (byte*)native.ToPointer() + 2), fullNativeSize);
			collectionSuccess.FromNative(new IntPtr( (byte*)native.ToPointer() + 3), fullNativeSize);
			navSuccess.FromNative(new IntPtr( (byte*)native.ToPointer() + 4), fullNativeSize);
			rtcUncAtWakeUp.FromNative(new IntPtr( (byte*)native.ToPointer() + 6), fullNativeSize);
			totalRtcCorr.FromNative(new IntPtr( (byte*)native.ToPointer() + 8), fullNativeSize);
			gpsTow.FromNative(new IntPtr( (byte*)native.ToPointer() + 12), fullNativeSize);
			unusedTokens.FromNative(new IntPtr( (byte*)native.ToPointer() + 16), fullNativeSize);
			trTemp.FromNative(new IntPtr( (byte*)native.ToPointer() + 17), fullNativeSize);
		}

		/// <summary>
		/// Uses the same offsets as FromNative. Bytes 5, 10, 11, 18 and 19 are never written here,
		/// so they keep whatever the target buffer already held.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			timeinFPMode.ToNative(new IntPtr(native.ToPointer()));
			idAlmCollected.ToNative(new IntPtr( (byte*)native.ToPointer() + 2));
			collectionSuccess.ToNative(new IntPtr( (byte*)native.ToPointer() + 3));
			navSuccess.ToNative(new IntPtr( (byte*)native.ToPointer() + 4));
			rtcUncAtWakeUp.ToNative(new IntPtr( (byte*)native.ToPointer() + 6));
			totalRtcCorr.ToNative(new IntPtr( (byte*)native.ToPointer() + 8));
			gpsTow.ToNative(new IntPtr( (byte*)native.ToPointer() + 12));
			unusedTokens.ToNative(new IntPtr( (byte*)native.ToPointer() + 16));
			trTemp.ToNative(new IntPtr( (byte*)native.ToPointer() + 17));
		}

		/// <summary>
		/// 20 covers the fields ending at byte 17 plus two trailing bytes, which makes the size a
		/// multiple of the 4-byte width of gpsTow.
		/// </summary>
		public override int GetNativeSize()
		{
			return 20;
		}

		/// <summary>
		/// The same index pointer goes to every field in declaration order. For example, a failure
		/// at rtcUncAtWakeUp returns false after the first four fields have already been loaded,
		/// and the remaining ones are left untouched.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean LoadFromStringList(IList<string> strings, int* index)
		{
			if (timeinFPMode.LoadFromStringList(strings, index) == false) return (false);
			if (idAlmCollected.LoadFromStringList(strings, index) == false) return (false);
			if (collectionSuccess.LoadFromStringList(strings, index) == false) return (false);
			if (navSuccess.LoadFromStringList(strings, index) == false) return (false);
			if (rtcUncAtWakeUp.LoadFromStringList(strings, index) == false) return (false);
			if (totalRtcCorr.LoadFromStringList(strings, index) == false) return (false);
			if (gpsTow.LoadFromStringList(strings, index) == false) return (false);
			if (unusedTokens.LoadFromStringList(strings, index) == false) return (false);
			if (trTemp.LoadFromStringList(strings, index) == false) return (false);

			return (true);
		}

		/// <summary>
		/// Appends the fields in the order LoadFromStringList expects them, so reordering one
		/// method means reordering the other.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			timeinFPMode.SaveToStringList(strings);
			idAlmCollected.SaveToStringList(strings);
			collectionSuccess.SaveToStringList(strings);
			navSuccess.SaveToStringList(strings);
			rtcUncAtWakeUp.SaveToStringList(strings);
			totalRtcCorr.SaveToStringList(strings);
			gpsTow.SaveToStringList(strings);
			unusedTokens.SaveToStringList(strings);
			trTemp.SaveToStringList(strings);

		}

		/// <summary>
		/// Null or another type gives false. The nine fields are then compared in declaration
		/// order, and the first mismatch returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj)
		{
			tSIRF_MSG_SSB_MPM_STATUS_ALM x = obj as tSIRF_MSG_SSB_MPM_STATUS_ALM;
			if (x == null) return (false);

			if (timeinFPMode.Equals(x.timeinFPMode) == false) return (false);
			if (idAlmCollected.Equals(x.idAlmCollected) == false) return (false);
			if (collectionSuccess.Equals(x.collectionSuccess) == false) return (false);
			if (navSuccess.Equals(x.navSuccess) == false) return (false);
			if (rtcUncAtWakeUp.Equals(x.rtcUncAtWakeUp) == false) return (false);
			if (totalRtcCorr.Equals(x.totalRtcCorr) == false) return (false);
			if (gpsTow.Equals(x.gpsTow) == false) return (false);
			if (unusedTokens.Equals(x.unusedTokens) == false) return (false);
			if (trTemp.Equals(x.trTemp) == false) return (false);

			return (true);
		}

		/// <summary>
		/// Returns the nine fields as children, in the same order that every serializer in this
		/// class uses.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			var res = new List<BaseDataItem>();
			res.Add(this.timeinFPMode);
			res.Add(this.idAlmCollected);
			res.Add(this.collectionSuccess);
			res.Add(this.navSuccess);
			res.Add(this.rtcUncAtWakeUp);
			res.Add(this.totalRtcCorr);
			res.Add(this.gpsTow);
			res.Add(this.unusedTokens);
			res.Add(this.trTemp);

			return res;
		}

		/// <summary>
		/// Reads the fields back to back with no gaps, unlike FromNative, and stops at the first
		/// child that returns false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (this.timeinFPMode.LoadFromBinary(stream) == false) return (false);
			if (this.idAlmCollected.LoadFromBinary(stream) == false) return (false);
			if (this.collectionSuccess.LoadFromBinary(stream) == false) return (false);
			if (this.navSuccess.LoadFromBinary(stream) == false) return (false);
			if (this.rtcUncAtWakeUp.LoadFromBinary(stream) == false) return (false);
			if (this.totalRtcCorr.LoadFromBinary(stream) == false) return (false);
			if (this.gpsTow.LoadFromBinary(stream) == false) return (false);
			if (this.unusedTokens.LoadFromBinary(stream) == false) return (false);
			if (this.trTemp.LoadFromBinary(stream) == false) return (false);

			return (true);
		}

		/// <summary>
		/// Writes the nine fields back to back in the order LoadFromBinary reads them.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.timeinFPMode.SaveToBinary(stream);
			this.idAlmCollected.SaveToBinary(stream);
			this.collectionSuccess.SaveToBinary(stream);
			this.navSuccess.SaveToBinary(stream);
			this.rtcUncAtWakeUp.SaveToBinary(stream);
			this.totalRtcCorr.SaveToBinary(stream);
			this.gpsTow.SaveToBinary(stream);
			this.unusedTokens.SaveToBinary(stream);
			this.trTemp.SaveToBinary(stream);

		}
	};

} // namespace Msg
