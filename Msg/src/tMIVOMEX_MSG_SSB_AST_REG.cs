/*
 * Converts an assistance-registration record between a 76-byte native buffer, a list of strings, a
 * binary stream and a tree of child items. The serialising, equality and child-list methods all
 * visit the same seven children in the same order: sidAstReg, the four locationTechnologySet
 * fields, numPts, then posTech. Native reads and writes put each child at a fixed byte offset from
 * the buffer start. The string and binary routines depend only on that order, so any reordering in
 * a Save method must be repeated in the matching Load method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Msg
{
	[DataItemAttribute( "Assistance Registration", "" )]
	public class tMIVOMEX_MSG_SSB_AST_REG : BaseDataItem
	{
		[DataItemAttribute( "LTS", "" )]
		public tMIVOMEX_UINT8 sidAstReg = new tMIVOMEX_UINT8();

		[DataItemAttribute( "", "Bitfield indicating technologies for which assistance data is provided" )]
		public tMIVOMEX_UINT16 locationTechnologySet1 = new tMIVOMEX_UINT16();

		[DataItemAttribute( "", "Bitfield indicating technologies for which assistance data is provided" )]
		public tMIVOMEX_UINT16 locationTechnologySet2 = new tMIVOMEX_UINT16();

		[DataItemAttribute( "", "Bitfield indicating technologies for which assistance data is provided" )]
		public tMIVOMEX_UINT16 locationTechnologySet3 = new tMIVOMEX_UINT16();

		[DataItemAttribute( "", "Bitfield indicating technologies for which assistance data is provided" )]
		public tMIVOMEX_UINT16 locationTechnologySet4 = new tMIVOMEX_UINT16();

		[DataItemAttribute( "", "Number of position technologies with permitted assistance cache" )]
		public tMIVOMEX_UINT8 numPts = new tMIVOMEX_UINT8();

		[DataItemAttribute( "", "Pos tech cache sizes" )]
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_POSITION_TECHNOLOGY> posTech;

		public tMIVOMEX_MSG_SSB_AST_REG()
		{
			// Field initialisers run before this body, so numPts is already constructed when it is
			// passed to posTech together with 16.
			posTech = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_POSITION_TECHNOLOGY>( 16, numPts );
		}

		public override unsafe void FromNative( IntPtr native, int fullNativeSize )
		{
			// The one-byte sidAstReg sits at offset 0, and byte 1 is skipped so that the four
			// 16-bit sets land at 2, 4, 6 and 8.
			IntPtr offset0 = new IntPtr( native.ToPointer() );
			sidAstReg.FromNative( offset0, fullNativeSize );
			IntPtr offset1 = new IntPtr( ((byte*)(native.ToPointer())) + 2 );
			locationTechnologySet1.FromNative( offset1, fullNativeSize );
			IntPtr offset2 = new IntPtr( ((byte*)(native.ToPointer())) + 4 );
			locationTechnologySet2.FromNative( offset2, fullNativeSize );
			IntPtr offset3 = new IntPtr( ((byte*)(native.ToPointer())) + 6 );
			locationTechnologySet3.FromNative( offset3, fullNativeSize );
			IntPtr offset4 = new IntPtr( ((byte*)(native.ToPointer())) + 8 );
			locationTechnologySet4.FromNative( offset4, fullNativeSize );
			// numPts sits at 10 and byte 11 is skipped. numPts is read before posTech, so the
			// instance given to posTech already holds the new value when the array is read at 12.
			IntPtr offset5 = new IntPtr( ((byte*)(native.ToPointer())) + 10 );
			numPts.FromNative( offset5, fullNativeSize );
			// fullNativeSize is passed unchanged to every child rather than reduced to that
			// child's share of the buffer.
			IntPtr offset6 = new IntPtr( ((byte*)(native.ToPointer())) + 12 );
			posTech.FromNative( offset6, fullNativeSize );
		}

		public override unsafe void ToNative( IntPtr native )
		{
			IntPtr offset0 = new IntPtr( native.ToPointer() );
			sidAstReg.ToNative( offset0 );
			IntPtr offset1 = new IntPtr( ((byte*)(native.ToPointer())) + 2 );
			locationTechnologySet1.ToNative( offset1 );
			IntPtr offset2 = new IntPtr( ((byte*)(native.ToPointer())) + 4 );
			locationTechnologySet2.ToNative( offset2 );
			IntPtr offset3 = new IntPtr( ((byte*)(native.ToPointer())) + 6 );
			locationTechnologySet3.ToNative( offset3 );
			IntPtr offset4 = new IntPtr( ((byte*)(native.ToPointer())) + 8 );
			locationTechnologySet4.ToNative( offset4 );
			IntPtr offset5 = new IntPtr( ((byte*)(native.ToPointer())) + 10 );
			numPts.ToNative( offset5 );
			IntPtr offset6 = new IntPtr( ((byte*)(native.ToPointer())) + 12 );
			posTech.ToNative( offset6 );
		}

		public override int GetNativeSize()
		{
			// 12 bytes of fields up to offset 12, plus 64 bytes for posTech from offset 12 to the
			// end of the buffer.
			return 76;
		}

		public unsafe override bool LoadFromStringList( IList<string> strings, int* index )
		{
			// All children share *index. The load stops at the first child that fails and returns
			// false, and children loaded before it keep their new values, since nothing is rolled
			// back.
			if( !sidAstReg.LoadFromStringList( strings, index ) )
				return false;
			if( !locationTechnologySet1.LoadFromStringList( strings, index ) )
				return false;
			if( !locationTechnologySet2.LoadFromStringList( strings, index ) )
				return false;
			if( !locationTechnologySet3.LoadFromStringList( strings, index ) )
				return false;
			if( !locationTechnologySet4.LoadFromStringList( strings, index ) )
				return false;
			if( !numPts.LoadFromStringList( strings, index ) )
				return false;
			if( !posTech.LoadFromStringList( strings, index ) )
				return false;
			return true;
		}

		public override void SaveToStringList( IList<string> strings )
		{
			// Must write the children in exactly the order LoadFromStringList reads them, or a
			// saved list will not load back into the same fields.
			sidAstReg.SaveToStringList( strings );
			locationTechnologySet1.SaveToStringList( strings );
			locationTechnologySet2.SaveToStringList( strings );
			locationTechnologySet3.SaveToStringList( strings );
			locationTechnologySet4.SaveToStringList( strings );
			numPts.SaveToStringList( strings );
			posTech.SaveToStringList( strings );
		}

		public override bool Equals( object obj )
		{
			// Compares field by field with each child's own Equals. Null or an object of another
			// type gives false.
			tMIVOMEX_MSG_SSB_AST_REG rhs = obj as tMIVOMEX_MSG_SSB_AST_REG;
			if( rhs == null )
				return false;
			if( !sidAstReg.Equals( rhs.sidAstReg ) )
				return false;
			if( !locationTechnologySet1.Equals( rhs.locationTechnologySet1 ) )
				return false;
			if( !locationTechnologySet2.Equals( rhs.locationTechnologySet2 ) )
				return false;
			if( !locationTechnologySet3.Equals( rhs.locationTechnologySet3 ) )
				return false;
			if( !locationTechnologySet4.Equals( rhs.locationTechnologySet4 ) )
				return false;
			if( !numPts.Equals( rhs.numPts ) )
				return false;
			if( !posTech.Equals( rhs.posTech ) )
				return false;
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			// Builds a new list on each call, in the same order as the serialising routines.
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add( sidAstReg );
			childItems.Add( locationTechnologySet1 );
			childItems.Add( locationTechnologySet2 );
			childItems.Add( locationTechnologySet3 );
			childItems.Add( locationTechnologySet4 );
			childItems.Add( numPts );
			childItems.Add( posTech );
			return childItems;
		}

		public override bool LoadFromBinary( BinaryReaderWriter stream )
		{
			// Reads in the order SaveToBinary writes. The first child that fails ends the load
			// with false, and children read before it keep their new values.
			if( !sidAstReg.LoadFromBinary( stream ) )
				return false;
			if( !locationTechnologySet1.LoadFromBinary( stream ) )
				return false;
			if( !locationTechnologySet2.LoadFromBinary( stream ) )
				return false;
			if( !locationTechnologySet3.LoadFromBinary( stream ) )
				return false;
			if( !locationTechnologySet4.LoadFromBinary( stream ) )
				return false;
			if( !numPts.LoadFromBinary( stream ) )
				return false;
			if( !posTech.LoadFromBinary( stream ) )
				return false;
			return true;
		}

		public override void SaveToBinary( BinaryReaderWriter stream )
		{
			sidAstReg.SaveToBinary( stream );
			locationTechnologySet1.SaveToBinary( stream );
			locationTechnologySet2.SaveToBinary( stream );
			locationTechnologySet3.SaveToBinary( stream );
			locationTechnologySet4.SaveToBinary( stream );
			numPts.SaveToBinary( stream );
			posTech.SaveToBinary( stream );
		}
	}
}
