/*
 * Maps a set of fixed-layout native messages to managed objects, each built from primitive data
 * items: a GSM/WiFi technology configuration whose payload is a selector-driven union, ephemeris
 * data, a restart-mode control, an error report with a counted parameter array, an operating-mode
 * switch, a patch-storage control and a send-enable flag. Every message class hands each operation
 * to its fields in declaration order. FromNative and ToNative copy each field at a fixed byte
 * offset. The string-list and binary loaders read fields in that same order and stop at the first
 * failure, and the savers write them back in that order. Two messages share one field instance
 * between a selector or count and the item that depends on it, so that field must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable InconsistentNaming

namespace Msg
{
    /// <summary>
    /// Configuration for different location technologies
    /// </summary>
    [DataItem("Configuration for different location technologies", "")]
    public class tMIVOMEX_MSG_SSB_TECH_CONFIG_UNION: BaseUnionType
    {
        /// <summary>
        /// Both members are allocated when the union is built. Switching the selector never creates
        /// an object; GetActiveItem only chooses between these two instances.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TECH_CONFIG_GSM gsmConfig = new tMIVOMEX_MSG_SSB_TECH_CONFIG_GSM();
        public tMIVOMEX_MSG_SSB_TECH_CONFIG_WIFI wifiConfig = new tMIVOMEX_MSG_SSB_TECH_CONFIG_WIFI();
        /// <summary>
        /// typeProvider is the caller's own selector object, not a copy. It is given to the base
        /// class and then written through FromDouble, so the caller's field changes too. The
        /// containing message relies on this by passing its locTechType here.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TECH_CONFIG_UNION(SimpleDataItem typeProvider) : base (typeProvider)
        {
            typeProvider.FromDouble(22); // have gsmConfig as the default type
        }

        /// <summary>
        /// Maps the current TypeValue to one of the two preallocated members: 18 picks wifiConfig
        /// and 22 picks gsmConfig. Any other value, 0 for example, falls out of the switch and
        /// throws InvalidOperationException naming that value. Code that asks for the active item
        /// must keep the selector at one of the values from GetAllowedTypeValues.
        /// </summary>
        public override BaseDataItem GetActiveItem()
        {
            switch (this.TypeValue)
            {
                
                case 18: // WiFi
                    return this.wifiConfig;
                case 22: // GSM
                    return this.gsmConfig;
            }
            throw new InvalidOperationException("Unexpected union TypeValue " + this.TypeValue);
        }

        /// <summary>
        /// The union is treated as one block of this size whichever member is active. The
        /// containing message places it at offset 2, which brings its total to 134.
        /// </summary>
        public override int GetNativeSize() { return 132;}

        /// <summary>
        /// Lists the selector values GetActiveItem accepts, with the default 22 first. A new member
        /// needs a value here and a matching case above, or selecting it will throw.
        /// </summary>
        public override int[] GetAllowedTypeValues()
        {
            return new int[]{22, 18};
        }
    }

    /// <summary>
    /// Configuration Request for WiFi or GSM
    /// </summary>
    [DataItem("Configuration Request for WiFi or GSM", "")]
    public class tMIVOMEX_MSG_SSB_TECH_CONFIG: BaseDataItem
    {
        /// <summary>
        /// Holds the same object the union received as its type provider, so a value loaded here is
        /// the selector the union is built around.
        /// </summary>
        [DataItem("", "Selector giving configuration type")]
        public tMIVOMEX_UINT8 locTechType;
        [DataItem("", "Union giving WiFi or GSM configuration")]
        public tMIVOMEX_MSG_SSB_TECH_CONFIG_UNION payload;
        /// <summary>
        /// Creates a single selector and shares it instead of making two, so locTechType and the
        /// union's type provider cannot disagree. Building the union also sets this shared selector
        /// to 22.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TECH_CONFIG()
        {
            var selector = new tMIVOMEX_UINT8();
            this.locTechType = selector;
            this.payload = new tMIVOMEX_MSG_SSB_TECH_CONFIG_UNION(selector);
        }
        /// <summary>
        /// Reads the one-byte selector at offset 0 and the union at offset 2, leaving byte 1 as
        /// padding. Each child gets fullNativeSize unchanged rather than reduced by its offset. The
        /// inner braces only scope each itemNative so the name can be reused.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.locTechType.FromNative(itemNative, fullNativeSize);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.payload.FromNative(itemNative, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes the layout that FromNative reads: the selector at offset 0 and the union at
        /// offset 2. The buffer has to hold GetNativeSize bytes, 134 here, because the union's
        /// block ends at that point.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.locTechType.ToNative(itemNative);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.payload.ToNative(itemNative);
            }
        }

        /// <summary>
        /// 134 = 2 bytes for the selector and its pad byte + 132 for the union block.
        /// </summary>
        public override int GetNativeSize() { return 134;} 

        /// <summary>
        /// MarshalAs(I1) makes the bool cross the native boundary as a single byte. The selector is
        /// loaded before the payload, so the shared selector already holds the new value when the
        /// union loads. The same index pointer goes to each child in turn, so any advance one child
        /// makes is seen by the next. A failure returns false at once and leaves the payload
        /// unloaded.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.locTechType.LoadFromStringList(strings, index)) {return false;}
            if (!this.payload.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        /// <summary>
        /// Writes fields in the order LoadFromStringList reads them, so a saved list loads back
        /// into the same fields.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.locTechType.SaveToStringList(strings);
            this.payload.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null and for any object that is not this type or a subclass. Otherwise
        /// it compares field by field and stops at the first mismatch.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_TECH_CONFIG;
            if (cobj == null) {return false;}
            if (!this.locTechType.Equals(cobj.locTechType)) {return false;}
            if (!this.payload.Equals(cobj.payload)) {return false;}
            return true;
        }

        /// <summary>
        /// Builds a new list on every call, in declaration order. Adding to or removing from the
        /// returned list does not change the message's fields.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.locTechType);
            children.Add(this.payload);
            return children;
        }

        /// <summary>
        /// Uses the same order as the string loader: the selector is read from the stream before
        /// the union, so the shared selector already holds the streamed value when the payload
        /// loads.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.locTechType.LoadFromBinary(stream)) {return false;}
            if (!this.payload.LoadFromBinary(stream)) {return false;}
            return true;
        }

        /// <summary>
        /// Writes the selector before the union, mirroring LoadFromBinary, so the stream can be
        /// read back in one pass.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.locTechType.SaveToBinary(stream);
            this.payload.SaveToBinary(stream);
        }

    }


    /// <summary>
    /// Emphemeris Data (Response to Poll)
    /// </summary>
    [DataItem("Emphemeris Data (Response to Poll)", "")]
    public class tMIVOMEX_MSG_SSB_EPHEMERIS: BaseDataItem
    {
        /// <summary>
        /// A one-byte field at offset 0, followed by one pad byte, because subframe starts at
        /// offset 2.
        /// </summary>
        [DataItem("SV ID", "")]
        public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
        /// <summary>
        /// Constructed with 3 and 15. 3 × 15 = 45 two-byte values make 90 bytes, and with the
        /// 2-byte start offset that gives the 92 returned by GetNativeSize.
        /// </summary>
        public ArrayType2<tMIVOMEX_UINT16> subframe = new ArrayType2<tMIVOMEX_UINT16>(3, 15);

        /// <summary>
        /// Copies svid from offset 0 and the subframe array from offset 2. Both children receive
        /// the full native size.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.svid.FromNative(itemNative, fullNativeSize);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.subframe.FromNative(itemNative, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.svid.ToNative(itemNative);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.subframe.ToNative(itemNative);
            }
        }

        /// <summary>
        /// 92 = 2 bytes for svid and padding + 90 bytes for the 45 UINT16 array elements.
        /// </summary>
        public override int GetNativeSize() { return 92;} 

        /// <summary>
        /// Loads svid first and then the array, passing the index pointer along the chain. If svid
        /// fails, false comes back before the array is touched.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.svid.LoadFromStringList(strings, index)) {return false;}
            if (!this.subframe.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.svid.SaveToStringList(strings);
            this.subframe.SaveToStringList(strings);
        }

        /// <summary>
        /// Field-by-field comparison; the array's own Equals decides how its elements are compared.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_EPHEMERIS;
            if (cobj == null) {return false;}
            if (!this.svid.Equals(cobj.svid)) {return false;}
            if (!this.subframe.Equals(cobj.subframe)) {return false;}
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.svid);
            children.Add(this.subframe);
            return children;
        }

        /// <summary>
        /// Reads svid and then subframe from the stream, in the same order SaveToBinary writes
        /// them.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.svid.LoadFromBinary(stream)) {return false;}
            if (!this.subframe.LoadFromBinary(stream)) {return false;}
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.svid.SaveToBinary(stream);
            this.subframe.SaveToBinary(stream);
        }

    }


    /// <summary>
    /// DEMO_SET_RESTART_MODE
    /// </summary>
    [DataItem("DEMO_SET_RESTART_MODE", "")]
    public class tMIVOMEX_MSG_SSB_DEMO_SET_RESTART_MODE: BaseDataItem
    {
        /// <summary>
        /// The only field is one byte, so the native block is exactly one byte with no padding.
        /// </summary>
        [DataItem("Control", "")]
        public tMIVOMEX_UINT8 control = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reads the control byte at the start of the block. With a single field, no offset
        /// arithmetic is needed.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.control.FromNative(itemNative, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.control.ToNative(itemNative);
            }
        }

        /// <summary>
        /// One byte, matching the single UINT8 field.
        /// </summary>
        public override int GetNativeSize() { return 1;} 

        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.control.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.control.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when the other object is of this type and its control byte compares equal.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_DEMO_SET_RESTART_MODE;
            if (cobj == null) {return false;}
            if (!this.control.Equals(cobj.control)) {return false;}
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.control);
            return children;
        }

        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.control.LoadFromBinary(stream)) {return false;}
            return true;
        }

        /// <summary>
        /// Writes the one control field, the exact inverse of LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.control.SaveToBinary(stream);
        }

    }


    /// <summary>
    /// Error ID Data
    /// </summary>
    [DataItem("Error ID Data", "")]
    public class tMIVOMEX_MSG_SSB_ERROR: BaseDataItem
    {
        /// <summary>
        /// err_id sits at offset 0, param_cnt at 2 and the parameter array at 4, matching the
        /// offsets used in FromNative and ToNative.
        /// </summary>
        [DataItem("Error ID", "")]
        public tMIVOMEX_UINT16 err_id = new tMIVOMEX_UINT16();
        /// <summary>
        /// Assigned in the constructor rather than inline, because the same instance is also handed
        /// to the param array as its count.
        /// </summary>
        [DataItem("Count", "")]
        public tMIVOMEX_UINT16 param_cnt;
        [DataItem("Data[20]", "")]
        public ArrayTypeVariable<tMIVOMEX_UINT32> param;
        /// <summary>
        /// Creates the count item first and passes it, together with 6, to ArrayTypeVariable. The
        /// array and param_cnt therefore share one count object, not separate copies.
        /// </summary>
        public tMIVOMEX_MSG_SSB_ERROR ()
        {
            tMIVOMEX_UINT16 cnt = new tMIVOMEX_UINT16();
            this.param_cnt = cnt;
            this.param = new ArrayTypeVariable<tMIVOMEX_UINT32>(6, cnt);
        }

        /// <summary>
        /// Offsets 0, 2 and 4 follow from two 2-byte fields placed before the array. param_cnt is
        /// read before param here as well.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.err_id.FromNative(itemNative, fullNativeSize);
            }
            {
            IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.param_cnt.FromNative(itemNative, fullNativeSize);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 4);
                this.param.FromNative(itemNative, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.err_id.ToNative(itemNative);
            }
            {
            IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.param_cnt.ToNative(itemNative);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 4);
                this.param.ToNative(itemNative);
            }
        }

        /// <summary>
        /// 28 = 2 (err_id) + 2 (param_cnt) + 24, which matches six 4-byte UINT32 slots from the 6
        /// given to the array's constructor.
        /// </summary>
        public override int GetNativeSize() { return 28;} 

        /// <summary>
        /// param_cnt is loaded before param, so the count object the array shares is already filled
        /// from the input when the array loads. Swapping these two lines would let the array see
        /// the count left over from before.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.err_id.LoadFromStringList(strings, index)) {return false;}
            if (!this.param_cnt.LoadFromStringList(strings, index)) {return false;}
            if (!this.param.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.err_id.SaveToStringList(strings);
            this.param_cnt.SaveToStringList(strings);
            this.param.SaveToStringList(strings);
        }

        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_ERROR;
            if (cobj == null) {return false;}
            if (!this.err_id.Equals(cobj.err_id)) {return false;}
            if (!this.param_cnt.Equals(cobj.param_cnt)) {return false;}
            if (!this.param.Equals(cobj.param)) {return false;}
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.err_id);
            children.Add(this.param_cnt);
            children.Add(this.param);
            return children;
        }

        /// <summary>
        /// Same ordering rule as the string loader: the count comes off the stream before the array
        /// that shares it.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.err_id.LoadFromBinary(stream)) {return false;}
            if (!this.param_cnt.LoadFromBinary(stream)) {return false;}
            if (!this.param.LoadFromBinary(stream)) {return false;}
            return true;
        }

        /// <summary>
        /// Writes the count before the array, so LoadFromBinary meets them in the order it needs.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.err_id.SaveToBinary(stream);
            this.param_cnt.SaveToBinary(stream);
            this.param.SaveToBinary(stream);
        }

    }


    /// <summary>
    /// Switch Operating Mode
    /// </summary>
    [DataItem("Switch Operating Mode", "")]
    public class tMIVOMEX_MSG_SSB_SET_OP_MODE: BaseDataItem
    {
        /// <summary>
        /// Offsets 0, 2 and 4 hold the three UINT16 fields, and tm5Cmd is the one-byte field at
        /// offset 6.
        /// </summary>
        [DataItem("Mode", "Op Mode:  0 = Normal, 0x1E51 = Test,")]
        public tMIVOMEX_UINT16 mode = new tMIVOMEX_UINT16();
        [DataItem("SV ID", "SVid to search for (in test mode)")]
        public tMIVOMEX_UINT16 svid = new tMIVOMEX_UINT16();
        [DataItem("Period", "output message period (test mode)")]
        public tMIVOMEX_UINT16 period = new tMIVOMEX_UINT16();
        [DataItem("Reserved", "Testmode 5 Low Power Command 0=No 1=Yes")]
        public tMIVOMEX_UINT8 tm5Cmd = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reads each field at its fixed offset. If a field is added or resized, these offsets must
        /// stay in step with ToNative and GetNativeSize.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.mode.FromNative(itemNative, fullNativeSize);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.svid.FromNative(itemNative, fullNativeSize);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 4);
                this.period.FromNative(itemNative, fullNativeSize);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 6);
                this.tm5Cmd.FromNative(itemNative, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes the four fields at offsets 0, 2, 4 and 6. The trailing byte at offset 7 is not
        /// written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.mode.ToNative(itemNative);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 2);
                this.svid.ToNative(itemNative);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 4);
                this.period.ToNative(itemNative);
            }
            {
                IntPtr itemNative = new IntPtr((byte*)native.ToPointer() + 6);
                this.tm5Cmd.ToNative(itemNative);
            }
        }

        /// <summary>
        /// 8 = three 2-byte fields (6 bytes) + the one-byte tm5Cmd at offset 6 + one trailing pad
        /// byte.
        /// </summary>
        public override int GetNativeSize() { return 8;} 

        /// <summary>
        /// Loads mode, svid, period and tm5Cmd in that order and returns false at the first child
        /// that fails. When that happens, the fields after the failing one keep their earlier
        /// values.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.mode.LoadFromStringList(strings, index)) {return false;}
            if (!this.svid.LoadFromStringList(strings, index)) {return false;}
            if (!this.period.LoadFromStringList(strings, index)) {return false;}
            if (!this.tm5Cmd.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.mode.SaveToStringList(strings);
            this.svid.SaveToStringList(strings);
            this.period.SaveToStringList(strings);
            this.tm5Cmd.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares all four fields in declaration order and returns false at the first difference.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_SET_OP_MODE;
            if (cobj == null) {return false;}
            if (!this.mode.Equals(cobj.mode)) {return false;}
            if (!this.svid.Equals(cobj.svid)) {return false;}
            if (!this.period.Equals(cobj.period)) {return false;}
            if (!this.tm5Cmd.Equals(cobj.tm5Cmd)) {return false;}
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.mode);
            children.Add(this.svid);
            children.Add(this.period);
            children.Add(this.tm5Cmd);
            return children;
        }

        /// <summary>
        /// Reads the four fields from the stream in the same order SaveToBinary writes them.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.mode.LoadFromBinary(stream)) {return false;}
            if (!this.svid.LoadFromBinary(stream)) {return false;}
            if (!this.period.LoadFromBinary(stream)) {return false;}
            if (!this.tm5Cmd.LoadFromBinary(stream)) {return false;}
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.mode.SaveToBinary(stream);
            this.svid.SaveToBinary(stream);
            this.period.SaveToBinary(stream);
            this.tm5Cmd.SaveToBinary(stream);
        }

    }


    /// <summary>
    /// Patch Storage Control Input
    /// </summary>
    [DataItem("Patch Storage Control Input", "")]
    public class tMIVOMEX_MSG_SSB_PATCH_STORAGE_CONTROL: BaseDataItem
    {
        /// <summary>
        /// A single one-byte field, so GetNativeSize returns 1 and no offsets are involved.
        /// </summary>
        [DataItem("Patch Storage Control", "00 = Don't store patch data to serial flash")]
        public tMIVOMEX_UINT8 patch_storage_ctrl = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reads the control byte at the start of the native block.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.patch_storage_ctrl.FromNative(itemNative, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.patch_storage_ctrl.ToNative(itemNative);
            }
        }

        public override int GetNativeSize() { return 1;} 

        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.patch_storage_ctrl.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.patch_storage_ctrl.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when the other object is of this type and its single control byte compares
        /// equal.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_PATCH_STORAGE_CONTROL;
            if (cobj == null) {return false;}
            if (!this.patch_storage_ctrl.Equals(cobj.patch_storage_ctrl)) {return false;}
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.patch_storage_ctrl);
            return children;
        }

        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.patch_storage_ctrl.LoadFromBinary(stream)) {return false;}
            return true;
        }

        /// <summary>
        /// Writes the single control byte, mirroring LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.patch_storage_ctrl.SaveToBinary(stream);
        }

    }


    /// <summary>
    /// OkToSend
    /// </summary>
    [DataItem("OkToSend", "")]
    public class tMIVOMEX_MSG_SSB_OK_TO_SEND: BaseDataItem
    {
        /// <summary>
        /// A single one-byte field, so the whole message occupies one byte in native memory.
        /// </summary>
        [DataItem("Send Indicator", "1=receiver is not in sleep mode")]
        public tMIVOMEX_UINT8 input_enabled = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reads the flag byte at the start of the native block, passing the full native size
        /// through unchanged.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.input_enabled.FromNative(itemNative, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
            IntPtr itemNative = new IntPtr(native.ToPointer());
                this.input_enabled.ToNative(itemNative);
            }
        }

        /// <summary>
        /// One byte, matching the single UINT8 flag.
        /// </summary>
        public override int GetNativeSize() { return 1;} 

        [return:MarshalAs(UnmanagedType.I1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.input_enabled.LoadFromStringList(strings, index)) {return false;}
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.input_enabled.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when the other object is of this type and its flag byte compares equal.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool Equals(object obj)
        {
            var cobj = obj as tMIVOMEX_MSG_SSB_OK_TO_SEND;
            if (cobj == null) {return false;}
            if (!this.input_enabled.Equals(cobj.input_enabled)) {return false;}
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var children = new List<BaseDataItem>();
            children.Add(this.input_enabled);
            return children;
        }

        /// <summary>
        /// Reads the single flag byte from the stream and passes its success or failure straight
        /// back.
        /// </summary>
        [return:MarshalAs(UnmanagedType.I1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.input_enabled.LoadFromBinary(stream)) {return false;}
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.input_enabled.SaveToBinary(stream);
        }

    }


}
