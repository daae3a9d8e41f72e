/*
 * Holds eight one-byte ionospheric model coefficients, alpha_0 to alpha_3 and beta_0 to beta_3,
 * each tied at construction to a power-of-two scale factor. It moves them between an 8-byte native
 * block, a string list, a binary stream and a child item list. Every path walks the coefficients
 * in the same fixed order, alpha before beta and lowest index first, and the native offsets run
 * from 0 to 7 with no gaps. Adding or moving a coefficient means changing the offsets,
 * GetNativeSize and each ordered member list together.
 */
using System;
using System.Collections.Generic;


namespace Msg
{
    [DataItemAttribute("Set Ionospheric Model", "")]
    public class tMIVOMEX_MSG_SSB_SET_IONO_DATA : BaseDataItem
    {


        
        /// <summary>
        /// Each scale factor is a power of two, which a double holds exactly, so Math.Pow adds no
        /// rounding; 2^-30 is about 9.31e-10 per unit. Each instance computes its factors once, in
        /// these initializers.
        /// </summary>
        [DataItemAttribute("ALPHA_0", "Unit: Seconds  Scale Factor: 2 pow(-30)")]
        public tMIVOMEX_INT8_S  alpha_0  = new tMIVOMEX_INT8_S(Math.Pow(2,-30));
        [DataItemAttribute("ALPHA_1", "Unit: sec/semi-circles Scale Factor: 2 pow(-27)")]
        public tMIVOMEX_INT8_S  alpha_1  = new tMIVOMEX_INT8_S(Math.Pow(2,-27));
        [DataItemAttribute("ALPHA_2", "Unit: sec/(semi-circles)2 Scale Factor: 2 pow(-24)")]
        public tMIVOMEX_INT8_S  alpha_2  = new tMIVOMEX_INT8_S(Math.Pow(2,-24));
        [DataItemAttribute("ALPHA_3", "Unit: sec/(semi-circles)3 Scale Factor: 2 pow(-24)")]
        public tMIVOMEX_INT8_S  alpha_3  = new tMIVOMEX_INT8_S(Math.Pow(2,-24));
        /// <summary>
        /// The beta factors are large rather than small. 2^11 = 2048, so by the scale factor
        /// described here, a stored value of 3 in beta_0 stands for 3 × 2048 = 6144 seconds. beta_2
        /// and beta_3 use 2^16 = 65536.
        /// </summary>
        [DataItemAttribute("BETA_0", "Unit: Seconds Scale Factor: 2 pow(11)")]
        public tMIVOMEX_INT8_S  beta_0  = new tMIVOMEX_INT8_S(Math.Pow(2,11));
        [DataItemAttribute("BETA_1", "Unit: sec/semi-circles Scale Factor: 2 pow(14)")]
        public tMIVOMEX_INT8_S  beta_1  = new tMIVOMEX_INT8_S(Math.Pow(2,14));
        [DataItemAttribute("BETA_2", "Unit: sec/(semi-circles)2 Scale Factor: 2 pow(16)")]
        public tMIVOMEX_INT8_S  beta_2  = new tMIVOMEX_INT8_S(Math.Pow(2,16));
        [DataItemAttribute("BETA_3", "Unit: sec/(semi-circles)3 Scale Factor: 2 pow(16)")]
        public tMIVOMEX_INT8_S  beta_3  = new tMIVOMEX_INT8_S(Math.Pow(2,16));



        /// <summary>
        /// Each coefficient takes exactly one byte, at an offset equal to its position in the field
        /// order, so alpha_0 is at 0 and beta_3 at 7. fullNativeSize passes unchanged to each call.
        /// </summary>
        override unsafe public void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr renamed_padding0 = new IntPtr(native.ToPointer());

            alpha_0.FromNative(renamed_padding0, fullNativeSize);
            IntPtr renamed_alpha_1 = new IntPtr((byte*)native.ToPointer() + 1)  ;
            alpha_1.FromNative(renamed_alpha_1, fullNativeSize);
            IntPtr renamed_alpha_2 = new IntPtr((byte*)native.ToPointer() + 2)  ;
            alpha_2.FromNative(renamed_alpha_2, fullNativeSize);
            IntPtr renamed_alpha_3 = new IntPtr((byte*)native.ToPointer() + 3)  ;
            alpha_3.FromNative(renamed_alpha_3, fullNativeSize);
            IntPtr renamed_beta_0 = new IntPtr((byte*)native.ToPointer() + 4)  ;
            beta_0.FromNative(renamed_beta_0, fullNativeSize);
            IntPtr renamed_beta_1 = new IntPtr((byte*)native.ToPointer() + 5)  ;
            beta_1.FromNative(renamed_beta_1, fullNativeSize);
            IntPtr renamed_beta_2 = new IntPtr((byte*)native.ToPointer() + 6)  ;
            beta_2.FromNative(renamed_beta_2, fullNativeSize);
            IntPtr renamed_beta_3 = new IntPtr((byte*)native.ToPointer() + 7)  ;
            beta_3.FromNative(renamed_beta_3, fullNativeSize);
        }

