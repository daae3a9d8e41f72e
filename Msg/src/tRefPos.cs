/*
 * Stores two signed 32-bit values and one signed 16-bit value in a 12-byte native record. It
 * converts them to and from that record, a string list and a binary stream, always in the order
 * refLat, refLon, refAlt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	[DataItem("WiFi Assistance Response", "")]
	public class tRefPos : BaseDataItem {
		[DataItem("relN", "")]
		public tMIVOMEX_INT32 refLat = new tMIVOMEX_INT32();


		[DataItem("relE", "")]
		public tMIVOMEX_INT32 refLon = new tMIVOMEX_INT32();


		[DataItem("uncertainty", "-32768  (0x8000) means unknown")]
		public tMIVOMEX_INT16 refAlt = new tMIVOMEX_INT16();


		public tRefPos() {
		}


  		/// <summary>
  		/// refAlt is read at offset 8 and is two bytes wide, so bytes 10 and 11 belong to no field.
  		/// </summary>
  		public override unsafe void FromNative( IntPtr native, int fullNativeSize ) {
            IntPtr prefLat = new IntPtr( (byte*)native.ToPointer() + 0);
            refLat.FromNative( prefLat, fullNativeSize );
			
            IntPtr prefLon = new IntPtr( (byte*)native.ToPointer() + 4);
            refLon.FromNative( prefLon, fullNativeSize );
			
            IntPtr prefAlt = new IntPtr( (byte*)native.ToPointer() + 8);
            refAlt.FromNative( prefAlt, fullNativeSize );
			
		}

		
		/// <summary>
		/// Writes only bytes 0 to 9; bytes 10 and 11 of the target keep whatever the caller put
		/// there.
		/// </summary>
		public override unsafe void ToNative( IntPtr native ) {
             IntPtr prefLat = new IntPtr( (byte*)native.ToPointer() + 0);
            refLat.ToNative( prefLat );
			
             IntPtr prefLon = new IntPtr( (byte*)native.ToPointer() + 4);
            refLon.ToNative( prefLon );
			
             IntPtr prefAlt = new IntPtr( (byte*)native.ToPointer() + 8);
            refAlt.ToNative( prefAlt );
			
		}


		/// <summary>
		/// Counts the bytes after refAlt: 8 + 2 = 10, padded to 12.
		/// </summary>
		public override int GetNativeSize() {
			return 12;
		}
		

		/// <summary>
		/// Shares one index pointer across the three loads, in save order. It returns false at the
		/// first failure, with earlier fields already loaded.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override unsafe bool LoadFromStringList( IList<string> strings, int* index ) {
			if ( !refLat.LoadFromStringList( strings, index ) )
				return false;

			if ( !refLon.LoadFromStringList( strings, index ) )
				return false;

			if ( !refAlt.LoadFromStringList( strings, index ) )
				return false;

			return true;
		}


		public override void SaveToStringList( IList<string> strings ) {
			refLat.SaveToStringList( strings );
			refLon.SaveToStringList( strings );
			refAlt.SaveToStringList( strings );
		}


		/// <summary>
		/// Compares the three fields in turn; null or an object of another type gives false.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj ) {
			var other = obj as tRefPos;
			if ( other == null )
				return false;

			if ( !refLat.Equals( other.refLat ) )
				return false;

			if ( !refLon.Equals( other.refLon ) )
				return false;

			if ( !refAlt.Equals( other.refAlt ) )
				return false;

			return true;
		}


		public override IList<BaseDataItem> GetChildItems() {
			var childItems = new List<BaseDataItem>();

			childItems.Add( refLat );
			childItems.Add( refLon );
			childItems.Add( refAlt );

			return childItems;
		}


		/// <summary>
		/// Reads in the order SaveToBinary writes and stops at the first field that fails.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool LoadFromBinary( BinaryReaderWriter stream ) {
			if ( !refLat.LoadFromBinary( stream ) )
				return false;

			if ( !refLon.LoadFromBinary( stream ) )
				return false;

			if ( !refAlt.LoadFromBinary( stream ) )
				return false;

			return true;
		}


		public override void SaveToBinary( BinaryReaderWriter stream ) {
			refLat.SaveToBinary( stream );
			refLon.SaveToBinary( stream );
			refAlt.SaveToBinary( stream );
		}
	};
}
