/*
 * Defines two fixed-layout message records, a geofence configuration request and a set of almanac
 * assist parameters. Each is a BaseDataItem whose fields are themselves BaseDataItems, and every
 * operation walks those fields in the same declared order. FromNative and ToNative read or write
 * each field at a byte offset from an unmanaged pointer, the string-list and binary methods stream
 * the fields one after another, and GetChildItems exposes them in that order. The serialized forms
 * carry no field tags, so adding, removing or reordering a field has to be done in every method at
 * once, including GetNativeSize and the offset arithmetic.
 */
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 67

namespace Msg
{
    /// <summary>
    /// Geofence request record with ten fields laid end to end in native memory. Each offset is the
    /// sum of Constants.getSize for the fields before it, so the layout follows whatever widths
    /// getSize reports rather than fixed numbers.
    /// </summary>
    [DataItemAttribute("Geofence Alert Configuration","")]
    public class tMIVOMEX_MSG_SSB_GEOFENCE_CONFIG_REQ : BaseDataItem
    {
        [DataItemAttribute("Requestor ID", "* Unique ID of requester")]
        public tMIVOMEX_UINT8 requesterID = new tMIVOMEX_UINT8();

        [DataItemAttribute("Spatial Type", "* Spatial Type Selection")]
        public tMIVOMEX_UINT8 spatialType = new tMIVOMEX_UINT8();

        [DataItemAttribute("Geofence ID", "* Geofence ID")]
        public tMIVOMEX_UINT16 geofenceID = new tMIVOMEX_UINT16();

        /// <summary>
        /// Held as a raw signed integer count of 1e-7 degrees, so a stored 515000000 stands for
        /// 51.5 degrees; no conversion to degrees happens in this class.
        /// </summary>
        [DataItemAttribute("Latitude", "Latitude in 1e-7 degrees,")]
        public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();

        [DataItemAttribute("Longitude", "Longitude in 1e-7 degrees,")]
        public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();

        /// <summary>
        /// Signed, so altitudes below the reference can be carried as negative values.
        /// </summary>
        [DataItemAttribute("Altitude", "Altitude in meters,")]
        public tMIVOMEX_INT16 alt = new tMIVOMEX_INT16();

        [DataItemAttribute("Radius", "Radius of the circle, in meters,")]
        public tMIVOMEX_UINT16 radius = new tMIVOMEX_UINT16();

        /// <summary>
        /// The bit selections are carried as one combined value; this class neither splits nor
        /// checks the individual bits.
        /// </summary>
        [DataItemAttribute("Alert Control", "Alert Control, Bit Mapped selections.")]
        public tMIVOMEX_UINT16 alertControl = new tMIVOMEX_UINT16();

        /// <summary>
        /// Both reserved fields are read, written, compared and streamed like any other field. They
        /// take space in every form, and a difference in them alone makes Equals return false.
        /// </summary>
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT16 reserved_1 = new tMIVOMEX_UINT16();

        public tMIVOMEX_UINT32 reserved_2 = new tMIVOMEX_UINT32();

