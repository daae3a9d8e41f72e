/*
 * Wraps a navigation-system byte, a nested tMIVOMEX_MSG_SSB_SIF_START_DLD message and a reserved
 * byte, and converts the three between a native C buffer, a string list, a binary stream and a
 * child-item list. Every call on the nested message is passed straight to it, so its own format
 * decides what appears between the two bytes in the string and binary forms. In the native form
 * the nested message starts at offset 1 and reserved sits at offset 2. With the reported size of
 * 3, that leaves one byte for the nested message.
 */
using System;

namespace Msg
{
    [DataItemAttribute("SIF_START_DLD_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_START_DLD_EXT : BaseDataItem  
    {
        [DataItemAttribute("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Unlike the two byte fields, this member carries no DataItemAttribute; it is still
        /// serialized, compared and listed as a child like the others.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_START_DLD ssbMsg = new tMIVOMEX_MSG_SSB_SIF_START_DLD();
        [DataItemAttribute("Reserved2", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public  tMIVOMEX_MSG_SSB_SIF_START_DLD_EXT()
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
            IntPtr native_nav_system = new System.IntPtr(native.ToPointer());
            nav_system.FromNative(native_nav_system, fullNativeSize);
            // The nested message starts at byte 1, right after nav_system; it receives
            // fullNativeSize, the size of the whole buffer rather than of its own slot.
            IntPtr native_ssbMsg = new System.IntPtr(((byte*)native.ToPointer() + 1));
            ssbMsg.FromNative(native_ssbMsg, fullNativeSize);
            // reserved stays at offset 2 whatever size the nested message reports for itself.
            IntPtr native_reserved = new System.IntPtr(((byte*)native.ToPointer() + 2));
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
            IntPtr native_nav_system = new System.IntPtr(native.ToPointer());
            nav_system.ToNative(native_nav_system);
            // Writing uses the same three offsets as FromNative.
            IntPtr native_ssbMsg = new System.IntPtr(((byte*)native.ToPointer() + 1));
            ssbMsg.ToNative(native_ssbMsg);
            IntPtr native_reserved = new System.IntPtr(((byte*)native.ToPointer() + 2));
            reserved.ToNative(native_reserved);
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <returns></returns>
        public override int GetNativeSize()
        {
            // 3 = 1 byte for nav_system + 1 byte for the nested message at offset 1 + 1 byte for
            // reserved at offset 2.
            return 3;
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
			if (!nav_system.LoadFromStringList(strings, index)) return false;
 			// The nested message reads its own entries through the shared index, so however many
 			// it takes, reserved reads the entry after them.
 			if (!ssbMsg.LoadFromStringList(strings, index)) return false;
 			if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
			nav_system.SaveToStringList(strings);
			// The nested message writes its own entries between the two byte fields, matching the
			// order LoadFromStringList reads.
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_START_DLD_EXT objTemp = obj as tMIVOMEX_MSG_SSB_SIF_START_DLD_EXT;
            if (objTemp == null) return false;
            if (!nav_system.Equals(objTemp.nav_system)) return false;
            // Equality of the nested part is decided by that message's own Equals.
            if (!ssbMsg.Equals(objTemp.ssbMsg)) return false;
            if (!reserved.Equals(objTemp.reserved)) return false;
            return true;
        }

        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
 			temp.Add(nav_system);
 			// The nested message is listed as a single child between the two bytes, not broken
 			// into its own fields.
 			temp.Add(ssbMsg);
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
			if (!nav_system.LoadFromBinary(stream)) return false;
 			// Where the stream stands after the nested message depends on how much it reads;
 			// reserved is read right after that.
 			if (!ssbMsg.LoadFromBinary(stream)) return false;
 			if (!reserved.LoadFromBinary(stream)) return false;            
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
			// Written in the same three-part order LoadFromBinary reads them.
			nav_system.SaveToBinary(stream);
			ssbMsg.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
        }

    }
}
