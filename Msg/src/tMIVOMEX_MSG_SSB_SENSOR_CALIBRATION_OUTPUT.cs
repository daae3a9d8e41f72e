/*
 * Holds a sensor calibration output: a 16-bit descriptor, a sensor id byte, a 32-bit time tag, six
 * double offset values and twenty-four float covariance elements, kept in a 152-byte native block.
 * FromNative and ToNative walk a running offset through the fields, leaving one unused byte after
 * the sensor id. The string and binary paths run the five children back to back. Every method
 * follows the order msgDescriptor, sensorType, timeStamp, CAL_FLD8, CAL_FLD4, and the loaders stop
 * at the first failing child.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("Sensor Calibration Output", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_CALIBRATION_OUTPUT : BaseDataItem {
        [DataItemAttribute("MsgDescriptor", "* Message Descriptor. This field describes the content")]
        public tMIVOMEX_UINT16 msgDescriptor = new tMIVOMEX_UINT16();
        [DataItemAttribute("SensorID", "*  Sensor ID  Identifies the sensor.1 - Accelerometer,2 - Magnetic sensor,")]
        public tMIVOMEX_UINT8 sensorType = new tMIVOMEX_UINT8();
        [DataItemAttribute("TimeTag", "*  This can be Acq Clk *")]
        public tMIVOMEX_UINT32 timeStamp = new tMIVOMEX_UINT32();
        /// <summary>
        /// Six elements taking 48 bytes of the native block, 8 per element, starting at offset 8.
        /// </summary>
        [DataItemAttribute("CAL_FLD8_1", "* Array for Offset value (Double). Default value is 0. *")]
        public ArrayType<tMIVOMEX_DOUBLE> CAL_FLD8 = new ArrayType<tMIVOMEX_DOUBLE>(6);
        /// <summary>
        /// Twenty-four elements starting at offset 56; 152 - 56 leaves 96 bytes, 4 per element.
        /// </summary>
        [DataItemAttribute("CAL_FLD8_2", "* Element of P error covariance matrix (Float). *")]
        public ArrayType<tMIVOMEX_FLOAT> CAL_FLD4 = new ArrayType<tMIVOMEX_FLOAT>(24);
        public tMIVOMEX_MSG_SSB_SENSOR_CALIBRATION_OUTPUT() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            // Each call passes the bytes remaining past the field's offset. For a block exactly
            // GetNativeSize long, CAL_FLD4 is handed 152 - 56 = 96.
            msgDescriptor.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            nativeOffset += 2;
            sensorType.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            // Advances 2 although sensorType is a single byte, leaving byte 3 unused so that
            // timeStamp starts at offset 4.
            nativeOffset += 2;
            timeStamp.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            nativeOffset += 4;
            CAL_FLD8.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            // The offsets so far are 0, 2, 4 and 8. Adding 48 for the six doubles puts CAL_FLD4 at
            // 56, and 56 + 96 equals the 152 from GetNativeSize.
            nativeOffset += 48;
            CAL_FLD4.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            msgDescriptor.ToNative(native + nativeOffset);
            nativeOffset += 2;
            sensorType.ToNative(native + nativeOffset);
            nativeOffset += 2;
            timeStamp.ToNative(native + nativeOffset);
            nativeOffset += 4;
            CAL_FLD8.ToNative(native + nativeOffset);
            nativeOffset += 48;
            CAL_FLD4.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            // Must stay equal to the final offset plus CAL_FLD4's 96 bytes. A new or resized field
            // needs both native methods and this value changed together.
            return 152;
        }
		
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    if (!msgDescriptor.LoadFromStringList(strings, ref index)) { return false; }
            if (!sensorType.LoadFromStringList(strings, ref index)) { return false; }
            if (!timeStamp.LoadFromStringList(strings, ref index)) { return false; }
            if (!CAL_FLD8.LoadFromStringList(strings, ref index)) { return false; }
            if (!CAL_FLD4.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    msgDescriptor.SaveToStringList(strings);
            sensorType.SaveToStringList(strings);
            timeStamp.SaveToStringList(strings);
            CAL_FLD8.SaveToStringList(strings);
            CAL_FLD4.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            var other = obj as tMIVOMEX_MSG_SSB_SENSOR_CALIBRATION_OUTPUT;
            if (other == null) { return false; }
            if (!msgDescriptor.Equals(other.msgDescriptor)) { return false; }
            if (!sensorType.Equals(other.sensorType)) { return false; }
            if (!timeStamp.Equals(other.timeStamp)) { return false; }
            if (!CAL_FLD8.Equals(other.CAL_FLD8)) { return false; }
            if (!CAL_FLD4.Equals(other.CAL_FLD4)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            var result = new List<BaseDataItem>();
            result.Add(msgDescriptor);
            result.Add(sensorType);
            result.Add(timeStamp);
            result.Add(CAL_FLD8);
            result.Add(CAL_FLD4);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    // Binary reading keeps no unused byte after sensorType; the fields follow one another
	    // directly in the stream.
	    if (!msgDescriptor.LoadFromBinary(stream)) { return false; }
            if (!sensorType.LoadFromBinary(stream)) { return false; }
            if (!timeStamp.LoadFromBinary(stream)) { return false; }
            if (!CAL_FLD8.LoadFromBinary(stream)) { return false; }
            if (!CAL_FLD4.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    msgDescriptor.SaveToBinary(stream);
            sensorType.SaveToBinary(stream);
            timeStamp.SaveToBinary(stream);
            CAL_FLD8.SaveToBinary(stream);
            CAL_FLD4.SaveToBinary(stream);
	}	
    }
}
