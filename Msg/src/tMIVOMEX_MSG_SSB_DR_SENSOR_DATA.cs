/*
 * Describes a DR sensor message as a data type, a count of valid data sets, two reserved bytes and
 * up to 11 sensor data sets. It converts the message between native memory, string lists and a
 * binary stream. The count field is the object the data-set array is constructed with. Every path
 * handles the count before the sets. The reserved field is carried through every path, equality
 * included, rather than skipped.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    // DR sensor data
    [DataItemAttribute("DR Sensor Data", "")]
    public class tMIVOMEX_MSG_SSB_DR_SENSOR_DATA : BaseDataItem
    {
        public tMIVOMEX_MSG_SSB_DR_SENSOR_DATA()
        {
            this.sensor_data_type = new tMIVOMEX_UINT8();
            this.num_of_data_sets = new tMIVOMEX_UINT8();
            this.reserved = new tMIVOMEX_UINT16();
            // num_of_data_sets must be assigned before this line, because the array is given
            // whatever that field refers to at this moment. Swapping the two lines would hand the
            // array null.
            this.data_set = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET>(11, this.num_of_data_sets);
        }
        
        // Data type
        [DataItemAttribute("Sensor Data Type", "")]
        public tMIVOMEX_UINT8 sensor_data_type;
        
        /// <summary>
        /// Same object that data_set was constructed with, so the count and the array stay bound to
        /// one instance.
        /// </summary>
        [DataItemAttribute("Number of Valid data sets", "")]
        public tMIVOMEX_UINT8 num_of_data_sets;
        
        // alignment
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT16 reserved;
        
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET> data_set;

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                sensor_data_type.FromNative(ptr, fullNativeSize);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 1);
                num_of_data_sets.FromNative(ptr, fullNativeSize);
            }
            {
                // Reserved fills bytes 2 and 3 so that data_set starts at byte 4.
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
                reserved.FromNative(ptr, fullNativeSize);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                data_set.FromNative(ptr, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                sensor_data_type.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 1);
                num_of_data_sets.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
                reserved.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                data_set.ToNative(ptr);
            }
        }
        
        public override int GetNativeSize()
        {
            // 4 header bytes plus 11 sets of 28 bytes each gives 312, regardless of how many sets
            // the count marks as valid.
            return 4 + 11 * new tMIVOMEX_MSG_SSB_DR_SENSOR_DATA_SET().GetNativeSize();
        }
       
        /// <summary>
        /// Fields are consumed in layout order through the shared index pointer; the first failure
        /// returns false and leaves earlier fields updated.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!sensor_data_type.LoadFromStringList(strings, index)) { return false; }
            if (!num_of_data_sets.LoadFromStringList(strings, index)) { return false; }
            if (!reserved.LoadFromStringList(strings, index)) { return false; }
            if (!data_set.LoadFromStringList(strings, index)) { return false; }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            sensor_data_type.SaveToStringList(strings);
            num_of_data_sets.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
            data_set.SaveToStringList(strings);
        }

        /// <summary>
        /// Reserved is compared too, so two messages that differ only in those bytes are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DR_SENSOR_DATA rval = obj as tMIVOMEX_MSG_SSB_DR_SENSOR_DATA;
            if (rval == null) { return false; }
            if (!sensor_data_type.Equals(rval.sensor_data_type)) { return false; }
            if (!num_of_data_sets.Equals(rval.num_of_data_sets)) { return false; }
            if (!reserved.Equals(rval.reserved)) { return false; }
            if (!data_set.Equals(rval.data_set)) { return false; }
            return true;
        }

        /// <summary>
        /// Lists all four fields, reserved included, in layout order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> rval = new List<BaseDataItem>();
            rval.Add(sensor_data_type);
            rval.Add(num_of_data_sets);
            rval.Add(reserved);
            rval.Add(data_set);
            return rval;
        }

        /// <summary>
        /// Reads in layout order and returns false at the first child that fails.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!sensor_data_type.LoadFromBinary(stream)) { return false; }
            if (!num_of_data_sets.LoadFromBinary(stream)) { return false; }
            if (!reserved.LoadFromBinary(stream)) { return false; }
            if (!data_set.LoadFromBinary(stream)) { return false; }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sensor_data_type.SaveToBinary(stream);
            num_of_data_sets.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
            data_set.SaveToBinary(stream);
        }
    } //tMIVOMEX_MSG_SSB_DR_SENSOR_DATA

}
