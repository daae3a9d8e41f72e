using System;
using System.Collections.Generic;
namespace Msg
{
	/// <summary>
	/// Host application can backup the retained data stored in BBRAM (an optional 
	/// onboard subsystem) by requesting backup through this message ID and saving
	/// the messages received in response in a file. As per protocol one response 
	/// should be sent for each request. Device will respond with the number 
	/// of responses.
	/// - ConfigBbramBackup.Seq_number: Each message the firmware sends will have a 
	///   increasing sequence number. This increases by one each time the device has
	///   to send another message.
	/// - ConfigBbramBackup.Bytes_sent:  Cumulative number of payload values sent 
	///   through these messages. This value doesn't include the checksum, 
	///   CRC or the MIDs
	/// - ConfigBbramBackup.Bytes_remaining: Indicates number of bytes remain
	///   to be transmitted in consecutive messages following this message
	/// </summary>
	[DataItemAttribute("BBRAM_RESTORE_DATA_CONTENT", "")]
	public class tSIRF_MSG_SSB_BBRAM_REST_DATA_CONTENT : BaseDataItem
	{
		[DataItemAttribute("Data Segment Index", "")]
		public tSIRF_UINT8 seq_number = new tSIRF_UINT8();
		[DataItemAttribute("Bytes Sent", "")]
		public tSIRF_UINT32 bytes_sent = new tSIRF_UINT32();
		[DataItemAttribute("Bytes Remaining", "")]
		public tSIRF_UINT32 bytes_remaining = new tSIRF_UINT32();
		/// <summary>
		/// Fixed at 128 32-bit words, 512 bytes per message. All of them are copied even when fewer
		/// payload bytes are valid.
		/// </summary>
		public ArrayType<tSIRF_UINT32> segment = new ArrayType<tSIRF_UINT32>(128);
		/// <summary>
		/// The CRC is stored as received and is never computed or checked here.
		/// </summary>
		public tSIRF_UINT32 seg_crc32 = new tSIRF_UINT32();
		public tSIRF_MSG_SSB_BBRAM_REST_DATA_CONTENT()
		{
		}
		/// <summary>
		/// Offsets: seq_number 0, then three pad bytes, bytes_sent 4, bytes_remaining 8, the
		/// segment from 12, and seg_crc32 at 524. 12 + 128 × 4 = 524, so changing the segment
		/// length moves the CRC offset.
		/// </summary>
		unsafe public override void FromNative(System.IntPtr native, int fullNativeSize)
		{

			base.FromNative(native, fullNativeSize);
			IntPtr tempPtr;
			tempPtr = new IntPtr(native.ToPointer());
			seq_number.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 4));
			bytes_sent.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 8));
			bytes_remaining.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 12));
			segment.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 524));
			seg_crc32.FromNative(tempPtr, fullNativeSize);
		}
		unsafe public override void ToNative(System.IntPtr native)
		{
			base.ToNative(native);
			IntPtr tempPtr;
			tempPtr = new IntPtr(native.ToPointer());
			seq_number.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 4));
			bytes_sent.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 8));
			bytes_remaining.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 12));
			segment.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 524));
			seg_crc32.ToNative(tempPtr);
		}
		/// <summary>
		/// 524 + 4 bytes of seg_crc32 = 528.
		/// </summary>
		public override int GetNativeSize()
		{
			return 528;
		}
		/// <summary>
		/// The segment array loads between bytes_remaining and seg_crc32. The text list has no
		/// separators, so the array's entry count must match whatever wrote the list.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!seq_number.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!bytes_sent.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!bytes_remaining.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!segment.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!seg_crc32.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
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
		/// Compares the CRC as a stored field, so two chunks with identical data but different CRC
		/// values are not equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_BBRAM_REST_DATA_CONTENT tmp = obj as tSIRF_MSG_SSB_BBRAM_REST_DATA_CONTENT;
			if ((object)tmp == null)
			{
				return false;
			}
			if (!seq_number.Equals(tmp.seq_number))
			{
				return false;
			}
			if (!bytes_sent.Equals(tmp.bytes_sent))
			{
				return false;
			}
			if (!bytes_remaining.Equals(tmp.bytes_remaining))
			{
				return false;
			}
			if (!segment.Equals(tmp.segment))
			{
				return false;
			}
			if (!seg_crc32.Equals(tmp.seg_crc32))
			{
				return false;
			}
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> Result = new List<BaseDataItem>();
			Result.Add(seq_number);
			Result.Add(bytes_sent);
			Result.Add(bytes_remaining);
			Result.Add(segment);
			Result.Add(seg_crc32);
			return Result;
		}
		/// <summary>
		/// Stops at the first field that fails, so a truncated stream can leave the segment partly
		/// filled while seg_crc32 keeps its old value.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!seq_number.LoadFromBinary(stream))
			{
				return false;
			}
			if (!bytes_sent.LoadFromBinary(stream))
			{
				return false;
			}
			if (!bytes_remaining.LoadFromBinary(stream))
			{
				return false;
			}
			if (!segment.LoadFromBinary(stream))
			{
				return false;
			}
			if (!seg_crc32.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			seq_number.SaveToBinary(stream);
			bytes_sent.SaveToBinary(stream);
			bytes_remaining.SaveToBinary(stream);
			segment.SaveToBinary(stream);
			seg_crc32.SaveToBinary(stream);
		}
	}
}
