/*
 * Holds a two-byte message made of two one-byte fields, port and mode, and moves it between native
 * memory, string lists and binary streams. Every conversion handles port first and mode second, so
 * each format carries the fields in that order. A reader must consume them in the same order. In
 * native memory, port sits at byte 0 and mode at byte 1, which is why GetNativeSize returns 2.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Msg
{
    [DataItem("Channel Load Query", "")]
    public class tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY : BaseDataItem
    {
        
        [DataItem("PORT", "0 = Port A, 1 = Port B")]
        public tMIVOMEX_UINT8 port = new tMIVOMEX_UINT8();
        
        [DataItem("MODE", "Response Mode")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
        
        public tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY() {}

        /// <summary>
        /// fullNativeSize is passed unchanged to each field, and only the start pointer moves.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr child0;
            {
                child0 = new IntPtr(native.ToPointer());
                port.FromNative(child0, fullNativeSize);
            }
            IntPtr child1;
            {
                // Offset 1 comes right after the one-byte port field, and it must match the offset
                // used in ToNative.
                child1 = new IntPtr( (byte*)native.ToPointer() + 1 );
                mode.FromNative(child1, fullNativeSize);
            }
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr child0;
            {
                child0 = new IntPtr(native.ToPointer());
                port.ToNative(child0);
            }
            IntPtr child1;
            {
                child1 = new IntPtr( (byte*)native.ToPointer() + 1 );
                mode.ToNative(child1);
            }
        }

        public override int GetNativeSize()
        {
            return 2;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            // Both fields advance the same shared index. A failure returns at once, but port keeps
            // any value it has already loaded.
            if (!port.LoadFromStringList(strings, index)) return false;
            if (!mode.LoadFromStringList(strings, index)) return false;
            return true;
        }

      
        public override void SaveToStringList(IList<string> strings)
        {
            port.SaveToStringList(strings);
            mode.SaveToStringList(strings);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or an object of another type makes the cast yield null, so Equals returns
            // false instead of throwing.
            tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY tmp = obj as tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY;
            if (tmp == null) return false;

            if ( !port.Equals(tmp.port)) return false;
            if ( !mode.Equals(tmp.mode)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> child_items = new List<BaseDataItem>();

            // Children are listed in the same order as the native layout and the other
            // conversions.
            child_items.Add(port);
            child_items.Add(mode);

            return child_items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!port.LoadFromBinary(stream)) return false;
            if (!mode.LoadFromBinary(stream)) return false;
            return true;
        }


        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            port.SaveToBinary(stream);
            mode.SaveToBinary(stream);
        }

    };

}
