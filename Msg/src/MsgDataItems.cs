/*
 * Defines message records that mirror fixed-layout native structures and move their contents
 * between native memory, string lists and a binary stream. Each class derives from BaseDataItem
 * and does no conversion itself; every method hands the same call to its field items in
 * declaration order. FromNative and ToNative place each field at a fixed byte offset from the base
 * pointer, so the layout has gaps that GetNativeSize counts. The string and binary loaders stop at
 * the first field that fails and return false, leaving the earlier fields already overwritten.
 * Field order must stay identical across the string, binary, Equals and GetChildItems methods so
 * that data saved by one pass loads back correctly.
 */
using System;
using System.Collections.Generic;

namespace Msg
{

/// <summary>
/// One satellite's clock bias adjustment record. The native offsets reserve bytes 0-1 for svid, 2-3
/// for toe and 4-7 for clk_bias_adjust, making an 8-byte record that the message class below
/// repeats 18 times.
/// </summary>
[DataItemAttribute(
	"GNSS EE Provided Synthesized Ephemeris Clock Bias Adjustment",
	"")]
public class tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ : BaseDataItem
{
	public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
	public tMIVOMEX_UINT16 toe = new tMIVOMEX_UINT16();
	public tMIVOMEX_INT32 clk_bias_adjust = new tMIVOMEX_INT32();

    public tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ() 
    {
    }

    /// <summary>
    /// Each field's address is computed from the original base pointer rather than from the
    /// previous field's address, so changing one offset does not shift the others. The full native
    /// size is passed unchanged to every field.
    /// </summary>
    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        // Copies the base address, so svid is read from offset 0.
        currentNative = new IntPtr(native.ToPointer());
        svid.FromNative(currentNative, fullNativeSize);
        // toe starts at offset 2, not 1, so the byte after svid is skipped as padding.
        currentNative = new IntPtr((byte*)native.ToPointer() + 2);
        toe.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        clk_bias_adjust.FromNative(currentNative, fullNativeSize);
    }

    /// <summary>
    /// Writes the fields at the same offsets FromNative reads from, so the two methods must be
    /// changed together. The padding byte at offset 1 is never written, so it keeps whatever the
    /// caller's buffer already held.
    /// </summary>
    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        svid.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 2);
        toe.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        clk_bias_adjust.ToNative(currentNative);
    }

    /// <summary>
    /// The size is 8 because clk_bias_adjust starts at offset 4 and takes 4 bytes. A caller sizing
    /// a buffer for ToNative depends on this matching the largest offset plus that field's width.
    /// </summary>
    public override int GetNativeSize()
    {
        return 8;
    }

    /// <summary>
    /// The index is passed by pointer, so the position each field reaches is visible to the next
    /// field and to the caller. On failure, svid or toe may already hold new values, and the object
    /// is left partly loaded.
    /// </summary>
    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!svid.LoadFromStringList(strings, index))
            return false;
        if (!toe.LoadFromStringList(strings, index))
            return false;
        if (!clk_bias_adjust.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        svid.SaveToStringList(strings);
        toe.SaveToStringList(strings);
        clk_bias_adjust.SaveToStringList(strings);
    }

    /// <summary>
    /// Returns false for null or for an object of another type. Otherwise it compares field by
    /// field and stops at the first difference.
    /// </summary>
    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ;
        if (other == null)
            return false;
        if (!svid.Equals(other.svid))
            return false;
        if (!toe.Equals(other.toe))
            return false;
        if (!clk_bias_adjust.Equals(other.clk_bias_adjust))
            return false;
        return true;
    }

    /// <summary>
    /// Builds a new list on each call, but the list holds the live field objects, so changing an
    /// item through the list changes this record.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(svid);
        items.Add(toe);
        items.Add(clk_bias_adjust);
        return items;
    }

    /// <summary>
    /// Reads the fields back to back in declaration order. The native offsets and padding play no
    /// part in the stream format.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!svid.LoadFromBinary(stream))
            return false;
        if (!toe.LoadFromBinary(stream))
            return false;
        if (!clk_bias_adjust.LoadFromBinary(stream))
            return false;
        return true;
    }

    /// <summary>
    /// Writes the fields in the same order that LoadFromBinary reads them.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        svid.SaveToBinary(stream);
        toe.SaveToBinary(stream);
        clk_bias_adjust.SaveToBinary(stream);
    }
}

