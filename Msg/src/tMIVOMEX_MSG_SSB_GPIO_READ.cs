/*
 * Carries one 16-bit GPIO state value and moves it between a native buffer, a string list and a
 * binary stream. With a single field, every conversion hands off to gpio_state at offset 0, and
 * GetNativeSize reports 2 bytes, the width of that one field.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("DR GPIO State", "")]
    public class tMIVOMEX_MSG_SSB_GPIO_READ : BaseDataItem
    {
        [DataItemAttribute("GPIO State", "Read state of all GPIOs (bit 0 = GPIO 0,")]
        public tMIVOMEX_UINT16 gpio_state = new tMIVOMEX_UINT16();

        public tMIVOMEX_MSG_SSB_GPIO_READ()
        {
        }

        /// <summary>
        /// The whole buffer size goes on to the single field unchanged.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pGpio_state = new IntPtr(native.ToPointer());
            gpio_state.FromNative(pGpio_state, fullNativeSize);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pGpio_state = new IntPtr(native.ToPointer());
            gpio_state.ToNative(pGpio_state);
        }

        /// <summary>
        /// 2 bytes for the single 16-bit field. A buffer passed to ToNative needs at least this
        /// much room.
        /// </summary>
        public override int GetNativeSize()
        {
            return 2;
        }

        /// <summary>
        /// Returns false only when the field's own load fails. The index pointer is handed straight
        /// to it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!gpio_state.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            gpio_state.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or a different type gives false; otherwise the result is just the comparison of the
        /// one field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GPIO_READ other = obj as tMIVOMEX_MSG_SSB_GPIO_READ;
            if (other == null)
                return false;
            if (!gpio_state.Equals(other.gpio_state))
                return false;
            return true;
        }

        /// <summary>
        /// A new one-item list on each call.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(gpio_state);
            return list;
        }

        /// <summary>
        /// Succeeds exactly when the single field loads from the stream.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!gpio_state.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            gpio_state.SaveToBinary(stream);
        }
    }
}
