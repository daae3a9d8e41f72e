// Stand-in for AardvarkI2CClassLibrary, the .NET wrapper of the Total Phase Aardvark I2C/SPI host
// adapter API (aardvark.dll and its USB driver), which cannot be had here. Only the calls SolraRel
// makes (CommunicationManager.SetupAndOpenClose/.I2cSpiTcpIp/.UartQxdm/.ProtocolAndBaud,
// CommMgrClass.HostAppAardvark, frmCommSettingMKTG) are
// declared. It behaves as the library does on a machine with no adapter plugged in: device search
// finds none, opening a port fails with AA_UNABLE_TO_OPEN, and every call on a handle that was
// never opened returns AA_INVALID_HANDLE.
using System;

namespace AardvarkI2CClassLibrary
{
    /// <summary>Return codes of the adapter calls (negative) and of aa_async_poll (zero and up).</summary>
    public enum AardvarkStatus
    {
        AA_OK = 0,
        AA_UNABLE_TO_LOAD_LIBRARY = -1,
        AA_UNABLE_TO_LOAD_DRIVER = -2,
        AA_UNABLE_TO_LOAD_FUNCTION = -3,
        AA_INCOMPATIBLE_LIBRARY = -4,
        AA_INCOMPATIBLE_DEVICE = -5,
        AA_COMMUNICATION_ERROR = -6,
        AA_UNABLE_TO_OPEN = -7,
        AA_UNABLE_TO_CLOSE = -8,
        AA_INVALID_HANDLE = -9,
        AA_CONFIG_ERROR = -10,
        AA_I2C_NOT_AVAILABLE = -100,
        AA_I2C_NOT_ENABLED = -101,
        AA_I2C_READ_ERROR = -102,
        AA_I2C_WRITE_ERROR = -103,
        AA_I2C_SLAVE_BAD_CONFIG = -104,
        AA_I2C_SLAVE_READ_ERROR = -105,
        AA_I2C_SLAVE_TIMEOUT = -106,
        AA_I2C_DROPPED_EXCESS_BYTES = -107,
        AA_I2C_BUS_ALREADY_FREE = -108,
        AA_SPI_NOT_AVAILABLE = -200,
        AA_SPI_NOT_ENABLED = -201,
        AA_SPI_WRITE_ERROR = -202,
        AA_SPI_SLAVE_READ_ERROR = -203,
        AA_SPI_SLAVE_TIMEOUT = -204,
        AA_SPI_DROPPED_EXCESS_BYTES = -205,
        AA_ASYNC_NO_DATA = 0,
        AA_ASYNC_I2C_READ = 1,
        AA_ASYNC_I2C_WRITE = 2,
        AA_ASYNC_SPI = 4,
    }

    /// <summary>The aa_async_poll results under the name CommunicationManager.I2cSpiTcpIp uses.</summary>
    public enum AA_STATUS
    {
        AA_ASYNC_NO_DATA = AardvarkStatus.AA_ASYNC_NO_DATA,
        AA_ASYNC_I2C_READ = AardvarkStatus.AA_ASYNC_I2C_READ,
        AA_ASYNC_I2C_WRITE = AardvarkStatus.AA_ASYNC_I2C_WRITE,
        AA_ASYNC_SPI = AardvarkStatus.AA_ASYNC_SPI,
    }

    [Flags]
    public enum AardvarkI2cFlags
    {
        NONE = 0,
        AA_I2C_NO_FLAGS = 0,
    }

    public static class AardvarkApi
    {
        public enum aa_status_codes
        {
            AA_OK = AardvarkStatus.AA_OK,
        }

        public const int AA_CONFIG_SPI_I2C = 0x3;
        public const int AA_TARGET_POWER_BOTH = 0x03;
        public const int AA_I2C_PULLUP_BOTH = 0x03;

        /// <summary>Number of adapters found; their ports and ids fill the arrays. None here.</summary>
        public static int aa_find_devices_ext(int num_devices, short[] devices, int num_ids, int[] unique_ids)
        {
            return 0;
        }

        /// <summary>Opens the adapter on a port and returns its handle, or a negative status.</summary>
        public static int aa_open(int port_number)
        {
            // No adapter is attached, so every port fails to open as the library reports it.
            return (int)AardvarkStatus.AA_UNABLE_TO_OPEN;
        }

