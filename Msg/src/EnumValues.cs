/*
 * Gives names to the integer codes of the device's selection settings, one enum per setting, with
 * every member's code written out. Nothing here ties an enum to the data item it names, so code
 * converts between the two with a cast. The explicit values keep each code fixed whatever the
 * order of the members.
 */
namespace Msg
{
    // Members of the enum items, as each tUSER_/tUSR_ file lists them in its comment and GetAllowedValues.

    public enum tUSER_ENABLE_VALUES
    {
        /// <summary>
        /// USR_ENABLE comes first but is 1, so default(tUSER_ENABLE_VALUES) and a zeroed field both
        /// give USR_DISABLE.
        /// </summary>
        USR_ENABLE = 1,
        USR_DISABLE = 0
    }

    public enum tUSER_PARITY_VALUES
    {
        USR_PARITY_OFF = 0,
        /// <summary>
        /// No member has code 1, so (tUSER_PARITY_VALUES)1 has no name and Enum.IsDefined returns
        /// false for it.
        /// </summary>
        USR_PARITY_ODD = 2,
        USR_PARITY_EVEN = 3,
        USR_PARITY_MARK = 4
    }

    public enum tUSER_STOPBIT_VALUES
    {
        USR_STOPBIT1 = 0,
        USR_STOPBIT1_5 = 1,
        USR_STOPBIT2 = 2
    }

    public enum tUSR_ADDRESS_TYPE_VALUES
    {
        USR_7BIT = 0,
        USR_10BIT = 1,
        USR_GENERALCALL = 2
    }

    public enum tUSR_AltHoldModes_VALUES
    {
        /// <summary>
        /// USR_ALT_MODE_AUTO is 0, so a zeroed value reads as this member.
        /// </summary>
        USR_ALT_MODE_AUTO = 0,
        USR_ALT_MODE_ALWAYS_ON = 1,
        USR_ALT_MODE_ALWAYS_OFF = 2,
        USR_ALT_MODE_AUTO_WITHOUT_CLOCK = 3
    }

    public enum tUSR_DGPSModes_VALUES
    {
        USR_DGPS_MODE_AUTO = 0,
        USR_DGPS_MODE_SBAS = 1,
        USR_DGPS_MODE_RTCM = 2,
        USR_DGPS_MODE_NONE = 3
    }

    public enum tUSR_DL_RECORD_TYPE_VALUES
    {
        /// <summary>
        /// Each member's trailing digit equals its code, 0 through 6.
        /// </summary>
        USR_DATA_LOG_REC_TYPE_0 = 0,
        USR_DATA_LOG_REC_TYPE_1 = 1,
        USR_DATA_LOG_REC_TYPE_2 = 2,
        USR_DATA_LOG_REC_TYPE_3 = 3,
        USR_DATA_LOG_REC_TYPE_4 = 4,
        USR_DATA_LOG_REC_TYPE_5 = 5,
        USR_DATA_LOG_REC_TYPE_6 = 6
    }

    public enum tUSR_HOST_PORT_VALUES
    {
        USR_I2C = 0,
        /// <summary>
        /// The codes count positions, not the numbers in the names: USR_UART3 is 1 and USR_UART6 is
        /// 4.
        /// </summary>
        USR_UART3 = 1,
        USR_UART4 = 2,
        USR_UART5 = 3,
        USR_UART6 = 4
    }

    public enum tUSR_I2CEEPROM_SELECT_VALUES
    {
        USR_I2CEEPROM_NONE = 0,
        USR_I2CEEPROM_ACCELERATION = 1,
        USR_I2CEEPROM_TEMPERATURE = 2,
        USR_I2CEEPROM_PRESSURE = 3,
        USR_I2CEEPROM_ALTITUDE = 4,
        USR_I2CEEPROM_OBSERVATION = 5
    }

