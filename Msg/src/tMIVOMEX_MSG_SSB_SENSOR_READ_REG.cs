/*
 * Holds how a sensor's data register is read: a read method byte and the register address, one
 * tMIVOMEX_UINT8 each. It copies them between a 2-byte native buffer, a binary stream and a string
 * list. readOprMethod always comes first at offset 0 and dataReadReg second at offset 1, and
 * GetChildItems and Equals keep the same order, so saved data loads back field for field.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Sensor Control Configuration", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_READ_REG : BaseDataItem
    {
        [DataItem("READ_OPR_REG1_SEN", "* Read operation method: 0- read only, others- write with repeated start read *")]
        public tMIVOMEX_UINT8 readOprMethod = new tMIVOMEX_UINT8();
        [DataItem("SENS_DATA_READ_ADD", "* Register address from where to read the sensor data *")]
        public tMIVOMEX_UINT8 dataReadReg = new tMIVOMEX_UINT8();

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr destination = new IntPtr(native.ToPointer());
            this.readOprMethod.FromNative(destination, fullNativeSize);
            // dataReadReg is the second byte, and fullNativeSize goes through untouched to both
            // fields.
            IntPtr dataReadRegPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.dataReadReg.FromNative(dataReadRegPtr, fullNativeSize);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.readOprMethod);
            list.Add(this.dataReadReg);
            return list;
        }

        public override int GetNativeSize()
        {
            // The sum of two one-byte fields. It must stay in step with the +1 offset in
            // FromNative and ToNative.
            return 2;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // On false, dataReadReg is left as it was because the second load is never attempted.
            if (!this.readOprMethod.LoadFromBinary(stream))
            {
                return false;
            }
            return this.dataReadReg.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Passing the same index pointer to both calls makes dataReadReg pick up where
            // readOprMethod finishes in the list.
            if (!this.readOprMethod.LoadFromStringList(strings, index))
            {
                return false;
            }
            return this.dataReadReg.LoadFromStringList(strings, index);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Keep this order identical to LoadFromBinary, or saved data would load into the wrong
            // fields.
            this.readOprMethod.SaveToBinary(stream);
            this.dataReadReg.SaveToBinary(stream);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.readOprMethod.SaveToStringList(strings);
            this.dataReadReg.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr destination = new IntPtr(native.ToPointer());
            this.readOprMethod.ToNative(destination);
            IntPtr dataReadRegPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.dataReadReg.ToNative(dataReadRegPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument or a different type yields false. Otherwise both bytes must compare
            // equal.
            tMIVOMEX_MSG_SSB_SENSOR_READ_REG rhs = obj as tMIVOMEX_MSG_SSB_SENSOR_READ_REG;
            if (rhs == null)
            {
                return false;
            }
            if (!this.readOprMethod.Equals(rhs.readOprMethod))
            {
                return false;
            }
            if (!this.dataReadReg.Equals(rhs.dataReadReg))
            {
                return false;
            }
            return true;
        }
    }
}
