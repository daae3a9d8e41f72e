/*
 * Wraps one nested configuration item, config, and hands every operation to it: native memory,
 * string lists, the binary stream, equality and the child list all go through that single member.
 * The nested item is placed at offset 0 of the native block, and this wrapper adds no fields of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("MivoMexNav Start Version 1.0","")]
    public class tMIVOMEX_MSG_SSB_DEMO_START_NAV_ENGINE : BaseDataItem
    {                
        /// <summary>
        /// This field is created when the object is constructed, so every method that forwards to
        /// config can call into it without a null check.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIRFNAV5_START config = new tMIVOMEX_MSG_SSB_SIRFNAV5_START();
        
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current;
                current = new IntPtr(native.ToPointer());
                // The caller's full native size is passed on unchanged, so the nested item sees
                // the same bound this method was given.
                config.FromNative(current, fullNativeSize );
            }
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
             	IntPtr current;
             	current = new IntPtr(native.ToPointer());
             	config.ToNative(current);
            }
        }
        
        public override int GetNativeSize() 
        {
            // This is a fixed constant and is not taken from config.GetNativeSize(). If the nested
            // layout changes, this value must be updated by hand.
            return 244;
        }	
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The nested item's own success or failure becomes this method's result, so a failure
            // anywhere inside config reaches the caller as false.
            if(!config.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            config.SaveToStringList(strings);
        }

        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool Equals ( Object obj )
        {
            tMIVOMEX_MSG_SSB_DEMO_START_NAV_ENGINE value = obj as tMIVOMEX_MSG_SSB_DEMO_START_NAV_ENGINE;
            if ( value == null ) return false;
            if ( !config.Equals(value.config) ) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems() 
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(config);
            return list;
        }
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!config.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            config.SaveToBinary(stream);
        }
    }
}
