/*
 * Holds one satellite's DGPS record: satellite ID, IOD, source, pseudorange and pseudorange-rate
 * corrections, correction age and two variance floats. It converts the record between a native C
 * struct, a string list, a binary stream and a child-item list. Every method visits the eight
 * fields in the same declared order, so the string and binary forms are just the fields one after
 * another. The native form instead uses fixed byte offsets: the two 16-bit values at 0 and 2, the
 * one byte at 4, a three-byte gap, and the five floats at 8, 12, 16, 20 and 24, for 28 bytes in
 * all.
 */
using System;

namespace Msg
{
    [DataItemAttribute("Navigation Library DGPS Data", "")]
    public class tMIVOMEX_MSG_SSB_NL_DGPS_DATA : BaseDataItem  
    {
        [DataItemAttribute("Satellite ID", "")]
        public tMIVOMEX_INT16 svid = new tMIVOMEX_INT16();
        [DataItemAttribute("IOD", "")]
        public tMIVOMEX_INT16 iod = new tMIVOMEX_INT16();
        [DataItemAttribute("Source", "")]
        public tMIVOMEX_UINT8 source = new tMIVOMEX_UINT8();
        [DataItemAttribute("Pseudorange Correction", "(m)")]
        public tMIVOMEX_FLOAT pr_correction = new tMIVOMEX_FLOAT();
        [DataItemAttribute("Pseudorange rate Correction", "(m/s)")]
        public tMIVOMEX_FLOAT prr_correction = new tMIVOMEX_FLOAT();
        [DataItemAttribute("Correction Age", "(s)")]
        public tMIVOMEX_FLOAT correction_age = new tMIVOMEX_FLOAT();
        /// <summary>
        /// The attribute labels this Reserved1 while the member is prc_variance; both names mean
        /// the float at offset 20, just as Reserved2 below means prrc_variance at offset 24.
        /// </summary>
        [DataItemAttribute("Reserved1", "(m)")]
        public tMIVOMEX_FLOAT prc_variance = new tMIVOMEX_FLOAT();
        [DataItemAttribute("Reserved2", "(m/s)")]
        public tMIVOMEX_FLOAT prrc_variance = new tMIVOMEX_FLOAT();

        public  tMIVOMEX_MSG_SSB_NL_DGPS_DATA()
        {
            
        }
        /// <summary>
        /// MsgBase Interface method
        ///     
        /// </summary>
        /// <param name="native"></param>
        /// <param name="fullNativeSize"></param>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Each field's pointer is the message start plus a fixed offset; fullNativeSize is
            // handed to every field as the size of the whole buffer, not of that field.
            IntPtr native_svid = new System.IntPtr(native.ToPointer());
            svid.FromNative(native_svid, fullNativeSize);
            IntPtr native_iod = new System.IntPtr(((byte*)native.ToPointer() + 2));
            iod.FromNative(native_iod, fullNativeSize);
            // source is a single byte at offset 4; bytes 5 to 7 are skipped here and in ToNative,
            // so pr_correction begins at offset 8, a four-byte boundary.
            IntPtr native_source = new System.IntPtr(((byte*)native.ToPointer() + 4));
            source.FromNative(native_source, fullNativeSize);
            IntPtr native_pr_correction = new System.IntPtr(((byte*)native.ToPointer() + 8));
            pr_correction.FromNative(native_pr_correction, fullNativeSize);
            IntPtr native_prr_correction = new System.IntPtr(((byte*)native.ToPointer() + 12));
            prr_correction.FromNative(native_prr_correction, fullNativeSize);
            IntPtr native_correction_age = new System.IntPtr(((byte*)native.ToPointer() + 16));
            correction_age.FromNative(native_correction_age, fullNativeSize);
            IntPtr native_prc_variance = new System.IntPtr(((byte*)native.ToPointer() + 20));
            prc_variance.FromNative(native_prc_variance, fullNativeSize);
            IntPtr native_prrc_variance = new System.IntPtr(((byte*)native.ToPointer() + 24));
            prrc_variance.FromNative(native_prrc_variance, fullNativeSize);
        }

