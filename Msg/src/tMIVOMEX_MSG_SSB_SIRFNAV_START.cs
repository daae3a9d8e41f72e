/*
 * Holds four four-byte values packed back to back in a 16-byte native record: start_mode,
 * clock_offset, port_num and baud_rate. It converts them between that record, a string list and a
 * binary stream. All six conversion methods, as well as Equals and GetChildItems, visit the fields
 * in that same order. That shared order is what lets each load method read back what its matching
 * save method wrote.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	[DataItem("SSB_SIRFNAV_START", "")]
	public class tMIVOMEX_MSG_SSB_SIRFNAV_START : BaseDataItem {
		[DataItem("Start mode", "")]
		public tMIVOMEX_UINT32 start_mode = new tMIVOMEX_UINT32();


		[DataItem("Clock offset", "")]
		public tMIVOMEX_UINT32 clock_offset = new tMIVOMEX_UINT32();


		[DataItem("Port number", "")]
		public tMIVOMEX_UINT32 port_num = new tMIVOMEX_UINT32();


		[DataItem("Baud rate", "")]
		public tMIVOMEX_UINT32 baud_rate = new tMIVOMEX_UINT32();


		public tMIVOMEX_MSG_SSB_SIRFNAV_START() {
		}


  		/// <summary>
  		/// Offsets step by four with no gaps: 0, 4, 8, 12. fullNativeSize is passed through
  		/// unchanged, so every field gets the size of the whole record rather than the bytes
  		/// remaining past its offset.
  		/// </summary>
  		public override unsafe void FromNative( IntPtr native, int fullNativeSize ) {
            IntPtr pstart_mode = new IntPtr( (byte*)native.ToPointer() + 0);
            start_mode.FromNative( pstart_mode, fullNativeSize );
			
            IntPtr pclock_offset = new IntPtr( (byte*)native.ToPointer() + 4);
            clock_offset.FromNative( pclock_offset, fullNativeSize );
			
            IntPtr pport_num = new IntPtr( (byte*)native.ToPointer() + 8);
            port_num.FromNative( pport_num, fullNativeSize );
			
            IntPtr pbaud_rate = new IntPtr( (byte*)native.ToPointer() + 12);
            baud_rate.FromNative( pbaud_rate, fullNativeSize );
			
		}

		
		/// <summary>
		/// Uses the same offsets as FromNative. The target buffer must be at least 16 bytes,
		/// because the last write starts at offset 12.
		/// </summary>
		public override unsafe void ToNative( IntPtr native ) {
             IntPtr pstart_mode = new IntPtr( (byte*)native.ToPointer() + 0);
            start_mode.ToNative( pstart_mode );
			
             IntPtr pclock_offset = new IntPtr( (byte*)native.ToPointer() + 4);
            clock_offset.ToNative( pclock_offset );
			
             IntPtr pport_num = new IntPtr( (byte*)native.ToPointer() + 8);
            port_num.ToNative( pport_num );
			
             IntPtr pbaud_rate = new IntPtr( (byte*)native.ToPointer() + 12);
            baud_rate.ToNative( pbaud_rate );
			
		}


		/// <summary>
		/// The last offset, 12, plus four bytes gives 16; keep this in step with the offsets above.
		/// </summary>
		public override int GetNativeSize() {
			return 16;
		}
		

		/// <summary>
		/// One index pointer is shared across the four field loads. The method returns false at the
		/// first failure, and fields already loaded stay changed.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override unsafe bool LoadFromStringList( IList<string> strings, int* index ) {
			if ( !start_mode.LoadFromStringList( strings, index ) )
				return false;

			if ( !clock_offset.LoadFromStringList( strings, index ) )
				return false;

			if ( !port_num.LoadFromStringList( strings, index ) )
				return false;

			if ( !baud_rate.LoadFromStringList( strings, index ) )
				return false;

			return true;
		}


		public override void SaveToStringList( IList<string> strings ) {
			start_mode.SaveToStringList( strings );
			clock_offset.SaveToStringList( strings );
			port_num.SaveToStringList( strings );
			baud_rate.SaveToStringList( strings );
		}


		/// <summary>
		/// True only when obj is this type, or derives from it, and all four fields compare equal;
		/// null yields false.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj ) {
			var other = obj as tMIVOMEX_MSG_SSB_SIRFNAV_START;
			if ( other == null )
				return false;

			if ( !start_mode.Equals( other.start_mode ) )
				return false;

			if ( !clock_offset.Equals( other.clock_offset ) )
				return false;

			if ( !port_num.Equals( other.port_num ) )
				return false;

			if ( !baud_rate.Equals( other.baud_rate ) )
				return false;

			return true;
		}


		public override IList<BaseDataItem> GetChildItems() {
			var childItems = new List<BaseDataItem>();

			childItems.Add( start_mode );
			childItems.Add( clock_offset );
			childItems.Add( port_num );
			childItems.Add( baud_rate );

			return childItems;
		}


		/// <summary>
		/// Reads in the order SaveToBinary writes. An early false leaves the later fields untouched
		/// by this call.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool LoadFromBinary( BinaryReaderWriter stream ) {
			if ( !start_mode.LoadFromBinary( stream ) )
				return false;

			if ( !clock_offset.LoadFromBinary( stream ) )
				return false;

			if ( !port_num.LoadFromBinary( stream ) )
				return false;

			if ( !baud_rate.LoadFromBinary( stream ) )
				return false;

			return true;
		}


		public override void SaveToBinary( BinaryReaderWriter stream ) {
			start_mode.SaveToBinary( stream );
			clock_offset.SaveToBinary( stream );
			port_num.SaveToBinary( stream );
			baud_rate.SaveToBinary( stream );
		}
	};
}
