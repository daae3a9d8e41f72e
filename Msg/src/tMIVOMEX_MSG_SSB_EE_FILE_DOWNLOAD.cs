/*
 * Holds a message whose only content is one 32-bit unsigned field, and converts it between a
 * native C buffer, a string list, a binary stream and a child-item list. Every conversion method
 * just hands the call to that one field. So the native layout is that field at offset 0 and
 * nothing else, which matches the size of 4 that GetNativeSize reports.
 */
using System;

namespace Msg
{
    [DataItemAttribute("EE_FILE_DOWNLOAD_EXT", "")]
    public class tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD : BaseDataItem  
    {
        [DataItemAttribute("Reserved", "empty message to trigger sgee data download")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        public  tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD()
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
            // The field sits at offset 0, so its pointer is the message pointer itself;
            // fullNativeSize is passed on unchanged as the size of the whole buffer, not of the
            // field.
            IntPtr native_reserved = new System.IntPtr(native.ToPointer());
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
            IntPtr native_reserved = new System.IntPtr(native.ToPointer());
            reserved.ToNative(native_reserved);
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <returns></returns>
        public override int GetNativeSize()
        {
            // Four bytes for the single 32-bit field that ToNative writes at offset 0; this value
            // has to grow if a field is ever added to the layout.
            return 4;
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
			// index is the shared cursor into the list; a false from the field is returned as the
			// message's own result.
			if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
			reserved.SaveToStringList(strings);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for an object of another type,
            // so either case returns false; otherwise the result is the field's own comparison.
            tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD objTemp = obj as tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD;
            if (objTemp == null) return false;
            if (!reserved.Equals(objTemp.reserved)) return false;
            return true;
        }

        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
 			// The one field is returned as the message's only child, the same single item the
 			// serializers handle.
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
			// Reads the one field from the stream's current position, and a false from it becomes
			// the message's result.
			if (!reserved.LoadFromBinary(stream)) return false;            
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
			reserved.SaveToBinary(stream);
        }

    }
}