/// <summary>
/// Message holding a fixed-capacity array of clock bias adjustment records; every operation is
/// delegated to that array.
/// </summary>
[DataItemAttribute(
	"EE Provide Synthesized Ephemeris Clock Bias Adjustment Message",
	"")]
public class tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_MSG : BaseDataItem
{
	/// <summary>
	/// The capacity of 18 fixes the native size below. Changing it requires changing GetNativeSize
	/// to match.
	/// </summary>
	public ArrayType<tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ> array = new ArrayType<tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ>(18);

    public tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_MSG() 
    {
    }

    /// <summary>
    /// The whole array starts at the base address, and ArrayType places each element. At 8 bytes
    /// per element, element 3 would begin at offset 24.
    /// </summary>
    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        array.FromNative(currentNative, fullNativeSize);
    }

    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        array.ToNative(currentNative);
    }

    public override int GetNativeSize()
    {
        // 144 is 18 elements times the 8-byte native size of each record.
        return 144;
    }

    /// <summary>
    /// The string-list loading reads whatever entries ArrayType consumes, using the same shared
    /// index pointer.
    /// </summary>
    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!array.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        array.SaveToStringList(strings);
    }

    /// <summary>
    /// The result depends entirely on ArrayType's Equals comparing the two arrays.
    /// </summary>
    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_EE_CLK_BIAS_ADJ_MSG;
        if (other == null)
            return false;
        if (!array.Equals(other.array))
            return false;
        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(array);
        return items;
    }

    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!array.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        array.SaveToBinary(stream);
    }
}

/// <summary>
/// Request carrying a single byte-sized field that its attribute describes as a power mode feature
/// list.
/// </summary>
[DataItemAttribute(
	"",
	"")]
public class tMIVOMEX_MSG_SSB_PWR_MODE_FPM_REQ : BaseDataItem
{
	[DataItemAttribute(
	"",
	"Power Mode Feature List")]
	public tMIVOMEX_UINT8 pwrFeatureList = new tMIVOMEX_UINT8();

    public tMIVOMEX_MSG_SSB_PWR_MODE_FPM_REQ() 
    {
    }

    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        // There is only one field, so it sits at offset 0 with no padding.
        pwrFeatureList.FromNative(currentNative, fullNativeSize);
    }

    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        pwrFeatureList.ToNative(currentNative);
    }

    public override int GetNativeSize()
    {
        // The record is one byte long: a single field with no padding.
        return 1;
    }

    /// <summary>
    /// Consumes only what pwrFeatureList reads from the list and returns false if that field fails.
    /// </summary>
    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!pwrFeatureList.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        pwrFeatureList.SaveToStringList(strings);
    }

    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_PWR_MODE_FPM_REQ;
        if (other == null)
            return false;
        if (!pwrFeatureList.Equals(other.pwrFeatureList))
            return false;
        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(pwrFeatureList);
        return items;
    }

    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!pwrFeatureList.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        pwrFeatureList.SaveToBinary(stream);
    }
}

/// <summary>
/// Almanac record. Its native layout is svid at 0, week_and_status at 2, a 12-entry data array at 4
/// and a checksum at 28, for 30 bytes in all.
/// </summary>
[DataItemAttribute(
	"QZSS Almanac Data",
	"")]
public class tMIVOMEX_MSG_SSB_ALMANAC : BaseDataItem
{
	[DataItemAttribute(
	"SV ID",
	"")]
	public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();

	[DataItemAttribute(
	"Almanac Week and Status",
	"")]
	public tMIVOMEX_UINT16 week_and_status = new tMIVOMEX_UINT16();

