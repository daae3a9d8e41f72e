/*
 * Maps extended-ephemeris and CW configuration records between three forms: a fixed native memory
 * layout, an ordered list of strings, and a binary stream. Each record class reads or writes its
 * fields at hard-coded byte offsets in FromNative and ToNative. It walks the same fields in the
 * same order for the string, binary, equality and child-item paths. Two records hold a union whose
 * active member is chosen by a sibling discriminator passed to the union's constructor, and every
 * method handles the discriminator before the union. Native sizes nest: 92-byte entries fill a
 * 752-byte block, which sits inside a 760-byte wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Msg
{
    /// <summary>
    /// Native layout is a discriminator at offset 0, three padding bytes, then the union at offset
    /// 4; the total of 92 is 4 plus the union's 88.
    /// </summary>
    [DataItemAttribute("", "")]
    public class tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA : BaseDataItem
    {
        /// <summary>
        /// Discriminator for data, whose active member is taken from this item's value.
        /// </summary>
        public tSIRF_INT8 type;

        public tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA_inner data;

        public tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA()
        {
            // type must exist before data is built, because data's constructor takes it as its
            // type provider and resets it to 0, so a fresh record selects compCgeeEphem.
            type = new tSIRF_INT8();
            data = new tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA_inner(type);
        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            type.FromNative(currentPtr, fullNativeSize);

            // Offset 4 rather than 1 because bytes 1 to 3 are padding; ToNative must use the same
            // offset or the two directions disagree.
            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            data.FromNative(currentPtr, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            type.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            data.ToNative(currentPtr);

        }

        public override int GetNativeSize()
        {
            // 4 bytes for type and padding plus 88 for the union.
            return 92;
        }

        /// <summary>
        /// Returns false at the first field that fails to load; fields loaded before the failure
        /// keep their new values.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // type is loaded before data so the union chooses its member from the freshly loaded
            // discriminator.
            if (!type.LoadFromStringList(strings, index))
                return false;
            if (!data.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            type.SaveToStringList(strings);
            data.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or an object of another class gives false; otherwise both fields must compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA item = obj as tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA;
            if (item == null)
                return false;

            return type.Equals(item.type)
             && data.Equals(item.data);
        }

        /// <summary>
        /// Children are listed in field order, the same order the string and binary paths use.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> res = new List<BaseDataItem>();
            res.Add(type);
            res.Add(data);

            return res;
        }

    
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Same discriminator-first order as the string path, so the union reads the member
            // named by the value just read.
            if (!type.LoadFromBinary(stream))
                return false;
            if (!data.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            type.SaveToBinary(stream);
            data.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// Native block of 752 bytes holding week, a mask, eight fixed-size ephemeris entries and an
    /// iono part.
    /// </summary>
    [DataItemAttribute("GNSS Poll Ephemeris Status", "")]
    public class tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_PA : BaseDataItem
    {
        /// <summary>
        /// Two-byte field at offset 0; bytes 2 and 3 are padding before svid_mask at offset 4.
        /// </summary>
        [DataItemAttribute("SVID Mask", "")]
        public tSIRF_UINT16 week = new tSIRF_UINT16();

        public tSIRF_UINT32 svid_mask = new tSIRF_UINT32();

        /// <summary>
        /// Fixed count of 8 entries of 92 native bytes each, spanning offsets 8 through 743.
        /// </summary>
        public ArrayType<tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA> extended_ephemeris_pa = new ArrayType<tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA>(8);

        public tSIRF_MSG_SSB_EXTENDED_IONO extended_iono = new tSIRF_MSG_SSB_EXTENDED_IONO();

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            week.FromNative(currentPtr, fullNativeSize);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            svid_mask.FromNative(currentPtr, fullNativeSize);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
            extended_ephemeris_pa.FromNative(currentPtr, fullNativeSize);

            // 744 = 8 + 8 × 92, the first byte after the array.
            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 744));
            extended_iono.FromNative(currentPtr, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            week.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            svid_mask.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
            extended_ephemeris_pa.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 744));
            extended_iono.ToNative(currentPtr);

        }

        public override int GetNativeSize()
        {
            // 744 plus 8 bytes for extended_iono; this matches the 752 that the union in
            // tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT_inner reports.
            return 752;
        }

        /// <summary>
        /// Loads fields in layout order and stops with false at the first failure, leaving earlier
        /// fields already changed.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!week.LoadFromStringList(strings, index))
                return false;
            if (!svid_mask.LoadFromStringList(strings, index))
                return false;
            if (!extended_ephemeris_pa.LoadFromStringList(strings, index))
                return false;
            if (!extended_iono.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            week.SaveToStringList(strings);
            svid_mask.SaveToStringList(strings);
            extended_ephemeris_pa.SaveToStringList(strings);
            extended_iono.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_PA item = obj as tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_PA;
            if (item == null)
                return false;

            // Equality needs all four fields equal, including each of the eight array entries as
            // compared by ArrayType.
            return week.Equals(item.week)
             && svid_mask.Equals(item.svid_mask)
             && extended_ephemeris_pa.Equals(item.extended_ephemeris_pa)
             && extended_iono.Equals(item.extended_iono);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> res = new List<BaseDataItem>();
            res.Add(week);
            res.Add(svid_mask);
            res.Add(extended_ephemeris_pa);
            res.Add(extended_iono);

            return res;
        }

    
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!week.LoadFromBinary(stream))
                return false;
            if (!svid_mask.LoadFromBinary(stream))
                return false;
            if (!extended_ephemeris_pa.LoadFromBinary(stream))
                return false;
            if (!extended_iono.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            week.SaveToBinary(stream);
            svid_mask.SaveToBinary(stream);
            extended_ephemeris_pa.SaveToBinary(stream);
            extended_iono.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// Union over the PA block and the SEA ephemeris, keyed by the discriminator item given to the
    /// constructor.
    /// </summary>
    [DataItemAttribute("GNSS Poll Ephemeris Status", "")]
    public class tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT_inner : BaseUnionType
    {
        public tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_PA ephDataPA = new tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_PA();
        public tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH ephDataSEA = new tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH();

        public tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT_inner(SimpleDataItem typeProvider)
            : base(typeProvider)
        {
            // Resets the shared discriminator to 0 at construction, so the PA form is active until
            // a loaded value selects another.
            typeProvider.FromDouble(0); 
        }

        public override BaseDataItem GetActiveItem()
        {
            // 0 selects ephDataPA and 1 selects ephDataSEA; any other value throws rather than
            // picking a layout.
            switch (this.TypeValue)
            {
                case (int)(0):
                    return ephDataPA;
                case (int)(1):
                    return ephDataSEA;
                default:
                    throw new InvalidOperationException("Unexpected union TypeValue " + this.TypeValue.ToString());
            }
        }

        public override int GetNativeSize()
        {
            // Fixed at 752, the PA block's native size, whichever member is active.
            return 752;
        }

        public override int[] GetAllowedTypeValues()
        {
            // Must list exactly the values handled in GetActiveItem, or callers would accept a
            // value that then throws.
            return new int[] {
                (int)(0)
,                (int)(1)
                };
        }
    }
    /// <summary>
    /// Native layout: nav_system at 0, the discriminator at 1, two padding bytes, the union at 4,
    /// and reserved at 756, for 760 bytes in all.
    /// </summary>
    [DataItemAttribute("GNSS Poll Ephemeris Status", "")]
    public class tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS", "")]
        public tSIRF_UINT8 nav_system;

        /// <summary>
        /// Discriminator for ssbMsg: 0 selects the PA form and 1 selects the SEA form.
        /// </summary>
        [DataItemAttribute("Week No", "")]
        public tSIRF_UINT8 ee_format_type;

        public tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT_inner ssbMsg;

        public tSIRF_UINT32 reserved;

        public tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT()
        {
            nav_system = new tSIRF_UINT8();
            ee_format_type = new tSIRF_UINT8();
            // ee_format_type must be created first because ssbMsg takes it as its type provider
            // and sets it to 0.
            ssbMsg = new tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT_inner(ee_format_type);
            reserved = new tSIRF_UINT32();
        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            nav_system.FromNative(currentPtr, fullNativeSize);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 1));
            ee_format_type.FromNative(currentPtr, fullNativeSize);

            // Offset 4 skips the two padding bytes after the two single-byte fields.
            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ssbMsg.FromNative(currentPtr, fullNativeSize);

            // 756 = 4 + 752, right after the union.
            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 756));
            reserved.FromNative(currentPtr, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            nav_system.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 1));
            ee_format_type.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ssbMsg.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 756));
            reserved.ToNative(currentPtr);

        }

        public override int GetNativeSize()
        {
            // 756 plus the 4 bytes of reserved.
            return 760;
        }

        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!nav_system.LoadFromStringList(strings, index))
                return false;
            if (!ee_format_type.LoadFromStringList(strings, index))
                return false;
            // ee_format_type was loaded just above, so ssbMsg loads the member named by the new
            // value.
            if (!ssbMsg.LoadFromStringList(strings, index))
                return false;
            if (!reserved.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            ee_format_type.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT item = obj as tSIRF_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT;
            if (item == null)
                return false;

            return nav_system.Equals(item.nav_system)
             && ee_format_type.Equals(item.ee_format_type)
             && ssbMsg.Equals(item.ssbMsg)
             && reserved.Equals(item.reserved);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> res = new List<BaseDataItem>();
            res.Add(nav_system);
            res.Add(ee_format_type);
            res.Add(ssbMsg);
            res.Add(reserved);

            return res;
        }

    
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;
            if (!ee_format_type.LoadFromBinary(stream))
                return false;
            // Follows the string path's order: the discriminator comes off the stream before the
            // union it selects.
            if (!ssbMsg.LoadFromBinary(stream))
                return false;
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ee_format_type.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
    /// <summary>
    /// Single-byte record with no padding; every path touches only confMode.
    /// </summary>
    [DataItemAttribute("CW Controller Input_CONFIG", "")]
    public class tSIRF_MSG_SSB_CW_CONFIG : BaseDataItem
    {
        [DataItemAttribute("CW_CONFIG", "")]
        public tSIRF_UINT8 confMode = new tSIRF_UINT8();

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            confMode.FromNative(currentPtr, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            confMode.ToNative(currentPtr);

        }

        public override int GetNativeSize()
        {
            return 1;
        }

        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!confMode.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            confMode.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_CW_CONFIG item = obj as tSIRF_MSG_SSB_CW_CONFIG;
            if (item == null)
                return false;

            return confMode.Equals(item.confMode);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> res = new List<BaseDataItem>();
            res.Add(confMode);

            return res;
        }

    
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!confMode.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            confMode.SaveToBinary(stream);
        }
    }
}
