namespace Msg
{
    /// <summary>
    /// Message item for one satellite's extended orbit and clock data. Its fields are read and
    /// written in one fixed order in every conversion below. Adding, removing or moving a field
    /// means changing FromNative, ToNative, GetNativeSize, the string-list, binary, Equals and
    /// GetChildItems members together, or the forms stop round-tripping.
    /// </summary>
    [DataItemAttribute("EE_SEA_PROVIDE_EPH", "")]
    public class tSIRF_MSG_SSB_EXTENDED_EPHEMERIS : BaseDataItem
    {
        /// <summary>
        /// The display label on each attribute is shown as given and does not always match the
        /// field name beside it. Code that reaches a field goes by the field name.
        /// </summary>
        [DataItemAttribute("1st EPH_FLAG", "")]
        public tSIRF_UINT8 PRN = new tSIRF_UINT8();
        [DataItemAttribute("1st SV_PRN_NUM", "")]
        public tSIRF_UINT8 ephemerisValidityFlag = new tSIRF_UINT8();
        [DataItemAttribute("1st URA_IND", "")]
        public tSIRF_UINT8 URA = new tSIRF_UINT8();
        [DataItemAttribute("1st IODE", "")]
        public tSIRF_UINT8 IODE = new tSIRF_UINT8();
        [DataItemAttribute("1st C_RS", "")]
        public tSIRF_INT16 Crs = new tSIRF_INT16();
        [DataItemAttribute("1st DELTA_N", "")]
        public tSIRF_INT16 deltaN = new tSIRF_INT16();
        [DataItemAttribute("1st M0", "")]
        public tSIRF_INT32 M0 = new tSIRF_INT32();
        [DataItemAttribute("1st C_UC", "")]
        public tSIRF_INT16 Cuc = new tSIRF_INT16();
        [DataItemAttribute("1st ECCENTRICITY", "")]
        public tSIRF_UINT32 eccen = new tSIRF_UINT32();
        [DataItemAttribute("1st C_US", "")]
        public tSIRF_INT16 Cus = new tSIRF_INT16();
        [DataItemAttribute("1st A_SQRT", "")]
        public tSIRF_UINT32 sqrtA = new tSIRF_UINT32();
        [DataItemAttribute("1st TOE", "")]
        public tSIRF_UINT16 toe = new tSIRF_UINT16();
        [DataItemAttribute("1st C_IC", "")]
        public tSIRF_INT16 Cic = new tSIRF_INT16();
        [DataItemAttribute("1st OMEGA_0", "")]
        public tSIRF_INT32 omega0 = new tSIRF_INT32();
        [DataItemAttribute("1st C_IS", "")]
        public tSIRF_INT16 Cis = new tSIRF_INT16();
        [DataItemAttribute("1st ANGLE_INCLINATION", "")]
        public tSIRF_INT32 i0 = new tSIRF_INT32();
        [DataItemAttribute("1st C_RC", "")]
        public tSIRF_INT16 Crc = new tSIRF_INT16();
        [DataItemAttribute("1st OMEGA", "")]
        public tSIRF_INT32 w = new tSIRF_INT32();
        [DataItemAttribute("1st OMEGADOT", "")]
        public tSIRF_INT32 omegaDot = new tSIRF_INT32();
        [DataItemAttribute("1st IDOT", "")]
        public tSIRF_INT16 iDot = new tSIRF_INT16();
        [DataItemAttribute("1st TOC", "")]
        public tSIRF_UINT16 toc = new tSIRF_UINT16();
        [DataItemAttribute("1st T_GD", "")]
        public tSIRF_INT8 Tgd = new tSIRF_INT8();
        [DataItemAttribute("1st AF2", "")]
        public tSIRF_INT8 af2 = new tSIRF_INT8();
        [DataItemAttribute("1st AF1", "")]
        public tSIRF_INT16 af1 = new tSIRF_INT16();
        [DataItemAttribute("1st AF0", "")]
        public tSIRF_INT32 af0 = new tSIRF_INT32();
        /// <summary>
        /// Last field in every ordering below. In the native layout it sits after af0.
        /// </summary>
        [DataItemAttribute("2nd EPH_FLAG", "")]
        public tSIRF_UINT8 age = new tSIRF_UINT8();
        /* ----------  子对象生成  ----------*/

        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                // The first field starts exactly at the buffer start, with no leading header.
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(native.ToPointer());
                PRN.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                // Displacements count in units of the pointer type the code casts to, not in raw
                // addresses. Keep that cast when adding fields, or every later displacement
                // shifts.
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 1);
                ephemerisValidityFlag.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 2);
                URA.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 3);
                IODE.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 4);
                // The 16-bit field starts after the four one-wide fields, so the layout is packed
                // with no gap before it.
                Crs.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 6);
                deltaN.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                // Wider fields begin on displacements that are multiples of their width here, e.g.
                // M0 at 8 and eccen at 16. Gaps such as 14 and 22 are left unused, so the layout
                // is not simply the running sum of the field widths.
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 8);
                M0.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 12);
                Cuc.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 16);
                eccen.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 20);
                Cus.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 24);
                sqrtA.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 28);
                toe.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 30);
                Cic.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 32);
                omega0.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 36);
                Cis.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 40);
                i0.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 44);
                Crc.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 48);
                w.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 52);
                omegaDot.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 56);
                iDot.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 58);
                toc.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                // Two one-wide fields, Tgd and af2, sit back to back at 60 and 61 before af1 at
                // 62.
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 60);
                Tgd.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 61);
                af2.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 62);
                af1.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 64);
                af0.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
            {
                // age is the final field. Nothing is read after it.
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 68);
                age.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
        }

        /// <summary>
        /// Mirror of FromNative. Every field is written at the same displacement it is read from.
        /// The caller must supply a buffer large enough for the whole layout, because no bounds are
        /// checked here.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(native.ToPointer());
                PRN.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 1);
                ephemerisValidityFlag.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 2);
                URA.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 3);
                IODE.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 4);
                Crs.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 6);
                deltaN.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 8);
                M0.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 12);
                Cuc.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 16);
                eccen.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 20);
                Cus.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 24);
                sqrtA.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 28);
                toe.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 30);
                Cic.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 32);
                omega0.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 36);
                Cis.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 40);
                i0.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 44);
                Crc.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 48);
                w.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 52);
                omegaDot.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 56);
                iDot.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 58);
                toc.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 60);
                Tgd.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 61);
                af2.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 62);
                af1.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 64);
                af0.ToNative(iterationSizedNativePointer);
            }
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(((byte*)native.ToPointer()) + 68);
                age.ToNative(iterationSizedNativePointer);
            }
        }

        /// <summary>
        /// Fixed size the caller reserves for this message's native layout. It must change whenever
        /// a field is added or moved in FromNative or ToNative, or callers will allocate or copy
        /// the wrong amount.
        /// </summary>
        public override int GetNativeSize()
        {
            // Stays constant regardless of field values, because every field here has a fixed
            // width.
            return 72;
        }

        /// <summary>
        /// Fills the fields in layout order from consecutive strings. Each child advances *index
        /// past what it consumed, so the order here must match SaveToStringList. On the first
        /// failure it returns false at once. Fields before the failing one keep their new values,
        /// and later ones keep their old values.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!PRN.LoadFromStringList(strings, index))
                return false;
            if (!ephemerisValidityFlag.LoadFromStringList(strings, index))
                return false;
            if (!URA.LoadFromStringList(strings, index))
                return false;
            if (!IODE.LoadFromStringList(strings, index))
                return false;
            if (!Crs.LoadFromStringList(strings, index))
                return false;
            if (!deltaN.LoadFromStringList(strings, index))
                return false;
            if (!M0.LoadFromStringList(strings, index))
                return false;
            if (!Cuc.LoadFromStringList(strings, index))
                return false;
            if (!eccen.LoadFromStringList(strings, index))
                return false;
            if (!Cus.LoadFromStringList(strings, index))
                return false;
            if (!sqrtA.LoadFromStringList(strings, index))
                return false;
            if (!toe.LoadFromStringList(strings, index))
                return false;
            if (!Cic.LoadFromStringList(strings, index))
                return false;
            if (!omega0.LoadFromStringList(strings, index))
                return false;
            if (!Cis.LoadFromStringList(strings, index))
                return false;
            if (!i0.LoadFromStringList(strings, index))
                return false;
            if (!Crc.LoadFromStringList(strings, index))
                return false;
            if (!w.LoadFromStringList(strings, index))
                return false;
            if (!omegaDot.LoadFromStringList(strings, index))
                return false;
            if (!iDot.LoadFromStringList(strings, index))
                return false;
            if (!toc.LoadFromStringList(strings, index))
                return false;
            if (!Tgd.LoadFromStringList(strings, index))
                return false;
            if (!af2.LoadFromStringList(strings, index))
                return false;
            if (!af1.LoadFromStringList(strings, index))
                return false;
            if (!af0.LoadFromStringList(strings, index))
                return false;
            // The result of the last field is the result of the whole load.
            return age.LoadFromStringList(strings, index);
        }

        /// <summary>
        /// Appends one entry group per field in the same order LoadFromStringList expects. Nothing
        /// is cleared first, so the caller's list keeps any earlier entries.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            PRN.SaveToStringList(strings);
            ephemerisValidityFlag.SaveToStringList(strings);
            URA.SaveToStringList(strings);
            IODE.SaveToStringList(strings);
            Crs.SaveToStringList(strings);
            deltaN.SaveToStringList(strings);
            M0.SaveToStringList(strings);
            Cuc.SaveToStringList(strings);
            eccen.SaveToStringList(strings);
            Cus.SaveToStringList(strings);
            sqrtA.SaveToStringList(strings);
            toe.SaveToStringList(strings);
            Cic.SaveToStringList(strings);
            omega0.SaveToStringList(strings);
            Cis.SaveToStringList(strings);
            i0.SaveToStringList(strings);
            Crc.SaveToStringList(strings);
            w.SaveToStringList(strings);
            omegaDot.SaveToStringList(strings);
            iDot.SaveToStringList(strings);
            toc.SaveToStringList(strings);
            Tgd.SaveToStringList(strings);
            af2.SaveToStringList(strings);
            af1.SaveToStringList(strings);
            af0.SaveToStringList(strings);
            age.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares field by field and stops at the first difference. A null argument or an object
        /// of another type always compares unequal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(System.Object obj)
        {
            // The as-cast yields null for both a null argument and a different type, so a single
            // check covers both cases.
            var rhs = obj as tSIRF_MSG_SSB_EXTENDED_EPHEMERIS;
            if (rhs == null)
                return false;
            if (!PRN.Equals(rhs.PRN))
                return false;
            if (!ephemerisValidityFlag.Equals(rhs.ephemerisValidityFlag))
                return false;
            if (!URA.Equals(rhs.URA))
                return false;
            if (!IODE.Equals(rhs.IODE))
                return false;
            if (!Crs.Equals(rhs.Crs))
                return false;
            if (!deltaN.Equals(rhs.deltaN))
                return false;
            if (!M0.Equals(rhs.M0))
                return false;
            if (!Cuc.Equals(rhs.Cuc))
                return false;
            if (!eccen.Equals(rhs.eccen))
                return false;
            if (!Cus.Equals(rhs.Cus))
                return false;
            if (!sqrtA.Equals(rhs.sqrtA))
                return false;
            if (!toe.Equals(rhs.toe))
                return false;
            if (!Cic.Equals(rhs.Cic))
                return false;
            if (!omega0.Equals(rhs.omega0))
                return false;
            if (!Cis.Equals(rhs.Cis))
                return false;
            if (!i0.Equals(rhs.i0))
                return false;
            if (!Crc.Equals(rhs.Crc))
                return false;
            if (!w.Equals(rhs.w))
                return false;
            if (!omegaDot.Equals(rhs.omegaDot))
                return false;
            if (!iDot.Equals(rhs.iDot))
                return false;
            if (!toc.Equals(rhs.toc))
                return false;
            if (!Tgd.Equals(rhs.Tgd))
                return false;
            if (!af2.Equals(rhs.af2))
                return false;
            if (!af1.Equals(rhs.af1))
                return false;
            if (!af0.Equals(rhs.af0))
                return false;
            // Two messages are equal only when all fields, ending with age, compare equal.
            return age.Equals(rhs.age);
        }

        /// <summary>
        /// Returns a new list of the live field objects, not copies. Changing an entry changes this
        /// message. The order matches the serialisation order, so index-based consumers line up
        /// with the string and binary forms.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            var composite = new System.Collections.Generic.List<BaseDataItem>();
            composite.Add(PRN);
            composite.Add(ephemerisValidityFlag);
            composite.Add(URA);
            composite.Add(IODE);
            composite.Add(Crs);
            composite.Add(deltaN);
            composite.Add(M0);
            composite.Add(Cuc);
            composite.Add(eccen);
            composite.Add(Cus);
            composite.Add(sqrtA);
            composite.Add(toe);
            composite.Add(Cic);
            composite.Add(omega0);
            composite.Add(Cis);
            composite.Add(i0);
            composite.Add(Crc);
            composite.Add(w);
            composite.Add(omegaDot);
            composite.Add(iDot);
            composite.Add(toc);
            composite.Add(Tgd);
            composite.Add(af2);
            composite.Add(af1);
            composite.Add(af0);
            composite.Add(age);
            return composite;
        }

        /// <summary>
        /// Reads the fields from the stream in the same order SaveToBinary writes them. It stops at
        /// the first field that fails, leaving the stream part-way through the message and the
        /// earlier fields already overwritten.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!PRN.LoadFromBinary(stream))
                return false;
            if (!ephemerisValidityFlag.LoadFromBinary(stream))
                return false;
            if (!URA.LoadFromBinary(stream))
                return false;
            if (!IODE.LoadFromBinary(stream))
                return false;
            if (!Crs.LoadFromBinary(stream))
                return false;
            if (!deltaN.LoadFromBinary(stream))
                return false;
            if (!M0.LoadFromBinary(stream))
                return false;
            if (!Cuc.LoadFromBinary(stream))
                return false;
            if (!eccen.LoadFromBinary(stream))
                return false;
            if (!Cus.LoadFromBinary(stream))
                return false;
            if (!sqrtA.LoadFromBinary(stream))
                return false;
            if (!toe.LoadFromBinary(stream))
                return false;
            if (!Cic.LoadFromBinary(stream))
                return false;
            if (!omega0.LoadFromBinary(stream))
                return false;
            if (!Cis.LoadFromBinary(stream))
                return false;
            if (!i0.LoadFromBinary(stream))
                return false;
            if (!Crc.LoadFromBinary(stream))
                return false;
            if (!w.LoadFromBinary(stream))
                return false;
            if (!omegaDot.LoadFromBinary(stream))
                return false;
            if (!iDot.LoadFromBinary(stream))
                return false;
            if (!toc.LoadFromBinary(stream))
                return false;
            if (!Tgd.LoadFromBinary(stream))
                return false;
            if (!af2.LoadFromBinary(stream))
                return false;
            if (!af1.LoadFromBinary(stream))
                return false;
            if (!af0.LoadFromBinary(stream))
                return false;
            return age.LoadFromBinary(stream);
        }

        /// <summary>
        /// Writes every field in layout order with no length prefix or separator. A reader must
        /// know the message type in advance to read it back with LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            PRN.SaveToBinary(stream);
            ephemerisValidityFlag.SaveToBinary(stream);
            URA.SaveToBinary(stream);
            IODE.SaveToBinary(stream);
            Crs.SaveToBinary(stream);
            deltaN.SaveToBinary(stream);
            M0.SaveToBinary(stream);
            Cuc.SaveToBinary(stream);
            eccen.SaveToBinary(stream);
            Cus.SaveToBinary(stream);
            sqrtA.SaveToBinary(stream);
            toe.SaveToBinary(stream);
            Cic.SaveToBinary(stream);
            omega0.SaveToBinary(stream);
            Cis.SaveToBinary(stream);
            i0.SaveToBinary(stream);
            Crc.SaveToBinary(stream);
            w.SaveToBinary(stream);
            omegaDot.SaveToBinary(stream);
            iDot.SaveToBinary(stream);
            toc.SaveToBinary(stream);
            Tgd.SaveToBinary(stream);
            af2.SaveToBinary(stream);
            af1.SaveToBinary(stream);
            af0.SaveToBinary(stream);
            age.SaveToBinary(stream);
        }
    }

