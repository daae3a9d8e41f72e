/*
 * Holds one satellite's measurement record: PRN, C/N0, signed Doppler, whole and fractional code
 * phase, and two quality bytes. It converts the record between a native buffer, a string list and
 * a binary stream. Each method walks the seven fields in declaration order, so the Save and Load
 * pairs for strings and binary stay in step. In native form the fields are packed at fixed offsets
 * 0, 1, 2, 4, 6, 8 and 9 in a 10-byte block with no unused bytes, and each 16-bit field starts on
 * an even offset.
 */
namespace Msg
{
using System;
using System.Runtime.InteropServices;

[DataItemAttribute("Measurement Response", "")]
public class tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA : BaseDataItem
{
    /// <summary>
    /// The two one-byte fields take native bytes 0 and 1, which lets the 16-bit sv_doppler start at
    /// offset 2.
    /// </summary>
    [DataItemAttribute("1st SV_PRN", "Satellite PRN number")]
    public tMIVOMEX_UINT8 sv_prn = new tMIVOMEX_UINT8();
    /// <summary>
    /// The description gives a range of 0 to 60 dB-Hz, but nothing in this class checks it.
    /// </summary>
    [DataItemAttribute("1st C_NO", "Satellite C/N0 units of 1 dB-Hz in the range from 0 to 60")]
    public tMIVOMEX_UINT8 c_n0 = new tMIVOMEX_UINT8();
    /// <summary>
    /// sv_doppler is the only signed field, so it holds values from -32768 to 32767, unlike its
    /// unsigned neighbours.
    /// </summary>
    [DataItemAttribute("1st SV_DOPPLER", "Satellite Doppler Measurement")]
    public tMIVOMEX_INT16 sv_doppler = new tMIVOMEX_INT16();
    /// <summary>
    /// Code phase is split into a whole-chip part and a fractional part, stored as two separate
    /// unsigned 16-bit fields at offsets 4 and 6. This class never combines them.
    /// </summary>
    [DataItemAttribute("1st SV_CODE_PHASE_WH", "Satellite Code Phase Measurement - Whole Chips. units of 1 C/A")]
    public tMIVOMEX_UINT16 sv_code_phase_wh = new tMIVOMEX_UINT16();
    [DataItemAttribute("1st SV_CODE_PHASE_FR", "Satellite Code Phase Measurement - Fractional Chips")]
    public tMIVOMEX_UINT16 sv_code_phase_fr = new tMIVOMEX_UINT16();
    [DataItemAttribute("1st MULTIPATH_INDICATOR", "")]
    public tMIVOMEX_UINT8 multipath_indicator = new tMIVOMEX_UINT8();
    [DataItemAttribute("1st PSEUDORANGE_RMS_ERROR", "")]
    public tMIVOMEX_UINT8 pseudorange_rms_error = new tMIVOMEX_UINT8(); 

