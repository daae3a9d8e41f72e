/*
 * Converts a reset response holding two technology-set fields between a 4-byte native block,
 * string lists, a binary stream and a child list. Each field converts itself. This class fixes
 * their native offsets, 0 and 2, and the order the sequential paths visit them: locTechSet1 first,
 * then locTechSet2.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Msg
{
	[DataItemAttribute("Assistance Cache Reset Response", "")]
	public class tMIVOMEX_MSG_SSB_AST_CACHE_RESET_RSP : BaseDataItem
	{
		[DataItemAttribute("", "GNSS technologies")] 
		public tMIVOMEX_UINT16 locTechSet1 = new tMIVOMEX_UINT16();
		[DataItemAttribute("", "Non-GNSS technologies")] 
		public tMIVOMEX_UINT16 locTechSet2 = new tMIVOMEX_UINT16();

	    public tMIVOMEX_MSG_SSB_AST_CACHE_RESET_RSP() : base ()
		{
		}

		/// <summary>
		/// Both children receive the whole buffer size, not their own share of it.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			
			IntPtr new_locTechSet1 = new IntPtr(native.ToPointer());
			this.locTechSet1.FromNative(new_locTechSet1, fullNativeSize);
			
			IntPtr new_locTechSet2 = new IntPtr((byte*)(native.ToPointer())+2);
			this.locTechSet2.FromNative(new_locTechSet2, fullNativeSize);
			
		}
		
		/// <summary>
		/// Writes at the same offsets FromNative reads; changing one table without the other
		/// misplaces the second set.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			
			IntPtr new_locTechSet1 = new IntPtr(native.ToPointer());
			this.locTechSet1.ToNative(new_locTechSet1);
			
			IntPtr new_locTechSet2 = new IntPtr((byte*)(native.ToPointer())+2);
			this.locTechSet2.ToNative(new_locTechSet2);
			
		}
		
		/// <summary>
		/// A constant, not computed from the children, so it must be kept in step with the offsets
		/// by hand.
		/// </summary>
		public override int GetNativeSize()
		{
			return 4;
		}
		
		/// <summary>
		/// Returns false at the first child that fails. If locTechSet2 fails, locTechSet1 has
		/// already been overwritten and index moved past its strings.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!this.locTechSet1.LoadFromStringList(strings, ref index)) return false;
			if (!this.locTechSet2.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.locTechSet1.SaveToStringList(strings);
			this.locTechSet2.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Null or another type fails the as-cast and compares unequal. Otherwise both sets must
		/// match.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_AST_CACHE_RESET_RSP cobj = obj as tMIVOMEX_MSG_SSB_AST_CACHE_RESET_RSP;
			if (cobj == null) return false;
			if(!this.locTechSet1.Equals(cobj.locTechSet1)) return false;
			if(!this.locTechSet2.Equals(cobj.locTechSet2)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.locTechSet1);
			childItems.Add(this.locTechSet2);
			return childItems;
		}
		
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if(!this.locTechSet1.LoadFromBinary(stream)) return false;
			if(!this.locTechSet2.LoadFromBinary(stream)) return false;
			return true;
		}
		
		/// <summary>
		/// Writes in the order LoadFromBinary reads, so swapping either method's order alone breaks
		/// round trips.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.locTechSet1.SaveToBinary(stream);
			this.locTechSet2.SaveToBinary(stream);
		}
	}
}
