/*
 * Holds two unsigned bytes, rate and cksum, and converts them between native memory, string lists,
 * binary streams and child lists, always rate first. The native form is packed: rate is at offset
 * 0 and cksum at offset 1, two bytes in all. tSIRF_MSG_SSB_SET_NMEA_MODE relies on that two-byte
 * size for the ten entries it holds. The load methods return false at the first failing field.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("Switch to NMEA Protocol","")]

    public class tSIRF_MSG_SSB_NMEA_CFG :  BaseDataItem
    {
        [DataItemAttribute("GGA Message","")]

        public tSIRF_UINT8 rate = new tSIRF_UINT8();


        [DataItemAttribute("Checksum","")]

        public tSIRF_UINT8 cksum = new tSIRF_UINT8();



        /// <summary>
        /// Reads rate from byte 0 and cksum from byte 1. Neither field needs padding, because both
        /// are one byte.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            rate.FromNative(native0, fullNativeSize);
        var native1 =new IntPtr((byte*)native.ToPointer()+1);//item
            cksum.FromNative(native1, fullNativeSize);

        }
        
        /// <summary>
        /// Writes the same two bytes at offsets 0 and 1.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            rate.ToNative(native0);
        var native1 =new IntPtr((byte*)native.ToPointer()+1);//item
            cksum.ToNative(native1);

        }


        /// <summary>
        /// Two one-byte fields with no padding give 2. Changing this would shift baud_rate's offset
        /// inside tSIRF_MSG_SSB_SET_NMEA_MODE, which counts on 10 × 2 = 20 bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 2;
        }

        /// <summary>
        /// Both fields advance the same shared index. rate must come first to match
        /// SaveToStringList.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!rate.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!cksum.LoadFromStringList(strings, index))
            {
                return false;
            }

            return true;
        }


        public override void SaveToStringList(IList<string> strings)
        {
            rate.SaveToStringList(strings);
            cksum.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns true only for another tSIRF_MSG_SSB_NMEA_CFG whose rate and cksum both match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_NMEA_CFG l = obj as tSIRF_MSG_SSB_NMEA_CFG;

            if(l==null)
            {
               return false;
            }

            if(!this.rate.Equals(l.rate))
            {
                return false;
            }

            if(!this.cksum.Equals(l.cksum))
            {
                return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> l = new List<BaseDataItem>();
            l.Add(this.rate);
            l.Add(this.cksum);
            return l;
        }

        /// <summary>
        /// Reads rate and then cksum from the stream, and returns false as soon as either fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!this.rate.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.cksum.LoadFromBinary(stream))
            {
                return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.rate.SaveToBinary(stream);
            this.cksum.SaveToBinary(stream);
        }
    };
}
