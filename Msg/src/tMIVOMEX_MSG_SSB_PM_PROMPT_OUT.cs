/*
 * Carries four 16-bit values, ChipId, SiliconVersion, ROMVersionCode and PatchVersionCode, as one
 * 8-byte record. The record is converted between objects, native memory, string lists and a binary
 * stream. Every format handles the fields in that same fixed order, which is what lets a save
 * followed by a load return the same values. The native layout has no padding, and each field
 * starts two bytes after the one before it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("PM_PROMPT_OUT","")]
    public class tMIVOMEX_MSG_SSB_PM_PROMPT_OUT : BaseDataItem
    {                
        [DataItemAttribute("Chip Id","")]
        public tMIVOMEX_UINT16 ChipId = new tMIVOMEX_UINT16();
        
        [DataItemAttribute("Silicon Version","")]
        public tMIVOMEX_UINT16 SiliconVersion = new tMIVOMEX_UINT16();
        
        [DataItemAttribute("ROM Version Code","")]
        public tMIVOMEX_UINT16 ROMVersionCode = new tMIVOMEX_UINT16();
        
        [DataItemAttribute("Patch Version Code","")]
        public tMIVOMEX_UINT16 PatchVersionCode = new tMIVOMEX_UINT16();
        
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current;
                current = new IntPtr(native.ToPointer());
                ChipId.FromNative(current, fullNativeSize );
                // Each offset is taken from native, not from the previous value of current, so
                // moving one pair of lines does not shift the others. The offsets are ChipId 0,
                // SiliconVersion 2, ROMVersionCode 4 and PatchVersionCode 6.
                current = new IntPtr((byte*)native.ToPointer()+2);
                SiliconVersion.FromNative(current, fullNativeSize );
                current = new IntPtr((byte*)native.ToPointer()+4);
                ROMVersionCode.FromNative(current, fullNativeSize );
                current = new IntPtr((byte*)native.ToPointer()+6);
                PatchVersionCode.FromNative(current, fullNativeSize );
            }
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
             	IntPtr current;
             	// These offsets mirror FromNative exactly. If the two lists differed, a value
             	// written into one slot would be read back from another.
             	current = new IntPtr(native.ToPointer());
             	ChipId.ToNative(current);
             	current = new IntPtr((byte*)native.ToPointer()+2);
             	SiliconVersion.ToNative(current);
             	current = new IntPtr((byte*)native.ToPointer()+4);
             	ROMVersionCode.ToNative(current);
             	current = new IntPtr((byte*)native.ToPointer()+6);
             	PatchVersionCode.ToNative(current);
            }
        }
        
        public override int GetNativeSize() 
        {
            // Four fields of 2 bytes each give 8 bytes, and the last field, at offset 6, ends
            // exactly at byte 8.
            return 8;
        }	
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Loading stops at the first field that fails. Fields already read are not restored,
            // and later fields are not touched.
            if(!ChipId.LoadFromStringList(strings, index)) return false;
            if(!SiliconVersion.LoadFromStringList(strings, index)) return false;
            if(!ROMVersionCode.LoadFromStringList(strings, index)) return false;
            if(!PatchVersionCode.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            // Fields are written in the same order the loader reads them, so the resulting list
            // can be fed straight back into LoadFromStringList.
            ChipId.SaveToStringList(strings);
            SiliconVersion.SaveToStringList(strings);
            ROMVersionCode.SaveToStringList(strings);
            PatchVersionCode.SaveToStringList(strings);
        }

        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool Equals ( Object obj )
        {
            tMIVOMEX_MSG_SSB_PM_PROMPT_OUT value = obj as tMIVOMEX_MSG_SSB_PM_PROMPT_OUT;
            if ( value == null ) return false;
            // The fields are compared in declaration order, and the first mismatch returns false.
            // A null argument or an object of another type also returns false.
            if ( !ChipId.Equals(value.ChipId) ) return false;
            if ( !SiliconVersion.Equals(value.SiliconVersion) ) return false;
            if ( !ROMVersionCode.Equals(value.ROMVersionCode) ) return false;
            if ( !PatchVersionCode.Equals(value.PatchVersionCode) ) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems() 
        {
            // A new list is built on every call, so adding to or removing from it does not change
            // this record's fields.
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(ChipId);
            list.Add(SiliconVersion);
            list.Add(ROMVersionCode);
            list.Add(PatchVersionCode);
            return list;
        }
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads follow the same order as SaveToBinary and stop at the first failure, like the
            // string-list loader.
            if(!ChipId.LoadFromBinary(stream)) return false;
            if(!SiliconVersion.LoadFromBinary(stream)) return false;
            if(!ROMVersionCode.LoadFromBinary(stream)) return false;
            if(!PatchVersionCode.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ChipId.SaveToBinary(stream);
            SiliconVersion.SaveToBinary(stream);
            ROMVersionCode.SaveToBinary(stream);
            PatchVersionCode.SaveToBinary(stream);
        }
    }
}
