/*
 * Holds one sensor's control configuration as a fixed 130-byte record and converts it between
 * native memory, a string list and a binary stream. Each scalar is a tMIVOMEX_UINT8 or
 * tMIVOMEX_UINT16 wrapper. Each of the three register tables is an ArrayTypeVariable bound at
 * construction to the count field just before it. Every conversion method visits the 19 children
 * in declaration order, which is also their byte order in the native layout, so adding or moving a
 * field means updating every method together with the hard-coded offsets.
 */
namespace Msg
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	/// <summary>
	/// The attribute's first argument is the display name for the whole record; each field's
	/// attribute pairs a short tag with a description.
	/// </summary>
	[DataItemAttribute("Sensor Control Configuration", "")]
	public class tMIVOMEX_MSG_SSB_SENSOR : BaseDataItem
	{
		[DataItemAttribute("SDA_SENS", "* Slave device address for Sensor *")]
		public tMIVOMEX_UINT16 i2cAddress;
		[DataItemAttribute("SENSR_TYPE_SEN", "* Sensor Type for sensor *")]
		public tMIVOMEX_UINT8 sensorType;
		[DataItemAttribute("SEN_INIT_TIME", "* Initialization period after power up for Sensor, unit: 10ms *")]
		public tMIVOMEX_UINT8 initTime;
		[DataItemAttribute("NUM_BYTES_RES_SENS", "* Data type (bit 0), Number of bytes to read from each register (bits 1-3) and Data Resolution (bits 4-7) *")]
		public tMIVOMEX_UINT8 nBytesResol;
		[DataItemAttribute("SAMP_RATE", "* Sample rate: 1- 0.5hz, 2- 1hz, 3- 2hz, 4- 5hz, 5- 10hz, 6- 25hz, 7- 50hz *")]
		public tMIVOMEX_UINT8 sampRate;
		[DataItemAttribute("SND_RATE", "* Send Rate: 1- 0.5hz, 2- 1hz, 3- 2hz, 4- 5hz, 5- 10hz, 6- 25hz, 7- 50hz *")]
		public tMIVOMEX_UINT8 sendRate;
		[DataItemAttribute("DECM_METHOD", "* Data decimation method: 0- raw, 1- averaging, 2- sliding median *")]
		public tMIVOMEX_UINT8 decmMethod;
		[DataItemAttribute("ACQ_TIME_DELAY", "* Acquisition time delay, unit: 10us *")]
		public tMIVOMEX_UINT8 acqTime;
		[DataItemAttribute("NUM_SEN_READ_REG", "* Number of sensor read registers *")]
		public tMIVOMEX_UINT8 numReadReg;
		[DataItemAttribute("MEASUREMENT_MODE", "* Measurement State: 0 - auto (sensor configured) 1 - forced (sw controlling) *")]
		public tMIVOMEX_UINT8 measState;
		/// <summary>
		/// Sits at offset 11 and the next field starts at offset 35, a 24-byte region sized for the
		/// 12-slot capacity at 2 bytes per slot.
		/// </summary>
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_READ_REG> sensorReadReg;	//tMIVOMEX_MSG_SSB_SENSOR_READ_REG[12]
		[DataItemAttribute("LO_PWR_REG_SEN", "* Register to controls the sensor power states *")]
		public tMIVOMEX_UINT8 pwrCtrlReg;
		[DataItemAttribute("LO_PWR_MODE_SET", "* Setting for Low Power (OFF) mode *")]
		public tMIVOMEX_UINT8 pwrOffSetting;
		[DataItemAttribute("NRML_PWR_MODE_SET", "* Setting for Normal Power (ON) mode *")]
		public tMIVOMEX_UINT8 pwrOnSetting;
		[DataItemAttribute("NUM_INIT_READ_REG_SEN", "* Number of Initialization Registers to be read *")]
		public tMIVOMEX_UINT8 numInitReadReg;
		/// <summary>
		/// Takes offsets 39 to 62, the same 24-byte, 12-slot shape as sensorReadReg.
		/// </summary>
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_INIT_REG> sensorInitReg;	//tMIVOMEX_MSG_SSB_SENSOR_INIT_REG[12]
		[DataItemAttribute("NUM_CNTRL_REG_SEN", "* Number of sensor control registers *")]
		public tMIVOMEX_UINT8 numCtrlReg;
		[DataItemAttribute("REG_WRITE_DELAY", "* Time delay between two consecutive register writes, unit: ms *")]
		public tMIVOMEX_UINT8 ctrlRegWriteDelay;
		/// <summary>
		/// Starts at offset 65 and runs to the end of the 130-byte record, a 65-byte region for up
		/// to 32 entries.
		/// </summary>
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_CTRL_REG> sensorCtrlReg;	//tMIVOMEX_MSG_SSB_SENSOR_CTRL_REG[32]
        /// <summary>
        /// Creates every child so that none of the conversion methods meets a null field.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SENSOR():base()
		{
			i2cAddress = new tMIVOMEX_UINT16();
			sensorType = new tMIVOMEX_UINT8();
			initTime = new tMIVOMEX_UINT8();
			nBytesResol = new tMIVOMEX_UINT8();
			sampRate = new tMIVOMEX_UINT8();
			sendRate = new tMIVOMEX_UINT8();
			decmMethod = new tMIVOMEX_UINT8();
			acqTime = new tMIVOMEX_UINT8();
			numReadReg = new tMIVOMEX_UINT8();
			measState = new tMIVOMEX_UINT8();
			// The array receives the numReadReg instance, so numReadReg must be created first;
			// otherwise the array would get null. Assigning a new object to numReadReg later does
			// not change the instance the array already holds.
			sensorReadReg = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_READ_REG>(12,numReadReg);
			pwrCtrlReg = new tMIVOMEX_UINT8();
			pwrOffSetting = new tMIVOMEX_UINT8();
			pwrOnSetting = new tMIVOMEX_UINT8();
			numInitReadReg = new tMIVOMEX_UINT8();
			// Same ordering rule as above: numInitReadReg is created on the previous line so the
			// array receives a live count object.
			sensorInitReg = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_INIT_REG>(12,numInitReadReg);
			numCtrlReg = new tMIVOMEX_UINT8();
			ctrlRegWriteDelay = new tMIVOMEX_UINT8();
			// Capacity is 32 here rather than 12, matching the larger 65-byte control-register
			// region.
			sensorCtrlReg = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_SENSOR_CTRL_REG>(32,numCtrlReg);
		}
		
		/// <summary>
		/// Reads data from native mememory to the fields of the class
		/// </summary>
		/// <param name="native">pointer to data in native memory</param>
		/// <param name="fullNativeSize">entire packet size</param>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			// Each child reads from the base pointer plus its fixed byte offset. The offsets grow
			// by each field's native width: 2 for the UINT16, 1 for each UINT8, 24 for each
			// 12-slot table. fullNativeSize is passed to every child unchanged.
			i2cAddress.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			sensorType.FromNative(new IntPtr(((byte*)native.ToPointer() + 2)), fullNativeSize);
			initTime.FromNative(new IntPtr(((byte*)native.ToPointer() + 3)), fullNativeSize);
			nBytesResol.FromNative(new IntPtr(((byte*)native.ToPointer() + 4)), fullNativeSize);
			sampRate.FromNative(new IntPtr(((byte*)native.ToPointer() + 5)), fullNativeSize);
			sendRate.FromNative(new IntPtr(((byte*)native.ToPointer() + 6)), fullNativeSize);
			decmMethod.FromNative(new IntPtr(((byte*)native.ToPointer() + 7)), fullNativeSize);
			acqTime.FromNative(new IntPtr(((byte*)native.ToPointer() + 8)), fullNativeSize);
			numReadReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 9)), fullNativeSize);
			measState.FromNative(new IntPtr(((byte*)native.ToPointer() + 10)), fullNativeSize);
			// The table begins right after measState at offset 11. Its count, numReadReg, was read
			// on an earlier line.
			sensorReadReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 11)), fullNativeSize);
			// Offset 35 is 11 plus the 24 bytes of sensorReadReg.
			pwrCtrlReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 35)), fullNativeSize);
			pwrOffSetting.FromNative(new IntPtr(((byte*)native.ToPointer() + 36)), fullNativeSize);
			pwrOnSetting.FromNative(new IntPtr(((byte*)native.ToPointer() + 37)), fullNativeSize);
			numInitReadReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 38)), fullNativeSize);
			sensorInitReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 39)), fullNativeSize);
			// Offset 63 is 39 plus the 24 bytes of sensorInitReg.
			numCtrlReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 63)), fullNativeSize);
			ctrlRegWriteDelay.FromNative(new IntPtr(((byte*)native.ToPointer() + 64)), fullNativeSize);
			sensorCtrlReg.FromNative(new IntPtr(((byte*)native.ToPointer() + 65)), fullNativeSize);
		}
		
		/// <summary>
		/// Writes the data from the fields of the class to mememory using the appropriate format
		/// </summary>
		/// <param name="native">pointer to data in native memory</param>
		public override unsafe void ToNative(IntPtr native)
		{
			// Uses the same offsets as FromNative, so a record written here reads back field for
			// field. The caller must supply at least GetNativeSize bytes at native.
			i2cAddress.ToNative(new IntPtr(native.ToPointer()));
			sensorType.ToNative(new IntPtr(((byte*)native.ToPointer() + 2)));
			initTime.ToNative(new IntPtr(((byte*)native.ToPointer() + 3)));
			nBytesResol.ToNative(new IntPtr(((byte*)native.ToPointer() + 4)));
			sampRate.ToNative(new IntPtr(((byte*)native.ToPointer() + 5)));
			sendRate.ToNative(new IntPtr(((byte*)native.ToPointer() + 6)));
			decmMethod.ToNative(new IntPtr(((byte*)native.ToPointer() + 7)));
			acqTime.ToNative(new IntPtr(((byte*)native.ToPointer() + 8)));
			numReadReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 9)));
			measState.ToNative(new IntPtr(((byte*)native.ToPointer() + 10)));
			// numReadReg is written at offset 9 before the table at offset 11, keeping the stored
			// count next to the entries it describes.
			sensorReadReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 11)));
			pwrCtrlReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 35)));
			pwrOffSetting.ToNative(new IntPtr(((byte*)native.ToPointer() + 36)));
			pwrOnSetting.ToNative(new IntPtr(((byte*)native.ToPointer() + 37)));
			numInitReadReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 38)));
			sensorInitReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 39)));
			numCtrlReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 63)));
			ctrlRegWriteDelay.ToNative(new IntPtr(((byte*)native.ToPointer() + 64)));
			sensorCtrlReg.ToNative(new IntPtr(((byte*)native.ToPointer() + 65)));
		}
		
		/// <summary>
		/// returns the size in bytes when written to mememory using the appropriate format
		/// </summary>
		public override Int32 GetNativeSize()
		{
			// A constant that does not depend on the count fields: the last table starts at offset
			// 65 and takes the remaining 65 bytes.
			return 130;
		}
		
		/// <summary>
		/// The same index pointer goes to every child in field order, so the string list must hold
		/// the values in exactly this order. Any child can move the index for the next one.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			// Stops at the first child that reports failure. Children before it keep their newly
			// loaded values, and later ones keep their old values.
			if (!i2cAddress.LoadFromStringList(strings, index)) return false;
			if (!sensorType.LoadFromStringList(strings, index)) return false;
			if (!initTime.LoadFromStringList(strings, index)) return false;
			if (!nBytesResol.LoadFromStringList(strings, index)) return false;
			if (!sampRate.LoadFromStringList(strings, index)) return false;
			if (!sendRate.LoadFromStringList(strings, index)) return false;
			if (!decmMethod.LoadFromStringList(strings, index)) return false;
			if (!acqTime.LoadFromStringList(strings, index)) return false;
			if (!numReadReg.LoadFromStringList(strings, index)) return false;
			if (!measState.LoadFromStringList(strings, index)) return false;
			// Comes after numReadReg, so the count has already been loaded by the time the table
			// that holds it is read.
			if (!sensorReadReg.LoadFromStringList(strings, index)) return false;
			if (!pwrCtrlReg.LoadFromStringList(strings, index)) return false;
			if (!pwrOffSetting.LoadFromStringList(strings, index)) return false;
			if (!pwrOnSetting.LoadFromStringList(strings, index)) return false;
			if (!numInitReadReg.LoadFromStringList(strings, index)) return false;
			if (!sensorInitReg.LoadFromStringList(strings, index)) return false;
			if (!numCtrlReg.LoadFromStringList(strings, index)) return false;
			if (!ctrlRegWriteDelay.LoadFromStringList(strings, index)) return false;
			if (!sensorCtrlReg.LoadFromStringList(strings, index)) return false;
			return true;
		}
		
		/// <summary>
		/// Appends in the same order LoadFromStringList consumes, so a saved list can be loaded
		/// back by that method.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			i2cAddress.SaveToStringList(strings);
			sensorType.SaveToStringList(strings);
			initTime.SaveToStringList(strings);
			nBytesResol.SaveToStringList(strings);
			sampRate.SaveToStringList(strings);
			sendRate.SaveToStringList(strings);
			decmMethod.SaveToStringList(strings);
			acqTime.SaveToStringList(strings);
			numReadReg.SaveToStringList(strings);
			measState.SaveToStringList(strings);
			sensorReadReg.SaveToStringList(strings);
			pwrCtrlReg.SaveToStringList(strings);
			pwrOffSetting.SaveToStringList(strings);
			pwrOnSetting.SaveToStringList(strings);
			numInitReadReg.SaveToStringList(strings);
			sensorInitReg.SaveToStringList(strings);
			numCtrlReg.SaveToStringList(strings);
			ctrlRegWriteDelay.SaveToStringList(strings);
			sensorCtrlReg.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object.
		/// </summary>
		public override bool Equals(object obj)
		{
			// A null argument or an object of another type fails the cast and yields false.
			var compare = obj as tMIVOMEX_MSG_SSB_SENSOR;
			if (compare == null) return false;
			// Compares each child with that child's own Equals and returns at the first
			// difference. Two records are equal only when all 19 children match, counts and tables
			// included.
			if (!i2cAddress.Equals(compare.i2cAddress)) return false;
			if (!sensorType.Equals(compare.sensorType)) return false;
			if (!initTime.Equals(compare.initTime)) return false;
			if (!nBytesResol.Equals(compare.nBytesResol)) return false;
			if (!sampRate.Equals(compare.sampRate)) return false;
			if (!sendRate.Equals(compare.sendRate)) return false;
			if (!decmMethod.Equals(compare.decmMethod)) return false;
			if (!acqTime.Equals(compare.acqTime)) return false;
			if (!numReadReg.Equals(compare.numReadReg)) return false;
			if (!measState.Equals(compare.measState)) return false;
			if (!sensorReadReg.Equals(compare.sensorReadReg)) return false;
			if (!pwrCtrlReg.Equals(compare.pwrCtrlReg)) return false;
			if (!pwrOffSetting.Equals(compare.pwrOffSetting)) return false;
			if (!pwrOnSetting.Equals(compare.pwrOnSetting)) return false;
			if (!numInitReadReg.Equals(compare.numInitReadReg)) return false;
			if (!sensorInitReg.Equals(compare.sensorInitReg)) return false;
			if (!numCtrlReg.Equals(compare.numCtrlReg)) return false;
			if (!ctrlRegWriteDelay.Equals(compare.ctrlRegWriteDelay)) return false;
			if (!sensorCtrlReg.Equals(compare.sensorCtrlReg)) return false;
			return true;
		}
		
		/// <summary>
		/// Builds a new list on every call. It holds the child objects themselves in layout order,
		/// so changing an item in the list changes this record.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			var list = new List<BaseDataItem>();
			list.Add(i2cAddress);
			list.Add(sensorType);
			list.Add(initTime);
			list.Add(nBytesResol);
			list.Add(sampRate);
			list.Add(sendRate);
			list.Add(decmMethod);
			list.Add(acqTime);
			list.Add(numReadReg);
			list.Add(measState);
			list.Add(sensorReadReg);
			list.Add(pwrCtrlReg);
			list.Add(pwrOffSetting);
			list.Add(pwrOnSetting);
			list.Add(numInitReadReg);
			list.Add(sensorInitReg);
			list.Add(numCtrlReg);
			list.Add(ctrlRegWriteDelay);
			list.Add(sensorCtrlReg);
			return list;
		}
		
		/// <summary>
		/// Reads children in the same order SaveToBinary writes them. As with the string form, a
		/// failure leaves earlier fields loaded and later ones untouched.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!i2cAddress.LoadFromBinary(stream)) return false;
			if (!sensorType.LoadFromBinary(stream)) return false;
			if (!initTime.LoadFromBinary(stream)) return false;
			if (!nBytesResol.LoadFromBinary(stream)) return false;
			if (!sampRate.LoadFromBinary(stream)) return false;
			if (!sendRate.LoadFromBinary(stream)) return false;
			if (!decmMethod.LoadFromBinary(stream)) return false;
			if (!acqTime.LoadFromBinary(stream)) return false;
			if (!numReadReg.LoadFromBinary(stream)) return false;
			if (!measState.LoadFromBinary(stream)) return false;
			if (!sensorReadReg.LoadFromBinary(stream)) return false;
			if (!pwrCtrlReg.LoadFromBinary(stream)) return false;
			if (!pwrOffSetting.LoadFromBinary(stream)) return false;
			if (!pwrOnSetting.LoadFromBinary(stream)) return false;
			if (!numInitReadReg.LoadFromBinary(stream)) return false;
			if (!sensorInitReg.LoadFromBinary(stream)) return false;
			if (!numCtrlReg.LoadFromBinary(stream)) return false;
			if (!ctrlRegWriteDelay.LoadFromBinary(stream)) return false;
			if (!sensorCtrlReg.LoadFromBinary(stream)) return false;
			return true;
		}
		
		/// <summary>
		/// Writes each child in declaration order, the sequence LoadFromBinary expects when reading
		/// the stream back.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			i2cAddress.SaveToBinary(stream);
			sensorType.SaveToBinary(stream);
			initTime.SaveToBinary(stream);
			nBytesResol.SaveToBinary(stream);
			sampRate.SaveToBinary(stream);
			sendRate.SaveToBinary(stream);
			decmMethod.SaveToBinary(stream);
			acqTime.SaveToBinary(stream);
			numReadReg.SaveToBinary(stream);
			measState.SaveToBinary(stream);
			sensorReadReg.SaveToBinary(stream);
			pwrCtrlReg.SaveToBinary(stream);
			pwrOffSetting.SaveToBinary(stream);
			pwrOnSetting.SaveToBinary(stream);
			numInitReadReg.SaveToBinary(stream);
			sensorInitReg.SaveToBinary(stream);
			numCtrlReg.SaveToBinary(stream);
			ctrlRegWriteDelay.SaveToBinary(stream);
			sensorCtrlReg.SaveToBinary(stream);
		}
		}
}
