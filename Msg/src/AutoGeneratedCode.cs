/*
 * Defines five message types that each extend BaseDataItem and move their fields between four
 * forms: a native memory block at fixed byte offsets, an ordered list of strings, a binary stream,
 * and a list of child items. Every method in a class visits the fields in declaration order, so
 * that order is the layout contract shared by native, string and binary forms. The load methods
 * stop at the first field that fails and return false, which leaves the fields read before it
 * already overwritten. Each class also compares instances field by field.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Native layout is 514 bytes: byte 0 holds iqbuf_seq_num, byte 1 holds packet_seq_num, and
    /// bytes 2 to 513 hold the 512 iqsample entries, which fits only if each array element occupies
    /// one byte.
    /// </summary>
    [DataItemAttribute("Test Mode 9", "")]
    public class tMIVOMEX_MSG_SSB_TEST_MODE_DATA_9 : BaseDataItem
    {
        
        [DataItemAttribute("Buffer ID", "sequence number of IQ buffer, 0 to 15")]
        public tMIVOMEX_UINT8 iqbuf_seq_num = new tMIVOMEX_UINT8();
        
        [DataItemAttribute("Packer ID", "packet number of current IQ buffer")]
        public tMIVOMEX_UINT8 packet_seq_num = new tMIVOMEX_UINT8();
        
        /// <summary>
        /// The array length of 512 is fixed here and is what makes GetNativeSize return 514 (2
        /// header bytes plus 512); changing the length means changing that constant too.
        /// </summary>
        public ArrayType<tMIVOMEX_UINT8> iqsample = new ArrayType<tMIVOMEX_UINT8>(512);
        
        /// <summary>
        /// Reads each field from the native block at its own byte offset; fullNativeSize is passed
        /// unchanged to every child rather than being reduced by the child's offset, so children
        /// see the size of the whole block.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // The first field sits at offset 0, so the incoming pointer is used without
            // arithmetic.
            IntPtr iqbuf_seq_num_nativePtr = new IntPtr(native.ToPointer());
            this.iqbuf_seq_num.FromNative(iqbuf_seq_num_nativePtr, fullNativeSize);
            IntPtr packet_seq_num_nativePtr;
            // The pointer is cast to nint so that adding 1 moves by one byte; 1 is the size of the
            // preceding one-byte field.
            packet_seq_num_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 1);
            this.packet_seq_num.FromNative(packet_seq_num_nativePtr, fullNativeSize);
            IntPtr iqsample_nativePtr;
            // Offset 2 follows the two one-byte header fields, so the sample array starts right
            // after packet_seq_num.
            iqsample_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 2);
            this.iqsample.FromNative(iqsample_nativePtr, fullNativeSize);
        }
        
        /// <summary>
        /// Writes the fields at the same offsets FromNative reads from, which keeps a native round
        /// trip lossless; there is no size argument, so the caller must supply at least
        /// GetNativeSize() bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr iqbuf_seq_num_nativePtr = new IntPtr(native.ToPointer());
            this.iqbuf_seq_num.ToNative(iqbuf_seq_num_nativePtr);
            IntPtr packet_seq_num_nativePtr;
            packet_seq_num_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 1);
            this.packet_seq_num.ToNative(packet_seq_num_nativePtr);
            IntPtr iqsample_nativePtr;
            iqsample_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 2);
            this.iqsample.ToNative(iqsample_nativePtr);
        }
        
        public override int GetNativeSize()
        {
            // Constant total of the field offsets and sizes; adding, removing or resizing a field
            // requires updating this value and the offsets in both native methods together.
            return 514;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if ((this.iqbuf_seq_num.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.packet_seq_num.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.iqsample.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes the fields in the same order LoadFromStringList reads them, so the output can be
        /// loaded back by that method.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.iqbuf_seq_num.SaveToStringList(strings);
            this.packet_seq_num.SaveToStringList(strings);
            this.iqsample.SaveToStringList(strings);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_TEST_MODE_DATA_9 other = obj as tMIVOMEX_MSG_SSB_TEST_MODE_DATA_9;
            if ((other == null))
            {
                return false;
            }
            if ((this.iqbuf_seq_num.Equals(other.iqbuf_seq_num) == false))
            {
                return false;
            }
            if ((this.packet_seq_num.Equals(other.packet_seq_num) == false))
            {
                return false;
            }
            if ((this.iqsample.Equals(other.iqsample) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a new list on every call, but its items are the live field objects (BaseDataItem
        /// is a class), so changes made through the list change this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(this.iqbuf_seq_num);
            items.Add(this.packet_seq_num);
            items.Add(this.iqsample);
            return items;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.iqbuf_seq_num.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.packet_seq_num.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.iqsample.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes the fields in the order LoadFromBinary expects to read them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.iqbuf_seq_num.SaveToBinary(stream);
            this.packet_seq_num.SaveToBinary(stream);
            this.iqsample.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Native layout is a single byte at offset 0, so GetNativeSize returns 1.
    /// </summary>
    [DataItemAttribute("Set GPS/DR Navigation Mode", "")]
    public class tMIVOMEX_MSG_SSB_DR_SET_NAV_MODE : BaseDataItem
    {
        
        /// <summary>
        /// The whole byte is moved as one value; no bit of it is tested or masked by this class.
        /// </summary>
        [DataItemAttribute("Mode", "bit 0: GPS nav only")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
        
        /// <summary>
        /// With one field at offset 0, the native block is passed straight to the child along with
        /// the full block size.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr mode_nativePtr = new IntPtr(native.ToPointer());
            this.mode.FromNative(mode_nativePtr, fullNativeSize);
        }
        
        /// <summary>
        /// Writes the single byte at the start of the block; the caller must provide at least one
        /// byte.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr mode_nativePtr = new IntPtr(native.ToPointer());
            this.mode.ToNative(mode_nativePtr);
        }
        
        public override int GetNativeSize()
        {
            return 1;
        }
        
        /// <summary>
        /// Consumes one entry's worth of the string list through the shared index and fails only if
        /// the mode field fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if ((this.mode.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            this.mode.SaveToStringList(strings);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Returns false for null or for any object that is not this message type, then
            // compares the single mode field.
            tMIVOMEX_MSG_SSB_DR_SET_NAV_MODE other = obj as tMIVOMEX_MSG_SSB_DR_SET_NAV_MODE;
            if ((other == null))
            {
                return false;
            }
            if ((this.mode.Equals(other.mode) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The list holds the live mode field, so edits through it reach this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(this.mode);
            return items;
        }
        
        /// <summary>
        /// Reads only the mode field from the stream; its result is returned unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.mode.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.mode.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Carries a single reserved byte at offset 0, which gives the message a one-byte native
    /// payload rather than an empty one.
    /// </summary>
    [DataItemAttribute("DEMO_STOP_TEST_APP", "")]
    public class tMIVOMEX_MSG_SSB_DEMO_STOP_TEST_APP : BaseDataItem
    {
        
        [DataItemAttribute("reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        
        /// <summary>
        /// The reserved byte is read like any other field, so its value takes part in string and
        /// binary output and in Equals.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr reserved_nativePtr = new IntPtr(native.ToPointer());
            this.reserved.FromNative(reserved_nativePtr, fullNativeSize);
        }
        
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr reserved_nativePtr = new IntPtr(native.ToPointer());
            this.reserved.ToNative(reserved_nativePtr);
        }
        
        /// <summary>
        /// One byte, matching the lone reserved field.
        /// </summary>
        public override int GetNativeSize()
        {
            return 1;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if ((this.reserved.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            this.reserved.SaveToStringList(strings);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Two instances are equal only when their reserved bytes are equal, since that is the
            // only field compared.
            tMIVOMEX_MSG_SSB_DEMO_STOP_TEST_APP other = obj as tMIVOMEX_MSG_SSB_DEMO_STOP_TEST_APP;
            if ((other == null))
            {
                return false;
            }
            if ((this.reserved.Equals(other.reserved) == false))
            {
                return false;
            }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(this.reserved);
            return items;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // A failure reading the single field is the only way this load returns false.
            if ((this.reserved.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.reserved.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Native layout is five four-byte UINT32 fields at offsets 0, 4, 8, 12 and 16, giving a
    /// 20-byte block.
    /// </summary>
    [DataItemAttribute("TSX Adaptation and Manual Trigger (Frac-N)", "")]
    public class tMIVOMEX_MSG_SSB_XO_ADAPTATION_CONTROL_IN : BaseDataItem
    {
        
        [DataItemAttribute("Manually Trigger the Solver", "")]
        public tMIVOMEX_UINT32 TriggerSolverEngine = new tMIVOMEX_UINT32();
        
        [DataItemAttribute("Update Frequency To NAV", "")]
        public tMIVOMEX_UINT32 Frequency = new tMIVOMEX_UINT32();
        
        [DataItemAttribute("Update Frequency Uncertainty To NAV", "")]
        public tMIVOMEX_UINT32 FreqUncNom = new tMIVOMEX_UINT32();
        
        [DataItemAttribute("Auto Trigger the Solver", "")]
        public tMIVOMEX_UINT32 AutoTriggerSolver = new tMIVOMEX_UINT32();
        
        [DataItemAttribute("Trigger Threshold Error PPB (for Auto Trigger)", "")]
        public tMIVOMEX_UINT32 TriggerThresholdPPB = new tMIVOMEX_UINT32();
        
        /// <summary>
        /// Each field offset is four times its position: for example TriggerThresholdPPB is the
        /// fifth field, so it sits at 4 * 4 = 16.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr TriggerSolverEngine_nativePtr = new IntPtr(native.ToPointer());
            this.TriggerSolverEngine.FromNative(TriggerSolverEngine_nativePtr, fullNativeSize);
            IntPtr Frequency_nativePtr;
            // Offset 4 skips the four bytes of TriggerSolverEngine.
            Frequency_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 4);
            this.Frequency.FromNative(Frequency_nativePtr, fullNativeSize);
            IntPtr FreqUncNom_nativePtr;
            // Offset 8 skips TriggerSolverEngine and Frequency, four bytes each.
            FreqUncNom_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 8);
            this.FreqUncNom.FromNative(FreqUncNom_nativePtr, fullNativeSize);
            IntPtr AutoTriggerSolver_nativePtr;
            // Offset 12 follows three preceding four-byte fields.
            AutoTriggerSolver_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 12);
            this.AutoTriggerSolver.FromNative(AutoTriggerSolver_nativePtr, fullNativeSize);
            IntPtr TriggerThresholdPPB_nativePtr;
            // Offset 16 is the last field; it ends at byte 20, the value GetNativeSize reports.
            TriggerThresholdPPB_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 16);
            this.TriggerThresholdPPB.FromNative(TriggerThresholdPPB_nativePtr, fullNativeSize);
        }
        
        /// <summary>
        /// Mirrors FromNative's offsets exactly; any change to one method's offsets must be made in
        /// the other, or values will land in the wrong fields after a round trip.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr TriggerSolverEngine_nativePtr = new IntPtr(native.ToPointer());
            this.TriggerSolverEngine.ToNative(TriggerSolverEngine_nativePtr);
            IntPtr Frequency_nativePtr;
            Frequency_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 4);
            this.Frequency.ToNative(Frequency_nativePtr);
            IntPtr FreqUncNom_nativePtr;
            FreqUncNom_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 8);
            this.FreqUncNom.ToNative(FreqUncNom_nativePtr);
            IntPtr AutoTriggerSolver_nativePtr;
            AutoTriggerSolver_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 12);
            this.AutoTriggerSolver.ToNative(AutoTriggerSolver_nativePtr);
            IntPtr TriggerThresholdPPB_nativePtr;
            TriggerThresholdPPB_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 16);
            this.TriggerThresholdPPB.ToNative(TriggerThresholdPPB_nativePtr);
        }
        
        public override int GetNativeSize()
        {
            // Five fields of four bytes each: 5 * 4 = 20.
            return 20;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if ((this.TriggerSolverEngine.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.Frequency.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.FreqUncNom.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.AutoTriggerSolver.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.TriggerThresholdPPB.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Output order matches the load order, so the list can be read back by LoadFromStringList.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.TriggerSolverEngine.SaveToStringList(strings);
            this.Frequency.SaveToStringList(strings);
            this.FreqUncNom.SaveToStringList(strings);
            this.AutoTriggerSolver.SaveToStringList(strings);
            this.TriggerThresholdPPB.SaveToStringList(strings);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Compares the five fields in declaration order and stops at the first difference.
            tMIVOMEX_MSG_SSB_XO_ADAPTATION_CONTROL_IN other = obj as tMIVOMEX_MSG_SSB_XO_ADAPTATION_CONTROL_IN;
            if ((other == null))
            {
                return false;
            }
            if ((this.TriggerSolverEngine.Equals(other.TriggerSolverEngine) == false))
            {
                return false;
            }
            if ((this.Frequency.Equals(other.Frequency) == false))
            {
                return false;
            }
            if ((this.FreqUncNom.Equals(other.FreqUncNom) == false))
            {
                return false;
            }
            if ((this.AutoTriggerSolver.Equals(other.AutoTriggerSolver) == false))
            {
                return false;
            }
            if ((this.TriggerThresholdPPB.Equals(other.TriggerThresholdPPB) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Child order follows the declaration and native offset order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(this.TriggerSolverEngine);
            items.Add(this.Frequency);
            items.Add(this.FreqUncNom);
            items.Add(this.AutoTriggerSolver);
            items.Add(this.TriggerThresholdPPB);
            return items;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.TriggerSolverEngine.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.Frequency.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.FreqUncNom.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.AutoTriggerSolver.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.TriggerThresholdPPB.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes the five values in the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.TriggerSolverEngine.SaveToBinary(stream);
            this.Frequency.SaveToBinary(stream);
            this.FreqUncNom.SaveToBinary(stream);
            this.AutoTriggerSolver.SaveToBinary(stream);
            this.TriggerThresholdPPB.SaveToBinary(stream);
        }
    }
    
    /// <summary>
    /// Native layout is three one-byte fields at offsets 0, 1 and 2, giving a 3-byte block.
    /// </summary>
    [DataItemAttribute("Position Response", "")]
    public class tMIVOMEX_MSG_SSB_NB_SV_DATA : BaseDataItem
    {
        
        [DataItemAttribute("", "Satellite PRN number")]
        public tMIVOMEX_UINT8 sv_prn = new tMIVOMEX_UINT8();
        
        [DataItemAttribute("", "Satellite C/N0, units 1 dB-Hz, range from 0 to 60")]
        public tMIVOMEX_UINT8 c_n0 = new tMIVOMEX_UINT8();
        
        /// <summary>
        /// Stored as a single raw byte; this class applies no scaling, so any conversion to the
        /// documented range is left to the field type or its users.
        /// </summary>
        [DataItemAttribute("", "Inverse of Weighting Factor in position computation, range 0.125 to 3968m")]
        public tMIVOMEX_UINT8 inv_weights = new tMIVOMEX_UINT8();
        
        /// <summary>
        /// Byte offsets advance by one per field because every field here is one byte: sv_prn at 0,
        /// c_n0 at 1, inv_weights at 2.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr sv_prn_nativePtr = new IntPtr(native.ToPointer());
            this.sv_prn.FromNative(sv_prn_nativePtr, fullNativeSize);
            IntPtr c_n0_nativePtr;
            c_n0_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 1);
            this.c_n0.FromNative(c_n0_nativePtr, fullNativeSize);
            IntPtr inv_weights_nativePtr;
            inv_weights_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 2);
            this.inv_weights.FromNative(inv_weights_nativePtr, fullNativeSize);
        }
        
        /// <summary>
        /// Writes the three bytes at the offsets FromNative reads, so the caller's block must hold
        /// at least three bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr sv_prn_nativePtr = new IntPtr(native.ToPointer());
            this.sv_prn.ToNative(sv_prn_nativePtr);
            IntPtr c_n0_nativePtr;
            c_n0_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 1);
            this.c_n0.ToNative(c_n0_nativePtr);
            IntPtr inv_weights_nativePtr;
            inv_weights_nativePtr = new IntPtr(((nint)(native.ToPointer())) + 2);
            this.inv_weights.ToNative(inv_weights_nativePtr);
        }
        
        public override int GetNativeSize()
        {
            // Three fields of one byte each: 3 * 1 = 3.
            return 3;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if ((this.sv_prn.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.c_n0.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            if ((this.inv_weights.LoadFromStringList(strings, index) == false))
            {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            this.sv_prn.SaveToStringList(strings);
            this.c_n0.SaveToStringList(strings);
            this.inv_weights.SaveToStringList(strings);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null or differently typed argument makes the cast yield null and the result false;
            // otherwise all three bytes must match.
            tMIVOMEX_MSG_SSB_NB_SV_DATA other = obj as tMIVOMEX_MSG_SSB_NB_SV_DATA;
            if ((other == null))
            {
                return false;
            }
            if ((this.sv_prn.Equals(other.sv_prn) == false))
            {
                return false;
            }
            if ((this.c_n0.Equals(other.c_n0) == false))
            {
                return false;
            }
            if ((this.inv_weights.Equals(other.inv_weights) == false))
            {
                return false;
            }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems()
        {
            // The returned list is new each time but refers to the live fields.
            System.Collections.Generic.List<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(this.sv_prn);
            items.Add(this.c_n0);
            items.Add(this.inv_weights);
            return items;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if ((this.sv_prn.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.c_n0.LoadFromBinary(stream) == false))
            {
                return false;
            }
            if ((this.inv_weights.LoadFromBinary(stream) == false))
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Writes in the order LoadFromBinary expects, so saved data reloads into the same fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.sv_prn.SaveToBinary(stream);
            this.c_n0.SaveToBinary(stream);
            this.inv_weights.SaveToBinary(stream);
        }
    }
}
