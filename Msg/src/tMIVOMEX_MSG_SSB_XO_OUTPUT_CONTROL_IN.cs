/*
 * Holds four 16-bit values laid out contiguously in an 8-byte native record and moves them between
 * that record, string lists and a binary stream. Each method touches the fields in the order
 * oneTimeList, contList, outputRequest, spare. Save and load of either format stay aligned only
 * while that order is shared. spare has no DataItem attribute, yet it is copied, serialized,
 * compared and listed like the other three.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	[DataItem("", "")]
	public class tMIVOMEX_MSG_SSB_XO_OUTPUT_CONTROL_IN : BaseDataItem {
		[DataItem("", "One Time request List.")]
		public tMIVOMEX_UINT16 oneTimeList = new tMIVOMEX_UINT16();


		[DataItem("", "Continuous request List.")]
		public tMIVOMEX_UINT16 contList = new tMIVOMEX_UINT16();


		[DataItem("", "Requested control for output sID's")]
		public tMIVOMEX_UINT16 outputRequest = new tMIVOMEX_UINT16();


		/// <summary>
		/// Occupies bytes 6 and 7. It takes part in Equals, so two records that differ only here
		/// are not equal.
		/// </summary>
		public tMIVOMEX_UINT16 spare = new tMIVOMEX_UINT16();


		public tMIVOMEX_MSG_SSB_XO_OUTPUT_CONTROL_IN() {
		}


  		/// <summary>
  		/// Offsets advance in steps of two with no gaps, so the fields fill the record exactly: 0,
  		/// 2, 4, 6. Every field receives the full record size, not the bytes remaining.
  		/// </summary>
  		public override unsafe void FromNative( IntPtr native, int fullNativeSize ) {
            IntPtr poneTimeList = new IntPtr( (byte*)native.ToPointer() + 0);
            oneTimeList.FromNative( poneTimeList, fullNativeSize );
			
            IntPtr pcontList = new IntPtr( (byte*)native.ToPointer() + 2);
            contList.FromNative( pcontList, fullNativeSize );
			
            IntPtr poutputRequest = new IntPtr( (byte*)native.ToPointer() + 4);
            outputRequest.FromNative( poutputRequest, fullNativeSize );
			
            IntPtr pspare = new IntPtr( (byte*)native.ToPointer() + 6);
            spare.FromNative( pspare, fullNativeSize );
			
		}

		
		/// <summary>
		/// Uses the same offsets as FromNative; the target needs at least eight bytes.
		/// </summary>
		public override unsafe void ToNative( IntPtr native ) {
             IntPtr poneTimeList = new IntPtr( (byte*)native.ToPointer() + 0);
            oneTimeList.ToNative( poneTimeList );
			
             IntPtr pcontList = new IntPtr( (byte*)native.ToPointer() + 2);
            contList.ToNative( pcontList );
			
             IntPtr poutputRequest = new IntPtr( (byte*)native.ToPointer() + 4);
            outputRequest.ToNative( poutputRequest );
			
             IntPtr pspare = new IntPtr( (byte*)native.ToPointer() + 6);
            spare.ToNative( pspare );
			
		}


		/// <summary>
		/// The offset of spare plus its width: 6 + 2 = 8.
		/// </summary>
		public override int GetNativeSize() {
			return 8;
		}
		

		/// <summary>
		/// Returns false from the first field that cannot load; fields before it have already been
		/// loaded.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public override unsafe bool LoadFromStringList( IList<string> strings, int* index ) {
			if ( !oneTimeList.LoadFromStringList( strings, index ) )
				return false;

			if ( !contList.LoadFromStringList( strings, index ) )
				return false;

			if ( !outputRequest.LoadFromStringList( strings, index ) )
				return false;

			if ( !spare.LoadFromStringList( strings, index ) )
				return false;

			return true;
		}


		public override void SaveToStringList( IList<string> strings ) {
			oneTimeList.SaveToStringList( strings );
			contList.SaveToStringList( strings );
			outputRequest.SaveToStringList( strings );
			spare.SaveToStringList( strings );
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj ) {
			var other = obj as tMIVOMEX_MSG_SSB_XO_OUTPUT_CONTROL_IN;
			if ( other == null )
				return false;

			if ( !oneTimeList.Equals( other.oneTimeList ) )
				return false;

			if ( !contList.Equals( other.contList ) )
				return false;

			if ( !outputRequest.Equals( other.outputRequest ) )
				return false;

			if ( !spare.Equals( other.spare ) )
				return false;

			return true;
		}


		/// <summary>
		/// Builds a fresh list on each call, in field order. Changing the list does not change the
		/// fields, but its items are the live field objects.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems() {
			var childItems = new List<BaseDataItem>();

			childItems.Add( oneTimeList );
			childItems.Add( contList );
			childItems.Add( outputRequest );
			childItems.Add( spare );

			return childItems;
		}


		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool LoadFromBinary( BinaryReaderWriter stream ) {
			if ( !oneTimeList.LoadFromBinary( stream ) )
				return false;

			if ( !contList.LoadFromBinary( stream ) )
				return false;

			if ( !outputRequest.LoadFromBinary( stream ) )
				return false;

			if ( !spare.LoadFromBinary( stream ) )
				return false;

			return true;
		}


		public override void SaveToBinary( BinaryReaderWriter stream ) {
			oneTimeList.SaveToBinary( stream );
			contList.SaveToBinary( stream );
			outputRequest.SaveToBinary( stream );
			spare.SaveToBinary( stream );
		}
	};
}