	/// <summary>
	/// Twelve entries at 2 bytes each span bytes 4-27, so almanac_checksum can start at offset 28.
	/// </summary>
	[DataItemAttribute(
	"Data1",
	"")]
	public ArrayType<tMIVOMEX_UINT16> data = new ArrayType<tMIVOMEX_UINT16>(12);

	[DataItemAttribute(
	"Data2",
	"")]
	public tMIVOMEX_UINT16 almanac_checksum = new tMIVOMEX_UINT16();

    public tMIVOMEX_MSG_SSB_ALMANAC() 
    {
    }

    /// <summary>
    /// Reads at offsets 0, 2, 4 and 28. The byte at offset 1 is padding, and the data array fills
    /// the gap between 4 and 28.
    /// </summary>
    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        svid.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 2);
        week_and_status.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        data.FromNative(currentNative, fullNativeSize);
        // 28 is the array's start at 4 plus its 24 bytes. Resizing data requires moving this
        // offset, the one in ToNative and GetNativeSize together.
        currentNative = new IntPtr((byte*)native.ToPointer() + 28);
        almanac_checksum.FromNative(currentNative, fullNativeSize);
    }

    /// <summary>
    /// Mirrors FromNative's offsets exactly, so a record written here and read back yields the same
    /// fields.
    /// </summary>
    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        svid.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 2);
        week_and_status.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        data.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 28);
        almanac_checksum.ToNative(currentNative);
    }

    public override int GetNativeSize()
    {
        // 30 is the checksum offset of 28 plus its 2 bytes.
        return 30;
    }

    /// <summary>
    /// The data array consumes its own entries between week_and_status and almanac_checksum. A
    /// failure in the array leaves svid and week_and_status already loaded.
    /// </summary>
    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!svid.LoadFromStringList(strings, index))
            return false;
        if (!week_and_status.LoadFromStringList(strings, index))
            return false;
        if (!data.LoadFromStringList(strings, index))
            return false;
        if (!almanac_checksum.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        svid.SaveToStringList(strings);
        week_and_status.SaveToStringList(strings);
        data.SaveToStringList(strings);
        almanac_checksum.SaveToStringList(strings);
    }

    /// <summary>
    /// Two almanacs are equal only when every field, including every entry of the data array,
    /// matches.
    /// </summary>
    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_ALMANAC;
        if (other == null)
            return false;
        if (!svid.Equals(other.svid))
            return false;
        if (!week_and_status.Equals(other.week_and_status))
            return false;
        if (!data.Equals(other.data))
            return false;
        if (!almanac_checksum.Equals(other.almanac_checksum))
            return false;
        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(svid);
        items.Add(week_and_status);
        items.Add(data);
        items.Add(almanac_checksum);
        return items;
    }

    /// <summary>
    /// In the stream, the array's contents lie directly between week_and_status and the checksum,
    /// with no padding.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!svid.LoadFromBinary(stream))
            return false;
        if (!week_and_status.LoadFromBinary(stream))
            return false;
        if (!data.LoadFromBinary(stream))
            return false;
        if (!almanac_checksum.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        svid.SaveToBinary(stream);
        week_and_status.SaveToBinary(stream);
        data.SaveToBinary(stream);
        almanac_checksum.SaveToBinary(stream);
    }
}

/// <summary>
/// Request with a single byte-sized erase flag.
/// </summary>
[DataItemAttribute(
	"Wi-Fi Assistance Data Reset Req",
	"")]
public class tMIVOMEX_MSG_SSB_WIFI_AST_RESET_REQ : BaseDataItem
{
	[DataItemAttribute(
	"EraseFlag",
	"")]
	public tMIVOMEX_UINT8 eraseFlag = new tMIVOMEX_UINT8();

