/*
 * Converts four fixed-layout message payloads between managed objects and native memory, string
 * lists and a binary stream. In each class, every method visits the fields in their declaration
 * order: native conversion at hard-coded byte offsets, string-list and binary loading and saving,
 * field-by-field equality, and the child-item list. The loaders stop at the first field that
 * fails. Any field added, removed or reordered therefore has to change in every method of its
 * class at once, and the native offsets and GetNativeSize have to change with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	/// <summary>
	/// UTC Model Settings Response
	/// </summary>
	[DataItemAttribute("Set UTC Model", "")]
	public class tSIRF_MSG_SSB_UTC_MODEL_RSP : BaseDataItem
	{
		// Data Valid
		[DataItemAttribute("R_DATA_VALID", "")]
		public tSIRF_UINT8	data_valid = new tSIRF_UINT8();	

		/// <summary>
		/// Delta time due to leap seconds (raw).  Unit: second
		/// </summary>
		[DataItemAttribute("R_DELTA_TLS", "Delta time due to leap seconds (raw).  Unit: second")]
		public tSIRF_INT8	deltaTls = new tSIRF_INT8();	

		/// <summary>
		/// Reference time for UTC Data (raw). Unit: second
		/// </summary>
		[DataItemAttribute("R_T_OT", "Reference time for UTC Data (raw). Unit: second")]
		public tSIRF_UINT8_S		tot = new tSIRF_UINT8_S(4096.0);	

		/// <summary>
		/// UTC reference week number (raw).  Unit: week
		/// </summary>
		[DataItemAttribute("R_WN_T", "UTC reference week number (raw).  Unit: week")]
		public tSIRF_UINT8	wnt = new tSIRF_UINT8();	

		/// <summary>
		/// Constant term of polynomial (raw). Unit: second
		/// </summary>
		[DataItemAttribute("R_A0", "Constant term of polynomial (raw). Unit: second")]
		public tSIRF_INT32_S	a0 = new tSIRF_INT32_S(9.31322574615478515625e-010/*2^-30*/);

		/// <summary>
		/// The first order term of polynomial (raw), 24 bits. Unit: sec/sec
		/// </summary>
		[DataItemAttribute("R_A1", "The first order term of polynomial (raw), 24 bits. Unit: sec/sec")]
		public tSIRF_INT32_S 	a1 = new tSIRF_INT32_S(8.8817841970012523233890533447266E-16/*2^-50*/);	
	
		/// <summary>
		/// Week number at which leap second becomes effective (raw). Unit: week
		/// </summary>
		[DataItemAttribute("R_WN_LSF", "Week number at which leap second becomes effective (raw). Unit: week")]
		public tSIRF_UINT8	wnLsf = new tSIRF_UINT8();	
		
		/// <summary>
		/// Day number at the end of which leap second becomes effective (raw). Unit: day
		/// </summary>
		[DataItemAttribute("R_DN", "Day number at the end of which leap second becomes effective (raw). Unit: day")]
		public tSIRF_UINT8 dn = new tSIRF_UINT8();	

		/// <summary>
		/// Delta time due to the scheduled future or recent past leap second (raw). Unit: second
		/// </summary>
		[DataItemAttribute("R_DELTA_T_LSF", "Delta time due to the scheduled future or recent past leap second (raw). Unit: second")]
		public tSIRF_INT8 deltaTlsf = new tSIRF_INT8();	

		/// <summary>
		/// A single byte at the end of the block. It is still converted, loaded, saved and compared
		/// like every other field, so it takes part in equality.
		/// </summary>
		[DataItemAttribute("R_RESERVED", "")]
		public tSIRF_UINT8 reserved = new tSIRF_UINT8();	

		/// <summary>
		/// Nothing happens here because each field is created by its own initializer. A new message
		/// therefore starts with whatever values those field types hold after construction, and
		/// tot, a0 and a1 get their constructor arguments.
		/// </summary>
		public tSIRF_MSG_SSB_UTC_MODEL_RSP()
		{
		}
		/// <summary>
		/// Reads each field from its fixed offset within the 16-byte block. Bytes 0 to 3 hold
		/// one-byte fields, a0 covers 4 to 7, a1 covers 8 to 11, and bytes 12 to 15 hold one-byte
		/// fields again, so there are no gaps. The whole block's size is passed on unchanged to
		/// every child instead of a per-field remainder.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr _data_valid = new IntPtr(native.ToPointer());
			data_valid.FromNative(_data_valid, fullNativeSize);
			// Each offset is the running total of the sizes before it. The field at offset 1
			// follows the single data_valid byte, so shifting any offset here without also
			// shifting the later ones makes fields overlap or leave holes.
			IntPtr _deltaTls = new IntPtr(((byte*)(native.ToPointer())) + 1);
			deltaTls.FromNative(_deltaTls, fullNativeSize);
			IntPtr _tot = new IntPtr(((byte*)(native.ToPointer())) + 2);
			tot.FromNative(_tot, fullNativeSize);
			IntPtr _wnt = new IntPtr(((byte*)(native.ToPointer())) + 3);
			wnt.FromNative(_wnt, fullNativeSize);
			// a0 takes the first 4-byte slot. It starts at 4 because the four one-byte fields
			// before it fill bytes 0 to 3.
			IntPtr _a0 = new IntPtr(((byte*)(native.ToPointer())) + 4);
			a0.FromNative(_a0, fullNativeSize);
			// a1 is described as a 24-bit term but still takes a full 4-byte slot, from 8 to 11.
			// The next field therefore starts at 12.
			IntPtr _a1 = new IntPtr(((byte*)(native.ToPointer())) + 8);
			a1.FromNative(_a1, fullNativeSize);
			IntPtr _wnLsf = new IntPtr(((byte*)(native.ToPointer())) + 12);
			wnLsf.FromNative(_wnLsf, fullNativeSize);
			IntPtr _dn = new IntPtr(((byte*)(native.ToPointer())) + 13);
			dn.FromNative(_dn, fullNativeSize);
			IntPtr _deltaTlsf = new IntPtr(((byte*)(native.ToPointer())) + 14);
			deltaTlsf.FromNative(_deltaTlsf, fullNativeSize);
			IntPtr _reserved = new IntPtr(((byte*)(native.ToPointer())) + 15);
			reserved.FromNative(_reserved, fullNativeSize);
		}
		/// <summary>
		/// Writes the fields back to the same offsets FromNative reads. The highest offset is 15,
		/// so the buffer must hold at least the 16 bytes that GetNativeSize reports.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr _data_valid = new IntPtr(native.ToPointer());
			data_valid.ToNative(_data_valid);
			IntPtr _deltaTls = new IntPtr(((byte*)(native.ToPointer())) + 1);
			deltaTls.ToNative(_deltaTls);
			IntPtr _tot = new IntPtr(((byte*)(native.ToPointer())) + 2);
			tot.ToNative(_tot);
			IntPtr _wnt = new IntPtr(((byte*)(native.ToPointer())) + 3);
			wnt.ToNative(_wnt);
			IntPtr _a0 = new IntPtr(((byte*)(native.ToPointer())) + 4);
			a0.ToNative(_a0);
			IntPtr _a1 = new IntPtr(((byte*)(native.ToPointer())) + 8);
			a1.ToNative(_a1);
			IntPtr _wnLsf = new IntPtr(((byte*)(native.ToPointer())) + 12);
			wnLsf.ToNative(_wnLsf);
			IntPtr _dn = new IntPtr(((byte*)(native.ToPointer())) + 13);
			dn.ToNative(_dn);
			IntPtr _deltaTlsf = new IntPtr(((byte*)(native.ToPointer())) + 14);
			deltaTlsf.ToNative(_deltaTlsf);
			IntPtr _reserved = new IntPtr(((byte*)(native.ToPointer())) + 15);
			reserved.ToNative(_reserved);
		}
		/// <summary>
		/// Must stay equal to the end of the last field in the offset layout: 15 plus one byte.
		/// </summary>
		public override int GetNativeSize()
		{
			return 16;
		}
		/// <summary>
		/// Each child reads from the shared list and moves index past what it consumed. On the
		/// first failure this returns false at once, so earlier fields keep their newly loaded
		/// values and index stays wherever the failing child left it.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList (IList<string> strings, ref int index)
		{
			if (!data_valid.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!deltaTls.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!tot.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!wnt.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!a0.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!a1.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!wnLsf.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!dn.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!deltaTlsf.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!reserved.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Appends the fields in the same order LoadFromStringList reads them. Reading back from
		/// the starting index then lines each string up with the same field.
		/// </summary>
		public override unsafe void SaveToStringList (IList<string> strings)
		{
			data_valid.SaveToStringList(strings);
			deltaTls.SaveToStringList(strings);
			tot.SaveToStringList(strings);
			wnt.SaveToStringList(strings);
			a0.SaveToStringList(strings);
			a1.SaveToStringList(strings);
			wnLsf.SaveToStringList(strings);
			dn.SaveToStringList(strings);
			deltaTlsf.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}
		/// <summary>
		/// Returns false for null or any object that is not this exact message type, then compares
		/// field by field and stops at the first mismatch. Every field counts, including reserved.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_UTC_MODEL_RSP castObj = obj as tSIRF_MSG_SSB_UTC_MODEL_RSP;
			if(castObj == null)
			{
				return false;
			}
			if (!data_valid.Equals(castObj.data_valid))
			{
				return false;
			}
			if (!deltaTls.Equals(castObj.deltaTls))
			{
				return false;
			}
			if (!tot.Equals(castObj.tot))
			{
				return false;
			}
			if (!wnt.Equals(castObj.wnt))
			{
				return false;
			}
			if (!a0.Equals(castObj.a0))
			{
				return false;
			}
			if (!a1.Equals(castObj.a1))
			{
				return false;
			}
			if (!wnLsf.Equals(castObj.wnLsf))
			{
				return false;
			}
			if (!dn.Equals(castObj.dn))
			{
				return false;
			}
			if (!deltaTlsf.Equals(castObj.deltaTlsf))
			{
				return false;
			}
			if (!reserved.Equals(castObj.reserved))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Builds a new list on each call, in declaration order, for code that walks the message
		/// generically.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems ()
		{
			List<BaseDataItem> items = new List<BaseDataItem >();
			items.Add(data_valid);
			items.Add(deltaTls);
			items.Add(tot);
			items.Add(wnt);
			items.Add(a0);
			items.Add(a1);
			items.Add(wnLsf);
			items.Add(dn);
			items.Add(deltaTlsf);
			items.Add(reserved);
			return items;
		}

		/// <summary>
		/// Reads the fields from the stream in declaration order and returns false at the first
		/// child that fails. Fields read before that point keep their new values.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromBinary (BinaryReaderWriter stream)
		{
			if (!data_valid.LoadFromBinary(stream))
			{
				return false;
			}
			if (!deltaTls.LoadFromBinary(stream))
			{
				return false;
			}
			if (!tot.LoadFromBinary(stream))
			{
				return false;
			}
			if (!wnt.LoadFromBinary(stream))
			{
				return false;
			}
			if (!a0.LoadFromBinary(stream))
			{
				return false;
			}
			if (!a1.LoadFromBinary(stream))
			{
				return false;
			}
			if (!wnLsf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!dn.LoadFromBinary(stream))
			{
				return false;
			}
			if (!deltaTlsf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!reserved.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Writes in the same order LoadFromBinary reads, so the two stay paired.
		/// </summary>
		public override unsafe void SaveToBinary (BinaryReaderWriter stream)
		{
			data_valid.SaveToBinary(stream);
			deltaTls.SaveToBinary(stream);
			tot.SaveToBinary(stream);
			wnt.SaveToBinary(stream);
			a0.SaveToBinary(stream);
			a1.SaveToBinary(stream);
			wnLsf.SaveToBinary(stream);
			dn.SaveToBinary(stream);
			deltaTlsf.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}
	/// <summary>
	/// Carries only a single byte, and its own description marks that byte as ignored.
	/// </summary>
	[DataItemAttribute("Request Storage Type", "")]
	public class tSIRF_MSG_SSB_STORAGE_SETTINGS_REQ : BaseDataItem
	{
		[DataItemAttribute("", "ignored")]
		public tSIRF_UINT8 reserved = new tSIRF_UINT8();	

		/// <summary>
		/// Empty. The single field is created by its initializer.
		/// </summary>
		public tSIRF_MSG_SSB_STORAGE_SETTINGS_REQ()
		{
		}
		/// <summary>
		/// The block is one byte, so the field is read from offset 0 with no arithmetic.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr _reserved = new IntPtr(native.ToPointer());
			reserved.FromNative(_reserved, fullNativeSize);
		}
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr _reserved = new IntPtr(native.ToPointer());
			reserved.ToNative(_reserved);
		}
		/// <summary>
		/// One byte, matching the single field at offset 0.
		/// </summary>
		public override int GetNativeSize()
		{
			return 1;
		}
		/// <summary>
		/// Returns false if the single field fails to load, and true otherwise.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList (IList<string> strings, ref int index)
		{
			if (!reserved.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			return true;
		}
		public override unsafe void SaveToStringList (IList<string> strings)
		{
			reserved.SaveToStringList(strings);
		}
		/// <summary>
		/// Two instances are equal only when both are this type and their single bytes compare
		/// equal.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_STORAGE_SETTINGS_REQ castObj = obj as tSIRF_MSG_SSB_STORAGE_SETTINGS_REQ;
			if(castObj == null)
			{
				return false;
			}
			if (!reserved.Equals(castObj.reserved))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns a one-element list holding the reserved field.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems ()
		{
			List<BaseDataItem> items = new List<BaseDataItem >();
			items.Add(reserved);
			return items;
		}

		/// <summary>
		/// Reads the one field from the stream and reports its result.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromBinary (BinaryReaderWriter stream)
		{
			if (!reserved.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}
		public override unsafe void SaveToBinary (BinaryReaderWriter stream)
		{
			reserved.SaveToBinary(stream);
		}
	}
	/// <summary>
	/// An 8-byte block: a one-byte options field, a 16-bit data-type field, and a 32-bit reserved
	/// field.
	/// </summary>
	[DataItemAttribute("Factory Reset", "")]
	public class tSIRF_MSG_SSB_FACTORY_RESET : BaseDataItem
	{
		[DataItemAttribute("Options", "Factory Reset Options")]
		public tSIRF_UINT8	options = new tSIRF_UINT8();	

		/// <summary>
		/// Sits at offset 2, not 1. Byte 1 is never read or written, so the 16-bit field starts on
		/// a 2-byte boundary and Reserved on a 4-byte one.
		/// </summary>
		[DataItemAttribute("Data Type","Data Type Selection")]
		public tSIRF_UINT16	EraseDataType = new tSIRF_UINT16();	
	
		/// <summary>
		/// Fills bytes 4 to 7, which ends the block at GetNativeSize's 8.
		/// </summary>
		[DataItemAttribute("Reserved","Reserved")]
		public tSIRF_UINT32	Reserved = new tSIRF_UINT32();	

		/// <summary>
		/// Empty. All three fields come from their initializers.
		/// </summary>
		public tSIRF_MSG_SSB_FACTORY_RESET()
		{
		}
		/// <summary>
		/// Offsets are 0, 2 and 4. Byte 1 is skipped as padding, so moving EraseDataType to 1 would
		/// misread both it and Reserved.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr _options = new IntPtr(native.ToPointer());
			options.FromNative(_options, fullNativeSize);
			IntPtr _EraseDataType = new IntPtr(((byte*)(native.ToPointer())) + 2);
			EraseDataType.FromNative(_EraseDataType, fullNativeSize);
			IntPtr _Reserved = new IntPtr(((byte*)(native.ToPointer())) + 4);
			Reserved.FromNative(_Reserved, fullNativeSize);
		}
		/// <summary>
		/// Mirrors FromNative's offsets. Byte 1 of the caller's buffer is left as it was, not
		/// cleared.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr _options = new IntPtr(native.ToPointer());
			options.ToNative(_options);
			IntPtr _EraseDataType = new IntPtr(((byte*)(native.ToPointer())) + 2);
			EraseDataType.ToNative(_EraseDataType);
			IntPtr _Reserved = new IntPtr(((byte*)(native.ToPointer())) + 4);
			Reserved.ToNative(_Reserved);
		}
		/// <summary>
		/// 1 byte of options, 1 byte of padding, 2 bytes of EraseDataType and 4 bytes of Reserved
		/// add up to 8.
		/// </summary>
		public override int GetNativeSize()
		{
			return 8;
		}
		/// <summary>
		/// Loads options, EraseDataType and Reserved in turn, advancing the shared index. It stops
		/// with false at the first failure.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList (IList<string> strings, ref int index)
		{
			if (!options.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!EraseDataType.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!Reserved.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The output has no entry for the padding byte. The list holds three fields, in the order
		/// LoadFromStringList expects.
		/// </summary>
		public override unsafe void SaveToStringList (IList<string> strings)
		{
			options.SaveToStringList(strings);
			EraseDataType.SaveToStringList(strings);
			Reserved.SaveToStringList(strings);
		}
		/// <summary>
		/// Returns false for null or another type, otherwise requires all three fields to match.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_FACTORY_RESET castObj = obj as tSIRF_MSG_SSB_FACTORY_RESET;
			if(castObj == null)
			{
				return false;
			}
			if (!options.Equals(castObj.options))
			{
				return false;
			}
			if (!EraseDataType.Equals(castObj.EraseDataType))
			{
				return false;
			}
			if (!Reserved.Equals(castObj.Reserved))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Three children in declaration order. The padding byte has no item.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems ()
		{
			List<BaseDataItem> items = new List<BaseDataItem >();
			items.Add(options);
			items.Add(EraseDataType);
			items.Add(Reserved);
			return items;
		}

		/// <summary>
		/// Stops at the first child that fails to read. The earlier fields keep what they read.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromBinary (BinaryReaderWriter stream)
		{
			if (!options.LoadFromBinary(stream))
			{
				return false;
			}
			if (!EraseDataType.LoadFromBinary(stream))
			{
				return false;
			}
			if (!Reserved.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same order as LoadFromBinary, so the pair stays symmetric.
		/// </summary>
		public override unsafe void SaveToBinary (BinaryReaderWriter stream)
		{
			options.SaveToBinary(stream);
			EraseDataType.SaveToBinary(stream);
			Reserved.SaveToBinary(stream);
		}
	}
	/// <summary>
	/// A 20-byte block with padding between fields. The time is split into a high byte and a low
	/// 32-bit word.
	/// </summary>
	[DataItemAttribute("Time Transfer Response", "")]
	public class tSIRF_MSG_SSB_TIME_TRANSFER_RSP : BaseDataItem
	{
		/// <summary>
		/// Time Transfer Type 00=Coarse, FF=Precise
		/// </summary>
		[DataItemAttribute("TT_TYPE", "Time Transfer Type 00=Coarse, FF=Precise")]
		public tSIRF_UINT8 tt_type = new tSIRF_UINT8();	

		/// <summary>
		/// GPS Week Number modulo 1024
		/// </summary>
		[DataItemAttribute("GPS_WEEK_NUM", "GPS Week Number modulo 1024")]
		public tSIRF_UINT16	week_num = new tSIRF_UINT16();	

		/// <summary>
		/// Bits [39..32]
		/// </summary>
		[DataItemAttribute("GPS_TIME", "Bits [39..32]")]
		public tSIRF_UINT8 time_high = new tSIRF_UINT8();	

		/// <summary>
		/// Bits [31..0] microseconds 0-604800
		/// </summary>
		[DataItemAttribute("DELTAT_UTC", "Bits [31..0] microseconds 0-604800")]
		public tSIRF_UINT32	time_low = new tSIRF_UINT32();	

		
		/// <summary>
		/// GPS Time to UTC Time Correction milliseconds   -8388.608 &lt; x &lt; 8388.608
		/// </summary>
		[DataItemAttribute("TIME_ACCURACY", "GPS Time to UTC Time Correction milliseconds -8388.608 < x < 8388.608")]
		public tSIRF_INT24	delta_utc = new tSIRF_INT24();	

		/// <summary>
		/// Time Transfer Accuracy coarse=milliseconds, precise=microseconds
		/// </summary>
		[DataItemAttribute("", "Time Transfer Accuracy coarse=milliseconds, precise=microseconds")]
		public tSIRF_UINT8	time_accuracy = new tSIRF_UINT8();	

		/// <summary>
		/// Empty. The six fields come from their initializers.
		/// </summary>
		public tSIRF_MSG_SSB_TIME_TRANSFER_RSP()
		{
		}
		/// <summary>
		/// Offsets are 0, 2, 4, 8, 12 and 16. Byte 1 and bytes 5 to 7 are skipped, so week_num
		/// starts on a 2-byte boundary and time_low on a 4-byte one.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr _tt_type = new IntPtr(native.ToPointer());
			tt_type.FromNative(_tt_type, fullNativeSize);
			// week_num starts at 2 because byte 1 after tt_type is padding.
			IntPtr _week_num = new IntPtr(((byte*)(native.ToPointer())) + 2);
			week_num.FromNative(_week_num, fullNativeSize);
			// time_high holds only bits 39 to 32. By the field comments, a high byte of 1 with a
			// low word of 0 stands for 4294967296.
			IntPtr _time_high = new IntPtr(((byte*)(native.ToPointer())) + 4);
			time_high.FromNative(_time_high, fullNativeSize);
			// time_low starts at 8, not 5, leaving bytes 5 to 7 unused.
			IntPtr _time_low = new IntPtr(((byte*)(native.ToPointer())) + 8);
			time_low.FromNative(_time_low, fullNativeSize);
			// delta_utc is given 4 bytes, from 12 to 15, even though its type is named for 24
			// bits.
			IntPtr _delta_utc = new IntPtr(((byte*)(native.ToPointer())) + 12);
			delta_utc.FromNative(_delta_utc, fullNativeSize);
			// time_accuracy sits at 16. Bytes 17 to 19 are not touched, but they still count
			// toward the 20 bytes GetNativeSize reports.
			IntPtr _time_accuracy = new IntPtr(((byte*)(native.ToPointer())) + 16);
			time_accuracy.FromNative(_time_accuracy, fullNativeSize);
		}
		/// <summary>
		/// Writes to the same offsets FromNative reads. The padding bytes in the caller's buffer
		/// are left unchanged.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr _tt_type = new IntPtr(native.ToPointer());
			tt_type.ToNative(_tt_type);
			IntPtr _week_num = new IntPtr(((byte*)(native.ToPointer())) + 2);
			week_num.ToNative(_week_num);
			IntPtr _time_high = new IntPtr(((byte*)(native.ToPointer())) + 4);
			time_high.ToNative(_time_high);
			IntPtr _time_low = new IntPtr(((byte*)(native.ToPointer())) + 8);
			time_low.ToNative(_time_low);
			IntPtr _delta_utc = new IntPtr(((byte*)(native.ToPointer())) + 12);
			delta_utc.ToNative(_delta_utc);
			IntPtr _time_accuracy = new IntPtr(((byte*)(native.ToPointer())) + 16);
			time_accuracy.ToNative(_time_accuracy);
		}
		/// <summary>
		/// The last field starts at 16, and the block is rounded out to 20.
		/// </summary>
		public override int GetNativeSize()
		{
			return 20;
		}
		/// <summary>
		/// Reads the six fields in declaration order, with no entries for padding. It returns false
		/// as soon as one child fails.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList (IList<string> strings, ref int index)
		{
			if (!tt_type.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!week_num.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!time_high.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!time_low.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!delta_utc.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			if (!time_accuracy.LoadFromStringList(strings, ref index))
			{
				return false;
			}
			return true;
		}
		public override unsafe void SaveToStringList (IList<string> strings)
		{
			tt_type.SaveToStringList(strings);
			week_num.SaveToStringList(strings);
			time_high.SaveToStringList(strings);
			time_low.SaveToStringList(strings);
			delta_utc.SaveToStringList(strings);
			time_accuracy.SaveToStringList(strings);
		}
		/// <summary>
		/// Compares all six fields after checking the type. A null argument or any other type gives
		/// false.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_TIME_TRANSFER_RSP castObj = obj as tSIRF_MSG_SSB_TIME_TRANSFER_RSP;
			if(castObj == null)
			{
				return false;
			}
			if (!tt_type.Equals(castObj.tt_type))
			{
				return false;
			}
			if (!week_num.Equals(castObj.week_num))
			{
				return false;
			}
			if (!time_high.Equals(castObj.time_high))
			{
				return false;
			}
			if (!time_low.Equals(castObj.time_low))
			{
				return false;
			}
			if (!delta_utc.Equals(castObj.delta_utc))
			{
				return false;
			}
			if (!time_accuracy.Equals(castObj.time_accuracy))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Six children in declaration order, matching the string-list and binary order.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems ()
		{
			List<BaseDataItem> items = new List<BaseDataItem >();
			items.Add(tt_type);
			items.Add(week_num);
			items.Add(time_high);
			items.Add(time_low);
			items.Add(delta_utc);
			items.Add(time_accuracy);
			return items;
		}

		/// <summary>
		/// Reads the six fields from the stream in turn and stops at the first that fails.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe override bool LoadFromBinary (BinaryReaderWriter stream)
		{
			if (!tt_type.LoadFromBinary(stream))
			{
				return false;
			}
			if (!week_num.LoadFromBinary(stream))
			{
				return false;
			}
			if (!time_high.LoadFromBinary(stream))
			{
				return false;
			}
			if (!time_low.LoadFromBinary(stream))
			{
				return false;
			}
			if (!delta_utc.LoadFromBinary(stream))
			{
				return false;
			}
			if (!time_accuracy.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Writes the six fields in the order LoadFromBinary reads them back.
		/// </summary>
		public override unsafe void SaveToBinary (BinaryReaderWriter stream)
		{
			tt_type.SaveToBinary(stream);
			week_num.SaveToBinary(stream);
			time_high.SaveToBinary(stream);
			time_low.SaveToBinary(stream);
			delta_utc.SaveToBinary(stream);
			time_accuracy.SaveToBinary(stream);
		}
	}

}
