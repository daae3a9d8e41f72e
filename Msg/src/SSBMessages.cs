/*
 * Converts six message records between three forms: a fixed native byte layout reached through a
 * pointer, a flat list of strings, and a binary stream. Each class holds its fields as typed child
 * items and forwards every operation to them in one fixed order. The native methods place each
 * child at a hard-coded byte offset, while the string and binary methods read and write children
 * back to back. Three classes wrap another message record between a leading one-byte field and a
 * trailing reserved field, with the inner record at offset 4. For round trips to work, the read
 * order in each Load method must match the write order in its Save method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	/// <summary>
	/// Wraps an inner message between a one-byte nav_system field and a four-byte reserved field.
	/// Natively, nav_system is at 0, the inner message at 4 and reserved at 12, so the inner
	/// message has the 8 bytes from 4 to 11.
	/// </summary>
	[DataItem("GNSS SGEE Age")]
	public class tMIVOMEX_MSG_SSB_SIF_SGEE_AGE_EXT : BaseDataItem
	{
		[DataItem("Nav System", "")] public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_SIF_SGEE_AGE ssbMsg = new tMIVOMEX_MSG_SSB_SIF_SGEE_AGE();
		[DataItem("Reserved", "")] public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

		/// <summary>
		/// Reads each child from its fixed offset in the native buffer. fullNativeSize is the size
		/// of the whole outer buffer and is passed unchanged to every child, not reduced to what
		/// remains after that child's offset.
		/// </summary>
		override public void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				nav_system.FromNative(nativePos0, fullNativeSize);
				// Offset 4 rather than 1 leaves bytes 1 to 3 unused after the one-byte nav_system,
				// so the inner message starts on a 4-byte boundary.
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.FromNative(nativePos1, fullNativeSize);
				// reserved is a 32-bit field at 12, so it ends at 16, which is exactly the size
				// GetNativeSize reports.
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 12);
				reserved.FromNative(nativePos2, fullNativeSize);
			}
		}

		/// <summary>
		/// Writes children to the same offsets FromNative reads, so the buffer must hold at least
		/// GetNativeSize bytes. Bytes 1 to 3 are not written here and keep whatever the buffer
		/// already held.
		/// </summary>
		override public void ToNative(IntPtr native)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				nav_system.ToNative(nativePos0);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.ToNative(nativePos1);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 12);
				reserved.ToNative(nativePos2);
			}
		}

		/// <summary>
		/// Fixed native size in bytes. It has to change together with the offsets above, or callers
		/// will allocate or copy the wrong span.
		/// </summary>
		override public int GetNativeSize()
		{
			return 16;
		}

		/// <summary>
		/// Each child consumes its own strings and advances index by ref. The first child that
		/// fails stops the load with false; children read before it keep their new values and index
		/// stays past what they consumed.
		/// </summary>
		override public bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!nav_system.LoadFromStringList(strings, ref index))
				return false;
			if (!ssbMsg.LoadFromStringList(strings, ref index))
				return false;
			if (!reserved.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}

		/// <summary>
		/// Appends children in the same order LoadFromStringList reads them; changing either order
		/// alone breaks round trips.
		/// </summary>
		override public void SaveToStringList(IList<string> strings)
		{
			nav_system.SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or for any object that cannot be cast to this type, then compares
		/// children one by one and stops at the first mismatch.
		/// </summary>
		override public bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_SIF_SGEE_AGE_EXT msg = obj as tMIVOMEX_MSG_SSB_SIF_SGEE_AGE_EXT;
			if (msg == null) return false;
			if (!nav_system.Equals(msg.nav_system))
				return false;
			if (!ssbMsg.Equals(msg.ssbMsg))
				return false;
			if (!reserved.Equals(msg.reserved))
				return false;
			return true;
		}

		/// <summary>
		/// Builds a new list on each call, with children in serialization order, so a caller
		/// changing the list does not alter this item's fields.
		/// </summary>
		override public IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(nav_system);
			items.Add(ssbMsg);
			items.Add(reserved);
			return items;
		}

		/// <summary>
		/// Reads children one after another from the stream. Unlike the native layout, this method
		/// skips no gap bytes itself, so the binary record is not laid out like the native one.
		/// </summary>
		override public bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!nav_system.LoadFromBinary(stream))
				return false;
			if (!ssbMsg.LoadFromBinary(stream))
				return false;
			if (!reserved.LoadFromBinary(stream))
				return false;
			return true;
		}

		/// <summary>
		/// Writes children back to back in the order LoadFromBinary expects.
		/// </summary>
		override public void SaveToBinary(BinaryReaderWriter stream)
		{
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}

	};

	/// <summary>
	/// All three fields are single bytes packed at offsets 0, 1 and 2 with no gaps.
	/// </summary>
	[DataItem("Reject")]
	public class tMIVOMEX_MSG_SSB_REJECT_CP : BaseDataItem
	{
		[DataItem("REJ_MESS_ID", "Message ID of Rejected Message")] public tMIVOMEX_UINT8 rej_msgid = new tMIVOMEX_UINT8();
		[DataItem("REJ_MESS_SUB_ID", "Message Sub ID of Rejected Message")] public tMIVOMEX_UINT8 rej_msgsubid = new tMIVOMEX_UINT8();
		[DataItem("REJ_REASON", "the reason of the reject")] public tMIVOMEX_UINT8 reason = new tMIVOMEX_UINT8();

		/// <summary>
		/// Same scheme as the other records: each child is read at its offset, and the outer buffer
		/// size is passed through unchanged.
		/// </summary>
		override public void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				rej_msgid.FromNative(nativePos0, fullNativeSize);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 1);
				rej_msgsubid.FromNative(nativePos1, fullNativeSize);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 2);
				reason.FromNative(nativePos2, fullNativeSize);
			}
		}

		override public void ToNative(IntPtr native)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				rej_msgid.ToNative(nativePos0);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 1);
				rej_msgsubid.ToNative(nativePos1);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 2);
				reason.ToNative(nativePos2);
			}
		}

		/// <summary>
		/// Three one-byte fields end at offset 3, and none needs alignment, so no padding follows.
		/// </summary>
		override public int GetNativeSize()
		{
			return 3;
		}

		/// <summary>
		/// String order is rej_msgid, rej_msgsubid, reason. The load returns false at the first
		/// child that fails, leaving earlier children already updated.
		/// </summary>
		override public bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!rej_msgid.LoadFromStringList(strings, ref index))
				return false;
			if (!rej_msgsubid.LoadFromStringList(strings, ref index))
				return false;
			if (!reason.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}

		override public void SaveToStringList(IList<string> strings)
		{
			rej_msgid.SaveToStringList(strings);
			rej_msgsubid.SaveToStringList(strings);
			reason.SaveToStringList(strings);
		}

		override public bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_REJECT_CP msg = obj as tMIVOMEX_MSG_SSB_REJECT_CP;
			if (msg == null) return false;
			if (!rej_msgid.Equals(msg.rej_msgid))
				return false;
			if (!rej_msgsubid.Equals(msg.rej_msgsubid))
				return false;
			if (!reason.Equals(msg.reason))
				return false;
			return true;
		}

		override public IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(rej_msgid);
			items.Add(rej_msgsubid);
			items.Add(reason);
			return items;
		}

		override public bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!rej_msgid.LoadFromBinary(stream))
				return false;
			if (!rej_msgsubid.LoadFromBinary(stream))
				return false;
			if (!reason.LoadFromBinary(stream))
				return false;
			return true;
		}

		override public void SaveToBinary(BinaryReaderWriter stream)
		{
			rej_msgid.SaveToBinary(stream);
			rej_msgsubid.SaveToBinary(stream);
			reason.SaveToBinary(stream);
		}

	};

	/// <summary>
	/// The 16-bit sequence number fills bytes 0 and 1, so the two one-byte fields follow at 2 and 3
	/// with no gap.
	/// </summary>
	[DataItem("PM_ACK_OUT")]
	public class tMIVOMEX_MSG_SSB_PM_ACK_OUT : BaseDataItem
	{
		[DataItem("Message Sequence No", "Message Seq No Acknowledged")] public tMIVOMEX_UINT16 MessageSeqNo = new tMIVOMEX_UINT16();
		[DataItem("Message Id Ack", "Id of original message")] public tMIVOMEX_UINT8 MessageIdAck = new tMIVOMEX_UINT8();
		[DataItem("Ack Status", "Result code")] public tMIVOMEX_UINT8 AckStatus = new tMIVOMEX_UINT8();

		override public void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				MessageSeqNo.FromNative(nativePos0, fullNativeSize);
				// Offset 2 follows directly from the 2-byte width of MessageSeqNo.
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 2);
				MessageIdAck.FromNative(nativePos1, fullNativeSize);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 3);
				AckStatus.FromNative(nativePos2, fullNativeSize);
			}
		}

		override public void ToNative(IntPtr native)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				MessageSeqNo.ToNative(nativePos0);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 2);
				MessageIdAck.ToNative(nativePos1);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 3);
				AckStatus.ToNative(nativePos2);
			}
		}

		/// <summary>
		/// 4 bytes is also a multiple of the 2-byte alignment of MessageSeqNo, so no tail padding
		/// is needed.
		/// </summary>
		override public int GetNativeSize()
		{
			return 4;
		}

		/// <summary>
		/// Reads the sequence number first, then the two single-byte fields, matching
		/// SaveToStringList and the native order.
		/// </summary>
		override public bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!MessageSeqNo.LoadFromStringList(strings, ref index))
				return false;
			if (!MessageIdAck.LoadFromStringList(strings, ref index))
				return false;
			if (!AckStatus.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}

		override public void SaveToStringList(IList<string> strings)
		{
			MessageSeqNo.SaveToStringList(strings);
			MessageIdAck.SaveToStringList(strings);
			AckStatus.SaveToStringList(strings);
		}

		override public bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_PM_ACK_OUT msg = obj as tMIVOMEX_MSG_SSB_PM_ACK_OUT;
			if (msg == null) return false;
			if (!MessageSeqNo.Equals(msg.MessageSeqNo))
				return false;
			if (!MessageIdAck.Equals(msg.MessageIdAck))
				return false;
			if (!AckStatus.Equals(msg.AckStatus))
				return false;
			return true;
		}

		override public IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(MessageSeqNo);
			items.Add(MessageIdAck);
			items.Add(AckStatus);
			return items;
		}

		/// <summary>
		/// Binary order matches the string and native order: sequence number, message id, status.
		/// </summary>
		override public bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!MessageSeqNo.LoadFromBinary(stream))
				return false;
			if (!MessageIdAck.LoadFromBinary(stream))
				return false;
			if (!AckStatus.LoadFromBinary(stream))
				return false;
			return true;
		}

		override public void SaveToBinary(BinaryReaderWriter stream)
		{
			MessageSeqNo.SaveToBinary(stream);
			MessageIdAck.SaveToBinary(stream);
			AckStatus.SaveToBinary(stream);
		}

	};

	/// <summary>
	/// Same wrapper shape as the SGEE age record but with a one-byte reserved field. nav_system is
	/// at 0, the inner message at 4 and reserved at 8, so the inner message gets the 4 bytes from 4
	/// to 7.
	/// </summary>
	[DataItem("Test Mode Configuration Request - SSB_EE_DISABLE_EE_SECS")]
	public class tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS_EXT : BaseDataItem
	{
		[DataItem("NAV_SYS")] public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS ssbMsg = new tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS();
		[DataItem("Reserved", "")] public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

		override public void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				nav_system.FromNative(nativePos0, fullNativeSize);
				// The inner message starts at 4, leaving bytes 1 to 3 unused after nav_system, as
				// in the other wrappers.
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.FromNative(nativePos1, fullNativeSize);
				// reserved is a single byte at 8 and ends at 9.
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 8);
				reserved.FromNative(nativePos2, fullNativeSize);
			}
		}

		override public void ToNative(IntPtr native)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				nav_system.ToNative(nativePos0);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.ToNative(nativePos1);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 8);
				reserved.ToNative(nativePos2);
			}
		}

		/// <summary>
		/// 12 bytes: the one-byte reserved field ends at 9, and the size rounds up to the next
		/// multiple of 4, leaving bytes 9 to 11 as padding.
		/// </summary>
		override public int GetNativeSize()
		{
			return 12;
		}

		/// <summary>
		/// Inner message strings are consumed between nav_system and reserved. A failure inside the
		/// inner message stops the load before reserved is read.
		/// </summary>
		override public bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!nav_system.LoadFromStringList(strings, ref index))
				return false;
			if (!ssbMsg.LoadFromStringList(strings, ref index))
				return false;
			if (!reserved.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}

		override public void SaveToStringList(IList<string> strings)
		{
			nav_system.SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}

		override public bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS_EXT msg = obj as tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS_EXT;
			if (msg == null) return false;
			if (!nav_system.Equals(msg.nav_system))
				return false;
			if (!ssbMsg.Equals(msg.ssbMsg))
				return false;
			if (!reserved.Equals(msg.reserved))
				return false;
			return true;
		}

		override public IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(nav_system);
			items.Add(ssbMsg);
			items.Add(reserved);
			return items;
		}

		/// <summary>
		/// Reads nav_system, then the inner message's own binary form, then reserved, with none of
		/// the native gap bytes.
		/// </summary>
		override public bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!nav_system.LoadFromBinary(stream))
				return false;
			if (!ssbMsg.LoadFromBinary(stream))
				return false;
			if (!reserved.LoadFromBinary(stream))
				return false;
			return true;
		}

		override public void SaveToBinary(BinaryReaderWriter stream)
		{
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}

	};

	/// <summary>
	/// Native layout: gps_week (2 bytes) at 0, gps_tow (4) at 4, indicator (1) at 8, age float (4)
	/// at 12, age_in_days (1) at 16. Gaps at bytes 2 to 3 and 9 to 11 keep the 4-byte fields on
	/// 4-byte boundaries.
	/// </summary>
	[DataItem("GNSS SIF EE Age, MID 56, SID 70")]
	public class tMIVOMEX_MSG_EE_AGE : BaseDataItem
	{
		[DataItem("GPS Week", "GPS week number in weeks")] public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
		[DataItem("Time Of Week", "GPS time of week in seconds")] public tMIVOMEX_UINT32 gps_tow = new tMIVOMEX_UINT32();
		[DataItem("Indicator", "0 means age is valid")] public tMIVOMEX_UINT8 indicator = new tMIVOMEX_UINT8();
		[DataItem("Age", "")] public tMIVOMEX_FLOAT age = new tMIVOMEX_FLOAT();
		[DataItem("Age In Days", "")] public tMIVOMEX_UINT8 age_in_days = new tMIVOMEX_UINT8();

		override public void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				gps_week.FromNative(nativePos0, fullNativeSize);
				// gps_tow starts at 4, not 2, because a 32-bit field after the 2-byte week moves
				// to the next 4-byte boundary.
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				gps_tow.FromNative(nativePos1, fullNativeSize);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 8);
				indicator.FromNative(nativePos2, fullNativeSize);
				// age at 12 follows the same rounding: indicator occupies only byte 8, so bytes 9
				// to 11 stay unused.
				IntPtr nativePos3 = new IntPtr((byte*)native.ToPointer() + 12);
				age.FromNative(nativePos3, fullNativeSize);
				// age_in_days is one byte and needs no alignment, so it directly follows the
				// 4-byte age at 16.
				IntPtr nativePos4 = new IntPtr((byte*)native.ToPointer() + 16);
				age_in_days.FromNative(nativePos4, fullNativeSize);
			}
		}

		override public void ToNative(IntPtr native)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				gps_week.ToNative(nativePos0);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				gps_tow.ToNative(nativePos1);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 8);
				indicator.ToNative(nativePos2);
				IntPtr nativePos3 = new IntPtr((byte*)native.ToPointer() + 12);
				age.ToNative(nativePos3);
				IntPtr nativePos4 = new IntPtr((byte*)native.ToPointer() + 16);
				age_in_days.ToNative(nativePos4);
			}
		}

		override public int GetNativeSize()
		{
			// Twenty bytes: age_in_days ends at 17, and the size is padded to the 4-byte alignment
			// of the largest fields (17 rounds up to 20). tMIVOMEX_MSG_EE_AGE_EXT depends on this
			// value when it places its reserved byte.
			return 20;
		}

		/// <summary>
		/// Reads five children in declaration order and returns false at the first one that fails.
		/// </summary>
		override public bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!gps_week.LoadFromStringList(strings, ref index))
				return false;
			if (!gps_tow.LoadFromStringList(strings, ref index))
				return false;
			if (!indicator.LoadFromStringList(strings, ref index))
				return false;
			if (!age.LoadFromStringList(strings, ref index))
				return false;
			if (!age_in_days.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}

		override public void SaveToStringList(IList<string> strings)
		{
			gps_week.SaveToStringList(strings);
			gps_tow.SaveToStringList(strings);
			indicator.SaveToStringList(strings);
			age.SaveToStringList(strings);
			age_in_days.SaveToStringList(strings);
		}

		/// <summary>
		/// Compares all five fields in order, including the float age through its own child Equals.
		/// </summary>
		override public bool Equals(object obj)
		{
			tMIVOMEX_MSG_EE_AGE msg = obj as tMIVOMEX_MSG_EE_AGE;
			if (msg == null) return false;
			if (!gps_week.Equals(msg.gps_week))
				return false;
			if (!gps_tow.Equals(msg.gps_tow))
				return false;
			if (!indicator.Equals(msg.indicator))
				return false;
			if (!age.Equals(msg.age))
				return false;
			if (!age_in_days.Equals(msg.age_in_days))
				return false;
			return true;
		}

		override public IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(gps_week);
			items.Add(gps_tow);
			items.Add(indicator);
			items.Add(age);
			items.Add(age_in_days);
			return items;
		}

		/// <summary>
		/// Reads the five fields back to back; the native gaps at 2 to 3 and 9 to 11 have no
		/// counterpart here.
		/// </summary>
		override public bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!gps_week.LoadFromBinary(stream))
				return false;
			if (!gps_tow.LoadFromBinary(stream))
				return false;
			if (!indicator.LoadFromBinary(stream))
				return false;
			if (!age.LoadFromBinary(stream))
				return false;
			if (!age_in_days.LoadFromBinary(stream))
				return false;
			return true;
		}

		override public void SaveToBinary(BinaryReaderWriter stream)
		{
			gps_week.SaveToBinary(stream);
			gps_tow.SaveToBinary(stream);
			indicator.SaveToBinary(stream);
			age.SaveToBinary(stream);
			age_in_days.SaveToBinary(stream);
		}

	};

	/// <summary>
	/// Wraps tMIVOMEX_MSG_EE_AGE and carries the same DataItem label. nav_system is at 0, the
	/// 20-byte inner record at 4 and a one-byte reserved field at 24.
	/// </summary>
	[DataItem("GNSS SIF EE Age, MID 56, SID 70")]
	public class tMIVOMEX_MSG_EE_AGE_EXT : BaseDataItem
	{
		[DataItem("Nav System", "")] public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_EE_AGE ssbMsg = new tMIVOMEX_MSG_EE_AGE();
		[DataItem("Reserved", "")] public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

		override public void FromNative(IntPtr native, int fullNativeSize)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				nav_system.FromNative(nativePos0, fullNativeSize);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.FromNative(nativePos1, fullNativeSize);
				// reserved sits at 24 because the embedded EE age message fills the 20 bytes from
				// 4 to 23, matching the 20 that tMIVOMEX_MSG_EE_AGE.GetNativeSize returns. Keep
				// the two in step.
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 24);
				reserved.FromNative(nativePos2, fullNativeSize);
			}
		}

		/// <summary>
		/// Must use the same three offsets as FromNative, including 24 for reserved, whenever the
		/// inner record's size changes.
		/// </summary>
		override public void ToNative(IntPtr native)
		{
			unsafe {
				IntPtr nativePos0 = new IntPtr(native.ToPointer());
				nav_system.ToNative(nativePos0);
				IntPtr nativePos1 = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.ToNative(nativePos1);
				IntPtr nativePos2 = new IntPtr((byte*)native.ToPointer() + 24);
				reserved.ToNative(nativePos2);
			}
		}

		/// <summary>
		/// 28 bytes: reserved ends at 25 and rounds up to the next multiple of 4, leaving bytes 25
		/// to 27 as padding. This holds only while the inner record stays 20 bytes.
		/// </summary>
		override public int GetNativeSize()
		{
			return 28;
		}

		/// <summary>
		/// Consumes nav_system, then the five inner fields through ssbMsg, then reserved, so a full
		/// load advances index by the strings of all seven values.
		/// </summary>
		override public bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!nav_system.LoadFromStringList(strings, ref index))
				return false;
			if (!ssbMsg.LoadFromStringList(strings, ref index))
				return false;
			if (!reserved.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}

		override public void SaveToStringList(IList<string> strings)
		{
			nav_system.SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}

		override public bool Equals(object obj)
		{
			tMIVOMEX_MSG_EE_AGE_EXT msg = obj as tMIVOMEX_MSG_EE_AGE_EXT;
			if (msg == null) return false;
			if (!nav_system.Equals(msg.nav_system))
				return false;
			if (!ssbMsg.Equals(msg.ssbMsg))
				return false;
			if (!reserved.Equals(msg.reserved))
				return false;
			return true;
		}

		override public IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(nav_system);
			items.Add(ssbMsg);
			items.Add(reserved);
			return items;
		}

		/// <summary>
		/// Binary form holds nav_system, then all five inner fields through ssbMsg, then reserved,
		/// with none of the native gaps.
		/// </summary>
		override public bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!nav_system.LoadFromBinary(stream))
				return false;
			if (!ssbMsg.LoadFromBinary(stream))
				return false;
			if (!reserved.LoadFromBinary(stream))
				return false;
			return true;
		}

		override public void SaveToBinary(BinaryReaderWriter stream)
		{
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}

	};

}
