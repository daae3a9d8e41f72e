using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 0169
#pragma warning disable 1591

namespace Msg
{
    /// <summary>
    /// Power Mask
    /// </summary>
    [DataItem("Power Mask", "")]
    public class tMIVOMEX_MSG_SSB_SET_POWER_MASK : BaseDataItem
    {
        /// <summary>
        /// Tracking Mask
        /// </summary>
        [DataItem("Tracking Mask", "20 to 50 dBHz, def 28")]
        public tMIVOMEX_UINT8 trk = new tMIVOMEX_UINT8();

        /// <summary>
        /// Navigation Mask
        /// </summary>
        [DataItem("Navigation Mask", "20 to 50 dBHz, def 30")]
        public tMIVOMEX_UINT8 nav = new tMIVOMEX_UINT8();

        /// <summary>
        /// Constructor
        /// </summary>
        public tMIVOMEX_MSG_SSB_SET_POWER_MASK()
        {
        }

        /// <summary>
        /// Load from the FromNative buffer. The FromNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">FromNative buffer pointer</param>
        /// <param name="fullNativeSize">Size of entire packet</param>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            // trk at offset 0 and nav at offset 1, two packed bytes that match the size of 2
            // below.
            IntPtr native_trk = new IntPtr(native.ToPointer());
            trk.FromNative(native_trk, fullNativeSize);

            // The native pointer moves by one byte because trk is a single byte; widening trk
            // would shift nav.
            IntPtr native_nav = new IntPtr((byte*)native.ToPointer() + 1);
            nav.FromNative(native_nav, fullNativeSize);
        }

        /// <summary>
        /// Write to the ToNative buffer. The ToNative buffer is formatted as a native struct
        /// </summary>
        /// <param name="native">ToNative buffer pointer</param>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native_trk = new IntPtr(native.ToPointer());
            trk.ToNative(native_trk);

            IntPtr native_nav = new IntPtr((byte*)native.ToPointer() + 1);
            nav.ToNative(native_nav);
        }

        /// <summary>
        /// Return the native struct size
        /// </summary>
        /// <returns>Native struct size</returns>
        public override int GetNativeSize()
        {
            // One byte per mask; callers size native buffers from this value.
            return 2;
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
            // Values are taken as given, so nothing here checks the 20 to 50 dBHz range in the
            // descriptions; trk is read before nav, matching the save order.
            if (!trk.LoadFromStringList(strings, index))
                return false;

            if (!nav.LoadFromStringList(strings, index))
                return false;

            return true;
        }

        /// <summary>
        /// Save to string
        /// </summary>
        /// <param name="strings">List of strings to insert strings to</param>
        public override void SaveToStringList(IList<String> strings)
        {
            trk.SaveToStringList(strings);
            nav.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares for value equality
        /// </summary>
        /// <param name="obj">The object to do the equality test against</param>
        /// <returns>Returns true if equal</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null or a different message type yields false instead of throwing.
            tMIVOMEX_MSG_SSB_SET_POWER_MASK rhs = obj as tMIVOMEX_MSG_SSB_SET_POWER_MASK;
            if (rhs == null)
                return false;

            if (!trk.Equals(rhs.trk))
                return false;

            if (!nav.Equals(rhs.nav))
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
            children.Add(trk);
            children.Add(nav);
            return children;
        }

        /// <summary>
        /// Load from binary
        /// </summary>
        /// <param name="stream">Native (little-endian for USB)</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads trk then nav, the order SaveToBinary writes, and returns false at the first
            // field that fails.
            if (!trk.LoadFromBinary(stream))
                return false;

            if (!nav.LoadFromBinary(stream))
                return false;

            return true;
        }

        /// <summary>
        /// Save to binary
        /// </summary>
        /// <param name="stream">File</param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            trk.SaveToBinary(stream);
            nav.SaveToBinary(stream);
        }

    }
}
