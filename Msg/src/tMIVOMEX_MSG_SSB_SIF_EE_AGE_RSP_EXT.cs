/*
 * Wraps a nested SIF_EE_AGE message with a NAV_SYS byte in front and a reserved byte behind. It
 * converts the three parts between a 518-byte native block, a list of strings and a binary stream.
 * The layout follows the EE_FILE_DOWNLOAD_EXT wrapper, but its end slots are two bytes wide. As a
 * result the offsets here are 0, 2 and 516 rather than 0, 4 and 8.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("SIF_EE_AGE_RSP_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_EE_AGE_RSP_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS","")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Spans offsets 2 through 515 of the native block, 514 bytes between the nav_system slot
        /// and reserved. Like its counterpart in the other wrapper, it has no DataItemAttribute.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_EE_AGE ssbMsg = new tMIVOMEX_MSG_SSB_SIF_EE_AGE();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SIF_EE_AGE_RSP_EXT()
        {
        }
        /// <summary>
        /// Reads nav_system at 0, ssbMsg at 2 and reserved at 516. The buffer must reach past
        /// offset 516 for the last read to stay inside it. fullNativeSize goes to every child
        /// unchanged.
        /// </summary>
        public unsafe override void FromNative( IntPtr native, int fullNativeSize )
        {
            {
                IntPtr temp = new IntPtr(native.ToPointer());
                nav_system.FromNative(temp, fullNativeSize);
            }
            {
                IntPtr temp = new IntPtr((byte*)native.ToPointer() + 2);
                ssbMsg.FromNative(temp, fullNativeSize);
            }
            {
                IntPtr temp = new IntPtr((byte*)native.ToPointer() + 516);
                reserved.FromNative(temp, fullNativeSize);
            }
        }
        /// <summary>
        /// Writes at the same offsets that FromNative reads, so a change to the ssbMsg span moves
        /// reserved in both methods.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            {
                IntPtr temp = new IntPtr(native.ToPointer());
                nav_system.ToNative(temp);
            }
            {
                IntPtr temp = new IntPtr((byte*)native.ToPointer() + 2);
                ssbMsg.ToNative(temp);
            }
            {
                IntPtr temp = new IntPtr((byte*)native.ToPointer() + 516);
                reserved.ToNative(temp);
            }
        }
        /// <summary>
        /// Adds up as 2 + 514 + 2 = 518: the nav_system slot, the ssbMsg span and the reserved
        /// slot.
        /// </summary>
        public override int GetNativeSize()
        {
            return 518;
        }
        /// <summary>
        /// Consumes strings through the shared index in field order. It returns false at the first
        /// child that fails, and earlier fields keep what they loaded.
        /// </summary>
        public unsafe override bool LoadFromStringList( System.Collections.Generic.IList<string> strings, int* index )
        {
            if( !nav_system.LoadFromStringList(strings,index) )
                return false;
            if( !ssbMsg.LoadFromStringList(strings,index) )
                return false;
            if( !reserved.LoadFromStringList(strings,index) )
                return false;
            return true;
        }
        /// <summary>
        /// Appends in the order LoadFromStringList reads, so the output loads back unchanged.
        /// </summary>
        public override void SaveToStringList( System.Collections.Generic.IList<string> strings )
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }
        /// <summary>
        /// Returns false for null or any other type. Otherwise it compares the three parts in
        /// order.
        /// </summary>
        public override bool Equals( object obj )
        {
            tMIVOMEX_MSG_SSB_SIF_EE_AGE_RSP_EXT temp = obj as tMIVOMEX_MSG_SSB_SIF_EE_AGE_RSP_EXT;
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
        /// Builds a new list on each call, holding the field objects themselves in native order.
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
        /// Reads from the stream's current position with no offsets, so the native slot widths play
        /// no part here. It stops at the first failing child.
        /// </summary>
        public override bool LoadFromBinary( BinaryReaderWriter stream )
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;
            if (!ssbMsg.LoadFromBinary(stream))
                return false;
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary( BinaryReaderWriter stream )
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
}
