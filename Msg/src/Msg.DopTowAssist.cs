/*
 * Defines message payload types that convert between a flat native byte layout and managed field
 * objects. Each class places its fields at fixed byte offsets. FromNative and ToNative add those
 * offsets to a base pointer, and GetNativeSize gives the total byte count the caller's buffer must
 * cover. The string-list and binary paths visit the same fields in declaration order and stop at
 * the first field that fails to load, so text or streams must list values in exactly that order.
 * Two classes hand their count field's object to a variable-length array, which ties the array to
 * that count.
 */
namespace Msg
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Wraps a nested packet between a one-byte nav system value and a one-byte reserved field, for
	/// 408 native bytes in all.
	/// </summary>
	[DataItemAttribute("SIF_PKT_DATA_EXT","")]
	public class tMIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT : BaseDataItem
	{


		[DataItemAttribute("NAV_SYS","")]
		public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
		/// <summary>
		/// This composite member has no attribute of its own. It occupies native offsets 2 through
		/// 405, the 404 bytes between its own offset and that of reserved.
		/// </summary>
		public tMIVOMEX_MSG_SSB_SIF_PKT_DATA ssbMsg = new tMIVOMEX_MSG_SSB_SIF_PKT_DATA ();
		[DataItemAttribute("Reserved","")]
		public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT()
		{
		}
		/// <summary>
		/// Each member gets a pointer at its own offset, but also the full buffer size of the whole
		/// message, not the size left after that offset. Nothing is read at byte 1, which lies
		/// between nav_system and ssbMsg.
		/// </summary>
		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				nav_system.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				ssbMsg.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 406));
				reserved.FromNative(pOffsetIn, fullNativeSize);
			}
		}
		/// <summary>
		/// Writes members at the same offsets FromNative reads. Changing one offset therefore means
		/// changing it in both methods and rechecking GetNativeSize. Bytes 1 and 407 keep whatever
		/// the caller's buffer held.
		/// </summary>
		public override unsafe void ToNative( IntPtr native )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				nav_system.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				ssbMsg.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 406));
				reserved.ToNative(pOffsetIn);
			}
		}
		public override int GetNativeSize()
		{
			// reserved is a single byte at 406, so byte 407 is the last byte counted here. Neither
			// FromNative nor ToNative touches byte 407.
			return 408;
		}
		/// <summary>
		/// The same index pointer is handed to each member in turn, so each reads where the
		/// previous one stopped. ssbMsg is called through its own override rather than cast to
		/// SimpleDataItem like the one-byte members.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList< string > strings, int* index )
		{
			if ((( SimpleDataItem)nav_system).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if (ssbMsg.LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)reserved).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList< string > strings )
		{
			(( SimpleDataItem)nav_system).SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			(( SimpleDataItem)reserved).SaveToStringList(strings);
		}
		/// <summary>
		/// Returns false for null or for an object that is not this type. Otherwise it compares
		/// members in layout order and stops at the first mismatch.
		/// </summary>
		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT a = obj as tMIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT;
			if (a == null)
			{
				return false;
			}
			if (nav_system.Equals(a.nav_system) == false)
			{
				return false;
			}
			if (ssbMsg.Equals(a.ssbMsg) == false)
			{
				return false;
			}
			if (reserved.Equals(a.reserved) == false)
			{
				return false;
			}
			return true;
		}




		/// <summary>
		/// Builds a new list on every call, holding the live member objects in layout order.
		/// Changes made through the list's items therefore change this message.
		/// </summary>
		public override IList< BaseDataItem > GetChildItems()
		{
			List< BaseDataItem> items = new List< BaseDataItem>();
			items.Add(nav_system);
			items.Add(ssbMsg);
			items.Add(reserved);
			return items;
		}
		/// <summary>
		/// Reads members in layout order and returns false as soon as one fails. Members read
		/// before the failure keep their new values.
		/// </summary>
		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if (nav_system.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (ssbMsg.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (reserved.LoadFromBinary(stream) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Carries a nav system byte, a satellite count, an array constructed with 32, and a trailing
	/// reserved field; the native size is 264.
	/// </summary>
	[DataItemAttribute("GNSS EE Provided Synthesized Ephemeris Clock Bias Adjustment","")]
	public class tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_EXT : BaseDataItem
	{


		[DataItemAttribute("Nav System","")]
		public tMIVOMEX_UINT8 nav_system;
		[DataItemAttribute("Number of Sats","max number of Valid Sats")]
		public tMIVOMEX_UINT8 numSat;
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ> clk_bias;
		public tMIVOMEX_UINT32 reserved;
		/// <summary>
		/// numSat and the array receive the same tMIVOMEX_UINT8 instance t1, so the count loaded
		/// into numSat is the object the array holds. Assigning a new object to numSat later would
		/// leave the array with the old one.
		/// </summary>
		public tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_EXT()
		{
			nav_system = new tMIVOMEX_UINT8();
			tMIVOMEX_UINT8 t1 = new tMIVOMEX_UINT8();
			numSat = t1;
			clk_bias = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ>(32, t1);
			reserved = new tMIVOMEX_UINT32();
		}
		/// <summary>
		/// Layout: nav_system at 0, numSat at 1, bytes 2 and 3 unused, clk_bias from 4 up to 260
		/// (256 bytes), and reserved from 260.
		/// </summary>
		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				nav_system.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 1));
				numSat.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 4));
				clk_bias.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 260));
				reserved.FromNative(pOffsetIn, fullNativeSize);
			}
		}
		/// <summary>
		/// Writes the same offsets FromNative reads. Bytes 2 and 3 are left untouched.
		/// </summary>
		public override unsafe void ToNative( IntPtr native )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				nav_system.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 1));
				numSat.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 4));
				clk_bias.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 260));
				reserved.ToNative(pOffsetIn);
			}
		}
		public override int GetNativeSize()
		{
			// reserved starts at 260, and the total of 264 leaves four bytes for that
			// tMIVOMEX_UINT32.
			return 264;
		}
		/// <summary>
		/// numSat is loaded before clk_bias. Because both share one count object, the count is
		/// already updated when the array's own load runs.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList< string > strings, int* index )
		{
			if ((( SimpleDataItem)nav_system).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)numSat).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			// The array is loaded through its ArrayType base, the same view SaveToStringList uses
			// to write it.
			if ((( ArrayType<tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ>)clk_bias).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)reserved).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList< string > strings )
		{
			(( SimpleDataItem)nav_system).SaveToStringList(strings);
			(( SimpleDataItem)numSat).SaveToStringList(strings);
			(( ArrayType<tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ>)clk_bias).SaveToStringList(strings);
			(( SimpleDataItem)reserved).SaveToStringList(strings);
		}
		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_EXT a = obj as tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_EXT;
			if (a == null)
			{
				return false;
			}
			if (nav_system.Equals(a.nav_system) == false)
			{
				return false;
			}
			if (numSat.Equals(a.numSat) == false)
			{
				return false;
			}
			if (clk_bias.Equals(a.clk_bias) == false)
			{
				return false;
			}
			if (reserved.Equals(a.reserved) == false)
			{
				return false;
			}
			return true;
		}




		public override IList< BaseDataItem > GetChildItems()
		{
			List< BaseDataItem> items = new List< BaseDataItem>();
			items.Add(nav_system);
			items.Add(numSat);
			items.Add(clk_bias);
			items.Add(reserved);
			return items;
		}
		/// <summary>
		/// Uses the same order as the string path: the count byte comes from the stream before the
		/// array entries.
		/// </summary>
		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if (nav_system.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (numSat.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (clk_bias.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (reserved.LoadFromBinary(stream) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			nav_system.SaveToBinary(stream);
			numSat.SaveToBinary(stream);
			clk_bias.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Holds four one-byte settings packed back to back at offsets 0 to 3.
	/// </summary>
	[DataItemAttribute("DOP Mask Control","")]
	public class tMIVOMEX_MSG_SSB_SET_DOP_MODE : BaseDataItem
	{


		/// <summary>
		/// The description gives the codes: 0 chooses between PDOP and HDOP automatically, 1 is
		/// PDOP, 2 is HDOP, 3 is GDOP, and 4 is described as never. Nothing in this class checks
		/// the value.
		/// </summary>
		[DataItemAttribute("DOP Selection","0=auto P/H, 1=PDOP ,2=HDOP, 3=GDOP, 4=never")]
		public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
		/// <summary>
		/// The description gives a range of 1 to 50 with a default of 8. Nothing in this class
		/// checks the range, and the field starts out holding whatever tMIVOMEX_UINT8 defaults to.
		/// </summary>
		[DataItemAttribute("GDOP Value","1 to 50, def 8")]
		public tMIVOMEX_UINT8 gdop_th = new tMIVOMEX_UINT8();
		/// <summary>
		/// Has the same described range and default as gdop_th, and likewise nothing here checks
		/// it.
		/// </summary>
		[DataItemAttribute("PDOP Value","1 to 50, def 8")]
		public tMIVOMEX_UINT8 pdop_th = new tMIVOMEX_UINT8();
		[DataItemAttribute("HDOP Value","1 to 50, def 8")]
		public tMIVOMEX_UINT8 hdop_th = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_SET_DOP_MODE()
		{
		}
		/// <summary>
		/// There are no gaps: each threshold sits one byte after the previous member, which is why
		/// GetNativeSize returns 4.
		/// </summary>
		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				mode.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 1));
				gdop_th.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				pdop_th.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 3));
				hdop_th.FromNative(pOffsetIn, fullNativeSize);
			}
		}
		public override unsafe void ToNative( IntPtr native )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				mode.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 1));
				gdop_th.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				pdop_th.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 3));
				hdop_th.ToNative(pOffsetIn);
			}
		}
		public override int GetNativeSize()
		{
			return 4;
		}
		/// <summary>
		/// Strings must come in the order mode, gdop_th, pdop_th, hdop_th. This differs from the
		/// mode codes, where 1 is PDOP and 2 is HDOP.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList< string > strings, int* index )
		{
			if ((( SimpleDataItem)mode).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)gdop_th).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)pdop_th).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)hdop_th).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList< string > strings )
		{
			(( SimpleDataItem)mode).SaveToStringList(strings);
			(( SimpleDataItem)gdop_th).SaveToStringList(strings);
			(( SimpleDataItem)pdop_th).SaveToStringList(strings);
			(( SimpleDataItem)hdop_th).SaveToStringList(strings);
		}
		/// <summary>
		/// Two instances are equal only when all four bytes match, compared in layout order.
		/// </summary>
		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_SET_DOP_MODE a = obj as tMIVOMEX_MSG_SSB_SET_DOP_MODE;
			if (a == null)
			{
				return false;
			}
			if (mode.Equals(a.mode) == false)
			{
				return false;
			}
			if (gdop_th.Equals(a.gdop_th) == false)
			{
				return false;
			}
			if (pdop_th.Equals(a.pdop_th) == false)
			{
				return false;
			}
			if (hdop_th.Equals(a.hdop_th) == false)
			{
				return false;
			}
			return true;
		}




		public override IList< BaseDataItem > GetChildItems()
		{
			List< BaseDataItem> items = new List< BaseDataItem>();
			items.Add(mode);
			items.Add(gdop_th);
			items.Add(pdop_th);
			items.Add(hdop_th);
			return items;
		}
		/// <summary>
		/// Stops at the first field that fails to read. Earlier fields keep what was read.
		/// </summary>
		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if (mode.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (gdop_th.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (pdop_th.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (hdop_th.LoadFromBinary(stream) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			mode.SaveToBinary(stream);
			gdop_th.SaveToBinary(stream);
			pdop_th.SaveToBinary(stream);
			hdop_th.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Holds a single one-byte request id, so the native size is 1.
	/// </summary>
	[DataItemAttribute("Position Abort Request","")]
	public class tMIVOMEX_MSG_SSB_POSITION_ABORT_REQ : BaseDataItem
	{


		[DataItemAttribute("POS_REQ_ID","")]
		public tMIVOMEX_UINT8 posReqId = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_POSITION_ABORT_REQ()
		{
		}
		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				posReqId.FromNative(pOffsetIn, fullNativeSize);
			}
		}
		public override unsafe void ToNative( IntPtr native )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				posReqId.ToNative(pOffsetIn);
			}
		}
		public override int GetNativeSize()
		{
			return 1;
		}
		/// <summary>
		/// Consumes one string entry through the same shared index pointer the other messages use.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList< string > strings, int* index )
		{
			if ((( SimpleDataItem)posReqId).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList< string > strings )
		{
			(( SimpleDataItem)posReqId).SaveToStringList(strings);
		}
		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_POSITION_ABORT_REQ a = obj as tMIVOMEX_MSG_SSB_POSITION_ABORT_REQ;
			if (a == null)
			{
				return false;
			}
			if (posReqId.Equals(a.posReqId) == false)
			{
				return false;
			}
			return true;
		}




		public override IList< BaseDataItem > GetChildItems()
		{
			List< BaseDataItem> items = new List< BaseDataItem>();
			items.Add(posReqId);
			return items;
		}
		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if (posReqId.LoadFromBinary(stream) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			posReqId.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// One satellite's TOW assist entry: PRN byte at 0, 16-bit telemetry value at 2, and info byte
	/// at 4, six native bytes in all.
	/// </summary>
	[DataItemAttribute("Set GPS TOW Assist","")]
	public class tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST : BaseDataItem
	{


		[DataItemAttribute("1st TOW_ASSIST_SV_PRN_NUM","Satellite PRN Number")]
		public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
		[DataItemAttribute("1st TLM_MSG 1st char","Telemetry work")]
		public tMIVOMEX_UINT16 tlm_msg = new tMIVOMEX_UINT16();
		[DataItemAttribute("1st TLM_MSG 2nd char","Additional TOW Assist Information")]
		public tMIVOMEX_UINT8 tow_assist_info = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST()
		{
		}
		/// <summary>
		/// Bytes 1 and 5 are never read or written. Byte 1 lies before tlm_msg at offset 2, and
		/// byte 5 follows tow_assist_info within the six bytes GetNativeSize reports.
		/// </summary>
		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				svid.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				tlm_msg.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 4));
				tow_assist_info.FromNative(pOffsetIn, fullNativeSize);
			}
		}
		public override unsafe void ToNative( IntPtr native )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				svid.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				tlm_msg.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 4));
				tow_assist_info.ToNative(pOffsetIn);
			}
		}
		public override int GetNativeSize()
		{
			return 6;
		}
		/// <summary>
		/// Strings must come in the order svid, tlm_msg, tow_assist_info. A failure on any one
		/// returns false without reading the rest.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList< string > strings, int* index )
		{
			if ((( SimpleDataItem)svid).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)tlm_msg).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( SimpleDataItem)tow_assist_info).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList< string > strings )
		{
			(( SimpleDataItem)svid).SaveToStringList(strings);
			(( SimpleDataItem)tlm_msg).SaveToStringList(strings);
			(( SimpleDataItem)tow_assist_info).SaveToStringList(strings);
		}
		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST a = obj as tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST;
			if (a == null)
			{
				return false;
			}
			if (svid.Equals(a.svid) == false)
			{
				return false;
			}
			if (tlm_msg.Equals(a.tlm_msg) == false)
			{
				return false;
			}
			if (tow_assist_info.Equals(a.tow_assist_info) == false)
			{
				return false;
			}
			return true;
		}




		public override IList< BaseDataItem > GetChildItems()
		{
			List< BaseDataItem> items = new List< BaseDataItem>();
			items.Add(svid);
			items.Add(tlm_msg);
			items.Add(tow_assist_info);
			return items;
		}
		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if (svid.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (tlm_msg.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (tow_assist_info.LoadFromBinary(stream) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			svid.SaveToBinary(stream);
			tlm_msg.SaveToBinary(stream);
			tow_assist_info.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Holds a count byte followed by an array of the six-byte TOW assist entries defined above.
	/// </summary>
	[DataItemAttribute("Set GPS TOW Assist","")]
	public class tMIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST : BaseDataItem
	{


		[DataItemAttribute("NUM_SVS","Number of satellites")]
		public tMIVOMEX_UINT8 num_sv;
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST> set_gps_tow_assist;
		/// <summary>
		/// As in the clock-bias message, the count and the array share one tMIVOMEX_UINT8 instance
		/// t1, and 32 is passed to the array.
		/// </summary>
		public tMIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST()
		{
			tMIVOMEX_UINT8 t1 = new tMIVOMEX_UINT8();
			num_sv = t1;
			set_gps_tow_assist = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST>(32, t1);
		}
		/// <summary>
		/// The array starts at offset 2, leaving byte 1 unused.
		/// </summary>
		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				num_sv.FromNative(pOffsetIn, fullNativeSize);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				set_gps_tow_assist.FromNative(pOffsetIn, fullNativeSize);
			}
		}
		public override unsafe void ToNative( IntPtr native )
		{
			{
				IntPtr pOffsetIn = new IntPtr(native.ToPointer());
				num_sv.ToNative(pOffsetIn);
			}
			{
				IntPtr pOffsetIn = new IntPtr((((byte*)native.ToPointer()) + 2));
				set_gps_tow_assist.ToNative(pOffsetIn);
			}
		}
		public override int GetNativeSize()
		{
			// Worked: 2 bytes before the array plus 32 entries of 6 bytes each (the entry's
			// GetNativeSize) gives 2 + 192 = 194.
			return 194;
		}
		/// <summary>
		/// num_sv must precede the entries in the string list, since the array shares its count
		/// object.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList< string > strings, int* index )
		{
			if ((( SimpleDataItem)num_sv).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			if ((( ArrayType<tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST>)set_gps_tow_assist).LoadFromStringList(strings, index) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToStringList(IList< string > strings )
		{
			(( SimpleDataItem)num_sv).SaveToStringList(strings);
			(( ArrayType<tMIVOMEX_MSG_SSB_AUXILIARY_NAV_TOW_ASSIST>)set_gps_tow_assist).SaveToStringList(strings);
		}
		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST a = obj as tMIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST;
			if (a == null)
			{
				return false;
			}
			if (num_sv.Equals(a.num_sv) == false)
			{
				return false;
			}
			if (set_gps_tow_assist.Equals(a.set_gps_tow_assist) == false)
			{
				return false;
			}
			return true;
		}




		public override IList< BaseDataItem > GetChildItems()
		{
			List< BaseDataItem> items = new List< BaseDataItem>();
			items.Add(num_sv);
			items.Add(set_gps_tow_assist);
			return items;
		}
		/// <summary>
		/// num_sv is read first, so the shared count object is set before the entries are read.
		/// </summary>
		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if (num_sv.LoadFromBinary(stream) == false)
			{
				return false;
			}
			if (set_gps_tow_assist.LoadFromBinary(stream) == false)
			{
				return false;
			}
			return true;
		}
		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			num_sv.SaveToBinary(stream);
			set_gps_tow_assist.SaveToBinary(stream);
		}
	}
}
