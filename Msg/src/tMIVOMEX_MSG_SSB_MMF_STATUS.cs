/*
 * Moves a 44-byte native record between native memory, a string list, a binary stream and a
 * child-item list. The record holds a status word and two position snapshots, sys_ then mmf_. Each
 * snapshot holds a heading, a signed latitude, longitude and altitude, and a TOW value; the first
 * snapshot fills offsets 4 to 23 and the second 24 to 43. Native conversion uses a fixed offset
 * per field. The text and binary paths go through all eleven fields one after another in
 * declaration order, so the six conversion methods must keep the same field sequence.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("DR MMF Status", "")]
	public class tMIVOMEX_MSG_SSB_MMF_STATUS : BaseDataItem
	{
		/// <summary>
		/// The status is handled as one whole word; this class does not split out its bits.
		/// </summary>
		[DataItem("MMF Status", "Status see above for bit definitions")]
        public tMIVOMEX_UINT32 status = new tMIVOMEX_UINT32();
        [DataItem("Heading", "For the last received MMF packet this was the")]
        public tMIVOMEX_UINT16 sys_hdg = new tMIVOMEX_UINT16();
        [DataItem("Latitude", "")]
        public tMIVOMEX_INT32 sys_lat = new tMIVOMEX_INT32();
        [DataItem("Longitude", "")]
        public tMIVOMEX_INT32 sys_lon = new tMIVOMEX_INT32();
        [DataItem("Altitude", "")]
        public tMIVOMEX_INT32 sys_alt = new tMIVOMEX_INT32();
        [DataItem("TOW", "")]
        public tMIVOMEX_UINT32 sys_tow = new tMIVOMEX_UINT32();
        [DataItem("MMF Heading", "For the last received MMF packet this was the")]
        public tMIVOMEX_UINT16 mmf_hdg = new tMIVOMEX_UINT16();
        [DataItem("MMF Latitude", "")]
        public tMIVOMEX_INT32 mmf_lat = new tMIVOMEX_INT32();
        [DataItem("MMF Longitude", "")]
        public tMIVOMEX_INT32 mmf_lon = new tMIVOMEX_INT32();
        [DataItem("MMF Altitude", "")]
        public tMIVOMEX_INT32 mmf_alt = new tMIVOMEX_INT32();
        [DataItem("MMF TOW", "")]
        public tMIVOMEX_UINT32 mmf_tow = new tMIVOMEX_UINT32();

		/// <summary>
		/// Each field gets a pointer into the same buffer at its own offset, together with the
		/// unchanged fullNativeSize.
		/// </summary>
		public override void FromNative(IntPtr native, int fullNativeSize)
		{
            unsafe
            {
                IntPtr ptr_status = new IntPtr(native.ToPointer());
                status.FromNative(ptr_status, fullNativeSize);
                // sys_hdg starts at 4 and sys_lat at 8, so the heading and any unused bytes after
                // it fit in that 4-byte slot.
                IntPtr ptr_sys_hdg = new IntPtr(((byte*)native.ToPointer()) + 4);
                sys_hdg.FromNative(ptr_sys_hdg, fullNativeSize);
                IntPtr ptr_sys_lat = new IntPtr(((byte*)native.ToPointer()) + 8);
                sys_lat.FromNative(ptr_sys_lat, fullNativeSize);
                IntPtr ptr_sys_lon = new IntPtr(((byte*)native.ToPointer()) + 12);
                sys_lon.FromNative(ptr_sys_lon, fullNativeSize);
                IntPtr ptr_sys_alt = new IntPtr(((byte*)native.ToPointer()) + 16);
                sys_alt.FromNative(ptr_sys_alt, fullNativeSize);
                IntPtr ptr_sys_tow = new IntPtr(((byte*)native.ToPointer()) + 20);
                sys_tow.FromNative(ptr_sys_tow, fullNativeSize);
                // mmf_hdg at 24 repeats the sys_ pattern 20 bytes later. Each snapshot is a
                // heading slot followed by latitude, longitude, altitude and TOW, at steps of 4.
                IntPtr ptr_mmf_hdg = new IntPtr(((byte*)native.ToPointer()) + 24);
                mmf_hdg.FromNative(ptr_mmf_hdg, fullNativeSize);
                IntPtr ptr_mmf_lat = new IntPtr(((byte*)native.ToPointer()) + 28);
                mmf_lat.FromNative(ptr_mmf_lat, fullNativeSize);
                IntPtr ptr_mmf_lon = new IntPtr(((byte*)native.ToPointer()) + 32);
                mmf_lon.FromNative(ptr_mmf_lon, fullNativeSize);
                IntPtr ptr_mmf_alt = new IntPtr(((byte*)native.ToPointer()) + 36);
                mmf_alt.FromNative(ptr_mmf_alt, fullNativeSize);
                IntPtr ptr_mmf_tow = new IntPtr(((byte*)native.ToPointer()) + 40);
                mmf_tow.FromNative(ptr_mmf_tow, fullNativeSize);
            }
        }

        /// <summary>
        /// Uses the same offsets as FromNative. Nothing checks the buffer length, so the caller
        /// must supply at least GetNativeSize bytes. This method writes nothing itself into any
        /// spare bytes after the heading fields.
        /// </summary>
        public override void ToNative(IntPtr native)
		{
            unsafe
            {
                IntPtr ptr_status = new IntPtr(native.ToPointer());
                status.ToNative(ptr_status);
                IntPtr ptr_sys_hdg = new IntPtr(((byte*)native.ToPointer()) + 4);
                sys_hdg.ToNative(ptr_sys_hdg);
                IntPtr ptr_sys_lat = new IntPtr(((byte*)native.ToPointer()) + 8);
                sys_lat.ToNative(ptr_sys_lat);
                IntPtr ptr_sys_lon = new IntPtr(((byte*)native.ToPointer()) + 12);
                sys_lon.ToNative(ptr_sys_lon);
                IntPtr ptr_sys_alt = new IntPtr(((byte*)native.ToPointer()) + 16);
                sys_alt.ToNative(ptr_sys_alt);
                IntPtr ptr_sys_tow = new IntPtr(((byte*)native.ToPointer()) + 20);
                sys_tow.ToNative(ptr_sys_tow);
                IntPtr ptr_mmf_hdg = new IntPtr(((byte*)native.ToPointer()) + 24);
                mmf_hdg.ToNative(ptr_mmf_hdg);
                IntPtr ptr_mmf_lat = new IntPtr(((byte*)native.ToPointer()) + 28);
                mmf_lat.ToNative(ptr_mmf_lat);
                IntPtr ptr_mmf_lon = new IntPtr(((byte*)native.ToPointer()) + 32);
                mmf_lon.ToNative(ptr_mmf_lon);
                IntPtr ptr_mmf_alt = new IntPtr(((byte*)native.ToPointer()) + 36);
                mmf_alt.ToNative(ptr_mmf_alt);
                IntPtr ptr_mmf_tow = new IntPtr(((byte*)native.ToPointer()) + 40);
                mmf_tow.ToNative(ptr_mmf_tow);
            }
        }

		/// <summary>
		/// mmf_tow at offset 40 plus 4 bytes ends the record at 44.
		/// </summary>
		public override int GetNativeSize() { return 44; }

		/// <summary>
		/// Each child moves index past what it consumed. The first failure returns false; earlier
		/// fields have already been loaded and later ones are not read.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
            if (!status.LoadFromStringList(strings, ref index))
				return false;
            if (!sys_hdg.LoadFromStringList(strings, ref index))
				return false;
            if (!sys_lat.LoadFromStringList(strings, ref index))
				return false;
            if (!sys_lon.LoadFromStringList(strings, ref index))
				return false;
            if (!sys_alt.LoadFromStringList(strings, ref index))
				return false;
            if (!sys_tow.LoadFromStringList(strings, ref index))
				return false;
            if (!mmf_hdg.LoadFromStringList(strings, ref index))
				return false;
            if (!mmf_lat.LoadFromStringList(strings, ref index))
				return false;
            if (!mmf_lon.LoadFromStringList(strings, ref index))
				return false;
            if (!mmf_alt.LoadFromStringList(strings, ref index))
				return false;
            if (!mmf_tow.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}
		
		/// <summary>
		/// Appends in the order LoadFromStringList reads, so a saved list loads back into the same
		/// fields. Adding a field here but not there would shift every later value.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
            status.SaveToStringList(strings);
            sys_hdg.SaveToStringList(strings);
            sys_lat.SaveToStringList(strings);
            sys_lon.SaveToStringList(strings);
            sys_alt.SaveToStringList(strings);
            sys_tow.SaveToStringList(strings);
            mmf_hdg.SaveToStringList(strings);
            mmf_lat.SaveToStringList(strings);
            mmf_lon.SaveToStringList(strings);
            mmf_alt.SaveToStringList(strings);
            mmf_tow.SaveToStringList(strings);
		}

		public override bool Equals(object obj)
		{
			// A null or an object of a non-matching type gives false. Otherwise all eleven fields
			// are compared in order, and the first difference returns false.
			tMIVOMEX_MSG_SSB_MMF_STATUS val = obj as tMIVOMEX_MSG_SSB_MMF_STATUS;
			if(val == null)
				return false;
            if (!status.Equals(val.status))
				return false;
            if (!sys_hdg.Equals(val.sys_hdg))
				return false;
            if (!sys_lat.Equals(val.sys_lat))
				return false;
            if (!sys_lon.Equals(val.sys_lon))
				return false;
            if (!sys_alt.Equals(val.sys_alt))
				return false;
            if (!sys_tow.Equals(val.sys_tow))
				return false;
            if (!mmf_hdg.Equals(val.mmf_hdg))
				return false;
            if (!mmf_lat.Equals(val.mmf_lat))
				return false;
            if (!mmf_lon.Equals(val.mmf_lon))
				return false;
            if (!mmf_alt.Equals(val.mmf_alt))
				return false;
            if (!mmf_tow.Equals(val.mmf_tow))
				return false;
			return true;
		}
		
		/// <summary>
		/// Returns a fresh list on each call, ordered like the serialization methods.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			var items = new List<BaseDataItem>();
			items.Add(status);
			items.Add(sys_hdg);
			items.Add(sys_lat);
			items.Add(sys_lon);
			items.Add(sys_alt);
			items.Add(sys_tow);
			items.Add(mmf_hdg);
			items.Add(mmf_lat);
			items.Add(mmf_lon);
			items.Add(mmf_alt);
			items.Add(mmf_tow);
			return items;
		}
        
		/// <summary>
		/// Reads the eleven fields back to back. Unlike the native layout, this method adds no gap
		/// bytes between them, and it stops at the first field that fails.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
            if (!status.LoadFromBinary(stream))
				return false;
            if (!sys_hdg.LoadFromBinary(stream))
				return false;
            if (!sys_lat.LoadFromBinary(stream))
				return false;
            if (!sys_lon.LoadFromBinary(stream))
				return false;
            if (!sys_alt.LoadFromBinary(stream))
				return false;
            if (!sys_tow.LoadFromBinary(stream))
				return false;
            if (!mmf_hdg.LoadFromBinary(stream))
				return false;
            if (!mmf_lat.LoadFromBinary(stream))
				return false;
            if (!mmf_lon.LoadFromBinary(stream))
				return false;
            if (!mmf_alt.LoadFromBinary(stream))
				return false;
            if (!mmf_tow.LoadFromBinary(stream))
				return false;
			return true;
		}
		
		/// <summary>
		/// Must follow LoadFromBinary's order field for field; otherwise saved data loads into the
		/// wrong fields.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
            status.SaveToBinary(stream);
            sys_hdg.SaveToBinary(stream);
            sys_lat.SaveToBinary(stream);
            sys_lon.SaveToBinary(stream);
            sys_alt.SaveToBinary(stream);
            sys_tow.SaveToBinary(stream);
            mmf_hdg.SaveToBinary(stream);
            mmf_lat.SaveToBinary(stream);
            mmf_lon.SaveToBinary(stream);
            mmf_alt.SaveToBinary(stream);
            mmf_tow.SaveToBinary(stream);
		}
	}
}
