/*
 * Wraps a nested file-download message between a leading NAV_SYS byte and a trailing reserved
 * byte. It converts the three parts between a fixed 12-byte native block, a list of strings and a
 * binary stream. Every conversion visits the parts in the same order: nav_system, then ssbMsg,
 * then reserved. A value written by one method reads back through its counterpart only while that
 * order is kept the same in both.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("EE_FILE_DOWNLOAD_EXT","")]
    public class tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS","")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Unlike its two neighbours, this field carries no DataItemAttribute. It sits at offset 4
        /// in the native block, between the two single-byte fields.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD ssbMsg = new tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT()
        {
        }
        /// <summary>
        /// Reads each part from a fixed offset in the native block: nav_system at 0, ssbMsg at 4
        /// and reserved at 8. Every child receives fullNativeSize unchanged, so each one sees the
        /// size of the whole buffer rather than the size of its own slot.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr temp = new IntPtr(native.ToPointer());
            nav_system.FromNative(temp, fullNativeSize);}
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+4);
            ssbMsg.FromNative(temp, fullNativeSize); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+8);
            reserved.FromNative(temp, fullNativeSize);}
        }
        /// <summary>
        /// Writes at the same offsets that FromNative reads. Changing an offset here needs the same
        /// change in FromNative and a matching check of GetNativeSize.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            {
            IntPtr temp = new IntPtr(native.ToPointer());
            nav_system.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+4);
            ssbMsg.ToNative(temp); }
            {
            IntPtr temp = new IntPtr((byte*)native.ToPointer()+8);
            reserved.ToNative(temp); }
        }
        /// <summary>
        /// The count runs through byte 11, so reserved, which starts at offset 8, has four bytes
        /// before the end of the block.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }
        /// <summary>
        /// Consumes strings through the shared index pointer in field order. It stops at the first
        /// child that fails, and fields loaded before that point keep what they loaded.
        /// </summary>
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings,int* index)
        {
            if (!nav_system.LoadFromStringList(strings,index))
                return false;
            if (!ssbMsg.LoadFromStringList(strings,index))
                return false;
            if (!reserved.LoadFromStringList(strings,index))
                return false;
            return true;
        }
        /// <summary>
        /// Appends in the order LoadFromStringList consumes, so a saved list can be loaded back
        /// into a new instance.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }
        /// <summary>
        /// Returns false for null or any other type. Otherwise it compares the three parts in order
        /// and returns at the first difference.
        /// </summary>
        public override bool Equals(object obj)
	    {
            tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT temp = obj as tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT;
	        if (temp == null)
		        return false;
	        if (!nav_system.Equals(temp.nav_system))
		        return false;
	        if (!ssbMsg.Equals(temp.ssbMsg))
		        return false;
	        if (!reserved.Equals(temp.reserved))
		        return false;
	        return true;
	    }

        /// <summary>
        /// Builds a new list on each call. The list holds the field objects themselves, so a change
        /// made through it changes this message.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> result
                = new System.Collections.Generic.List<BaseDataItem>();
            result.Add(this.nav_system);
            result.Add(this.ssbMsg);
            result.Add(this.reserved);
            return result;
        }
        /// <summary>
        /// Reads from the stream's current position and uses no offsets. The stream layout is
        /// therefore set only by each child's own reader, not by the native offsets.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;
            if (!ssbMsg.LoadFromBinary(stream))
                return false;
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
}