#if KEEP_ALIVE_HEAD // a keep-alive header of another protocol: no job here uses it, and its
                   // MessageID type stands nowhere, so it stays out of the build.
    /// <summary>
    /// Header item made of a single MessageID field. Its native size is one unit.
    /// </summary>
    [DataItemAttribute("KeepAliveHead", "")]
    public class tKeepAliveHead : BaseDataItem
    {
        [DataItemAttribute("MessageID", "")]
        public tKeepAliveHead_MessageID MessageID = new tKeepAliveHead_MessageID();
        /* ----------  子对象生成  ----------*/

        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(native.ToPointer());
                MessageID.FromNative(iterationSizedNativePointer, fullNativeSize);
            }
        }

        public override unsafe void ToNative(System.IntPtr native)
        {
            {
                System.IntPtr iterationSizedNativePointer = new System.IntPtr(native.ToPointer());
                MessageID.ToNative(iterationSizedNativePointer);
            }
        }

        /// <summary>
        /// Must stay equal to the width of MessageID's native form, since this is the only field.
        /// </summary>
        public override int GetNativeSize()
        {
            return 1;
        }

        /// <summary>
        /// The result of the single field is the result of the whole load, and *index advances only
        /// as far as that field consumes.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            return MessageID.LoadFromStringList(strings, index);
        }

        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            MessageID.SaveToStringList(strings);
        }

        /// <summary>
        /// A null argument or another type compares unequal. Otherwise the result depends only on
        /// MessageID.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(System.Object obj)
        {
            var rhs = obj as tKeepAliveHead;
            if (rhs == null)
                return false;
            return MessageID.Equals(rhs.MessageID);
        }

        /// <summary>
        /// Returns a new list holding the live MessageID object, not a copy.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            var composite = new System.Collections.Generic.List<BaseDataItem>();
            composite.Add(MessageID);
            return composite;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            return MessageID.LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            MessageID.SaveToBinary(stream);
        }
    }
#endif
}
