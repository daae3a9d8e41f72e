/*
 * Converts a per-satellite tracker record between a 16-byte native buffer, a string list and a
 * binary stream. The native layout places svid at 0, azimuth at 1, elevation at 2, state at 4 and
 * a 10-element cno array at 6, leaving byte 3 untouched. Azimuth and elevation are UINT8_S fields
 * built with scale arguments, while the string and binary methods handle the fields back to back
 * in declaration order. Every method lists the fields in the same order, so a change to one must
 * be repeated across all of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    // Measured Tracker Data Output
    [DataItemAttribute("Measured Tracker Data Output", "")]
    public unsafe class tMIVOMEX_SV_INFO :
        BaseDataItem
    {
        //fields
        [DataItemAttribute("", "ID of SV used")]
        public Msg.tMIVOMEX_UINT8 svid = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// 0.666666666666 is 1 / 1.5, matching the 1.5-degree step in the description.
        /// </summary>
        [DataItemAttribute("", "SV azimuth in 1.5 deg")]
        public Msg.tMIVOMEX_UINT8_S azimuth = new Msg.tMIVOMEX_UINT8_S(0.666666666666);
        /// <summary>
        /// 2.0 is 1 / 0.5, matching the 0.5-degree step in the description.
        /// </summary>
        [DataItemAttribute("", "SV elevation in 0.5 deg")]
        public Msg.tMIVOMEX_UINT8_S elevation = new Msg.tMIVOMEX_UINT8_S(2.0);
        [DataItemAttribute("", "tracking state, 1-locked,")]
        public Msg.tMIVOMEX_UINT16 state = new Msg.tMIVOMEX_UINT16();
        /// <summary>
        /// Ten one-byte elements occupy native bytes 6 to 15, the end of the 16-byte layout.
        /// </summary>
        [DataItemAttribute("", "CNo in dB-Hz, or CPower in dBW")]
        public ArrayType<Msg.tMIVOMEX_UINT8> cno = new ArrayType<Msg.tMIVOMEX_UINT8>(10);

        //implementation
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_svid = ((BaseDataItem)svid);
			    IntPtr curr_native_svid = new IntPtr(((IntPtr)current).ToPointer());
			    (item_svid).FromNative(curr_native_svid, fullNativeSize);
			    Msg.BaseDataItem item_azimuth = ((BaseDataItem)azimuth);
			    // azimuth and elevation are one byte each, at offsets 1 and 2.
			    IntPtr curr_native_azimuth = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
			    (item_azimuth).FromNative(curr_native_azimuth, fullNativeSize);
			    Msg.BaseDataItem item_elevation = ((BaseDataItem)elevation);
			    IntPtr curr_native_elevation = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 2)).ToPointer());
			    (item_elevation).FromNative(curr_native_elevation, fullNativeSize);
			    Msg.BaseDataItem item_state = ((BaseDataItem)state);
			    // state starts at 4, not 3, so byte 3 is skipped, and the two-byte state covers
			    // bytes 4 and 5.
			    IntPtr curr_native_state = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 4)).ToPointer());
			    (item_state).FromNative(curr_native_state, fullNativeSize);
			    // The array is handed the pointer to its first element at offset 6 and converts
			    // its ten elements from there.
			    IntPtr curr_native_cno = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 6)).ToPointer());
			    (cno).FromNative(curr_native_cno, fullNativeSize);
            };
            return;
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_svid = ((BaseDataItem)svid);
			    IntPtr curr_native_svid = new IntPtr(((IntPtr)current).ToPointer());
			    (item_svid).ToNative(curr_native_svid);
			    Msg.BaseDataItem item_azimuth = ((BaseDataItem)azimuth);
			    IntPtr curr_native_azimuth = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
			    (item_azimuth).ToNative(curr_native_azimuth);
			    Msg.BaseDataItem item_elevation = ((BaseDataItem)elevation);
			    IntPtr curr_native_elevation = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 2)).ToPointer());
			    (item_elevation).ToNative(curr_native_elevation);
			    Msg.BaseDataItem item_state = ((BaseDataItem)state);
			    IntPtr curr_native_state = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 4)).ToPointer());
			    (item_state).ToNative(curr_native_state);
			    IntPtr curr_native_cno = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 6)).ToPointer());
			    (cno).ToNative(curr_native_cno);
            };
            return;
        }

        public override Int32 GetNativeSize()
        {
            // The cno array starts at 6 and spans 10 bytes, so the layout ends at 16.
            return 16;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
		    if( !(svid).LoadFromStringList(strings, index) )
			    return false;
		    if( !(azimuth).LoadFromStringList(strings, index) )
			    return false;
		    if( !(elevation).LoadFromStringList(strings, index) )
			    return false;
		    if( !(state).LoadFromStringList(strings, index) )
			    return false;
		    // The array loads its elements through the same index, after state's entry; a failure
		    // in any field returns false.
		    if( !(cno).LoadFromStringList(strings, index) )
			    return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
		    (svid).SaveToStringList(strings);
		    (azimuth).SaveToStringList(strings);
		    (elevation).SaveToStringList(strings);
		    (state).SaveToStringList(strings);
		    (cno).SaveToStringList(strings);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_SV_INFO val = obj as tMIVOMEX_SV_INFO;
            if (val == null)
                return false;
		    if( !svid.Equals(val.svid) )
				return false;
		    if( !azimuth.Equals(val.azimuth) )
				return false;
		    if( !elevation.Equals(val.elevation) )
				return false;
		    if( !state.Equals(val.state) )
				return false;
		    // The comparison of the ten cno values is delegated to the array's own Equals.
		    if( !cno.Equals(val.cno) )
				return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            IList<BaseDataItem> result = new List<BaseDataItem>(); 
		    result.Add(svid);
		    result.Add(azimuth);
		    result.Add(elevation);
		    result.Add(state);
		    // The whole cno array is one child item, not ten.
		    result.Add(cno);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
		    if( !svid.LoadFromBinary(stream) )
				return false;		
		    if( !azimuth.LoadFromBinary(stream) )
				return false;		
		    if( !elevation.LoadFromBinary(stream) )
				return false;		
		    if( !state.LoadFromBinary(stream) )
				return false;		
		    // The stream carries the fields back to back, so the native gap at byte 3 has no
		    // counterpart here.
		    if( !cno.LoadFromBinary(stream) )
				return false;		
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
		    svid.SaveToBinary(stream);
		    azimuth.SaveToBinary(stream);
		    elevation.SaveToBinary(stream);
		    state.SaveToBinary(stream);
		    cno.SaveToBinary(stream);
            return;
        }
	};


}
