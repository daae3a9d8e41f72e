/*
 * Maps fixed-layout native message structures to managed objects. Each class is a BaseDataItem
 * whose fields are read and written in three forms: at fixed byte offsets from a raw pointer, in
 * sequence from a string list, and in sequence from a binary stream. Every operation walks the
 * fields in the same declaration order, which keeps the native layout, string list, binary stream
 * and GetChildItems in step. Loads stop at the first field that reports failure and return false.
 * Two classes nest others: the packet data builds a block array from its block count field, and
 * the extended packet embeds the whole packet data between a leading byte and a trailing 32-bit
 * word.
 */
namespace Msg {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    
    ///<summary>
    /// Data Item with attributes for naming and documenting purposes
    ///Definition:NAME = "Command Negative Acknowledgement", DESCRIPTION = 
    ///</summary>
    [DataItemAttribute("Command Negative Acknowledgement", "")]
    public class tMIVOMEX_MSG_SSB_NAK : BaseDataItem {
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "N'Ack ID", DESCRIPTION = 
        ///</summary>
        [DataItemAttribute("N'Ack ID", "")]
        public tMIVOMEX_UINT8 msg_id = new tMIVOMEX_UINT8();
        
        
        /// <summary>
        /// Second byte of the native layout, at offset 1 directly after msg_id with no padding, and
        /// second in every string and binary sequence.
        /// </summary>
        public tMIVOMEX_UINT8 sub_id = new tMIVOMEX_UINT8();

