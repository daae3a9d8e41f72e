/*
 * Describes a broadcast ephemeris request as a 16-bit trigger, a satellite count and up to 32
 * per-satellite parameter records. It converts the request between native memory, string lists and
 * a binary stream. Every path visits the three fields in the same order: trigger, then count, then
 * records. The count is therefore always handled before the records that are bound to it. The
 * constructor makes the count field and the record array share one object.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    // Broadcast Ephemeris Request
    [DataItemAttribute("Broadcast Ephemeris Request", "")]
    public class tMIVOMEX_MSG_SSB_BE_REQ : BaseDataItem
    {
        public tMIVOMEX_MSG_SSB_BE_REQ()
        {
            this.eph_resp_trigger = new tMIVOMEX_UINT16();
			// One UINT8 instance serves both as num_sv and as the object eph_params is constructed
			// with. A count loaded into num_sv is therefore held by the same object the array
			// refers to. Creating two separate objects here would break that link.
			tMIVOMEX_UINT8 __autogen_array_length_varname = new tMIVOMEX_UINT8();
            this.num_sv = __autogen_array_length_varname;
            this.eph_params = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_BE_REQ_PARAMS>(32, __autogen_array_length_varname);
        }
        
        // Broadcast Ephemeris Response Message Trigger
        [DataItemAttribute("EPH_RESP_TRIGGER", "Broadcast Ephemeris Response Message Trigger")]
        public tMIVOMEX_UINT16 eph_resp_trigger;
        
        // Number of satellites
        [DataItemAttribute("NUM_SVS", "Number of satellites")]
        public tMIVOMEX_UINT8 num_sv;
        
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_BE_REQ_PARAMS> eph_params;

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                eph_resp_trigger.FromNative(ptr, fullNativeSize);
            }
            {
                // The count sits at byte 2 and the records start at byte 4, so byte 3 is neither
                // read nor written by either conversion.
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
                num_sv.FromNative(ptr, fullNativeSize);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                eph_params.FromNative(ptr, fullNativeSize);
            }
        }

        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                eph_resp_trigger.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
                num_sv.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                eph_params.ToNative(ptr);
            }
        }
        
        public override int GetNativeSize()
        {
            // The size is fixed by capacity, not by num_sv: 4 header bytes plus 32 records of 6
            // bytes each gives 196, whatever the count holds.
            return 4 + 32 * new tMIVOMEX_MSG_SSB_BE_REQ_PARAMS().GetNativeSize();
        }
       
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Stops at the first field that fails; fields loaded before it keep their new values.
            if (!eph_resp_trigger.LoadFromStringList(strings, index)) { return false; }
            if (!num_sv.LoadFromStringList(strings, index)) { return false; }
            if (!eph_params.LoadFromStringList(strings, index)) { return false; }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings)
        {
            eph_resp_trigger.SaveToStringList(strings);
            num_sv.SaveToStringList(strings);
            eph_params.SaveToStringList(strings);
        }

        /// <summary>
        /// Two requests are equal only when the trigger, the count and the record array all compare
        /// equal through their own Equals. Null or any other type gives false because the as-cast
        /// yields null.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_BE_REQ rval = obj as tMIVOMEX_MSG_SSB_BE_REQ;
            if (rval == null) { return false; }
            if (!eph_resp_trigger.Equals(rval.eph_resp_trigger)) { return false; }
            if (!num_sv.Equals(rval.num_sv)) { return false; }
            if (!eph_params.Equals(rval.eph_params)) { return false; }
            return true;
        }

        /// <summary>
        /// Children are returned in the same order every load and save uses.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> rval = new List<BaseDataItem>();
            rval.Add(eph_resp_trigger);
            rval.Add(num_sv);
            rval.Add(eph_params);
            return rval;
        }

        /// <summary>
        /// Reads trigger, count and records in layout order and returns false at the first child
        /// that fails, leaving earlier fields changed.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!eph_resp_trigger.LoadFromBinary(stream)) { return false; }
            if (!num_sv.LoadFromBinary(stream)) { return false; }
            if (!eph_params.LoadFromBinary(stream)) { return false; }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            eph_resp_trigger.SaveToBinary(stream);
            num_sv.SaveToBinary(stream);
            eph_params.SaveToBinary(stream);
        }
    } //tMIVOMEX_MSG_SSB_BE_REQ

}
