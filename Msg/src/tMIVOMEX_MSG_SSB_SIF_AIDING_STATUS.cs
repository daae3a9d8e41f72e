/*
 * Moves a 12-byte native record of two one-byte fields and two four-byte values into managed
 * fields and back, and also sends the same four fields through string lists and a binary stream.
 * Every conversion visits the fields in one fixed order: sgeeDisable, cgeeDisable,
 * CGEEDisableSeconds, CurrentReceiverSeconds. Each load method reads back correctly only what its
 * matching save method wrote in that order. The field objects are created once with the instance
 * and reused, so loading overwrites their values in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	[DataItem("EE Aiding Status", "")]
	public class tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS : BaseDataItem {
		[DataItem("SGEE Status", "SGEE Disable/Enable")]
		public tMIVOMEX_UINT8 sgeeDisable = new tMIVOMEX_UINT8();


		[DataItem("CGEE Status", "CGEE Disable/Enable")]
		public tMIVOMEX_UINT8 cgeeDisable = new tMIVOMEX_UINT8();


		[DataItem("CGEE Prediction Interval", "CGEE Prediction stop time")]
		public tMIVOMEX_UINT32_S CGEEDisableSeconds = new tMIVOMEX_UINT32_S( 16 );


		[DataItem("TOW", "Receiver current time")]
		public tMIVOMEX_UINT32_S CurrentReceiverSeconds = new tMIVOMEX_UINT32_S( 16 );


		public tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS() {
		}


  		/// <summary>
  		/// Reads each field from its fixed byte offset inside native; bytes 2 and 3 belong to no
  		/// field, so the two four-byte values start at 4 and 8. fullNativeSize goes unchanged to
  		/// every field, so it is the size of the whole record, not the bytes left after each
  		/// offset.
  		/// </summary>
  		public override unsafe void FromNative( IntPtr native, int fullNativeSize ) {
            IntPtr psgeeDisable = new IntPtr( (byte*)native.ToPointer() + 0);
            sgeeDisable.FromNative( psgeeDisable, fullNativeSize );
			
            IntPtr pcgeeDisable = new IntPtr( (byte*)native.ToPointer() + 1);
            cgeeDisable.FromNative( pcgeeDisable, fullNativeSize );
			
            IntPtr pCGEEDisableSeconds = new IntPtr( (byte*)native.ToPointer() + 4);
            CGEEDisableSeconds.FromNative( pCGEEDisableSeconds, fullNativeSize );
			
            IntPtr pCurrentReceiverSeconds = new IntPtr( (byte*)native.ToPointer() + 8);
            CurrentReceiverSeconds.FromNative( pCurrentReceiverSeconds, fullNativeSize );
			
		}

		
		/// <summary>
		/// Writes at the same offsets FromNative reads. Bytes 2 and 3 are not written, so they keep
		/// whatever the caller's buffer held; the buffer needs at least GetNativeSize() bytes.
		/// </summary>
		public override unsafe void ToNative( IntPtr native ) {
             IntPtr psgeeDisable = new IntPtr( (byte*)native.ToPointer() + 0);
            sgeeDisable.ToNative( psgeeDisable );
			
             IntPtr pcgeeDisable = new IntPtr( (byte*)native.ToPointer() + 1);
            cgeeDisable.ToNative( pcgeeDisable );
			
             IntPtr pCGEEDisableSeconds = new IntPtr( (byte*)native.ToPointer() + 4);
            CGEEDisableSeconds.ToNative( pCGEEDisableSeconds );
			
             IntPtr pCurrentReceiverSeconds = new IntPtr( (byte*)native.ToPointer() + 8);
            CurrentReceiverSeconds.ToNative( pCurrentReceiverSeconds );
			
		}


		/// <summary>
		/// Highest offset plus its width: 8 + 4 = 12. Change this together with the offsets if a
		/// field is added or resized.
		/// </summary>
		public override int GetNativeSize() {
			return 12;
		}
		

		/// <summary>
		/// Passes one shared index pointer to each field in save order and returns false at the
		/// first field that fails; fields loaded before that point keep their new values.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override unsafe bool LoadFromStringList( IList<string> strings, int* index ) {
			if ( !sgeeDisable.LoadFromStringList( strings, index ) )
				return false;

			if ( !cgeeDisable.LoadFromStringList( strings, index ) )
				return false;

			if ( !CGEEDisableSeconds.LoadFromStringList( strings, index ) )
				return false;

			if ( !CurrentReceiverSeconds.LoadFromStringList( strings, index ) )
				return false;

			return true;
		}


		public override void SaveToStringList( IList<string> strings ) {
			sgeeDisable.SaveToStringList( strings );
			cgeeDisable.SaveToStringList( strings );
			CGEEDisableSeconds.SaveToStringList( strings );
			CurrentReceiverSeconds.SaveToStringList( strings );
		}


		/// <summary>
		/// False for null or for an object that is not this type; otherwise it compares field by
		/// field and stops at the first difference.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj ) {
			var other = obj as tMIVOMEX_MSG_SSB_SIF_AIDING_STATUS;
			if ( other == null )
				return false;

			if ( !sgeeDisable.Equals( other.sgeeDisable ) )
				return false;

			if ( !cgeeDisable.Equals( other.cgeeDisable ) )
				return false;

			if ( !CGEEDisableSeconds.Equals( other.CGEEDisableSeconds ) )
				return false;

			if ( !CurrentReceiverSeconds.Equals( other.CurrentReceiverSeconds ) )
				return false;

			return true;
		}


		public override IList<BaseDataItem> GetChildItems() {
			var childItems = new List<BaseDataItem>();

			childItems.Add( sgeeDisable );
			childItems.Add( cgeeDisable );
			childItems.Add( CGEEDisableSeconds );
			childItems.Add( CurrentReceiverSeconds );

			return childItems;
		}


		/// <summary>
		/// Uses the same order and early exit as the string-list load, so the stream must come from
		/// SaveToBinary for the fields to line up.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool LoadFromBinary( BinaryReaderWriter stream ) {
			if ( !sgeeDisable.LoadFromBinary( stream ) )
				return false;

			if ( !cgeeDisable.LoadFromBinary( stream ) )
				return false;

			if ( !CGEEDisableSeconds.LoadFromBinary( stream ) )
				return false;

			if ( !CurrentReceiverSeconds.LoadFromBinary( stream ) )
				return false;

			return true;
		}


		public override void SaveToBinary( BinaryReaderWriter stream ) {
			sgeeDisable.SaveToBinary( stream );
			cgeeDisable.SaveToBinary( stream );
			CGEEDisableSeconds.SaveToBinary( stream );
			CurrentReceiverSeconds.SaveToBinary( stream );
		}
	};
}