    public tMIVOMEX_MSG_SSB_WIFI_AST_RESET_REQ() 
    {
    }

    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        // The single field sits at offset 0.
        eraseFlag.FromNative(currentNative, fullNativeSize);
    }

    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        eraseFlag.ToNative(currentNative);
    }

    public override int GetNativeSize()
    {
        // The record is one byte long, with no padding.
        return 1;
    }

    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!eraseFlag.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        eraseFlag.SaveToStringList(strings);
    }

    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_WIFI_AST_RESET_REQ;
        if (other == null)
            return false;
        if (!eraseFlag.Equals(other.eraseFlag))
            return false;
        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(eraseFlag);
        return items;
    }

    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!eraseFlag.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        eraseFlag.SaveToBinary(stream);
    }
}

/// <summary>
/// Serial port settings response. Its native layout is port at 0, baud at 4 and ack_number at 8;
/// bytes 1-3 and 9-11 are unused padding.
/// </summary>
[DataItemAttribute(
	"Serial Port Settings Response",
	"")]
public class tMIVOMEX_MSG_SSB_SERIAL_SETTING_RSP : BaseDataItem
{
	[DataItemAttribute(
	"PORT",
	"Serial Port A or B")]
	public tMIVOMEX_UINT8 port = new tMIVOMEX_UINT8();

	[DataItemAttribute(
	"BAUD_RATE",
	"desired baud rate.")]
	public tMIVOMEX_UINT32 baud = new tMIVOMEX_UINT32();

	[DataItemAttribute(
	"ACK_NUMBER",
	"Acknowledge Number")]
	public tMIVOMEX_UINT8 ack_number = new tMIVOMEX_UINT8();

    public tMIVOMEX_MSG_SSB_SERIAL_SETTING_RSP() 
    {
    }

    /// <summary>
    /// Skips bytes 1-3 so that baud starts at a 4-byte boundary at offset 4. ack_number follows at
    /// offset 8.
    /// </summary>
    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        port.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        baud.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 8);
        ack_number.FromNative(currentNative, fullNativeSize);
    }

    /// <summary>
    /// Writes only the field bytes, so the padding bytes at 1-3 and 9-11 in the caller's buffer are
    /// left as they were.
    /// </summary>
    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        port.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        baud.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 8);
        ack_number.ToNative(currentNative);
    }

    /// <summary>
    /// 12 rather than 9 because trailing bytes 9-11 after ack_number are counted. Buffers passed to
    /// ToNative must be at least this large.
    /// </summary>
    public override int GetNativeSize()
    {
        return 12;
    }

    /// <summary>
    /// Port, baud and ack_number are read in that order. A failure on baud leaves port already
    /// loaded.
    /// </summary>
    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!port.LoadFromStringList(strings, index))
            return false;
        if (!baud.LoadFromStringList(strings, index))
            return false;
        if (!ack_number.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        port.SaveToStringList(strings);
        baud.SaveToStringList(strings);
        ack_number.SaveToStringList(strings);
    }

    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_SERIAL_SETTING_RSP;
        if (other == null)
            return false;
        if (!port.Equals(other.port))
            return false;
        if (!baud.Equals(other.baud))
            return false;
        if (!ack_number.Equals(other.ack_number))
            return false;
        return true;
    }

    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(port);
        items.Add(baud);
        items.Add(ack_number);
        return items;
    }

    /// <summary>
    /// The binary form has no padding, so its length depends only on what each field reads and
    /// differs from the 12-byte native size.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!port.LoadFromBinary(stream))
            return false;
        if (!baud.LoadFromBinary(stream))
            return false;
        if (!ack_number.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        port.SaveToBinary(stream);
        baud.SaveToBinary(stream);
        ack_number.SaveToBinary(stream);
    }
}

/// <summary>
/// Per-satellite data record. Its native layout is sat_info at 0, azimuth, elevation and avg_cno at
/// 2, 4 and 6, and status at 8, for 12 bytes with no gaps.
/// </summary>
[DataItemAttribute(
	"Multi-Constellation Satellite Data",
	"")]
