/*
 * Converts one backup data segment message between native memory, a string list, a binary stream
 * and a list of child items. Every operation visits the five fields in the same order: segment
 * index, two byte counters, a fixed array of 128 words and a trailing CRC word. The loaders return
 * false at the first child that reports failure, so any later fields keep their previous values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	/// SiRF Binary Protocol Message MID=232 sub ID=3 BBRAM_BACKUP_DATA_CONTENT
	[DataItem("BBRAM_BACKUP_DATA_CONTENT", "")]
	public class tSIRF_MSG_SSB_BBRAM_BACK_DATA_CONTENT : BaseDataItem
	{
		/// uint8: 
		[DataItem("Data Segment Index", "")]
		public tSIRF_UINT8 seq_number = new tSIRF_UINT8();

		/// uint32: 
		[DataItem("Bytes Sent", "")]
		public tSIRF_UINT32 bytes_sent = new tSIRF_UINT32();

		/// uint32: 
		[DataItem("Bytes Remaining", "")]
		public tSIRF_UINT32 bytes_remaining = new tSIRF_UINT32();

		/// Array: 
		public ArrayType<tSIRF_UINT32> segment = new ArrayType<tSIRF_UINT32>(128);

		/// uint32: 
		public tSIRF_UINT32 seg_crc32 = new tSIRF_UINT32();

		/// <summary>
		/// seq_number occupies byte 0, and bytes 1–3 are skipped so that bytes_sent lands on offset
		/// 4. segment spans 128 × 4 = 512 bytes starting at 12, which puts seg_crc32 at 12 + 512 =
		/// 524.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			seq_number.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			bytes_sent.FromNative(new IntPtr( (byte*)native.ToPointer() + 4), fullNativeSize);
			bytes_remaining.FromNative(new IntPtr( (byte*)native.ToPointer() + 8), fullNativeSize);
			segment.FromNative(new IntPtr( (byte*)native.ToPointer() + 12), fullNativeSize);
			seg_crc32.FromNative(new IntPtr( (byte*)native.ToPointer() + 524), fullNativeSize);
		}

		/// <summary>
		/// Mirrors the offsets in FromNative exactly. Any layout change must update this method,
		/// FromNative and GetNativeSize together.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			seq_number.ToNative(new IntPtr(native.ToPointer()));
			bytes_sent.ToNative(new IntPtr( (byte*)native.ToPointer() + 4));
			bytes_remaining.ToNative(new IntPtr( (byte*)native.ToPointer() + 8));
			segment.ToNative(new IntPtr( (byte*)native.ToPointer() + 12));
			seg_crc32.ToNative(new IntPtr( (byte*)native.ToPointer() + 524));
		}

		/// <summary>
		/// 528 = 524 bytes for the fields before the CRC plus the 4 bytes of seg_crc32.
		/// </summary>
		public override int GetNativeSize()
		{
			return 528;
		}

		/// <summary>
		/// All fields share one index pointer, so strings are taken in this order. The segment
		/// array is read between bytes_remaining and seg_crc32.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean LoadFromStringList(IList<string> strings, int* index)
		{
			if (seq_number.LoadFromStringList(strings, index) == false) return (false);
			if (bytes_sent.LoadFromStringList(strings, index) == false) return (false);
			if (bytes_remaining.LoadFromStringList(strings, index) == false) return (false);
			if (segment.LoadFromStringList(strings, index) == false) return (false);
			if (seg_crc32.LoadFromStringList(strings, index) == false) return (false);

			return (true);
		}

		public override void SaveToStringList(IList<string> strings)
		{
			seq_number.SaveToStringList(strings);
			bytes_sent.SaveToStringList(strings);
			bytes_remaining.SaveToStringList(strings);
			segment.SaveToStringList(strings);
			seg_crc32.SaveToStringList(strings);

		}

		/// <summary>
		/// Null or a different type yields false. Otherwise the five fields are checked in order,
		/// and the method exits at the first mismatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj)
		{
			tSIRF_MSG_SSB_BBRAM_BACK_DATA_CONTENT x = obj as tSIRF_MSG_SSB_BBRAM_BACK_DATA_CONTENT;
			if (x == null) return (false);

			if (seq_number.Equals(x.seq_number) == false) return (false);
			if (bytes_sent.Equals(x.bytes_sent) == false) return (false);
			if (bytes_remaining.Equals(x.bytes_remaining) == false) return (false);
			if (segment.Equals(x.segment) == false) return (false);
			if (seg_crc32.Equals(x.seg_crc32) == false) return (false);

			return (true);
		}

		/// <summary>
		/// Lists the children in the same order the serializers use. segment is added as a single
		/// item, not word by word.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			var res = new List<BaseDataItem>();
			res.Add(this.seq_number);
			res.Add(this.bytes_sent);
			res.Add(this.bytes_remaining);
			res.Add(this.segment);
			res.Add(this.seg_crc32);

			return res;
		}

		/// <summary>
		/// Reads sequentially with no padding offsets. A failure partway through leaves the earlier
		/// fields overwritten and the later ones as they were.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (this.seq_number.LoadFromBinary(stream) == false) return (false);
			if (this.bytes_sent.LoadFromBinary(stream) == false) return (false);
			if (this.bytes_remaining.LoadFromBinary(stream) == false) return (false);
			if (this.segment.LoadFromBinary(stream) == false) return (false);
			if (this.seg_crc32.LoadFromBinary(stream) == false) return (false);

			return (true);
		}

		/// <summary>
		/// Writes in the same order LoadFromBinary reads, so the field order must stay identical in
		/// both methods.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.seq_number.SaveToBinary(stream);
			this.bytes_sent.SaveToBinary(stream);
			this.bytes_remaining.SaveToBinary(stream);
			this.segment.SaveToBinary(stream);
			this.seg_crc32.SaveToBinary(stream);

		}
	};

} // namespace Msg
