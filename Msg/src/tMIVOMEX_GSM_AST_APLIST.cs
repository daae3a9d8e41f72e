/*
 * Maps one GSM assistance block between a native buffer of 4124 bytes and managed fields, and also
 * moves it to and from string lists and a binary stream. It owns a reference time, a reference
 * position, a cell count and a fixed array of 128 cell entries, and every operation visits these
 * four children in the same order. The native methods place each child at a fixed byte offset,
 * while the string and binary paths rely only on that order, so adding or moving a field means
 * changing all six serialising methods together.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("GSM Assistance Response Boundary","")]
    public class tMIVOMEX_GSM_AST_APLIST : BaseDataItem
    {

        /// <summary>
        /// Occupies native bytes 0 to 7, matching the 8 that tMIVOMEX_GSM_REF_TIME reports as its
        /// size.
        /// </summary>
        public tMIVOMEX_GSM_REF_TIME  referenceTime = new tMIVOMEX_GSM_REF_TIME ();
        /// <summary>
        /// Occupies native bytes 8 to 23, the 16 bytes tMIVOMEX_GSM_REF_POS reports.
        /// </summary>
        public tMIVOMEX_GSM_REF_POS  referencePos = new tMIVOMEX_GSM_REF_POS ();
        /// <summary>
        /// A single byte at offset 24; bytes 25 to 27 are skipped so the array starts at 28.
        /// </summary>
        public tMIVOMEX_UINT8  nGSMCells = new tMIVOMEX_UINT8 ();
        /// <summary>
        /// Capacity is fixed at 128 slots whatever nGSMCells holds, and nothing in this class ties
        /// the two together.
        /// </summary>
        public ArrayType<tMIVOMEX_GSM_CELL_POS> aps = new ArrayType<tMIVOMEX_GSM_CELL_POS>(128);
        /// <summary>
        /// Each child gets a pointer to its own offset inside the same buffer, and fullNativeSize
        /// is handed down unchanged rather than shrunk per child.
        /// </summary>
        public override  unsafe void FromNative( System.IntPtr native, int fullNativeSize )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                referenceTime.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 8);
                referencePos.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 24);
                nGSMCells.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 28);
                aps.FromNative ( _, fullNativeSize);
                
        }

        /// <summary>
        /// Writes children at the same offsets 0, 8, 24 and 28 that FromNative reads, so the two
        /// methods must change together.
        /// </summary>
        public override  unsafe void ToNative( System.IntPtr native )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                referenceTime.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 8);
                referencePos.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 24);
                nGSMCells.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 28);
                aps.ToNative ( _);
                
        }

        /// <summary>
        /// The array starts at 28 and holds 128 entries of 32 bytes, so 28 + 128 × 32 = 28 + 4096 =
        /// 4124.
        /// </summary>
        public override  int GetNativeSize()
        {
            return 4124;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  unsafe bool LoadFromStringList( IList<string> strings, int* index )
        {
            // Children read in turn from the shared index; the first failure returns false at
            // once, leaving earlier children already overwritten and later ones untouched.
            if ( !referenceTime.LoadFromStringList ( strings, index ) ) return false;
            if ( !referencePos.LoadFromStringList ( strings, index ) ) return false;
            if ( !nGSMCells.LoadFromStringList ( strings, index ) ) return false;
            if ( !aps.LoadFromStringList ( strings, index ) ) return false;
            return true;
        }

        public override  void SaveToStringList( IList<string> strings )
        {
            // Appends in the exact order LoadFromStringList consumes, which is what lets a saved
            // list load back.
            referenceTime.SaveToStringList ( strings );
            referencePos.SaveToStringList ( strings );
            nGSMCells.SaveToStringList ( strings );
            aps.SaveToStringList ( strings );
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( object obj )
        {
            
            tMIVOMEX_GSM_AST_APLIST val = obj as tMIVOMEX_GSM_AST_APLIST;
            if(val == null) return false;
                // Comparison stops at the first unequal child, checked in declaration order.
                if (!referenceTime.Equals ( val.referenceTime )) return false;
                if (!referencePos.Equals ( val.referencePos )) return false;
                if (!nGSMCells.Equals ( val.nGSMCells )) return false;
                if (!aps.Equals ( val.aps )) return false;
			return true;
		}

        public override  IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on every call, in the same order the children are serialised.
            List<BaseDataItem> childItems = new List<BaseDataItem>();
            childItems.Add(this.referenceTime);
            childItems.Add(this.referencePos);
            childItems.Add(this.nGSMCells);
            childItems.Add(this.aps);
            return childItems;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  bool LoadFromBinary( BinaryReaderWriter stream )
        {
            // Binary loading follows declaration order with no offsets or padding; a false from
            // any child ends the load with earlier children already changed.
            if ( !referenceTime.LoadFromBinary ( stream ) ) return false;
            if ( !referencePos.LoadFromBinary ( stream ) ) return false;
            if ( !nGSMCells.LoadFromBinary ( stream ) ) return false;
            if ( !aps.LoadFromBinary ( stream ) ) return false;
            return true;
        }

        public override  void SaveToBinary( BinaryReaderWriter stream )
        {
            referenceTime.SaveToBinary ( stream );
            referencePos.SaveToBinary ( stream );
            nGSMCells.SaveToBinary ( stream );
            aps.SaveToBinary ( stream );
        }
    }
}
