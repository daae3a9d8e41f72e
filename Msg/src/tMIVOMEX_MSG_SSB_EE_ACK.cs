/*
 * Maps a two-byte acknowledgement, an ID byte followed by a sub-ID byte, between native memory, a
 * string list, a binary stream and a child-item list. Every method visits acq_id and then
 * acq_sub_id in that order. The field order, the offsets in FromNative and ToNative, and the size
 * of 2 must therefore change together.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("Extended Ephemeris ACK", "")]
    public class tMIVOMEX_MSG_SSB_EE_ACK : BaseDataItem
    {
        [DataItem("ACK ID", "")]
        public tMIVOMEX_UINT8 acq_id = new tMIVOMEX_UINT8();
        [DataItem("ACK Sub ID", "")]
        public tMIVOMEX_UINT8 acq_sub_id = new tMIVOMEX_UINT8();
		/// <summary>
		/// Reads acq_id from byte 0 and acq_sub_id from byte 1 of the native block, passing
		/// fullNativeSize unchanged to both children.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            acq_id.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            acq_sub_id.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 1), fullNativeSize);
		}

		public override unsafe void ToNative(IntPtr native)
        {
            acq_id.ToNative(new IntPtr(native.ToPointer()));
            acq_sub_id.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 1));
		}

		public override Int32 GetNativeSize()
		{
			return 2;
		}


		public override bool LoadFromStringList(IList<string> strings, ref Int32 index)
		{
            // Both fields take entries from strings at the same index and move it forward. On the
            // first failure this returns false, and any field loaded before it keeps its new
            // value.
            if (acq_id.LoadFromStringList(strings, ref index) == false)
                return false;
            if (acq_sub_id.LoadFromStringList(strings, ref index) == false)
                return false;

			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
            acq_id.SaveToStringList(strings);
            acq_sub_id.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns false for null or for any other type; otherwise it compares the two fields in
		/// turn.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_EE_ACK inst = obj as tMIVOMEX_MSG_SSB_EE_ACK;
			if (inst == null)
				return false;
            if (acq_id.Equals(inst.acq_id) == false)
                return false;
            if (acq_sub_id.Equals(inst.acq_sub_id) == false)
                return false;

			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(acq_id);
            children.Add(acq_sub_id);
			return children;
		}

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
            if (acq_id.LoadFromBinary(stream) == false)
                return false;
            if (acq_sub_id.LoadFromBinary(stream) == false)
                return false;

			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
            acq_id.SaveToBinary(stream);
            acq_sub_id.SaveToBinary(stream);
		}
	}
}
