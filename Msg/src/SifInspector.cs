/*
 * Defines three message records that each move their fields between a packed native buffer, a list
 * of strings and a binary stream. Each record keeps its fields as child data items. Every
 * conversion method of a record visits those children in one fixed order, so the string and binary
 * forms depend only on that order. The native form also depends on the byte offsets coded into
 * FromNative and ToNative. The satellite-age record is the element type of the second record's
 * 32-slot array, which is given that record's count item numSAT when it is built. Loads stop at
 * the first child that fails and return false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Msg;

namespace Msg
{
/// <summary>
/// One satellite's extended-ephemeris age entry: position and clock ages with their source flags
/// and CGEE week/TOE. Its native form is 16 bytes, and it is also the element type of the
/// tMIVOMEX_MSG_SSB_SIF_EE_AGE array.
/// </summary>
[DataItemAttribute("SIF_EE_AGE_RSP_EXT", "")]
public class tMIVOMEX_MSG_SSB_CLM_EE_AGE : BaseDataItem
{
    /// <summary>
    /// Nothing is set here because each field is created by its own initializer, so a new entry
    /// already holds one child item per field.
    /// </summary>
    public tMIVOMEX_MSG_SSB_CLM_EE_AGE()
    {
    }


    /// <summary>
    /// Fields are declared in native layout order, and every override below visits them in this
    /// same order. Adding or moving a field means changing all of those methods and the native
    /// offsets together.
    /// </summary>
    [DataItemAttribute("PrnNum", "PRN number of satellite for which age is indicated in other fields.")]
    public tMIVOMEX_UINT8 prnNum = new tMIVOMEX_UINT8();
    [DataItemAttribute("EPHPostFlag", "Ephemeris flag to indicate the type of ephemeris available for the satellite:(Position Age)*0: Invalid ephemeris, not available, 1: BE, 2: SGEE, 3: CGEE")]
    public tMIVOMEX_UINT8 ephPosFlag = new tMIVOMEX_UINT8();
    /// <summary>
    /// The value is held as a plain UINT16 with no scale, so going by the attribute text a stored
    /// 150 means 1.5 days, and any conversion to days is left to the reader of the field.
    /// </summary>
    [DataItemAttribute("EEPostAge", "Age of EE in 0.01 days (Position Age)")]
    public tMIVOMEX_UINT16 eePosAge = new tMIVOMEX_UINT16();
    [DataItemAttribute("CGEEPostGPSWeek", "GPS week of BE used in the CGEE generation; 0 if ephPosFlag is not set to 3 or set to 0.(Position Age)")]
    public tMIVOMEX_UINT16 cgeePosGPSWeek = new tMIVOMEX_UINT16();
    [DataItemAttribute("CGEEPostTOE", "TOE of BE used in the CGEE generation; 0 if ephPosFlag is not set to 3.or set to 0(Position Age)")]
    public tMIVOMEX_UINT16 cgeePosTOE = new tMIVOMEX_UINT16();
    /// <summary>
    /// Going by its attribute text, this field uses the same 0 to 3 coding as ephPosFlag but for
    /// the clock side. In native memory it sits at offset 8 and is followed by a byte at offset 9
    /// that no method here reads or writes.
    /// </summary>
    [DataItemAttribute("EPHClkFlag", "0: Invalid ephemeris, not available, 1: BE, 2: SGEE, 3: CGEE")]
    public tMIVOMEX_UINT8 ephClkFlag = new tMIVOMEX_UINT8();
    [DataItemAttribute("EEClkAge", " Age of EE in 0.01 days(Clock Age)")]
    public tMIVOMEX_UINT16 eeClkAge = new tMIVOMEX_UINT16();
    [DataItemAttribute("CGEEClkGPSWeek", "GPS week of BE used in the CGEE generation; 0 if ephClkFlag is not set to 3 or set to 0.(Clock Age)")]
    public tMIVOMEX_UINT16 cgeeClkGPSWeek = new tMIVOMEX_UINT16();
    [DataItemAttribute("CGEEClkTOE", "TOE of BE used in the CGEE generation; 0 if ephClkFlag is not set to 3.or set to 0(Clock Age)")]
    public tMIVOMEX_UINT16 cgeeClkTOE = new tMIVOMEX_UINT16();

    /// <summary>
    /// Reads each field from a fixed byte offset: 1-byte items at 0, 1 and 8, and 2-byte items at
    /// 2, 4, 6, 10, 12 and 14. Skipping offset 9 keeps every 2-byte item at an even offset, and the
    /// last item ends at byte 15, which matches GetNativeSize. fullNativeSize is passed unchanged
    /// to every child.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr lp1 = new IntPtr(native.ToPointer());
        ((SimpleDataItem)prnNum).FromNative(lp1, fullNativeSize);
        // Each pointer is the base address plus the field's offset, and IntPtr plus int adds a
        // count of bytes.
        IntPtr lp2 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 1)));
        ((SimpleDataItem)ephPosFlag).FromNative(lp2, fullNativeSize);
        IntPtr lp3 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 2)));
        ((SimpleDataItem)eePosAge).FromNative(lp3, fullNativeSize);
        IntPtr lp4 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 4)));
        ((SimpleDataItem)cgeePosGPSWeek).FromNative(lp4, fullNativeSize);
        IntPtr lp5 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 6)));
        ((SimpleDataItem)cgeePosTOE).FromNative(lp5, fullNativeSize);
        IntPtr lp6 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 8)));
        ((SimpleDataItem)ephClkFlag).FromNative(lp6, fullNativeSize);
        IntPtr lp7 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 10)));
        ((SimpleDataItem)eeClkAge).FromNative(lp7, fullNativeSize);
        IntPtr lp8 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 12)));
        ((SimpleDataItem)cgeeClkGPSWeek).FromNative(lp8, fullNativeSize);
        IntPtr lp9 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 14)));
        ((SimpleDataItem)cgeeClkTOE).FromNative(lp9, fullNativeSize);
    }

    /// <summary>
    /// Writes to the same offsets that FromNative reads, so the destination must hold at least 16
    /// bytes. Byte 9 is never written, so it keeps whatever the caller's buffer already held there.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr lp1 = new IntPtr(native.ToPointer());
        ((SimpleDataItem)prnNum).ToNative(lp1);
        IntPtr lp2 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 1)));
        ((SimpleDataItem)ephPosFlag).ToNative(lp2);
        IntPtr lp3 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 2)));
        ((SimpleDataItem)eePosAge).ToNative(lp3);
        IntPtr lp4 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 4)));
        ((SimpleDataItem)cgeePosGPSWeek).ToNative(lp4);
        IntPtr lp5 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 6)));
        ((SimpleDataItem)cgeePosTOE).ToNative(lp5);
        IntPtr lp6 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 8)));
        ((SimpleDataItem)ephClkFlag).ToNative(lp6);
        IntPtr lp7 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 10)));
        ((SimpleDataItem)eeClkAge).ToNative(lp7);
        IntPtr lp8 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 12)));
        ((SimpleDataItem)cgeeClkGPSWeek).ToNative(lp8);
        IntPtr lp9 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 14)));
        ((SimpleDataItem)cgeeClkTOE).ToNative(lp9);
    }

    /// <summary>
    /// Three 1-byte items plus six 2-byte items plus the skipped byte 9 give 3 + 12 + 1 = 16. The
    /// parent record's 514 is built on this value.
    /// </summary>
    public override int GetNativeSize()
    {
        return 16;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
        // Each child is loaded in field order through the shared index pointer. The first failure
        // returns false at once, which leaves earlier fields with their new values and later
        // fields untouched. The order must match SaveToStringList so that a saved list loads back
        // into the same fields.
        if (!((SimpleDataItem)prnNum).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)ephPosFlag).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)eePosAge).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)cgeePosGPSWeek).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)cgeePosTOE).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)ephClkFlag).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)eeClkAge).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)cgeeClkGPSWeek).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)cgeeClkTOE).LoadFromStringList(strings, index)) return false;

        return true;
    }

    /// <summary>
    /// Appends each field's strings in the exact order that LoadFromStringList reads them back.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        ((SimpleDataItem)prnNum).SaveToStringList(strings);
        ((SimpleDataItem)ephPosFlag).SaveToStringList(strings);
        ((SimpleDataItem)eePosAge).SaveToStringList(strings);
        ((SimpleDataItem)cgeePosGPSWeek).SaveToStringList(strings);
        ((SimpleDataItem)cgeePosTOE).SaveToStringList(strings);
        ((SimpleDataItem)ephClkFlag).SaveToStringList(strings);
        ((SimpleDataItem)eeClkAge).SaveToStringList(strings);
        ((SimpleDataItem)cgeeClkGPSWeek).SaveToStringList(strings);
        ((SimpleDataItem)cgeeClkTOE).SaveToStringList(strings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // Returns false for null or for any other type, then compares field by field using each
        // child's own Equals and stops at the first difference.
        tMIVOMEX_MSG_SSB_CLM_EE_AGE instance = obj as tMIVOMEX_MSG_SSB_CLM_EE_AGE;
        if (instance == null) return false;
        if (!((SimpleDataItem)prnNum).Equals(instance.prnNum)) return false;
        if (!((SimpleDataItem)ephPosFlag).Equals(instance.ephPosFlag)) return false;
        if (!((SimpleDataItem)eePosAge).Equals(instance.eePosAge)) return false;
        if (!((SimpleDataItem)cgeePosGPSWeek).Equals(instance.cgeePosGPSWeek)) return false;
        if (!((SimpleDataItem)cgeePosTOE).Equals(instance.cgeePosTOE)) return false;
        if (!((SimpleDataItem)ephClkFlag).Equals(instance.ephClkFlag)) return false;
        if (!((SimpleDataItem)eeClkAge).Equals(instance.eeClkAge)) return false;
        if (!((SimpleDataItem)cgeeClkGPSWeek).Equals(instance.cgeeClkGPSWeek)) return false;
        if (!((SimpleDataItem)cgeeClkTOE).Equals(instance.cgeeClkTOE)) return false;

        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        // A new list is built on each call, in the same field order used by the native, string and
        // binary forms.
        List<BaseDataItem> list = new List<BaseDataItem>();
        list.Add(prnNum);
        list.Add(ephPosFlag);
        list.Add(eePosAge);
        list.Add(cgeePosGPSWeek);
        list.Add(cgeePosTOE);
        list.Add(ephClkFlag);
        list.Add(eeClkAge);
        list.Add(cgeeClkGPSWeek);
        list.Add(cgeeClkTOE);

        return list;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        // The binary form reads fields one after another from the stream and uses none of the
        // native offsets. Its order must match SaveToBinary, and it stops at the first child that
        // fails.
        if (!((SimpleDataItem)prnNum).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)ephPosFlag).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)eePosAge).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)cgeePosGPSWeek).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)cgeePosTOE).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)ephClkFlag).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)eeClkAge).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)cgeeClkGPSWeek).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)cgeeClkTOE).LoadFromBinary(stream)) return false;

        return true;
    }

    /// <summary>
    /// Writes the fields in the order that LoadFromBinary reads them.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        ((SimpleDataItem)prnNum).SaveToBinary(stream);
        ((SimpleDataItem)ephPosFlag).SaveToBinary(stream);
        ((SimpleDataItem)eePosAge).SaveToBinary(stream);
        ((SimpleDataItem)cgeePosGPSWeek).SaveToBinary(stream);
        ((SimpleDataItem)cgeePosTOE).SaveToBinary(stream);
        ((SimpleDataItem)ephClkFlag).SaveToBinary(stream);
        ((SimpleDataItem)eeClkAge).SaveToBinary(stream);
        ((SimpleDataItem)cgeeClkGPSWeek).SaveToBinary(stream);
        ((SimpleDataItem)cgeeClkTOE).SaveToBinary(stream);
    }
}

/// <summary>
/// Satellite-age response: a one-byte count numSAT followed by a fixed block of 32 entries of 16
/// bytes each.
/// </summary>
[DataItemAttribute("SIF_EE_AGE_RSP_EXT", "")]
public class tMIVOMEX_MSG_SSB_SIF_EE_AGE : BaseDataItem
{
    public tMIVOMEX_MSG_SSB_SIF_EE_AGE()
    {
        // numSAT has to exist before the next line, because the array is given this same object.
        // Assigning a different object to numSAT later would leave it out of step with the object
        // the array received.
        numSAT = new tMIVOMEX_UINT8();
        // The 32 here is the slot count behind GetNativeSize: 2 + 32 × 16 = 514.
        eeAgeStruct = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_CLM_EE_AGE>(32, numSAT);
    }


    [DataItemAttribute("Number of SAT", "number of satellites for which EE age is requested, repetition of following structure")]
    public tMIVOMEX_UINT8 numSAT;
    [DataItemAttribute("", "repetition of structure for EE Age")]
    public ArrayTypeVariable<tMIVOMEX_MSG_SSB_CLM_EE_AGE> eeAgeStruct;

    /// <summary>
    /// numSAT is read at offset 0 and the array at offset 2, and byte 1 is skipped, so the first
    /// entry starts at an even offset. The array receives the same fullNativeSize as the simple
    /// child.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr lp1 = new IntPtr(native.ToPointer());
        ((SimpleDataItem)numSAT).FromNative(lp1, fullNativeSize);
        IntPtr lp2 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 2)));
        ((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).FromNative(lp2, fullNativeSize);
    }

    /// <summary>
    /// Mirrors FromNative, so the destination must hold 514 bytes, and byte 1 is left as the
    /// caller's buffer had it.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr lp1 = new IntPtr(native.ToPointer());
        ((SimpleDataItem)numSAT).ToNative(lp1);
        IntPtr lp2 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 2)));
        ((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).ToNative(lp2);
    }

    /// <summary>
    /// 514 = 1 count byte + 1 skipped byte + 32 entries × 16 bytes each, from the entry's
    /// GetNativeSize. The size is fixed whatever numSAT holds, so a count of 3 still takes up 514
    /// bytes.
    /// </summary>
    public override int GetNativeSize()
    {
        return 514;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
        // numSAT is loaded first, so its new value is already set when the array, which was given
        // numSAT at construction, loads its entries.
        if (!((SimpleDataItem)numSAT).LoadFromStringList(strings, index)) return false;
        if (!((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).LoadFromStringList(strings, index)) return false;

        return true;
    }

    /// <summary>
    /// Saves the count before the array so that LoadFromStringList meets them in the same order.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        ((SimpleDataItem)numSAT).SaveToStringList(strings);
        ((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).SaveToStringList(strings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // Returns false for null or any other type. Otherwise it compares the count first and then
        // the array as a whole.
        tMIVOMEX_MSG_SSB_SIF_EE_AGE instance = obj as tMIVOMEX_MSG_SSB_SIF_EE_AGE;
        if (instance == null) return false;
        if (!((SimpleDataItem)numSAT).Equals(instance.numSAT)) return false;
        if (!((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).Equals(instance.eeAgeStruct)) return false;

        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        // Returns exactly two children, the count and the whole array as one item, rather than the
        // individual entries.
        List<BaseDataItem> list = new List<BaseDataItem>();
        list.Add(numSAT);
        list.Add(eeAgeStruct);

        return list;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        // As in the string path, numSAT is read before the array, and the order must match
        // SaveToBinary.
        if (!((SimpleDataItem)numSAT).LoadFromBinary(stream)) return false;
        if (!((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).LoadFromBinary(stream)) return false;

        return true;
    }

    /// <summary>
    /// Writes the count and then the array, which is the order LoadFromBinary expects.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        ((SimpleDataItem)numSAT).SaveToBinary(stream);
        ((ArrayType<tMIVOMEX_MSG_SSB_CLM_EE_AGE>)eeAgeStruct).SaveToBinary(stream);
    }
}

/// <summary>
/// Clock-model record of 16 native bytes with no gaps: four 1-byte items at offsets 0 to 3, a
/// 4-byte clockDrift at 4, two 2-byte items at 8 and 10, and a 4-byte spare at 12.
/// </summary>
[DataItemAttribute("TCXO Learning - Clock Model Database", "")]
public class tMIVOMEX_MSG_SSB_XO_DEFAULTS_OUT : BaseDataItem
{
    public tMIVOMEX_MSG_SSB_XO_DEFAULTS_OUT()
    {
    }


    /// <summary>
    /// A plain UINT8 that this code treats as a single number, and no bits of it are tested or
    /// named here.
    /// </summary>
    [DataItemAttribute("Source", "Bit Mask with the source of entries")]
    public tMIVOMEX_UINT8 source = new tMIVOMEX_UINT8();
    /// <summary>
    /// agingRateUnc and initialOffsetUnc use the scaled 1-byte type built with 0.1, and tempUnc
    /// uses the scaled 2-byte type built with 0.01. The other fields use plain types with no
    /// factor.
    /// </summary>
    [DataItemAttribute("Aging Rate Uncertainty", "aging rate uncertainty,")]
    public tMIVOMEX_UINT8_S agingRateUnc = new tMIVOMEX_UINT8_S(0.1);
    [DataItemAttribute("Initial Offset Uncertainty", "initial offset uncertainty,")]
    public tMIVOMEX_UINT8_S initialOffsetUnc = new tMIVOMEX_UINT8_S(0.1);
    /// <summary>
    /// The spare fields are converted, saved, loaded and compared like any other field, so two
    /// records that differ only in spare bytes are not Equal.
    /// </summary>
    [DataItemAttribute("Spare", "")]
    public tMIVOMEX_UINT8 spare1 = new tMIVOMEX_UINT8();
    /// <summary>
    /// clockDrift is the only signed field, and it is the 4-byte item at offset 4.
    /// </summary>
    [DataItemAttribute("Clock Drift", "clock drift,")]
    public tMIVOMEX_INT32 clockDrift = new tMIVOMEX_INT32();
    [DataItemAttribute("Temp Uncertainty", "temperature uncertainty,")]
    public tMIVOMEX_UINT16_S tempUnc = new tMIVOMEX_UINT16_S(0.01);
    [DataItemAttribute("Manufacturing Week number", "manufacturing wn for aging,")]
    public tMIVOMEX_UINT16 mfgWeek = new tMIVOMEX_UINT16();
    [DataItemAttribute("Spare", "")]
    public tMIVOMEX_UINT32 spare2 = new tMIVOMEX_UINT32();

    /// <summary>
    /// Reads fields at offsets 0, 1, 2, 3, 4, 8, 10 and 12. Every byte from 0 to 15 belongs to some
    /// field, so nothing is skipped, unlike in the two satellite-age records.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr lp1 = new IntPtr(native.ToPointer());
        ((SimpleDataItem)source).FromNative(lp1, fullNativeSize);
        IntPtr lp2 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 1)));
        ((SimpleDataItem)agingRateUnc).FromNative(lp2, fullNativeSize);
        IntPtr lp3 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 2)));
        ((SimpleDataItem)initialOffsetUnc).FromNative(lp3, fullNativeSize);
        IntPtr lp4 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 3)));
        ((SimpleDataItem)spare1).FromNative(lp4, fullNativeSize);
        IntPtr lp5 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 4)));
        ((SimpleDataItem)clockDrift).FromNative(lp5, fullNativeSize);
        IntPtr lp6 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 8)));
        ((SimpleDataItem)tempUnc).FromNative(lp6, fullNativeSize);
        IntPtr lp7 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 10)));
        ((SimpleDataItem)mfgWeek).FromNative(lp7, fullNativeSize);
        IntPtr lp8 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 12)));
        ((SimpleDataItem)spare2).FromNative(lp8, fullNativeSize);
    }

    /// <summary>
    /// Writes every byte from 0 to 15 of the destination, so the caller must supply at least 16
    /// bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
        IntPtr lp1 = new IntPtr(native.ToPointer());
        ((SimpleDataItem)source).ToNative(lp1);
        IntPtr lp2 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 1)));
        ((SimpleDataItem)agingRateUnc).ToNative(lp2);
        IntPtr lp3 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 2)));
        ((SimpleDataItem)initialOffsetUnc).ToNative(lp3);
        IntPtr lp4 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 3)));
        ((SimpleDataItem)spare1).ToNative(lp4);
        IntPtr lp5 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 4)));
        ((SimpleDataItem)clockDrift).ToNative(lp5);
        IntPtr lp6 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 8)));
        ((SimpleDataItem)tempUnc).ToNative(lp6);
        IntPtr lp7 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 10)));
        ((SimpleDataItem)mfgWeek).ToNative(lp7);
        IntPtr lp8 = new IntPtr(((void*)((IntPtr)native.ToPointer() + 12)));
        ((SimpleDataItem)spare2).ToNative(lp8);
    }

    /// <summary>
    /// 1 + 1 + 1 + 1 + 4 + 2 + 2 + 4 = 16, with no skipped bytes.
    /// </summary>
    public override int GetNativeSize()
    {
        return 16;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
        // Loads in field order through the shared index pointer and returns false at the first
        // child that fails, leaving later fields unchanged. The order must match SaveToStringList.
        if (!((SimpleDataItem)source).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)agingRateUnc).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)initialOffsetUnc).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)spare1).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)clockDrift).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)tempUnc).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)mfgWeek).LoadFromStringList(strings, index)) return false;
        if (!((SimpleDataItem)spare2).LoadFromStringList(strings, index)) return false;

        return true;
    }

    /// <summary>
    /// Appends each field's strings in the order that LoadFromStringList consumes them, spares
    /// included.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
        ((SimpleDataItem)source).SaveToStringList(strings);
        ((SimpleDataItem)agingRateUnc).SaveToStringList(strings);
        ((SimpleDataItem)initialOffsetUnc).SaveToStringList(strings);
        ((SimpleDataItem)spare1).SaveToStringList(strings);
        ((SimpleDataItem)clockDrift).SaveToStringList(strings);
        ((SimpleDataItem)tempUnc).SaveToStringList(strings);
        ((SimpleDataItem)mfgWeek).SaveToStringList(strings);
        ((SimpleDataItem)spare2).SaveToStringList(strings);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // Returns false for null or another type, then stops at the first field whose child Equals
        // fails.
        tMIVOMEX_MSG_SSB_XO_DEFAULTS_OUT instance = obj as tMIVOMEX_MSG_SSB_XO_DEFAULTS_OUT;
        if (instance == null) return false;
        if (!((SimpleDataItem)source).Equals(instance.source)) return false;
        if (!((SimpleDataItem)agingRateUnc).Equals(instance.agingRateUnc)) return false;
        if (!((SimpleDataItem)initialOffsetUnc).Equals(instance.initialOffsetUnc)) return false;
        if (!((SimpleDataItem)spare1).Equals(instance.spare1)) return false;
        if (!((SimpleDataItem)clockDrift).Equals(instance.clockDrift)) return false;
        if (!((SimpleDataItem)tempUnc).Equals(instance.tempUnc)) return false;
        if (!((SimpleDataItem)mfgWeek).Equals(instance.mfgWeek)) return false;
        if (!((SimpleDataItem)spare2).Equals(instance.spare2)) return false;

        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        // A new list is built on each call, with all eight fields in layout order.
        List<BaseDataItem> list = new List<BaseDataItem>();
        list.Add(source);
        list.Add(agingRateUnc);
        list.Add(initialOffsetUnc);
        list.Add(spare1);
        list.Add(clockDrift);
        list.Add(tempUnc);
        list.Add(mfgWeek);
        list.Add(spare2);

        return list;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        // Reads fields sequentially from the stream in the same order SaveToBinary writes them,
        // with no native offsets involved.
        if (!((SimpleDataItem)source).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)agingRateUnc).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)initialOffsetUnc).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)spare1).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)clockDrift).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)tempUnc).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)mfgWeek).LoadFromBinary(stream)) return false;
        if (!((SimpleDataItem)spare2).LoadFromBinary(stream)) return false;

        return true;
    }

    /// <summary>
    /// Writes all eight fields in the order that LoadFromBinary reads them.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        ((SimpleDataItem)source).SaveToBinary(stream);
        ((SimpleDataItem)agingRateUnc).SaveToBinary(stream);
        ((SimpleDataItem)initialOffsetUnc).SaveToBinary(stream);
        ((SimpleDataItem)spare1).SaveToBinary(stream);
        ((SimpleDataItem)clockDrift).SaveToBinary(stream);
        ((SimpleDataItem)tempUnc).SaveToBinary(stream);
        ((SimpleDataItem)mfgWeek).SaveToBinary(stream);
        ((SimpleDataItem)spare2).SaveToBinary(stream);
    }
}

}
