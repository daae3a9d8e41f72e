/*
 * Holds one sensor pedestrian positioning record of 28 typed fields: time, position deltas, fused
 * position, step and stride, orientation, floor, confidences and error sizes. It converts that
 * record to and from a fixed 80-byte native block, a flat list of strings, a binary stream and a
 * list of child items. Every conversion walks the fields in the same declaration order and hands
 * the value work to each field's own method. Because of this, a new field must go at the same
 * position in every method. The native methods place each field at a hard-coded byte offset, while
 * the string and binary paths are purely sequential and stop at the first field that reports
 * failure.
 */
namespace Msg
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// The attribute's first argument is the display name for the record; the field attributes
	/// below likewise carry a display name that need not match the C# field name, such as "Context"
	/// for context or "TOTAL DISTANCE" for totalDistance.
	/// </summary>
	[DataItemAttribute("Sensor Pedestrian DR Info", "")]
	public class tMIVOMEX_MSG_SSB_PDR_OUTPUT : BaseDataItem
	{
		/// <summary>
		/// Unsigned 32-bit value at native offset 0, first in every serialized order; the attribute
		/// leaves open which clock it counts, so no unit should be assumed from this class.
		/// </summary>
		[DataItemAttribute("TIME_TAG", "*  This can be Acq Clk /Tow  *" )]
		public tMIVOMEX_UINT32 timeStamp = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// Signed, so southward moves are negative; for example a raw value of -1500 is -0.00015
		/// degrees. Sits at native offset 4, with deltaLong right after it at 8.
		/// </summary>
		[DataItemAttribute("DELTA_LAT", "*In degrees (+ = North) x 10^7 *" )]
		public tMIVOMEX_INT32 deltaLat = new tMIVOMEX_INT32();
		
		[DataItemAttribute("DELTA_LONG", "*In degrees (+ = East) x 10^7 *" )]
		public tMIVOMEX_INT32 deltaLong = new tMIVOMEX_INT32();
		
		/// <summary>
		/// Absolute position at offset 12, with longitude at 16, in the same 10^-7 degree scale as
		/// the deltas; a raw 473977420 reads as 47.3977420 degrees north. A signed 32-bit value
		/// reaches ±214.7483647 degrees, enough for ±90 and ±180.
		/// </summary>
		[DataItemAttribute("LATITUDE", "*  In degrees (+ = North) x 10 ^ 7 from GPS+PDR Fused  *" )]
		public tMIVOMEX_INT32 latitudeFused = new tMIVOMEX_INT32();
		
		[DataItemAttribute("LONGITUDE", "*  In degrees (+ = East) x 10 ^ 7. from GPS+PDR Fused  *" )]
		public tMIVOMEX_INT32 longitudeFused = new tMIVOMEX_INT32();
		
		/// <summary>
		/// A raw 15025 means 150.25 m; negative values are possible because the field is signed.
		/// </summary>
		[DataItemAttribute("ALTITUDE", "* In meters x 10^2. From Ellipsoid *" )]
		public tMIVOMEX_INT32 altitude = new tMIVOMEX_INT32();
		
		/// <summary>
		/// Unsigned 32-bit counter at offset 24, the last 4-byte field before the 2-byte group.
		/// </summary>
		[DataItemAttribute("STEP_CNT", "*  Number of step taken since start  *" )]
		public tMIVOMEX_UINT32 stepCount = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// First 2-byte field, at offset 28; a raw 75 means 0.75 m and the largest value, 65535, is
		/// 655.35 m.
		/// </summary>
		[DataItemAttribute("STRIDE_LEN", "*  In m x 10^2  *" )]
		public tMIVOMEX_UINT16 strideLength = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// Signed hundredths of a degree at offset 30; a raw -4500 is -45.00 degrees.
		/// </summary>
		[DataItemAttribute("WALK_DIR", "*  In degrees x 10^2  *" )]
		public tMIVOMEX_INT16 walkingAngle = new tMIVOMEX_INT16();
		
		/// <summary>
		/// A raw 1400 means 1.4 m/s; the unsigned 16-bit range caps it at 65.535 m/s.
		/// </summary>
		[DataItemAttribute("SPEED", "* In m/s x 10^3 *" )]
		public tMIVOMEX_UINT16 speed = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// A raw 9050 means 90.50 degrees; stored unsigned, unlike walkingAngle, pitch and roll.
		/// </summary>
		[DataItemAttribute("HEADING", "*  In degrees x 10^2  The Heading varies between 0 to 36000  *" )]
		public tMIVOMEX_UINT16 heading = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// Pitch at offset 36 and roll at 38 are signed hundredths of a degree, so a raw -9000 is
		/// -90.00 degrees.
		/// </summary>
		[DataItemAttribute("PITCH", "*  In degrees x 10^2  The Pitch varies between -9000 to +9000  *" )]
		public tMIVOMEX_INT16 pitch = new tMIVOMEX_INT16();
		
		[DataItemAttribute("ROLL", "*  In degrees x 10^2  The Roll varies between -18000 to +18000  *" )]
		public tMIVOMEX_INT16 roll = new tMIVOMEX_INT16();
		
		/// <summary>
		/// Signed 16-bit value at offset 40, so floors below the reference floor are negative.
		/// </summary>
		[DataItemAttribute("FLOOR", "*  Relative floor number  *" )]
		public tMIVOMEX_INT16 floor = new tMIVOMEX_INT16();
		
		/// <summary>
		/// context and bodyPosition are the two 1-byte fields, at offsets 42 and 43; their codes
		/// are not interpreted anywhere in this class.
		/// </summary>
		[DataItemAttribute("Context", "*  Receiver context  *" )]
		public tMIVOMEX_UINT8 context = new tMIVOMEX_UINT8();
		
		[DataItemAttribute("BODY_POS", "*  Body Position  *" )]
		public tMIVOMEX_UINT8 bodyPosition = new tMIVOMEX_UINT8();
		
		/// <summary>
		/// At offset 44; a raw 10000 is 100.00 percent. Bytes 46 and 47 after it belong to no
		/// field.
		/// </summary>
		[DataItemAttribute("FIT", "*  In percentage x 10 ^ 2  Ellipsoid fitting parameter to indicate confidence in compass calibration  *" )]
		public tMIVOMEX_UINT16 FIT = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// At offset 48, the next multiple of 4 after FIT ends at 46; a raw 123456 means 1234.56 m.
		/// </summary>
		[DataItemAttribute("TOTAL DISTANCE", "*  Total distance traveled in m x 10^2  *" )]
		public tMIVOMEX_UINT32 totalDistance = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// One byte at offset 52; byte 53 after it belongs to no field, so calibrationStatus starts
		/// at the even offset 54.
		/// </summary>
		[DataItemAttribute("FUSED SOLUTION TYPE", "*       0 - DR" )]
		public tMIVOMEX_UINT8 solutionType = new tMIVOMEX_UINT8();
		
		/// <summary>
		/// Only bits 0 to 3 are described as magnetic calibration status, so reading them means
		/// masking with 0x000F; this class never splits or masks the bits itself.
		/// </summary>
		[DataItemAttribute("CALIBRATION STATUS", "* 0-3bits indicate Magnetic sensor calibration status:" )]
		public tMIVOMEX_UINT16 calibrationStatus = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// The four confidence values sit back to back at offsets 56, 58, 60 and 62, each in
		/// hundredths of a percent, so a raw 7525 means 75.25 percent.
		/// </summary>
		[DataItemAttribute("CONFIDENCE HEADING", "*  In percentage x 10 ^ 2  *" )]
		public tMIVOMEX_UINT16 confidenceHeading = new tMIVOMEX_UINT16();
		
		[DataItemAttribute("CONFIDENCE PITCH", "*  In percentage x 10 ^ 2  *" )]
		public tMIVOMEX_UINT16 confidencePitch = new tMIVOMEX_UINT16();
		
		[DataItemAttribute("CONFIDENCE ROLL", "*  In percentage x 10 ^ 2  *" )]
		public tMIVOMEX_UINT16 confidenceRoll = new tMIVOMEX_UINT16();
		
		[DataItemAttribute("CONFIDENCE POSITION", "*  In percentage x 10 ^ 2  *" )]
		public tMIVOMEX_UINT16 confidencePosition = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// The error sizes are unsigned, unlike the signed deltas they go with; they occupy offsets
		/// 64, 68 and 72.
		/// </summary>
		[DataItemAttribute("DELTA_LAT_ERROR", "*In degrees (+ = North) x 10^7 *" )]
		public tMIVOMEX_UINT32 deltaLatError = new tMIVOMEX_UINT32();
		
		[DataItemAttribute("DELTA_LONG_ERROR", "*In degrees (+ = East) x 10^7 *" )]
		public tMIVOMEX_UINT32 deltaLongError = new tMIVOMEX_UINT32();
		
		[DataItemAttribute("ALTITUDE_ERROR", "* In meters x 10^2. from Ellipsoid *" )]
		public tMIVOMEX_UINT32 altError = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// Last field, at offset 76; it ends at byte 78, two bytes short of the 80 reported by
		/// GetNativeSize.
		/// </summary>
		[DataItemAttribute("SPEED_ERROR", "*  In m/s x 10^3 *" )]
		public tMIVOMEX_UINT16 speedError = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// Every field is created by its initializer before this body runs, so a new instance has
		/// no null fields and the body has nothing to do.
		/// </summary>
		public tMIVOMEX_MSG_SSB_PDR_OUTPUT()
			: base()
		{
		}

		/// <summary>
		/// Reads each field from its fixed byte offset inside the block that starts at native;
		/// these offsets must match those in ToNative and all lie below GetNativeSize's 80.
		/// fullNativeSize is passed unchanged to every child, so each child is given the whole
		/// block's size rather than its own width. The caller must supply a valid pointer to at
		/// least 80 readable bytes; no check is made here.
		/// </summary>
		public unsafe override void FromNative(IntPtr native,Int32 fullNativeSize)
		{
			// Offset 0 needs no addition, so the pointer is used as it is.
			IntPtr native_timeStamp = new IntPtr(native.ToPointer());
			timeStamp.FromNative(native_timeStamp, fullNativeSize);
			
			// Each offset is the previous offset plus the previous field's width; here 4 is the 4
			// bytes of timeStamp.
			IntPtr native_deltaLat = new IntPtr(((byte*)native.ToPointer()+(4)));
			deltaLat.FromNative(native_deltaLat, fullNativeSize);
			
			IntPtr native_deltaLong = new IntPtr(((byte*)native.ToPointer()+(8)));
			deltaLong.FromNative(native_deltaLong, fullNativeSize);
			
			IntPtr native_latitudeFused = new IntPtr(((byte*)native.ToPointer()+(12)));
			latitudeFused.FromNative(native_latitudeFused, fullNativeSize);
			
			IntPtr native_longitudeFused = new IntPtr(((byte*)native.ToPointer()+(16)));
			longitudeFused.FromNative(native_longitudeFused, fullNativeSize);
			
			IntPtr native_altitude = new IntPtr(((byte*)native.ToPointer()+(20)));
			altitude.FromNative(native_altitude, fullNativeSize);
			
			IntPtr native_stepCount = new IntPtr(((byte*)native.ToPointer()+(24)));
			stepCount.FromNative(native_stepCount, fullNativeSize);
			
			IntPtr native_strideLength = new IntPtr(((byte*)native.ToPointer()+(28)));
			// The 2-byte fields start here, so offsets now step by 2: 28, 30, 32 and on up to
			// floor at 40.
			strideLength.FromNative(native_strideLength, fullNativeSize);
			
			IntPtr native_walkingAngle = new IntPtr(((byte*)native.ToPointer()+(30)));
			walkingAngle.FromNative(native_walkingAngle, fullNativeSize);
			
			IntPtr native_speed = new IntPtr(((byte*)native.ToPointer()+(32)));
			speed.FromNative(native_speed, fullNativeSize);
			
			IntPtr native_heading = new IntPtr(((byte*)native.ToPointer()+(34)));
			heading.FromNative(native_heading, fullNativeSize);
			
			IntPtr native_pitch = new IntPtr(((byte*)native.ToPointer()+(36)));
			pitch.FromNative(native_pitch, fullNativeSize);
			
			IntPtr native_roll = new IntPtr(((byte*)native.ToPointer()+(38)));
			roll.FromNative(native_roll, fullNativeSize);
			
			IntPtr native_floor = new IntPtr(((byte*)native.ToPointer()+(40)));
			floor.FromNative(native_floor, fullNativeSize);
			
			IntPtr native_context = new IntPtr(((byte*)native.ToPointer()+(42)));
			// The two 1-byte fields step by 1, first 42 and then 43, which brings FIT to the even
			// offset 44.
			context.FromNative(native_context, fullNativeSize);
			
			IntPtr native_bodyPosition = new IntPtr(((byte*)native.ToPointer()+(43)));
			bodyPosition.FromNative(native_bodyPosition, fullNativeSize);
			
			IntPtr native_FIT = new IntPtr(((byte*)native.ToPointer()+(44)));
			FIT.FromNative(native_FIT, fullNativeSize);
			
			IntPtr native_totalDistance = new IntPtr(((byte*)native.ToPointer()+(48)));
			// Offset 48 rather than 46: the two bytes after FIT are skipped and never read.
			totalDistance.FromNative(native_totalDistance, fullNativeSize);
			
			IntPtr native_solutionType = new IntPtr(((byte*)native.ToPointer()+(52)));
			solutionType.FromNative(native_solutionType, fullNativeSize);
			
			IntPtr native_calibrationStatus = new IntPtr(((byte*)native.ToPointer()+(54)));
			// Offset 54 rather than 53: the byte after solutionType is skipped and never read.
			calibrationStatus.FromNative(native_calibrationStatus, fullNativeSize);
			
			IntPtr native_confidenceHeading = new IntPtr(((byte*)native.ToPointer()+(56)));
			confidenceHeading.FromNative(native_confidenceHeading, fullNativeSize);
			
			IntPtr native_confidencePitch = new IntPtr(((byte*)native.ToPointer()+(58)));
			confidencePitch.FromNative(native_confidencePitch, fullNativeSize);
			
			IntPtr native_confidenceRoll = new IntPtr(((byte*)native.ToPointer()+(60)));
			confidenceRoll.FromNative(native_confidenceRoll, fullNativeSize);
			
			IntPtr native_confidencePosition = new IntPtr(((byte*)native.ToPointer()+(62)));
			confidencePosition.FromNative(native_confidencePosition, fullNativeSize);
			
			IntPtr native_deltaLatError = new IntPtr(((byte*)native.ToPointer()+(64)));
			deltaLatError.FromNative(native_deltaLatError, fullNativeSize);
			
			IntPtr native_deltaLongError = new IntPtr(((byte*)native.ToPointer()+(68)));
			deltaLongError.FromNative(native_deltaLongError, fullNativeSize);
			
			IntPtr native_altError = new IntPtr(((byte*)native.ToPointer()+(72)));
			altError.FromNative(native_altError, fullNativeSize);
			
			IntPtr native_speedError = new IntPtr(((byte*)native.ToPointer()+(76)));
			speedError.FromNative(native_speedError, fullNativeSize);
			
		}

		/// <summary>
		/// Writes each field to the same offset that FromNative reads it from, so a block written
		/// here and read back by FromNative restores every field. Bytes 46, 47, 53, 78 and 79 are
		/// not written, so they keep whatever the buffer held before. The buffer must hold at least
		/// GetNativeSize() bytes.
		/// </summary>
		public unsafe override void ToNative(IntPtr native)
		{
			IntPtr native_timeStamp = new IntPtr(native.ToPointer());
			timeStamp.ToNative(native_timeStamp);
			
			IntPtr native_deltaLat = new IntPtr(((byte*)native.ToPointer()+(4)));
			deltaLat.ToNative(native_deltaLat);
			
			IntPtr native_deltaLong = new IntPtr(((byte*)native.ToPointer()+(8)));
			deltaLong.ToNative(native_deltaLong);
			
			IntPtr native_latitudeFused = new IntPtr(((byte*)native.ToPointer()+(12)));
			latitudeFused.ToNative(native_latitudeFused);
			
			IntPtr native_longitudeFused = new IntPtr(((byte*)native.ToPointer()+(16)));
			longitudeFused.ToNative(native_longitudeFused);
			
			IntPtr native_altitude = new IntPtr(((byte*)native.ToPointer()+(20)));
			altitude.ToNative(native_altitude);
			
			IntPtr native_stepCount = new IntPtr(((byte*)native.ToPointer()+(24)));
			stepCount.ToNative(native_stepCount);
			
			IntPtr native_strideLength = new IntPtr(((byte*)native.ToPointer()+(28)));
			strideLength.ToNative(native_strideLength);
			
			IntPtr native_walkingAngle = new IntPtr(((byte*)native.ToPointer()+(30)));
			walkingAngle.ToNative(native_walkingAngle);
			
			IntPtr native_speed = new IntPtr(((byte*)native.ToPointer()+(32)));
			speed.ToNative(native_speed);
			
			IntPtr native_heading = new IntPtr(((byte*)native.ToPointer()+(34)));
			heading.ToNative(native_heading);
			
			IntPtr native_pitch = new IntPtr(((byte*)native.ToPointer()+(36)));
			pitch.ToNative(native_pitch);
			
			IntPtr native_roll = new IntPtr(((byte*)native.ToPointer()+(38)));
			roll.ToNative(native_roll);
			
			IntPtr native_floor = new IntPtr(((byte*)native.ToPointer()+(40)));
			floor.ToNative(native_floor);
			
			IntPtr native_context = new IntPtr(((byte*)native.ToPointer()+(42)));
			context.ToNative(native_context);
			
			IntPtr native_bodyPosition = new IntPtr(((byte*)native.ToPointer()+(43)));
			bodyPosition.ToNative(native_bodyPosition);
			
			IntPtr native_FIT = new IntPtr(((byte*)native.ToPointer()+(44)));
			FIT.ToNative(native_FIT);
			
			IntPtr native_totalDistance = new IntPtr(((byte*)native.ToPointer()+(48)));
			totalDistance.ToNative(native_totalDistance);
			
			IntPtr native_solutionType = new IntPtr(((byte*)native.ToPointer()+(52)));
			solutionType.ToNative(native_solutionType);
			
			IntPtr native_calibrationStatus = new IntPtr(((byte*)native.ToPointer()+(54)));
			calibrationStatus.ToNative(native_calibrationStatus);
			
			IntPtr native_confidenceHeading = new IntPtr(((byte*)native.ToPointer()+(56)));
			confidenceHeading.ToNative(native_confidenceHeading);
			
			IntPtr native_confidencePitch = new IntPtr(((byte*)native.ToPointer()+(58)));
			confidencePitch.ToNative(native_confidencePitch);
			
			IntPtr native_confidenceRoll = new IntPtr(((byte*)native.ToPointer()+(60)));
			confidenceRoll.ToNative(native_confidenceRoll);
			
			IntPtr native_confidencePosition = new IntPtr(((byte*)native.ToPointer()+(62)));
			confidencePosition.ToNative(native_confidencePosition);
			
			IntPtr native_deltaLatError = new IntPtr(((byte*)native.ToPointer()+(64)));
			deltaLatError.ToNative(native_deltaLatError);
			
			IntPtr native_deltaLongError = new IntPtr(((byte*)native.ToPointer()+(68)));
			deltaLongError.ToNative(native_deltaLongError);
			
			IntPtr native_altError = new IntPtr(((byte*)native.ToPointer()+(72)));
			altError.ToNative(native_altError);
			
			IntPtr native_speedError = new IntPtr(((byte*)native.ToPointer()+(76)));
			speedError.ToNative(native_speedError);
			
		}

		
		/// <summary>
		/// 80 comes from the last field, speedError, ending at byte 78, rounded up to the next
		/// multiple of 4. Native buffers should be sized from this value, and it must change
		/// together with the offsets if a field is added.
		/// </summary>
		public override Int32 GetNativeSize()
		{
			return 80;
		}

		/// <summary>
		/// Fills the fields in declaration order from strings and passes the same index pointer to
		/// every child, so whatever position one child leaves in *index is where the next child
		/// starts. At the first child that returns false the method returns false at once. Fields
		/// before that child already hold new values, and fields after it keep their old ones.
		/// </summary>
		public unsafe override Boolean LoadFromStringList(IList<String> strings,Int32* index)
		{
			if (!timeStamp.LoadFromStringList(strings,index)) return false;
			if (!deltaLat.LoadFromStringList(strings,index)) return false;
			if (!deltaLong.LoadFromStringList(strings,index)) return false;
			if (!latitudeFused.LoadFromStringList(strings,index)) return false;
			if (!longitudeFused.LoadFromStringList(strings,index)) return false;
			if (!altitude.LoadFromStringList(strings,index)) return false;
			if (!stepCount.LoadFromStringList(strings,index)) return false;
			if (!strideLength.LoadFromStringList(strings,index)) return false;
			if (!walkingAngle.LoadFromStringList(strings,index)) return false;
			if (!speed.LoadFromStringList(strings,index)) return false;
			if (!heading.LoadFromStringList(strings,index)) return false;
			if (!pitch.LoadFromStringList(strings,index)) return false;
			if (!roll.LoadFromStringList(strings,index)) return false;
			if (!floor.LoadFromStringList(strings,index)) return false;
			if (!context.LoadFromStringList(strings,index)) return false;
			if (!bodyPosition.LoadFromStringList(strings,index)) return false;
			if (!FIT.LoadFromStringList(strings,index)) return false;
			if (!totalDistance.LoadFromStringList(strings,index)) return false;
			if (!solutionType.LoadFromStringList(strings,index)) return false;
			if (!calibrationStatus.LoadFromStringList(strings,index)) return false;
			if (!confidenceHeading.LoadFromStringList(strings,index)) return false;
			if (!confidencePitch.LoadFromStringList(strings,index)) return false;
			if (!confidenceRoll.LoadFromStringList(strings,index)) return false;
			if (!confidencePosition.LoadFromStringList(strings,index)) return false;
			if (!deltaLatError.LoadFromStringList(strings,index)) return false;
			if (!deltaLongError.LoadFromStringList(strings,index)) return false;
			if (!altError.LoadFromStringList(strings,index)) return false;
			if (!speedError.LoadFromStringList(strings,index)) return false;
			return true;
		}
	
		/// <summary>
		/// Appends the fields in the same order LoadFromStringList reads them, so a list saved here
		/// can be loaded back from the index where this record's entries begin. Nothing is cleared
		/// first, so the output follows whatever strings already holds.
		/// </summary>
		public override void SaveToStringList(IList<String> strings)
		{
			timeStamp.SaveToStringList(strings);
			deltaLat.SaveToStringList(strings);
			deltaLong.SaveToStringList(strings);
			latitudeFused.SaveToStringList(strings);
			longitudeFused.SaveToStringList(strings);
			altitude.SaveToStringList(strings);
			stepCount.SaveToStringList(strings);
			strideLength.SaveToStringList(strings);
			walkingAngle.SaveToStringList(strings);
			speed.SaveToStringList(strings);
			heading.SaveToStringList(strings);
			pitch.SaveToStringList(strings);
			roll.SaveToStringList(strings);
			floor.SaveToStringList(strings);
			context.SaveToStringList(strings);
			bodyPosition.SaveToStringList(strings);
			FIT.SaveToStringList(strings);
			totalDistance.SaveToStringList(strings);
			solutionType.SaveToStringList(strings);
			calibrationStatus.SaveToStringList(strings);
			confidenceHeading.SaveToStringList(strings);
			confidencePitch.SaveToStringList(strings);
			confidenceRoll.SaveToStringList(strings);
			confidencePosition.SaveToStringList(strings);
			deltaLatError.SaveToStringList(strings);
			deltaLongError.SaveToStringList(strings);
			altError.SaveToStringList(strings);
			speedError.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Equal only when obj is this type, or a subclass because of the as cast, and all 28
		/// fields match through their own Equals. Null or any other type gives false, and the
		/// comparison stops at the first field that differs.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
			tMIVOMEX_MSG_SSB_PDR_OUTPUT other = obj as tMIVOMEX_MSG_SSB_PDR_OUTPUT;
			if (other == null) return false;
			if (!timeStamp.Equals(other.timeStamp)) return false;
			if (!deltaLat.Equals(other.deltaLat)) return false;
			if (!deltaLong.Equals(other.deltaLong)) return false;
			if (!latitudeFused.Equals(other.latitudeFused)) return false;
			if (!longitudeFused.Equals(other.longitudeFused)) return false;
			if (!altitude.Equals(other.altitude)) return false;
			if (!stepCount.Equals(other.stepCount)) return false;
			if (!strideLength.Equals(other.strideLength)) return false;
			if (!walkingAngle.Equals(other.walkingAngle)) return false;
			if (!speed.Equals(other.speed)) return false;
			if (!heading.Equals(other.heading)) return false;
			if (!pitch.Equals(other.pitch)) return false;
			if (!roll.Equals(other.roll)) return false;
			if (!floor.Equals(other.floor)) return false;
			if (!context.Equals(other.context)) return false;
			if (!bodyPosition.Equals(other.bodyPosition)) return false;
			if (!FIT.Equals(other.FIT)) return false;
			if (!totalDistance.Equals(other.totalDistance)) return false;
			if (!solutionType.Equals(other.solutionType)) return false;
			if (!calibrationStatus.Equals(other.calibrationStatus)) return false;
			if (!confidenceHeading.Equals(other.confidenceHeading)) return false;
			if (!confidencePitch.Equals(other.confidencePitch)) return false;
			if (!confidenceRoll.Equals(other.confidenceRoll)) return false;
			if (!confidencePosition.Equals(other.confidencePosition)) return false;
			if (!deltaLatError.Equals(other.deltaLatError)) return false;
			if (!deltaLongError.Equals(other.deltaLongError)) return false;
			if (!altError.Equals(other.altError)) return false;
			if (!speedError.Equals(other.speedError)) return false;
			return true;
		}

		/// <summary>
		/// Builds a new list on every call, with the fields in the same order used by all the
		/// serialization methods. Code that walks the children in order can therefore line them up
		/// with the native layout.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> l = new List<BaseDataItem>();
			l.Add(timeStamp);
			l.Add(deltaLat);
			l.Add(deltaLong);
			l.Add(latitudeFused);
			l.Add(longitudeFused);
			l.Add(altitude);
			l.Add(stepCount);
			l.Add(strideLength);
			l.Add(walkingAngle);
			l.Add(speed);
			l.Add(heading);
			l.Add(pitch);
			l.Add(roll);
			l.Add(floor);
			l.Add(context);
			l.Add(bodyPosition);
			l.Add(FIT);
			l.Add(totalDistance);
			l.Add(solutionType);
			l.Add(calibrationStatus);
			l.Add(confidenceHeading);
			l.Add(confidencePitch);
			l.Add(confidenceRoll);
			l.Add(confidencePosition);
			l.Add(deltaLatError);
			l.Add(deltaLongError);
			l.Add(altError);
			l.Add(speedError);
			return l;
		}
		
		/// <summary>
		/// Reads the fields one after another from stream in declaration order, with no offsets or
		/// skipped bytes of its own. The binary layout therefore depends only on what each child
		/// reads, not on the native offsets above. Like the string loader, it returns false at the
		/// first failing child and leaves the later fields unchanged.
		/// </summary>
		public override Boolean LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!timeStamp.LoadFromBinary(stream)) return false;
			if (!deltaLat.LoadFromBinary(stream)) return false;
			if (!deltaLong.LoadFromBinary(stream)) return false;
			if (!latitudeFused.LoadFromBinary(stream)) return false;
			if (!longitudeFused.LoadFromBinary(stream)) return false;
			if (!altitude.LoadFromBinary(stream)) return false;
			if (!stepCount.LoadFromBinary(stream)) return false;
			if (!strideLength.LoadFromBinary(stream)) return false;
			if (!walkingAngle.LoadFromBinary(stream)) return false;
			if (!speed.LoadFromBinary(stream)) return false;
			if (!heading.LoadFromBinary(stream)) return false;
			if (!pitch.LoadFromBinary(stream)) return false;
			if (!roll.LoadFromBinary(stream)) return false;
			if (!floor.LoadFromBinary(stream)) return false;
			if (!context.LoadFromBinary(stream)) return false;
			if (!bodyPosition.LoadFromBinary(stream)) return false;
			if (!FIT.LoadFromBinary(stream)) return false;
			if (!totalDistance.LoadFromBinary(stream)) return false;
			if (!solutionType.LoadFromBinary(stream)) return false;
			if (!calibrationStatus.LoadFromBinary(stream)) return false;
			if (!confidenceHeading.LoadFromBinary(stream)) return false;
			if (!confidencePitch.LoadFromBinary(stream)) return false;
			if (!confidenceRoll.LoadFromBinary(stream)) return false;
			if (!confidencePosition.LoadFromBinary(stream)) return false;
			if (!deltaLatError.LoadFromBinary(stream)) return false;
			if (!deltaLongError.LoadFromBinary(stream)) return false;
			if (!altError.LoadFromBinary(stream)) return false;
			if (!speedError.LoadFromBinary(stream)) return false;
			return true;
		}
	
		/// <summary>
		/// Writes the same 28 fields in the order LoadFromBinary reads them; changing the order in
		/// one method without the other breaks reading back data saved by this class.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			timeStamp.SaveToBinary(stream);
			deltaLat.SaveToBinary(stream);
			deltaLong.SaveToBinary(stream);
			latitudeFused.SaveToBinary(stream);
			longitudeFused.SaveToBinary(stream);
			altitude.SaveToBinary(stream);
			stepCount.SaveToBinary(stream);
			strideLength.SaveToBinary(stream);
			walkingAngle.SaveToBinary(stream);
			speed.SaveToBinary(stream);
			heading.SaveToBinary(stream);
			pitch.SaveToBinary(stream);
			roll.SaveToBinary(stream);
			floor.SaveToBinary(stream);
			context.SaveToBinary(stream);
			bodyPosition.SaveToBinary(stream);
			FIT.SaveToBinary(stream);
			totalDistance.SaveToBinary(stream);
			solutionType.SaveToBinary(stream);
			calibrationStatus.SaveToBinary(stream);
			confidenceHeading.SaveToBinary(stream);
			confidencePitch.SaveToBinary(stream);
			confidenceRoll.SaveToBinary(stream);
			confidencePosition.SaveToBinary(stream);
			deltaLatError.SaveToBinary(stream);
			deltaLongError.SaveToBinary(stream);
			altError.SaveToBinary(stream);
			speedError.SaveToBinary(stream);
		}
	}
}