    public enum tUSR_I2C_CLOCK_RATE_VALUES
    {
        USR_100KBPS = 0,
        /// <summary>
        /// The codes are positions, not rates: USR_400KBPS is 1.
        /// </summary>
        USR_400KBPS = 1,
        USR_3400KBPS = 2
    }

    public enum tUSR_I2C_MODE_VALUES
    {
        USR_SLAVE = 0,
        USR_MASTER_REG_RW = 1,
        USR_MASTER_PASS = 2
    }

    public enum tUSR_I2C_SENS_SPEED_VALUES
    {
        USR_SENS_I2C_SPEED_LOW = 0,
        USR_SENS_I2C_SPEED_MED = 1,
        USR_SENS_I2C_SPEED_HIGH = 2,
        USR_SENS_I2C_SPEED_OSP_APPEND_ADDRESS = 3,
        USR_SENS_I2C_SPEED_OSP_NO_APPEND_ADDRESS = 4,
        USR_SENS_I2C_SPEED_NMEA = 5
    }

    public enum tUSR_IO_PROTOCOL_VALUES
    {
        USR_NO = 0,
        USR_OSP = 1,
        USR_UBX = 2,
        USR_NMEA = 3
    }

    public enum tUSR_MEM_MGMNT_TYPE_VALUES
    {
        USR_DL_CIRC_BUFFER = 0,
        USR_DL_MEM_OVERWRITE = 1,
        USR_DL_MEM_ONCE = 2
    }

    public enum tUSR_MESSAGE_RATE_VALUES
    {
        USR_DISABLED = 0,
        USR_RATE_1_HZ = 1,
        USR_RATE_2_HZ = 2,
        /// <summary>
        /// USR_RATE_5_HZ is 3 and USR_RATE_10_HZ is 4, so a rate can't be read off the code.
        /// </summary>
        USR_RATE_5_HZ = 3,
        USR_RATE_10_HZ = 4
    }

    public enum tUSR_POWER_CYCLE_TIME_VALUES
    {
        USR_TP_1SEC = 0,
        USR_TP_2SEC = 1,
        USR_TP_3SEC = 2,
        USR_TP_4SEC = 3,
        USR_TP_5SEC = 4,
        USR_TP_6SEC = 5,
        USR_TP_7SEC = 6,
        USR_TP_8SEC = 7,
        USR_TP_9SEC = 8,
        USR_TP_10SEC = 9,
        /// <summary>
        /// From here the steps widen: USR_TP_20SEC is 10 and USR_TP_300SEC is 16, so the code is
        /// not a count of seconds.
        /// </summary>
        USR_TP_20SEC = 10,
        USR_TP_30SEC = 11,
        USR_TP_40SEC = 12,
        USR_TP_50SEC = 13,
        USR_TP_100SEC = 14,
        USR_TP_200SEC = 15,
        USR_TP_300SEC = 16
    }

    public enum tUSR_POWER_MODE_VALUES
    {
        USR_FULL_POWER = 0,
        USR_BACKUP = 1,
        USR_STANDBY = 2,
        USR_HIBERNATE = 3,
        USR_IDLE = 4
    }

    public enum tUSR_STORAGE_VALUES
    {
        USR_HOST = 0,
        USR_INTERNAL_FLASH = 1,
        USR_INTERNAL_SRAM = 2,
        USR_EXTERNAL_FLASH = 3,
        USR_SD = 4
    }

    public enum tUSR_VOLTAGE_SELECT_VALUES
    {
        USR_VOLTAGE_1_2V_SELECT = 0,
        /// <summary>
        /// USR_VOLTAGE_2_5V_SELECT is 3; the code gives the member's place in the list, not the
        /// voltage.
        /// </summary>
        USR_VOLTAGE_1_5V_SELECT = 1,
        USR_VOLTAGE_1_8V_SELECT = 2,
        USR_VOLTAGE_2_5V_SELECT = 3,
        USR_VOLTAGE_2_8V_SELECT = 4
    }
}