        /// <summary>
        /// Each field is read from its own offset in the native buffer. The same fullNativeSize
        /// goes to every field unchanged, so no field receives a size for just its own part.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            msg_id.FromNative(ptr0, fullNativeSize);
            // The offset is computed from native, not from the previous ptr0, so each position
            // counts from the start of the structure: msg_id at 0, sub_id at 1.
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 1));
            sub_id.FromNative(ptr0, fullNativeSize);
        }

        /// <summary>
        /// Mirrors FromNative offset for offset. Changing an offset in one of the two methods
        /// without the other breaks the round trip through native memory.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            msg_id.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 1));
            sub_id.ToNative(ptr0);
        }

        /// <summary>
        /// Equals the last offset plus that field's width, 1 + 1, and must stay in step with the
        /// offsets above.
        /// </summary>
        public override int GetNativeSize() {
            return 2;
        }

        /// <summary>
        /// The boolean result is marshalled as one byte when it crosses to native code. index is a
        /// shared cursor into strings: each field consumes its entries and advances it, so the next
        /// field starts where the previous one stopped.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index) {
            // Returns false at the first failure without restoring anything, so a failure in
            // sub_id leaves msg_id already loaded.
            if ((msg_id.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.sub_id.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends in the same order LoadFromStringList consumes, so the saved entries can be
        /// loaded back by starting the index at this item's first entry.
        /// </summary>
        public override void SaveToStringList(IList<string> strings) {
            msg_id.SaveToStringList(strings);
            this.sub_id.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // The as cast gives null both for a null argument and for an object of another type,
            // so Equals returns false in either case. Otherwise the fields are compared one by
            // one, stopping at the first mismatch.
            Msg.tMIVOMEX_MSG_SSB_NAK oth = (obj as Msg.tMIVOMEX_MSG_SSB_NAK);
            if ((oth == null)) {
                return false;
            }
            if ((msg_id.Equals(oth.msg_id) == false)) {
                return false;
            }
            if ((this.sub_id.Equals(oth.sub_id) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new list on each call. It holds the live field objects in serialization order,
        /// so changing an item changes this message, but adding to or removing from the list does
        /// not.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems() {
            IList<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(msg_id);
            items.Add(this.sub_id);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((msg_id.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.sub_id.LoadFromBinary(stream) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            msg_id.SaveToBinary(stream);
            this.sub_id.SaveToBinary(stream);
        }
    }
    
    ///<summary>
    /// Data Item with attributes for naming and documenting purposes
    ///Definition:NAME = "", DESCRIPTION = 
    ///</summary>
    [DataItemAttribute("", "")]
    public class tMIVOMEX_MSG_SIF_RCV_PKT_BLOCK : BaseDataItem {
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "Size", DESCRIPTION = "Data size"
        ///</summary>
        [DataItemAttribute("Size", "Data size")]
        public tMIVOMEX_UINT16 size = new tMIVOMEX_UINT16();
        
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "Offset", DESCRIPTION = "Offset in Storage"
        ///</summary>
        [DataItemAttribute("Offset", "Offset in Storage")]
        public tMIVOMEX_UINT32 offset = new tMIVOMEX_UINT32();

        /// <summary>
        /// size is at offset 0 and offset at 4. Bytes 2 and 3 are skipped, which puts the 32-bit
        /// field on a four-byte boundary.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            size.FromNative(ptr0, fullNativeSize);
            // Absolute position 4, not 2: the two skipped bytes must be counted here and in
            // ToNative alike.
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 4));
            offset.FromNative(ptr0, fullNativeSize);
        }

        /// <summary>
        /// Uses the same 0 and 4 offsets as FromNative, so bytes 2 and 3 are left as they were in
        /// the buffer.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            size.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 4));
            offset.ToNative(ptr0);
        }

        /// <summary>
        /// Offset 4 plus 4 bytes gives 8. This matches the 264 of the packet data type: an 8-byte
        /// header plus 32 blocks of 8 bytes.
        /// </summary>
        public override int GetNativeSize() {
            return 8;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index) {
            // size is loaded first; if it fails, offset is not read and the index stays wherever
            // size left it.
            if ((size.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.offset.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The order must match LoadFromStringList: size, then offset.
        /// </summary>
        public override void SaveToStringList(IList<string> strings) {
            size.SaveToStringList(strings);
            this.offset.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // Any object that is not this type fails the cast and compares unequal.
            Msg.tMIVOMEX_MSG_SIF_RCV_PKT_BLOCK oth = (obj as Msg.tMIVOMEX_MSG_SIF_RCV_PKT_BLOCK);
            if ((oth == null)) {
                return false;
            }
            if ((size.Equals(oth.size) == false)) {
                return false;
            }
            if ((this.offset.Equals(oth.offset) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// New list each call, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems() {
            IList<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(size);
            items.Add(this.offset);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            // Sequential stream read with no padding, unlike the native layout.
            if ((size.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.offset.LoadFromBinary(stream) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors LoadFromBinary: size first, then offset.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            size.SaveToBinary(stream);
            this.offset.SaveToBinary(stream);
        }
    }
    
    ///<summary>
    /// Data Item with attributes for naming and documenting purposes
    ///Definition:NAME = "GNSS SIF Request File Content", DESCRIPTION = 
    ///</summary>
    [DataItemAttribute("GNSS SIF Request File Content", "")]
    public class tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA : BaseDataItem {
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "NMVID", DESCRIPTION = "Storage ID"
        ///</summary>
        [DataItemAttribute("NMVID", "Storage ID")]
        public tMIVOMEX_UINT8 NVMID = new tMIVOMEX_UINT8();
        
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "Sequence Number", DESCRIPTION = "Packet sequence number"
        ///</summary>
        [DataItemAttribute("Sequence Number", "Packet sequence number")]
        public tMIVOMEX_UINT16 seqNum = new tMIVOMEX_UINT16();
        
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "Number of Blocks", DESCRIPTION = "Number of Blocks to read"
        ///</summary>
        [DataItemAttribute("Number of Blocks", "Number of Blocks to read")]
        public tMIVOMEX_UINT8 numBlocks = new tMIVOMEX_UINT8();
        
        
        /// <summary>
        /// Not initialized at its declaration, because the constructor must pass it the numBlocks
        /// object.
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SIF_RCV_PKT_BLOCK> blocks;

        public tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA() {
            // Field initializers run before the constructor body, so numBlocks already exists
            // here, and the array receives 32 together with that same instance.
            blocks = new ArrayTypeVariable<tMIVOMEX_MSG_SIF_RCV_PKT_BLOCK>(32, numBlocks);
        }

        /// <summary>
        /// NVMID is at 0, seqNum at 2, numBlocks at 4 and blocks at 8. Byte 1 and bytes 5 to 7 are
        /// skipped, which keeps the 16-bit field on a two-byte boundary.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            NVMID.FromNative(ptr0, fullNativeSize);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 2));
            seqNum.FromNative(ptr0, fullNativeSize);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 4));
            numBlocks.FromNative(ptr0, fullNativeSize);
            // numBlocks is read before blocks. If the array consults that count, it sees the value
            // just taken from this buffer.
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 8));
            blocks.FromNative(ptr0, fullNativeSize);
        }

        /// <summary>
        /// Writes the fields in the same order and at the same offsets as FromNative, with the
        /// count before the array.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            NVMID.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 2));
            seqNum.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 4));
            numBlocks.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 8));
            blocks.ToNative(ptr0);
        }

        /// <summary>
        /// The 8-byte header plus 32 × 8 for the block array gives 264. The hardcoded offset 268 in
        /// the extended packet type equals 4 + 264, so changing this size means changing that
        /// offset too.
        /// </summary>
        public override int GetNativeSize() {
            return 264;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index) {
            // The three scalar fields are loaded before the array. A failing count stops the load
            // before any block entry is read.
            if ((NVMID.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((seqNum.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((numBlocks.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.blocks.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The order must match LoadFromStringList, with the count before the blocks.
        /// </summary>
        public override void SaveToStringList(IList<string> strings) {
            NVMID.SaveToStringList(strings);
            seqNum.SaveToStringList(strings);
            numBlocks.SaveToStringList(strings);
            this.blocks.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // Fails for null or a different type, then compares each scalar field and finally the
            // whole array, stopping at the first difference.
            Msg.tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA oth = (obj as Msg.tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA);
            if ((oth == null)) {
                return false;
            }
            if ((NVMID.Equals(oth.NVMID) == false)) {
                return false;
            }
            if ((seqNum.Equals(oth.seqNum) == false)) {
                return false;
            }
            if ((numBlocks.Equals(oth.numBlocks) == false)) {
                return false;
            }
            if ((this.blocks.Equals(oth.blocks) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The array appears as one child, not as one entry per block.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems() {
            IList<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(NVMID);
            items.Add(seqNum);
            items.Add(numBlocks);
            items.Add(this.blocks);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            // Reads the count before the array, as every other path in this class does.
            if ((NVMID.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((seqNum.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((numBlocks.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.blocks.LoadFromBinary(stream) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors LoadFromBinary field for field.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            NVMID.SaveToBinary(stream);
            seqNum.SaveToBinary(stream);
            numBlocks.SaveToBinary(stream);
            this.blocks.SaveToBinary(stream);
        }
    }
    
    ///<summary>
    /// Data Item with attributes for naming and documenting purposes
    ///Definition:NAME = "GNSS SIF Request File Content", DESCRIPTION = 
    ///</summary>
    [DataItemAttribute("GNSS SIF Request File Content", "")]
    public class tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA_EXT : BaseDataItem {
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "Nav System", DESCRIPTION = 
        ///</summary>
        [DataItemAttribute("Nav System", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        
        
        /// <summary>
        /// Embedded packet data occupying native bytes 4 to 267, which is its full 264-byte size.
        /// </summary>
        public Msg.tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA ssbMsg = new Msg.tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA();
        
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "Reserved", DESCRIPTION = 
        ///</summary>
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        /// <summary>
        /// nav_system is at 0, and bytes 1 to 3 are skipped so the embedded message starts at 4.
        /// The embedded message receives the outer fullNativeSize unchanged.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            nav_system.FromNative(ptr0, fullNativeSize);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 4));
            ssbMsg.FromNative(ptr0, fullNativeSize);
            // 268 = 4 + 264, placing reserved directly after the embedded message with no gap.
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 268));
            reserved.FromNative(ptr0, fullNativeSize);
        }

        /// <summary>
        /// Same offsets as FromNative. The embedded message lays out its own fields relative to the
        /// pointer it is given, offset 4 here.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            nav_system.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 4));
            ssbMsg.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 268));
            reserved.ToNative(ptr0);
        }

        /// <summary>
        /// reserved starts at 268 and takes 4 bytes, giving 272.
        /// </summary>
        public override int GetNativeSize() {
            return 272;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index) {
            // The embedded message consumes all of its own entries, block array included, from the
            // shared index before reserved reads its entry.
            if ((nav_system.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.ssbMsg.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.reserved.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same order as LoadFromStringList, so the embedded message's entries sit between
        /// nav_system and reserved.
        /// </summary>
        public override void SaveToStringList(IList<string> strings) {
            nav_system.SaveToStringList(strings);
            this.ssbMsg.SaveToStringList(strings);
            this.reserved.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // Compares nav_system, then the embedded message through its own Equals, then
            // reserved.
            Msg.tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA_EXT oth = (obj as Msg.tMIVOMEX_MSG_SSB_SIF_RCV_PKT_DATA_EXT);
            if ((oth == null)) {
                return false;
            }
            if ((nav_system.Equals(oth.nav_system) == false)) {
                return false;
            }
            if ((this.ssbMsg.Equals(oth.ssbMsg) == false)) {
                return false;
            }
            if ((this.reserved.Equals(oth.reserved) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The embedded message is one child here; its own fields are reached through its own
        /// GetChildItems.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems() {
            IList<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(nav_system);
            items.Add(this.ssbMsg);
            items.Add(this.reserved);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            // Stream order follows declaration order. The embedded message reads all of its fields
            // before reserved is read.
            if ((nav_system.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.ssbMsg.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.reserved.LoadFromBinary(stream) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            nav_system.SaveToBinary(stream);
            this.ssbMsg.SaveToBinary(stream);
            this.reserved.SaveToBinary(stream);
        }
    }
    
    ///<summary>
    /// Data Item with attributes for naming and documenting purposes
    ///Definition:NAME = "GPIO Write", DESCRIPTION = 
    ///</summary>
    [DataItemAttribute("GPIO Write", "")]
    public class tMIVOMEX_MSG_SSB_GPIO_WRITE : BaseDataItem {
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "GPIO_TO_WRITE", DESCRIPTION = "GPIO0 - bit 0, GPIO1 - bit 1,... ;"
        ///</summary>
        [DataItemAttribute("GPIO_TO_WRITE", "GPIO0 - bit 0, GPIO1 - bit 1,... ;")]
        public tMIVOMEX_UINT16 gpio_to_write = new tMIVOMEX_UINT16();
        
        
        ///<summary>
        /// Data Item with attributes for naming and documenting purposes
        ///Definition:NAME = "GPIO_STATE", DESCRIPTION = "GPIO0 - bit 0, GPIO1 - bit 1,... ;"
        ///</summary>
        [DataItemAttribute("GPIO_STATE", "GPIO0 - bit 0, GPIO1 - bit 1,... ;")]
        public tMIVOMEX_UINT16 gpio_state = new tMIVOMEX_UINT16();

        /// <summary>
        /// Two 16-bit fields back to back at offsets 0 and 2, with no padding.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            gpio_to_write.FromNative(ptr0, fullNativeSize);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 2));
            gpio_state.FromNative(ptr0, fullNativeSize);
        }

        /// <summary>
        /// Same offsets as FromNative.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
            System.IntPtr ptr0;
            ptr0 = new System.IntPtr(native.ToPointer());
            gpio_to_write.ToNative(ptr0);
            ptr0 = new System.IntPtr((void*)((byte*)(native.ToPointer()) + 2));
            gpio_state.ToNative(ptr0);
        }

        /// <summary>
        /// 2 + 2 gives 4.
        /// </summary>
        public override int GetNativeSize() {
            return 4;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index) {
            // gpio_state is not read if gpio_to_write fails.
            if ((gpio_to_write.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((gpio_state.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Order matches LoadFromStringList.
        /// </summary>
        public override void SaveToStringList(IList<string> strings) {
            gpio_to_write.SaveToStringList(strings);
            gpio_state.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // Non-matching types and null both give false.
            Msg.tMIVOMEX_MSG_SSB_GPIO_WRITE oth = (obj as Msg.tMIVOMEX_MSG_SSB_GPIO_WRITE);
            if ((oth == null)) {
                return false;
            }
            if ((gpio_to_write.Equals(oth.gpio_to_write) == false)) {
                return false;
            }
            if ((gpio_state.Equals(oth.gpio_state) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// New list each call, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems() {
            IList<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(gpio_to_write);
            items.Add(gpio_state);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            // Sequential read: gpio_to_write, then gpio_state.
            if ((gpio_to_write.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((gpio_state.LoadFromBinary(stream) == false)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            gpio_to_write.SaveToBinary(stream);
            gpio_state.SaveToBinary(stream);
        }
    }
}
