/*
 * Carries an SGEE age and a prediction interval as two 32-bit unsigned values. It converts them
 * between an 8-byte native block, a string list, a binary stream and a child list, always in that
 * field order.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("GNSS SGEE Age", "")]
    public class tMIVOMEX_MSG_SSB_SIF_SGEE_AGE : BaseDataItem
    {
        [DataItem("SGEE Age", "sgee Age of satellite")]
        public tMIVOMEX_UINT32 sgeeAge = new tMIVOMEX_UINT32();
        [DataItem("Predition Interval", "prediction Interval")]
        public tMIVOMEX_UINT32 predictionInterval = new tMIVOMEX_UINT32();
		/// <summary>
		/// sgeeAge occupies bytes 0 to 3 and predictionInterval bytes 4 to 7, which gives the 8
		/// bytes reported by GetNativeSize.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            sgeeAge.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            predictionInterval.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 4), fullNativeSize);
		}

		public override unsafe void ToNative(IntPtr native)
        {
            sgeeAge.ToNative(new IntPtr(native.ToPointer()));
            predictionInterval.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 4));
		}

		public override Int32 GetNativeSize()
		{
			return 8;
		}


		/// <summary>
		/// Each child takes entries from strings at the shared index and moves it forward. If
		/// predictionInterval fails, sgeeAge keeps its newly loaded value and false is returned.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref Int32 index)
		{
            if (sgeeAge.LoadFromStringList(strings, ref index) == false)
                return false;
            if (predictionInterval.LoadFromStringList(strings, ref index) == false)
                return false;

			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
            sgeeAge.SaveToStringList(strings);
            predictionInterval.SaveToStringList(strings);
		}

		public override bool Equals(object obj)
		{
			// Yields false for null or for a different type, then compares both fields in turn.
			tMIVOMEX_MSG_SSB_SIF_SGEE_AGE inst = obj as tMIVOMEX_MSG_SSB_SIF_SGEE_AGE;
			if (inst == null)
				return false;
            if (sgeeAge.Equals(inst.sgeeAge) == false)
                return false;
            if (predictionInterval.Equals(inst.predictionInterval) == false)
                return false;

			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(sgeeAge);
            children.Add(predictionInterval);
			return children;
		}

		/// <summary>
		/// Reads sgeeAge and then predictionInterval, the same order in which SaveToBinary writes
		/// them.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
            if (sgeeAge.LoadFromBinary(stream) == false)
                return false;
            if (predictionInterval.LoadFromBinary(stream) == false)
                return false;

			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
            sgeeAge.SaveToBinary(stream);
            predictionInterval.SaveToBinary(stream);
		}
	}
}