        /// <summary>
        /// MsgBase Interface method
        /// 
        /// Used to serialize the MessageBase object to a native C format
        /// 
        /// 
        /// </summary>
        /// <param name="native"></param>
        /// <returns></returns>
        public override unsafe void ToNative(IntPtr native)
        {
            // Uses the same offsets as FromNative; nothing writes bytes 5 to 7, so they keep
            // whatever the buffer already held.
            IntPtr native_svid = new System.IntPtr(native.ToPointer());
            svid.ToNative(native_svid);
            IntPtr native_iod = new System.IntPtr(((byte*)native.ToPointer() + 2));
            iod.ToNative(native_iod);
            IntPtr native_source = new System.IntPtr(((byte*)native.ToPointer() + 4));
            source.ToNative(native_source);
            IntPtr native_pr_correction = new System.IntPtr(((byte*)native.ToPointer() + 8));
            pr_correction.ToNative(native_pr_correction);
            IntPtr native_prr_correction = new System.IntPtr(((byte*)native.ToPointer() + 12));
            prr_correction.ToNative(native_prr_correction);
            IntPtr native_correction_age = new System.IntPtr(((byte*)native.ToPointer() + 16));
            correction_age.ToNative(native_correction_age);
            IntPtr native_prc_variance = new System.IntPtr(((byte*)native.ToPointer() + 20));
            prc_variance.ToNative(native_prc_variance);
            IntPtr native_prrc_variance = new System.IntPtr(((byte*)native.ToPointer() + 24));
            prrc_variance.ToNative(native_prrc_variance);
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <returns></returns>
        public override int GetNativeSize()
        {
            // 28 = 2 + 2 + 1 bytes for svid, iod and source, then 3 bytes of gap, then 5 floats of
            // 4 bytes each from offset 8 (8 + 20 = 28).
            return 28;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
			// The same index pointer goes to each field in turn, so the fields are read in the
			// order SaveToStringList writes them. On the first false the later fields are not
			// loaded, while fields already read keep their new values.
			if (!svid.LoadFromStringList(strings, index)) return false;
 			if (!iod.LoadFromStringList(strings, index)) return false;
 			if (!source.LoadFromStringList(strings, index)) return false;
 			if (!pr_correction.LoadFromStringList(strings, index)) return false;
 			if (!prr_correction.LoadFromStringList(strings, index)) return false;
 			if (!correction_age.LoadFromStringList(strings, index)) return false;
 			if (!prc_variance.LoadFromStringList(strings, index)) return false;
 			if (!prrc_variance.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
			// Appends the eight fields in declaration order, the order LoadFromStringList expects
			// when reading them back.
			svid.SaveToStringList(strings);
			iod.SaveToStringList(strings);
			source.SaveToStringList(strings);
			pr_correction.SaveToStringList(strings);
			prr_correction.SaveToStringList(strings);
			correction_age.SaveToStringList(strings);
			prc_variance.SaveToStringList(strings);
			prrc_variance.SaveToStringList(strings);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or differently typed argument fails the cast and yields false; otherwise the
            // fields are compared one by one and the first difference returns false.
            tMIVOMEX_MSG_SSB_NL_DGPS_DATA objTemp = obj as tMIVOMEX_MSG_SSB_NL_DGPS_DATA;
            if (objTemp == null) return false;
            if (!svid.Equals(objTemp.svid)) return false;
            if (!iod.Equals(objTemp.iod)) return false;
            if (!source.Equals(objTemp.source)) return false;
            if (!pr_correction.Equals(objTemp.pr_correction)) return false;
            if (!prr_correction.Equals(objTemp.prr_correction)) return false;
            if (!correction_age.Equals(objTemp.correction_age)) return false;
            if (!prc_variance.Equals(objTemp.prc_variance)) return false;
            if (!prrc_variance.Equals(objTemp.prrc_variance)) return false;
            return true;
        }

        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
 			// Children are listed in the same order the serializers use, with the two variance
 			// floats last.
 			temp.Add(svid);
 			temp.Add(iod);
 			temp.Add(source);
 			temp.Add(pr_correction);
 			temp.Add(prr_correction);
 			temp.Add(correction_age);
 			temp.Add(prc_variance);
 			temp.Add(prrc_variance);
            return temp;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="stream"></param>        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			// Reads the fields in the order SaveToBinary writes them; a false from any field stops
			// the load, leaving the later fields unread.
			if (!svid.LoadFromBinary(stream)) return false;
 			if (!iod.LoadFromBinary(stream)) return false;
 			if (!source.LoadFromBinary(stream)) return false;
 			if (!pr_correction.LoadFromBinary(stream)) return false;
 			if (!prr_correction.LoadFromBinary(stream)) return false;
 			if (!correction_age.LoadFromBinary(stream)) return false;
 			if (!prc_variance.LoadFromBinary(stream)) return false;
 			if (!prrc_variance.LoadFromBinary(stream)) return false;            
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
			// Writes the same eight fields in the same order LoadFromBinary reads them.
			svid.SaveToBinary(stream);
			iod.SaveToBinary(stream);
			source.SaveToBinary(stream);
			pr_correction.SaveToBinary(stream);
			prr_correction.SaveToBinary(stream);
			correction_age.SaveToBinary(stream);
			prc_variance.SaveToBinary(stream);
			prrc_variance.SaveToBinary(stream);
        }

    }
}
