/*
 * Holds two one-byte disable settings, one labelled SGEE and one CGEE, and moves them between a
 * native buffer, a string list and a binary stream. The SGEE byte comes first at offset 0 and the
 * CGEE byte follows at offset 1, for a native size of 2. Every conversion keeps that same order.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("MID_EE_INPUT EE_STATE_CONTROL", "")]
    public class tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING : BaseDataItem
    {
        [DataItemAttribute("SGEE_STATE", "")]
        public tMIVOMEX_UINT8 sgeeDisable = new tMIVOMEX_UINT8();
        [DataItemAttribute("SCGEE_STATE", "")]
        public tMIVOMEX_UINT8 cgeeDisable = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING()
        {
        }

        /// <summary>
        /// The second byte is read at the base plus 1. fullNativeSize passes unchanged to both
        /// fields.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pSgeeDisable = new IntPtr(native.ToPointer());
            sgeeDisable.FromNative(pSgeeDisable, fullNativeSize);
            IntPtr pCgeeDisable = new IntPtr(((Byte*)native.ToPointer() + 1));
            cgeeDisable.FromNative(pCgeeDisable, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same two offsets FromNative reads, so the buffer must hold at least 2
        /// bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pSgeeDisable = new IntPtr(native.ToPointer());
            sgeeDisable.ToNative(pSgeeDisable);
            IntPtr pCgeeDisable = new IntPtr(((Byte*)native.ToPointer() + 1));
            cgeeDisable.ToNative(pCgeeDisable);
        }

        /// <summary>
        /// 2 = two 8-bit fields.
        /// </summary>
        public override int GetNativeSize()
        {
            return 2;
        }

        /// <summary>
        /// Reads SGEE then CGEE through the shared index pointer. If SGEE loads but CGEE fails,
        /// false comes back with SGEE already changed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!sgeeDisable.LoadFromStringList(strings, index))
                return false;
            if (!cgeeDisable.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            sgeeDisable.SaveToStringList(strings);
            cgeeDisable.SaveToStringList(strings);
        }

        /// <summary>
        /// Both bytes must match, and the other object must be this type or derived from it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING other = obj as tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING;
            if (other == null)
                return false;
            if (!sgeeDisable.Equals(other.sgeeDisable))
                return false;
            if (!cgeeDisable.Equals(other.cgeeDisable))
                return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(sgeeDisable);
            list.Add(cgeeDisable);
            return list;
        }

        /// <summary>
        /// Same order as SaveToBinary, so a stream it wrote loads back field for field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!sgeeDisable.LoadFromBinary(stream))
                return false;
            if (!cgeeDisable.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sgeeDisable.SaveToBinary(stream);
            cgeeDisable.SaveToBinary(stream);
        }
    }
}
