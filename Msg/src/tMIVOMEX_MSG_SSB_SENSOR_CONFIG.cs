/*
 * Holds a sensor control configuration and moves it between a 540-byte native block, string lists
 * and binary streams. The configuration has a sensor count, an I2C speed, up to four sensor
 * entries, a processing rate, and per-sensor scale and zero-point values. Both arrays are built on
 * the same numSensors instance, so a count loaded there is seen by both through that shared
 * reference. Every method walks the five fields in declaration order, which keeps text and binary
 * output in the sequence that loading expects.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("Sensor Control Configuration", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_CONFIG : BaseDataItem
    {
        [DataItem("NUM_SENS", "* Number of sensors, range: 0 - 4 *")]
        public tMIVOMEX_UINT8 numSensors;
        [DataItem("I2C_SPEED_SET", @"* I2C bus speed setting: 0: Low, 1: Standard, 2: Fast, 3: Fast plus, 4: High *")]
        public tMIVOMEX_UINT8 i2cSpeed;
        [DataItem("", @"* Pointers to sensors *")]
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR> Sensors;
        [DataItem("SEN_DATA_PROC_RATE", "* Sensor Data Processing Rate: set default to 1 Hz*")]
        public tMIVOMEX_UINT8 processingRate;
        /// <summary>
        /// Unlike the other fields, this one has no DataItem attribute, but it is loaded, saved,
        /// compared and listed as a child just like them.
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SCALE_ZERO_POINT> sensorScaleZeroPointVal;

        public tMIVOMEX_MSG_SSB_SENSOR_CONFIG() 
        { 
            // numSensors must be created before the two arrays because both take it as a
            // constructor argument; moving these lines below the arrays would hand them a null
            // reference.
            numSensors = new tMIVOMEX_UINT8();
            i2cSpeed = new tMIVOMEX_UINT8();
            Sensors = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR>(4, numSensors);
            processingRate = new tMIVOMEX_UINT8();
            sensorScaleZeroPointVal = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_SCALE_ZERO_POINT>(4, numSensors);
				
        }

        /// <summary>
        /// Offsets are as follows: numSensors at 0, i2cSpeed at 1, and Sensors from 2 up to 522,
        /// which is 520 bytes for four entries. processingRate sits at 522, byte 523 is left
        /// untouched, and the zero-point array runs from 524 to the 540 bytes that GetNativeSize
        /// reports, which is 16 bytes.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            numSensors.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            i2cSpeed.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 1), fullNativeSize);
            Sensors.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 2), fullNativeSize);
            processingRate.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 522), fullNativeSize);
            sensorScaleZeroPointVal.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 524), fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, so a layout change to one must be mirrored in the
        /// other and in GetNativeSize.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            numSensors.ToNative(new IntPtr(native.ToPointer()));
            i2cSpeed.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 1));
            Sensors.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 2));
            processingRate.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 522));
            sensorScaleZeroPointVal.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 524));
        }

        public override Int32 GetNativeSize()
        {
            return 540;
        }


        /// <summary>
        /// numSensors is read before both arrays, so the arrays see the loaded count through their
        /// shared reference. Stopping at the first false leaves the earlier fields already changed.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref Int32 index)
        {
            if (numSensors.LoadFromStringList(strings, ref index) == false)
                return false;
            if (i2cSpeed.LoadFromStringList(strings, ref index) == false)
                return false;
            if (Sensors.LoadFromStringList(strings, ref index) == false)
                return false;
            if (processingRate.LoadFromStringList(strings, ref index) == false)
                return false;
            if (sensorScaleZeroPointVal.LoadFromStringList(strings, ref index) == false)
                return false;

            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            numSensors.SaveToStringList(strings);
            i2cSpeed.SaveToStringList(strings);
            Sensors.SaveToStringList(strings);
            processingRate.SaveToStringList(strings);
            sensorScaleZeroPointVal.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SENSOR_CONFIG inst = obj as tMIVOMEX_MSG_SSB_SENSOR_CONFIG;
            if (inst == null)
                return false;
            if (numSensors.Equals(inst.numSensors) == false)
                return false;
            if (i2cSpeed.Equals(inst.i2cSpeed) == false)
                return false;
            if (Sensors.Equals(inst.Sensors) == false)
                return false;
            if (processingRate.Equals(inst.processingRate) == false)
                return false;
            if (sensorScaleZeroPointVal.Equals(inst.sensorScaleZeroPointVal) == false)
                return false;

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(numSensors);
            children.Add(i2cSpeed);
            children.Add(Sensors);
            children.Add(processingRate);
            children.Add(sensorScaleZeroPointVal);
            return children;
        }

        /// <summary>
        /// Reads in the same order that SaveToBinary writes, so a stream written by SaveToBinary
        /// lines up field for field.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (numSensors.LoadFromBinary(stream) == false)
                return false;
            if (i2cSpeed.LoadFromBinary(stream) == false)
                return false;
            if (Sensors.LoadFromBinary(stream) == false)
                return false;
            if (processingRate.LoadFromBinary(stream) == false)
                return false;
            if (sensorScaleZeroPointVal.LoadFromBinary(stream) == false)
                return false;

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            numSensors.SaveToBinary(stream);
            i2cSpeed.SaveToBinary(stream);
            Sensors.SaveToBinary(stream);
            processingRate.SaveToBinary(stream);
            sensorScaleZeroPointVal.SaveToBinary(stream);
        }
    }
}
