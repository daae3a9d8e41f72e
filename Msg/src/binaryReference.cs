/*
 * Three classes map fixed native structures field by field and move them between four forms: raw
 * memory at fixed byte offsets, a flat list of strings, a sequential binary stream and an ordered
 * list of child items. Each class passes every operation to its fields in declaration order, so
 * that order defines the string-list and binary formats. tMIVOMEX_GSM_AST_REQ is the 14-byte
 * element held sixteen times inside tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND, and that message's offsets
 * depend on this size. Every load method stops at the first child that reports failure.
 */
namespace Msg
{
    /// <summary>
    /// Element type for the fixed array in tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND. Sixteen of these fill
    /// bytes 4 to 227 of that message, because 16 x 14 = 224.
    /// </summary>
    [DataItemAttribute("GSM Assistance Required Indication", "")]
    public class tMIVOMEX_GSM_AST_REQ : BaseDataItem
    {
        /// <summary>
        /// Cell identifier block at native offset 0. The next field starts at 12, so this block
        /// gets the first 12 bytes.
        /// </summary>
        public tMIVOMEX_GSM_CELL_ID id = new tMIVOMEX_GSM_CELL_ID();

        /// <summary>
        /// One-byte unsigned value, read and written at native offset 12.
        /// </summary>
        [DataItemAttribute("BSIC", "")]
        public tMIVOMEX_UINT8 rssi = new tMIVOMEX_UINT8();

