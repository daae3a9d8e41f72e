/*
 * A response made of a one-byte flag, ack_nack, followed by one spare byte, giving a 2-byte native
 * block. Both bytes are handled in the same order in every format, so the spare byte is kept
 * through native, string, binary and equality handling.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("Tx Blanking Response","")]
    public class tMIVOMEX_MSG_SSB_TX_BLANKING_RSP : BaseDataItem
    {                
        [DataItemAttribute("ACK_NACK","0 ack, 1 nack")]
        public tMIVOMEX_UINT8 ack_nack = new tMIVOMEX_UINT8();
        
        /// <summary>
        /// This field has no DataItemAttribute, yet it is read, written, compared and listed just
        /// like ack_nack.
        /// </summary>
        public tMIVOMEX_UINT8 spare = new tMIVOMEX_UINT8();
        
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current;
                current = new IntPtr(native.ToPointer());
                ack_nack.FromNative(current, fullNativeSize );
                // The offset is 1 because ack_nack is a single byte at offset 0.
                current = new IntPtr((byte*)native.ToPointer()+1);
                spare.FromNative(current, fullNativeSize );
            }
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
             	IntPtr current;
             	current = new IntPtr(native.ToPointer());
             	ack_nack.ToNative(current);
             	current = new IntPtr((byte*)native.ToPointer()+1);
             	spare.ToNative(current);
            }
        }
        
        public override int GetNativeSize() 
        {
            // Two 1-byte fields, at offsets 0 and 1, give 2 bytes.
            return 2;
        }	
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // ack_nack is read first. If it fails, false is returned and spare is not read.
            if(!ack_nack.LoadFromStringList(strings, index)) return false;
            if(!spare.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            ack_nack.SaveToStringList(strings);
            spare.SaveToStringList(strings);
        }

        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool Equals ( Object obj )
        {
            tMIVOMEX_MSG_SSB_TX_BLANKING_RSP value = obj as tMIVOMEX_MSG_SSB_TX_BLANKING_RSP;
            if ( value == null ) return false;
            // spare is part of the comparison, so two responses with the same ack_nack but
            // different spare bytes are not equal.
            if ( !ack_nack.Equals(value.ack_nack) ) return false;
            if ( !spare.Equals(value.spare) ) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems() 
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(ack_nack);
            list.Add(spare);
            return list;
        }
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!ack_nack.LoadFromBinary(stream)) return false;
            if(!spare.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ack_nack.SaveToBinary(stream);
            spare.SaveToBinary(stream);
        }
    }
}
