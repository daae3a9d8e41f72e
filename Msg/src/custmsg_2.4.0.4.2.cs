/*
 * Three message records, each mirroring a fixed native byte layout through a set of field objects.
 * Every record reads and writes each field at a hard-coded byte offset from one base pointer, and
 * loads and saves the same fields in declaration order through a string list or a binary stream.
 * The acquisition-assistance entry is the element type of the array inside the
 * set-acquisition-assistance record. Both array-bearing records pass an earlier count field into
 * the array's constructor, so that field must exist first and is read before the array in every
 * load path.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Msg {
    /// <summary>
    /// One 16-byte satellite entry. Its fields are created inline, and each method visits them in
    /// the same fixed order: valid flag, PRN, doppler0, doppler1, doppler uncertainty, code phase,
    /// code phase int, bit number, code phase uncertainty, azimuth, elevation.
    /// </summary>
    [DataItemAttribute("Set Acquisition Assistance Data", "")]
    public class tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA: BaseDataItem
    {
        [DataItemAttribute("1st ACQ_ASSIST_VALID_FLAG", "Acquisition Assistance Data Validity Flag")]
        public tMIVOMEX_UINT8 acq_assist_valid_flag = new tMIVOMEX_UINT8();
        [DataItemAttribute("1st SV_PRN_NUM", "Satellite PRN Number")]
        public tMIVOMEX_UINT8 sv_prn_number = new tMIVOMEX_UINT8();
        /// <summary>
        /// This signed 16-bit field is constructed with the argument 2.5, and doppler1 is
        /// constructed with 1.0/64.0, which is 0.015625.
        /// </summary>
        [DataItemAttribute("1st DOPPLER0", "The 0th Order Doppler Units Hz")]
        public tMIVOMEX_INT16_S doppler0 = new tMIVOMEX_INT16_S(2.5);
        [DataItemAttribute("1st DOPPLER1", "The 1st Order Doppler Units Hz/sec")]
        public tMIVOMEX_INT8_S doppler1 = new tMIVOMEX_INT8_S(1.0/64.0);
        [DataItemAttribute("1st DOPPLER_UNCERTAINTY", "The Doppler Uncertainty")]
        public tMIVOMEX_UINT8 doppler_uncertainty = new tMIVOMEX_UINT8();
        [DataItemAttribute("1st SV_CODE_PHASE", "code phase range is from 0 to 1022 Chips")]
        public tMIVOMEX_UINT16 sv_code_phase = new tMIVOMEX_UINT16();
        [DataItemAttribute("1st SV_CODE_PHASE_INT", "C/A Code Periods that have Elapsed Since The Latest GPS Bit Boundary Units Milliseconds")]
        public tMIVOMEX_UINT8 sv_code_phase_int = new tMIVOMEX_UINT8();
        [DataItemAttribute("1st GPS_BIT_NUM", "Two Least Significant Bits of The Bit Number")]
        public tMIVOMEX_UINT8 gps_bit_num = new tMIVOMEX_UINT8();
        [DataItemAttribute("1st CODE_PHASE_UNCERTAINTY", "Code Phase Uncertainty Units Chips")]
        public tMIVOMEX_UINT16 code_phase_uncertainty = new tMIVOMEX_UINT16();
        [DataItemAttribute("1st AZIMUTH", "Code Phase Uncertainty Units Degrees")]
        public tMIVOMEX_UINT16 azimuth = new tMIVOMEX_UINT16();
        [DataItemAttribute("1st ELEVATION", "Elevation Angle of the GPS Satellite Units Degrees")]
        public tMIVOMEX_INT8 elevation = new tMIVOMEX_INT8();
        
        
        #region Public Methods

        /// <summary>
        /// The constructor has nothing to do because every field is already created by its
        /// initializer.
        /// </summary>
        public tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA() 
        {
            
            
        }
        
        /// <summary>
        /// Each field reads from the base address plus its offset: bytes 0 and 1 are single bytes,
        /// 2–3 is a 16-bit value, 4 and 5 are single bytes, 6–7 is 16-bit, 8 and 9 are single
        /// bytes, 10–11 and 12–13 are 16-bit, and 14 is one byte. fullNativeSize is passed
        /// unchanged to every field, not reduced by the offset.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)this.acq_assist_valid_flag).FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr((void*)((IntPtr)native.ToPointer() + 1));
            ((tMIVOMEX_UINT8)this.sv_prn_number).FromNative(native3, fullNativeSize);
            // doppler0 takes two bytes, so doppler1 starts at 4. Moving any offset here without
            // changing ToNative the same way would make reads and writes disagree.
            IntPtr native4 = new IntPtr((void*)((IntPtr)native.ToPointer() + 2));
            ((tMIVOMEX_INT16_S)this.doppler0).FromNative(native4, fullNativeSize);
            IntPtr native5 = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ((tMIVOMEX_INT8_S)this.doppler1).FromNative(native5, fullNativeSize);
            IntPtr native6 = new IntPtr((void*)((IntPtr)native.ToPointer() + 5));
            ((tMIVOMEX_UINT8)this.doppler_uncertainty).FromNative(native6, fullNativeSize);
            IntPtr native7 = new IntPtr((void*)((IntPtr)native.ToPointer() + 6));
            ((tMIVOMEX_UINT16)this.sv_code_phase).FromNative(native7, fullNativeSize);
            IntPtr native8 = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
            ((tMIVOMEX_UINT8)this.sv_code_phase_int).FromNative(native8, fullNativeSize);
            IntPtr native9 = new IntPtr((void*)((IntPtr)native.ToPointer() + 9));
            ((tMIVOMEX_UINT8)this.gps_bit_num).FromNative(native9, fullNativeSize);
            IntPtr native10 = new IntPtr((void*)((IntPtr)native.ToPointer() + 10));
            ((tMIVOMEX_UINT16)this.code_phase_uncertainty).FromNative(native10, fullNativeSize);
            IntPtr native11 = new IntPtr((void*)((IntPtr)native.ToPointer() + 12));
            ((tMIVOMEX_UINT16)this.azimuth).FromNative(native11, fullNativeSize);
            // Elevation is the last field, so the field bytes end at offset 14, one byte short of
            // GetNativeSize.
            IntPtr native12 = new IntPtr((void*)((IntPtr)native.ToPointer() + 14));
            ((tMIVOMEX_INT8)this.elevation).FromNative(native12, fullNativeSize);
            
        }
        
        /// <summary>
        /// This writes the same fields at exactly the offsets FromNative reads, so a write followed
        /// by a read returns the same layout. The buffer must be writable at least through offset
        /// 14.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)this.acq_assist_valid_flag).ToNative(native2);
            IntPtr native3 = new IntPtr((void*)((IntPtr)native.ToPointer() + 1));
            ((tMIVOMEX_UINT8)this.sv_prn_number).ToNative(native3);
            IntPtr native4 = new IntPtr((void*)((IntPtr)native.ToPointer() + 2));
            ((tMIVOMEX_INT16_S)this.doppler0).ToNative(native4);
            IntPtr native5 = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ((tMIVOMEX_INT8_S)this.doppler1).ToNative(native5);
            IntPtr native6 = new IntPtr((void*)((IntPtr)native.ToPointer() + 5));
            ((tMIVOMEX_UINT8)this.doppler_uncertainty).ToNative(native6);
            IntPtr native7 = new IntPtr((void*)((IntPtr)native.ToPointer() + 6));
            ((tMIVOMEX_UINT16)this.sv_code_phase).ToNative(native7);
            IntPtr native8 = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
            ((tMIVOMEX_UINT8)this.sv_code_phase_int).ToNative(native8);
            IntPtr native9 = new IntPtr((void*)((IntPtr)native.ToPointer() + 9));
            ((tMIVOMEX_UINT8)this.gps_bit_num).ToNative(native9);
            IntPtr native10 = new IntPtr((void*)((IntPtr)native.ToPointer() + 10));
            ((tMIVOMEX_UINT16)this.code_phase_uncertainty).ToNative(native10);
            IntPtr native11 = new IntPtr((void*)((IntPtr)native.ToPointer() + 12));
            ((tMIVOMEX_UINT16)this.azimuth).ToNative(native11);
            IntPtr native12 = new IntPtr((void*)((IntPtr)native.ToPointer() + 14));
            ((tMIVOMEX_INT8)this.elevation).ToNative(native12);
            
        }
        
        /// <summary>
        /// The fields cover bytes 0–14, which is 15 bytes, and the reported size is 16. Thirty-two
        /// of these entries give the 512 bytes that the outer record's array accounts for.
        /// </summary>
        public override int GetNativeSize()
        {
            return 16;
        }
        
        /// <summary>
        /// All fields share the one index pointer, so they must be read in the same order
        /// SaveToStringList writes them. The method stops at the first field that fails and returns
        /// false. Fields loaded before the failure are not restored.
        /// </summary>
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!this.acq_assist_valid_flag.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.sv_prn_number.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.doppler0.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.doppler1.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.doppler_uncertainty.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.sv_code_phase.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.sv_code_phase_int.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.gps_bit_num.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.code_phase_uncertainty.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.azimuth.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.elevation.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// The field order here defines the string-list format that LoadFromStringList expects.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.acq_assist_valid_flag.SaveToStringList(strings);
            
            this.sv_prn_number.SaveToStringList(strings);
            
            this.doppler0.SaveToStringList(strings);
            
            this.doppler1.SaveToStringList(strings);
            
            this.doppler_uncertainty.SaveToStringList(strings);
            
            this.sv_code_phase.SaveToStringList(strings);
            
            this.sv_code_phase_int.SaveToStringList(strings);
            
            this.gps_bit_num.SaveToStringList(strings);
            
            this.code_phase_uncertainty.SaveToStringList(strings);
            
            this.azimuth.SaveToStringList(strings);
            
            this.elevation.SaveToStringList(strings);
            
        }
        
        /// <summary>
        /// A null argument or an object of another type gives false. Otherwise the fields are
        /// compared one by one using each field's own Equals, and the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA val = obj as tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA;
            if (val == null)
            {
                return false;
            }
            
            if (!this.acq_assist_valid_flag.Equals(val.acq_assist_valid_flag))
            {
                return false;
            }
            
            if (!this.sv_prn_number.Equals(val.sv_prn_number))
            {
                return false;
            }
            
            if (!this.doppler0.Equals(val.doppler0))
            {
                return false;
            }
            
            if (!this.doppler1.Equals(val.doppler1))
            {
                return false;
            }
            
            if (!this.doppler_uncertainty.Equals(val.doppler_uncertainty))
            {
                return false;
            }
            
            if (!this.sv_code_phase.Equals(val.sv_code_phase))
            {
                return false;
            }
            
            if (!this.sv_code_phase_int.Equals(val.sv_code_phase_int))
            {
                return false;
            }
            
            if (!this.gps_bit_num.Equals(val.gps_bit_num))
            {
                return false;
            }
            
            if (!this.code_phase_uncertainty.Equals(val.code_phase_uncertainty))
            {
                return false;
            }
            
            if (!this.azimuth.Equals(val.azimuth))
            {
                return false;
            }
            
            if (!this.elevation.Equals(val.elevation))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// A new list is built on every call, in the same field order used for serialization.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
            list.Add(this.acq_assist_valid_flag);
            list.Add(this.sv_prn_number);
            list.Add(this.doppler0);
            list.Add(this.doppler1);
            list.Add(this.doppler_uncertainty);
            list.Add(this.sv_code_phase);
            list.Add(this.sv_code_phase_int);
            list.Add(this.gps_bit_num);
            list.Add(this.code_phase_uncertainty);
            list.Add(this.azimuth);
            list.Add(this.elevation);
            return list;
        }
        
        /// <summary>
        /// The fields are read from the stream in the order SaveToBinary writes them. The first
        /// failure returns false, and any fields already read keep their new values.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.acq_assist_valid_flag.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.sv_prn_number.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.doppler0.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.doppler1.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.doppler_uncertainty.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.sv_code_phase.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.sv_code_phase_int.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.gps_bit_num.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.code_phase_uncertainty.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.azimuth.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.elevation.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// The write order must stay in step with LoadFromBinary, because the stream carries no
        /// field names.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.acq_assist_valid_flag.SaveToBinary(stream);
            
            this.sv_prn_number.SaveToBinary(stream);
            
            this.doppler0.SaveToBinary(stream);
            
            this.doppler1.SaveToBinary(stream);
            
            this.doppler_uncertainty.SaveToBinary(stream);
            
            this.sv_code_phase.SaveToBinary(stream);
            
            this.sv_code_phase_int.SaveToBinary(stream);
            
            this.gps_bit_num.SaveToBinary(stream);
            
            this.code_phase_uncertainty.SaveToBinary(stream);
            
            this.azimuth.SaveToBinary(stream);
            
            this.elevation.SaveToBinary(stream);
            
        }
        
       #endregion 
    }
}
namespace Msg {
    /// <summary>
    /// Header of a 32-bit time and a one-byte satellite count, followed by an array of satellite
    /// entries that starts at byte 6.
    /// </summary>
    [DataItemAttribute("Set Acquisition Assistance Data", "")]
    public class tMIVOMEX_MSG_SSB_SET_ACQ_ASSIST_DATA: BaseDataItem
    {
        /// <summary>
        /// This field is constructed in the constructor with the argument 0.001.
        /// </summary>
        [DataItemAttribute("REFERENCE_TIME", "GPS Time Reference for Acquisition Assistance Data")]
        public tMIVOMEX_UINT32_S reference_time;
        [DataItemAttribute("NUM_SVS", "Number of satellites")]
        public tMIVOMEX_UINT8 num_sv;
        /// <summary>
        /// The array is constructed with 32 and the num_sv instance. At 16 bytes per entry, 32
        /// entries fill 512 bytes.
        /// </summary>
        public ArrayTypeVariable<Msg.tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA> acq_data;
        
        
        #region Public Methods

        /// <summary>
        /// The fields are built here rather than inline because acq_data takes the num_sv object.
        /// num_sv must therefore be created before the array, or the array would receive null.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SET_ACQ_ASSIST_DATA() 
        {
            reference_time = new tMIVOMEX_UINT32_S(0.001);
            
            num_sv = new tMIVOMEX_UINT8();
            
            acq_data = new ArrayTypeVariable<Msg.tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA>(32, num_sv);
            
            
        }
        
        /// <summary>
        /// reference_time occupies bytes 0–3 and num_sv byte 4. Byte 5 is skipped, and the array
        /// starts at byte 6.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT32_S)this.reference_time).FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ((tMIVOMEX_UINT8)this.num_sv).FromNative(native3, fullNativeSize);
            // num_sv has already been read at this point. Because acq_data holds that same num_sv
            // object, the array sees the incoming count when it reads.
            IntPtr native4 = new IntPtr((void*)((IntPtr)native.ToPointer() + 6));
            ((ArrayType<Msg.tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA>)this.acq_data).FromNative(native4, fullNativeSize);
            
        }
        
        /// <summary>
        /// This is the mirror of FromNative, using the same offsets 0, 4 and 6. Byte 5 is never
        /// written.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT32_S)this.reference_time).ToNative(native2);
            IntPtr native3 = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ((tMIVOMEX_UINT8)this.num_sv).ToNative(native3);
            IntPtr native4 = new IntPtr((void*)((IntPtr)native.ToPointer() + 6));
            ((ArrayType<Msg.tMIVOMEX_MSG_SSB_ACQUISITION_ASSISTANCE_DATA>)this.acq_data).ToNative(native4);
            
        }
        
        /// <summary>
        /// 6 header bytes plus 32 × 16 array bytes gives 518. The value 520 is 518 rounded up to
        /// the next multiple of four.
        /// </summary>
        public override int GetNativeSize()
        {
            return 520;
        }
        
        /// <summary>
        /// num_sv is loaded before acq_data. Since the array was built around that num_sv object,
        /// the count is in place before the array loads.
        /// </summary>
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!this.reference_time.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.num_sv.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.acq_data.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            return true;
        }
        
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.reference_time.SaveToStringList(strings);
            
            this.num_sv.SaveToStringList(strings);
            
            this.acq_data.SaveToStringList(strings);
            
        }
        
        /// <summary>
        /// This is false for null or a different type; otherwise the time, the count and then the
        /// array are compared in that order.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SET_ACQ_ASSIST_DATA val = obj as tMIVOMEX_MSG_SSB_SET_ACQ_ASSIST_DATA;
            if (val == null)
            {
                return false;
            }
            
            if (!this.reference_time.Equals(val.reference_time))
            {
                return false;
            }
            
            if (!this.num_sv.Equals(val.num_sv))
            {
                return false;
            }
            
            if (!this.acq_data.Equals(val.acq_data))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// The array appears as a single child item, not as one child per satellite entry.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
            list.Add(this.reference_time);
            list.Add(this.num_sv);
            list.Add(this.acq_data);
            return list;
        }
        
        /// <summary>
        /// The order matches SaveToBinary, and the count is read before the array for the same
        /// reason as in the other load paths.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.reference_time.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.num_sv.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.acq_data.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// The count is written before the array so that a reader can load the count first.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.reference_time.SaveToBinary(stream);
            
            this.num_sv.SaveToBinary(stream);
            
            this.acq_data.SaveToBinary(stream);
            
        }
        
       #endregion 
    }
}
namespace Msg {
    /// <summary>
    /// An 8-byte header of four single bytes and one 32-bit value, followed by an array of 16-bit
    /// values that starts at byte 8.
    /// </summary>
    [DataItemAttribute("SIF_PROCESS_REQ", "")]
    public class tMIVOMEX_MSG_SSB_SIF_PROCESS_REQ: BaseDataItem
    {
        [DataItemAttribute("Nav_system", "")]
        public tMIVOMEX_UINT8 nav_system;
        [DataItemAttribute("Request Type", "")]
        public tMIVOMEX_UINT8 requestType;
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved;
        /// <summary>
        /// reserved1 is the object handed to the data array's constructor, so it must be created
        /// before data.
        /// </summary>
        [DataItemAttribute("Reserved1", "used as data length")]
        public tMIVOMEX_UINT8 reserved1;
        [DataItemAttribute("Reserved2", "")]
        public tMIVOMEX_UINT32 reserved2;
        /// <summary>
        /// The array is constructed with 128 and reserved1. Its 128 two-byte entries fill bytes 8
        /// through 263.
        /// </summary>
        public ArrayTypeVariable<Msg.tMIVOMEX_UINT16> data;
        
        
        #region Public Methods

        /// <summary>
        /// Construction order matters only for reserved1 and data: data is given the reserved1
        /// object and must come after it.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_PROCESS_REQ() 
        {
            nav_system = new tMIVOMEX_UINT8();
            
            requestType = new tMIVOMEX_UINT8();
            
            reserved = new tMIVOMEX_UINT8();
            
            reserved1 = new tMIVOMEX_UINT8();
            
            reserved2 = new tMIVOMEX_UINT32();
            
            data = new ArrayTypeVariable<Msg.tMIVOMEX_UINT16>(128, reserved1);
            
            
        }
        
        /// <summary>
        /// Offsets 0–3 hold one byte each, the 32-bit reserved2 sits at 4–7, and the array begins
        /// at 8. reserved1 is read before the array, so the object the array was given already
        /// holds the incoming value.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)this.nav_system).FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr((void*)((IntPtr)native.ToPointer() + 1));
            ((tMIVOMEX_UINT8)this.requestType).FromNative(native3, fullNativeSize);
            IntPtr native4 = new IntPtr((void*)((IntPtr)native.ToPointer() + 2));
            ((tMIVOMEX_UINT8)this.reserved).FromNative(native4, fullNativeSize);
            IntPtr native5 = new IntPtr((void*)((IntPtr)native.ToPointer() + 3));
            ((tMIVOMEX_UINT8)this.reserved1).FromNative(native5, fullNativeSize);
            IntPtr native6 = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ((tMIVOMEX_UINT32)this.reserved2).FromNative(native6, fullNativeSize);
            IntPtr native7 = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
            ((ArrayType<Msg.tMIVOMEX_UINT16>)this.data).FromNative(native7, fullNativeSize);
            
        }
        
        /// <summary>
        /// Uses the same offsets as FromNative, so the header and array land where FromNative looks
        /// for them.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)this.nav_system).ToNative(native2);
            IntPtr native3 = new IntPtr((void*)((IntPtr)native.ToPointer() + 1));
            ((tMIVOMEX_UINT8)this.requestType).ToNative(native3);
            IntPtr native4 = new IntPtr((void*)((IntPtr)native.ToPointer() + 2));
            ((tMIVOMEX_UINT8)this.reserved).ToNative(native4);
            IntPtr native5 = new IntPtr((void*)((IntPtr)native.ToPointer() + 3));
            ((tMIVOMEX_UINT8)this.reserved1).ToNative(native5);
            IntPtr native6 = new IntPtr((void*)((IntPtr)native.ToPointer() + 4));
            ((tMIVOMEX_UINT32)this.reserved2).ToNative(native6);
            IntPtr native7 = new IntPtr((void*)((IntPtr)native.ToPointer() + 8));
            ((ArrayType<Msg.tMIVOMEX_UINT16>)this.data).ToNative(native7);
            
        }
        
        /// <summary>
        /// 8 header bytes plus 128 × 2 array bytes gives exactly 264.
        /// </summary>
        public override int GetNativeSize()
        {
            return 264;
        }
        
        /// <summary>
        /// The shared index pointer advances through the fields in declaration order. reserved1
        /// loads before data, and the first failure returns false without undoing earlier fields.
        /// </summary>
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!this.nav_system.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.requestType.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.reserved.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.reserved1.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.reserved2.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            if (!this.data.LoadFromStringList(strings, index))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// This order must match LoadFromStringList, with reserved1 written ahead of data.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            this.nav_system.SaveToStringList(strings);
            
            this.requestType.SaveToStringList(strings);
            
            this.reserved.SaveToStringList(strings);
            
            this.reserved1.SaveToStringList(strings);
            
            this.reserved2.SaveToStringList(strings);
            
            this.data.SaveToStringList(strings);
            
        }
        
        /// <summary>
        /// Returns false for null or a different type, then compares the header fields in order and
        /// finally the array.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_PROCESS_REQ val = obj as tMIVOMEX_MSG_SSB_SIF_PROCESS_REQ;
            if (val == null)
            {
                return false;
            }
            
            if (!this.nav_system.Equals(val.nav_system))
            {
                return false;
            }
            
            if (!this.requestType.Equals(val.requestType))
            {
                return false;
            }
            
            if (!this.reserved.Equals(val.reserved))
            {
                return false;
            }
            
            if (!this.reserved1.Equals(val.reserved1))
            {
                return false;
            }
            
            if (!this.reserved2.Equals(val.reserved2))
            {
                return false;
            }
            
            if (!this.data.Equals(val.data))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// The list follows declaration order, with the array as one item at the end.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
            list.Add(this.nav_system);
            list.Add(this.requestType);
            list.Add(this.reserved);
            list.Add(this.reserved1);
            list.Add(this.reserved2);
            list.Add(this.data);
            return list;
        }
        
        /// <summary>
        /// Mirrors SaveToBinary's order. Any failure stops the read and returns false, and fields
        /// already read are left as loaded.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.nav_system.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.requestType.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.reserved.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.reserved1.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.reserved2.LoadFromBinary(stream))
            {
                return false;
            }
            
            if (!this.data.LoadFromBinary(stream))
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// The header bytes are written before the array, in the order LoadFromBinary reads them
        /// back.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.nav_system.SaveToBinary(stream);
            
            this.requestType.SaveToBinary(stream);
            
            this.reserved.SaveToBinary(stream);
            
            this.reserved1.SaveToBinary(stream);
            
            this.reserved2.SaveToBinary(stream);
            
            this.data.SaveToBinary(stream);
            
        }
        
       #endregion 
    }
}
