/*
 * Holds a transmit-blanking request with a command byte, two bytes whose attributes mark them
 * unused, and a 32-bit reserved word. It converts the request between a native C buffer, a string
 * list, a binary stream and a child-item list. All methods go through the four fields in the order
 * command, air_interface, mode, spare. In the native form the three bytes sit at offsets 0 to 2,
 * byte 3 is skipped so spare starts on a four-byte boundary at offset 4, and the whole record is 8
 * bytes.
 */
using System;

namespace Msg
{
    [DataItemAttribute("Set Tx Blanking Request", "")]
    public class tMIVOMEX_MSG_SSB_TX_BLANK_REQ : BaseDataItem  
    {
        [DataItemAttribute("COMMAND", "0 start, 1 stop")]
        public tMIVOMEX_UINT8 command = new tMIVOMEX_UINT8();
        [DataItemAttribute("AIR_INTERFACE", "Unused")]
        public tMIVOMEX_UINT8 air_interface = new tMIVOMEX_UINT8();
        [DataItemAttribute("MODE", "Unused")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
        /// <summary>
        /// The attribute labels this Reserved while the member is named spare; both mean the 4-byte
        /// word at offset 4.
        /// </summary>
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT32 spare = new tMIVOMEX_UINT32();

        public  tMIVOMEX_MSG_SSB_TX_BLANK_REQ()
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
            // fullNativeSize goes unchanged to each field as the size of the whole buffer.
            IntPtr native_command = new System.IntPtr(native.ToPointer());
            command.FromNative(native_command, fullNativeSize);
            IntPtr native_air_interface = new System.IntPtr(((byte*)native.ToPointer() + 1));
            air_interface.FromNative(native_air_interface, fullNativeSize);
            IntPtr native_mode = new System.IntPtr(((byte*)native.ToPointer() + 2));
            mode.FromNative(native_mode, fullNativeSize);
            // Byte 3 is skipped, so spare is read from offsets 4 to 7.
            IntPtr native_spare = new System.IntPtr(((byte*)native.ToPointer() + 4));
            spare.FromNative(native_spare, fullNativeSize);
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
            // Uses the same offsets as FromNative and writes nothing to byte 3, which keeps
            // whatever the buffer already held.
            IntPtr native_command = new System.IntPtr(native.ToPointer());
            command.ToNative(native_command);
            IntPtr native_air_interface = new System.IntPtr(((byte*)native.ToPointer() + 1));
            air_interface.ToNative(native_air_interface);
            IntPtr native_mode = new System.IntPtr(((byte*)native.ToPointer() + 2));
            mode.ToNative(native_mode);
            IntPtr native_spare = new System.IntPtr(((byte*)native.ToPointer() + 4));
            spare.ToNative(native_spare);
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <returns></returns>
        public override int GetNativeSize()
        {
            // 8 = three 1-byte fields at offsets 0 to 2, one skipped byte at 3, and the 4-byte
            // spare at 4 to 7.
            return 8;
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
			// The fields take entries through the shared index in declaration order; a false from
			// any of them ends the load, with the earlier fields already set.
			if (!command.LoadFromStringList(strings, index)) return false;
 			if (!air_interface.LoadFromStringList(strings, index)) return false;
 			if (!mode.LoadFromStringList(strings, index)) return false;
 			if (!spare.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="strings"></param>


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
			// The order written here is the one LoadFromStringList reads back.
			command.SaveToStringList(strings);
			air_interface.SaveToStringList(strings);
			mode.SaveToStringList(strings);
			spare.SaveToStringList(strings);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or differently typed argument fails the cast and returns false; the two
            // unused bytes and spare still count toward equality.
            tMIVOMEX_MSG_SSB_TX_BLANK_REQ objTemp = obj as tMIVOMEX_MSG_SSB_TX_BLANK_REQ;
            if (objTemp == null) return false;
            if (!command.Equals(objTemp.command)) return false;
            if (!air_interface.Equals(objTemp.air_interface)) return false;
            if (!mode.Equals(objTemp.mode)) return false;
            if (!spare.Equals(objTemp.spare)) return false;
            return true;
        }

        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
 			// Children are listed in the same order the serializers use.
 			temp.Add(command);
 			temp.Add(air_interface);
 			temp.Add(mode);
 			temp.Add(spare);
            return temp;
        }

        /// <summary>
        /// MsgBase Interface method
        /// </summary>
        /// <param name="stream"></param>        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			// Reads the four fields in the order SaveToBinary writes them; this method reads no
			// gap byte between mode and spare the way the native layout has one.
			if (!command.LoadFromBinary(stream)) return false;
 			if (!air_interface.LoadFromBinary(stream)) return false;
 			if (!mode.LoadFromBinary(stream)) return false;
 			if (!spare.LoadFromBinary(stream)) return false;            
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
			// Written in the order LoadFromBinary reads them back.
			command.SaveToBinary(stream);
			air_interface.SaveToBinary(stream);
			mode.SaveToBinary(stream);
			spare.SaveToBinary(stream);
        }

    }
}
