/*
 * Packs a five-field command into a fixed 1012-byte native buffer and also moves it through string
 * lists and binary streams. The fields are type, access, address, byte count and a variable data
 * block. The count field and the data array share one object, set up in the constructor. Every
 * method walks the fields in the same order, type, access, address, numbytes, data, so the count
 * always comes before the data. The load methods stop at the first field that fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Msg
{
    [DataItem("Tracker Peek Poke Command", "")]
    public class tMIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD : BaseDataItem
    {
        [DataItem("Type", "")]
        public tMIVOMEX_UINT8 type;

        [DataItem("Access", "")]
        public tMIVOMEX_UINT8 access;

        [DataItem("Address", "")]
        public tMIVOMEX_UINT32 address;

        [DataItem("Number of Bytes", "")]
        public tMIVOMEX_UINT16 numbytes;

        [DataItem("Data", "")]
        public ArrayTypeVariable<tMIVOMEX_UINT8> data;

        public tMIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD() 
        {
            type = new tMIVOMEX_UINT8();
            access = new tMIVOMEX_UINT8();
            address = new tMIVOMEX_UINT32();
	        
            // This same instance becomes both numbytes and the argument handed to the data array,
            // so the array is tied to this exact object rather than to a copy of its value.
            // Assigning a new object to numbytes later would leave the array holding the old one.
            tMIVOMEX_UINT16 tmp= new tMIVOMEX_UINT16();
		    numbytes = tmp;
            
            // The first argument, 1000, matches the room left in the native buffer, since data
            // starts at byte 10 and the full size is 1012.
            data = new ArrayTypeVariable<tMIVOMEX_UINT8>(1000,tmp);
        }

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr child0;
            {
                child0 = new IntPtr( native.ToPointer() );
                type.FromNative(child0,fullNativeSize);
            }
            IntPtr child1;
            {
                child1 = new IntPtr( (byte*)native.ToPointer() + 1 );
                access.FromNative(child1,fullNativeSize);
            }
            IntPtr child2;
            {
                // Bytes 2 and 3 are skipped, so the 32-bit address starts on a four-byte boundary
                // at offset 4 and ends at 7.
                child2 = new IntPtr( (byte*)native.ToPointer() + 4 );
                address.FromNative(child2,fullNativeSize);
            }
            IntPtr child3;
            {
                child3 = new IntPtr( (byte*)native.ToPointer() + 8 );
                // The 16-bit count fills offsets 8 and 9, right before the data.
                numbytes.FromNative(child3,fullNativeSize);
            }
            IntPtr child4;
            {
                // Data begins at offset 10. With room for 1000 one-byte items it ends at 1009, so
                // the last two bytes of the 1012-byte size belong to no field.
                child4 = new IntPtr( (byte*)native.ToPointer() + 10 );
                data.FromNative(child4,fullNativeSize);
            }
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr child0;
            {
                child0 = new IntPtr( native.ToPointer() );
                type.ToNative(child0);
            }
            IntPtr child1;
            {
                child1 = new IntPtr( (byte*)native.ToPointer() + 1 );
                access.ToNative(child1);
            }
            IntPtr child2;
            {
                // These offsets must stay identical to those in FromNative, or a buffer written
                // here will not read back the same.
                child2 = new IntPtr( (byte*)native.ToPointer() + 4 );
                address.ToNative(child2);
            }
            IntPtr child3;
            {
                child3 = new IntPtr( (byte*)native.ToPointer() + 8 );
                numbytes.ToNative(child3);
            }
            IntPtr child4;
            {
                child4 = new IntPtr( (byte*)native.ToPointer() + 10 );
                data.ToNative(child4);
            }
        }

        public override int GetNativeSize()
        {
            // The size is 10 header bytes plus 1000 data bytes plus 2 trailing bytes. Keep it in
            // step with the offsets above and the array's capacity.
            return 1012;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            if (!type.LoadFromStringList(strings, index)) return false;
            if (!access.LoadFromStringList(strings, index)) return false;
            if (!address.LoadFromStringList(strings, index)) return false;
            // numbytes is read before data in every format. Because the array holds the same count
            // object, keep this order when adding or moving fields.
            if (!numbytes.LoadFromStringList(strings, index)) return false;
            if ( !data.LoadFromStringList(strings, index)) return false;
            return true;
        }

      
        public override void SaveToStringList(IList<string> strings)
        {
            type.SaveToStringList(strings);
            access.SaveToStringList(strings);
            address.SaveToStringList(strings);
            numbytes.SaveToStringList(strings);
            data.SaveToStringList(strings);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Comparison stops at the first field that differs, and null or another type gives
            // false.
            tMIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD tmp = obj as tMIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD;
            if (tmp == null) return false;

            if ( !type.Equals(tmp.type)) return false;
            if ( !access.Equals(tmp.access)) return false;
            if ( !address.Equals(tmp.address)) return false;
            if ( !numbytes.Equals(tmp.numbytes)) return false;
            if ( !data.Equals(tmp.data)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> child_items = new List<BaseDataItem>();

            child_items.Add(type);
            child_items.Add(access);
            child_items.Add(address);
            child_items.Add(numbytes);
            child_items.Add(data);

            return child_items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!type.LoadFromBinary(stream)) return false;
            if (!access.LoadFromBinary(stream)) return false;
            if (!address.LoadFromBinary(stream)) return false;
            if (!numbytes.LoadFromBinary(stream)) return false;
            if (!data.LoadFromBinary(stream)) return false;
            return true;
        }


        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            type.SaveToBinary(stream);
            access.SaveToBinary(stream);
            address.SaveToBinary(stream);
            numbytes.SaveToBinary(stream);
            data.SaveToBinary(stream);
        }

    };

}
