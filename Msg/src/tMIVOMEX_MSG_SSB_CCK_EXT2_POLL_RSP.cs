/*
 * Moves the values of 84 typed child items between four forms: one fixed 348-byte native record, a
 * list of strings, a binary stream and a list of child items. FromNative and ToNative reach each
 * child by adding its fixed byte offset to the base pointer, so the order of those calls has no
 * effect on the result, but each offset must match the native record. The string, binary, equality
 * and child-list members work differently: they walk the children in one fixed declaration order
 * and stop at the first failure where a result is returned. Each child does its own conversion, so
 * this class only supplies addresses, order and early exit. A saved string or binary form loads
 * back into the same fields only while that order stays identical in all six sequential members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Msg
{
    /// <summary>
    /// The attribute pairs this type with a label and an empty second string, and most fields carry
    /// the same kind of pair. Every field is a public child item created by its initializer, so it
    /// is present from construction onward unless a caller assigns over it.
    /// </summary>
    [DataItemAttribute("Poll CCK Params Response", "")]
    public class tMIVOMEX_MSG_SSB_CCK_EXT2_POLL_RSP : BaseDataItem
    {
        /// <summary>
        /// Native offset 0, the base address itself. It is also the first child in the string list,
        /// the binary stream, the equality check and GetChildItems.
        /// </summary>
        [DataItemAttribute("UART flow control", "")]
        public tUSER_ENABLE uartFlowCtrl = new tUSER_ENABLE();

        /// <summary>
        /// Offset 4. The twelve fields from uartFlowCtrl through powCycleTime sit in consecutive
        /// four-byte slots covering bytes 0 to 47.
        /// </summary>
        [DataItemAttribute("TCXO frequency", "")]
        public tUSR_TCXO_FREQ tcxoFreq = new tUSR_TCXO_FREQ();

        /// <summary>
        /// Offset 8, four bytes up to trkSmoothing at 12.
        /// </summary>
        [DataItemAttribute("TCXO uncertainty", "")]
        public tUSR_TCXO_UNCERT tcxoUnc = new tUSR_TCXO_UNCERT();

        /// <summary>
        /// Offset 12. The offsets in FromNative and ToNative give each tUSER_ENABLE field in this
        /// record a four-byte slot, here and at every later position.
        /// </summary>
        [DataItemAttribute("Track Smoothing", "")]
        public tUSER_ENABLE trkSmoothing = new tUSER_ENABLE();

        [DataItemAttribute("Static Nav", "")]
        public tUSER_ENABLE staticNav = new tUSER_ENABLE();

        /// <summary>
        /// Offset 20, four bytes up to revEESupport at 24.
        /// </summary>
        [DataItemAttribute("DR Timeout", "")]
        public tUSR_DR_TIMEOUT drTimeout = new tUSR_DR_TIMEOUT();

        [DataItemAttribute("Reverse EE support", "")]
        public tUSER_ENABLE revEESupport = new tUSER_ENABLE();

        [DataItemAttribute("Fast Time Sync support", "")]
        public tUSER_ENABLE fastTimeModeSupport = new tUSER_ENABLE();

        /// <summary>
        /// A one-byte type at offset 32 in a four-byte slot. The next field is read at 36, so bytes
        /// 33 to 35 are not handed to any child.
        /// </summary>
        [DataItemAttribute("Low Power Control", "")]
        public tMIVOMEX_UINT8 UserControlLowPower = new tMIVOMEX_UINT8();

        [DataItemAttribute("Startup power mode", "")]
        public tUSR_POWER_MODE startUpPowMode = new tUSR_POWER_MODE();

        /// <summary>
        /// Also a one-byte type in a four-byte slot, at offset 40, with powCycleTime at 44.
        /// </summary>
        [DataItemAttribute("Advance Power Mode", "")]
        public tMIVOMEX_UINT8 advPowerModes = new tMIVOMEX_UINT8();

        [DataItemAttribute("Power cycle time", "")]
        public tUSR_POWER_CYCLE_TIME powCycleTime = new tUSR_POWER_CYCLE_TIME();

        /// <summary>
        /// Offset 48. Together with gpioLNADetectPin at 49, these two bytes sit back to back with
        /// no spacing, unlike the slots before them.
        /// </summary>
        [DataItemAttribute("LNA setting", "")]
        public tMIVOMEX_UINT8 lnaSetting = new tMIVOMEX_UINT8();

        /// <summary>
        /// Offset 49, the byte just before the array that begins at 50.
        /// </summary>
        [DataItemAttribute("GPIO LNA Detect Pin", "")]
        public tMIVOMEX_UINT8 gpioLNADetectPin = new tMIVOMEX_UINT8();

        /// <summary>
        /// Four one-byte entries created with length 4, covering offsets 50 to 53. It is handled as
        /// one child, so every member here passes the whole array rather than its entries.
        /// </summary>
        [DataItemAttribute("MEMS I2C address 0", "")]
        public ArrayType<tMIVOMEX_UINT8> drMemsI2CAddTable = new ArrayType<tMIVOMEX_UINT8>(4);

        /// <summary>
        /// Offset 56. Bytes 54 and 55, between the end of the array and this field, are not given
        /// to any child.
        /// </summary>
        [DataItemAttribute("MEMS I2C address 1", "")]
        public tUSR_IO_PROTOCOL ioProtocol = new tUSR_IO_PROTOCOL();

        /// <summary>
        /// Eleven entries spread over offsets 60 to 103. The 44-byte span gives four bytes per
        /// element, which is why drFlashI2CAdd is placed at 104.
        /// </summary>
        [DataItemAttribute("MEME I2C address 2", "")]
        public ArrayType<tUSR_MESSAGE_RATE> ioRate = new ArrayType<tUSR_MESSAGE_RATE>(11);

        /// <summary>
        /// A one-byte type at 104 in a four-byte slot that ends before spiFirstBit at 108.
        /// </summary>
        [DataItemAttribute("MEMS I2C address 3", "")]
        public tMIVOMEX_UINT8 drFlashI2CAdd = new tMIVOMEX_UINT8();

        /// <summary>
        /// Offset 108, the first of eighteen consecutive four-byte slots running without a gap
        /// through VoltageControl at 176.
        /// </summary>
        [DataItemAttribute("IO protocol", "")]
        public tUSR_SPI_FIRST_BIT spiFirstBit = new tUSR_SPI_FIRST_BIT();

        [DataItemAttribute("IO Rate 0", "")]
        public tUSR_SPI_MODE spiMode = new tUSR_SPI_MODE();

        [DataItemAttribute("IO Rate 1", "")]
        public tUSR_STORAGE eeStorage = new tUSR_STORAGE();

        [DataItemAttribute("IO Rate 2", "")]
        public tUSR_I2C_CLOCK_RATE i2cClkRate = new tUSR_I2C_CLOCK_RATE();

        [DataItemAttribute("IO Rate 3", "")]
        public tUSR_I2C_MODE i2cMode = new tUSR_I2C_MODE();

        [DataItemAttribute("IO Rate 4", "")]
        public tUSR_ADDRESS_TYPE i2cAddType = new tUSR_ADDRESS_TYPE();

        [DataItemAttribute("IO Rate 5", "")]
        public tUSER_ENABLE ioPinConfigEn = new tUSER_ENABLE();

        [DataItemAttribute("IO Rate 6", "")]
        public tUSR_HOST_PORT hostPortSelect = new tUSR_HOST_PORT();

        [DataItemAttribute("IO Rate 7", "")]
        public tUSR_I2C_SENS_SPEED drI2CRate = new tUSR_I2C_SENS_SPEED();

        /// <summary>
        /// Offset 144. Its Glonass-named partner follows at 148, and the two 32-bit counts with
        /// matching names sit at 328 and 332.
        /// </summary>
        [DataItemAttribute("IO Rate 8", "")]
        public tUSER_ENABLE cgeeDisable = new tUSER_ENABLE();

        [DataItemAttribute("IO Rate 9", "")]
        public tUSER_ENABLE cgeeDisableGlonass = new tUSER_ENABLE();

        [DataItemAttribute("Flash I2C address", "")]
        public tUSER_ENABLE fiveHzNav = new tUSER_ENABLE();

        /// <summary>
        /// Offset 156. sgeeSupportGlonass has the same type and follows at 160, so both are
        /// four-byte slots.
        /// </summary>
        [DataItemAttribute("SPI first bit", "")]
        public tUSR_SGEE_SUPPORT sgeeSupport = new tUSR_SGEE_SUPPORT();

        [DataItemAttribute("SPI mode", "")]
        public tUSR_SGEE_SUPPORT sgeeSupportGlonass = new tUSR_SGEE_SUPPORT();

        [DataItemAttribute("EE storage", "")]
        public tUSR_I2CEEPROM_SELECT i2cEepromPart = new tUSR_I2CEEPROM_SELECT();

        [DataItemAttribute("I2C clock rate", "")]
        public tUSR_DL_RECORD_TYPE DataLoggerRecType = new tUSR_DL_RECORD_TYPE();

        [DataItemAttribute("I2C mode", "")]
        public tUSR_MEM_MGMNT_TYPE DataLoggerMemMgmnt = new tUSR_MEM_MGMNT_TYPE();

        [DataItemAttribute("I2C address type", "")]
        public tUSR_VOLTAGE_SELECT VoltageControl = new tUSR_VOLTAGE_SELECT();

        /// <summary>
        /// A one-byte type at 180 in a four-byte slot before AltSource at 184.
        /// </summary>
        [DataItemAttribute("IO Pin config enable", "")]
        public tMIVOMEX_UINT8 TempRecControl = new tMIVOMEX_UINT8();

        [DataItemAttribute("Host port select", "")]
        public tUSR_AltHoldSources AltSource = new tUSR_AltHoldSources();

        [DataItemAttribute("DR I2C rate", "")]
        public tUSR_AltHoldModes AltMode = new tUSR_AltHoldModes();

        [DataItemAttribute("CGEE enable/disable", "")]
        public tUSR_COMMANDED_NAVMODE CommandedNavMode = new tUSR_COMMANDED_NAVMODE();

        /// <summary>
        /// A one-byte type at 196 in a four-byte slot before Enable3SVLSQ at 200.
        /// </summary>
        [DataItemAttribute("CGEE enable/disable Glonass", "")]
        public tMIVOMEX_UINT8 NavPowerMaskdBHz = new tMIVOMEX_UINT8();

        [DataItemAttribute("5 Hz Nav", "")]
        public tUSER_ENABLE Enable3SVLSQ = new tUSER_ENABLE();

        [DataItemAttribute("SGEE support", "")]
        public tUSR_DGPSModes DGPSSelection = new tUSR_DGPSModes();

        [DataItemAttribute("SGEE support Glonass", "")]
        public tUSER_ENABLE useSmoothMeas = new tUSER_ENABLE();

        [DataItemAttribute("I2C EEPROM part", "")]
        public tUSER_PARITY Parity = new tUSER_PARITY();

        [DataItemAttribute("Data Logger Record Type", "")]
        public tUSER_STOPBIT Stop = new tUSER_STOPBIT();

        /// <summary>
        /// Offset 220, the first of six one-byte items packed at 220 through 225 with no spacing
        /// between them.
        /// </summary>
        [DataItemAttribute("Data Logger Memory Management", "")]
        public tMIVOMEX_UINT8 PosModeEnable = new tMIVOMEX_UINT8();

        [DataItemAttribute("Voltage control", "")]
        public tMIVOMEX_UINT8 host_wake_control = new tMIVOMEX_UINT8();

        [DataItemAttribute("Temp Recorder Control", "")]
        public tMIVOMEX_UINT8 uart_max_preamble = new tMIVOMEX_UINT8();

        [DataItemAttribute("Altitude Source", "")]
        public tMIVOMEX_UINT8 uart_idle_byte_wakeup_delay = new tMIVOMEX_UINT8();

        [DataItemAttribute("Altitude Mode", "")]
        public tMIVOMEX_UINT8 io_pin_control = new tMIVOMEX_UINT8();

        /// <summary>
        /// Offset 225, the last of the packed bytes. Bytes 226 and 227 are not given to any child.
        /// </summary>
        [DataItemAttribute("Commanded Nav Mode", "")]
        public tMIVOMEX_UINT8 on_off_control = new tMIVOMEX_UINT8();

        /// <summary>
        /// Offset 228, the first field after the two skipped bytes.
        /// </summary>
        [DataItemAttribute("Nav Power Mask(dbHz)", "")]
        public tUSER_ENABLE enableDbgUart = new tUSER_ENABLE();

        /// <summary>
        /// Has no attribute. Native offset 232, one byte.
        /// </summary>
        public tMIVOMEX_UINT8 enableWakeupOnHostTraffic = new tMIVOMEX_UINT8();

        /// <summary>
        /// Has no attribute. Offset 233, directly after the previous byte.
        /// </summary>
        public tMIVOMEX_UINT8 levelOnOffGracefullShutdown = new tMIVOMEX_UINT8();

        /// <summary>
        /// A whole message type used as a single child at 234. It is given six bytes before
        /// nmeaGPEnable at 240, and its own members decide how those bytes are split.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SET_DOP_MODE DOP_Mask = new tMIVOMEX_MSG_SSB_SET_DOP_MODE();

        /// <summary>
        /// Has no attribute. Offset 240, four bytes up to ElevNavMask at 244.
        /// </summary>
        public tUSER_ENABLE nmeaGPEnable = new tUSER_ENABLE();

        /// <summary>
        /// Signed 16-bit at 244. It starts a run of two-byte items that continues through
        /// MsgWaitControl at 290, broken only by the array at 254.
        /// </summary>
        [DataItemAttribute("Stop", "")]
        public tMIVOMEX_INT16 ElevNavMask = new tMIVOMEX_INT16();

        [DataItemAttribute("Pos Mode Enable", "")]
        public tMIVOMEX_INT16 elevationTrkMask = new tMIVOMEX_INT16();

        /// <summary>
        /// Signed at 248, while MaxSpd at 250 and maxAlt at 282 are unsigned 16-bit types.
        /// </summary>
        [DataItemAttribute("Host Wake Control", "")]
        public tMIVOMEX_INT16 MinAlt = new tMIVOMEX_INT16();

        [DataItemAttribute("UART Max Preamble", "")]
        public tMIVOMEX_UINT16 MaxSpd = new tMIVOMEX_UINT16();

        [DataItemAttribute("UART idle byte wakeup delay", "")]
        public tMIVOMEX_UINT16 ioPinSWfunctions = new tMIVOMEX_UINT16();

        /// <summary>
        /// Fourteen unsigned 16-bit entries over 254 to 281 (254 + 14 × 2 = 282). Adding an entry
        /// would move maxAlt and every later offset by two bytes in both FromNative and ToNative,
        /// and would change GetNativeSize too.
        /// </summary>
        [DataItemAttribute("IO Pin Control", "")]
        public ArrayType<tMIVOMEX_UINT16> ioPinConfig = new ArrayType<tMIVOMEX_UINT16>(14);

        [DataItemAttribute("DOP Mask Mode", "")]
        public tMIVOMEX_UINT16 maxAlt = new tMIVOMEX_UINT16();

        [DataItemAttribute("GDOP threshold", "")]
        public tMIVOMEX_UINT16 DataLoggerDistThresh = new tMIVOMEX_UINT16();

        [DataItemAttribute("PDOP threshold", "")]
        public tMIVOMEX_UINT16 DataLoggerSpeedThresh = new tMIVOMEX_UINT16();

        [DataItemAttribute("HDOP threshold", "")]
        public tMIVOMEX_UINT16 DataLoggerStorageInterval = new tMIVOMEX_UINT16();

        [DataItemAttribute("Elevation NavMask", "")]
        public tMIVOMEX_UINT16 MsgWaitControl = new tMIVOMEX_UINT16();

        /// <summary>
        /// Unsigned 32-bit at 292, the only four-byte item inside the 16-bit run. Offset 292 is a
        /// multiple of four.
        /// </summary>
        [DataItemAttribute("LocTechConstraint", "")]
        public tMIVOMEX_UINT32 LocTechConstraint = new tMIVOMEX_UINT32();

        /// <summary>
        /// Offset 296, where the two-byte spacing resumes through ios_ack_nack_timeout at 304.
        /// </summary>
        [DataItemAttribute("Minimum Altitude", "")]
        public tMIVOMEX_UINT16 io_delay_control = new tMIVOMEX_UINT16();

        [DataItemAttribute("Max Speed", "")]
        public tMIVOMEX_UINT16 break_length_control = new tMIVOMEX_UINT16();

        [DataItemAttribute("Pin SW Functions", "")]
        public tMIVOMEX_UINT16 pause_length_control = new tMIVOMEX_UINT16();

        [DataItemAttribute("GPIO0", "")]
        public tMIVOMEX_UINT16 sleep_length_control = new tMIVOMEX_UINT16();

        /// <summary>
        /// Offset 304. The next item starts at 308, so bytes 306 and 307 are not given to any
        /// child.
        /// </summary>
        [DataItemAttribute("GPIO1", "")]
        public tMIVOMEX_UINT16 ios_ack_nack_timeout = new tMIVOMEX_UINT16();

        /// <summary>
        /// Signed 32-bit at 308. This field and tcxoWarmupDelay are the only signed 32-bit items;
        /// the rest of the run up to 340 is unsigned.
        /// </summary>
        [DataItemAttribute("GPIO2", "")]
        public tMIVOMEX_INT32 waitStates = new tMIVOMEX_INT32();

        [DataItemAttribute("GPIO3", "")]
        public tMIVOMEX_INT32 tcxoWarmupDelay = new tMIVOMEX_INT32();

        [DataItemAttribute("GPIO4", "")]
        public tMIVOMEX_UINT32 baudRate = new tMIVOMEX_UINT32();

        [DataItemAttribute("GPIO5", "")]
        public tMIVOMEX_UINT32 i2cHostAddr = new tMIVOMEX_UINT32();

        [DataItemAttribute("GPIO6", "")]
        public tMIVOMEX_UINT32 i2cMeAddr = new tMIVOMEX_UINT32();

        /// <summary>
        /// Unsigned 32-bit at 328, with the Glonass-named count at 332.
        /// </summary>
        [DataItemAttribute("GPIO7", "")]
        public tMIVOMEX_UINT32 cgeeDisableNumSecs = new tMIVOMEX_UINT32();

        [DataItemAttribute("GPIO8", "")]
        public tMIVOMEX_UINT32 cgeeDisableNumSecsGlonass = new tMIVOMEX_UINT32();

        /// <summary>
        /// Unsigned 32-bit at 336. Its attribute is the only one here with a non-empty second
        /// string. This class only moves the whole value and never tests or masks any bit of it.
        /// </summary>
        [DataItemAttribute("GPIO9", "bitfileds: 0-CGEE rqst, 1-CGEE Avail, 3-WD, 4-DL Full, (28:0)-available")]
        public tMIVOMEX_UINT32 host_wake_event_control = new tMIVOMEX_UINT32();

        /// <summary>
        /// Offset 340. It is separate from enableDbgUart, the tUSER_ENABLE at 228.
        /// </summary>
        [DataItemAttribute("GPIO10", "")]
        public tMIVOMEX_UINT32 dbgUartBaudRate = new tMIVOMEX_UINT32();

        /// <summary>
        /// Float at 344 and the last child in every member. Its four bytes end the record at 348,
        /// the value GetNativeSize returns.
        /// </summary>
        [DataItemAttribute("GPIO11", "")]
        public tMIVOMEX_FLOAT maxEPELimit = new tMIVOMEX_FLOAT();

        /// <summary>
        /// Fills every child from a native record. Each child gets the base pointer plus its fixed
        /// byte offset, and fullNativeSize is passed to each child unchanged, not reduced by that
        /// offset. No length check happens here, so native must point to at least GetNativeSize()
        /// readable bytes. Each address is computed from native afresh, not from where the previous
        /// child ended, so how much one child reads cannot shift the next.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Reused for every child. It always holds an address derived directly from native.
            IntPtr native_item;
            
            // Offset 0 needs no arithmetic. Every later line casts to byte* first, so adding N
            // moves exactly N bytes; the unsafe modifier is what allows that pointer arithmetic.
            native_item = new IntPtr(native.ToPointer());
            uartFlowCtrl.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 4);
            tcxoFreq.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 8);
            tcxoUnc.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 12);
            trkSmoothing.FromNative(native_item, fullNativeSize);
            
            // Offsets from 0 to 44 step by four, one child per slot. Each line only builds an
            // address and calls the child, so lines can be reordered without changing the result.
            native_item = new IntPtr((byte*)native.ToPointer() + 16);
            staticNav.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 20);
            drTimeout.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 24);
            revEESupport.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 28);
            fastTimeModeSupport.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 32);
            UserControlLowPower.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 36);
            startUpPowMode.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 40);
            advPowerModes.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 44);
            powCycleTime.FromNative(native_item, fullNativeSize);
            
            // Offsets 48 and 49 are single bytes back to back. The four-byte table then starts at
            // 50 and ends at 53.
            native_item = new IntPtr((byte*)native.ToPointer() + 48);
            lnaSetting.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 49);
            gpioLNADetectPin.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 50);
            drMemsI2CAddTable.FromNative(native_item, fullNativeSize);
            
            // Bytes 54 and 55 are skipped, so ioProtocol is read at 56 rather than directly after
            // the table.
            native_item = new IntPtr((byte*)native.ToPointer() + 56);
            ioProtocol.FromNative(native_item, fullNativeSize);
            
            // The eleven ioRate elements share 60 to 103, four bytes each (60 + 11 × 4 = 104), so
            // drFlashI2CAdd is read at 104. Changing the element count in the field initializer
            // also requires moving every later offset here and in ToNative.
            native_item = new IntPtr((byte*)native.ToPointer() + 60);
            ioRate.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 104);
            drFlashI2CAdd.FromNative(native_item, fullNativeSize);
            
            // From 108 to 180 every child is four bytes after the previous one, whether its type
            // is an enable, an enumeration or a single byte.
            native_item = new IntPtr((byte*)native.ToPointer() + 108);
            spiFirstBit.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 112);
            spiMode.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 116);
            eeStorage.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 120);
            i2cClkRate.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 124);
            i2cMode.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 128);
            i2cAddType.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 132);
            ioPinConfigEn.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 136);
            hostPortSelect.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 140);
            drI2CRate.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 144);
            cgeeDisable.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 148);
            cgeeDisableGlonass.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 152);
            fiveHzNav.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 156);
            sgeeSupport.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 160);
            sgeeSupportGlonass.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 164);
            i2cEepromPart.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 168);
            DataLoggerRecType.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 172);
            DataLoggerMemMgmnt.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 176);
            VoltageControl.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 180);
            TempRecControl.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 184);
            AltSource.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 188);
            AltMode.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 192);
            CommandedNavMode.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 196);
            NavPowerMaskdBHz.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 200);
            Enable3SVLSQ.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 204);
            DGPSSelection.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 208);
            useSmoothMeas.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 212);
            Parity.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 216);
            Stop.FromNative(native_item, fullNativeSize);
            
            // Offsets 220 to 225 are six one-byte items read back to back. Bytes 226 and 227 are
            // skipped, so enableDbgUart is read at 228.
            native_item = new IntPtr((byte*)native.ToPointer() + 220);
            PosModeEnable.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 221);
            host_wake_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 222);
            uart_max_preamble.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 223);
            uart_idle_byte_wakeup_delay.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 224);
            io_pin_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 225);
            on_off_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 228);
            enableDbgUart.FromNative(native_item, fullNativeSize);
            
            // Two single bytes at 232 and 233 come next. DOP_Mask then starts at 234 and has six
            // bytes before nmeaGPEnable at 240.
            native_item = new IntPtr((byte*)native.ToPointer() + 232);
            enableWakeupOnHostTraffic.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 233);
            levelOnOffGracefullShutdown.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 234);
            DOP_Mask.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 240);
            nmeaGPEnable.FromNative(native_item, fullNativeSize);
            
            // From 244 the items are two bytes wide: three signed 16-bit values followed by
            // unsigned ones.
            native_item = new IntPtr((byte*)native.ToPointer() + 244);
            ElevNavMask.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 246);
            elevationTrkMask.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 248);
            MinAlt.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 250);
            MaxSpd.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 252);
            ioPinSWfunctions.FromNative(native_item, fullNativeSize);
            
            // Fourteen 16-bit entries fill 254 to 281, so maxAlt begins at 282.
            native_item = new IntPtr((byte*)native.ToPointer() + 254);
            ioPinConfig.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 282);
            maxAlt.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 284);
            DataLoggerDistThresh.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 286);
            DataLoggerSpeedThresh.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 288);
            DataLoggerStorageInterval.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 290);
            MsgWaitControl.FromNative(native_item, fullNativeSize);
            
            // The only 32-bit item within the 16-bit run. The 16-bit items resume at 296.
            native_item = new IntPtr((byte*)native.ToPointer() + 292);
            LocTechConstraint.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 296);
            io_delay_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 298);
            break_length_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 300);
            pause_length_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 302);
            sleep_length_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 304);
            ios_ack_nack_timeout.FromNative(native_item, fullNativeSize);
            
            // ios_ack_nack_timeout ends at 305 and bytes 306 and 307 are skipped. The 32-bit run
            // that starts here continues in four-byte steps up to 344.
            native_item = new IntPtr((byte*)native.ToPointer() + 308);
            waitStates.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 312);
            tcxoWarmupDelay.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 316);
            baudRate.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 320);
            i2cHostAddr.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 324);
            i2cMeAddr.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 328);
            cgeeDisableNumSecs.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 332);
            cgeeDisableNumSecsGlonass.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 336);
            host_wake_event_control.FromNative(native_item, fullNativeSize);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 340);
            dbgUartBaudRate.FromNative(native_item, fullNativeSize);
            
            // The last item starts at 344. With GetNativeSize returning 348, it takes the final
            // four bytes of the record.
            native_item = new IntPtr((byte*)native.ToPointer() + 344);
            maxEPELimit.FromNative(native_item, fullNativeSize);
        }

        /// <summary>
        /// Hands every child an address in a native buffer, at the same offsets FromNative reads
        /// from. The two offset lists must be changed together, or a record written here will be
        /// read back into the wrong fields. This method writes nothing itself, and no child is
        /// handed an address inside bytes 33–35, 54–55, 226–227 or 306–307. The buffer must cover
        /// at least GetNativeSize() writable bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // As in FromNative, the pointer is rebuilt from native for each child, so a child's
            // write length never moves the next child's start.
            IntPtr native_item;
            
            // The first child writes at the base address with no offset added.
            native_item = new IntPtr(native.ToPointer());
            uartFlowCtrl.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 4);
            tcxoFreq.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 8);
            tcxoUnc.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 12);
            trkSmoothing.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 16);
            staticNav.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 20);
            drTimeout.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 24);
            revEESupport.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 28);
            fastTimeModeSupport.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 32);
            UserControlLowPower.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 36);
            startUpPowMode.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 40);
            advPowerModes.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 44);
            powCycleTime.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 48);
            lnaSetting.ToNative(native_item);
            
            // The byte at 49 and the array at 50 must stay adjacent to lnaSetting at 48, with no
            // slot spacing between them.
            native_item = new IntPtr((byte*)native.ToPointer() + 49);
            gpioLNADetectPin.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 50);
            drMemsI2CAddTable.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 56);
            ioProtocol.ToNative(native_item);
            
            // Writing 11 elements from 60 leaves the next child at 104; the same arithmetic as in
            // FromNative.
            native_item = new IntPtr((byte*)native.ToPointer() + 60);
            ioRate.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 104);
            drFlashI2CAdd.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 108);
            spiFirstBit.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 112);
            spiMode.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 116);
            eeStorage.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 120);
            i2cClkRate.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 124);
            i2cMode.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 128);
            i2cAddType.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 132);
            ioPinConfigEn.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 136);
            hostPortSelect.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 140);
            drI2CRate.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 144);
            cgeeDisable.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 148);
            cgeeDisableGlonass.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 152);
            fiveHzNav.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 156);
            sgeeSupport.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 160);
            sgeeSupportGlonass.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 164);
            i2cEepromPart.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 168);
            DataLoggerRecType.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 172);
            DataLoggerMemMgmnt.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 176);
            VoltageControl.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 180);
            TempRecControl.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 184);
            AltSource.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 188);
            AltMode.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 192);
            CommandedNavMode.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 196);
            NavPowerMaskdBHz.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 200);
            Enable3SVLSQ.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 204);
            DGPSSelection.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 208);
            useSmoothMeas.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 212);
            Parity.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 216);
            Stop.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 220);
            PosModeEnable.ToNative(native_item);
            
            // The five lines from here to 225 step by one byte, matching the packed bytes read in
            // FromNative.
            native_item = new IntPtr((byte*)native.ToPointer() + 221);
            host_wake_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 222);
            uart_max_preamble.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 223);
            uart_idle_byte_wakeup_delay.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 224);
            io_pin_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 225);
            on_off_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 228);
            enableDbgUart.ToNative(native_item);
            
            // After the skipped bytes 226 and 227, two single bytes are written at 232 and 233,
            // and DOP_Mask follows at 234.
            native_item = new IntPtr((byte*)native.ToPointer() + 232);
            enableWakeupOnHostTraffic.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 233);
            levelOnOffGracefullShutdown.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 234);
            DOP_Mask.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 240);
            nmeaGPEnable.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 244);
            ElevNavMask.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 246);
            elevationTrkMask.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 248);
            MinAlt.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 250);
            MaxSpd.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 252);
            ioPinSWfunctions.ToNative(native_item);
            
            // The array call covers the whole 28-byte span. The next write, at 282, must stay 14 ×
            // 2 bytes past 254.
            native_item = new IntPtr((byte*)native.ToPointer() + 254);
            ioPinConfig.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 282);
            maxAlt.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 284);
            DataLoggerDistThresh.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 286);
            DataLoggerSpeedThresh.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 288);
            DataLoggerStorageInterval.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 290);
            MsgWaitControl.ToNative(native_item);
            
            // The 32-bit item is written at 292, between 16-bit items that end at 291 and resume
            // at 296.
            native_item = new IntPtr((byte*)native.ToPointer() + 292);
            LocTechConstraint.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 296);
            io_delay_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 298);
            break_length_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 300);
            pause_length_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 302);
            sleep_length_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 304);
            ios_ack_nack_timeout.ToNative(native_item);
            
            // 308 follows the two bytes skipped after 304, and every item from here on is four
            // bytes wide.
            native_item = new IntPtr((byte*)native.ToPointer() + 308);
            waitStates.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 312);
            tcxoWarmupDelay.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 316);
            baudRate.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 320);
            i2cHostAddr.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 324);
            i2cMeAddr.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 328);
            cgeeDisableNumSecs.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 332);
            cgeeDisableNumSecsGlonass.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 336);
            host_wake_event_control.ToNative(native_item);
            
            native_item = new IntPtr((byte*)native.ToPointer() + 340);
            dbgUartBaudRate.ToNative(native_item);
            
            // The final write starts at 344, so a buffer smaller than 348 bytes cannot hold this
            // record.
            native_item = new IntPtr((byte*)native.ToPointer() + 344);
            maxEPELimit.ToNative(native_item);
        }

        /// <summary>
        /// The byte count a buffer passed to FromNative or ToNative must cover, including the bytes
        /// no child uses. It equals the last offset 344 plus the four bytes given to maxEPELimit.
        /// It has to be raised if a field is added after maxEPELimit.
        /// </summary>
        public override int GetNativeSize()
        {
            return 348;
        }

        /// <summary>
        /// Loads the children one after another from strings, all sharing the single index pointer.
        /// Whatever position a child leaves in *index is where the next child begins. The first
        /// child that returns false stops the load: children already loaded keep their new values,
        /// later ones keep their old ones, and *index stays where the failing child left it. True
        /// comes back only when all 84 children succeed. The order must match SaveToStringList
        /// exactly, because this method hands out the shared position strictly in declaration order
        /// and looks nothing up by name.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<String> strings, int *index)
        {
    		// index is a raw int pointer owned by the caller, which is why the method is declared
    		// unsafe even though it does no arithmetic on the pointer itself.
    		if (this.uartFlowCtrl.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.tcxoFreq.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.tcxoUnc.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.trkSmoothing.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.staticNav.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.drTimeout.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.revEESupport.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.fastTimeModeSupport.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.UserControlLowPower.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.startUpPowMode.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.advPowerModes.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.powCycleTime.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.lnaSetting.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.gpioLNADetectPin.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		// The four-entry array is loaded by one call, so how many strings it uses is decided
    		// inside ArrayType, not here.
    		if (this.drMemsI2CAddTable.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.ioProtocol.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		// The eleven message-rate entries are likewise loaded by a single array call.
    		if (this.ioRate.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.drFlashI2CAdd.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.spiFirstBit.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.spiMode.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.eeStorage.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.i2cClkRate.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.i2cMode.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.i2cAddType.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.ioPinConfigEn.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.hostPortSelect.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.drI2CRate.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.cgeeDisable.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.cgeeDisableGlonass.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.fiveHzNav.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.sgeeSupport.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.sgeeSupportGlonass.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.i2cEepromPart.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.DataLoggerRecType.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.DataLoggerMemMgmnt.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.VoltageControl.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.TempRecControl.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.AltSource.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.AltMode.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.CommandedNavMode.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.NavPowerMaskdBHz.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.Enable3SVLSQ.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.DGPSSelection.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.useSmoothMeas.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.Parity.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.Stop.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.PosModeEnable.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.host_wake_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.uart_max_preamble.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.uart_idle_byte_wakeup_delay.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.io_pin_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.on_off_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.enableDbgUart.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.enableWakeupOnHostTraffic.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.levelOnOffGracefullShutdown.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		// DOP_Mask loads as one composite child, in the same position it holds in
    		// SaveToStringList.
    		if (this.DOP_Mask.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.nmeaGPEnable.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.ElevNavMask.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.elevationTrkMask.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.MinAlt.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.MaxSpd.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.ioPinSWfunctions.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		// The fourteen 16-bit entries are one child here, just as in the native layout.
    		if (this.ioPinConfig.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.maxAlt.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.DataLoggerDistThresh.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.DataLoggerSpeedThresh.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.DataLoggerStorageInterval.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.MsgWaitControl.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.LocTechConstraint.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.io_delay_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.break_length_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.pause_length_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.sleep_length_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.ios_ack_nack_timeout.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.waitStates.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.tcxoWarmupDelay.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.baudRate.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.i2cHostAddr.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.i2cMeAddr.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.cgeeDisableNumSecs.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.cgeeDisableNumSecsGlonass.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.host_wake_event_control.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		if (this.dbgUartBaudRate.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
    		// The last child. Reaching the return below means every earlier call returned true.
    		if (this.maxEPELimit.LoadFromStringList(strings, index) == false)
			{
            	return false;
            }
            return true;
        }

        /// <summary>
        /// Passes the same list to each child in turn, in the order LoadFromStringList reads them
        /// back. Nothing here clears the list or records where this record's strings begin, so a
        /// later load must start with *index at that position. No failure is reported; each child
        /// call returns nothing.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            // The first child, matching the first call in LoadFromStringList.
            this.uartFlowCtrl.SaveToStringList(strings);
            this.tcxoFreq.SaveToStringList(strings);
            this.tcxoUnc.SaveToStringList(strings);
            this.trkSmoothing.SaveToStringList(strings);
            this.staticNav.SaveToStringList(strings);
            this.drTimeout.SaveToStringList(strings);
            this.revEESupport.SaveToStringList(strings);
            this.fastTimeModeSupport.SaveToStringList(strings);
            this.UserControlLowPower.SaveToStringList(strings);
            this.startUpPowMode.SaveToStringList(strings);
            this.advPowerModes.SaveToStringList(strings);
            this.powCycleTime.SaveToStringList(strings);
            this.lnaSetting.SaveToStringList(strings);
            this.gpioLNADetectPin.SaveToStringList(strings);
            // The array child saves all four of its entries through this one call.
            this.drMemsI2CAddTable.SaveToStringList(strings);
            this.ioProtocol.SaveToStringList(strings);
            this.ioRate.SaveToStringList(strings);
            this.drFlashI2CAdd.SaveToStringList(strings);
            this.spiFirstBit.SaveToStringList(strings);
            this.spiMode.SaveToStringList(strings);
            this.eeStorage.SaveToStringList(strings);
            this.i2cClkRate.SaveToStringList(strings);
            this.i2cMode.SaveToStringList(strings);
            this.i2cAddType.SaveToStringList(strings);
            this.ioPinConfigEn.SaveToStringList(strings);
            this.hostPortSelect.SaveToStringList(strings);
            this.drI2CRate.SaveToStringList(strings);
            this.cgeeDisable.SaveToStringList(strings);
            this.cgeeDisableGlonass.SaveToStringList(strings);
            this.fiveHzNav.SaveToStringList(strings);
            this.sgeeSupport.SaveToStringList(strings);
            this.sgeeSupportGlonass.SaveToStringList(strings);
            this.i2cEepromPart.SaveToStringList(strings);
            this.DataLoggerRecType.SaveToStringList(strings);
            this.DataLoggerMemMgmnt.SaveToStringList(strings);
            this.VoltageControl.SaveToStringList(strings);
            this.TempRecControl.SaveToStringList(strings);
            this.AltSource.SaveToStringList(strings);
            this.AltMode.SaveToStringList(strings);
            this.CommandedNavMode.SaveToStringList(strings);
            this.NavPowerMaskdBHz.SaveToStringList(strings);
            this.Enable3SVLSQ.SaveToStringList(strings);
            this.DGPSSelection.SaveToStringList(strings);
            this.useSmoothMeas.SaveToStringList(strings);
            this.Parity.SaveToStringList(strings);
            this.Stop.SaveToStringList(strings);
            this.PosModeEnable.SaveToStringList(strings);
            this.host_wake_control.SaveToStringList(strings);
            this.uart_max_preamble.SaveToStringList(strings);
            this.uart_idle_byte_wakeup_delay.SaveToStringList(strings);
            this.io_pin_control.SaveToStringList(strings);
            this.on_off_control.SaveToStringList(strings);
            this.enableDbgUart.SaveToStringList(strings);
            this.enableWakeupOnHostTraffic.SaveToStringList(strings);
            this.levelOnOffGracefullShutdown.SaveToStringList(strings);
            // The composite DOP_Mask saves its own members here, in the slot LoadFromStringList
            // expects.
            this.DOP_Mask.SaveToStringList(strings);
            this.nmeaGPEnable.SaveToStringList(strings);
            this.ElevNavMask.SaveToStringList(strings);
            this.elevationTrkMask.SaveToStringList(strings);
            this.MinAlt.SaveToStringList(strings);
            this.MaxSpd.SaveToStringList(strings);
            this.ioPinSWfunctions.SaveToStringList(strings);
            this.ioPinConfig.SaveToStringList(strings);
            this.maxAlt.SaveToStringList(strings);
            this.DataLoggerDistThresh.SaveToStringList(strings);
            this.DataLoggerSpeedThresh.SaveToStringList(strings);
            this.DataLoggerStorageInterval.SaveToStringList(strings);
            this.MsgWaitControl.SaveToStringList(strings);
            this.LocTechConstraint.SaveToStringList(strings);
            this.io_delay_control.SaveToStringList(strings);
            this.break_length_control.SaveToStringList(strings);
            this.pause_length_control.SaveToStringList(strings);
            this.sleep_length_control.SaveToStringList(strings);
            this.ios_ack_nack_timeout.SaveToStringList(strings);
            this.waitStates.SaveToStringList(strings);
            this.tcxoWarmupDelay.SaveToStringList(strings);
            this.baudRate.SaveToStringList(strings);
            this.i2cHostAddr.SaveToStringList(strings);
            this.i2cMeAddr.SaveToStringList(strings);
            this.cgeeDisableNumSecs.SaveToStringList(strings);
            this.cgeeDisableNumSecsGlonass.SaveToStringList(strings);
            this.host_wake_event_control.SaveToStringList(strings);
            this.dbgUartBaudRate.SaveToStringList(strings);
            // The last child. The load side also ends with maxEPELimit.
            this.maxEPELimit.SaveToStringList(strings);
        }

        /// <summary>
        /// Two responses are equal when every child compares equal. The children are checked in
        /// declaration order, stopping at the first mismatch. Each comparison goes to the child's
        /// own Equals, including the array and DOP_Mask children, so what counts as equal for a
        /// value is decided there.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // The cast uses as, so an object of another type yields null here instead of throwing.
            // An object of a type derived from this one passes the cast.
            tMIVOMEX_MSG_SSB_CCK_EXT2_POLL_RSP data = obj as tMIVOMEX_MSG_SSB_CCK_EXT2_POLL_RSP;
            // Covers both a null argument and an object of an unrelated type.
            if (data == null)
            {
                return false;
            }
            
            // Each child of this object is the receiver and the matching child of data is the
            // argument.
            if (this.uartFlowCtrl.Equals(data.uartFlowCtrl) == false)
            {
                return false;
            }
            if (this.tcxoFreq.Equals(data.tcxoFreq) == false)
            {
                return false;
            }
            if (this.tcxoUnc.Equals(data.tcxoUnc) == false)
            {
                return false;
            }
            if (this.trkSmoothing.Equals(data.trkSmoothing) == false)
            {
                return false;
            }
            if (this.staticNav.Equals(data.staticNav) == false)
            {
                return false;
            }
            if (this.drTimeout.Equals(data.drTimeout) == false)
            {
                return false;
            }
            if (this.revEESupport.Equals(data.revEESupport) == false)
            {
                return false;
            }
            if (this.fastTimeModeSupport.Equals(data.fastTimeModeSupport) == false)
            {
                return false;
            }
            if (this.UserControlLowPower.Equals(data.UserControlLowPower) == false)
            {
                return false;
            }
            if (this.startUpPowMode.Equals(data.startUpPowMode) == false)
            {
                return false;
            }
            if (this.advPowerModes.Equals(data.advPowerModes) == false)
            {
                return false;
            }
            if (this.powCycleTime.Equals(data.powCycleTime) == false)
            {
                return false;
            }
            if (this.lnaSetting.Equals(data.lnaSetting) == false)
            {
                return false;
            }
            if (this.gpioLNADetectPin.Equals(data.gpioLNADetectPin) == false)
            {
                return false;
            }
            // Compares the four-entry arrays as whole children; element handling lives in
            // ArrayType.
            if (this.drMemsI2CAddTable.Equals(data.drMemsI2CAddTable) == false)
            {
                return false;
            }
            if (this.ioProtocol.Equals(data.ioProtocol) == false)
            {
                return false;
            }
            if (this.ioRate.Equals(data.ioRate) == false)
            {
                return false;
            }
            if (this.drFlashI2CAdd.Equals(data.drFlashI2CAdd) == false)
            {
                return false;
            }
            if (this.spiFirstBit.Equals(data.spiFirstBit) == false)
            {
                return false;
            }
            if (this.spiMode.Equals(data.spiMode) == false)
            {
                return false;
            }
            if (this.eeStorage.Equals(data.eeStorage) == false)
            {
                return false;
            }
            if (this.i2cClkRate.Equals(data.i2cClkRate) == false)
            {
                return false;
            }
            if (this.i2cMode.Equals(data.i2cMode) == false)
            {
                return false;
            }
            if (this.i2cAddType.Equals(data.i2cAddType) == false)
            {
                return false;
            }
            if (this.ioPinConfigEn.Equals(data.ioPinConfigEn) == false)
            {
                return false;
            }
            if (this.hostPortSelect.Equals(data.hostPortSelect) == false)
            {
                return false;
            }
            if (this.drI2CRate.Equals(data.drI2CRate) == false)
            {
                return false;
            }
            if (this.cgeeDisable.Equals(data.cgeeDisable) == false)
            {
                return false;
            }
            if (this.cgeeDisableGlonass.Equals(data.cgeeDisableGlonass) == false)
            {
                return false;
            }
            if (this.fiveHzNav.Equals(data.fiveHzNav) == false)
            {
                return false;
            }
            if (this.sgeeSupport.Equals(data.sgeeSupport) == false)
            {
                return false;
            }
            if (this.sgeeSupportGlonass.Equals(data.sgeeSupportGlonass) == false)
            {
                return false;
            }
            if (this.i2cEepromPart.Equals(data.i2cEepromPart) == false)
            {
                return false;
            }
            if (this.DataLoggerRecType.Equals(data.DataLoggerRecType) == false)
            {
                return false;
            }
            if (this.DataLoggerMemMgmnt.Equals(data.DataLoggerMemMgmnt) == false)
            {
                return false;
            }
            if (this.VoltageControl.Equals(data.VoltageControl) == false)
            {
                return false;
            }
            if (this.TempRecControl.Equals(data.TempRecControl) == false)
            {
                return false;
            }
            if (this.AltSource.Equals(data.AltSource) == false)
            {
                return false;
            }
            if (this.AltMode.Equals(data.AltMode) == false)
            {
                return false;
            }
            if (this.CommandedNavMode.Equals(data.CommandedNavMode) == false)
            {
                return false;
            }
            if (this.NavPowerMaskdBHz.Equals(data.NavPowerMaskdBHz) == false)
            {
                return false;
            }
            if (this.Enable3SVLSQ.Equals(data.Enable3SVLSQ) == false)
            {
                return false;
            }
            if (this.DGPSSelection.Equals(data.DGPSSelection) == false)
            {
                return false;
            }
            if (this.useSmoothMeas.Equals(data.useSmoothMeas) == false)
            {
                return false;
            }
            if (this.Parity.Equals(data.Parity) == false)
            {
                return false;
            }
            if (this.Stop.Equals(data.Stop) == false)
            {
                return false;
            }
            if (this.PosModeEnable.Equals(data.PosModeEnable) == false)
            {
                return false;
            }
            if (this.host_wake_control.Equals(data.host_wake_control) == false)
            {
                return false;
            }
            if (this.uart_max_preamble.Equals(data.uart_max_preamble) == false)
            {
                return false;
            }
            if (this.uart_idle_byte_wakeup_delay.Equals(data.uart_idle_byte_wakeup_delay) == false)
            {
                return false;
            }
            if (this.io_pin_control.Equals(data.io_pin_control) == false)
            {
                return false;
            }
            if (this.on_off_control.Equals(data.on_off_control) == false)
            {
                return false;
            }
            if (this.enableDbgUart.Equals(data.enableDbgUart) == false)
            {
                return false;
            }
            if (this.enableWakeupOnHostTraffic.Equals(data.enableWakeupOnHostTraffic) == false)
            {
                return false;
            }
            if (this.levelOnOffGracefullShutdown.Equals(data.levelOnOffGracefullShutdown) == false)
            {
                return false;
            }
            // Compared as one child, so a difference in any of its own members counts as a
            // mismatch here.
            if (this.DOP_Mask.Equals(data.DOP_Mask) == false)
            {
                return false;
            }
            if (this.nmeaGPEnable.Equals(data.nmeaGPEnable) == false)
            {
                return false;
            }
            if (this.ElevNavMask.Equals(data.ElevNavMask) == false)
            {
                return false;
            }
            if (this.elevationTrkMask.Equals(data.elevationTrkMask) == false)
            {
                return false;
            }
            if (this.MinAlt.Equals(data.MinAlt) == false)
            {
                return false;
            }
            if (this.MaxSpd.Equals(data.MaxSpd) == false)
            {
                return false;
            }
            if (this.ioPinSWfunctions.Equals(data.ioPinSWfunctions) == false)
            {
                return false;
            }
            // The fourteen-entry array is compared as a whole, like the other arrays.
            if (this.ioPinConfig.Equals(data.ioPinConfig) == false)
            {
                return false;
            }
            if (this.maxAlt.Equals(data.maxAlt) == false)
            {
                return false;
            }
            if (this.DataLoggerDistThresh.Equals(data.DataLoggerDistThresh) == false)
            {
                return false;
            }
            if (this.DataLoggerSpeedThresh.Equals(data.DataLoggerSpeedThresh) == false)
            {
                return false;
            }
            if (this.DataLoggerStorageInterval.Equals(data.DataLoggerStorageInterval) == false)
            {
                return false;
            }
            if (this.MsgWaitControl.Equals(data.MsgWaitControl) == false)
            {
                return false;
            }
            if (this.LocTechConstraint.Equals(data.LocTechConstraint) == false)
            {
                return false;
            }
            if (this.io_delay_control.Equals(data.io_delay_control) == false)
            {
                return false;
            }
            if (this.break_length_control.Equals(data.break_length_control) == false)
            {
                return false;
            }
            if (this.pause_length_control.Equals(data.pause_length_control) == false)
            {
                return false;
            }
            if (this.sleep_length_control.Equals(data.sleep_length_control) == false)
            {
                return false;
            }
            if (this.ios_ack_nack_timeout.Equals(data.ios_ack_nack_timeout) == false)
            {
                return false;
            }
            if (this.waitStates.Equals(data.waitStates) == false)
            {
                return false;
            }
            if (this.tcxoWarmupDelay.Equals(data.tcxoWarmupDelay) == false)
            {
                return false;
            }
            if (this.baudRate.Equals(data.baudRate) == false)
            {
                return false;
            }
            if (this.i2cHostAddr.Equals(data.i2cHostAddr) == false)
            {
                return false;
            }
            if (this.i2cMeAddr.Equals(data.i2cMeAddr) == false)
            {
                return false;
            }
            if (this.cgeeDisableNumSecs.Equals(data.cgeeDisableNumSecs) == false)
            {
                return false;
            }
            if (this.cgeeDisableNumSecsGlonass.Equals(data.cgeeDisableNumSecsGlonass) == false)
            {
                return false;
            }
            if (this.host_wake_event_control.Equals(data.host_wake_event_control) == false)
            {
                return false;
            }
            if (this.dbgUartBaudRate.Equals(data.dbgUartBaudRate) == false)
            {
                return false;
            }
            if (this.maxEPELimit.Equals(data.maxEPELimit) == false)
            {
                return false;
            }
            
            // Reached only when all 84 comparisons held.
            return true;
        }

        /// <summary>
        /// Builds a new list on every call. The list holds references to the live child objects,
        /// not copies, in the same declaration order as the other members. Editing an item taken
        /// from the list changes this response. Adding to or removing from the list leaves the
        /// fields as they were.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // The list is local to this call, so repeated calls do not share or accumulate
            // entries.
            List<BaseDataItem> lst = new List<BaseDataItem>();
            lst.Add(this.uartFlowCtrl);
            lst.Add(this.tcxoFreq);
            lst.Add(this.tcxoUnc);
            lst.Add(this.trkSmoothing);
            lst.Add(this.staticNav);
            lst.Add(this.drTimeout);
            lst.Add(this.revEESupport);
            lst.Add(this.fastTimeModeSupport);
            lst.Add(this.UserControlLowPower);
            lst.Add(this.startUpPowMode);
            lst.Add(this.advPowerModes);
            lst.Add(this.powCycleTime);
            lst.Add(this.lnaSetting);
            lst.Add(this.gpioLNADetectPin);
            // Each array appears once, as a single entry, not as one entry per element.
            lst.Add(this.drMemsI2CAddTable);
            lst.Add(this.ioProtocol);
            lst.Add(this.ioRate);
            lst.Add(this.drFlashI2CAdd);
            lst.Add(this.spiFirstBit);
            lst.Add(this.spiMode);
            lst.Add(this.eeStorage);
            lst.Add(this.i2cClkRate);
            lst.Add(this.i2cMode);
            lst.Add(this.i2cAddType);
            lst.Add(this.ioPinConfigEn);
            lst.Add(this.hostPortSelect);
            lst.Add(this.drI2CRate);
            lst.Add(this.cgeeDisable);
            lst.Add(this.cgeeDisableGlonass);
            lst.Add(this.fiveHzNav);
            lst.Add(this.sgeeSupport);
            lst.Add(this.sgeeSupportGlonass);
            lst.Add(this.i2cEepromPart);
            lst.Add(this.DataLoggerRecType);
            lst.Add(this.DataLoggerMemMgmnt);
            lst.Add(this.VoltageControl);
            lst.Add(this.TempRecControl);
            lst.Add(this.AltSource);
            lst.Add(this.AltMode);
            lst.Add(this.CommandedNavMode);
            lst.Add(this.NavPowerMaskdBHz);
            lst.Add(this.Enable3SVLSQ);
            lst.Add(this.DGPSSelection);
            lst.Add(this.useSmoothMeas);
            lst.Add(this.Parity);
            lst.Add(this.Stop);
            lst.Add(this.PosModeEnable);
            lst.Add(this.host_wake_control);
            lst.Add(this.uart_max_preamble);
            lst.Add(this.uart_idle_byte_wakeup_delay);
            lst.Add(this.io_pin_control);
            lst.Add(this.on_off_control);
            lst.Add(this.enableDbgUart);
            lst.Add(this.enableWakeupOnHostTraffic);
            lst.Add(this.levelOnOffGracefullShutdown);
            // DOP_Mask is one entry even though it is itself a message with its own members.
            lst.Add(this.DOP_Mask);
            lst.Add(this.nmeaGPEnable);
            lst.Add(this.ElevNavMask);
            lst.Add(this.elevationTrkMask);
            lst.Add(this.MinAlt);
            lst.Add(this.MaxSpd);
            lst.Add(this.ioPinSWfunctions);
            lst.Add(this.ioPinConfig);
            lst.Add(this.maxAlt);
            lst.Add(this.DataLoggerDistThresh);
            lst.Add(this.DataLoggerSpeedThresh);
            lst.Add(this.DataLoggerStorageInterval);
            lst.Add(this.MsgWaitControl);
            lst.Add(this.LocTechConstraint);
            lst.Add(this.io_delay_control);
            lst.Add(this.break_length_control);
            lst.Add(this.pause_length_control);
            lst.Add(this.sleep_length_control);
            lst.Add(this.ios_ack_nack_timeout);
            lst.Add(this.waitStates);
            lst.Add(this.tcxoWarmupDelay);
            lst.Add(this.baudRate);
            lst.Add(this.i2cHostAddr);
            lst.Add(this.i2cMeAddr);
            lst.Add(this.cgeeDisableNumSecs);
            lst.Add(this.cgeeDisableNumSecsGlonass);
            lst.Add(this.host_wake_event_control);
            lst.Add(this.dbgUartBaudRate);
            lst.Add(this.maxEPELimit);
            // 84 entries, one per field.
            return lst;
        }
    
        /// <summary>
        /// Reads the children from stream in declaration order, each child taking its own part.
        /// After a failure the stream is wherever the failing child left it, and earlier children
        /// keep their new values. True comes back only when all 84 reads succeed. The native
        /// offsets play no part here: this method adds nothing for gaps such as bytes 226 and 227,
        /// and only the children decide how much each one reads.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
    		// The first read; it must match the first write in SaveToBinary.
    		if (this.uartFlowCtrl.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.tcxoFreq.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.tcxoUnc.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.trkSmoothing.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.staticNav.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.drTimeout.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.revEESupport.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.fastTimeModeSupport.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.UserControlLowPower.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.startUpPowMode.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.advPowerModes.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.powCycleTime.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.lnaSetting.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.gpioLNADetectPin.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		// The four-entry array reads all of its entries through this one call.
    		if (this.drMemsI2CAddTable.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.ioProtocol.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		// The eleven-entry array is read as one child.
    		if (this.ioRate.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.drFlashI2CAdd.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.spiFirstBit.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.spiMode.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.eeStorage.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.i2cClkRate.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.i2cMode.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.i2cAddType.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.ioPinConfigEn.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.hostPortSelect.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.drI2CRate.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.cgeeDisable.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.cgeeDisableGlonass.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.fiveHzNav.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.sgeeSupport.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.sgeeSupportGlonass.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.i2cEepromPart.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.DataLoggerRecType.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.DataLoggerMemMgmnt.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.VoltageControl.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.TempRecControl.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.AltSource.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.AltMode.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.CommandedNavMode.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.NavPowerMaskdBHz.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.Enable3SVLSQ.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.DGPSSelection.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.useSmoothMeas.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.Parity.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.Stop.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.PosModeEnable.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.host_wake_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.uart_max_preamble.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.uart_idle_byte_wakeup_delay.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.io_pin_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.on_off_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.enableDbgUart.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.enableWakeupOnHostTraffic.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.levelOnOffGracefullShutdown.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		// DOP_Mask reads its own members here as one child.
    		if (this.DOP_Mask.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.nmeaGPEnable.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.ElevNavMask.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.elevationTrkMask.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.MinAlt.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.MaxSpd.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.ioPinSWfunctions.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		// The fourteen-entry array is read in one call, before maxAlt.
    		if (this.ioPinConfig.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.maxAlt.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.DataLoggerDistThresh.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.DataLoggerSpeedThresh.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.DataLoggerStorageInterval.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.MsgWaitControl.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.LocTechConstraint.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.io_delay_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.break_length_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.pause_length_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.sleep_length_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.ios_ack_nack_timeout.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.waitStates.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.tcxoWarmupDelay.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.baudRate.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.i2cHostAddr.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.i2cMeAddr.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.cgeeDisableNumSecs.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.cgeeDisableNumSecsGlonass.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.host_wake_event_control.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		if (this.dbgUartBaudRate.LoadFromBinary(stream) == false)
			{
            	return false;
            }
    		// The last read. A failure here still leaves all 83 earlier children loaded.
    		if (this.maxEPELimit.LoadFromBinary(stream) == false)
			{
            	return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the children to stream in the same order LoadFromBinary reads them. This method
        /// adds no separator, count or length, so the data can be read back only by walking the
        /// same 84 children in the same order. Nothing here reports failure, since each child call
        /// returns nothing.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The first write, read back first by LoadFromBinary.
            this.uartFlowCtrl.SaveToBinary(stream);
            this.tcxoFreq.SaveToBinary(stream);
            this.tcxoUnc.SaveToBinary(stream);
            this.trkSmoothing.SaveToBinary(stream);
            this.staticNav.SaveToBinary(stream);
            this.drTimeout.SaveToBinary(stream);
            this.revEESupport.SaveToBinary(stream);
            this.fastTimeModeSupport.SaveToBinary(stream);
            this.UserControlLowPower.SaveToBinary(stream);
            this.startUpPowMode.SaveToBinary(stream);
            this.advPowerModes.SaveToBinary(stream);
            this.powCycleTime.SaveToBinary(stream);
            this.lnaSetting.SaveToBinary(stream);
            this.gpioLNADetectPin.SaveToBinary(stream);
            // The array writes its four entries through this single call.
            this.drMemsI2CAddTable.SaveToBinary(stream);
            this.ioProtocol.SaveToBinary(stream);
            // The eleven-entry array follows ioProtocol in the stream, as it does in the native
            // layout.
            this.ioRate.SaveToBinary(stream);
            this.drFlashI2CAdd.SaveToBinary(stream);
            this.spiFirstBit.SaveToBinary(stream);
            this.spiMode.SaveToBinary(stream);
            this.eeStorage.SaveToBinary(stream);
            this.i2cClkRate.SaveToBinary(stream);
            this.i2cMode.SaveToBinary(stream);
            this.i2cAddType.SaveToBinary(stream);
            this.ioPinConfigEn.SaveToBinary(stream);
            this.hostPortSelect.SaveToBinary(stream);
            this.drI2CRate.SaveToBinary(stream);
            this.cgeeDisable.SaveToBinary(stream);
            this.cgeeDisableGlonass.SaveToBinary(stream);
            this.fiveHzNav.SaveToBinary(stream);
            this.sgeeSupport.SaveToBinary(stream);
            this.sgeeSupportGlonass.SaveToBinary(stream);
            this.i2cEepromPart.SaveToBinary(stream);
            this.DataLoggerRecType.SaveToBinary(stream);
            this.DataLoggerMemMgmnt.SaveToBinary(stream);
            this.VoltageControl.SaveToBinary(stream);
            this.TempRecControl.SaveToBinary(stream);
            this.AltSource.SaveToBinary(stream);
            this.AltMode.SaveToBinary(stream);
            this.CommandedNavMode.SaveToBinary(stream);
            this.NavPowerMaskdBHz.SaveToBinary(stream);
            this.Enable3SVLSQ.SaveToBinary(stream);
            this.DGPSSelection.SaveToBinary(stream);
            this.useSmoothMeas.SaveToBinary(stream);
            this.Parity.SaveToBinary(stream);
            this.Stop.SaveToBinary(stream);
            this.PosModeEnable.SaveToBinary(stream);
            this.host_wake_control.SaveToBinary(stream);
            this.uart_max_preamble.SaveToBinary(stream);
            this.uart_idle_byte_wakeup_delay.SaveToBinary(stream);
            this.io_pin_control.SaveToBinary(stream);
            this.on_off_control.SaveToBinary(stream);
            this.enableDbgUart.SaveToBinary(stream);
            this.enableWakeupOnHostTraffic.SaveToBinary(stream);
            this.levelOnOffGracefullShutdown.SaveToBinary(stream);
            // DOP_Mask writes its own members at this point in the sequence.
            this.DOP_Mask.SaveToBinary(stream);
            this.nmeaGPEnable.SaveToBinary(stream);
            this.ElevNavMask.SaveToBinary(stream);
            this.elevationTrkMask.SaveToBinary(stream);
            this.MinAlt.SaveToBinary(stream);
            this.MaxSpd.SaveToBinary(stream);
            this.ioPinSWfunctions.SaveToBinary(stream);
            // The fourteen-entry array is written as one child before maxAlt.
            this.ioPinConfig.SaveToBinary(stream);
            this.maxAlt.SaveToBinary(stream);
            this.DataLoggerDistThresh.SaveToBinary(stream);
            this.DataLoggerSpeedThresh.SaveToBinary(stream);
            this.DataLoggerStorageInterval.SaveToBinary(stream);
            this.MsgWaitControl.SaveToBinary(stream);
            this.LocTechConstraint.SaveToBinary(stream);
            this.io_delay_control.SaveToBinary(stream);
            this.break_length_control.SaveToBinary(stream);
            this.pause_length_control.SaveToBinary(stream);
            this.sleep_length_control.SaveToBinary(stream);
            this.ios_ack_nack_timeout.SaveToBinary(stream);
            this.waitStates.SaveToBinary(stream);
            this.tcxoWarmupDelay.SaveToBinary(stream);
            this.baudRate.SaveToBinary(stream);
            this.i2cHostAddr.SaveToBinary(stream);
            this.i2cMeAddr.SaveToBinary(stream);
            this.cgeeDisableNumSecs.SaveToBinary(stream);
            this.cgeeDisableNumSecsGlonass.SaveToBinary(stream);
            this.host_wake_event_control.SaveToBinary(stream);
            this.dbgUartBaudRate.SaveToBinary(stream);
            // The last write, matching the final read in LoadFromBinary.
            this.maxEPELimit.SaveToBinary(stream);
        }
    }
}
