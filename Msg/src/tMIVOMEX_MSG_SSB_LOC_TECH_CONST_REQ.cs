/*
 * Maps a location technology constraints request between an 80-byte native block, a flat string
 * list and a binary stream. The request holds eight scalar fields followed by an array of PTA
 * entries. Every conversion visits the same nine children in declaration order, so native offsets,
 * string positions and binary order all follow that sequence. The count field numTech and the pta
 * array are built around one shared UINT8 object, so the array holds a reference to the very
 * object numTech loads into. Each load method stops at the first child that reports failure.
 */
using Msg;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Msg
{
	[DataItem("Location Technology Constraints Request", "")]
	public class tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ : BaseDataItem
	{
		/// <summary>
		/// Creates every child up front, because the conversion methods use the fields without null
		/// checks.
		/// </summary>
		public tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ()
		{
			this.scopingMode = new tMIVOMEX_UINT8();
			this.posReqId = new tMIVOMEX_UINT16();
			this.defaultOverride = new tMIVOMEX_UINT8();
			this.locTechSet1 = new tMIVOMEX_UINT16();
			this.locTechSet2 = new tMIVOMEX_UINT16();
			this.pwrDrainConst = new tMIVOMEX_UINT16();
			this.timeAccPriority = new tMIVOMEX_UINT8_S(100.0);
			// One UINT8 instance serves as numTech and as the array's second argument. Assigning a
			// new object to numTech later would leave pta holding the old one.
			tMIVOMEX_UINT8 techCount = new tMIVOMEX_UINT8();
			this.numTech = techCount;
			// With 11 entries of 6 bytes each, the array covers bytes 14 through 79, which matches
			// the 80 that GetNativeSize reports.
			this.pta = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_LOC_TECH_PTA>(11, techCount);
		}

		/// <summary>
		/// Each child reads from its own offset in the block, and each is given the whole block's
		/// size rather than its own.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr native1 = new IntPtr(native.ToPointer());
			this.scopingMode.FromNative(native1, fullNativeSize);
			// The offset is 2, not 1, so byte 1 after the one-byte scopingMode carries no field.
			// Byte 5 is left out the same way before locTechSet1 at 6.
			IntPtr native2 = new IntPtr((void*)((long)native.ToPointer() + 2L));
			this.posReqId.FromNative(native2, fullNativeSize);
			IntPtr native3 = new IntPtr((void*)((long)native.ToPointer() + 4L));
			this.defaultOverride.FromNative(native3, fullNativeSize);
			IntPtr native4 = new IntPtr((void*)((long)native.ToPointer() + 6L));
			this.locTechSet1.FromNative(native4, fullNativeSize);
			IntPtr native5 = new IntPtr((void*)((long)native.ToPointer() + 8L));
			this.locTechSet2.FromNative(native5, fullNativeSize);
			IntPtr native6 = new IntPtr((void*)((long)native.ToPointer() + 10L));
			this.pwrDrainConst.FromNative(native6, fullNativeSize);
			// timeAccPriority and numTech occupy bytes 12 and 13, so pta starts at 14 with no gap.
			IntPtr native7 = new IntPtr((void*)((long)native.ToPointer() + 12L));
			this.timeAccPriority.FromNative(native7, fullNativeSize);
			IntPtr native8 = new IntPtr((void*)((long)native.ToPointer() + 13L));
			// numTech is filled before pta here and in every other load method, so by the time pta
			// loads, the object it shares with numTech already holds the new value.
			this.numTech.FromNative(native8, fullNativeSize);
			IntPtr native9 = new IntPtr((void*)((long)native.ToPointer() + 14L));
			this.pta.FromNative(native9, fullNativeSize);
		}

		/// <summary>
		/// Writes at the same offsets FromNative reads. Bytes 1 and 5 are not touched here, so they
		/// keep whatever the caller's buffer already held.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr native1 = new IntPtr(native.ToPointer());
			this.scopingMode.ToNative(native1);
			IntPtr native2 = new IntPtr((void*)((long)native.ToPointer() + 2L));
			this.posReqId.ToNative(native2);
			IntPtr native3 = new IntPtr((void*)((long)native.ToPointer() + 4L));
			this.defaultOverride.ToNative(native3);
			IntPtr native4 = new IntPtr((void*)((long)native.ToPointer() + 6L));
			this.locTechSet1.ToNative(native4);
			IntPtr native5 = new IntPtr((void*)((long)native.ToPointer() + 8L));
			this.locTechSet2.ToNative(native5);
			IntPtr native6 = new IntPtr((void*)((long)native.ToPointer() + 10L));
			this.pwrDrainConst.ToNative(native6);
			IntPtr native7 = new IntPtr((void*)((long)native.ToPointer() + 12L));
			this.timeAccPriority.ToNative(native7);
			IntPtr native8 = new IntPtr((void*)((long)native.ToPointer() + 13L));
			this.numTech.ToNative(native8);
			IntPtr native9 = new IntPtr((void*)((long)native.ToPointer() + 14L));
			this.pta.ToNative(native9);
		}

		/// <summary>
		/// 80 = 14 bytes of scalar fields + 11 PTA entries × 6 bytes.
		/// </summary>
		public override int GetNativeSize()
		{
			return 80;
		}

		/// <summary>
		/// All children share one index pointer and load in declaration order. The &amp;&amp; chain
		/// stops at the first failure, which leaves earlier fields already overwritten and later
		/// ones unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
		{
			return this.scopingMode.LoadFromStringList(strings, index) && this.posReqId.LoadFromStringList(strings, index) && this.defaultOverride.LoadFromStringList(strings, index) && this.locTechSet1.LoadFromStringList(strings, index) && this.locTechSet2.LoadFromStringList(strings, index) && this.pwrDrainConst.LoadFromStringList(strings, index) && this.timeAccPriority.LoadFromStringList(strings, index) && this.numTech.LoadFromStringList(strings, index) && this.pta.LoadFromStringList(strings, index);
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.scopingMode.SaveToStringList(strings);
			this.posReqId.SaveToStringList(strings);
			this.defaultOverride.SaveToStringList(strings);
			this.locTechSet1.SaveToStringList(strings);
			this.locTechSet2.SaveToStringList(strings);
			this.pwrDrainConst.SaveToStringList(strings);
			this.timeAccPriority.SaveToStringList(strings);
			this.numTech.SaveToStringList(strings);
			this.pta.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or another type. Otherwise every field must compare equal,
		/// including numTech and the whole pta array.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ other = obj as tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ;
			return other != null && this.scopingMode.Equals(other.scopingMode) && this.posReqId.Equals(other.posReqId) && this.defaultOverride.Equals(other.defaultOverride) && this.locTechSet1.Equals(other.locTechSet1) && this.locTechSet2.Equals(other.locTechSet2) && this.pwrDrainConst.Equals(other.pwrDrainConst) && this.timeAccPriority.Equals(other.timeAccPriority) && this.numTech.Equals(other.numTech) && this.pta.Equals(other.pta);
		}

		/// <summary>
		/// Lists the children in the same order they are serialised, so a caller walking this list
		/// sees them in layout order.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			return new List<BaseDataItem>
			{
				this.scopingMode,
				this.posReqId,
				this.defaultOverride,
				this.locTechSet1,
				this.locTechSet2,
				this.pwrDrainConst,
				this.timeAccPriority,
				this.numTech,
				this.pta
			};
		}

		/// <summary>
		/// Uses the same short-circuit order as the string load, so a failing child leaves all
		/// later fields unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			return this.scopingMode.LoadFromBinary(stream) && this.posReqId.LoadFromBinary(stream) && this.defaultOverride.LoadFromBinary(stream) && this.locTechSet1.LoadFromBinary(stream) && this.locTechSet2.LoadFromBinary(stream) && this.pwrDrainConst.LoadFromBinary(stream) && this.timeAccPriority.LoadFromBinary(stream) && this.numTech.LoadFromBinary(stream) && this.pta.LoadFromBinary(stream);
		}

		/// <summary>
		/// The binary form has no offsets, so this call order must stay identical to the one in
		/// LoadFromBinary.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.scopingMode.SaveToBinary(stream);
			this.posReqId.SaveToBinary(stream);
			this.defaultOverride.SaveToBinary(stream);
			this.locTechSet1.SaveToBinary(stream);
			this.locTechSet2.SaveToBinary(stream);
			this.pwrDrainConst.SaveToBinary(stream);
			this.timeAccPriority.SaveToBinary(stream);
			this.numTech.SaveToBinary(stream);
			this.pta.SaveToBinary(stream);
		}

		[DataItem("SCOPING_MODE", "")]
		public tMIVOMEX_UINT8 scopingMode;

		[DataItem("POS_REQ_ID", "")]
		public tMIVOMEX_UINT16 posReqId;

		[DataItem("DEFAULT_OVERRIDE", "")]
		public tMIVOMEX_UINT8 defaultOverride;

		[DataItem("LocTechSet1", "GNSS technologies")]
		public tMIVOMEX_UINT16 locTechSet1;

		[DataItem("LocTechSet2", "non-gnss technologies")]
		public tMIVOMEX_UINT16 locTechSet2;

		[DataItem("LOCATION_TECHNOLOGY_SET2", "")]
		public tMIVOMEX_UINT16 pwrDrainConst;

		[DataItem("PWR_DRAIN_CONSTRAINT", "Time Accuracy vs. power drain priority")]
		public tMIVOMEX_UINT8_S timeAccPriority;

		[DataItem("TIME_ACC_VS_PWRDRAIN_PRIORITY", "")]
		public tMIVOMEX_UINT8 numTech;

		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_LOC_TECH_PTA> pta;
	}
}
