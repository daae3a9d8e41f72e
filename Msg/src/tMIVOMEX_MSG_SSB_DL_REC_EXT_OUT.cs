/*
 * Wraps a data log record behind a one-byte record type in a 68-byte native block, with recType at
 * offset 0 and dlRecord at offset 4. Every load, save, compare and child listing goes to the two
 * members in that order, so the record type always comes before the record it labels.
 */
using System;
using System.Collections.Generic;


namespace Msg
{
    [DataItemAttribute("Flash Extended Data Log Record", "")]
    public class tMIVOMEX_MSG_SSB_DL_REC_EXT_OUT : BaseDataItem
    {


        
        [DataItemAttribute("Record Type", "")]
        public tMIVOMEX_UINT8  recType;
        public tMIVOMEX_MSG_SSB_DL_REC_EXT  dlRecord;

        /// <summary>
        /// recType has to exist before dlRecord is built, because the same instance is passed to
        /// dlRecord's constructor. That is why both are set here rather than in field initializers.
        /// </summary>
        public tMIVOMEX_MSG_SSB_DL_REC_EXT_OUT()
        {
            recType = new tMIVOMEX_UINT8();
            dlRecord = new tMIVOMEX_MSG_SSB_DL_REC_EXT(recType);
        }


        override unsafe public void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr renamed_padding0 = new IntPtr(native.ToPointer());

            recType.FromNative(renamed_padding0, fullNativeSize);
            // dlRecord starts at 4, so this class does not touch bytes 1 to 3. With the total of
            // 68, dlRecord has the remaining 64 bytes of the block.
            IntPtr renamed_dlRecord = new IntPtr((byte*)native.ToPointer() + 4)  ;
            dlRecord.FromNative(renamed_dlRecord, fullNativeSize);
        }

        override unsafe public void ToNative(IntPtr native)
        {
            IntPtr renamed_padding0 = new IntPtr(native.ToPointer());

            recType.ToNative(renamed_padding0);
            IntPtr renamed_dlRecord = new IntPtr((byte*)native.ToPointer() + 4)  ;
            dlRecord.ToNative(renamed_dlRecord);
        }

        /// <summary>
        /// Must match the offset above plus dlRecord's share: 4 + 64 = 68, the size a caller should
        /// provide before ToNative.
        /// </summary>
        public override int GetNativeSize()
        {
            return 68;
        }

        /// <summary>
        /// recType uses the shared index first; if it fails, false is returned before dlRecord is
        /// touched.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (recType.LoadFromStringList(strings, index) == false) return false;

            if (dlRecord.LoadFromStringList(strings, index) == false) return false;

            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            recType.SaveToStringList(strings);
            dlRecord.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DL_REC_EXT_OUT item = obj as tMIVOMEX_MSG_SSB_DL_REC_EXT_OUT;

            if (item == null) return false;

            if (recType.Equals(item.recType) == false) return false;

            if (dlRecord.Equals(item.dlRecord) == false) return false;


            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(recType);
            children.Add(dlRecord);

            return children;
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (recType.LoadFromBinary(stream) == false) return false;
            if (dlRecord.LoadFromBinary(stream) == false) return false;


            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            recType.SaveToBinary(stream);
            dlRecord.SaveToBinary(stream);
        }
    }
}
