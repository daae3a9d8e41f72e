/*
 * Holds a reference position and converts it between a 16-byte native record, a string list and a
 * binary stream. Its seven members are visited in declaration order by every method; only the
 * native pair uses byte offsets, which include gaps for alignment. Within tMIVOMEX_GSM_AST_APLIST
 * this record sits at offset 8, directly after the reference time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("","")]
    public class tMIVOMEX_GSM_REF_POS : BaseDataItem
    {

        /// <summary>
        /// latitude and longitude are 32-bit and together fill bytes 0 to 7.
        /// </summary>
        public tMIVOMEX_INT32  latitude = new tMIVOMEX_INT32 ();
        public tMIVOMEX_INT32  longitude = new tMIVOMEX_INT32 ();
        /// <summary>
        /// The three single-byte members from here fill bytes 8, 9 and 10 in order.
        /// </summary>
        public tMIVOMEX_UINT8  uncSemiMajor = new tMIVOMEX_UINT8 ();
        public tMIVOMEX_UINT8  uncSemiMinor = new tMIVOMEX_UINT8 ();
        public tMIVOMEX_UINT8  axisAngle = new tMIVOMEX_UINT8 ();
        /// <summary>
        /// Byte 11 is left unused so this 16-bit value starts on an even offset, 12.
        /// </summary>
        public tMIVOMEX_INT16  altitude = new tMIVOMEX_INT16 ();
        /// <summary>
        /// Byte 14; byte 15 is trailing padding that rounds the record up to 16.
        /// </summary>
        public tMIVOMEX_UINT8  uncAltitude = new tMIVOMEX_UINT8 ();
        /// <summary>
        /// Each member is read from native plus a fixed offset (0, 4, 8, 9, 10, 12, 14), and
        /// fullNativeSize is forwarded unchanged to all of them. These offsets must match ToNative
        /// and the 16 returned by GetNativeSize.
        /// </summary>
        public override  unsafe void FromNative( System.IntPtr native, int fullNativeSize )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                latitude.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 4);
                longitude.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 8);
                uncSemiMajor.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 9);
                uncSemiMinor.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 10);
                axisAngle.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 12);
                altitude.FromNative ( _, fullNativeSize);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 14);
                uncAltitude.FromNative ( _, fullNativeSize);
                
        }

        /// <summary>
        /// Mirrors FromNative offset for offset; if the two drift apart, a record written here
        /// would read back with members shifted.
        /// </summary>
        public override  unsafe void ToNative( System.IntPtr native )
        {
            
            System.IntPtr _ = new System.IntPtr(native.ToPointer());
                latitude.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 4);
                longitude.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 8);
                uncSemiMajor.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 9);
                uncSemiMinor.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 10);
                axisAngle.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 12);
                altitude.ToNative ( _);
                 _ = new System.IntPtr((System.Byte*) native.ToPointer() + 14);
                uncAltitude.ToNative ( _);
                
        }

        /// <summary>
        /// uncAltitude ends at byte 14, and one byte of padding brings the total to 16, exactly the
        /// space tMIVOMEX_GSM_AST_APLIST leaves between its offsets 8 and 24.
        /// </summary>
        public override  int GetNativeSize()
        {
            return 16;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  unsafe bool LoadFromStringList( IList<string> strings, int* index )
        {
            // Each member consumes from the shared index in turn; on the first false the method
            // returns false, and members already read keep their new values.
            if ( !latitude.LoadFromStringList ( strings, index ) ) return false;
            if ( !longitude.LoadFromStringList ( strings, index ) ) return false;
            if ( !uncSemiMajor.LoadFromStringList ( strings, index ) ) return false;
            if ( !uncSemiMinor.LoadFromStringList ( strings, index ) ) return false;
            if ( !axisAngle.LoadFromStringList ( strings, index ) ) return false;
            if ( !altitude.LoadFromStringList ( strings, index ) ) return false;
            if ( !uncAltitude.LoadFromStringList ( strings, index ) ) return false;
            return true;
        }

        public override  void SaveToStringList( IList<string> strings )
        {
            // Order here must equal the load order above, or a saved list would load into the
            // wrong members.
            latitude.SaveToStringList ( strings );
            longitude.SaveToStringList ( strings );
            uncSemiMajor.SaveToStringList ( strings );
            uncSemiMinor.SaveToStringList ( strings );
            axisAngle.SaveToStringList ( strings );
            altitude.SaveToStringList ( strings );
            uncAltitude.SaveToStringList ( strings );
        }

        /// <summary>
        /// Equal only to another tMIVOMEX_GSM_REF_POS whose seven fields all compare equal. A null
        /// or any other type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals( object obj )
        {
            
            tMIVOMEX_GSM_REF_POS val = obj as tMIVOMEX_GSM_REF_POS;
            if(val == null) return false;
                // Members are compared in declaration order and the first difference ends the
                // check.
                if (!latitude.Equals ( val.latitude )) return false;
                if (!longitude.Equals ( val.longitude )) return false;
                if (!uncSemiMajor.Equals ( val.uncSemiMajor )) return false;
                if (!uncSemiMinor.Equals ( val.uncSemiMinor )) return false;
                if (!axisAngle.Equals ( val.axisAngle )) return false;
                if (!altitude.Equals ( val.altitude )) return false;
                if (!uncAltitude.Equals ( val.uncAltitude )) return false;
			return true;
		}

        public override  IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, ordered as the members are serialised.
            List<BaseDataItem> childItems = new List<BaseDataItem>();
            childItems.Add(this.latitude);
            childItems.Add(this.longitude);
            childItems.Add(this.uncSemiMajor);
            childItems.Add(this.uncSemiMinor);
            childItems.Add(this.axisAngle);
            childItems.Add(this.altitude);
            childItems.Add(this.uncAltitude);
            return childItems;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override  bool LoadFromBinary( BinaryReaderWriter stream )
        {
            // Binary reading follows declaration order with no offsets or padding; a failing
            // member stops the load, leaving earlier members changed.
            if ( !latitude.LoadFromBinary ( stream ) ) return false;
            if ( !longitude.LoadFromBinary ( stream ) ) return false;
            if ( !uncSemiMajor.LoadFromBinary ( stream ) ) return false;
            if ( !uncSemiMinor.LoadFromBinary ( stream ) ) return false;
            if ( !axisAngle.LoadFromBinary ( stream ) ) return false;
            if ( !altitude.LoadFromBinary ( stream ) ) return false;
            if ( !uncAltitude.LoadFromBinary ( stream ) ) return false;
            return true;
        }

        public override  void SaveToBinary( BinaryReaderWriter stream )
        {
            // Writes in the order LoadFromBinary reads, so the two must be changed together.
            latitude.SaveToBinary ( stream );
            longitude.SaveToBinary ( stream );
            uncSemiMajor.SaveToBinary ( stream );
            uncSemiMinor.SaveToBinary ( stream );
            axisAngle.SaveToBinary ( stream );
            altitude.SaveToBinary ( stream );
            uncAltitude.SaveToBinary ( stream );
        }
    }
}