        /// <summary>
        /// Copies native memory into the fields by pointing each child at the base address plus its
        /// fixed offset. The full size is passed to every child unchanged; it is not reduced to the
        /// space left after the offset.
        /// </summary>
        public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                // The first field sits at the base address itself, so no offset is added.
                System.IntPtr ptr0 = new System.IntPtr(((byte*)(native.ToPointer())));
                this.id.FromNative(ptr0, fullNativeSize);
            }
            {
                // This 12 must stay equal to the size of the cell-id block and to the offset used
                // in ToNative. Otherwise the two directions would disagree about where this byte
                // lives.
                System.IntPtr ptr1 = new System.IntPtr((((byte*)(native.ToPointer())) + 12));
                this.rssi.FromNative(ptr1, fullNativeSize);
            }
        }
        /// <summary>
        /// Writes each field at the same offsets FromNative reads from. A change to an offset in
        /// one method must be made in the other as well.
        /// </summary>
        public unsafe override void ToNative(System.IntPtr native)
        {
            {
                System.IntPtr ptr0 = new System.IntPtr(((byte*)(native.ToPointer())));
                this.id.ToNative(ptr0);
            }
            {
                System.IntPtr ptr1 = new System.IntPtr((((byte*)(native.ToPointer())) + 12));
                this.rssi.ToNative(ptr1);
            }
        }

        /// <summary>
        /// Reports 14 bytes: 12 for the cell id plus 2 starting at offset 12, where only the
        /// one-byte field is written. The outer message's offset of 228 assumes this 14.
        /// </summary>
        public override int GetNativeSize()
        {
            return (12 + 2);
        }
        /// <summary>
        /// Reads the fields in the order SaveToStringList writes them, passing the same index
        /// pointer to each child in turn. The first child that returns false ends the load with
        /// false. This method does not undo fields that were already loaded.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if ((this.id.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.rssi.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends the fields in declaration order. LoadFromStringList must read them in the same
        /// order for a saved list to load back.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.id.SaveToStringList(strings);
            this.rssi.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns true only when obj is this class and every field matches through its own Equals.
        /// A null obj or one of another type gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            {
                Msg.tMIVOMEX_GSM_AST_REQ other = obj as Msg.tMIVOMEX_GSM_AST_REQ;
                if ((other == null))
                {
                    return false;
                }
                if ((this.id.Equals(other.id) == false))
                {
                    return false;
                }
                if ((this.rssi.Equals(other.rssi) == false))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Builds a new list on each call that holds the field objects themselves, in the same
        /// order the other methods use. Changes made through the list therefore reach this
        /// instance.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> allItems = new System.Collections.Generic.List<BaseDataItem>();
            allItems.Add(this.id);
            allItems.Add(this.rssi);
            return allItems;
        }
        /// <summary>
        /// Reads the fields one after another from the stream, using no offsets. Only the stream
        /// position separates them, so the order must match SaveToBinary.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.id.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.rssi.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the fields in the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.id.SaveToBinary(stream);
            this.rssi.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Message with two counters, a fixed block of sixteen request elements and a reference
    /// position, laid out in 240 native bytes.
    /// </summary>
    [DataItemAttribute("GSM Assistance Required Indication", "")]
    public class tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND : BaseDataItem
    {
        /// <summary>
        /// Two-byte unsigned value at native offset 0.
        /// </summary>
        [DataItemAttribute("GSM_MEAS_RSP_ID", "")]
        public tMIVOMEX_UINT16 numberOfCellRequired = new tMIVOMEX_UINT16();

        /// <summary>
        /// One-byte unsigned count at native offset 2. Nothing in this class ties the array's
        /// length to this count.
        /// </summary>
        [DataItemAttribute("Num_GSM_CELLS_REQ", "")]
        public tMIVOMEX_UINT8 numberOfGsmCells = new tMIVOMEX_UINT8();

        /// <summary>
        /// The array is created with 16 slots. At 14 bytes per element it covers offsets 4 to 227,
        /// which is why refPt starts at 4 + 16 x 14 = 228.
        /// </summary>
        public Msg.ArrayType<tMIVOMEX_GSM_AST_REQ> gsmAstReq = new ArrayType<tMIVOMEX_GSM_AST_REQ>( 16 );

        /// <summary>
        /// Reference position at offset 228. It runs to the end of the 240-byte structure, so it
        /// gets 12 bytes.
        /// </summary>
        [DataItemAttribute("", "Reference point")]
        public Msg.tRefPos refPt = new tRefPos();

        /// <summary>
        /// Fills the fields from native memory at offsets 0, 2, 4 and 228. Each child receives the
        /// full structure size unchanged.
        /// </summary>
        public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                System.IntPtr ptr0 = new System.IntPtr(((byte*)(native.ToPointer())));
                this.numberOfCellRequired.FromNative(ptr0, fullNativeSize);
            }
            {
                System.IntPtr ptr1 = new System.IntPtr((((byte*)(native.ToPointer())) + 2));
                this.numberOfGsmCells.FromNative(ptr1, fullNativeSize);
            }
            {
                // The array starts at offset 4, after the one-byte count at 2, so byte 3 belongs
                // to no field.
                System.IntPtr ptr2 = new System.IntPtr((((byte*)(native.ToPointer())) + 4));
                this.gsmAstReq.FromNative(ptr2, fullNativeSize);
            }
            {
                // This 228 depends on both the array's capacity and the element size. Changing the
                // 16 or the element's 14 bytes moves this offset and the 240 total with it.
                System.IntPtr ptr3 = new System.IntPtr((((byte*)(native.ToPointer())) + 228));
                this.refPt.FromNative(ptr3, fullNativeSize);
            }
        }
        /// <summary>
        /// Writes at the same offsets FromNative reads from, so the two methods must change
        /// together.
        /// </summary>
        public unsafe override void ToNative(System.IntPtr native)
        {
            {
                System.IntPtr ptr0 = new System.IntPtr(((byte*)(native.ToPointer())));
                this.numberOfCellRequired.ToNative(ptr0);
            }
            {
                System.IntPtr ptr1 = new System.IntPtr((((byte*)(native.ToPointer())) + 2));
                this.numberOfGsmCells.ToNative(ptr1);
            }
            {
                System.IntPtr ptr2 = new System.IntPtr((((byte*)(native.ToPointer())) + 4));
                this.gsmAstReq.ToNative(ptr2);
            }
            {
                System.IntPtr ptr3 = new System.IntPtr((((byte*)(native.ToPointer())) + 228));
                this.refPt.ToNative(ptr3);
            }
        }

        public override int GetNativeSize()
        {
            // 240 = 228 bytes for the counters and the array, plus 12 for refPt.
            return 240;
        }
        /// <summary>
        /// Loads each field in turn through the shared index, the whole array included. It returns
        /// false at the first child that fails and does not undo the fields before it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if ((this.numberOfCellRequired.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.numberOfGsmCells.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.gsmAstReq.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.refPt.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The order here must match LoadFromStringList.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.numberOfCellRequired.SaveToStringList(strings);
            this.numberOfGsmCells.SaveToStringList(strings);
            this.gsmAstReq.SaveToStringList(strings);
            this.refPt.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares the two counters, the whole array and refPt. Any mismatch, a null obj or
        /// another type gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            {
                Msg.tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND other = obj as Msg.tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND;
                if ((other == null))
                {
                    return false;
                }
                if ((this.numberOfCellRequired.Equals(other.numberOfCellRequired) == false))
                {
                    return false;
                }
                if ((this.numberOfGsmCells.Equals(other.numberOfGsmCells) == false))
                {
                    return false;
                }
                if ((this.gsmAstReq.Equals(other.gsmAstReq) == false))
                {
                    return false;
                }
                if ((this.refPt.Equals(other.refPt) == false))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Returns the four fields as children. The array counts as a single entry, not as its
        /// sixteen elements.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> allItems = new System.Collections.Generic.List<BaseDataItem>();
            allItems.Add(this.numberOfCellRequired);
            allItems.Add(this.numberOfGsmCells);
            allItems.Add(this.gsmAstReq);
            allItems.Add(this.refPt);
            return allItems;
        }
        /// <summary>
        /// Reads the fields in the order SaveToBinary writes them and stops at the first failure.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.numberOfCellRequired.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.numberOfGsmCells.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.gsmAstReq.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.refPt.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the fields in the order LoadFromBinary expects.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.numberOfCellRequired.SaveToBinary(stream);
            this.numberOfGsmCells.SaveToBinary(stream);
            this.gsmAstReq.SaveToBinary(stream);
            this.refPt.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Satellite record of doubles, floats and bytes mapped onto 96 native bytes. Gaps follow the
    /// one-byte fields, so each double and float starts at an offset that is a multiple of its own
    /// size.
    /// </summary>
    [DataItemAttribute("Navigation Library SV State Data", "")]
    public class tMIVOMEX_MSG_SSB_NL_SV_STATE_DATA : BaseDataItem
    {
        /// <summary>
        /// One-byte value at offset 0. Bytes 1 to 7 belong to no field.
        /// </summary>
        [DataItemAttribute("Satellite ID", "")]
        public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();

        /// <summary>
        /// Eight-byte double at offset 8.
        /// </summary>
        [DataItemAttribute("GPS Time", "")]
        public tMIVOMEX_DOUBLE time = new tMIVOMEX_DOUBLE();

        /// <summary>
        /// Three doubles filling offsets 16 to 39 (3 x 8 = 24 bytes), ending where vel begins.
        /// </summary>
        [DataItemAttribute("Position X", "")]
        public Msg.ArrayType<tMIVOMEX_DOUBLE> pos = new ArrayType<tMIVOMEX_DOUBLE>( 3 );

        /// <summary>
        /// Three doubles filling offsets 40 to 63.
        /// </summary>
        [DataItemAttribute("Position Y", "")]
        public Msg.ArrayType<tMIVOMEX_DOUBLE> vel = new ArrayType<tMIVOMEX_DOUBLE>( 3 );

        /// <summary>
        /// Double at offset 64, directly after vel's 24 bytes (40 + 24).
        /// </summary>
        [DataItemAttribute("Position Z", "")]
        public tMIVOMEX_DOUBLE clk = new tMIVOMEX_DOUBLE();

        /// <summary>
        /// Four-byte float at offset 72, directly after the double at 64.
        /// </summary>
        [DataItemAttribute("Velocity X", "")]
        public tMIVOMEX_FLOAT clf = new tMIVOMEX_FLOAT();

        /// <summary>
        /// One-byte value at 76, followed by three unassigned bytes so that posvar starts at 80.
        /// </summary>
        [DataItemAttribute("Velocity Y", "")]
        public tMIVOMEX_UINT8 eph = new tMIVOMEX_UINT8();

        /// <summary>
        /// Float at offset 80.
        /// </summary>
        [DataItemAttribute("Velocity Z", "")]
        public tMIVOMEX_FLOAT posvar = new tMIVOMEX_FLOAT();

        /// <summary>
        /// Float at offset 84.
        /// </summary>
        [DataItemAttribute("Clock Bias", "")]
        public tMIVOMEX_FLOAT clkvar = new tMIVOMEX_FLOAT();

        /// <summary>
        /// Float at offset 88, the last field. It ends at 92, and the reported size of 96 leaves
        /// bytes 92 to 95 unassigned.
        /// </summary>
        [DataItemAttribute("Clock Drift", "")]
        public tMIVOMEX_FLOAT iono = new tMIVOMEX_FLOAT();

        /// <summary>
        /// Copies all ten fields from native memory at their fixed offsets, handing each child the
        /// full structure size unchanged.
        /// </summary>
        public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                System.IntPtr ptr0 = new System.IntPtr(((byte*)(native.ToPointer())));
                this.svid.FromNative(ptr0, fullNativeSize);
            }
            {
                // The offset is 8, not 1, because the seven bytes after svid are skipped.
                System.IntPtr ptr1 = new System.IntPtr((((byte*)(native.ToPointer())) + 8));
                this.time.FromNative(ptr1, fullNativeSize);
            }
            {
                System.IntPtr ptr2 = new System.IntPtr((((byte*)(native.ToPointer())) + 16));
                // pos and vel are arrays of three doubles each, so the next offset jumps by 24.
                this.pos.FromNative(ptr2, fullNativeSize);
            }
            {
                System.IntPtr ptr3 = new System.IntPtr((((byte*)(native.ToPointer())) + 40));
                this.vel.FromNative(ptr3, fullNativeSize);
            }
            {
                System.IntPtr ptr4 = new System.IntPtr((((byte*)(native.ToPointer())) + 64));
                this.clk.FromNative(ptr4, fullNativeSize);
            }
            {
                System.IntPtr ptr5 = new System.IntPtr((((byte*)(native.ToPointer())) + 72));
                this.clf.FromNative(ptr5, fullNativeSize);
            }
            {
                System.IntPtr ptr6 = new System.IntPtr((((byte*)(native.ToPointer())) + 76));
                // eph takes one byte, yet posvar starts at 80, not 77.
                this.eph.FromNative(ptr6, fullNativeSize);
            }
            {
                System.IntPtr ptr7 = new System.IntPtr((((byte*)(native.ToPointer())) + 80));
                this.posvar.FromNative(ptr7, fullNativeSize);
            }
            {
                System.IntPtr ptr8 = new System.IntPtr((((byte*)(native.ToPointer())) + 84));
                this.clkvar.FromNative(ptr8, fullNativeSize);
            }
            {
                System.IntPtr ptr9 = new System.IntPtr((((byte*)(native.ToPointer())) + 88));
                this.iono.FromNative(ptr9, fullNativeSize);
            }
        }
        /// <summary>
        /// Writes at the same offsets FromNative reads from. The offsets in both methods and the
        /// total in GetNativeSize must stay in step.
        /// </summary>
        public unsafe override void ToNative(System.IntPtr native)
        {
            {
                System.IntPtr ptr0 = new System.IntPtr(((byte*)(native.ToPointer())));
                this.svid.ToNative(ptr0);
            }
            {
                System.IntPtr ptr1 = new System.IntPtr((((byte*)(native.ToPointer())) + 8));
                this.time.ToNative(ptr1);
            }
            {
                System.IntPtr ptr2 = new System.IntPtr((((byte*)(native.ToPointer())) + 16));
                this.pos.ToNative(ptr2);
            }
            {
                System.IntPtr ptr3 = new System.IntPtr((((byte*)(native.ToPointer())) + 40));
                this.vel.ToNative(ptr3);
            }
            {
                System.IntPtr ptr4 = new System.IntPtr((((byte*)(native.ToPointer())) + 64));
                this.clk.ToNative(ptr4);
            }
            {
                System.IntPtr ptr5 = new System.IntPtr((((byte*)(native.ToPointer())) + 72));
                this.clf.ToNative(ptr5);
            }
            {
                System.IntPtr ptr6 = new System.IntPtr((((byte*)(native.ToPointer())) + 76));
                this.eph.ToNative(ptr6);
            }
            {
                System.IntPtr ptr7 = new System.IntPtr((((byte*)(native.ToPointer())) + 80));
                this.posvar.ToNative(ptr7);
            }
            {
                System.IntPtr ptr8 = new System.IntPtr((((byte*)(native.ToPointer())) + 84));
                this.clkvar.ToNative(ptr8);
            }
            {
                System.IntPtr ptr9 = new System.IntPtr((((byte*)(native.ToPointer())) + 88));
                this.iono.ToNative(ptr9);
            }
        }

        public override int GetNativeSize()
        {
            // 96 = 88 + 4 for iono, plus 4 unassigned bytes at the end.
            return 96;
        }
        /// <summary>
        /// Reads the ten fields, both arrays included, through the shared index in declaration
        /// order. The first false return ends the load and earlier fields are not undone.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if ((this.svid.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.time.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.pos.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.vel.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.clk.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.clf.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.eph.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.posvar.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.clkvar.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.iono.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends the fields in the order LoadFromStringList reads them.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.svid.SaveToStringList(strings);
            this.time.SaveToStringList(strings);
            this.pos.SaveToStringList(strings);
            this.vel.SaveToStringList(strings);
            this.clk.SaveToStringList(strings);
            this.clf.SaveToStringList(strings);
            this.eph.SaveToStringList(strings);
            this.posvar.SaveToStringList(strings);
            this.clkvar.SaveToStringList(strings);
            this.iono.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares the fields one by one. Doubles and floats compare by their own Equals, and a
        /// null or differently typed obj gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            {
                Msg.tMIVOMEX_MSG_SSB_NL_SV_STATE_DATA other = obj as Msg.tMIVOMEX_MSG_SSB_NL_SV_STATE_DATA;
                if ((other == null))
                {
                    return false;
                }
                if ((this.svid.Equals(other.svid) == false))
                {
                    return false;
                }
                if ((this.time.Equals(other.time) == false))
                {
                    return false;
                }
                if ((this.pos.Equals(other.pos) == false))
                {
                    return false;
                }
                if ((this.vel.Equals(other.vel) == false))
                {
                    return false;
                }
                if ((this.clk.Equals(other.clk) == false))
                {
                    return false;
                }
                if ((this.clf.Equals(other.clf) == false))
                {
                    return false;
                }
                if ((this.eph.Equals(other.eph) == false))
                {
                    return false;
                }
                if ((this.posvar.Equals(other.posvar) == false))
                {
                    return false;
                }
                if ((this.clkvar.Equals(other.clkvar) == false))
                {
                    return false;
                }
                if ((this.iono.Equals(other.iono) == false))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Returns a new list of the ten fields on each call, with each array counted as one child.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> allItems = new System.Collections.Generic.List<BaseDataItem>();
            allItems.Add(this.svid);
            allItems.Add(this.time);
            allItems.Add(this.pos);
            allItems.Add(this.vel);
            allItems.Add(this.clk);
            allItems.Add(this.clf);
            allItems.Add(this.eph);
            allItems.Add(this.posvar);
            allItems.Add(this.clkvar);
            allItems.Add(this.iono);
            return allItems;
        }
        /// <summary>
        /// Reads the fields one after another from the stream. The native offsets and gaps play no
        /// part here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.svid.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.time.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.pos.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.vel.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.clk.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.clf.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.eph.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.posvar.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.clkvar.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.iono.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the fields in the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.svid.SaveToBinary(stream);
            this.time.SaveToBinary(stream);
            this.pos.SaveToBinary(stream);
            this.vel.SaveToBinary(stream);
            this.clk.SaveToBinary(stream);
            this.clf.SaveToBinary(stream);
            this.eph.SaveToBinary(stream);
            this.posvar.SaveToBinary(stream);
            this.clkvar.SaveToBinary(stream);
            this.iono.SaveToBinary(stream);
        }
    }
}
