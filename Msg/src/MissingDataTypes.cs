using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// One entry of the assistance registration's "Pos tech cache sizes": a technology id and its
    /// cache size, 4 native bytes (one padding byte after the id).
    /// </summary>
    [DataItemAttribute("Position Technology", "")]
    public class tMIVOMEX_MSG_SSB_POSITION_TECHNOLOGY : BaseDataItem
    {
        [DataItemAttribute("Position technology", "")]
        public tMIVOMEX_UINT8 posTech = new tMIVOMEX_UINT8();
        [DataItemAttribute("Cache size", "")]
        public tMIVOMEX_UINT16 cacheSize = new tMIVOMEX_UINT16();

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            posTech.FromNative(new IntPtr((byte*)native.ToPointer() + 0), fullNativeSize);
            cacheSize.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
            posTech.ToNative(new IntPtr((byte*)native.ToPointer() + 0));
            cacheSize.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
        }

        public override int GetNativeSize()
        {
            return 4;
        }

        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            return posTech.LoadFromStringList(strings, ref index)
                && cacheSize.LoadFromStringList(strings, ref index);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            posTech.SaveToStringList(strings);
            cacheSize.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_POSITION_TECHNOLOGY other = obj as tMIVOMEX_MSG_SSB_POSITION_TECHNOLOGY;
            return other != null
                && posTech.Equals(other.posTech)
                && cacheSize.Equals(other.cacheSize);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem> { posTech, cacheSize };
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            return posTech.LoadFromBinary(stream)
                && cacheSize.LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            posTech.SaveToBinary(stream);
            cacheSize.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// The NVM header update with a navigation system in front and a reserved word behind, as the
    /// other _EXT SIF items wrap their base item (the nested header is 4-byte aligned and 408 bytes).
    /// </summary>
    [DataItemAttribute("SIF_UPDATE_NVM_HEADER_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER_EXT : BaseDataItem
    {
        [DataItemAttribute("Nav System", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        [DataItemAttribute("NVM Header Update", "")]
        public tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER ssbMsg = new tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            nav_system.FromNative(new IntPtr((byte*)native.ToPointer() + 0), fullNativeSize);
            ssbMsg.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
            reserved.FromNative(new IntPtr((byte*)native.ToPointer() + 412), fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
            nav_system.ToNative(new IntPtr((byte*)native.ToPointer() + 0));
            ssbMsg.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
            reserved.ToNative(new IntPtr((byte*)native.ToPointer() + 412));
        }

        public override int GetNativeSize()
        {
            return 416;
        }

        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            return nav_system.LoadFromStringList(strings, ref index)
                && ssbMsg.LoadFromStringList(strings, ref index)
                && reserved.LoadFromStringList(strings, ref index);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER_EXT other = obj as tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER_EXT;
            return other != null
                && nav_system.Equals(other.nav_system)
                && ssbMsg.Equals(other.ssbMsg)
                && reserved.Equals(other.reserved);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem> { nav_system, ssbMsg, reserved };
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            return nav_system.LoadFromBinary(stream)
                && ssbMsg.LoadFromBinary(stream)
                && reserved.LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }

    /// <summary>
    /// Payload of the OSP revision response. No file gives its field layout, so the payload is kept as its raw bytes,
    /// one text value per byte.
    /// </summary>
    [DataItemAttribute("OSP Revision Response", "")]
    public class tMIVOMEX_MSG_SSB_OSP_REV_RSP : VariableData
    {
    }

    /// <summary>
    /// Payload of the EE file part response. No file gives its field layout, so the payload is kept as its raw bytes,
    /// one text value per byte.
    /// </summary>
    [DataItemAttribute("EE File Part Response", "")]
    public class tSIRF_MSG_SSB_EE_FILE_PART_RESP : VariableData
    {
    }

    /// <summary>
    /// Payload of the data log memory message. No file gives its field layout, so the payload is kept as its raw bytes,
    /// one text value per byte.
    /// </summary>
    [DataItemAttribute("Data Log Memory", "")]
    public class tMIVOMEX_MSG_SSB_DL_MEM : VariableData
    {
    }

    /// <summary>
    /// Payload of the almanac-to-flash enable. No file gives its field layout, so the payload is kept as its raw bytes,
    /// one text value per byte.
    /// </summary>
    [DataItemAttribute("Enable Almanac to Flash", "")]
    public class tMIVOMEX_MSG_SSB_ENB_ALM2FLASH : VariableData
    {
    }

    /// <summary>
    /// Payload of the BBRAM backup command config. No file gives its field layout, so the payload is kept as its raw bytes,
    /// one text value per byte.
    /// </summary>
    [DataItemAttribute("BBRAM Backup Command Config", "")]
    public class tMIVOMEX_MSG_SSB_BBRAM_BACK_CMD_CONFIG : VariableData
    {
    }
}