        /// <summary>
        /// Writes to the same eight offsets as FromNative; native must point at no fewer than
        /// GetNativeSize() bytes, that is 8.
        /// </summary>
        override unsafe public void ToNative(IntPtr native)
        {
            IntPtr renamed_padding0 = new IntPtr(native.ToPointer());

            alpha_0.ToNative(renamed_padding0);
            IntPtr renamed_alpha_1 = new IntPtr((byte*)native.ToPointer() + 1)  ;
            alpha_1.ToNative(renamed_alpha_1);
            IntPtr renamed_alpha_2 = new IntPtr((byte*)native.ToPointer() + 2)  ;
            alpha_2.ToNative(renamed_alpha_2);
            IntPtr renamed_alpha_3 = new IntPtr((byte*)native.ToPointer() + 3)  ;
            alpha_3.ToNative(renamed_alpha_3);
            IntPtr renamed_beta_0 = new IntPtr((byte*)native.ToPointer() + 4)  ;
            beta_0.ToNative(renamed_beta_0);
            IntPtr renamed_beta_1 = new IntPtr((byte*)native.ToPointer() + 5)  ;
            beta_1.ToNative(renamed_beta_1);
            IntPtr renamed_beta_2 = new IntPtr((byte*)native.ToPointer() + 6)  ;
            beta_2.ToNative(renamed_beta_2);
            IntPtr renamed_beta_3 = new IntPtr((byte*)native.ToPointer() + 7)  ;
            beta_3.ToNative(renamed_beta_3);
        }

        /// <summary>
        /// Eight one-byte members placed back to back at offsets 0 to 7 give 8; this must change
        /// together with those offsets.
        /// </summary>
        public override int GetNativeSize()
        {
            return 8;
        }

        /// <summary>
        /// The shared index moves through the string list in field order, matching
        /// SaveToStringList. A failing coefficient ends the load with false and leaves the earlier
        /// ones already changed.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (alpha_0.LoadFromStringList(strings, index) == false) return false;

            if (alpha_1.LoadFromStringList(strings, index) == false) return false;

            if (alpha_2.LoadFromStringList(strings, index) == false) return false;

            if (alpha_3.LoadFromStringList(strings, index) == false) return false;

            if (beta_0.LoadFromStringList(strings, index) == false) return false;

            if (beta_1.LoadFromStringList(strings, index) == false) return false;

            if (beta_2.LoadFromStringList(strings, index) == false) return false;

            if (beta_3.LoadFromStringList(strings, index) == false) return false;

            return true;
        }
        /// <summary>
        /// Emits the coefficients in the order LoadFromStringList expects them, so a list saved
        /// here can be loaded back in sequence.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            alpha_0.SaveToStringList(strings);
            alpha_1.SaveToStringList(strings);
            alpha_2.SaveToStringList(strings);
            alpha_3.SaveToStringList(strings);
            beta_0.SaveToStringList(strings);
            beta_1.SaveToStringList(strings);
            beta_2.SaveToStringList(strings);
            beta_3.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or a type that does not match gives false through the as cast; otherwise the eight
        /// coefficients are compared in order, stopping at the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SET_IONO_DATA item = obj as tMIVOMEX_MSG_SSB_SET_IONO_DATA;

            if (item == null) return false;

            if (alpha_0.Equals(item.alpha_0) == false) return false;

            if (alpha_1.Equals(item.alpha_1) == false) return false;

            if (alpha_2.Equals(item.alpha_2) == false) return false;

            if (alpha_3.Equals(item.alpha_3) == false) return false;

            if (beta_0.Equals(item.beta_0) == false) return false;

            if (beta_1.Equals(item.beta_1) == false) return false;

            if (beta_2.Equals(item.beta_2) == false) return false;

            if (beta_3.Equals(item.beta_3) == false) return false;


            return true;
        }

        /// <summary>
        /// Returns a new list on each call that refers to the live coefficient objects in field
        /// order, so edits made through it reach this instance.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(alpha_0);
            children.Add(alpha_1);
            children.Add(alpha_2);
            children.Add(alpha_3);
            children.Add(beta_0);
            children.Add(beta_1);
            children.Add(beta_2);
            children.Add(beta_3);

            return children;
        }

        /// <summary>
        /// Reads the coefficients in the same order SaveToBinary writes them; a false from any one
        /// of them stops reading there.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (alpha_0.LoadFromBinary(stream) == false) return false;
            if (alpha_1.LoadFromBinary(stream) == false) return false;
            if (alpha_2.LoadFromBinary(stream) == false) return false;
            if (alpha_3.LoadFromBinary(stream) == false) return false;
            if (beta_0.LoadFromBinary(stream) == false) return false;
            if (beta_1.LoadFromBinary(stream) == false) return false;
            if (beta_2.LoadFromBinary(stream) == false) return false;
            if (beta_3.LoadFromBinary(stream) == false) return false;


            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            alpha_0.SaveToBinary(stream);
            alpha_1.SaveToBinary(stream);
            alpha_2.SaveToBinary(stream);
            alpha_3.SaveToBinary(stream);
            beta_0.SaveToBinary(stream);
            beta_1.SaveToBinary(stream);
            beta_2.SaveToBinary(stream);
            beta_3.SaveToBinary(stream);
        }
    }
}
