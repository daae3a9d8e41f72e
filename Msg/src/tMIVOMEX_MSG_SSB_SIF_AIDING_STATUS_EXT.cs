/*
 * Places the aiding-status record from tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS between a leading
 * one-byte nav_system field and a trailing four-byte reserved field, in a 20-byte native layout.
 * Every conversion hands off to the three members in the order nav_system, ssbMsg, reserved. The
 * nested record's own four fields therefore appear in the middle of each string list and binary
 * stream.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	[DataItem("EE Aiding Status", "")]
	public class tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS_EXT : BaseDataItem {
		[DataItem("Nav Sys Type", "")]
		public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();


		/// <summary>
		/// An embedded 12-byte record at native offset 4, covering bytes 4 to 15. Unlike the other
		/// members, it carries no DataItem attribute.
		/// </summary>
		public tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS ssbMsg = new tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS();


		[DataItem("Reserved", "")]
		public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();


		public tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS_EXT() {
		}


  		/// <summary>
  		/// Bytes 1 to 3 after nav_system are skipped so the nested record starts at 4. The nested
  		/// FromNative then applies its own offsets from that address, so its CurrentReceiverSeconds
  		/// lands at 4 + 8 = 12.
  		/// </summary>
  		public override unsafe void FromNative( IntPtr native, int fullNativeSize ) {
            IntPtr pnav_system = new IntPtr( (byte*)native.ToPointer() + 0);
            nav_system.FromNative( pnav_system, fullNativeSize );
			
            IntPtr pssbMsg = new IntPtr( (byte*)native.ToPointer() + 4);
            ssbMsg.FromNative( pssbMsg, fullNativeSize );
			
            IntPtr preserved = new IntPtr( (byte*)native.ToPointer() + 16);
            reserved.FromNative( preserved, fullNativeSize );
			
		}

		
		public override unsafe void ToNative( IntPtr native ) {
             IntPtr pnav_system = new IntPtr( (byte*)native.ToPointer() + 0);
            nav_system.ToNative( pnav_system );
			
             IntPtr pssbMsg = new IntPtr( (byte*)native.ToPointer() + 4);
            ssbMsg.ToNative( pssbMsg );
			
             IntPtr preserved = new IntPtr( (byte*)native.ToPointer() + 16);
            reserved.ToNative( preserved );
			
		}


		/// <summary>
		/// reserved starts at 16 and is four bytes wide, which gives 20.
		/// </summary>
		public override int GetNativeSize() {
			return 20;
		}
		

		/// <summary>
		/// Stops at the first member that fails. The nested record loads its own four fields from
		/// the same index pointer before reserved is read.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override unsafe bool LoadFromStringList( IList<string> strings, int* index ) {
			if ( !nav_system.LoadFromStringList( strings, index ) )
				return false;

			if ( !ssbMsg.LoadFromStringList( strings, index ) )
				return false;

			if ( !reserved.LoadFromStringList( strings, index ) )
				return false;

			return true;
		}


		public override void SaveToStringList( IList<string> strings ) {
			nav_system.SaveToStringList( strings );
			ssbMsg.SaveToStringList( strings );
			reserved.SaveToStringList( strings );
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj ) {
			var other = obj as tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS_EXT;
			if ( other == null )
				return false;

			if ( !nav_system.Equals( other.nav_system ) )
				return false;

			if ( !ssbMsg.Equals( other.ssbMsg ) )
				return false;

			if ( !reserved.Equals( other.reserved ) )
				return false;

			return true;
		}


		/// <summary>
		/// ssbMsg is returned as a single child, not flattened into its four fields.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems() {
			var childItems = new List<BaseDataItem>();

			childItems.Add( nav_system );
			childItems.Add( ssbMsg );
			childItems.Add( reserved );

			return childItems;
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool LoadFromBinary( BinaryReaderWriter stream ) {
			if ( !nav_system.LoadFromBinary( stream ) )
				return false;

			if ( !ssbMsg.LoadFromBinary( stream ) )
				return false;

			if ( !reserved.LoadFromBinary( stream ) )
				return false;

			return true;
		}


		public override void SaveToBinary( BinaryReaderWriter stream ) {
			nav_system.SaveToBinary( stream );
			ssbMsg.SaveToBinary( stream );
			reserved.SaveToBinary( stream );
		}
	};
}
