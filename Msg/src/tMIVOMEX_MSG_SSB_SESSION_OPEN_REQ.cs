/*
 * Holds a session-opening request made of one byte, ses_open_req. Each method passes straight
 * through to that field, so the native form is one byte at offset 0 and the string and binary
 * forms are whatever that field produces.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Msg
{
	[DataItemAttribute( "Session Opening Request", "" )]
	public class tMIVOMEX_MSG_SSB_SESSION_OPEN_REQ : BaseDataItem
	{
		[DataItemAttribute( "SESSION_OPEN_REQ_INFO", "Session open request information" )]
		public tMIVOMEX_UINT8 ses_open_req = new tMIVOMEX_UINT8();

		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			IntPtr offset0 = new IntPtr( native.ToPointer() );
			ses_open_req.FromNative( offset0, fullNativeSize );
		}

		public override unsafe void ToNative( IntPtr native )
		{
			IntPtr offset0 = new IntPtr( native.ToPointer() );
			ses_open_req.ToNative( offset0 );
		}

		public override int GetNativeSize()
		{
			// Matches the single tMIVOMEX_UINT8 field at offset 0, with nothing after it.
			return 1;
		}

		public unsafe override bool LoadFromStringList( IList<string> strings, int* index )
		{
			// A failed parse in the field is returned as false; otherwise the result is true.
			if( !ses_open_req.LoadFromStringList( strings, index ) )
				return false;
			return true;
		}

		public override void SaveToStringList( IList<string> strings )
		{
			ses_open_req.SaveToStringList( strings );
		}

		public override bool Equals( object obj )
		{
			// Null or an object of another type compares unequal before the byte is checked.
			tMIVOMEX_MSG_SSB_SESSION_OPEN_REQ rhs = obj as tMIVOMEX_MSG_SSB_SESSION_OPEN_REQ;
			if( rhs == null )
				return false;
			if( !ses_open_req.Equals( rhs.ses_open_req ) )
				return false;
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add( ses_open_req );
			return childItems;
		}

		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			if( !ses_open_req.LoadFromBinary( stream ) )
				return false;
			return true;
		}

		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			ses_open_req.SaveToBinary( stream );
		}
	}
}
