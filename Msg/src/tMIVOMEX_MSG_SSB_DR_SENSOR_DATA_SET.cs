/*
 * Holds one data set of the DR sensor message: a 16-bit bitmap, a 32-bit time tag and a fixed
 * array of nine sensor values, taking 28 bytes in native form. Unlike the parent's array, sensor
 * has no count field; its length is the 9 given at construction. Every method walks the three
 * fields in the same order. The parent multiplies this GetNativeSize by 11, so changing it also
 * changes the parent's 312-byte size.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    // Sensor data set
    [DataItemAttribute("DR Sensor Data", "")]
    public class tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET : BaseDataItem
    {
        public tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET()
        {
        }
        
        // bitmap
        [DataItemAttribute("", "// bitmap")]
        public tMIVOMEX_UINT16 valid_data_indication = new tMIVOMEX_UINT16();
        
        // time in [ms]
        [DataItemAttribute("", "// time in [ms]")]
        public tMIVOMEX_UINT32 data_set_time_tag = new tMIVOMEX_UINT32();
        
        /// <summary>
        /// Fixed length of 9 with no separate count, in contrast to the variable arrays that hold
        /// these sets.
        /// </summary>
        public ArrayType<tMIVOMEX_INT16> sensor = new ArrayType<tMIVOMEX_INT16>(9);

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                valid_data_indication.FromNative(ptr, fullNativeSize);
            }
            {
                // The time tag starts at byte 4, not 2, so bytes 2 and 3 after the bitmap are
                // neither read here nor written in ToNative.
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                data_set_time_tag.FromNative(ptr, fullNativeSize);
            }
            {
                // Sensor values begin at byte 8, after the 4-byte time tag.
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 8);
                sensor.FromNative(ptr, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                valid_data_indication.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                data_set_time_tag.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 8);
                sensor.ToNative(ptr);
            }
        }
        
        public override int GetNativeSize()
        {
            // This is a literal not derived from the fields. The offsets 0, 4 and 8 must stay
            // within it, and the parent's total of 4 + 11 × 28 depends on it.
            return 28;
        }
       
        /// <summary>
        /// Reads bitmap, time tag and sensor array through the shared index pointer and returns
        /// false at the first failure.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!valid_data_indication.LoadFromStringList(strings, index)) { return false; }
            if (!data_set_time_tag.LoadFromStringList(strings, index)) { return false; }
            if (!sensor.LoadFromStringList(strings, index)) { return false; }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            valid_data_indication.SaveToStringList(strings);
            data_set_time_tag.SaveToStringList(strings);
            sensor.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or a different type gives false through the as-cast; otherwise all three fields,
        /// including the whole sensor array, must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET rval = obj as tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET;
            if (rval == null) { return false; }
            if (!valid_data_indication.Equals(rval.valid_data_indication)) { return false; }
            if (!data_set_time_tag.Equals(rval.data_set_time_tag)) { return false; }
            if (!sensor.Equals(rval.sensor)) { return false; }
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> rval = new List<BaseDataItem>();
            rval.Add(valid_data_indication);
            rval.Add(data_set_time_tag);
            rval.Add(sensor);
            return rval;
        }

        /// <summary>
        /// Reads the fields in layout order and stops with false at the first child that fails.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!valid_data_indication.LoadFromBinary(stream)) { return false; }
            if (!data_set_time_tag.LoadFromBinary(stream)) { return false; }
            if (!sensor.LoadFromBinary(stream)) { return false; }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            valid_data_indication.SaveToBinary(stream);
            data_set_time_tag.SaveToBinary(stream);
            sensor.SaveToBinary(stream);
        }
    } //tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET

}
