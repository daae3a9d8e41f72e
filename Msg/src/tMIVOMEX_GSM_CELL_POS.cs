/*
 * Describes one cell entry of the assistance list and converts it between its 32-byte native
 * layout, a string list and a binary stream. Eight child items are held, and each operation walks
 * them in declaration order; the native methods also pin each one to a fixed offset, leaving
 * alignment gaps between the narrow and wide members. Because the string and binary paths have no
 * offsets, the declaration order is the only thing keeping them compatible with data written
 * earlier.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// One neighbouring cell entry of 32 native bytes. The tMIVOMEX_GSM_AST_APLIST array steps
    /// through entries at this size.
    /// </summary>
    [DataItemAttribute("","")]
    public class tMIVOMEX_GSM_CELL_POS : BaseDataItem
    {

        /// <summary>
        /// Takes bytes 0 to 11, since the next member starts at offset 12.
        /// </summary>
        public tMIVOMEX_GSM_CELL_ID  id = new tMIVOMEX_GSM_CELL_ID ();
        /// <summary>
        /// A single byte at offset 12, followed by three skipped bytes so frameOffset lands on a
        /// 4-byte boundary at 16.
        /// </summary>
        [DataItemAttribute("","see SSB_GSM_FRAMEOFFSET[1..4]")]
        public tMIVOMEX_UINT8  frameOffsetWrap = new tMIVOMEX_UINT8 ();
        public tMIVOMEX_UINT32  frameOffset = new tMIVOMEX_UINT32 ();
        /// <summary>
        /// Bytes 20 to 23, the last 32-bit member before the 16-bit fields at 24 and 26.
        /// </summary>
        public tMIVOMEX_UINT32  fractionalFrameOffset = new tMIVOMEX_UINT32 ();
        public tMIVOMEX_INT16  relNorth = new tMIVOMEX_INT16 ();
        public tMIVOMEX_INT16  relEast = new tMIVOMEX_INT16 ();
        /// <summary>
        /// One byte at 28; byte 29 is skipped so relUnc starts at the even offset 30.
        /// </summary>
        public tMIVOMEX_INT8  relAlt = new tMIVOMEX_INT8 ();
        public tMIVOMEX_UINT16  relUnc = new tMIVOMEX_UINT16 ();
        /// <summary>
        /// Reads each child from native plus its offset: 0, 12, 16, 20, 24, 26, 28, 30.
        /// fullNativeSize is passed to every child as is. Changing any member's width means
        /// updating these offsets, ToNative and GetNativeSize together.
        /// </summary>
        public override  unsafe void FromNative( System.IntPtr native, int fullNativeSize )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                id.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 12);
                frameOffsetWrap.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 16);
                frameOffset.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 20);
                fractionalFrameOffset.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 24);
                relNorth.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 26);
                relEast.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 28);
                relAlt.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 30);
                relUnc.FromNative ( _, fullNativeSize);
                
        }

        /// <summary>
        /// Writes children at the same offsets FromNative reads, so the two must stay in step; this
        /// method itself writes nothing to the gap bytes 13 to 15 and 29.
        /// </summary>
        public override  unsafe void ToNative( System.IntPtr native )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                id.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 12);
                frameOffsetWrap.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 16);
                frameOffset.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 20);
                fractionalFrameOffset.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 24);
                relNorth.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 26);
                relEast.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 28);
                relAlt.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 30);
                relUnc.ToNative ( _);
                
        }

        /// <summary>
        /// relUnc starts at 30 and is 16 bits wide, so the entry ends at 30 + 2 = 32 with no
        /// trailing padding.
        /// </summary>
        public override  int GetNativeSize()
        {
            return 32;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  unsafe bool LoadFromStringList( IList<string> strings, int* index )
        {
            // The same index pointer is handed to each child, so where one stops reading the next
            // begins. A failing child returns false immediately, and members before it keep their
            // new values.
            if ( !id.LoadFromStringList ( strings, index ) ) return false;
            if ( !frameOffsetWrap.LoadFromStringList ( strings, index ) ) return false;
            if ( !frameOffset.LoadFromStringList ( strings, index ) ) return false;
            if ( !fractionalFrameOffset.LoadFromStringList ( strings, index ) ) return false;
            if ( !relNorth.LoadFromStringList ( strings, index ) ) return false;
            if ( !relEast.LoadFromStringList ( strings, index ) ) return false;
            if ( !relAlt.LoadFromStringList ( strings, index ) ) return false;
            if ( !relUnc.LoadFromStringList ( strings, index ) ) return false;
            return true;
        }

        public override  void SaveToStringList( IList<string> strings )
        {
            // Appends in the exact order LoadFromStringList consumes, which is what makes a saved
            // list load back.
            id.SaveToStringList ( strings );
            frameOffsetWrap.SaveToStringList ( strings );
            frameOffset.SaveToStringList ( strings );
            fractionalFrameOffset.SaveToStringList ( strings );
            relNorth.SaveToStringList ( strings );
            relEast.SaveToStringList ( strings );
            relAlt.SaveToStringList ( strings );
            relUnc.SaveToStringList ( strings );
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( object obj )
        {
            
            tMIVOMEX_GSM_CELL_POS val = obj as tMIVOMEX_GSM_CELL_POS;
            if(val == null) return false;
                // Stops at the first unequal member; a null or a non-cell object gives false
                // before any member is looked at.
                if (!id.Equals ( val.id )) return false;
                if (!frameOffsetWrap.Equals ( val.frameOffsetWrap )) return false;
                if (!frameOffset.Equals ( val.frameOffset )) return false;
                if (!fractionalFrameOffset.Equals ( val.fractionalFrameOffset )) return false;
                if (!relNorth.Equals ( val.relNorth )) return false;
                if (!relEast.Equals ( val.relEast )) return false;
                if (!relAlt.Equals ( val.relAlt )) return false;
                if (!relUnc.Equals ( val.relUnc )) return false;
			return true;
		}

        public override  IList<BaseDataItem> GetChildItems()
        {
            // Builds a new list on each call, in the same order the members are serialised.
            List<BaseDataItem> childItems = new List<BaseDataItem>();
            childItems.Add(this.id);
            childItems.Add(this.frameOffsetWrap);
            childItems.Add(this.frameOffset);
            childItems.Add(this.fractionalFrameOffset);
            childItems.Add(this.relNorth);
            childItems.Add(this.relEast);
            childItems.Add(this.relAlt);
            childItems.Add(this.relUnc);
            return childItems;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  bool LoadFromBinary( BinaryReaderWriter stream )
        {
            // Reads members back in the order SaveToBinary writes them, with no offsets or padding
            // involved; a false from any member ends the load with earlier members already
            // changed.
            if ( !id.LoadFromBinary ( stream ) ) return false;
            if ( !frameOffsetWrap.LoadFromBinary ( stream ) ) return false;
            if ( !frameOffset.LoadFromBinary ( stream ) ) return false;
            if ( !fractionalFrameOffset.LoadFromBinary ( stream ) ) return false;
            if ( !relNorth.LoadFromBinary ( stream ) ) return false;
            if ( !relEast.LoadFromBinary ( stream ) ) return false;
            if ( !relAlt.LoadFromBinary ( stream ) ) return false;
            if ( !relUnc.LoadFromBinary ( stream ) ) return false;
            return true;
        }

        public override  void SaveToBinary( BinaryReaderWriter stream )
        {
            id.SaveToBinary ( stream );
            frameOffsetWrap.SaveToBinary ( stream );
            frameOffset.SaveToBinary ( stream );
            fractionalFrameOffset.SaveToBinary ( stream );
            relNorth.SaveToBinary ( stream );
            relEast.SaveToBinary ( stream );
            relAlt.SaveToBinary ( stream );
            relUnc.SaveToBinary ( stream );
        }
    }
}
