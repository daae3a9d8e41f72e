using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 0169
#pragma warning disable 1591

namespace Msg
{
    /// <summary>
    /// Poll Clock Status
    /// </summary>
    [DataItem("Poll Clock Status", "")]
    public class tMIVOMEX_MSG_SSB_POLL_CLOCK_STATUS : BaseDataItem
    {
        /// <summary>
        /// Control
        /// </summary>
        [DataItem("Control", "ignored")]
        public tMIVOMEX_UINT8 @reserved = new tMIVOMEX_UINT8();

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_POLL_CLOCK_STATUS()
        {
        }

        /// <summary>
        /// Load from the FromNative buffer. The FromNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">FromNative buffer pointer</param>
        /// <param name="fullNativeSize">Size of entire packet</param>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            // The single field sits at offset 0, so the native layout is exactly one byte and
            // matches the size of 1 returned below.
            IntPtr native_reserved = new IntPtr(native.ToPointer());
            @reserved.FromNative(native_reserved, fullNativeSize);
        }

        /// <summary>
        /// Write to the ToNative buffer. The ToNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">ToNative buffer pointer</param>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native_reserved = new IntPtr(native.ToPointer());
            @reserved.ToNative(native_reserved);
        }

        /// <summary>
        /// Return the native struct size
        /// </summary>
        /// <returns>Native struct size</returns>
        public override int GetNativeSize()
        {
            // Must equal the sum of the field layouts read and written above; callers size native
            // buffers from this value, so a larger field here would overrun them.
            return 1;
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
            // The shared index pointer is advanced by the field, so the next message or field in
            // the same list resumes where this one stopped.
            if (!@reserved.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Save to string
        /// </summary>
        /// <param name="strings">List of strings to insert strings to</param>
        public override void SaveToStringList(IList<String> strings)
        {
            @reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares for value equality
        /// </summary>
        /// <param name="obj">The object to do the equality test against</param>
        /// <returns>Returns true if equal</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_POLL_CLOCK_STATUS rhs = obj as tMIVOMEX_MSG_SSB_POLL_CLOCK_STATUS;
            if (rhs == null)
                return false;

            // Equality rests on the one field, so two polls compare equal exactly when their
            // control bytes match.
            if (!@reserved.Equals(rhs.@reserved))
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
            // The list holds the live field object, not a copy, so edits through it change this
            // message.
            children.Add(@reserved);
            return children;
        }

        /// <summary>
        /// Load from binary
        /// </summary>
        /// <param name="stream">Native (little-endian for USB)</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // A failed field read returns false at once and leaves the stream position wherever
            // the field stopped.
            if (!@reserved.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Save to binary
        /// </summary>
        /// <param name="stream">File</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The binary form writes the same single field as the native form; keep both in step
            // if a field is added.
            @reserved.SaveToBinary(stream);
        }

    }
}
