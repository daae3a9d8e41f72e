/*
 * Maps packed native byte blocks to and from data-item objects for five record layouts: a 16-byte
 * set of four 32-bit values, a 76-byte block of one byte plus 75 bytes, a 1904-byte list of 25
 * such blocks, an 8-byte geofence record and an 84-byte header with ten slots for those records.
 * Every class walks its child fields in one fixed order. That order drives native copying,
 * string-list and binary loading and saving, equality and the child list, so the paths stay in
 * step only if they are edited together. Native copies place each child at a hard-coded byte
 * offset with no padding, and GetNativeSize returns the sum of those spans. Loads stop at the
 * first child that reports failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;


namespace Msg
{
    /// <summary>
    /// Four unsigned 32-bit values packed back to back with no padding, giving a 16-byte native
    /// image.
    /// </summary>
    [DataItemAttribute("Code Load Status", "")]
    public class tMIVOMEX_MSG_SSB_TRACKER_LOADER_STATE :BaseDataItem
    {
        [DataItemAttribute("Load State", "")]
        public tMIVOMEX_UINT32 loader_state = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT32 percentage_loaded = new tMIVOMEX_UINT32();
        [DataItemAttribute("Load Error", "")]
        public tMIVOMEX_UINT32 loader_error = new tMIVOMEX_UINT32();
        [DataItemAttribute("Time Tag", "")]
        public tMIVOMEX_UINT32 time_tag = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_TRACKER_LOADER_STATE()
        {
        }

        /// <summary>
        /// Reads each field from its fixed offset: 0, 4, 8 and 12, each four bytes wide.
        /// fullNativeSize is passed through unchanged to every child rather than narrowed to that
        /// child's own span.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                loader_state.FromNative(p0, fullNativeSize);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 4);
                percentage_loaded.FromNative(p1, fullNativeSize);
                IntPtr p2 = new IntPtr(((byte*)native.ToPointer()) + 8);
                loader_error.FromNative(p2, fullNativeSize);
                IntPtr p3 = new IntPtr(((byte*)native.ToPointer()) + 12);
                time_tag.FromNative(p3, fullNativeSize);
        }

        /// <summary>
        /// Writes the fields at the same offsets FromNative reads, so the buffer at native must
        /// hold at least GetNativeSize bytes. Moving a field here without moving it in FromNative
        /// breaks the round trip.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                loader_state.ToNative(p0);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 4);
                percentage_loaded.ToNative(p1);
                IntPtr p2 = new IntPtr(((byte*)native.ToPointer()) + 8);
                loader_error.ToNative(p2);
                IntPtr p3 = new IntPtr(((byte*)native.ToPointer()) + 12);
                time_tag.ToNative(p3);
        }

        /// <summary>
        /// Sum of the four 4-byte fields: 4 × 4 = 16. Nothing derives this from the offsets, so it
        /// must be changed by hand whenever a field is added or resized.
        /// </summary>
        public override int GetNativeSize()
        {
            return 16;
        }

        /// <summary>
        /// Each child receives the same index pointer in field order, so this order has to match
        /// SaveToStringList. On the first failure the method returns false at once. Fields loaded
        /// before that point keep their new values, and later ones keep their old ones.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!loader_state.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!percentage_loaded.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!loader_error.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!time_tag.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Emits the four fields in the order LoadFromStringList consumes them.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            loader_state.SaveToStringList(strings);
            percentage_loaded.SaveToStringList(strings);
            loader_error.SaveToStringList(strings);
            time_tag.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares field by field in declaration order. Null or an object that is not of this type
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_TRACKER_LOADER_STATE other = obj as tMIVOMEX_MSG_SSB_TRACKER_LOADER_STATE;
            if (other == null)
            {
                return false;
            }
            if (!loader_state.Equals(other.loader_state))
            {
                return false;
            }
            if (!percentage_loaded.Equals(other.percentage_loaded))
            {
                return false;
            }
            if (!loader_error.Equals(other.loader_error))
            {
                return false;
            }
            if (!time_tag.Equals(other.time_tag))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a new list on each call, in the same field order as the serialisation methods,
        /// holding the field objects themselves.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(loader_state);
            list.Add(percentage_loaded);
            list.Add(loader_error);
            list.Add(time_tag);
            return list;
        }

        /// <summary>
        /// Stream counterpart of LoadFromStringList, with the same order and the same
        /// stop-at-first-failure rule, so a short stream can leave the object partly updated.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!loader_state.LoadFromBinary(stream))
            {
                return false;
            }
            if (!percentage_loaded.LoadFromBinary(stream))
            {
                return false;
            }
            if (!loader_error.LoadFromBinary(stream))
            {
                return false;
            }
            if (!time_tag.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes in the order LoadFromBinary reads; no success flag is returned.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            loader_state.SaveToBinary(stream);
            percentage_loaded.SaveToBinary(stream);
            loader_error.SaveToBinary(stream);
            time_tag.SaveToBinary(stream);
        }
        
    }
    
    /// <summary>
    /// A one-byte frame number followed by a fixed 75-byte block, 76 bytes in all with no padding.
    /// </summary>
    [DataItemAttribute("Nav Subframe 4_5 Aiding Response Message -TBD", "")]
    public class tMIVOMEX_MSG_SSB_NAV_SF_45 :BaseDataItem
    {
        [DataItemAttribute("1st FRAME_NUM", "frame number for which the data in SUBF_4_5 is valid for")]
        public tMIVOMEX_UINT8 frame_num = new tMIVOMEX_UINT8();
        /// <summary>
        /// 75 bytes hold the 600 bits the description names: 75 × 8 = 600.
        /// </summary>
        [DataItemAttribute("1st SUBF_4_5 1st", "Subframe 4 and 5 , 600 bits")]
        public ArrayType<tMIVOMEX_UINT8> SF45 = new ArrayType<tMIVOMEX_UINT8>(75);

        public tMIVOMEX_MSG_SSB_NAV_SF_45()
        {
        }

        /// <summary>
        /// The array starts at offset 1, directly after the single-byte frame number, so it is not
        /// aligned to any wider boundary.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                frame_num.FromNative(p0, fullNativeSize);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 1);
                SF45.FromNative(p1, fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                frame_num.ToNative(p0);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 1);
                SF45.ToNative(p1);
        }

        /// <summary>
        /// 1 byte of frame number plus 75 array bytes gives 76. The response type below uses this
        /// as its element stride.
        /// </summary>
        public override int GetNativeSize()
        {
            return 76;
        }

        /// <summary>
        /// The frame number is consumed first, then the array's entries, through one shared index
        /// pointer. A failure in the array returns false without undoing the frame number already
        /// read.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!frame_num.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!SF45.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            frame_num.SaveToStringList(strings);
            SF45.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Returns false for null or a non-matching type; otherwise it compares the frame number,
        /// then the array.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_NAV_SF_45 other = obj as tMIVOMEX_MSG_SSB_NAV_SF_45;
            if (other == null)
            {
                return false;
            }
            if (!frame_num.Equals(other.frame_num))
            {
                return false;
            }
            if (!SF45.Equals(other.SF45))
            {
                return false;
            }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(frame_num);
            list.Add(SF45);
            return list;
        }

        /// <summary>
        /// Same order and early-exit rule as the string path: frame number first, then the 75-byte
        /// array.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!frame_num.LoadFromBinary(stream))
            {
                return false;
            }
            if (!SF45.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes the frame number before the array, matching LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            frame_num.SaveToBinary(stream);
            SF45.SaveToBinary(stream);
        }
        
    }
    
    /// <summary>
    /// A 32-bit value followed by 25 fixed entries of the 76-byte record above.
    /// </summary>
    [DataItemAttribute("Nav Subframe 4_5 Aiding Response Message -TBD", "")]
    public class tMIVOMEX_MSG_SSB_NAV_SF_45_RSP :BaseDataItem
    {
        [DataItemAttribute("SAT_LIST", "Satellite List")]
        public tMIVOMEX_UINT32 sv_list = new tMIVOMEX_UINT32();
        /// <summary>
        /// Always 25 entries of tMIVOMEX_MSG_SSB_NAV_SF_45, whatever sv_list holds.
        /// </summary>
        public ArrayType<tMIVOMEX_MSG_SSB_NAV_SF_45> sf45 = new ArrayType<tMIVOMEX_MSG_SSB_NAV_SF_45>(25);

        public tMIVOMEX_MSG_SSB_NAV_SF_45_RSP()
        {
        }

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                sv_list.FromNative(p0, fullNativeSize);
                // Entries start right after the 32-bit sv_list. They are laid out back to back at
                // a 76-byte stride, so any change to the size of tMIVOMEX_MSG_SSB_NAV_SF_45
                // changes this total as well.
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 4);
                sf45.FromNative(p1, fullNativeSize);
        }

        /// <summary>
        /// Mirrors FromNative: sv_list at offset 0, then the 25 entries written from offset 4
        /// through offset 1903.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                sv_list.ToNative(p0);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 4);
                sf45.ToNative(p1);
        }

        /// <summary>
        /// 4 bytes for sv_list plus 25 × 76 = 1900 bytes of entries gives 1904. A change to the
        /// element size or count must be reflected here.
        /// </summary>
        public override int GetNativeSize()
        {
            return 1904;
        }

        /// <summary>
        /// sv_list is read first and then the array, in the order SaveToStringList writes them.
        /// Nothing here links how many entries are read to the value sv_list holds.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!sv_list.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!sf45.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            sv_list.SaveToStringList(strings);
            sf45.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares sv_list, then the whole array, so two responses with the same sv_list still
        /// differ if any one entry differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_NAV_SF_45_RSP other = obj as tMIVOMEX_MSG_SSB_NAV_SF_45_RSP;
            if (other == null)
            {
                return false;
            }
            if (!sv_list.Equals(other.sv_list))
            {
                return false;
            }
            if (!sf45.Equals(other.sf45))
            {
                return false;
            }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(sv_list);
            list.Add(sf45);
            return list;
        }

        /// <summary>
        /// Binary load in the same order as the string path. A failure inside the array returns
        /// false after sv_list has already been replaced.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!sv_list.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sf45.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes sv_list before the array, matching LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sv_list.SaveToBinary(stream);
            sf45.SaveToBinary(stream);
        }
        
    }
    
    /// <summary>
    /// One 8-byte geofence alert record. It is used as the element of the variable array in
    /// tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_RSP.
    /// </summary>
    [DataItemAttribute("Geofence Alert Response Message", "")]
    public class tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_REC_RSP :BaseDataItem
    {
        [DataItemAttribute("Alert Condition", "* Geo-fence ID")]
        public tMIVOMEX_UINT16 geofenceID = new tMIVOMEX_UINT16();
        [DataItemAttribute("Reserved", "Alert Condition, Bit Mapped.")]
        public tMIVOMEX_UINT16 alertCondition = new tMIVOMEX_UINT16();
        [DataItemAttribute("", "* The count of the number of Alerts since enabled or reset.")]
        public tMIVOMEX_UINT8 alertCount = new tMIVOMEX_UINT8();
        [DataItemAttribute("", "* Unique ID of requester")]
        public tMIVOMEX_UINT8 requesterID = new tMIVOMEX_UINT8();
        [DataItemAttribute("", "* Spare")]
        public tMIVOMEX_UINT16 reserved_3 = new tMIVOMEX_UINT16();

        public tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_REC_RSP()
        {
        }

        /// <summary>
        /// Offsets follow the packed layout: 16-bit values at 0 and 2, single bytes at 4 and 5, and
        /// the 16-bit spare at 6, ending exactly at byte 8.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                geofenceID.FromNative(p0, fullNativeSize);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 2);
                alertCondition.FromNative(p1, fullNativeSize);
                IntPtr p2 = new IntPtr(((byte*)native.ToPointer()) + 4);
                alertCount.FromNative(p2, fullNativeSize);
                IntPtr p3 = new IntPtr(((byte*)native.ToPointer()) + 5);
                requesterID.FromNative(p3, fullNativeSize);
                IntPtr p4 = new IntPtr(((byte*)native.ToPointer()) + 6);
                reserved_3.FromNative(p4, fullNativeSize);
        }

        /// <summary>
        /// Writes the spare field too, so whatever value reserved_3 holds goes into the buffer.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                geofenceID.ToNative(p0);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 2);
                alertCondition.ToNative(p1);
                IntPtr p2 = new IntPtr(((byte*)native.ToPointer()) + 4);
                alertCount.ToNative(p2);
                IntPtr p3 = new IntPtr(((byte*)native.ToPointer()) + 5);
                requesterID.ToNative(p3);
                IntPtr p4 = new IntPtr(((byte*)native.ToPointer()) + 6);
                reserved_3.ToNative(p4);
        }

        /// <summary>
        /// 2 + 2 + 1 + 1 + 2 = 8. This is also the per-slot stride the geofence response below uses
        /// for its record area.
        /// </summary>
        public override int GetNativeSize()
        {
            return 8;
        }

        /// <summary>
        /// Five children share the index in declaration order. The spare field is read like the
        /// others, so it occupies a place in the string sequence.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!geofenceID.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alertCondition.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alertCount.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!requesterID.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!reserved_3.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            geofenceID.SaveToStringList(strings);
            alertCondition.SaveToStringList(strings);
            alertCount.SaveToStringList(strings);
            requesterID.SaveToStringList(strings);
            reserved_3.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Includes the spare field, so two records that differ only in reserved_3 are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_REC_RSP other = obj as tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_REC_RSP;
            if (other == null)
            {
                return false;
            }
            if (!geofenceID.Equals(other.geofenceID))
            {
                return false;
            }
            if (!alertCondition.Equals(other.alertCondition))
            {
                return false;
            }
            if (!alertCount.Equals(other.alertCount))
            {
                return false;
            }
            if (!requesterID.Equals(other.requesterID))
            {
                return false;
            }
            if (!reserved_3.Equals(other.reserved_3))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The spare is listed as a child like every other field.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(geofenceID);
            list.Add(alertCondition);
            list.Add(alertCount);
            list.Add(requesterID);
            list.Add(reserved_3);
            return list;
        }

        /// <summary>
        /// Same order and early-exit rule as LoadFromStringList.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!geofenceID.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alertCondition.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alertCount.LoadFromBinary(stream))
            {
                return false;
            }
            if (!requesterID.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved_3.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes all five fields, spare included, in the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            geofenceID.SaveToBinary(stream);
            alertCondition.SaveToBinary(stream);
            alertCount.SaveToBinary(stream);
            requesterID.SaveToBinary(stream);
            reserved_3.SaveToBinary(stream);
        }
        
    }
    
    /// <summary>
    /// A 4-byte header followed by a 10-slot record area of 8 bytes per slot.
    /// </summary>
    [DataItemAttribute("Geofence Alert Response Message", "")]
    public class tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_RSP :BaseDataItem
    {
        [DataItemAttribute("Requestor ID", "* Number of Alert Recs to follow.")]
        public tMIVOMEX_UINT8 numAlerts = new tMIVOMEX_UINT8();
        [DataItemAttribute("Alert No", "* Spare")]
        public tMIVOMEX_UINT8 reserved_1 = new tMIVOMEX_UINT8();
        [DataItemAttribute("Geofence ID", "* Spare, Reserved later for Region ID")]
        public tMIVOMEX_UINT16 reserved_2 = new tMIVOMEX_UINT16();
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_REC_RSP> rec;

        public tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_RSP()
        {
            // Created here because a C# field initializer cannot refer to another instance field
            // such as numAlerts. Field initializers run before the constructor body, so numAlerts
            // already holds its object when it is handed to the array together with the slot count
            // 10.
            rec = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_REC_RSP>(10, numAlerts);
        }


        /// <summary>
        /// numAlerts is read at offset 0 before rec at offset 4, so whatever rec takes from
        /// numAlerts is already loaded when the records are read. Records start right after the 1 +
        /// 1 + 2 header bytes.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                numAlerts.FromNative(p0, fullNativeSize);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 1);
                reserved_1.FromNative(p1, fullNativeSize);
                IntPtr p2 = new IntPtr(((byte*)native.ToPointer()) + 2);
                reserved_2.FromNative(p2, fullNativeSize);
                IntPtr p3 = new IntPtr(((byte*)native.ToPointer()) + 4);
                rec.FromNative(p3, fullNativeSize);
        }

        /// <summary>
        /// Writes the header and then the record area. The header values are written exactly as
        /// held; nothing here recomputes numAlerts from the records.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
                IntPtr p0 = new IntPtr(native.ToPointer());
                numAlerts.ToNative(p0);
                IntPtr p1 = new IntPtr(((byte*)native.ToPointer()) + 1);
                reserved_1.ToNative(p1);
                IntPtr p2 = new IntPtr(((byte*)native.ToPointer()) + 2);
                reserved_2.ToNative(p2);
                IntPtr p3 = new IntPtr(((byte*)native.ToPointer()) + 4);
                rec.ToNative(p3);
        }

        /// <summary>
        /// A header of 1 + 1 + 2 = 4 bytes plus 10 slots × 8 bytes gives 84, whatever count
        /// numAlerts holds.
        /// </summary>
        public override int GetNativeSize()
        {
            return 84;
        }

        /// <summary>
        /// numAlerts comes first in the shared index order, ahead of rec, for the same reason as in
        /// FromNative.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!numAlerts.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!reserved_1.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!reserved_2.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!rec.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes numAlerts before rec, matching the read order.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            numAlerts.SaveToStringList(strings);
            reserved_1.SaveToStringList(strings);
            reserved_2.SaveToStringList(strings);
            rec.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares the header fields first, including both spares, then the record array.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_RSP other = obj as tMIVOMEX_MSG_SSB_GEOFENCE_STATUS_RSP;
            if (other == null)
            {
                return false;
            }
            if (!numAlerts.Equals(other.numAlerts))
            {
                return false;
            }
            if (!reserved_1.Equals(other.reserved_1))
            {
                return false;
            }
            if (!reserved_2.Equals(other.reserved_2))
            {
                return false;
            }
            if (!rec.Equals(other.rec))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Lists the header fields and then the record array as a single child.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(numAlerts);
            list.Add(reserved_1);
            list.Add(reserved_2);
            list.Add(rec);
            return list;
        }

        /// <summary>
        /// Follows the same header-then-records order. On a failure inside rec, the header may
        /// already be replaced while the records are not.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!numAlerts.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved_1.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved_2.LoadFromBinary(stream))
            {
                return false;
            }
            if (!rec.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes numAlerts before rec, so LoadFromBinary sees the count before the records.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            numAlerts.SaveToBinary(stream);
            reserved_1.SaveToBinary(stream);
            reserved_2.SaveToBinary(stream);
            rec.SaveToBinary(stream);
        }
        
    }
    
    
}
