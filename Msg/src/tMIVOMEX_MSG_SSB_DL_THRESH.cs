/*
 * Holds two 16-bit thresholds and converts them between managed objects, a packed native block, a
 * list of strings and a binary stream. Every path handles dlDistThresh first and dlSpeedThresh
 * second. The load and save methods of each format must keep that order, or a save followed by a
 * load would swap the two values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("Distance and Speed Threshold","")]
    public class tMIVOMEX_MSG_SSB_DL_THRESH : BaseDataItem
    {                
        [DataItemAttribute("Distance Threshold","")]
        public tMIVOMEX_UINT16 dlDistThresh = new tMIVOMEX_UINT16();
        
        [DataItemAttribute("Speed Threshold","")]
        public tMIVOMEX_UINT16 dlSpeedThresh = new tMIVOMEX_UINT16();
        
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current;
                current = new IntPtr(native.ToPointer());
                dlDistThresh.FromNative(current, fullNativeSize );
                // Each offset is measured from native, not from the previous value of current, so
                // every field position is absolute. Distance is at byte 0 and speed at byte 2,
                // right after the first 16-bit value.
                current = new IntPtr((byte*)native.ToPointer()+2);
                dlSpeedThresh.FromNative(current, fullNativeSize );
            }
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
             	IntPtr current;
             	current = new IntPtr(native.ToPointer());
             	dlDistThresh.ToNative(current);
             	// These offsets must match those in FromNative, or a native round trip would place
             	// each value in the wrong field.
             	current = new IntPtr((byte*)native.ToPointer()+2);
             	dlSpeedThresh.ToNative(current);
            }
        }
        
        public override int GetNativeSize() 
        {
            // Two 2-byte fields at offsets 0 and 2 give 4 bytes. Adding a field means changing
            // this value and both offset lists.
            return 4;
        }	
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Both fields share the same index pointer, so the second field starts wherever the
            // first one leaves it. If the first field fails, false is returned at once and the
            // second is not read.
            if(!dlDistThresh.LoadFromStringList(strings, index)) return false;
            if(!dlSpeedThresh.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            dlDistThresh.SaveToStringList(strings);
            dlSpeedThresh.SaveToStringList(strings);
        }

        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool Equals ( Object obj )
        {
            tMIVOMEX_MSG_SSB_DL_THRESH value = obj as tMIVOMEX_MSG_SSB_DL_THRESH;
            if ( value == null ) return false;
            // The fields are compared one by one. A null argument or an object of another type
            // returns false.
            if ( !dlDistThresh.Equals(value.dlDistThresh) ) return false;
            if ( !dlSpeedThresh.Equals(value.dlSpeedThresh) ) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems() 
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(dlDistThresh);
            list.Add(dlSpeedThresh);
            return list;
        }
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!dlDistThresh.LoadFromBinary(stream)) return false;
            if(!dlSpeedThresh.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            dlDistThresh.SaveToBinary(stream);
            dlSpeedThresh.SaveToBinary(stream);
        }
    }
}
