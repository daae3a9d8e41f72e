/*
 * Converts an extended-ephemeris integrity record between a 20-byte native buffer, string lists
 * and binary streams. The record wraps a nested tMIVOMEX_MSG_SSB_EE_INTEGRITY item between a
 * navigation-system byte and a 32-bit reserved word. Every method handles nav_system, ssbMsg and
 * reserved in that order, and the nested item's own methods do all the work on its fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Msg
{
	[DataItemAttribute( "GNSS Extended Ephemeris Integrity", "" )]
	public class tMIVOMEX_MSG_SSB_EE_INTEGRITY_EXT : BaseDataItem
	{
		[DataItemAttribute( "Nav System", "" )]
		public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();

		public tMIVOMEX_MSG_SSB_EE_INTEGRITY ssbMsg = new tMIVOMEX_MSG_SSB_EE_INTEGRITY();

		[DataItemAttribute( "Reserved", "" )]
		public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			IntPtr offset0 = new IntPtr( native.ToPointer() );
			nav_system.FromNative( offset0, fullNativeSize );
			// ssbMsg starts at 4, so bytes 1 to 3 after the one-byte nav_system are skipped. It
			// runs up to offset 16, where reserved begins, which gives it 12 bytes.
			IntPtr offset1 = new IntPtr( ((byte*)(native.ToPointer())) + 4 );
			ssbMsg.FromNative( offset1, fullNativeSize );
			IntPtr offset2 = new IntPtr( ((byte*)(native.ToPointer())) + 16 );
			reserved.FromNative( offset2, fullNativeSize );
		}

		public override unsafe void ToNative( IntPtr native )
		{
			IntPtr offset0 = new IntPtr( native.ToPointer() );
			nav_system.ToNative( offset0 );
			IntPtr offset1 = new IntPtr( ((byte*)(native.ToPointer())) + 4 );
			ssbMsg.ToNative( offset1 );
			IntPtr offset2 = new IntPtr( ((byte*)(native.ToPointer())) + 16 );
			reserved.ToNative( offset2 );
		}

		public override int GetNativeSize()
		{
			// 4 bytes up to ssbMsg, 12 bytes for ssbMsg, and 4 bytes for the 32-bit reserved word
			// at offset 16.
			return 20;
		}

		public unsafe override bool LoadFromStringList( IList<string> strings, int* index )
		{
			// Stops at the first child that fails, and children loaded before it keep their new
			// values.
			if( !nav_system.LoadFromStringList( strings, index ) )
				return false;
			if( !ssbMsg.LoadFromStringList( strings, index ) )
				return false;
			if( !reserved.LoadFromStringList( strings, index ) )
				return false;
			return true;
		}

		public override void SaveToStringList( IList<string> strings )
		{
			nav_system.SaveToStringList( strings );
			ssbMsg.SaveToStringList( strings );
			reserved.SaveToStringList( strings );
		}

		public override bool Equals( object obj )
		{
			tMIVOMEX_MSG_SSB_EE_INTEGRITY_EXT rhs = obj as tMIVOMEX_MSG_SSB_EE_INTEGRITY_EXT;
			if( rhs == null )
				return false;
			if( !nav_system.Equals( rhs.nav_system ) )
				return false;
			// Hands the comparison to the nested item's Equals, so that item's own fields decide
			// whether this part matches.
			if( !ssbMsg.Equals( rhs.ssbMsg ) )
				return false;
			if( !reserved.Equals( rhs.reserved ) )
				return false;
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add( nav_system );
			childItems.Add( ssbMsg );
			childItems.Add( reserved );
			return childItems;
		}

		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if( !nav_system.LoadFromBinary( stream ) )
				return false;
			if( !ssbMsg.LoadFromBinary( stream ) )
				return false;
			if( !reserved.LoadFromBinary( stream ) )
				return false;
			return true;
		}

		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			nav_system.SaveToBinary( stream );
			ssbMsg.SaveToBinary( stream );
			reserved.SaveToBinary( stream );
		}
	}
}
