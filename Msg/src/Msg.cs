/*
 * Four message types each map a fixed set of typed field objects onto three forms: a raw native
 * memory block at fixed byte offsets, an ordered list of strings, and a binary stream. Every
 * override forwards to the same method on each field in declaration order, so that order is also
 * the order of the string and binary forms. Loading methods stop at the first field that reports
 * failure and return false, while saving methods return nothing. GetNativeSize gives the byte
 * count a caller must provide at the native pointer before FromNative or ToNative runs.
 */
using System;
using System.IO.Ports;
using Msg;
using System.Collections;
using System.Collections.Generic;
namespace Msg
{
    /// <summary>
    /// Actual message decalaration.
    /// </summary>
    [DataItemAttribute("Set DR Sensors Parameters", "")]
    public class tMIVOMEX_MSG_SSB_DR_SET_SENS_PARAM : BaseDataItem
    {
        /// <summary>
        /// base_ssf sits at native byte 0; since base_gb starts at offset 2, byte 1 is assigned to
        /// no field.
        /// </summary>
        [DataItemAttribute("Base Speed Scale Factor", "in ticks/m")]
        public tMIVOMEX_UINT8 base_ssf = new tMIVOMEX_UINT8();
        /// <summary>
        /// base_gb is built with the argument 10000.0, which its scaled 16-bit type keeps alongside
        /// the value; it sits at native offset 2.
        /// </summary>
        [DataItemAttribute("Base Gyro Bias", "in zero rate volts")]
        public tMIVOMEX_UINT16_S base_gb = new tMIVOMEX_UINT16_S(10000.0);
        /// <summary>
        /// Same scaled type as base_gb but built with 1000.0; it sits at native offset 4, the last
        /// field of the block.
        /// </summary>
        [DataItemAttribute("Base Gyro Scale Factor", "in mV / (deg/s)")]
        public tMIVOMEX_UINT16_S base_gsf = new tMIVOMEX_UINT16_S(1000.0);
        
        /// <summary>
        /// Nothing to set up here: the field initializers above create all three field objects, so
        /// every field exists before any load, save or compare call.
        /// </summary>
        public tMIVOMEX_MSG_SSB_DR_SET_SENS_PARAM()
        {
        }
        
        /// <summary>
        /// Loads property values from the 'native' memory pointer.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // fullNativeSize is passed on unchanged to every field, so each field sees the size of
            // the whole block rather than its own width.
            base_ssf.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            // Offset 2 skips byte 1. Changing it without changing ToNative and GetNativeSize to
            // match would shift base_gb out of line with the native layout.
            base_gb.FromNative(new IntPtr(((byte*)native.ToPointer() + 2)), fullNativeSize);
            base_gsf.FromNative(new IntPtr(((byte*)native.ToPointer() + 4)), fullNativeSize);
        }
        
