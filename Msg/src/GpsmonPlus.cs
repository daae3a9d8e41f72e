/*
 * Each class here mirrors one fixed native record and moves its fields between four forms: raw
 * memory reached through an IntPtr at hard-coded byte offsets, a flat list of strings, a
 * BinaryReaderWriter stream, and a list of child BaseDataItem objects for generic traversal. Every
 * method visits the fields in the same declaration order, so data saved by one Save method reads
 * back correctly only through the matching Load method with that order unchanged. The methods
 * shown fill or read the field objects in place rather than replacing them. Two of the classes
 * wrap an inner message between a navigation-system byte and a trailing reserved word.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace Msg
{
    #region System Sleep State
	/// <summary>
	/// Native layout: nav_system in a 4-byte slot at offset 0, ssbMsg at offset 4 spanning 2012
	/// bytes, and reserved at offset 2016, for 2020 bytes in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[DataItemAttribute("GNSS SIF Update File Content", "")]
	public class tSIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT : BaseDataItem
	{
		public tSIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT() { }
		[DataItemAttribute("Nav System", "")]
		public tSIRF_UINT8 nav_system = new tSIRF_UINT8();    //UINT8
		/// <summary>
		/// The inner message handles its own contents; this class only positions it in memory and
		/// calls it in turn with the other fields.
		/// </summary>
		public tSIRF_MSG_SSB_SIF_STR_PKT_DATA ssbMsg = new tSIRF_MSG_SSB_SIF_STR_PKT_DATA();
		[DataItemAttribute("Reserved", "")]
		public tSIRF_UINT32 reserved = new tSIRF_UINT32();    //UINT32
		/// <summary>
		/// Reads each field from its offset inside the block at native; fullNativeSize is handed
		/// unchanged to every child rather than reduced to the bytes remaining after that offset.
		/// </summary>
		public override void FromNative(IntPtr native, Int32 fullNativeSize)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;
				fieldOffset = new IntPtr(native.ToPointer());
				nav_system.FromNative(fieldOffset, fullNativeSize);
				// ssbMsg starts at byte 4, not 1, because the one-byte nav_system is given a
				// 4-byte slot, so bytes 1 to 3 are neither read here nor written by ToNative.
				fieldOffset = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.FromNative(fieldOffset, fullNativeSize);

				// The offset of reserved is built as 4 for the lead slot plus 2012 for ssbMsg,
				// giving 2016; these literals have to stay equal to the ones in ToNative and
				// GetNativeSize, or reads, writes and buffer sizing disagree.
				offset = 0;
				offset += 4;
				offset += 2012;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				reserved.FromNative(fieldOffset, fullNativeSize);
			}
		}
		/// <summary>
		/// Mirror of FromNative that writes the same three fields at the same offsets; the buffer
		/// at native must hold at least GetNativeSize bytes, 2020, for the write to reserved to
		/// land inside it.
		/// </summary>
		public override void ToNative(IntPtr native)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;
				fieldOffset = new IntPtr(native.ToPointer());
				nav_system.ToNative(fieldOffset);
				fieldOffset = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.ToNative(fieldOffset);

				offset = 0;
				offset += 4;
				offset += 2012;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				reserved.ToNative(fieldOffset);
			}
		}
		/// <summary>
		/// Sum of the three slots: 4 + 2012 + 4 = 2020 bytes, the size of the block ToNative writes
		/// into.
		/// </summary>
		public override Int32 GetNativeSize()
		{
			Int32 result = 0;
			result += 4;
			result += 2012;
			result += 4;
			return result;
		}
		/// <summary>
		/// Each child consumes its own strings and advances the shared index through the pointer,
		/// so the next child starts where the previous one stopped; the first failure returns false
		/// at once and leaves the earlier fields already overwritten.
		/// </summary>
		public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
		{
			if (nav_system.LoadFromStringList(strings, index) == false) { return false; }
			if (ssbMsg.LoadFromStringList(strings, index) == false) { return false; }
			if (reserved.LoadFromStringList(strings, index) == false) { return false; }
			return true;
		}
		/// <summary>
		/// Appends in the same order LoadFromStringList reads, which keeps a save-then-load round
		/// trip aligned.
		/// </summary>
		public override void SaveToStringList(IList<String> strings)
		{
			nav_system.SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}
		/// <summary>
		/// Compares field by field with each child's Equals; a null argument or an object of
		/// another type yields false.
		/// </summary>
		public override Boolean Equals(object obj)
		{
			tSIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT other = obj as tSIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT;
			if (other == null) { return false; }
			if (nav_system.Equals(other.nav_system) == false) { return false; }
			if (ssbMsg.Equals(other.ssbMsg) == false) { return false; }
			if (reserved.Equals(other.reserved) == false) { return false; }
			return true;
		}
		/// <summary>
		/// Builds a fresh list on every call, holding the live field objects, so changes made
		/// through the list's items reach this record.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> dataList = new List<BaseDataItem>();
			dataList.Add(nav_system);
			dataList.Add(ssbMsg);
			dataList.Add(reserved);
			return dataList;
		}
		/// <summary>
		/// Stops at the first child that reports failure; fields before it keep the values already
		/// loaded.
		/// </summary>
		public override Boolean LoadFromBinary(BinaryReaderWriter stream)
		{
			if (nav_system.LoadFromBinary(stream) == false) { return false; }
			if (ssbMsg.LoadFromBinary(stream) == false) { return false; }
			if (reserved.LoadFromBinary(stream) == false) { return false; }
			return true;
		}
		/// <summary>
		/// Writes in the same order LoadFromBinary reads and adds no length or type prefix, so a
		/// reader must already know which record comes next.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Same scheme as the SIF record but with a 516-byte inner message: nav_system slot at 0,
	/// ssbMsg at 4, reserved at 520, for 524 bytes in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[DataItemAttribute("EE_FILE_PART_EXT", "")]
	public class tSIRF_MSG_SSB_EE_FILE_PART_EXT : BaseDataItem
	{
		public tSIRF_MSG_SSB_EE_FILE_PART_EXT() { }
		[DataItemAttribute("NAV_SYS", "")]
		public tSIRF_UINT8 nav_system = new tSIRF_UINT8();    //UINT8
		public tSIRF_MSG_SSB_EE_FILE_PART ssbMsg = new tSIRF_MSG_SSB_EE_FILE_PART();
		[DataItemAttribute("Reserved", "")]
		public tSIRF_UINT32 reserved = new tSIRF_UINT32();    //UINT32
		public override void FromNative(IntPtr native, Int32 fullNativeSize)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;
				fieldOffset = new IntPtr(native.ToPointer());
				nav_system.FromNative(fieldOffset, fullNativeSize);
				// As above, the one-byte nav_system occupies a 4-byte slot, so ssbMsg begins at
				// byte 4.
				fieldOffset = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.FromNative(fieldOffset, fullNativeSize);

				offset = 0;
				// 4 + 516 = 520 is the offset of reserved; this 516 must match the one in ToNative
				// and GetNativeSize.
				offset += 4;
				offset += 516;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				reserved.FromNative(fieldOffset, fullNativeSize);
			}
		}
		public override void ToNative(IntPtr native)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;
				fieldOffset = new IntPtr(native.ToPointer());
				nav_system.ToNative(fieldOffset);
				fieldOffset = new IntPtr((byte*)native.ToPointer() + 4);
				ssbMsg.ToNative(fieldOffset);

				offset = 0;
				offset += 4;
				offset += 516;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				reserved.ToNative(fieldOffset);
			}
		}
		/// <summary>
		/// 4 + 516 + 4 = 524 bytes.
		/// </summary>
		public override Int32 GetNativeSize()
		{
			Int32 result = 0;
			result += 4;
			result += 516;
			result += 4;
			return result;
		}
		/// <summary>
		/// Same sequential consumption of the shared index; a failing child stops the load and
		/// leaves the earlier fields set.
		/// </summary>
		public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
		{
			if (nav_system.LoadFromStringList(strings, index) == false) { return false; }
			if (ssbMsg.LoadFromStringList(strings, index) == false) { return false; }
			if (reserved.LoadFromStringList(strings, index) == false) { return false; }
			return true;
		}
		public override void SaveToStringList(IList<String> strings)
		{
			nav_system.SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}
		public override Boolean Equals(object obj)
		{
			tSIRF_MSG_SSB_EE_FILE_PART_EXT other = obj as tSIRF_MSG_SSB_EE_FILE_PART_EXT;
			if (other == null) { return false; }
			if (nav_system.Equals(other.nav_system) == false) { return false; }
			if (ssbMsg.Equals(other.ssbMsg) == false) { return false; }
			if (reserved.Equals(other.reserved) == false) { return false; }
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> dataList = new List<BaseDataItem>();
			dataList.Add(nav_system);
			dataList.Add(ssbMsg);
			dataList.Add(reserved);
			return dataList;
		}
		public override Boolean LoadFromBinary(BinaryReaderWriter stream)
		{
			if (nav_system.LoadFromBinary(stream) == false) { return false; }
			if (ssbMsg.LoadFromBinary(stream) == false) { return false; }
			if (reserved.LoadFromBinary(stream) == false) { return false; }
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// A single 4-byte reserved word at offset 0, so the native form is exactly 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[DataItemAttribute("Harvest Reset Request", "")]
	public class tSIRF_MSG_SSB_HRV_RESET_REQ : BaseDataItem
	{
		public tSIRF_MSG_SSB_HRV_RESET_REQ() { }
		[DataItemAttribute("LTS", "reserved for further use")]
		public tSIRF_UINT32 reserved = new tSIRF_UINT32();    //UINT32
		public override void FromNative(IntPtr native, Int32 fullNativeSize)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;

				// Offset stays 0 because reserved is the only field.
				offset = 0;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				reserved.FromNative(fieldOffset, fullNativeSize);
			}
		}
		public override void ToNative(IntPtr native)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;

				offset = 0;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				reserved.ToNative(fieldOffset);
			}
		}
		public override Int32 GetNativeSize()
		{
			Int32 result = 0;
			result += 4;
			return result;
		}
		public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
		{
			if (reserved.LoadFromStringList(strings, index) == false) { return false; }
			return true;
		}
		public override void SaveToStringList(IList<String> strings)
		{
			reserved.SaveToStringList(strings);
		}
		public override Boolean Equals(object obj)
		{
			tSIRF_MSG_SSB_HRV_RESET_REQ other = obj as tSIRF_MSG_SSB_HRV_RESET_REQ;
			if (other == null) { return false; }
			if (reserved.Equals(other.reserved) == false) { return false; }
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> dataList = new List<BaseDataItem>();
			dataList.Add(reserved);
			return dataList;
		}
		public override Boolean LoadFromBinary(BinaryReaderWriter stream)
		{
			// With one field, the result of this record's load is just the result of loading
			// reserved.
			if (reserved.LoadFromBinary(stream) == false) { return false; }
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			reserved.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Three one-byte fields packed with no padding at offsets 0, 1 and 2, for a native size of 3
	/// bytes, unlike the 4-byte slot the wrapper records give nav_system.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	[DataItemAttribute("Tracker Custom IO", "")]
	public class tSIRF_MSG_SSB_TRKR_CUSTOMIO_SEL1 : BaseDataItem
	{
		public tSIRF_MSG_SSB_TRKR_CUSTOMIO_SEL1() { }
		[DataItemAttribute("IO Type", "CUSTOMIO_SEL1 I/O type")]
		public tSIRF_UINT8 m_type = new tSIRF_UINT8();    //UINT8
		[DataItemAttribute("IO Version", "CUSTOMIO_SEL1 I/O version")]
		public tSIRF_UINT8 m_ver = new tSIRF_UINT8();    //UINT8
		[DataItemAttribute("IO Pin Config", "CUSTOMIO_SEL1 Pin Config 1 to 7")]
		public tSIRF_UINT8 m_pin_config = new tSIRF_UINT8();    //UINT8
		public override void FromNative(IntPtr native, Int32 fullNativeSize)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;

				offset = 0;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				m_type.FromNative(fieldOffset, fullNativeSize);

				// The offset steps one byte per field: m_type at 0, m_ver at 1, m_pin_config at 2.
				offset += 1;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				m_ver.FromNative(fieldOffset, fullNativeSize);

				offset += 1;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				m_pin_config.FromNative(fieldOffset, fullNativeSize);
			}
		}
		public override void ToNative(IntPtr native)
		{
			unsafe
			{
				Int32 offset;
				IntPtr fieldOffset;

				offset = 0;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				m_type.ToNative(fieldOffset);

				offset += 1;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				m_ver.ToNative(fieldOffset);

				offset += 1;
				fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
				m_pin_config.ToNative(fieldOffset);
			}
		}
		/// <summary>
		/// 1 + 1 + 1 = 3 bytes.
		/// </summary>
		public override Int32 GetNativeSize()
		{
			Int32 result = 0;
			result += 1;
			result += 1;
			result += 1;
			return result;
		}
		/// <summary>
		/// String and binary loads take m_type, m_ver and m_pin_config in that order; reordering
		/// either the load or the save side misaligns data saved earlier.
		/// </summary>
		public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
		{
			if (m_type.LoadFromStringList(strings, index) == false) { return false; }
			if (m_ver.LoadFromStringList(strings, index) == false) { return false; }
			if (m_pin_config.LoadFromStringList(strings, index) == false) { return false; }
			return true;
		}
		public override void SaveToStringList(IList<String> strings)
		{
			m_type.SaveToStringList(strings);
			m_ver.SaveToStringList(strings);
			m_pin_config.SaveToStringList(strings);
		}
		public override Boolean Equals(object obj)
		{
			tSIRF_MSG_SSB_TRKR_CUSTOMIO_SEL1 other = obj as tSIRF_MSG_SSB_TRKR_CUSTOMIO_SEL1;
			if (other == null) { return false; }
			if (m_type.Equals(other.m_type) == false) { return false; }
			if (m_ver.Equals(other.m_ver) == false) { return false; }
			if (m_pin_config.Equals(other.m_pin_config) == false) { return false; }
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> dataList = new List<BaseDataItem>();
			dataList.Add(m_type);
			dataList.Add(m_ver);
			dataList.Add(m_pin_config);
			return dataList;
		}
		public override Boolean LoadFromBinary(BinaryReaderWriter stream)
		{
			if (m_type.LoadFromBinary(stream) == false) { return false; }
			if (m_ver.LoadFromBinary(stream) == false) { return false; }
			if (m_pin_config.LoadFromBinary(stream) == false) { return false; }
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			m_type.SaveToBinary(stream);
			m_ver.SaveToBinary(stream);
			m_pin_config.SaveToBinary(stream);
		}
	}

    //EE_SEA_PROVIDE_EPH
    [StructLayout(LayoutKind.Sequential)]
    [DataItemAttribute("EE_SEA_PROVIDE_EPH", "")]
    public class tSIRF_MSG_SSB_EXTENDED_IONO : BaseDataItem
    {
        /// <summary>
        /// Holds two four-element signed byte arrays laid out back to back: alpha at bytes 0 to 3
        /// and beta at bytes 4 to 7, eight bytes in all.
        /// </summary>
        public tSIRF_MSG_SSB_EXTENDED_IONO() { }
        //alpha
        [DataItemAttribute("2nd SV_PRN_NUM", "")]
        public ArrayType<tSIRF_INT8> alpha = new ArrayType<tSIRF_INT8>(4);
        //beta
        [DataItemAttribute("2nd URA_IND", "")]
        public ArrayType<tSIRF_INT8> beta = new ArrayType<tSIRF_INT8>(4);

        /// <summary>
        /// Reads alpha at offset 0 and beta at 1 * 4 = 4, the element width times the element count
        /// of alpha.
        /// </summary>
        public override void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            unsafe
            {
                Int32 offset;
                IntPtr fieldOffset;

                fieldOffset = new IntPtr(native.ToPointer());
                //alpha(
                alpha.FromNative(fieldOffset, fullNativeSize);
                //beta(
                offset = 1 * 4;
                // If the length of alpha given in its initializer changes from 4, this offset, the
                // one in ToNative and both 4s in GetNativeSize must change with it.
                fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
                beta.FromNative(fieldOffset, fullNativeSize);
            }
        }
        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                Int32 offset;
                IntPtr fieldOffset;

                fieldOffset = new IntPtr(native.ToPointer());
                //alpha(
                alpha.ToNative(fieldOffset);
                //beta(
                offset = 1 * 4;
                fieldOffset = new IntPtr((byte*)native.ToPointer() + offset);
                beta.ToNative(fieldOffset);
            }
        }
        /// <summary>
        /// Four one-byte elements per array: 4 + 4 = 8.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            Int32 result = 0;
            //alpha*
            result += 4;
            //beta*
            result += 4;
            return result;
        }

        /// <summary>
        /// Each array loads as one unit; alpha must succeed in full before beta is tried.
        /// </summary>
        public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
        {
            //alpha
            if (alpha.LoadFromStringList(strings, index) == false) { return false; }
            //beta
            if (beta.LoadFromStringList(strings, index) == false) { return false; }
            return true;
        }
        public override void SaveToStringList(IList<String> strings)
        {
            //alpha
            alpha.SaveToStringList(strings);
            //beta
            beta.SaveToStringList(strings);
        }
        /// <summary>
        /// Array equality is delegated to ArrayType.Equals for each array in turn.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            tSIRF_MSG_SSB_EXTENDED_IONO other = obj as tSIRF_MSG_SSB_EXTENDED_IONO;
            if (other == null) { return false; }
            //alpha
            if (alpha.Equals(other.alpha) == false) { return false; }
            //beta
            if (beta.Equals(other.beta) == false) { return false; }
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> dataList = new List<BaseDataItem>();
            //alpha
            dataList.Add(alpha);
            //beta
            dataList.Add(beta);
            return dataList;
        }

        /// <summary>
        /// Same order as SaveToBinary: alpha first, then beta.
        /// </summary>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            //alpha
            if (alpha.LoadFromBinary(stream) == false) { return false; }
            //beta
            if (beta.LoadFromBinary(stream) == false) { return false; }
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            //alpha
            alpha.SaveToBinary(stream);
            //beta
            beta.SaveToBinary(stream);
        }
    }
    #endregion 
    }
