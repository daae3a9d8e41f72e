/*
 * Holds a twelve-byte record made of a backup week, a time-of-week value and four single-byte
 * reserved fields. It moves that record between native memory, a flat list of strings, a binary
 * stream and a list of child items. Every path visits the six members in the same order: week,
 * time of week, then reserved1 to reserved4. Native copies use fixed byte offsets 0, 4, 8, 9, 10
 * and 11. The string and binary paths instead chain the members one after another, so any
 * reordering must be made in all of them together.
 */
using System;
using System.Collections.Generic;


namespace Msg
{
    [DataItemAttribute("BBRAM_RESTORE _DATA_TERMINATOR", "")]
    public class tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM : BaseDataItem
    {


        
        /// <summary>
        /// Each member is created by its own initializer, so a new instance has no null members and
        /// can be loaded or compared straight away.
        /// </summary>
        [DataItemAttribute("Week", "")]
        public tMIVOMEX_UINT16  week_of_backup  = new tMIVOMEX_UINT16();
        [DataItemAttribute("TOW", "")]
        public tMIVOMEX_UINT32  tow_of_backup  = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserve1", "")]
        public tMIVOMEX_UINT8  reserved1  = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserve2", "")]
        public tMIVOMEX_UINT8  reserved2  = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserve3", "")]
        public tMIVOMEX_UINT8  reserved3  = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserve4", "")]
        public tMIVOMEX_UINT8  reserved4  = new tMIVOMEX_UINT8();



        /// <summary>
        /// Reads each member from its fixed offset within the block at native; no member call here
        /// reads bytes 2 and 3. fullNativeSize is passed unchanged to every member instead of a
        /// size per member.
        /// </summary>
        override unsafe public void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr renamed_padding0 = new IntPtr(native.ToPointer());

            week_of_backup.FromNative(renamed_padding0, fullNativeSize);
            IntPtr renamed_tow_of_backup = new IntPtr((byte*)native.ToPointer() + 4)  ;
            tow_of_backup.FromNative(renamed_tow_of_backup, fullNativeSize);
            IntPtr renamed_reserved1 = new IntPtr((byte*)native.ToPointer() + 8)  ;
            reserved1.FromNative(renamed_reserved1, fullNativeSize);
            IntPtr renamed_reserved2 = new IntPtr((byte*)native.ToPointer() + 9)  ;
            reserved2.FromNative(renamed_reserved2, fullNativeSize);
            IntPtr renamed_reserved3 = new IntPtr((byte*)native.ToPointer() + 10)  ;
            reserved3.FromNative(renamed_reserved3, fullNativeSize);
            IntPtr renamed_reserved4 = new IntPtr((byte*)native.ToPointer() + 11)  ;
            reserved4.FromNative(renamed_reserved4, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, so a block written here and read back there puts
        /// each value in the same member. The caller must supply at least GetNativeSize() bytes,
        /// that is 12, at native.
        /// </summary>
        override unsafe public void ToNative(IntPtr native)
        {
            IntPtr renamed_padding0 = new IntPtr(native.ToPointer());

            week_of_backup.ToNative(renamed_padding0);
            IntPtr renamed_tow_of_backup = new IntPtr((byte*)native.ToPointer() + 4)  ;
            tow_of_backup.ToNative(renamed_tow_of_backup);
            IntPtr renamed_reserved1 = new IntPtr((byte*)native.ToPointer() + 8)  ;
            reserved1.ToNative(renamed_reserved1);
            IntPtr renamed_reserved2 = new IntPtr((byte*)native.ToPointer() + 9)  ;
            reserved2.ToNative(renamed_reserved2);
            IntPtr renamed_reserved3 = new IntPtr((byte*)native.ToPointer() + 10)  ;
            reserved3.ToNative(renamed_reserved3);
            IntPtr renamed_reserved4 = new IntPtr((byte*)native.ToPointer() + 11)  ;
            reserved4.ToNative(renamed_reserved4);
        }

        /// <summary>
        /// Must stay in step with the offsets above: the last member starts at 11, which gives a
        /// total of 12.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }

        /// <summary>
        /// All members share the one index pointer and read in field order, so SaveToStringList
        /// must emit them in this same order. At the first member that fails, this returns false at
        /// once, and the members before it keep their newly loaded values.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (week_of_backup.LoadFromStringList(strings, index) == false) return false;

            if (tow_of_backup.LoadFromStringList(strings, index) == false) return false;

            if (reserved1.LoadFromStringList(strings, index) == false) return false;

            if (reserved2.LoadFromStringList(strings, index) == false) return false;

            if (reserved3.LoadFromStringList(strings, index) == false) return false;

            if (reserved4.LoadFromStringList(strings, index) == false) return false;

            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            week_of_backup.SaveToStringList(strings);
            tow_of_backup.SaveToStringList(strings);
            reserved1.SaveToStringList(strings);
            reserved2.SaveToStringList(strings);
            reserved3.SaveToStringList(strings);
            reserved4.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares member by member in field order and stops at the first mismatch. A null
        /// argument, or an object that is not this type or derived from it, gives false through the
        /// as cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM item = obj as tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM;

            if (item == null) return false;

            if (week_of_backup.Equals(item.week_of_backup) == false) return false;

            if (tow_of_backup.Equals(item.tow_of_backup) == false) return false;

            if (reserved1.Equals(item.reserved1) == false) return false;

            if (reserved2.Equals(item.reserved2) == false) return false;

            if (reserved3.Equals(item.reserved3) == false) return false;

            if (reserved4.Equals(item.reserved4) == false) return false;


            return true;
        }

        /// <summary>
        /// Builds a new list on each call that refers to the live member objects in field order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();

            children.Add(week_of_backup);
            children.Add(tow_of_backup);
            children.Add(reserved1);
            children.Add(reserved2);
            children.Add(reserved3);
            children.Add(reserved4);

            return children;
        }

        /// <summary>
        /// Reads members one after another with no offset gaps of its own, unlike FromNative. It
        /// stops at the first failure and leaves earlier members updated.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (week_of_backup.LoadFromBinary(stream) == false) return false;
            if (tow_of_backup.LoadFromBinary(stream) == false) return false;
            if (reserved1.LoadFromBinary(stream) == false) return false;
            if (reserved2.LoadFromBinary(stream) == false) return false;
            if (reserved3.LoadFromBinary(stream) == false) return false;
            if (reserved4.LoadFromBinary(stream) == false) return false;


            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            week_of_backup.SaveToBinary(stream);
            tow_of_backup.SaveToBinary(stream);
            reserved1.SaveToBinary(stream);
            reserved2.SaveToBinary(stream);
            reserved3.SaveToBinary(stream);
            reserved4.SaveToBinary(stream);
        }
    }
}