        /// <summary>
        /// Stores proerty values to the 'native' memory pointer.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // ToNative mirrors FromNative offset for offset. The pointer must address at least
            // GetNativeSize bytes, because no length is checked here.
            base_ssf.ToNative(new IntPtr(native.ToPointer()));
            base_gb.ToNative(new IntPtr(((byte*)native.ToPointer() + 2)));
            base_gsf.ToNative(new IntPtr(((byte*)native.ToPointer() + 4)));
        }
        
        /// <summary>
        /// Returns size of the structure in the 'native' memory
        /// </summary>
        public override int GetNativeSize()
        {
            // Six bytes: base_ssf at 0, base_gb at 2 and base_gsf at 4, which ends at byte 6 if
            // its 16-bit type takes two bytes.
            return 6;
        }
        
        /// <summary>
        /// Loads property values from the string representation.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The same index pointer is handed to every field, so the position in the list carries
            // from one field to the next. The order must match SaveToStringList. If a field fails,
            // the fields before it keep what they loaded and the fields after it are not touched.
            if ((base_ssf.LoadFromStringList(strings, index) == false))
                return false;
            if ((base_gb.LoadFromStringList(strings, index) == false))
                return false;
            if ((base_gsf.LoadFromStringList(strings, index) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Serializes poperties to a string list.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            // Writes the fields in the order LoadFromStringList reads them, so a saved list loads
            // back field for field.
            base_ssf.SaveToStringList(strings);
            base_gb.SaveToStringList(strings);
            base_gsf.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares this object to another. Returns true if binary equal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // The as cast yields null both for a null argument and for any other type, including
            // another message class, and both cases return false.
            tMIVOMEX_MSG_SSB_DR_SET_SENS_PARAM temp = (obj as tMIVOMEX_MSG_SSB_DR_SET_SENS_PARAM);
            if ((temp == null))
                return false;
            // Each field's own Equals decides, and the first mismatch ends the check, so two
            // messages are equal only when all three fields are.
            if ((base_ssf.Equals(temp.base_ssf) == false))
                return false;
            if ((base_gb.Equals(temp.base_gb) == false))
                return false;
            if ((base_gsf.Equals(temp.base_gsf) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Returns 'child' elements of DataItem
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, but it holds the field objects themselves, so a
            // change made through an item in the list reaches this message.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(base_ssf);
            items.Add(base_gb);
            items.Add(base_gsf);
            return items;
        }
        
        /// <summary>
        /// Loads value from the stream.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads in the same order SaveToBinary writes. A false from any field ends the load
            // with false, and the fields read before it keep their new values.
            if ((base_ssf.LoadFromBinary(stream) == false))
                return false;
            if ((base_gb.LoadFromBinary(stream) == false))
                return false;
            if ((base_gsf.LoadFromBinary(stream) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Saves value to the stream.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // This write order defines the binary layout that LoadFromBinary expects back.
            base_ssf.SaveToBinary(stream);
            base_gb.SaveToBinary(stream);
            base_gsf.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Actual message decalaration.
    /// </summary>
    [DataItemAttribute("GPIO Trigger Source Response", "")]
    public class tMIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP : BaseDataItem
    {
        /// <summary>
        /// reason is the first of nine 32-bit fields laid end to end at offsets 0, 4, 8 up to 32.
        /// </summary>
        [DataItemAttribute("Reason", "bit0: Need CGEE data from HOST")]
        public tMIVOMEX_UINT32 reason = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved1", "bitmask of GPS SVs")]
        public tMIVOMEX_UINT32 GPSsvs = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved2", "bitmask of GLO SVs")]
        public tMIVOMEX_UINT32 GLOsvs = new tMIVOMEX_UINT32();
        /// <summary>
        /// reserved1 through reserved6 go through every operation like the named fields, so their
        /// values survive a save and load even though nothing here interprets them.
        /// </summary>
        [DataItemAttribute("Reserved3", "")]
        public tMIVOMEX_UINT32 reserved1 = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved4", "")]
        public tMIVOMEX_UINT32 reserved2 = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved5", "")]
        public tMIVOMEX_UINT32 reserved3 = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved6", "")]
        public tMIVOMEX_UINT32 reserved4 = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved7", "")]
        public tMIVOMEX_UINT32 reserved5 = new tMIVOMEX_UINT32();
        [DataItemAttribute("Reserved8", "")]
        public tMIVOMEX_UINT32 reserved6 = new tMIVOMEX_UINT32();
        
        /// <summary>
        /// All nine fields come from initializers, so none is null when the methods below use them.
        /// </summary>
        public tMIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP()
        {
        }
        
        /// <summary>
        /// Loads property values from the 'native' memory pointer.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Each field's offset is its position in the declaration times four. For example,
            // reserved1 is the fourth field, at 3 * 4 = 12, and reserved6 is the ninth, at 8 * 4 =
            // 32.
            reason.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            GPSsvs.FromNative(new IntPtr(((byte*)native.ToPointer() + 4)), fullNativeSize);
            GLOsvs.FromNative(new IntPtr(((byte*)native.ToPointer() + 8)), fullNativeSize);
            reserved1.FromNative(new IntPtr(((byte*)native.ToPointer() + 12)), fullNativeSize);
            reserved2.FromNative(new IntPtr(((byte*)native.ToPointer() + 16)), fullNativeSize);
            reserved3.FromNative(new IntPtr(((byte*)native.ToPointer() + 20)), fullNativeSize);
            reserved4.FromNative(new IntPtr(((byte*)native.ToPointer() + 24)), fullNativeSize);
            reserved5.FromNative(new IntPtr(((byte*)native.ToPointer() + 28)), fullNativeSize);
            reserved6.FromNative(new IntPtr(((byte*)native.ToPointer() + 32)), fullNativeSize);
        }
        
        /// <summary>
        /// Stores proerty values to the 'native' memory pointer.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // These offsets must stay identical to FromNative. Adding a field means extending both
            // methods, GetNativeSize and every sequential method at the same position.
            reason.ToNative(new IntPtr(native.ToPointer()));
            GPSsvs.ToNative(new IntPtr(((byte*)native.ToPointer() + 4)));
            GLOsvs.ToNative(new IntPtr(((byte*)native.ToPointer() + 8)));
            reserved1.ToNative(new IntPtr(((byte*)native.ToPointer() + 12)));
            reserved2.ToNative(new IntPtr(((byte*)native.ToPointer() + 16)));
            reserved3.ToNative(new IntPtr(((byte*)native.ToPointer() + 20)));
            reserved4.ToNative(new IntPtr(((byte*)native.ToPointer() + 24)));
            reserved5.ToNative(new IntPtr(((byte*)native.ToPointer() + 28)));
            reserved6.ToNative(new IntPtr(((byte*)native.ToPointer() + 32)));
        }
        
        /// <summary>
        /// Returns size of the structure in the 'native' memory
        /// </summary>
        public override int GetNativeSize()
        {
            // Nine 4-byte fields with no gaps: 9 * 4 = 36.
            return 36;
        }
        
        /// <summary>
        /// Loads property values from the string representation.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Shared index again. If GLOsvs fails, for instance, false comes back after reason and
            // GPSsvs have loaded, and the six reserved fields keep their old values.
            if ((reason.LoadFromStringList(strings, index) == false))
                return false;
            if ((GPSsvs.LoadFromStringList(strings, index) == false))
                return false;
            if ((GLOsvs.LoadFromStringList(strings, index) == false))
                return false;
            if ((reserved1.LoadFromStringList(strings, index) == false))
                return false;
            if ((reserved2.LoadFromStringList(strings, index) == false))
                return false;
            if ((reserved3.LoadFromStringList(strings, index) == false))
                return false;
            if ((reserved4.LoadFromStringList(strings, index) == false))
                return false;
            if ((reserved5.LoadFromStringList(strings, index) == false))
                return false;
            if ((reserved6.LoadFromStringList(strings, index) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Serializes poperties to a string list.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            // Same field order as LoadFromStringList; any reordering here must be repeated there.
            reason.SaveToStringList(strings);
            GPSsvs.SaveToStringList(strings);
            GLOsvs.SaveToStringList(strings);
            reserved1.SaveToStringList(strings);
            reserved2.SaveToStringList(strings);
            reserved3.SaveToStringList(strings);
            reserved4.SaveToStringList(strings);
            reserved5.SaveToStringList(strings);
            reserved6.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares this object to another. Returns true if binary equal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Fails for null or for a different message type, then compares all nine fields in
            // order and stops at the first that differs.
            tMIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP temp = (obj as tMIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP);
            if ((temp == null))
                return false;
            if ((reason.Equals(temp.reason) == false))
                return false;
            if ((GPSsvs.Equals(temp.GPSsvs) == false))
                return false;
            if ((GLOsvs.Equals(temp.GLOsvs) == false))
                return false;
            if ((reserved1.Equals(temp.reserved1) == false))
                return false;
            if ((reserved2.Equals(temp.reserved2) == false))
                return false;
            if ((reserved3.Equals(temp.reserved3) == false))
                return false;
            if ((reserved4.Equals(temp.reserved4) == false))
                return false;
            if ((reserved5.Equals(temp.reserved5) == false))
                return false;
            if ((reserved6.Equals(temp.reserved6) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Returns 'child' elements of DataItem
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // Returns the nine field objects themselves, in native order, in a list that is new on
            // each call.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(reason);
            items.Add(GPSsvs);
            items.Add(GLOsvs);
            items.Add(reserved1);
            items.Add(reserved2);
            items.Add(reserved3);
            items.Add(reserved4);
            items.Add(reserved5);
            items.Add(reserved6);
            return items;
        }
        
        /// <summary>
        /// Loads value from the stream.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Field order here must match SaveToBinary. The first field that fails ends the load,
            // and the fields after it keep their old values.
            if ((reason.LoadFromBinary(stream) == false))
                return false;
            if ((GPSsvs.LoadFromBinary(stream) == false))
                return false;
            if ((GLOsvs.LoadFromBinary(stream) == false))
                return false;
            if ((reserved1.LoadFromBinary(stream) == false))
                return false;
            if ((reserved2.LoadFromBinary(stream) == false))
                return false;
            if ((reserved3.LoadFromBinary(stream) == false))
                return false;
            if ((reserved4.LoadFromBinary(stream) == false))
                return false;
            if ((reserved5.LoadFromBinary(stream) == false))
                return false;
            if ((reserved6.LoadFromBinary(stream) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Saves value to the stream.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The nine writes define the binary layout, one field after another with nothing
            // written between them.
            reason.SaveToBinary(stream);
            GPSsvs.SaveToBinary(stream);
            GLOsvs.SaveToBinary(stream);
            reserved1.SaveToBinary(stream);
            reserved2.SaveToBinary(stream);
            reserved3.SaveToBinary(stream);
            reserved4.SaveToBinary(stream);
            reserved5.SaveToBinary(stream);
            reserved6.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Actual message decalaration.
    /// </summary>
    [DataItemAttribute("Time_Frequency_ApproximatePosition Status Request", "")]
    public class tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_REQ : BaseDataItem
    {
        /// <summary>
        /// req_mask is the only field and fills the whole one-byte native block at offset 0.
        /// </summary>
        [DataItemAttribute("REQ_MASK", "Request mask")]
        public tMIVOMEX_UINT8 req_mask = new tMIVOMEX_UINT8();
        
        public tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_REQ()
        {
        }
        
        /// <summary>
        /// Loads property values from the 'native' memory pointer.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // No offset arithmetic is needed, because the single field starts at the first byte of
            // the block.
            req_mask.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
        }
        
        /// <summary>
        /// Stores proerty values to the 'native' memory pointer.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            req_mask.ToNative(new IntPtr(native.ToPointer()));
        }
        
        /// <summary>
        /// Returns size of the structure in the 'native' memory
        /// </summary>
        public override int GetNativeSize()
        {
            // One byte, matching the single 8-bit field.
            return 1;
        }
        
        /// <summary>
        /// Loads property values from the string representation.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The result is simply that of the one field, and the shared index advances only
            // through it.
            if ((req_mask.LoadFromStringList(strings, index) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Serializes poperties to a string list.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            req_mask.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares this object to another. Returns true if binary equal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Returns false for null or another type; otherwise the result is the comparison of
            // req_mask alone.
            tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_REQ temp = (obj as tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_REQ);
            if ((temp == null))
                return false;
            if ((req_mask.Equals(temp.req_mask) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Returns 'child' elements of DataItem
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A one-item list holding the req_mask object itself, so edits through the list change
            // this message.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(req_mask);
            return items;
        }
        
        /// <summary>
        /// Loads value from the stream.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Succeeds exactly when req_mask reads successfully from the stream.
            if ((req_mask.LoadFromBinary(stream) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Saves value to the stream.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Writes only req_mask, so the binary form holds just this one field.
            req_mask.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Actual message decalaration.
    /// </summary>
    [DataItemAttribute("Response: Clock Status Data", "")]
    public class tMIVOMEX_MSG_SSB_CLOCK_STATUS : BaseDataItem
    {
        /// <summary>
        /// gps_week sits at offset 0 and the next field starts at 4, so bytes 2 and 3 are assigned
        /// to no field.
        /// </summary>
        [DataItemAttribute("Extended GPS Week", "GPS week number in weeks")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        /// <summary>
        /// gps_tow uses the scaled 32-bit type built with the argument 100.0, stored with the
        /// value; it sits at offset 4.
        /// </summary>
        [DataItemAttribute("GPS TOW", "GPS time of week in 10 ms; 0..60,479,900 ms")]
        public tMIVOMEX_UINT32_S gps_tow = new tMIVOMEX_UINT32_S(100.0);
        /// <summary>
        /// sv_used_cnt sits at offset 8 and clk_offset starts at 12, so bytes 9 to 11 are assigned
        /// to no field.
        /// </summary>
        [DataItemAttribute("SVs", "number of SVs used, 0..12")]
        public tMIVOMEX_UINT8 sv_used_cnt = new tMIVOMEX_UINT8();
        [DataItemAttribute("Clock Drift", "clock Drift in Hz")]
        public tMIVOMEX_UINT32 clk_offset = new tMIVOMEX_UINT32();
        [DataItemAttribute("Clock Bias", "clock Bias in nanoseconds")]
        public tMIVOMEX_UINT32 clk_bias = new tMIVOMEX_UINT32();
        [DataItemAttribute("Estimated GPS Time", "estimated gps time in milliseconds")]
        public tMIVOMEX_UINT32 est_gps_time = new tMIVOMEX_UINT32();
        
        /// <summary>
        /// The field initializers create all six field objects, so the constructor has nothing left
        /// to do.
        /// </summary>
        public tMIVOMEX_MSG_SSB_CLOCK_STATUS()
        {
        }
        
        /// <summary>
        /// Loads property values from the 'native' memory pointer.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offsets step by four: 0, 4, 8, 12, 16, 20. The 16-bit and 8-bit fields at 0 and 8
            // therefore leave unused bytes after them in the native block.
            gps_week.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            gps_tow.FromNative(new IntPtr(((byte*)native.ToPointer() + 4)), fullNativeSize);
            sv_used_cnt.FromNative(new IntPtr(((byte*)native.ToPointer() + 8)), fullNativeSize);
            clk_offset.FromNative(new IntPtr(((byte*)native.ToPointer() + 12)), fullNativeSize);
            clk_bias.FromNative(new IntPtr(((byte*)native.ToPointer() + 16)), fullNativeSize);
            est_gps_time.FromNative(new IntPtr(((byte*)native.ToPointer() + 20)), fullNativeSize);
        }
        
        /// <summary>
        /// Stores proerty values to the 'native' memory pointer.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // Must use the same offsets as FromNative. Bytes not covered by a field are not
            // written, so they keep whatever the caller's buffer already held.
            gps_week.ToNative(new IntPtr(native.ToPointer()));
            gps_tow.ToNative(new IntPtr(((byte*)native.ToPointer() + 4)));
            sv_used_cnt.ToNative(new IntPtr(((byte*)native.ToPointer() + 8)));
            clk_offset.ToNative(new IntPtr(((byte*)native.ToPointer() + 12)));
            clk_bias.ToNative(new IntPtr(((byte*)native.ToPointer() + 16)));
            est_gps_time.ToNative(new IntPtr(((byte*)native.ToPointer() + 20)));
        }
        
        /// <summary>
        /// Returns size of the structure in the 'native' memory
        /// </summary>
        public override int GetNativeSize()
        {
            // 24 is the last offset, 20, plus the four bytes of est_gps_time.
            return 24;
        }
        
        /// <summary>
        /// Loads property values from the string representation.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // All six fields read through one shared index in declaration order. A failure part
            // way through leaves the earlier fields loaded and the later ones as they were.
            if ((gps_week.LoadFromStringList(strings, index) == false))
                return false;
            if ((gps_tow.LoadFromStringList(strings, index) == false))
                return false;
            if ((sv_used_cnt.LoadFromStringList(strings, index) == false))
                return false;
            if ((clk_offset.LoadFromStringList(strings, index) == false))
                return false;
            if ((clk_bias.LoadFromStringList(strings, index) == false))
                return false;
            if ((est_gps_time.LoadFromStringList(strings, index) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Serializes poperties to a string list.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            // Same order as LoadFromStringList, so a saved list can be loaded back into a new
            // instance.
            gps_week.SaveToStringList(strings);
            gps_tow.SaveToStringList(strings);
            sv_used_cnt.SaveToStringList(strings);
            clk_offset.SaveToStringList(strings);
            clk_bias.SaveToStringList(strings);
            est_gps_time.SaveToStringList(strings);
        }
        
        /// <summary>
        /// Compares this object to another. Returns true if binary equal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // A different type or null gives false; otherwise the six fields are compared in order
            // and the first difference ends the check.
            tMIVOMEX_MSG_SSB_CLOCK_STATUS temp = (obj as tMIVOMEX_MSG_SSB_CLOCK_STATUS);
            if ((temp == null))
                return false;
            if ((gps_week.Equals(temp.gps_week) == false))
                return false;
            if ((gps_tow.Equals(temp.gps_tow) == false))
                return false;
            if ((sv_used_cnt.Equals(temp.sv_used_cnt) == false))
                return false;
            if ((clk_offset.Equals(temp.clk_offset) == false))
                return false;
            if ((clk_bias.Equals(temp.clk_bias) == false))
                return false;
            if ((est_gps_time.Equals(temp.est_gps_time) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Returns 'child' elements of DataItem
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // Returns the six field objects themselves, in native order, in a list that is new on
            // each call.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(gps_week);
            items.Add(gps_tow);
            items.Add(sv_used_cnt);
            items.Add(clk_offset);
            items.Add(clk_bias);
            items.Add(est_gps_time);
            return items;
        }
        
        /// <summary>
        /// Loads value from the stream.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The read order must match SaveToBinary exactly. In the binary form no bytes separate
            // the fields, unlike the gaps in the native block.
            if ((gps_week.LoadFromBinary(stream) == false))
                return false;
            if ((gps_tow.LoadFromBinary(stream) == false))
                return false;
            if ((sv_used_cnt.LoadFromBinary(stream) == false))
                return false;
            if ((clk_offset.LoadFromBinary(stream) == false))
                return false;
            if ((clk_bias.LoadFromBinary(stream) == false))
                return false;
            if ((est_gps_time.LoadFromBinary(stream) == false))
                return false;
            return true;
        }
        
        /// <summary>
        /// Saves value to the stream.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The binary form is written field by field in declaration order, and LoadFromBinary
            // reads it back in that same order.
            gps_week.SaveToBinary(stream);
            gps_tow.SaveToBinary(stream);
            sv_used_cnt.SaveToBinary(stream);
            clk_offset.SaveToBinary(stream);
            clk_bias.SaveToBinary(stream);
            est_gps_time.SaveToBinary(stream);
        }
    }
}