    /// <summary>
    /// Each field pointer is the native base plus an absolute offset, not a step from the last
    /// iterator. For example, sv_code_phase_fr is read at base + 6, right after the two bytes of
    /// sv_code_phase_wh at 4 and 5. fullNativeSize is forwarded unchanged to every field.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        sv_prn.FromNative(native_iter, fullNativeSize); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 1);
        c_n0.FromNative(native_iter, fullNativeSize);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 2);
        sv_doppler.FromNative(native_iter, fullNativeSize); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 4);
        sv_code_phase_wh.FromNative(native_iter, fullNativeSize);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 6);
        sv_code_phase_fr.FromNative(native_iter, fullNativeSize);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 8);
        multipath_indicator.FromNative(native_iter, fullNativeSize);    
        native_iter = new IntPtr((byte*)native.ToPointer() + 9);
        pseudorange_rms_error.FromNative(native_iter, fullNativeSize);  
    }
            
    /// <summary>
    /// Writes at exactly the offsets FromNative reads, so a ToNative followed by FromNative over
    /// the same buffer gives back the same field values, as long as each field type converts both
    /// ways alike.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr native_iter = new IntPtr(native.ToPointer());
        sv_prn.ToNative(native_iter);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 1);
        c_n0.ToNative(native_iter); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 2);
        sv_doppler.ToNative(native_iter);   
        native_iter = new IntPtr((byte*)native.ToPointer() + 4);
        sv_code_phase_wh.ToNative(native_iter); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 6);
        sv_code_phase_fr.ToNative(native_iter); 
        native_iter = new IntPtr((byte*)native.ToPointer() + 8);
        multipath_indicator.ToNative(native_iter);  
        native_iter = new IntPtr((byte*)native.ToPointer() + 9);
        pseudorange_rms_error.ToNative(native_iter);    
    }

    /// <summary>
    /// 10 is where the last field ends: pseudorange_rms_error is one byte at offset 9. The fields
    /// therefore span bytes 0 to 9 with nothing left over.
    /// </summary>
    public override int GetNativeSize()
    {
        return 10;
    }

    /// <summary>
    /// Loads in declaration order through one shared index pointer, so any entries a field consumes
    /// are skipped by the next. On the first failure it returns false, and the remaining fields
    /// keep their previous values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
    {
        if (!sv_prn.LoadFromStringList(strings, index))
            return false;
        if (!c_n0.LoadFromStringList(strings, index))
            return false;
        if (!sv_doppler.LoadFromStringList(strings, index))
            return false;
        if (!sv_code_phase_wh.LoadFromStringList(strings, index))
            return false;
        if (!sv_code_phase_fr.LoadFromStringList(strings, index))
            return false;
        if (!multipath_indicator.LoadFromStringList(strings, index))
            return false;
        if (!pseudorange_rms_error.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
    {
        sv_prn.SaveToStringList(strings);
        c_n0.SaveToStringList(strings);
        sv_doppler.SaveToStringList(strings);
        sv_code_phase_wh.SaveToStringList(strings);
        sv_code_phase_fr.SaveToStringList(strings);
        multipath_indicator.SaveToStringList(strings);
        pseudorange_rms_error.SaveToStringList(strings);
    }

    /// <summary>
    /// Compares field by field and returns false at the first difference, or when obj is null or
    /// not this type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA dataItem = obj as tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA;
        if((Object)dataItem == null)
            return false;
        if (!sv_prn.Equals(dataItem.sv_prn))
            return false;
        if (!c_n0.Equals(dataItem.c_n0))
            return false;
        if (!sv_doppler.Equals(dataItem.sv_doppler))
            return false;
        if (!sv_code_phase_wh.Equals(dataItem.sv_code_phase_wh))
            return false;
        if (!sv_code_phase_fr.Equals(dataItem.sv_code_phase_fr))
            return false;
        if (!multipath_indicator.Equals(dataItem.multipath_indicator))
            return false;
        if (!pseudorange_rms_error.Equals(dataItem.pseudorange_rms_error))
            return false;
        return true;
    }

    public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
    {
        System.Collections.Generic.List<BaseDataItem> list = new System.Collections.Generic.List<BaseDataItem>();
        list.Add(sv_prn);
        list.Add(c_n0);
        list.Add(sv_doppler);
        list.Add(sv_code_phase_wh);
        list.Add(sv_code_phase_fr);
        list.Add(multipath_indicator);
        list.Add(pseudorange_rms_error);
        return list;
    }

    /// <summary>
    /// Reads the seven fields back to back in the order SaveToBinary writes them. A failure midway
    /// leaves the object partly loaded, with earlier fields updated and later ones untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if(!sv_prn.LoadFromBinary(stream))
            return false;
        if(!c_n0.LoadFromBinary(stream))
            return false;
        if(!sv_doppler.LoadFromBinary(stream))
            return false;
        if(!sv_code_phase_wh.LoadFromBinary(stream))
            return false;
        if(!sv_code_phase_fr.LoadFromBinary(stream))
            return false;
        if(!multipath_indicator.LoadFromBinary(stream))
            return false;
        if(!pseudorange_rms_error.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        sv_prn.SaveToBinary(stream);
        c_n0.SaveToBinary(stream);
        sv_doppler.SaveToBinary(stream);
        sv_code_phase_wh.SaveToBinary(stream);
        sv_code_phase_fr.SaveToBinary(stream);
        multipath_indicator.SaveToBinary(stream);
        pseudorange_rms_error.SaveToBinary(stream);
    }

}
}
