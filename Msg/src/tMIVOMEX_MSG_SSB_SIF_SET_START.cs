/*
 * Holds a two-byte message made of a navigation-system byte and a reserved byte, and converts it
 * between a native C buffer, a string list, a binary stream and a child-item list. Each method
 * handles nav_system first and reserved second. The native form therefore has nav_system at offset
 * 0 and reserved at offset 1 with no gap, two bytes in all.
 */
using System;

namespace Msg
{
    [DataItemAttribute("SIF_SET_START", "")]
    public class tMIVOMEX_MSG_SSB_SIF_SET_START : BaseDataItem  
    {
        [DataItemAttribute("Nav_system", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public  tMIVOMEX_MSG_SSB_SIF_SET_START()
        {
            
        }
        /// <summary>
        /// MsgBase Interface method
        ///     
        /// </summary>
        /// <param name="native"></param>
        /// <param name="fullNativeSize"></param>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // nav_system comes from the first byte and reserved from the next; fullNativeSize goes
            // unchanged to both as the size of the whole buffer.
            IntPtr native_nav_system = new System.IntPtr(native.ToPointer());
            nav_system.FromNative(native_nav_system, fullNativeSize);
            IntPtr native_reserved = new System.IntPtr(((byte*)native.ToPointer() + 1));
            reserved.FromNative(native_reserved, fullNativeSize);
        }

        /// <summary>
        /// MsgBase Interface method
        /// 
        /// Used to serialize the MessageBase object to a native C format
        /// 
        /// 
        /// </summary>
        /// <param name="native"></param>
        /// <returns></returns>
        public override unsafe void ToNative(IntPtr native)
        {
            // Writes both bytes at the same offsets FromNative reads them from.
            IntPtr native_nav_system = new System.IntPtr(native.ToPointer());
            nav_system.ToNative(native_nav_system);
            IntPtr native_reserved = new System.IntPtr(((byte*)native.ToPointer() + 1));
            reserved.ToNative(native_reserved);
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <returns></returns>
        public override int GetNativeSize()
        {
            // One byte for each of the two fields, laid out back to back.
            return 2;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
			// Both fields share the index cursor; if nav_system fails, reserved is never loaded
			// and false is returned.
			if (!nav_system.LoadFromStringList(strings, index)) return false;
 			if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
			// The order must stay nav_system then reserved to match LoadFromStringList.
			nav_system.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or differently typed argument fails the cast and returns false; otherwise
            // both bytes must match.
            tMIVOMEX_MSG_SSB_SIF_SET_START objTemp = obj as tMIVOMEX_MSG_SSB_SIF_SET_START;
            if (objTemp == null) return false;
            if (!nav_system.Equals(objTemp.nav_system)) return false;
            if (!reserved.Equals(objTemp.reserved)) return false;
            return true;
        }

        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
 			// Children are listed in the same order the serializers use.
 			temp.Add(nav_system);
 			temp.Add(reserved);
            return temp;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="stream"></param>        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			// A failed read of nav_system returns false before reserved is touched.
			if (!nav_system.LoadFromBinary(stream)) return false;
 			if (!reserved.LoadFromBinary(stream)) return false;            
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
			// Written in the order LoadFromBinary reads them back.
			nav_system.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
        }

    }
}
