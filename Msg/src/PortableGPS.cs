/*
 * Defines three message records that each map a fixed native byte layout onto a set of typed child
 * items, and convert that data among raw memory, a string list, a binary stream and a list of
 * child items. Every conversion method walks the children in one fixed declaration order. So when
 * a field is added or moved, the field order, the native offsets, GetNativeSize and the order used
 * by the string and binary forms must all change together. The native methods find each child's
 * address as the record's base pointer plus a byte offset, and let the child read or write its own
 * bytes. The load methods stop at the first child that fails and return false, leaving earlier
 * children already updated.
 */
namespace Msg {
	
	
	/// <summary>
	/// Record of 6 native bytes: a one-byte field at offset 0, then two 16-bit scaled fields at
	/// offsets 2 and 4.
	/// </summary>
	[DataItemAttribute("DR Sensors Parameters", "")]
	public class tSIRF_MSG_SSB_DR_SENS_PARAM : BaseDataItem {
		[DataItemAttribute("Base Speed Scale Factor", "in ticks/m")]
		public tSIRF_UINT8 base_ssf = new tSIRF_UINT8();
		/// <summary>
		/// The two scaled fields are built with a numeric argument (10000 and 1000) that is fixed
		/// per field at construction, so changing it affects every instance of this record.
		/// </summary>
		[DataItemAttribute("Base Gyro Bias", "in zero rate volts")]
		public tSIRF_UINT16_S base_gb = new tSIRF_UINT16_S(10000d);
		[DataItemAttribute("Base Gyro Scale Factor", "in mV / (deg/s)")]
		public tSIRF_UINT16_S base_gsf = new tSIRF_UINT16_S(1000d);
		
		public tSIRF_MSG_SSB_DR_SENS_PARAM() {
		}
		
