/*
 * Holds a mode byte, a fixed array of ten tSIRF_MSG_SSB_NMEA_CFG entries and a 16-bit baud_rate.
 * Every conversion handles them in that order, whether to native memory, strings, a binary stream
 * or child items. The array is passed on as one unit each time. In native form, mode is at offset
 * 0 and the array covers bytes 1 to 20 (ten 2-byte entries). Byte 21 is unused, and baud_rate
 * fills bytes 22 and 23, so the record is 24 bytes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("Switch to NMEA Protocol","")]

    public class tSIRF_MSG_SSB_SET_NMEA_MODE :  BaseDataItem
    {
        [DataItemAttribute("Mode","")]

        public tSIRF_UINT8 mode = new tSIRF_UINT8();


        /// <summary>
        /// The element count is fixed at 10. Together with the 2-byte element size, it fixes both
        /// baud_rate's offset and the total size below.
        /// </summary>
        public ArrayType<tSIRF_MSG_SSB_NMEA_CFG> nmea_cfg=new ArrayType<tSIRF_MSG_SSB_NMEA_CFG>(10);


        [DataItemAttribute("GLL Message","")]

        public tSIRF_UINT16 baud_rate = new tSIRF_UINT16();



        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            mode.FromNative(native0, fullNativeSize);
        // The array begins directly after the one-byte mode, with no padding, because its elements
        // are made of single bytes.
        var native1 =new IntPtr((byte*)native.ToPointer()+1);//array
        nmea_cfg.FromNative(native1,fullNativeSize);
        // The array ends at 1 + 10 × 2 = 21. Byte 21 is skipped so that baud_rate starts at the
        // even offset 22.
        var native2 =new IntPtr((byte*)native.ToPointer()+22);//item
            baud_rate.FromNative(native2, fullNativeSize);

        }
        
        /// <summary>
        /// Writes with the offsets FromNative uses. Byte 21 is not written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            mode.ToNative(native0);
        var native1 =new IntPtr((byte*)native.ToPointer()+1);//array
        nmea_cfg.ToNative( native1);
        var native2 =new IntPtr((byte*)native.ToPointer()+22);//item
            baud_rate.ToNative(native2);

        }


        /// <summary>
        /// baud_rate's offset 22 plus its 2 bytes gives 24.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24;
        }

        /// <summary>
        /// mode, the whole array, and then baud_rate read in turn from the shared index. This must
        /// mirror SaveToStringList.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!mode.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!nmea_cfg.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!baud_rate.LoadFromStringList(strings, index))
            {
                return false;
            }

            return true;
        }


        public override void SaveToStringList(IList<string> strings)
        {
            mode.SaveToStringList(strings);
            nmea_cfg.SaveToStringList(strings);
            baud_rate.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or another type. The array comparison is left to ArrayType's own
        /// Equals.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_SET_NMEA_MODE l = obj as tSIRF_MSG_SSB_SET_NMEA_MODE;

            if(l==null)
            {
               return false;
            }

            if(!this.mode.Equals(l.mode))
            {
                return false;
            }

            if(!this.nmea_cfg.Equals(l.nmea_cfg))
            {
                return false;
            }

            if(!this.baud_rate.Equals(l.baud_rate))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The array is added as a single child, not as its ten separate entries.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> l = new List<BaseDataItem>();
            l.Add(this.mode);
            l.Add(this.nmea_cfg);
            l.Add(this.baud_rate);
            return l;
        }

        /// <summary>
        /// Reads in the order SaveToBinary writes, and returns false at the first failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!this.mode.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.nmea_cfg.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.baud_rate.LoadFromBinary(stream))
            {
                return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.mode.SaveToBinary(stream);
            this.nmea_cfg.SaveToBinary(stream);
            this.baud_rate.SaveToBinary(stream);
        }
    };
}