        /// <summary>
        /// Reads every field from unmanaged memory at its offset from native, so the caller must
        /// supply a pointer to at least GetNativeSize bytes. fullNativeSize is handed unchanged to
        /// every child rather than reduced per field.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            requesterID.FromNative(new IntPtr((void*) native), fullNativeSize); ////inherit fullNativeSize
            spatialType.FromNative(new IntPtr((void*)((Byte*)((void*) native) + Constants.getSize(Constants.Type.MIVOMEX_UINT8))), fullNativeSize); ////inherit fullNativeSize
            geofenceID.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8))), fullNativeSize); ////inherit fullNativeSize
            // lat follows two UINT8 fields and one UINT16. If getSize gave 1 and 2 for those
            // types, lat would start at byte 4, and lon, one INT32 later, at byte 8.
            lat.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16))), fullNativeSize); ////inherit fullNativeSize
            lon.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16) + Constants.getSize(Constants.Type.MIVOMEX_INT32))), fullNativeSize); ////inherit fullNativeSize
            // alt's offset counts two INT32 because lat and lon both come before it.
            alt.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32))), fullNativeSize); ////inherit fullNativeSize
            radius.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))), fullNativeSize); ////inherit fullNativeSize
            // The multiplier on UINT16 is two here because geofenceID and radius both precede
            // alertControl; each later field raises it by one.
            alertControl.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))), fullNativeSize); ////inherit fullNativeSize
            reserved_1.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + 3 * Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))), fullNativeSize); ////inherit fullNativeSize
            // reserved_2 starts after four UINT16 values (geofenceID, radius, alertControl,
            // reserved_1), and its own width is added only in GetNativeSize.
            reserved_2.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + 4 * Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))), fullNativeSize); ////inherit fullNativeSize
        }
        
        /// <summary>
        /// Mirror of FromNative that writes each field at the same offsets. An offset changed in
        /// one method must be copied into the other, or a round trip through native memory will
        /// misplace fields.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            requesterID.ToNative(new IntPtr((void*) native));
            spatialType.ToNative(new IntPtr((void*)((Byte*)((void*) native) + Constants.getSize(Constants.Type.MIVOMEX_UINT8))));
            geofenceID.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8))));
            lat.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16))));
            lon.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16) + Constants.getSize(Constants.Type.MIVOMEX_INT32))));
            alt.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32))));
            radius.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))));
            alertControl.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))));
            reserved_1.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + 3 * Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))));
            reserved_2.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + 4 * Constants.getSize(Constants.Type.MIVOMEX_UINT16) + 2 * Constants.getSize(Constants.Type.MIVOMEX_INT32) + Constants.getSize(Constants.Type.MIVOMEX_INT16))));
        }

        /// <summary>
        /// Sum of every field's width with no gaps, matching the end of reserved_2 in the offset
        /// arithmetic. With widths of 1, 2, 4, 2 and 4 for UINT8, UINT16, INT32, INT16 and UINT32,
        /// this gives 2 + 8 + 8 + 2 + 4 = 24 bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return (int) ( 2 * Constants.getSize( Constants.Type.MIVOMEX_UINT8 ) + 4 * Constants.getSize( Constants.Type.MIVOMEX_UINT16 ) + 2 * Constants.getSize( Constants.Type.MIVOMEX_INT32 ) + Constants.getSize( Constants.Type.MIVOMEX_INT16 ) + Constants.getSize( Constants.Type.MIVOMEX_UINT32 ) );
        }

        /// <summary>
        /// Loads fields in declaration order through one shared index pointer, so each field reads
        /// from where the previous one left off. It returns false at the first field that fails,
        /// with no rollback: fields before it keep what they loaded, and later fields are not
        /// touched.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!requesterID.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!spatialType.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!geofenceID.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!lat.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!lon.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alt.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!radius.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alertControl.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!reserved_1.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!reserved_2.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends fields in exactly the order LoadFromStringList consumes them, which is what
        /// allows a saved list to be read back into the same fields.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            requesterID.SaveToStringList(strings);
            spatialType.SaveToStringList(strings);
            geofenceID.SaveToStringList(strings);
            lat.SaveToStringList(strings);
            lon.SaveToStringList(strings);
            alt.SaveToStringList(strings);
            radius.SaveToStringList(strings);
            alertControl.SaveToStringList(strings);
            reserved_1.SaveToStringList(strings);
            reserved_2.SaveToStringList(strings);
        }

        /// <summary>
        /// Value comparison field by field. Null or an object that is not this type or a type
        /// derived from it gives false, and the first differing field ends the check.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_GEOFENCE_CONFIG_REQ;
            if(other == null)
                return false;
            if(!requesterID.Equals(other.requesterID))
                return false;
            if(!spatialType.Equals(other.spatialType))
                return false;
            if(!geofenceID.Equals(other.geofenceID))
                return false;
            if(!lat.Equals(other.lat))
                return false;
            if(!lon.Equals(other.lon))
                return false;
            if(!alt.Equals(other.alt))
                return false;
            if(!radius.Equals(other.radius))
                return false;
            if(!alertControl.Equals(other.alertControl))
                return false;
            if(!reserved_1.Equals(other.reserved_1))
                return false;
            if(!reserved_2.Equals(other.reserved_2))
                return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call holding references to the live field objects. Editing an
        /// item changes this record, but adding to or removing from the list does not.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            var items = new List<BaseDataItem>();
            items.Add(requesterID);
            items.Add(spatialType);
            items.Add(geofenceID);
            items.Add(lat);
            items.Add(lon);
            items.Add(alt);
            items.Add(radius);
            items.Add(alertControl);
            items.Add(reserved_1);
            items.Add(reserved_2);
            return items;
        }

        /// <summary>
        /// Same order and early-exit rule as LoadFromStringList, reading each field in turn from
        /// the stream; once a field fails, the later fields are not read.
        /// </summary>
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!requesterID.LoadFromBinary(stream))
            {
                return false;
            }
            if (!spatialType.LoadFromBinary(stream))
            {
                return false;
            }
            if (!geofenceID.LoadFromBinary(stream))
            {
                return false;
            }
            if (!lat.LoadFromBinary(stream))
            {
                return false;
            }
            if (!lon.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alt.LoadFromBinary(stream))
            {
                return false;
            }
            if (!radius.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alertControl.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved_1.LoadFromBinary(stream))
            {
                return false;
            }
            if (!reserved_2.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes fields in the order LoadFromBinary reads them; a field written out of that order
        /// would be read back into the wrong member.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            requesterID.SaveToBinary(stream);
            spatialType.SaveToBinary(stream);
            geofenceID.SaveToBinary(stream);
            lat.SaveToBinary(stream);
            lon.SaveToBinary(stream);
            alt.SaveToBinary(stream);
            radius.SaveToBinary(stream);
            alertControl.SaveToBinary(stream);
            reserved_1.SaveToBinary(stream);
            reserved_2.SaveToBinary(stream);
        }

    }
    /// <summary>
    /// Almanac assist record for one satellite: twelve orbital and clock terms, most of them stored
    /// as scaled integers. Its native layout is fixed at 32 bytes, with the first four offsets
    /// computed from getSize and the rest written as literal byte offsets.
    /// </summary>
    [DataItemAttribute("Set Almanac Assist Data","")]
    public class tMIVOMEX_MSG_SSB_ALMANAC_PARAMETERS : BaseDataItem
    {
        [DataItemAttribute("1st ALM_VALID_FLAG", "Almanac validity flag")]
        public tMIVOMEX_UINT8 alm_valid_flag = new tMIVOMEX_UINT8();

        [DataItemAttribute("1st ALM_SV_PRN_NUM", "The satellite PRN number")]
        public tMIVOMEX_UINT8 alm_sv_prn_num = new tMIVOMEX_UINT8();

        /// <summary>
        /// The number passed to each scaled (_S) constructor equals the power of two named in its
        /// description, here 2^-21. The same holds for every scaled field below.
        /// </summary>
        [DataItemAttribute("1st ALM_ECCENTRICITY", "eccentricity. Scale: 2 pow(-21), dimensionless")]
        public tMIVOMEX_UINT16_S alm_eccentricity = new tMIVOMEX_UINT16_S(4.76837158203125e-07);

        /// <summary>
        /// Going by the description's scale of 2^12 seconds, a stored 147 stands for 147 × 4096 =
        /// 602112 seconds.
        /// </summary>
        [DataItemAttribute("1st ALM_TOA", "The reference time of the almanac.Scale: 2 pow(12),seconds")]
        public tMIVOMEX_UINT8_S alm_toa = new tMIVOMEX_UINT8_S(4096.0);

        [DataItemAttribute("1st ALM_DELTA_INCL", "Delta inclination Scale: 2 pow(-19) semi-circles")]
        public tMIVOMEX_INT16_S alm_delta_incl = new tMIVOMEX_INT16_S(1.9073486328125e-06);

        /// <summary>
        /// 3.63797880709171E-12 is 2^-38, the same scale alm_af1 uses.
        /// </summary>
        [DataItemAttribute("1st ALM_OMEGADOT", "Rate of right ascension  Scale: 2 pow(-38) semi-circles/sec")]
        public tMIVOMEX_INT16_S alm_omegadot = new tMIVOMEX_INT16_S(3.63797880709171E-12);

        /// <summary>
        /// First of the four 24-bit terms; the native offsets give each of them a four-byte step
        /// (12, 16, 20, 24).
        /// </summary>
        [DataItemAttribute("1st ALM_A_SQRT", "Square root of the semi-major axis Scale: 2 pow(-11) sqrt(meter)")]
        public tMIVOMEX_UINT24_S alm_a_sqrt = new tMIVOMEX_UINT24_S(0.00048828125);

        [DataItemAttribute("1st ALM_OMEGA_0", "Longitude of ascending node of orbit plane at weekly epoch Scale: 2 pow(-23) semi-circles")]
        public tMIVOMEX_INT24_S alm_omega_0 = new tMIVOMEX_INT24_S(1.19209289550781E-07);

        [DataItemAttribute("1st ALM_OMEGA", "Argument of perigee Scale: 2 pow(-23)semi-circles")]
        public tMIVOMEX_INT24_S alm_omega = new tMIVOMEX_INT24_S(1.19209289550781E-07);

        [DataItemAttribute("1st ALM_M0", "Mean anomaly at reference time Scale: 2 pow(-23) semi-circles")]
        public tMIVOMEX_INT24_S alm_m0 = new tMIVOMEX_INT24_S(1.19209289550781E-07);

        /// <summary>
        /// From here the remaining terms are 16-bit again, at offsets 28 and 30.
        /// </summary>
        [DataItemAttribute("1st ALM_AF0", "Apparent satellite clock correction af0 Scale: 2 pow(-20) seconds")]
        public tMIVOMEX_INT16_S alm_af0 = new tMIVOMEX_INT16_S(9.5367431640625e-07);

        [DataItemAttribute("1st ALM_AF1", "Apparent satellite clock correction af1 Scale: 2 pow(-38) sec/sec")]
        public tMIVOMEX_INT16_S alm_af1 = new tMIVOMEX_INT16_S(3.63797880709171E-12);

        /// <summary>
        /// Reads each term from unmanaged memory at its offset from native; the caller must supply
        /// at least 32 bytes. fullNativeSize is handed unchanged to every child.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            alm_valid_flag.FromNative(new IntPtr((void*) native), fullNativeSize); ////inherit fullNativeSize
            alm_sv_prn_num.FromNative(new IntPtr((void*)((Byte*)((void*) native) + Constants.getSize(Constants.Type.MIVOMEX_UINT8))), fullNativeSize); ////inherit fullNativeSize
            alm_eccentricity.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8))), fullNativeSize); ////inherit fullNativeSize
            alm_toa.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16))), fullNativeSize); ////inherit fullNativeSize
            // From here the offsets are literal numbers. The 6 must not fall before the end of
            // alm_toa as placed by the getSize sum above, and all of them must stay within
            // GetNativeSize's 32.
            alm_delta_incl.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 6)), fullNativeSize); ////inherit fullNativeSize
            alm_omegadot.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 8)), fullNativeSize); ////inherit fullNativeSize
            // alm_a_sqrt starts at 12, four bytes after alm_omegadot at 8, although alm_omegadot
            // is a 16-bit term.
            alm_a_sqrt.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 12)), fullNativeSize); ////inherit fullNativeSize
            alm_omega_0.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 16)), fullNativeSize); ////inherit fullNativeSize
            alm_omega.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 20)), fullNativeSize); ////inherit fullNativeSize
            alm_m0.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 24)), fullNativeSize); ////inherit fullNativeSize
            alm_af0.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 28)), fullNativeSize); ////inherit fullNativeSize
            // alm_af1 at 30 is the last field; the fixed size of 32 assumes it ends at the
            // record's end.
            alm_af1.FromNative(new IntPtr((void*)((Byte*)((void*) native) + 30)), fullNativeSize); ////inherit fullNativeSize
        }
        
        /// <summary>
        /// Writes every term at the same offsets FromNative reads. The literal offsets here are a
        /// second copy, so a change to one method's offsets must be made in the other too.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            alm_valid_flag.ToNative(new IntPtr((void*) native));
            alm_sv_prn_num.ToNative(new IntPtr((void*)((Byte*)((void*) native) + Constants.getSize(Constants.Type.MIVOMEX_UINT8))));
            alm_eccentricity.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8))));
            alm_toa.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 2 * Constants.getSize(Constants.Type.MIVOMEX_UINT8) + Constants.getSize(Constants.Type.MIVOMEX_UINT16))));
            alm_delta_incl.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 6)));
            alm_omegadot.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 8)));
            alm_a_sqrt.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 12)));
            alm_omega_0.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 16)));
            alm_omega.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 20)));
            alm_m0.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 24)));
            alm_af0.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 28)));
            alm_af1.ToNative(new IntPtr((void*)((Byte*)((void*) native) + 30)));
        }

        /// <summary>
        /// Fixed at 32 instead of being summed from getSize, so it does not follow changes to those
        /// widths and must be edited by hand along with the literal offsets.
        /// </summary>
        public override int GetNativeSize()
        {
            return 32;
        }

        /// <summary>
        /// Loads the twelve terms in declaration order through one shared index pointer and returns
        /// false at the first failure. Terms already loaded keep their new values, and later terms
        /// are left untouched.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!alm_valid_flag.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_sv_prn_num.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_eccentricity.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_toa.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_delta_incl.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_omegadot.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_a_sqrt.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_omega_0.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_omega.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_m0.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_af0.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!alm_af1.LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends terms in the order LoadFromStringList reads them back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            alm_valid_flag.SaveToStringList(strings);
            alm_sv_prn_num.SaveToStringList(strings);
            alm_eccentricity.SaveToStringList(strings);
            alm_toa.SaveToStringList(strings);
            alm_delta_incl.SaveToStringList(strings);
            alm_omegadot.SaveToStringList(strings);
            alm_a_sqrt.SaveToStringList(strings);
            alm_omega_0.SaveToStringList(strings);
            alm_omega.SaveToStringList(strings);
            alm_m0.SaveToStringList(strings);
            alm_af0.SaveToStringList(strings);
            alm_af1.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares all twelve terms by value and returns false for null, for another type, or at
        /// the first difference.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_ALMANAC_PARAMETERS;
            if(other == null)
                return false;
            if(!alm_valid_flag.Equals(other.alm_valid_flag))
                return false;
            if(!alm_sv_prn_num.Equals(other.alm_sv_prn_num))
                return false;
            if(!alm_eccentricity.Equals(other.alm_eccentricity))
                return false;
            if(!alm_toa.Equals(other.alm_toa))
                return false;
            if(!alm_delta_incl.Equals(other.alm_delta_incl))
                return false;
            if(!alm_omegadot.Equals(other.alm_omegadot))
                return false;
            if(!alm_a_sqrt.Equals(other.alm_a_sqrt))
                return false;
            if(!alm_omega_0.Equals(other.alm_omega_0))
                return false;
            if(!alm_omega.Equals(other.alm_omega))
                return false;
            if(!alm_m0.Equals(other.alm_m0))
                return false;
            if(!alm_af0.Equals(other.alm_af0))
                return false;
            if(!alm_af1.Equals(other.alm_af1))
                return false;
            return true;
        }

        /// <summary>
        /// New list on each call whose items are the live term objects, in declaration order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            var items = new List<BaseDataItem>();
            items.Add(alm_valid_flag);
            items.Add(alm_sv_prn_num);
            items.Add(alm_eccentricity);
            items.Add(alm_toa);
            items.Add(alm_delta_incl);
            items.Add(alm_omegadot);
            items.Add(alm_a_sqrt);
            items.Add(alm_omega_0);
            items.Add(alm_omega);
            items.Add(alm_m0);
            items.Add(alm_af0);
            items.Add(alm_af1);
            return items;
        }

        /// <summary>
        /// Reads terms in declaration order from the stream and stops at the first failure; later
        /// terms are not read.
        /// </summary>
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!alm_valid_flag.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_sv_prn_num.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_eccentricity.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_toa.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_delta_incl.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_omegadot.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_a_sqrt.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_omega_0.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_omega.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_m0.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_af0.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alm_af1.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes terms in the order LoadFromBinary expects them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            alm_valid_flag.SaveToBinary(stream);
            alm_sv_prn_num.SaveToBinary(stream);
            alm_eccentricity.SaveToBinary(stream);
            alm_toa.SaveToBinary(stream);
            alm_delta_incl.SaveToBinary(stream);
            alm_omegadot.SaveToBinary(stream);
            alm_a_sqrt.SaveToBinary(stream);
            alm_omega_0.SaveToBinary(stream);
            alm_omega.SaveToBinary(stream);
            alm_m0.SaveToBinary(stream);
            alm_af0.SaveToBinary(stream);
            alm_af1.SaveToBinary(stream);
        }

    }
}
