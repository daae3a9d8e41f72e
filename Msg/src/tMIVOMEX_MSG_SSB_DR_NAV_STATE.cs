/*
 * Holds one fixed-layout record of 37 numeric fields and moves it between several forms. The forms
 * are a raw native buffer with each field at a fixed byte offset, an ordered list of strings, and
 * a sequential binary stream. The class also offers a field-by-field equality test and a list of
 * its child items. Every method delegates to the child field objects and visits them in
 * declaration order. The string and binary forms therefore depend on load and save walking the
 * fields in exactly the same sequence. The native form instead depends on the hard-coded offsets,
 * which must agree between FromNative, ToNative and the 76-byte size.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// The class attribute labels the whole record. Each field below is itself a BaseDataItem, so
    /// every conversion on this class is a loop, written out by hand, over 37 child objects.
    /// </summary>
    [DataItemAttribute("DR Navigation State", "")]
    public class tMIVOMEX_MSG_SSB_DR_NAV_STATE : BaseDataItem 
    {
		[DataItemAttribute("DR Speed", "")]
		public tMIVOMEX_UINT16 spd = new tMIVOMEX_UINT16();
		[DataItemAttribute("DR Speed Error", "")]
		public tMIVOMEX_UINT16 spd_e = new tMIVOMEX_UINT16();
		[DataItemAttribute("DR Speed Scale Factor", "")]
		public tMIVOMEX_INT16 ssf = new tMIVOMEX_INT16();
		[DataItemAttribute("DR Speed Scale Factor Error", "")]
		public tMIVOMEX_UINT16 ssf_e = new tMIVOMEX_UINT16();
		[DataItemAttribute("DR Heading Rate", "")]
		public tMIVOMEX_INT16 hd_rte = new tMIVOMEX_INT16();
		[DataItemAttribute("DR Heading Rate Error", "")]
		public tMIVOMEX_UINT16 hd_rte_e = new tMIVOMEX_UINT16();
		[DataItemAttribute("DR Gyro Bias", "")]
		public tMIVOMEX_INT16 gb = new tMIVOMEX_INT16();
		[DataItemAttribute("DR Gyro Bias Error", "")]
		public tMIVOMEX_UINT16 gbE = new tMIVOMEX_UINT16();
		[DataItemAttribute("DR Gyro Scale Factor", "")]
		public tMIVOMEX_INT16 gsf = new tMIVOMEX_INT16();
		[DataItemAttribute("DR Gyro Scale Factor Error", "")]
		public tMIVOMEX_UINT16 gsf_e = new tMIVOMEX_UINT16();
		[DataItemAttribute("Total DR Position Error", "")]
		public tMIVOMEX_UINT32 tpe = new tMIVOMEX_UINT32();
		[DataItemAttribute("Total DR Heading Error", "")]
		public tMIVOMEX_UINT16 the = new tMIVOMEX_UINT16();
		[DataItemAttribute("DR Nav Mode Control", "")]
		public tMIVOMEX_UINT8 nav_ctrl = new tMIVOMEX_UINT8();
		[DataItemAttribute("Reverse", "")]
		public tMIVOMEX_UINT8 reverse = new tMIVOMEX_UINT8();
		[DataItemAttribute("DR Heading", "")]
		public tMIVOMEX_UINT16 hd = new tMIVOMEX_UINT16();
		/// <summary>
		/// Unlike the labelled fields above, this attribute has an empty first argument and carries
		/// its text only in the second argument.
		/// </summary>
		[DataItemAttribute("", "Identify which sensor package used:")]
		public tMIVOMEX_UINT8 sensor_pkg = new tMIVOMEX_UINT8();
		/// <summary>
		/// From here to the end the fields carry no DataItemAttribute. They still take part in
		/// every conversion, in Equals and in GetChildItems, in the same way as the labelled
		/// fields.
		/// </summary>
		public tMIVOMEX_UINT16 odo_spd = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 odo_spd_s_f = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 odo_spd_s_f_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 lf_wheel_spd_sf = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 lf_wheel_spd_sf_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 rf_wheel_spd_sf = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 rf_wheel_spd_sf_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 lr_wheel_spd_sf = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 lr_wheel_spd_sf_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 rr_wheel_spd_sf = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 rr_wheel_spd_sf_err = new tMIVOMEX_UINT16();
		/// <summary>
		/// The rear-axle group occupies offsets 54 to 62 and the front-axle group 64 to 72. Both
		/// groups use the same five-field order, so a change to one group's layout usually has to
		/// be mirrored in the other.
		/// </summary>
		public tMIVOMEX_INT16 rear_axle_spd_delta = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 rear_axle_avg_spd = new tMIVOMEX_UINT16();
		public tMIVOMEX_UINT16 rear_axle_spd_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 rear_axle_hd_rt = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 rear_axle_hd_rt_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 front_axle_spd_delta = new tMIVOMEX_INT16();
		public tMIVOMEX_UINT16 front_axle_avg_spd = new tMIVOMEX_UINT16();
		public tMIVOMEX_UINT16 front_axle_spd_err = new tMIVOMEX_UINT16();
		public tMIVOMEX_INT16 front_axle_hd_rt = new tMIVOMEX_INT16();
		/// <summary>
		/// This is the last field. It occupies native bytes 72 and 73.
		/// </summary>
		public tMIVOMEX_UINT16 front_axle_hd_rt_err = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// Copies every field out of a native buffer. Each child is given a pointer equal to the
		/// buffer start plus its fixed byte offset. The caller must pass a pointer to at least
		/// GetNativeSize() bytes, because this method checks no bounds itself. fullNativeSize is
		/// handed unchanged to every child, and nothing here reads it. Arithmetic is done on a byte
		/// pointer, so each offset counts bytes, not fields.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			// The first field is read from the base address itself, with no offset added.
			this.spd.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			this.spd_e.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
			this.ssf.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
			this.ssf_e.FromNative(new IntPtr((byte*)native.ToPointer() + 6), fullNativeSize);
			this.hd_rte.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
			this.hd_rte_e.FromNative(new IntPtr((byte*)native.ToPointer() + 10), fullNativeSize);
			this.gb.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
			this.gbE.FromNative(new IntPtr((byte*)native.ToPointer() + 14), fullNativeSize);
			this.gsf.FromNative(new IntPtr((byte*)native.ToPointer() + 16), fullNativeSize);
			this.gsf_e.FromNative(new IntPtr((byte*)native.ToPointer() + 18), fullNativeSize);
			// The step from 20 to 24 is four bytes, the width of this 32-bit field. All the other
			// multi-byte fields advance by two.
			this.tpe.FromNative(new IntPtr((byte*)native.ToPointer() + 20), fullNativeSize);
			this.the.FromNative(new IntPtr((byte*)native.ToPointer() + 24), fullNativeSize);
			// These offsets differ by only one because both fields are single bytes.
			this.nav_ctrl.FromNative(new IntPtr((byte*)native.ToPointer() + 26), fullNativeSize);
			this.reverse.FromNative(new IntPtr((byte*)native.ToPointer() + 27), fullNativeSize);
			this.hd.FromNative(new IntPtr((byte*)native.ToPointer() + 28), fullNativeSize);
			// After sensor_pkg at 30, the next read is at 32. Byte 31 is never read.
			this.sensor_pkg.FromNative(new IntPtr((byte*)native.ToPointer() + 30), fullNativeSize);
			this.odo_spd.FromNative(new IntPtr((byte*)native.ToPointer() + 32), fullNativeSize);
			this.odo_spd_s_f.FromNative(new IntPtr((byte*)native.ToPointer() + 34), fullNativeSize);
			this.odo_spd_s_f_err.FromNative(new IntPtr((byte*)native.ToPointer() + 36), fullNativeSize);
			this.lf_wheel_spd_sf.FromNative(new IntPtr((byte*)native.ToPointer() + 38), fullNativeSize);
			this.lf_wheel_spd_sf_err.FromNative(new IntPtr((byte*)native.ToPointer() + 40), fullNativeSize);
			this.rf_wheel_spd_sf.FromNative(new IntPtr((byte*)native.ToPointer() + 42), fullNativeSize);
			this.rf_wheel_spd_sf_err.FromNative(new IntPtr((byte*)native.ToPointer() + 44), fullNativeSize);
			this.lr_wheel_spd_sf.FromNative(new IntPtr((byte*)native.ToPointer() + 46), fullNativeSize);
			this.lr_wheel_spd_sf_err.FromNative(new IntPtr((byte*)native.ToPointer() + 48), fullNativeSize);
			this.rr_wheel_spd_sf.FromNative(new IntPtr((byte*)native.ToPointer() + 50), fullNativeSize);
			this.rr_wheel_spd_sf_err.FromNative(new IntPtr((byte*)native.ToPointer() + 52), fullNativeSize);
			this.rear_axle_spd_delta.FromNative(new IntPtr((byte*)native.ToPointer() + 54), fullNativeSize);
			this.rear_axle_avg_spd.FromNative(new IntPtr((byte*)native.ToPointer() + 56), fullNativeSize);
			this.rear_axle_spd_err.FromNative(new IntPtr((byte*)native.ToPointer() + 58), fullNativeSize);
			this.rear_axle_hd_rt.FromNative(new IntPtr((byte*)native.ToPointer() + 60), fullNativeSize);
			this.rear_axle_hd_rt_err.FromNative(new IntPtr((byte*)native.ToPointer() + 62), fullNativeSize);
			this.front_axle_spd_delta.FromNative(new IntPtr((byte*)native.ToPointer() + 64), fullNativeSize);
			this.front_axle_avg_spd.FromNative(new IntPtr((byte*)native.ToPointer() + 66), fullNativeSize);
			this.front_axle_spd_err.FromNative(new IntPtr((byte*)native.ToPointer() + 68), fullNativeSize);
			this.front_axle_hd_rt.FromNative(new IntPtr((byte*)native.ToPointer() + 70), fullNativeSize);
			// This last read covers bytes 72 and 73. Bytes 74 and 75 are neither read here nor
			// written in ToNative.
			this.front_axle_hd_rt_err.FromNative(new IntPtr((byte*)native.ToPointer() + 72), fullNativeSize);
		}
		
		/// <summary>
		/// Mirror of FromNative: it writes each field at the same offset it is read from. The two
		/// offset lists must stay identical, or a write followed by a read would place values in
		/// the wrong fields. Bytes 31, 74 and 75 are not written, so they keep whatever the buffer
		/// held before the call.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			// The first field is written at the base address, offset 0.
			this.spd.ToNative(new IntPtr(native.ToPointer()));
			this.spd_e.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
			this.ssf.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
			this.ssf_e.ToNative(new IntPtr((byte*)native.ToPointer() + 6));
			this.hd_rte.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
			this.hd_rte_e.ToNative(new IntPtr((byte*)native.ToPointer() + 10));
			this.gb.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
			this.gbE.ToNative(new IntPtr((byte*)native.ToPointer() + 14));
			this.gsf.ToNative(new IntPtr((byte*)native.ToPointer() + 16));
			this.gsf_e.ToNative(new IntPtr((byte*)native.ToPointer() + 18));
			// The 32-bit field is written over bytes 20 to 23, so the next write starts at 24.
			this.tpe.ToNative(new IntPtr((byte*)native.ToPointer() + 20));
			this.the.ToNative(new IntPtr((byte*)native.ToPointer() + 24));
			this.nav_ctrl.ToNative(new IntPtr((byte*)native.ToPointer() + 26));
			this.reverse.ToNative(new IntPtr((byte*)native.ToPointer() + 27));
			this.hd.ToNative(new IntPtr((byte*)native.ToPointer() + 28));
			this.sensor_pkg.ToNative(new IntPtr((byte*)native.ToPointer() + 30));
			this.odo_spd.ToNative(new IntPtr((byte*)native.ToPointer() + 32));
			this.odo_spd_s_f.ToNative(new IntPtr((byte*)native.ToPointer() + 34));
			this.odo_spd_s_f_err.ToNative(new IntPtr((byte*)native.ToPointer() + 36));
			this.lf_wheel_spd_sf.ToNative(new IntPtr((byte*)native.ToPointer() + 38));
			this.lf_wheel_spd_sf_err.ToNative(new IntPtr((byte*)native.ToPointer() + 40));
			this.rf_wheel_spd_sf.ToNative(new IntPtr((byte*)native.ToPointer() + 42));
			this.rf_wheel_spd_sf_err.ToNative(new IntPtr((byte*)native.ToPointer() + 44));
			this.lr_wheel_spd_sf.ToNative(new IntPtr((byte*)native.ToPointer() + 46));
			this.lr_wheel_spd_sf_err.ToNative(new IntPtr((byte*)native.ToPointer() + 48));
			this.rr_wheel_spd_sf.ToNative(new IntPtr((byte*)native.ToPointer() + 50));
			this.rr_wheel_spd_sf_err.ToNative(new IntPtr((byte*)native.ToPointer() + 52));
			this.rear_axle_spd_delta.ToNative(new IntPtr((byte*)native.ToPointer() + 54));
			this.rear_axle_avg_spd.ToNative(new IntPtr((byte*)native.ToPointer() + 56));
			this.rear_axle_spd_err.ToNative(new IntPtr((byte*)native.ToPointer() + 58));
			this.rear_axle_hd_rt.ToNative(new IntPtr((byte*)native.ToPointer() + 60));
			this.rear_axle_hd_rt_err.ToNative(new IntPtr((byte*)native.ToPointer() + 62));
			this.front_axle_spd_delta.ToNative(new IntPtr((byte*)native.ToPointer() + 64));
			this.front_axle_avg_spd.ToNative(new IntPtr((byte*)native.ToPointer() + 66));
			this.front_axle_spd_err.ToNative(new IntPtr((byte*)native.ToPointer() + 68));
			this.front_axle_hd_rt.ToNative(new IntPtr((byte*)native.ToPointer() + 70));
			this.front_axle_hd_rt_err.ToNative(new IntPtr((byte*)native.ToPointer() + 72));
		}
		
		/// <summary>
		/// Gives the native buffer length. The last field starts at 72 and ends at 74, and 74
		/// rounded up to a multiple of four, the width of tpe, gives 76. Anyone sizing a buffer for
		/// FromNative or ToNative relies on this value covering offset 72 plus two bytes.
		/// </summary>
		public override int GetNativeSize()
		{
			return 76;
		}
		
		/// <summary>
		/// Loads the fields from a string list. The index pointer is shared by all children, and
		/// each child reads starting from the position it finds there. The order must match
		/// SaveToStringList, or values land in the wrong fields. The method stops at the first
		/// child that returns false. Fields loaded before that child keep their new values and
		/// fields after it keep their old ones, so a failure can leave the object partly updated.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
		{
			// The first child starts at the position the caller placed in *index.
			if (!this.spd.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.spd_e.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.ssf.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.ssf_e.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.hd_rte.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.hd_rte_e.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.gb.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.gbE.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.gsf.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.gsf_e.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.tpe.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.the.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.nav_ctrl.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.reverse.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.hd.LoadFromStringList(strings, index))
			{
				return false;
			}
			// sensor_pkg is loaded here like any other field, and the unlabelled fields follow it
			// in the same chain.
			if (!this.sensor_pkg.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.odo_spd.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.odo_spd_s_f.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.odo_spd_s_f_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.lf_wheel_spd_sf.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.lf_wheel_spd_sf_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rf_wheel_spd_sf.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rf_wheel_spd_sf_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.lr_wheel_spd_sf.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.lr_wheel_spd_sf_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rr_wheel_spd_sf.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rr_wheel_spd_sf_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rear_axle_spd_delta.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rear_axle_avg_spd.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rear_axle_spd_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rear_axle_hd_rt.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.rear_axle_hd_rt_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.front_axle_spd_delta.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.front_axle_avg_spd.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.front_axle_spd_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.front_axle_hd_rt.LoadFromStringList(strings, index))
			{
				return false;
			}
			// This is the last child. Reaching the final return means all 37 loads succeeded.
			if (!this.front_axle_hd_rt_err.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Writes every child into the same list in declaration order. It adds nothing of its own
		/// between children, so LoadFromStringList must read back the same 37 children in the same
		/// order.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			this.spd.SaveToStringList(strings);
			this.spd_e.SaveToStringList(strings);
			this.ssf.SaveToStringList(strings);
			this.ssf_e.SaveToStringList(strings);
			this.hd_rte.SaveToStringList(strings);
			this.hd_rte_e.SaveToStringList(strings);
			this.gb.SaveToStringList(strings);
			this.gbE.SaveToStringList(strings);
			this.gsf.SaveToStringList(strings);
			this.gsf_e.SaveToStringList(strings);
			this.tpe.SaveToStringList(strings);
			this.the.SaveToStringList(strings);
			this.nav_ctrl.SaveToStringList(strings);
			this.reverse.SaveToStringList(strings);
			this.hd.SaveToStringList(strings);
			this.sensor_pkg.SaveToStringList(strings);
			this.odo_spd.SaveToStringList(strings);
			this.odo_spd_s_f.SaveToStringList(strings);
			this.odo_spd_s_f_err.SaveToStringList(strings);
			this.lf_wheel_spd_sf.SaveToStringList(strings);
			this.lf_wheel_spd_sf_err.SaveToStringList(strings);
			this.rf_wheel_spd_sf.SaveToStringList(strings);
			this.rf_wheel_spd_sf_err.SaveToStringList(strings);
			this.lr_wheel_spd_sf.SaveToStringList(strings);
			this.lr_wheel_spd_sf_err.SaveToStringList(strings);
			this.rr_wheel_spd_sf.SaveToStringList(strings);
			this.rr_wheel_spd_sf_err.SaveToStringList(strings);
			this.rear_axle_spd_delta.SaveToStringList(strings);
			this.rear_axle_avg_spd.SaveToStringList(strings);
			this.rear_axle_spd_err.SaveToStringList(strings);
			this.rear_axle_hd_rt.SaveToStringList(strings);
			this.rear_axle_hd_rt_err.SaveToStringList(strings);
			this.front_axle_spd_delta.SaveToStringList(strings);
			this.front_axle_avg_spd.SaveToStringList(strings);
			this.front_axle_spd_err.SaveToStringList(strings);
			this.front_axle_hd_rt.SaveToStringList(strings);
			this.front_axle_hd_rt_err.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Returns false when obj is null or cannot be cast to this type. Otherwise it compares the
		/// 37 children pairwise with their own Equals and stops at the first mismatch. An object of
		/// a derived type passes the cast, and only these 37 fields are compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The as cast yields null both for a null argument and for an unrelated type, so one
			// null check covers both cases.
			tMIVOMEX_MSG_SSB_DR_NAV_STATE other = obj as tMIVOMEX_MSG_SSB_DR_NAV_STATE;
			if (other == null)
			{
				return false;
			}
			if (!this.spd.Equals(other.spd))
			{
				return false;
			}
			if (!this.spd_e.Equals(other.spd_e))
			{
				return false;
			}
			if (!this.ssf.Equals(other.ssf))
			{
				return false;
			}
			if (!this.ssf_e.Equals(other.ssf_e))
			{
				return false;
			}
			if (!this.hd_rte.Equals(other.hd_rte))
			{
				return false;
			}
			if (!this.hd_rte_e.Equals(other.hd_rte_e))
			{
				return false;
			}
			if (!this.gb.Equals(other.gb))
			{
				return false;
			}
			if (!this.gbE.Equals(other.gbE))
			{
				return false;
			}
			if (!this.gsf.Equals(other.gsf))
			{
				return false;
			}
			if (!this.gsf_e.Equals(other.gsf_e))
			{
				return false;
			}
			if (!this.tpe.Equals(other.tpe))
			{
				return false;
			}
			if (!this.the.Equals(other.the))
			{
				return false;
			}
			if (!this.nav_ctrl.Equals(other.nav_ctrl))
			{
				return false;
			}
			if (!this.reverse.Equals(other.reverse))
			{
				return false;
			}
			if (!this.hd.Equals(other.hd))
			{
				return false;
			}
			if (!this.sensor_pkg.Equals(other.sensor_pkg))
			{
				return false;
			}
			if (!this.odo_spd.Equals(other.odo_spd))
			{
				return false;
			}
			if (!this.odo_spd_s_f.Equals(other.odo_spd_s_f))
			{
				return false;
			}
			if (!this.odo_spd_s_f_err.Equals(other.odo_spd_s_f_err))
			{
				return false;
			}
			if (!this.lf_wheel_spd_sf.Equals(other.lf_wheel_spd_sf))
			{
				return false;
			}
			if (!this.lf_wheel_spd_sf_err.Equals(other.lf_wheel_spd_sf_err))
			{
				return false;
			}
			if (!this.rf_wheel_spd_sf.Equals(other.rf_wheel_spd_sf))
			{
				return false;
			}
			if (!this.rf_wheel_spd_sf_err.Equals(other.rf_wheel_spd_sf_err))
			{
				return false;
			}
			if (!this.lr_wheel_spd_sf.Equals(other.lr_wheel_spd_sf))
			{
				return false;
			}
			if (!this.lr_wheel_spd_sf_err.Equals(other.lr_wheel_spd_sf_err))
			{
				return false;
			}
			if (!this.rr_wheel_spd_sf.Equals(other.rr_wheel_spd_sf))
			{
				return false;
			}
			if (!this.rr_wheel_spd_sf_err.Equals(other.rr_wheel_spd_sf_err))
			{
				return false;
			}
			if (!this.rear_axle_spd_delta.Equals(other.rear_axle_spd_delta))
			{
				return false;
			}
			if (!this.rear_axle_avg_spd.Equals(other.rear_axle_avg_spd))
			{
				return false;
			}
			if (!this.rear_axle_spd_err.Equals(other.rear_axle_spd_err))
			{
				return false;
			}
			if (!this.rear_axle_hd_rt.Equals(other.rear_axle_hd_rt))
			{
				return false;
			}
			if (!this.rear_axle_hd_rt_err.Equals(other.rear_axle_hd_rt_err))
			{
				return false;
			}
			if (!this.front_axle_spd_delta.Equals(other.front_axle_spd_delta))
			{
				return false;
			}
			if (!this.front_axle_avg_spd.Equals(other.front_axle_avg_spd))
			{
				return false;
			}
			if (!this.front_axle_spd_err.Equals(other.front_axle_spd_err))
			{
				return false;
			}
			if (!this.front_axle_hd_rt.Equals(other.front_axle_hd_rt))
			{
				return false;
			}
			if (!this.front_axle_hd_rt_err.Equals(other.front_axle_hd_rt_err))
			{
				return false;
			}
			// This is reached only when all 37 children compare equal.
			return true;
		}
		
		/// <summary>
		/// Builds a new list on each call. The list holds references to the live field objects in
		/// declaration order, the same order as the serializers use. Changing an item through the
		/// list changes this message. Adding, removing or reordering list entries does not affect
		/// the message.
		/// </summary>
		public override IList <BaseDataItem> GetChildItems()
		{
			List <BaseDataItem> childItems = new List <BaseDataItem>();
			childItems.Add(this.spd);
			childItems.Add(this.spd_e);
			childItems.Add(this.ssf);
			childItems.Add(this.ssf_e);
			childItems.Add(this.hd_rte);
			childItems.Add(this.hd_rte_e);
			childItems.Add(this.gb);
			childItems.Add(this.gbE);
			childItems.Add(this.gsf);
			childItems.Add(this.gsf_e);
			childItems.Add(this.tpe);
			childItems.Add(this.the);
			childItems.Add(this.nav_ctrl);
			childItems.Add(this.reverse);
			childItems.Add(this.hd);
			childItems.Add(this.sensor_pkg);
			childItems.Add(this.odo_spd);
			childItems.Add(this.odo_spd_s_f);
			childItems.Add(this.odo_spd_s_f_err);
			childItems.Add(this.lf_wheel_spd_sf);
			childItems.Add(this.lf_wheel_spd_sf_err);
			childItems.Add(this.rf_wheel_spd_sf);
			childItems.Add(this.rf_wheel_spd_sf_err);
			childItems.Add(this.lr_wheel_spd_sf);
			childItems.Add(this.lr_wheel_spd_sf_err);
			childItems.Add(this.rr_wheel_spd_sf);
			childItems.Add(this.rr_wheel_spd_sf_err);
			childItems.Add(this.rear_axle_spd_delta);
			childItems.Add(this.rear_axle_avg_spd);
			childItems.Add(this.rear_axle_spd_err);
			childItems.Add(this.rear_axle_hd_rt);
			childItems.Add(this.rear_axle_hd_rt_err);
			childItems.Add(this.front_axle_spd_delta);
			childItems.Add(this.front_axle_avg_spd);
			childItems.Add(this.front_axle_spd_err);
			childItems.Add(this.front_axle_hd_rt);
			childItems.Add(this.front_axle_hd_rt_err);
			return childItems;
		}
		
		/// <summary>
		/// Reads the children one after another from the stream, in the order SaveToBinary writes
		/// them. No offsets are computed here. Each child reads from wherever the previous one left
		/// the stream, so the native gaps at bytes 31, 74 and 75 have no counterpart in this code.
		/// As in LoadFromStringList, the first failing child ends the load with false, and the
		/// fields read before it keep their new values.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// The first child reads from the stream's position as the caller left it.
			if (!this.spd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.spd_e.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.ssf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.ssf_e.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.hd_rte.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.hd_rte_e.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.gb.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.gbE.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.gsf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.gsf_e.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.tpe.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.the.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.nav_ctrl.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.reverse.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.hd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.sensor_pkg.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.odo_spd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.odo_spd_s_f.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.odo_spd_s_f_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.lf_wheel_spd_sf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.lf_wheel_spd_sf_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rf_wheel_spd_sf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rf_wheel_spd_sf_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.lr_wheel_spd_sf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.lr_wheel_spd_sf_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rr_wheel_spd_sf.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rr_wheel_spd_sf_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rear_axle_spd_delta.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rear_axle_avg_spd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rear_axle_spd_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rear_axle_hd_rt.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.rear_axle_hd_rt_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.front_axle_spd_delta.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.front_axle_avg_spd.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.front_axle_spd_err.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.front_axle_hd_rt.LoadFromBinary(stream))
			{
				return false;
			}
			// This is the last child. True is returned only if every read before this one also
			// succeeded.
			if (!this.front_axle_hd_rt_err.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Writes the children in the same order LoadFromBinary reads them. Reordering, adding or
		/// removing a line here without the matching change there shifts every later field when
		/// data is read back.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			// The first value written is spd, so a reader must start with it.
			this.spd.SaveToBinary(stream);
			this.spd_e.SaveToBinary(stream);
			this.ssf.SaveToBinary(stream);
			this.ssf_e.SaveToBinary(stream);
			this.hd_rte.SaveToBinary(stream);
			this.hd_rte_e.SaveToBinary(stream);
			this.gb.SaveToBinary(stream);
			this.gbE.SaveToBinary(stream);
			this.gsf.SaveToBinary(stream);
			this.gsf_e.SaveToBinary(stream);
			this.tpe.SaveToBinary(stream);
			this.the.SaveToBinary(stream);
			this.nav_ctrl.SaveToBinary(stream);
			this.reverse.SaveToBinary(stream);
			this.hd.SaveToBinary(stream);
			this.sensor_pkg.SaveToBinary(stream);
			this.odo_spd.SaveToBinary(stream);
			this.odo_spd_s_f.SaveToBinary(stream);
			this.odo_spd_s_f_err.SaveToBinary(stream);
			this.lf_wheel_spd_sf.SaveToBinary(stream);
			this.lf_wheel_spd_sf_err.SaveToBinary(stream);
			this.rf_wheel_spd_sf.SaveToBinary(stream);
			this.rf_wheel_spd_sf_err.SaveToBinary(stream);
			this.lr_wheel_spd_sf.SaveToBinary(stream);
			this.lr_wheel_spd_sf_err.SaveToBinary(stream);
			this.rr_wheel_spd_sf.SaveToBinary(stream);
			this.rr_wheel_spd_sf_err.SaveToBinary(stream);
			this.rear_axle_spd_delta.SaveToBinary(stream);
			this.rear_axle_avg_spd.SaveToBinary(stream);
			this.rear_axle_spd_err.SaveToBinary(stream);
			this.rear_axle_hd_rt.SaveToBinary(stream);
			this.rear_axle_hd_rt_err.SaveToBinary(stream);
			this.front_axle_spd_delta.SaveToBinary(stream);
			this.front_axle_avg_spd.SaveToBinary(stream);
			this.front_axle_spd_err.SaveToBinary(stream);
			this.front_axle_hd_rt.SaveToBinary(stream);
			// This is the final write. Nothing follows the last field in the stream from this
			// method.
			this.front_axle_hd_rt_err.SaveToBinary(stream);
		}
	}
}