		/// <summary>
		/// Reads base_ssf from offset 0, base_gb from 2 and base_gsf from 4. Byte 1 is skipped,
		/// leaving a one-byte gap before the 16-bit fields. fullNativeSize is passed unchanged to
		/// every child, so it is the size of the whole buffer, not of the child.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
			// Offset 0 needs no arithmetic; the base pointer is wrapped in a new IntPtr as it is.
			System.IntPtr tmp0_ = new System.IntPtr(native.ToPointer());
			((tSIRF_UINT8)this.base_ssf).FromNative(tmp0_, fullNativeSize);
			// The address is added through long so the sum works for 32- and 64-bit pointers; for
			// example, a base of 4096 gives 4098 for base_gb.
			System.IntPtr tmp1_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 2)));
			((tSIRF_UINT16_S)this.base_gb).FromNative(tmp1_, fullNativeSize);
			System.IntPtr tmp2_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 4)));
			((tSIRF_UINT16_S)this.base_gsf).FromNative(tmp2_, fullNativeSize);
		}
		
		/// <summary>
		/// Mirrors FromNative with the same offsets. The caller must supply at least GetNativeSize
		/// bytes. Byte 1 is never written here, so it keeps whatever the buffer already held.
		/// </summary>
		public override unsafe void ToNative(System.IntPtr native) {
			System.IntPtr tmp3_ = new System.IntPtr(native.ToPointer());
			((tSIRF_UINT8)this.base_ssf).ToNative(tmp3_);
			System.IntPtr tmp4_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 2)));
			((tSIRF_UINT16_S)this.base_gb).ToNative(tmp4_);
			System.IntPtr tmp5_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 4)));
			((tSIRF_UINT16_S)this.base_gsf).ToNative(tmp5_);
		}
		
		/// <summary>
		/// 6 is base_gsf's offset 4 plus its 2 bytes; it must follow any change to the offsets
		/// above.
		/// </summary>
		public override int GetNativeSize() {
			return 6;
		}
		
		/// <summary>
		/// Loads the children in the order SaveToStringList writes them. The same index pointer
		/// goes to each child in turn, so wherever one child leaves it is where the next begins. On
		/// the first failure it returns false at once: earlier children keep their new values and
		/// later ones keep their old ones.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			if ((((tSIRF_UINT8)(this.base_ssf))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT16_S)(this.base_gb))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT16_S)(this.base_gsf))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Appends each child's strings in the order LoadFromStringList reads them; nothing here
		/// clears the list first.
		/// </summary>
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			((tSIRF_UINT8)(this.base_ssf)).SaveToStringList(strings);
			((tSIRF_UINT16_S)(this.base_gb)).SaveToStringList(strings);
			((tSIRF_UINT16_S)(this.base_gsf)).SaveToStringList(strings);
		}
		
		/// <summary>
		/// True only when obj is this record type, or one derived from it, and every child's Equals
		/// reports true. Null or any other type gives false, and comparison stops at the first
		/// mismatch.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			tSIRF_MSG_SSB_DR_SENS_PARAM o = obj as tSIRF_MSG_SSB_DR_SENS_PARAM;
			if (o == null) {
				return false;
			}
			if ((((tSIRF_UINT8)(this.base_ssf))).Equals(o.base_ssf) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.base_gb))).Equals(o.base_gb) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.base_gsf))).Equals(o.base_gsf) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Builds a new list on each call, holding the field objects themselves in serialization
		/// order, so changes made through the list items reach this record.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			System.Collections.Generic.IList<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
			items.Add(((BaseDataItem)(this.base_ssf)));
			items.Add(((BaseDataItem)(this.base_gb)));
			items.Add(((BaseDataItem)(this.base_gsf)));
			return items;
		}
		
		/// <summary>
		/// Reads the children in the same order SaveToBinary writes them. It returns false at the
		/// first child that fails, by which point earlier fields already hold new values.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if ((((tSIRF_UINT8)(this.base_ssf))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.base_gb))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.base_gsf))).LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Writes only the children, in order; no tag or length is added here, so a reader must
		/// already know this record's type.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream) {
			((tSIRF_UINT8)(this.base_ssf)).SaveToBinary(stream);
			((tSIRF_UINT16_S)(this.base_gb)).SaveToBinary(stream);
			((tSIRF_UINT16_S)(this.base_gsf)).SaveToBinary(stream);
		}
	}
	
	/// <summary>
	/// Record of 8 native bytes with no gaps: two 16-bit fields at offsets 0 and 2, and a 32-bit
	/// field at 4.
	/// </summary>
	[DataItemAttribute("Set Trickle Power Parameters", "")]
	public class tSIRF_MSG_SSB_SET_LOW_POWER : BaseDataItem {
		[DataItemAttribute("Push-to-Fix Mode", "")]
		public tSIRF_UINT16 push_to_fix = new tSIRF_UINT16();
		/// <summary>
		/// The scaled type gets 10 as its fixed constructor argument.
		/// </summary>
		[DataItemAttribute("Duty Cycle", "")]
		public tSIRF_UINT16_S duty_cycle = new tSIRF_UINT16_S(10d);
		[DataItemAttribute("On Time", "")]
		public tSIRF_UINT32 on_time = new tSIRF_UINT32();
		
		public tSIRF_MSG_SSB_SET_LOW_POWER() {
		}
		
		/// <summary>
		/// Reads push_to_fix at 0, duty_cycle at 2 and on_time at 4. The full buffer size is
		/// forwarded to every child, as in the other records.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
			System.IntPtr tmp6_ = new System.IntPtr(native.ToPointer());
			((tSIRF_UINT16)this.push_to_fix).FromNative(tmp6_, fullNativeSize);
			System.IntPtr tmp7_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 2)));
			((tSIRF_UINT16_S)this.duty_cycle).FromNative(tmp7_, fullNativeSize);
			System.IntPtr tmp8_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 4)));
			((tSIRF_UINT32)this.on_time).FromNative(tmp8_, fullNativeSize);
		}
		
		/// <summary>
		/// Writes the three children at offsets 0, 2 and 4; the buffer must hold at least 8 bytes.
		/// </summary>
		public override unsafe void ToNative(System.IntPtr native) {
			System.IntPtr tmp9_ = new System.IntPtr(native.ToPointer());
			((tSIRF_UINT16)this.push_to_fix).ToNative(tmp9_);
			System.IntPtr tmp10_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 2)));
			((tSIRF_UINT16_S)this.duty_cycle).ToNative(tmp10_);
			System.IntPtr tmp11_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 4)));
			((tSIRF_UINT32)this.on_time).ToNative(tmp11_);
		}
		
		/// <summary>
		/// 8 is on_time's offset 4 plus its 4 bytes.
		/// </summary>
		public override int GetNativeSize() {
			return 8;
		}
		
		/// <summary>
		/// Same sequence and failure rule as the other records: push_to_fix, duty_cycle, on_time,
		/// sharing one index pointer and stopping at the first false.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			if ((((tSIRF_UINT16)(this.push_to_fix))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT16_S)(this.duty_cycle))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT32)(this.on_time))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Order must match LoadFromStringList so a saved list loads back into the same fields.
		/// </summary>
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			((tSIRF_UINT16)(this.push_to_fix)).SaveToStringList(strings);
			((tSIRF_UINT16_S)(this.duty_cycle)).SaveToStringList(strings);
			((tSIRF_UINT32)(this.on_time)).SaveToStringList(strings);
		}
		
		/// <summary>
		/// Member-wise comparison; a null or unrelated object gives false.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			tSIRF_MSG_SSB_SET_LOW_POWER o = obj as tSIRF_MSG_SSB_SET_LOW_POWER;
			if (o == null) {
				return false;
			}
			if ((((tSIRF_UINT16)(this.push_to_fix))).Equals(o.push_to_fix) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.duty_cycle))).Equals(o.duty_cycle) == false) {
				return false;
			}
			if ((((tSIRF_UINT32)(this.on_time))).Equals(o.on_time) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Three entries, in the same order as the serialized fields.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			System.Collections.Generic.IList<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
			items.Add(((BaseDataItem)(this.push_to_fix)));
			items.Add(((BaseDataItem)(this.duty_cycle)));
			items.Add(((BaseDataItem)(this.on_time)));
			return items;
		}
		
		/// <summary>
		/// Stops at the first failing child, so later fields keep their previous values.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if ((((tSIRF_UINT16)(this.push_to_fix))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.duty_cycle))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT32)(this.on_time))).LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Field order here is the binary format; LoadFromBinary depends on it.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream) {
			((tSIRF_UINT16)(this.push_to_fix)).SaveToBinary(stream);
			((tSIRF_UINT16_S)(this.duty_cycle)).SaveToBinary(stream);
			((tSIRF_UINT32)(this.on_time)).SaveToBinary(stream);
		}
	}
	
	/// <summary>
	/// Record of 13 children packed into 32 native bytes, mixing 8-, 16- and 24-bit fields, most of
	/// them scaled.
	/// </summary>
	[DataItemAttribute("Almanac Response", "")]
	public class tSIRF_MSG_SSB_OS_ALMANAC : BaseDataItem {
		[DataItemAttribute("ALM_VALID_FLAG", "")]
		public tSIRF_UINT8 valid_flag = new tSIRF_UINT8();
		[DataItemAttribute("ALM_SV_PRN_NUM", "Satellite PRN number.range from 1 to 32")]
		public tSIRF_UINT8 svprnNum = new tSIRF_UINT8();
		[DataItemAttribute("ALM_WEEK_NUM", "")]
		public tSIRF_UINT16 week_num = new tSIRF_UINT16();
		/// <summary>
		/// The constructor argument equals the scale factor in the attribute text:
		/// 4.76837158203125E-07 is 2 to the power -21.
		/// </summary>
		[DataItemAttribute("ALM_ECCENTRICITY", "Scale Factor: 2 pow(-21) Unit: dimensionless")]
		public tSIRF_UINT16_S eccentricity = new tSIRF_UINT16_S(4.76837158203125E-07d);
		/// <summary>
		/// 4096 is 2 to the power 12, matching the attribute text.
		/// </summary>
		[DataItemAttribute("ALM_TOA", "Scale Factor 2 pow(12)  Unit Seconds")]
		public tSIRF_UINT8_S toa = new tSIRF_UINT8_S(4096d);
		/// <summary>
		/// 1.9073486328125E-06 is 2 to the power -19.
		/// </summary>
		[DataItemAttribute("ALM_DELTA_INCL", "Scale Factor:2 pow(-19) Unit:semi-circles")]
		public tSIRF_INT16_S delta_incl = new tSIRF_INT16_S(1.9073486328125E-06d);
		/// <summary>
		/// 3.63797880709171E-12 is 2 to the power -38, rounded to 15 significant digits; af1 uses
		/// the same value.
		/// </summary>
		[DataItemAttribute("ALM_OMEGADOT", "Scale Factor:2 pow(-38) Unit:semi-circles/sec.")]
		public tSIRF_INT16_S omegadot = new tSIRF_INT16_S(3.63797880709171E-12d);
		/// <summary>
		/// 0.000488281250 is 2 to the power -11. This field and the next three use the 24-bit
		/// types.
		/// </summary>
		[DataItemAttribute("ALM_A_SQRT", " note: 24 bits Scale Factor:2 pow(-11) Unit:meters1/2")]
		public tSIRF_UINT24_S a_sqrt = new tSIRF_UINT24_S(0.000488281250d);
		/// <summary>
		/// 1.1920928955078125E-07 is 2 to the power -23, shared with omega and m0.
		/// </summary>
		[DataItemAttribute("ALM_OMEGA_0", " note: 24 bits Scale Factor:2 pow(-23) Unit:semi-circles")]
		public tSIRF_INT24_S omega_0 = new tSIRF_INT24_S(1.1920928955078125E-07d);
		[DataItemAttribute("ALM_OMEGA", " note: 24 bits Scale Factor:2 pow(-23) Unit:semi-circles")]
		public tSIRF_INT24_S omega = new tSIRF_INT24_S(1.1920928955078125E-07d);
		[DataItemAttribute("ALM_M0", " note: 24 bits Scale Factor:2 pow(-23) Unit:semi-circles")]
		public tSIRF_INT24_S m0 = new tSIRF_INT24_S(1.1920928955078125E-07d);
		/// <summary>
		/// 9.5367431640625E-07 is 2 to the power -20.
		/// </summary>
		[DataItemAttribute("ALM_AF0", " Scale Factor:2 pow(-20) Unit:Seconds")]
		public tSIRF_INT16_S af0 = new tSIRF_INT16_S(9.5367431640625E-07d);
		[DataItemAttribute("ALM_AF1", " Scale Factor:2 pow(-38) Unit:sec/sec")]
		public tSIRF_INT16_S af1 = new tSIRF_INT16_S(3.63797880709171E-12d);
		
		public tSIRF_MSG_SSB_OS_ALMANAC() {
		}
		
		/// <summary>
		/// Offsets traced: valid_flag 0, svprnNum 1, week_num 2, eccentricity 4, toa 6. Byte 7 is
		/// skipped so delta_incl starts at 8, then omegadot at 10. The four 24-bit fields follow at
		/// 12, 16, 20 and 24, and af0 and af1 at 28 and 30.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
			System.IntPtr tmp12_ = new System.IntPtr(native.ToPointer());
			((tSIRF_UINT8)this.valid_flag).FromNative(tmp12_, fullNativeSize);
			System.IntPtr tmp13_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 1)));
			((tSIRF_UINT8)this.svprnNum).FromNative(tmp13_, fullNativeSize);
			System.IntPtr tmp14_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 2)));
			((tSIRF_UINT16)this.week_num).FromNative(tmp14_, fullNativeSize);
			System.IntPtr tmp15_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 4)));
			((tSIRF_UINT16_S)this.eccentricity).FromNative(tmp15_, fullNativeSize);
			System.IntPtr tmp16_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 6)));
			((tSIRF_UINT8_S)this.toa).FromNative(tmp16_, fullNativeSize);
			System.IntPtr tmp17_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 8)));
			((tSIRF_INT16_S)this.delta_incl).FromNative(tmp17_, fullNativeSize);
			System.IntPtr tmp18_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 10)));
			((tSIRF_INT16_S)this.omegadot).FromNative(tmp18_, fullNativeSize);
			System.IntPtr tmp19_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 12)));
			((tSIRF_UINT24_S)this.a_sqrt).FromNative(tmp19_, fullNativeSize);
			// Each 24-bit field is given a 4-byte slot (12, 16, 20, 24), so moving one shifts
			// every later offset by 4, not 3.
			System.IntPtr tmp20_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 16)));
			((tSIRF_INT24_S)this.omega_0).FromNative(tmp20_, fullNativeSize);
			System.IntPtr tmp21_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 20)));
			((tSIRF_INT24_S)this.omega).FromNative(tmp21_, fullNativeSize);
			System.IntPtr tmp22_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 24)));
			((tSIRF_INT24_S)this.m0).FromNative(tmp22_, fullNativeSize);
			System.IntPtr tmp23_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 28)));
			((tSIRF_INT16_S)this.af0).FromNative(tmp23_, fullNativeSize);
			System.IntPtr tmp24_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 30)));
			((tSIRF_INT16_S)this.af1).FromNative(tmp24_, fullNativeSize);
			
		}
		
		/// <summary>
		/// Writes the same offsets as FromNative. Byte 7 is not written here, nor is any slot byte
		/// left unused by a 24-bit child, so those keep the buffer's prior contents.
		/// </summary>
		public override unsafe void ToNative(System.IntPtr native) {
			System.IntPtr tmp25_ = new System.IntPtr(native.ToPointer());
			((tSIRF_UINT8)this.valid_flag).ToNative(tmp25_);
			System.IntPtr tmp26_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 1)));
			((tSIRF_UINT8)this.svprnNum).ToNative(tmp26_);
			System.IntPtr tmp27_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 2)));
			((tSIRF_UINT16)this.week_num).ToNative(tmp27_);
			System.IntPtr tmp28_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 4)));
			((tSIRF_UINT16_S)this.eccentricity).ToNative(tmp28_);
			System.IntPtr tmp29_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 6)));
			((tSIRF_UINT8_S)this.toa).ToNative(tmp29_);
			System.IntPtr tmp30_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 8)));
			((tSIRF_INT16_S)this.delta_incl).ToNative(tmp30_);
			System.IntPtr tmp31_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 10)));
			((tSIRF_INT16_S)this.omegadot).ToNative(tmp31_);
			System.IntPtr tmp32_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 12)));
			((tSIRF_UINT24_S)this.a_sqrt).ToNative(tmp32_);
			System.IntPtr tmp33_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 16)));
			((tSIRF_INT24_S)this.omega_0).ToNative(tmp33_);
			System.IntPtr tmp34_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 20)));
			((tSIRF_INT24_S)this.omega).ToNative(tmp34_);
			System.IntPtr tmp35_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 24)));
			((tSIRF_INT24_S)this.m0).ToNative(tmp35_);
			System.IntPtr tmp36_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 28)));
			((tSIRF_INT16_S)this.af0).ToNative(tmp36_);
			System.IntPtr tmp37_ = new System.IntPtr(((void*)((((long)(native.ToPointer()))) + 30)));
			((tSIRF_INT16_S)this.af1).ToNative(tmp37_);
		}
		
		/// <summary>
		/// 32 is af1's offset 30 plus its 2 bytes.
		/// </summary>
		public override int GetNativeSize() {
			return 32;
		}
		
		/// <summary>
		/// Reads all 13 children in declaration order through one shared index pointer. It returns
		/// false at the first failing child, leaving earlier fields updated and later ones
		/// unchanged.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			if ((((tSIRF_UINT8)(this.valid_flag))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT8)(this.svprnNum))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT16)(this.week_num))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT16_S)(this.eccentricity))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT8_S)(this.toa))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT16_S)(this.delta_incl))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT16_S)(this.omegadot))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_UINT24_S)(this.a_sqrt))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT24_S)(this.omega_0))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT24_S)(this.omega))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT24_S)(this.m0))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT16_S)(this.af0))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			if ((((tSIRF_INT16_S)(this.af1))).LoadFromStringList(strings, index) == false) {
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Appends the 13 children in the same order LoadFromStringList expects.
		/// </summary>
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			((tSIRF_UINT8)(this.valid_flag)).SaveToStringList(strings);
			((tSIRF_UINT8)(this.svprnNum)).SaveToStringList(strings);
			((tSIRF_UINT16)(this.week_num)).SaveToStringList(strings);
			((tSIRF_UINT16_S)(this.eccentricity)).SaveToStringList(strings);
			((tSIRF_UINT8_S)(this.toa)).SaveToStringList(strings);
			((tSIRF_INT16_S)(this.delta_incl)).SaveToStringList(strings);
			((tSIRF_INT16_S)(this.omegadot)).SaveToStringList(strings);
			((tSIRF_UINT24_S)(this.a_sqrt)).SaveToStringList(strings);
			((tSIRF_INT24_S)(this.omega_0)).SaveToStringList(strings);
			((tSIRF_INT24_S)(this.omega)).SaveToStringList(strings);
			((tSIRF_INT24_S)(this.m0)).SaveToStringList(strings);
			((tSIRF_INT16_S)(this.af0)).SaveToStringList(strings);
			((tSIRF_INT16_S)(this.af1)).SaveToStringList(strings);
		}
		
		/// <summary>
		/// Compares all 13 children in order and returns false at the first one that differs; a
		/// null or unrelated object gives false.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Equals(object obj) {
			tSIRF_MSG_SSB_OS_ALMANAC o = obj as tSIRF_MSG_SSB_OS_ALMANAC;
			if (o == null) {
				return false;
			}
			if ((((tSIRF_UINT8)(this.valid_flag))).Equals(o.valid_flag) == false) {
				return false;
			}
			if ((((tSIRF_UINT8)(this.svprnNum))).Equals(o.svprnNum) == false) {
				return false;
			}
			if ((((tSIRF_UINT16)(this.week_num))).Equals(o.week_num) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.eccentricity))).Equals(o.eccentricity) == false) {
				return false;
			}
			if ((((tSIRF_UINT8_S)(this.toa))).Equals(o.toa) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.delta_incl))).Equals(o.delta_incl) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.omegadot))).Equals(o.omegadot) == false) {
				return false;
			}
			if ((((tSIRF_UINT24_S)(this.a_sqrt))).Equals(o.a_sqrt) == false) {
				return false;
			}
			if ((((tSIRF_INT24_S)(this.omega_0))).Equals(o.omega_0) == false) {
				return false;
			}
			if ((((tSIRF_INT24_S)(this.omega))).Equals(o.omega) == false) {
				return false;
			}
			if ((((tSIRF_INT24_S)(this.m0))).Equals(o.m0) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.af0))).Equals(o.af0) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.af1))).Equals(o.af1) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Returns 13 entries in declaration order, the same order used by every serializer in this
		/// record.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			System.Collections.Generic.IList<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
			items.Add(((BaseDataItem)(this.valid_flag)));
			items.Add(((BaseDataItem)(this.svprnNum)));
			items.Add(((BaseDataItem)(this.week_num)));
			items.Add(((BaseDataItem)(this.eccentricity)));
			items.Add(((BaseDataItem)(this.toa)));
			items.Add(((BaseDataItem)(this.delta_incl)));
			items.Add(((BaseDataItem)(this.omegadot)));
			items.Add(((BaseDataItem)(this.a_sqrt)));
			items.Add(((BaseDataItem)(this.omega_0)));
			items.Add(((BaseDataItem)(this.omega)));
			items.Add(((BaseDataItem)(this.m0)));
			items.Add(((BaseDataItem)(this.af0)));
			items.Add(((BaseDataItem)(this.af1)));
			return items;
		}
		
		/// <summary>
		/// Reads the 13 children in SaveToBinary's order and stops at the first child that fails.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if ((((tSIRF_UINT8)(this.valid_flag))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT8)(this.svprnNum))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT16)(this.week_num))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT16_S)(this.eccentricity))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT8_S)(this.toa))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.delta_incl))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.omegadot))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_UINT24_S)(this.a_sqrt))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT24_S)(this.omega_0))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT24_S)(this.omega))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT24_S)(this.m0))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.af0))).LoadFromBinary(stream) == false) {
				return false;
			}
			if ((((tSIRF_INT16_S)(this.af1))).LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The binary form is just the 13 children in sequence; reordering these calls breaks
		/// reading back data saved earlier.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream) {
			((tSIRF_UINT8)(this.valid_flag)).SaveToBinary(stream);
			((tSIRF_UINT8)(this.svprnNum)).SaveToBinary(stream);
			((tSIRF_UINT16)(this.week_num)).SaveToBinary(stream);
			((tSIRF_UINT16_S)(this.eccentricity)).SaveToBinary(stream);
			((tSIRF_UINT8_S)(this.toa)).SaveToBinary(stream);
			((tSIRF_INT16_S)(this.delta_incl)).SaveToBinary(stream);
			((tSIRF_INT16_S)(this.omegadot)).SaveToBinary(stream);
			((tSIRF_UINT24_S)(this.a_sqrt)).SaveToBinary(stream);
			((tSIRF_INT24_S)(this.omega_0)).SaveToBinary(stream);
			((tSIRF_INT24_S)(this.omega)).SaveToBinary(stream);
			((tSIRF_INT24_S)(this.m0)).SaveToBinary(stream);
			((tSIRF_INT16_S)(this.af0)).SaveToBinary(stream);
			((tSIRF_INT16_S)(this.af1)).SaveToBinary(stream);
		}
	}
}
