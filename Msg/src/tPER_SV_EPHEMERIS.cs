/*
 * Converts one satellite ephemeris record between four forms: an 84-byte native buffer at fixed
 * byte offsets, a list of strings, a binary stream and a list of child items. It also compares two
 * records field by field. The class holds 28 typed field objects, and every method hands its work
 * to those children in the same declaration order. Each child reads, writes or compares its own
 * value. The string and binary loaders depend on that order matching the order their savers use,
 * because neither writes field names or counts.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace Msg
{

	/// <summary>
	/// Adding, removing or reordering a field means updating every method below in step, along with
	/// the byte offsets in FromNative and ToNative and the total returned by GetNativeSize.
	/// </summary>
	[DataItemAttribute("", "")]
	public class tPER_SV_EPHEMERIS:BaseDataItem
	{

		/// <summary>
		/// Occupies native bytes 0–3. Like every field here, it is created at construction, and the
		/// methods below call into it without a null check.
		/// </summary>
		[DataItemAttribute("", "PRN of the broadcasting satellite")]
		public tMIVOMEX_UINT32 PRN = new tMIVOMEX_UINT32();


		public tMIVOMEX_UINT32 svHealth = new tMIVOMEX_UINT32();


        public tMIVOMEX_UINT32 fitInt = new tMIVOMEX_UINT32();


        /// <summary>
        /// Starts the run of 2-byte fields at offset 12. URA, IODC, Crs, Cuc, Cus, Cic, Cis, Crc,
        /// toe, toc, deltaN, af1 and iDot fill bytes 12–37.
        /// </summary>
        public tMIVOMEX_UINT16 URA = new tMIVOMEX_UINT16();


        public tMIVOMEX_UINT16 IODC = new tMIVOMEX_UINT16();


        public tMIVOMEX_INT16 Crs = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 Cuc = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 Cus = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 Cic = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 Cis = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 Crc = new tMIVOMEX_INT16();


        public tMIVOMEX_UINT16 toe = new tMIVOMEX_UINT16();


        public tMIVOMEX_UINT16 toc = new tMIVOMEX_UINT16();


        public tMIVOMEX_INT16 deltaN = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 af1 = new tMIVOMEX_INT16();


        public tMIVOMEX_INT16 iDot = new tMIVOMEX_INT16();


        /// <summary>
        /// The run of 4-byte fields resumes at offset 40, not 38, so af0 begins on a multiple of
        /// four. af0, af2, omegaDot, Tgd, M0, eccen, sqrtA, omega0, w and i0 fill bytes 40–79.
        /// </summary>
        public tMIVOMEX_INT32 af0 = new tMIVOMEX_INT32();


        public tMIVOMEX_INT32 af2 = new tMIVOMEX_INT32();


        public tMIVOMEX_INT32 omegaDot = new tMIVOMEX_INT32();


        public tMIVOMEX_INT32 Tgd = new tMIVOMEX_INT32();


        public tMIVOMEX_INT32 M0 = new tMIVOMEX_INT32();


        public tMIVOMEX_UINT32 eccen = new tMIVOMEX_UINT32();


        public tMIVOMEX_UINT32 sqrtA = new tMIVOMEX_UINT32();


        public tMIVOMEX_INT32 omega0 = new tMIVOMEX_INT32();


        public tMIVOMEX_INT32 w = new tMIVOMEX_INT32();


        public tMIVOMEX_INT32 i0 = new tMIVOMEX_INT32();


		/// <summary>
		/// Single byte at native offset 80.
		/// </summary>
		[DataItemAttribute("", "unit: day")]
		public tMIVOMEX_UINT8 age = new tMIVOMEX_UINT8();


		/// <summary>
		/// Single byte at native offset 81, the last byte either marshalling method touches.
		/// </summary>
		[DataItemAttribute("", "Bit 6: If set indicates Ephemeris clk source is CGEE (Bit used ONLY when pkt sent from SIF)")]
		public tMIVOMEX_UINT8 source = new tMIVOMEX_UINT8();




		/// <summary>
		///  Marshal the contents of this instance from the native layout
		///  to the managed layout
		/// </summary>
		/// <param name="native">Native memory address of the data</param>
		/// <param name="fullNativeSize">Size of the buffer pointed to by native</param>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			// Each field's address is the base pointer plus a fixed offset, computed through a
			// long cast. For example, svHealth reads at native+4 and IODC at native+14. Every
			// child receives the whole fullNativeSize, not the bytes left after its own offset.
			PRN.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            svHealth.FromNative(new IntPtr((void*)((long)native.ToPointer() + 4)), fullNativeSize);
            fitInt.FromNative(new IntPtr((void*)((long)native.ToPointer() + 8)), fullNativeSize);
            // The 2-byte fields start here. From this offset on, each address grows by 2 instead
            // of 4.
            URA.FromNative(new IntPtr((void*)((long)native.ToPointer() + 12)), fullNativeSize);
            IODC.FromNative(new IntPtr((void*)((long)native.ToPointer() + 14)), fullNativeSize);
            Crs.FromNative(new IntPtr((void*)((long)native.ToPointer() + 16)), fullNativeSize);
            Cuc.FromNative(new IntPtr((void*)((long)native.ToPointer() + 18)), fullNativeSize);
            Cus.FromNative(new IntPtr((void*)((long)native.ToPointer() + 20)), fullNativeSize);
            Cic.FromNative(new IntPtr((void*)((long)native.ToPointer() + 22)), fullNativeSize);
            Cis.FromNative(new IntPtr((void*)((long)native.ToPointer() + 24)), fullNativeSize);
            Crc.FromNative(new IntPtr((void*)((long)native.ToPointer() + 26)), fullNativeSize);
            toe.FromNative(new IntPtr((void*)((long)native.ToPointer() + 28)), fullNativeSize);
            toc.FromNative(new IntPtr((void*)((long)native.ToPointer() + 30)), fullNativeSize);
            deltaN.FromNative(new IntPtr((void*)((long)native.ToPointer() + 32)), fullNativeSize);
            af1.FromNative(new IntPtr((void*)((long)native.ToPointer() + 34)), fullNativeSize);
            iDot.FromNative(new IntPtr((void*)((long)native.ToPointer() + 36)), fullNativeSize);
            // Bytes 38–39 are skipped, so af0 is read from offset 40. Moving this or any later
            // offset makes the reads disagree with ToNative and GetNativeSize.
            af0.FromNative(new IntPtr((void*)((long)native.ToPointer() + 40)), fullNativeSize);
            af2.FromNative(new IntPtr((void*)((long)native.ToPointer() + 44)), fullNativeSize);
            omegaDot.FromNative(new IntPtr((void*)((long)native.ToPointer() + 48)), fullNativeSize);
            Tgd.FromNative(new IntPtr((void*)((long)native.ToPointer() + 52)), fullNativeSize);
            M0.FromNative(new IntPtr((void*)((long)native.ToPointer() + 56)), fullNativeSize);
            eccen.FromNative(new IntPtr((void*)((long)native.ToPointer() + 60)), fullNativeSize);
            sqrtA.FromNative(new IntPtr((void*)((long)native.ToPointer() + 64)), fullNativeSize);
            omega0.FromNative(new IntPtr((void*)((long)native.ToPointer() + 68)), fullNativeSize);
            w.FromNative(new IntPtr((void*)((long)native.ToPointer() + 72)), fullNativeSize);
            i0.FromNative(new IntPtr((void*)((long)native.ToPointer() + 76)), fullNativeSize);
            // age and source are one byte each, at 80 and 81. Bytes 82–83 of the 84-byte layout
            // are never read.
            age.FromNative(new IntPtr((void*)((long)native.ToPointer() + 80)), fullNativeSize);
			source.FromNative(new IntPtr((void*)((long)native.ToPointer() + 81)), fullNativeSize);


		}


		/// <summary>
		/// Marshal the contents of this instance in the managed layout
		/// to the native layout.
		/// </summary>
		/// <param name="native">Location of the buffer receiving the data</param>
		public override unsafe void ToNative(IntPtr native)
		{
			// Writes use the same offsets as FromNative. No size is passed or checked, so the
			// caller must supply a buffer of at least GetNativeSize bytes. Bytes 38–39 and 82–83
			// are not written and keep whatever the buffer already held.
			PRN.ToNative(new IntPtr(native.ToPointer()));
            svHealth.ToNative(new IntPtr((void*)((long)native.ToPointer() + 4)));
            fitInt.ToNative(new IntPtr((void*)((long)native.ToPointer() + 8)));
            // URA begins the 2-byte fields at offset 12, mirroring the read side.
            URA.ToNative(new IntPtr((void*)((long)native.ToPointer() + 12)));
            IODC.ToNative(new IntPtr((void*)((long)native.ToPointer() + 14)));
            Crs.ToNative(new IntPtr((void*)((long)native.ToPointer() + 16)));
            Cuc.ToNative(new IntPtr((void*)((long)native.ToPointer() + 18)));
            Cus.ToNative(new IntPtr((void*)((long)native.ToPointer() + 20)));
            Cic.ToNative(new IntPtr((void*)((long)native.ToPointer() + 22)));
            Cis.ToNative(new IntPtr((void*)((long)native.ToPointer() + 24)));
            Crc.ToNative(new IntPtr((void*)((long)native.ToPointer() + 26)));
            toe.ToNative(new IntPtr((void*)((long)native.ToPointer() + 28)));
            toc.ToNative(new IntPtr((void*)((long)native.ToPointer() + 30)));
            deltaN.ToNative(new IntPtr((void*)((long)native.ToPointer() + 32)));
            af1.ToNative(new IntPtr((void*)((long)native.ToPointer() + 34)));
            iDot.ToNative(new IntPtr((void*)((long)native.ToPointer() + 36)));
            // af0 is written at 40, leaving bytes 38–39 untouched, the same as in FromNative.
            af0.ToNative(new IntPtr((void*)((long)native.ToPointer() + 40)));
            af2.ToNative(new IntPtr((void*)((long)native.ToPointer() + 44)));
            omegaDot.ToNative(new IntPtr((void*)((long)native.ToPointer() + 48)));
            Tgd.ToNative(new IntPtr((void*)((long)native.ToPointer() + 52)));
            M0.ToNative(new IntPtr((void*)((long)native.ToPointer() + 56)));
            eccen.ToNative(new IntPtr((void*)((long)native.ToPointer() + 60)));
            sqrtA.ToNative(new IntPtr((void*)((long)native.ToPointer() + 64)));
            omega0.ToNative(new IntPtr((void*)((long)native.ToPointer() + 68)));
            w.ToNative(new IntPtr((void*)((long)native.ToPointer() + 72)));
            i0.ToNative(new IntPtr((void*)((long)native.ToPointer() + 76)));
            age.ToNative(new IntPtr((void*)((long)native.ToPointer() + 80)));
			// source at 81 is the last write. The method writes 82 bytes in total.
			source.ToNative(new IntPtr((void*)((long)native.ToPointer() + 81)));


		}



		/// <summary>
		/// Size of native layout.
		/// </summary>
		/// <returns>
		///native size of this </returns>
		public override int GetNativeSize()
		{
			// The fields end at byte 82, and two more unused bytes bring the native size to 84, a
			// multiple of four. Callers sizing buffers for ToNative or FromNative depend on this
			// value.
			return 84;
		}


		/// <summary>
		/// Loads an object content from a string list object.
		/// </summary>
		/// <param name="strings">The string input buffer.</param>
		/// <param name="index">current reading index in this buffer.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
		{
			// read all elements
			if (!PRN.LoadFromStringList(strings, index))
				return false;
            // Every child gets the same index pointer, so any advance a child makes is seen by the
            // next one. The fields are therefore read from consecutive entries in declaration
            // order. The first failing child stops the load with false. Fields loaded before it
            // are not restored, and fields after it keep their previous values.
            if (!svHealth.LoadFromStringList(strings, index))
                return false;
            if (!fitInt.LoadFromStringList(strings, index))
                return false;
            if (!URA.LoadFromStringList(strings, index))
                return false;
            if (!IODC.LoadFromStringList(strings, index))
                return false;
            if (!Crs.LoadFromStringList(strings, index))
                return false;
            if (!Cuc.LoadFromStringList(strings, index))
                return false;
            if (!Cus.LoadFromStringList(strings, index))
                return false;
            if (!Cic.LoadFromStringList(strings, index))
                return false;
            if (!Cis.LoadFromStringList(strings, index))
                return false;
            if (!Crc.LoadFromStringList(strings, index))
                return false;
            // toe is read before toc, matching the order SaveToStringList writes them. Swapping
            // either side alone would put each value into the other field.
            if (!toe.LoadFromStringList(strings, index))
                return false;
            if (!toc.LoadFromStringList(strings, index))
                return false;
            if (!deltaN.LoadFromStringList(strings, index))
                return false;
            if (!af1.LoadFromStringList(strings, index))
                return false;
            if (!iDot.LoadFromStringList(strings, index))
                return false;
            if (!af0.LoadFromStringList(strings, index))
                return false;
            if (!af2.LoadFromStringList(strings, index))
                return false;
            if (!omegaDot.LoadFromStringList(strings, index))
                return false;
            if (!Tgd.LoadFromStringList(strings, index))
                return false;
            if (!M0.LoadFromStringList(strings, index))
                return false;
            if (!eccen.LoadFromStringList(strings, index))
                return false;
            if (!sqrtA.LoadFromStringList(strings, index))
                return false;
            if (!omega0.LoadFromStringList(strings, index))
                return false;
            if (!w.LoadFromStringList(strings, index))
                return false;
            if (!i0.LoadFromStringList(strings, index))
                return false;
            if (!age.LoadFromStringList(strings, index))
                return false;
			// The result of the last field becomes the result of the whole load, so true means all
			// 28 children succeeded.
			return source.LoadFromStringList(strings, index);


		}


		/// <summary>
		/// Writes this instance's content in a string list object.
		/// </summary>
		/// <param name="strings">The string output buffer.</param>
		public unsafe override void SaveToStringList(IList<string> strings)
		{
			// add all elements
			PRN.SaveToStringList(strings);
            // Appends each field's strings in declaration order without separators or counts.
            // LoadFromStringList can only read this back field by field in exactly the same order.
            svHealth.SaveToStringList(strings);
            fitInt.SaveToStringList(strings);
            URA.SaveToStringList(strings);
            IODC.SaveToStringList(strings);
            Crs.SaveToStringList(strings);
            Cuc.SaveToStringList(strings);
            Cus.SaveToStringList(strings);
            Cic.SaveToStringList(strings);
            Cis.SaveToStringList(strings);
            Crc.SaveToStringList(strings);
            toe.SaveToStringList(strings);
            toc.SaveToStringList(strings);
            deltaN.SaveToStringList(strings);
            af1.SaveToStringList(strings);
            iDot.SaveToStringList(strings);
            // af0 follows iDot directly here. The two-byte native gap has no counterpart in the
            // string form.
            af0.SaveToStringList(strings);
            af2.SaveToStringList(strings);
            omegaDot.SaveToStringList(strings);
            Tgd.SaveToStringList(strings);
            M0.SaveToStringList(strings);
            eccen.SaveToStringList(strings);
            sqrtA.SaveToStringList(strings);
            omega0.SaveToStringList(strings);
            w.SaveToStringList(strings);
            i0.SaveToStringList(strings);
            age.SaveToStringList(strings);
			source.SaveToStringList(strings);

		}




		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <returns>
		/// true if the specified object  is equal to the current object; otherwise, false.
		/// </returns>
		/// <param name="obj">The object to compare with the current object. </param>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj)
		{
			// special case
			if (obj as tPER_SV_EPHEMERIS == null)
				return false;


			// The cast cannot fail here: the check above already returned false for null and for
			// objects that are not this type.
			tPER_SV_EPHEMERIS rhs = (tPER_SV_EPHEMERIS) obj;

			// compare all members
			if (!PRN.Equals(rhs.PRN))
				return false;
			// Comparison stops at the first field that differs. Two records are equal only if all
			// 28 children report equal, so the unused native bytes play no part.
			if (!svHealth.Equals(rhs.svHealth))
				return false;
            if (!fitInt.Equals(rhs.fitInt))
                return false;
            if (!URA.Equals(rhs.URA))
                return false;
            if (!IODC.Equals(rhs.IODC))
                return false;
            if (!Crs.Equals(rhs.Crs))
                return false;
            if (!Cuc.Equals(rhs.Cuc))
                return false;
            if (!Cus.Equals(rhs.Cus))
                return false;
            if (!Cic.Equals(rhs.Cic))
                return false;
            if (!Cis.Equals(rhs.Cis))
                return false;
            if (!Crc.Equals(rhs.Crc))
                return false;
            if (!toe.Equals(rhs.toe))
                return false;
            if (!toc.Equals(rhs.toc))
                return false;
            if (!deltaN.Equals(rhs.deltaN))
                return false;
            if (!af1.Equals(rhs.af1))
                return false;
            if (!iDot.Equals(rhs.iDot))
                return false;
            if (!af0.Equals(rhs.af0))
                return false;
            if (!af2.Equals(rhs.af2))
                return false;
            if (!omegaDot.Equals(rhs.omegaDot))
                return false;
            if (!Tgd.Equals(rhs.Tgd))
                return false;
            if (!M0.Equals(rhs.M0))
                return false;
            if (!eccen.Equals(rhs.eccen))
                return false;
            if (!sqrtA.Equals(rhs.sqrtA))
                return false;
            if (!omega0.Equals(rhs.omega0))
                return false;
            if (!w.Equals(rhs.w))
                return false;
            if (!i0.Equals(rhs.i0))
                return false;
            if (!age.Equals(rhs.age))
                return false;
			// source is the last of the 28 members compared.
			if (!source.Equals(rhs.source))
				return false;


			// Reached only after every field pair matched.
			return true;
		}


		/// <summary>
		/// Returns a collection of this class member objects.
		/// </summary>
		/// <returns>
		/// List of children items if any, or an empty collection.
		/// </returns>
		public override IList<BaseDataItem> GetChildItems()
		{
			// A new list is built on each call, so callers may add to or remove from it without
			// affecting this object. Its elements are the field objects themselves, so changing
			// one changes this record.
			List<BaseDataItem> all = new List<BaseDataItem>();

			// Items are added in declaration order, the same order the serializers use, which
			// gives index 0 to PRN and index 27 to source.
			all.Add(PRN); 
			all.Add(svHealth); 
			all.Add(fitInt); 
            all.Add(URA);
            all.Add(IODC);
            all.Add(Crs);
            all.Add(Cuc);
            all.Add(Cus);
            all.Add(Cic);
            all.Add(Cis);
            all.Add(Crc);
            all.Add(toe);
            all.Add(toc);
            all.Add(deltaN);
            all.Add(af1);
            all.Add(iDot);
            all.Add(af0);
            all.Add(af2);
            all.Add(omegaDot);
            all.Add(Tgd);
            all.Add(M0);
            all.Add(eccen); 
			all.Add(sqrtA); 
			all.Add(omega0); 
			all.Add(w); 
			all.Add(i0); 
            all.Add(age); 
			all.Add(source); 



			// Always 28 items. The list is never empty for this class.
			return all;
		}



		/// <summary>
		/// Loads an object content from a memory stream object.
		/// </summary>
		/// <param name="stream">The memory stream.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// read all elements
			if (!PRN.LoadFromBinary(stream))
				return false;

			// Each child reads its own encoding from the shared stream in declaration order. The
			// first failure returns false and leaves the stream positioned wherever that child
			// stopped. Fields already read are not rolled back.
			if (!svHealth.LoadFromBinary(stream))
				return false;

			if (!fitInt.LoadFromBinary(stream))
				return false;

            if (!URA.LoadFromBinary(stream))
                return false;

            if (!IODC.LoadFromBinary(stream))
                return false;

            if (!Crs.LoadFromBinary(stream))
                return false;

            if (!Cuc.LoadFromBinary(stream))
                return false;

            if (!Cus.LoadFromBinary(stream))
                return false;

            if (!Cic.LoadFromBinary(stream))
                return false;

            if (!Cis.LoadFromBinary(stream))
                return false;

            if (!Crc.LoadFromBinary(stream))
                return false;

            if (!toe.LoadFromBinary(stream))
                return false;

            if (!toc.LoadFromBinary(stream))
                return false;

            if (!deltaN.LoadFromBinary(stream))
                return false;

            if (!af1.LoadFromBinary(stream))
                return false;

            if (!iDot.LoadFromBinary(stream))
                return false;

            // Nothing is skipped in the stream between iDot and af0. The native gap at bytes 38–39
            // does not exist in the binary form.
            if (!af0.LoadFromBinary(stream))
                return false;

            if (!af2.LoadFromBinary(stream))
                return false;

            if (!omegaDot.LoadFromBinary(stream))
                return false;

            if (!Tgd.LoadFromBinary(stream))
                return false;

            if (!M0.LoadFromBinary(stream))
                return false;

            if (!eccen.LoadFromBinary(stream))
                return false;

			if (!sqrtA.LoadFromBinary(stream))
				return false;

			if (!omega0.LoadFromBinary(stream))
				return false;

			if (!w.LoadFromBinary(stream))
				return false;

			if (!i0.LoadFromBinary(stream))
				return false;

            if (!age.LoadFromBinary(stream))
                return false;
            // As in the string loader, source's result decides the outcome once every earlier
            // field has loaded.
            return source.LoadFromBinary(stream);


		}


		/// <summary>
		/// Writes this instance's content in a memory stream object.
		/// </summary>
		/// <param name="stream">The memory stream.</param>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			// add all elements
			PRN.SaveToBinary(stream);
            // Writes each child's binary form back to back in the order LoadFromBinary reads them.
            // No gap or trailing bytes are written here, unlike the 84-byte native layout.
            svHealth.SaveToBinary(stream);
            fitInt.SaveToBinary(stream);
            URA.SaveToBinary(stream);
            IODC.SaveToBinary(stream);
            Crs.SaveToBinary(stream);
            Cuc.SaveToBinary(stream);
            Cus.SaveToBinary(stream);
            Cic.SaveToBinary(stream);
            Cis.SaveToBinary(stream);
            Crc.SaveToBinary(stream);
            toe.SaveToBinary(stream);
            toc.SaveToBinary(stream);
            deltaN.SaveToBinary(stream);
            af1.SaveToBinary(stream);
            iDot.SaveToBinary(stream);
            // af0 is written directly after iDot, keeping the stream aligned with the load order.
            af0.SaveToBinary(stream);
            af2.SaveToBinary(stream);
            omegaDot.SaveToBinary(stream);
            Tgd.SaveToBinary(stream);
            M0.SaveToBinary(stream);
            eccen.SaveToBinary(stream);
            sqrtA.SaveToBinary(stream);
            omega0.SaveToBinary(stream);
            w.SaveToBinary(stream);
            i0.SaveToBinary(stream);
            age.SaveToBinary(stream);
			// source is written last. Nothing follows it from this object, so a caller can write
			// further data straight after.
			source.SaveToBinary(stream);
		}





	}
}
