/*
 * Maps a fixed 12-byte native record onto managed field objects and converts it to and from raw
 * memory, a string list and a binary stream. The record holds a week value, a time-of-week value
 * and four reserved bytes. Every conversion hands off to the fields' own methods in one fixed
 * order, week first and reserved4 last. The string and binary forms depend on each method keeping
 * that order.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// LayoutKind.Sequential with Pack = 4 describes the native layout, but the offsets in
    /// FromNative and ToNative are hard-coded. Those offsets have to be kept in step with the
    /// layout by hand.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4), DataItem("BBRAM_BACKUP_DATA_TERMINATOR", "")]
    public class tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM : BaseDataItem
    {
        [DataItem("Week", "")]
        public tMIVOMEX_UINT16 week_of_backup = new tMIVOMEX_UINT16();

        [DataItem("TOW", "")]
        public tMIVOMEX_UINT32 tow_of_backup = new tMIVOMEX_UINT32();

        [DataItem("Reserved1", "")]
        public tMIVOMEX_UINT8 reserved1 = new tMIVOMEX_UINT8();

        [DataItem("Reserved2", "")]
        public tMIVOMEX_UINT8 reserved2 = new tMIVOMEX_UINT8();

        [DataItem("Reserved3", "")]
        public tMIVOMEX_UINT8 reserved3 = new tMIVOMEX_UINT8();

        [DataItem("Reserved4", "")]
        public tMIVOMEX_UINT8 reserved4 = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM() { }
        
        /// <summary>
        /// Each offset is computed from the base pointer, not from the previous field's pointer, so
        /// changing one offset does not shift the others. Offsets 2 and 3 belong to no field and
        /// are never read. fullNativeSize is passed unchanged to every field.
        /// </summary>
        public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr ipPtr = new System.IntPtr((native.ToPointer()));
        
            this.week_of_backup.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 4);

            this.tow_of_backup.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 8);

            this.reserved1.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 9);

            this.reserved2.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 10);

            this.reserved3.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 11);

            this.reserved4.FromNative(ipPtr, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets FromNative reads. Offsets 2 and 3 are not written, so
        /// whatever the caller's buffer held there stays.
        /// </summary>
        public unsafe override void ToNative(System.IntPtr native)
        {
            IntPtr ipPtr = new System.IntPtr((native.ToPointer()));

            this.week_of_backup.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 4);

            this.tow_of_backup.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 8);

            this.reserved1.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 9);

            this.reserved2.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 10);

            this.reserved3.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 11);

            this.reserved4.ToNative(ipPtr);
        }

        /// <summary>
        /// Returns the constant 12 rather than summing the fields. That is 2 bytes of week, 2
        /// skipped bytes, 4 bytes of TOW and four 1-byte reserved fields: 2 + 2 + 4 + 4 = 12,
        /// matching the last offset 11 plus one byte.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.week_of_backup.LoadFromStringList(strings, index))
                return false;
            if (!this.tow_of_backup.LoadFromStringList(strings, index))
                return false;
            if (!this.reserved1.LoadFromStringList(strings, index))
                return false;
            if (!this.reserved2.LoadFromStringList(strings, index))
                return false;
            if (!this.reserved3.LoadFromStringList(strings, index))
                return false;
            return this.reserved4.LoadFromStringList(strings, index);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.week_of_backup.SaveToStringList(strings);
            this.tow_of_backup.SaveToStringList(strings);
            this.reserved1.SaveToStringList(strings);
            this.reserved2.SaveToStringList(strings);
            this.reserved3.SaveToStringList(strings);
            this.reserved4.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM msg = obj as tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM;
            if (msg == null) return false;
            if (!this.week_of_backup.Equals(msg.week_of_backup)) return false;
            if (!this.tow_of_backup.Equals(msg.tow_of_backup)) return false;
            if (!this.reserved1.Equals(msg.reserved1)) return false;
            if (!this.reserved2.Equals(msg.reserved2)) return false;
            if (!this.reserved3.Equals(msg.reserved3)) return false;
            return this.reserved4.Equals(msg.reserved4);
        }

        /// <summary>
        /// Builds a new list on each call, but the entries are this message's own field objects.
        /// Changing an item through the list changes the message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.week_of_backup);
            items.Add(this.tow_of_backup);
            items.Add(this.reserved1);
            items.Add(this.reserved2);
            items.Add(this.reserved3);
            items.Add(this.reserved4);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.week_of_backup.LoadFromBinary(stream)) return false;
            if (!this.tow_of_backup.LoadFromBinary(stream)) return false;
            if (!this.reserved1.LoadFromBinary(stream)) return false;
            if (!this.reserved2.LoadFromBinary(stream)) return false;
            if (!this.reserved3.LoadFromBinary(stream)) return false;
            return this.reserved4.LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.week_of_backup.SaveToBinary(stream);
            this.tow_of_backup.SaveToBinary(stream);
            this.reserved1.SaveToBinary(stream);
            this.reserved2.SaveToBinary(stream);
            this.reserved3.SaveToBinary(stream);
            this.reserved4.SaveToBinary(stream);
        }
    }
}
