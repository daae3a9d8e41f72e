/*
 * Holds a reference time and converts it between an 8-byte native record, a string list and a
 * binary stream, visiting its three members in the same order in every method. The native offsets
 * pack the members tightly, so the 5-byte array leaves the last member at offset 7.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("GSM Assistance Response Boundary","")]
    public class tMIVOMEX_GSM_REF_TIME : BaseDataItem
    {

        /// <summary>
        /// Bytes 0 and 1 of the native record.
        /// </summary>
        [DataItemAttribute("GSM_MEAS_RSP_ID","")]
        public tMIVOMEX_UINT16  GpsWeek = new tMIVOMEX_UINT16 ();
        /// <summary>
        /// A fixed five-element byte array at offsets 2 to 6.
        /// </summary>
        [DataItemAttribute("GPS_Week","")]
        public ArrayType<tMIVOMEX_UINT8> timestamp = new ArrayType<tMIVOMEX_UINT8>(5);
        /// <summary>
        /// The single byte at offset 7, last in the record.
        /// </summary>
        [DataItemAttribute("GPS_TIME","")]
        public tMIVOMEX_UINT8  uncertainty = new tMIVOMEX_UINT8 ();
        /// <summary>
        /// Reads each member at offsets 0, 2 and 7 of the same buffer, handing fullNativeSize to
        /// each unchanged.
        /// </summary>
        public override  unsafe void FromNative( System.IntPtr native, int fullNativeSize )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                GpsWeek.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 2);
                timestamp.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 7);
                uncertainty.FromNative ( _, fullNativeSize);
                
        }

        /// <summary>
        /// Writes at the same three offsets FromNative reads; the two must change together.
        /// </summary>
        public override  unsafe void ToNative( System.IntPtr native )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                GpsWeek.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 2);
                timestamp.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 7);
                uncertainty.ToNative ( _);
                
        }

        /// <summary>
        /// 2 + 5 + 1 = 8 with no padding. The next block in tMIVOMEX_GSM_AST_APLIST starts at
        /// exactly this offset.
        /// </summary>
        public override  int GetNativeSize()
        {
            return 8;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  unsafe bool LoadFromStringList( IList<string> strings, int* index )
        {
            // The shared index moves from member to member; a false from any of them returns at
            // once with earlier members already updated.
            if ( !GpsWeek.LoadFromStringList ( strings, index ) ) return false;
            if ( !timestamp.LoadFromStringList ( strings, index ) ) return false;
            if ( !uncertainty.LoadFromStringList ( strings, index ) ) return false;
            return true;
        }

        public override  void SaveToStringList( IList<string> strings )
        {
            // Appends in the order LoadFromStringList reads back.
            GpsWeek.SaveToStringList ( strings );
            timestamp.SaveToStringList ( strings );
            uncertainty.SaveToStringList ( strings );
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( object obj )
        {
            
            tMIVOMEX_GSM_REF_TIME val = obj as tMIVOMEX_GSM_REF_TIME;
            if(val == null) return false;
                // Checks follow the declaration order, and the first mismatch returns false.
                if (!GpsWeek.Equals ( val.GpsWeek )) return false;
                if (!timestamp.Equals ( val.timestamp )) return false;
                if (!uncertainty.Equals ( val.uncertainty )) return false;
			return true;
		}

        public override  IList<BaseDataItem> GetChildItems()
        {
            // Built anew on every call, in serialisation order.
            List<BaseDataItem> childItems = new List<BaseDataItem>();
            childItems.Add(this.GpsWeek);
            childItems.Add(this.timestamp);
            childItems.Add(this.uncertainty);
            return childItems;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  bool LoadFromBinary( BinaryReaderWriter stream )
        {
            // Reads in the order SaveToBinary writes, with no offsets; the first failure stops the
            // load.
            if ( !GpsWeek.LoadFromBinary ( stream ) ) return false;
            if ( !timestamp.LoadFromBinary ( stream ) ) return false;
            if ( !uncertainty.LoadFromBinary ( stream ) ) return false;
            return true;
        }

        public override  void SaveToBinary( BinaryReaderWriter stream )
        {
            GpsWeek.SaveToBinary ( stream );
            timestamp.SaveToBinary ( stream );
            uncertainty.SaveToBinary ( stream );
        }
    }
}
