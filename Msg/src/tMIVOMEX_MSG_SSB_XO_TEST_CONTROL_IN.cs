using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 0169
#pragma warning disable 1591

namespace Msg
{
    /// <summary>
    /// TSX Datapath Control (Frac-N)
    /// </summary>
    [DataItem("TSX Datapath Control (Frac-N)", "")]
    public class tMIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN : BaseDataItem
    {
        /// <summary>
        /// TM Enable/Disable
        /// </summary>
        [DataItem("TM Enable/Disable", "Test Mode Control for MPM")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();

        /// <summary>
        /// FN_NUM Writes Enable
        /// </summary>
        [DataItem("FN_NUM Writes Enable", "")]
        public tMIVOMEX_UINT8 spare1 = new tMIVOMEX_UINT8();

        /// <summary>
        /// Inline Filter Length
        /// </summary>
        [DataItem("Inline Filter Length", "")]
        public tMIVOMEX_UINT16 spare2 = new tMIVOMEX_UINT16();

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN()
        {
        }

        /// <summary>
        /// Load from the FromNative buffer. The FromNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">FromNative buffer pointer</param>
        /// <param name="fullNativeSize">Size of entire packet</param>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Layout is one byte, one byte, then a 16-bit field at offset 2, giving the 4 bytes
            // returned by GetNativeSize.
            IntPtr native_mode = new IntPtr(native.ToPointer());
            mode.FromNative(native_mode, fullNativeSize);

            IntPtr native_spare1 = new IntPtr((byte*)native.ToPointer() + 1);
            spare1.FromNative(native_spare1, fullNativeSize);

            IntPtr native_spare2 = new IntPtr((byte*)native.ToPointer() + 2);
            spare2.FromNative(native_spare2, fullNativeSize);
        }

        /// <summary>
        /// Write to the ToNative buffer. The ToNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">ToNative buffer pointer</param>
        public unsafe override void ToNative(IntPtr native)
        {
            // Offsets mirror FromNative; a change to one side alone breaks the round trip.
            IntPtr native_mode = new IntPtr(native.ToPointer());
            mode.ToNative(native_mode);

            IntPtr native_spare1 = new IntPtr((byte*)native.ToPointer() + 1);
            spare1.ToNative(native_spare1);

            IntPtr native_spare2 = new IntPtr((byte*)native.ToPointer() + 2);
            spare2.ToNative(native_spare2);
        }

        /// <summary>
        /// Return the native struct size
        /// </summary>
        /// <returns>Native struct size</returns>
        public override int GetNativeSize()
        {
            // 1 + 1 + 2 bytes for the three fields above; callers size native buffers from this
            // value.
            return 4;
        }

        /// <summary>
        /// Load from string
        /// </summary>
        /// <param name="strings">String pieces</param>
        /// <param name="index">Index in string array to start parsing</param>
        /// <returns>true if parse succeeded</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
        {
            // Reads three consecutive entries from the shared index in field order and stops at
            // the first failure, so earlier fields may already hold new values.
            if (!mode.LoadFromStringList(strings, index))
                return false;

            if (!spare1.LoadFromStringList(strings, index))
                return false;

            if (!spare2.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        /// <summary>
        /// Save to string
        /// </summary>
        /// <param name="strings">List of strings to insert strings to</param>
        public override void SaveToStringList(IList<String> strings)
        {
            mode.SaveToStringList(strings);
            spare1.SaveToStringList(strings);
            spare2.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares for value equality
        /// </summary>
        /// <param name="obj">The object to do the equality test against</param>
        /// <returns>Returns true if equal</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Non-matching types and null give false rather than an exception.
            tMIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN rhs = obj as tMIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN;
            if (rhs == null)
                return false;

            if (!mode.Equals(rhs.mode))
                return false;

            if (!spare1.Equals(rhs.spare1))
                return false;

            if (!spare2.Equals(rhs.spare2))
                return false;

            return true;
        }

        /// <summary>
        /// Get child items
        /// </summary>
        /// <returns>An IList of the child items (can be empty but not null)</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(mode);
            children.Add(spare1);
            children.Add(spare2);
            return children;
        }

        /// <summary>
        /// Load from binary
        /// </summary>
        /// <param name="stream">Native (little-endian for USB)</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Stream order mode, spare1, spare2 must match SaveToBinary for data to round-trip.
            if (!mode.LoadFromBinary(stream))
                return false;

            if (!spare1.LoadFromBinary(stream))
                return false;

            if (!spare2.LoadFromBinary(stream))
                return false;

            return true;
        }

        /// <summary>
        /// Save to binary
        /// </summary>
        /// <param name="stream">File</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Writes the same order LoadFromBinary expects.
            mode.SaveToBinary(stream);
            spare1.SaveToBinary(stream);
            spare2.SaveToBinary(stream);
        }

    }
}