public class tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV : BaseDataItem
{
	public tMIVOMEX_UINT16 sat_info = new tMIVOMEX_UINT16();
	/// <summary>
	/// The three tMIVOMEX_UINT16_S fields are each built with the argument 10, and how that value
	/// is used is handled inside that type.
	/// </summary>
	public tMIVOMEX_UINT16_S azimuth = new tMIVOMEX_UINT16_S(10);
	public tMIVOMEX_UINT16_S elevation = new tMIVOMEX_UINT16_S(10);
	public tMIVOMEX_UINT16_S avg_cno = new tMIVOMEX_UINT16_S(10);
	public tMIVOMEX_UINT32 status = new tMIVOMEX_UINT32();

    public tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV() 
    {
    }

    /// <summary>
    /// The fields are read at consecutive 2-byte steps up to offset 8, where the 4-byte status
    /// begins.
    /// </summary>
    unsafe public override void FromNative(IntPtr native, int fullNativeSize)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        sat_info.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 2);
        azimuth.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        elevation.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 6);
        avg_cno.FromNative(currentNative, fullNativeSize);
        currentNative = new IntPtr((byte*)native.ToPointer() + 8);
        status.FromNative(currentNative, fullNativeSize);
    }

    /// <summary>
    /// Uses the same offsets as FromNative, so the two methods must be changed together.
    /// </summary>
    unsafe public override void ToNative(IntPtr native)
    {
        IntPtr currentNative;
        currentNative = new IntPtr(native.ToPointer());
        sat_info.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 2);
        azimuth.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 4);
        elevation.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 6);
        avg_cno.ToNative(currentNative);
        currentNative = new IntPtr((byte*)native.ToPointer() + 8);
        status.ToNative(currentNative);
    }

    public override int GetNativeSize()
    {
        // 12 is status's offset of 8 plus its 4 bytes.
        return 12;
    }

    /// <summary>
    /// The five fields are consumed in layout order, and the method stops at the first one that
    /// fails.
    /// </summary>
    unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
    {
        if (!sat_info.LoadFromStringList(strings, index))
            return false;
        if (!azimuth.LoadFromStringList(strings, index))
            return false;
        if (!elevation.LoadFromStringList(strings, index))
            return false;
        if (!avg_cno.LoadFromStringList(strings, index))
            return false;
        if (!status.LoadFromStringList(strings, index))
            return false;
        return true;
    }

    public override void SaveToStringList(IList<string> strings)
    {
        sat_info.SaveToStringList(strings);
        azimuth.SaveToStringList(strings);
        elevation.SaveToStringList(strings);
        avg_cno.SaveToStringList(strings);
        status.SaveToStringList(strings);
    }

    /// <summary>
    /// Compares all five fields, including the three tMIVOMEX_UINT16_S fields, by their own Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
        var other = obj as tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV;
        if (other == null)
            return false;
        if (!sat_info.Equals(other.sat_info))
            return false;
        if (!azimuth.Equals(other.azimuth))
            return false;
        if (!elevation.Equals(other.elevation))
            return false;
        if (!avg_cno.Equals(other.avg_cno))
            return false;
        if (!status.Equals(other.status))
            return false;
        return true;
    }

    /// <summary>
    /// The child order here matches the load and save order, so the items can be matched to stream
    /// or string positions by index.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
        var items = new List<BaseDataItem>();
        items.Add(sat_info);
        items.Add(azimuth);
        items.Add(elevation);
        items.Add(avg_cno);
        items.Add(status);
        return items;
    }

    /// <summary>
    /// Reads the same five fields in the order SaveToBinary writes them, and stops at the first
    /// failure.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
        if (!sat_info.LoadFromBinary(stream))
            return false;
        if (!azimuth.LoadFromBinary(stream))
            return false;
        if (!elevation.LoadFromBinary(stream))
            return false;
        if (!avg_cno.LoadFromBinary(stream))
            return false;
        if (!status.LoadFromBinary(stream))
            return false;
        return true;
    }

    public override void SaveToBinary(BinaryReaderWriter stream)
    {
        sat_info.SaveToBinary(stream);
        azimuth.SaveToBinary(stream);
        elevation.SaveToBinary(stream);
        avg_cno.SaveToBinary(stream);
        status.SaveToBinary(stream);
    }
}

} // namespace Msg