        public static int aa_close(int aardvark)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_configure(int aardvark, int config)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_target_power(int aardvark, int power_mask)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_pullup(int aardvark, int pullup_mask)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_bitrate(int aardvark, int bitrate_khz)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_slave_enable(int aardvark, int addr, int maxTxBytes, int maxRxBytes)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_spi_configure(int aardvark, int polarity, int phase, int bitorder)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_spi_bitrate(int aardvark, int bitrate_khz)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        /// <summary>Waits up to timeout ms for adapter data; the kind of data or a negative status.</summary>
        public static int aa_async_poll(int aardvark, int timeout)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_slave_read(int aardvark, ref byte addr, int num_bytes, byte[] data_in)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_slave_write_stats(int aardvark)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_read_ext(int aardvark, int slave_addr, AardvarkI2cFlags flags, int num_bytes, byte[] data_in, ref short num_read)
        {
            num_read = 0;
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_read_ext(int aardvark, int slave_addr, AardvarkI2cFlags flags, int num_bytes, byte[] data_in, ref ushort num_read)
        {
            num_read = 0;
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_write_ext(int aardvark, int slave_addr, AardvarkI2cFlags flags, int num_bytes, byte[] data_out, ref short num_written)
        {
            num_written = 0;
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_free_bus(int aardvark)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_i2c_bus_timeout(int aardvark, int timeout_ms)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        /// <summary>Full-duplex transfer: clocks data_out and fills data_in; the count or a negative status.</summary>
        public static int aa_spi_write(int aardvark, int out_num_bytes, byte[] data_out, int in_num_bytes, byte[] data_in)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        public static int aa_spi_slave_read(int aardvark, int num_bytes, byte[] data_in)
        {
            return (int)AardvarkStatus.AA_INVALID_HANDLE;
        }

        /// <summary>The library's text for a status code; null for a code it does not know.</summary>
        public static string aa_status_string(int status)
        {
            switch ((AardvarkStatus)status)
            {
                case AardvarkStatus.AA_OK: return "ok";
                case AardvarkStatus.AA_UNABLE_TO_LOAD_LIBRARY: return "unable to load library";
                case AardvarkStatus.AA_UNABLE_TO_LOAD_DRIVER: return "unable to load USB driver";
                case AardvarkStatus.AA_UNABLE_TO_LOAD_FUNCTION: return "unable to load binding function";
                case AardvarkStatus.AA_INCOMPATIBLE_LIBRARY: return "incompatible library version";
                case AardvarkStatus.AA_INCOMPATIBLE_DEVICE: return "incompatible device version";
                case AardvarkStatus.AA_COMMUNICATION_ERROR: return "communication error";
                case AardvarkStatus.AA_UNABLE_TO_OPEN: return "unable to open device";
                case AardvarkStatus.AA_UNABLE_TO_CLOSE: return "unable to close device";
                case AardvarkStatus.AA_INVALID_HANDLE: return "invalid device handle";
                case AardvarkStatus.AA_CONFIG_ERROR: return "configuration error";
                case AardvarkStatus.AA_I2C_NOT_AVAILABLE: return "i2c feature not available";
                case AardvarkStatus.AA_I2C_NOT_ENABLED: return "i2c not enabled";
                case AardvarkStatus.AA_I2C_READ_ERROR: return "i2c read error";
                case AardvarkStatus.AA_I2C_WRITE_ERROR: return "i2c write error";
                case AardvarkStatus.AA_I2C_SLAVE_BAD_CONFIG: return "i2c slave enable bad config";
                case AardvarkStatus.AA_I2C_SLAVE_READ_ERROR: return "i2c slave read error";
                case AardvarkStatus.AA_I2C_SLAVE_TIMEOUT: return "i2c slave timeout";
                case AardvarkStatus.AA_I2C_DROPPED_EXCESS_BYTES: return "i2c slave dropped excess bytes";
                case AardvarkStatus.AA_I2C_BUS_ALREADY_FREE: return "i2c bus already free";
                case AardvarkStatus.AA_SPI_NOT_AVAILABLE: return "spi feature not available";
                case AardvarkStatus.AA_SPI_NOT_ENABLED: return "spi not enabled";
                case AardvarkStatus.AA_SPI_WRITE_ERROR: return "spi write error";
                case AardvarkStatus.AA_SPI_SLAVE_READ_ERROR: return "spi slave read error";
                case AardvarkStatus.AA_SPI_SLAVE_TIMEOUT: return "spi slave timeout";
                case AardvarkStatus.AA_SPI_DROPPED_EXCESS_BYTES: return "spi slave dropped excess bytes";
            }
            return null;
        }
    }
}
