/*
 * Holds types shared with native code: a time of day packed into three bytes, and result codes
 * where 0 to 7 are flow outcomes such as OK, SKIP or WAIT and -1 to -63 name specific conditions,
 * mostly errors.
 */
using System.Runtime.InteropServices; // Needed for DLL import.


namespace SolraRel.TestAutomation
{
    /// <summary>
    /// Sequential layout with Pack = 1 marshals this as exactly 3 bytes, hours then minutes then
    /// seconds, with no padding; adding or reordering fields changes that layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CPBK_Time_Config
    {
        /// <summary>
        /// Each part is a byte, so values run 0 to 255; nothing here limits hours to 23 or minutes
        /// and seconds to 59.
        /// </summary>
        public byte u8Hours;
        public byte u8Minutes;
        public byte u8Seconds;
    }

    /// <summary>
    /// Values are set explicitly, so they cast to and from the int codes the callbacks return, and
    /// a test such as code &gt;= 0 separates the eight non-negative codes from the negative ones.
    /// </summary>
    public enum e_errorCodes
    {
        /// <summary>
        /// FALSE is 0, which is also default(e_errorCodes), so an unset field reads as FALSE rather
        /// than OK.
        /// </summary>
        E_GENERIC__FALSE = 0,
        E_GENERIC__OK = 1,
        E_GENERIC__SKIP = 2,
        E_GENERIC__STOP = 3,
        E_GENERIC__CONTINUE = 4,
        E_GENERIC__END = 5,
        E_GENERIC__WAIT = 6,
        /// <summary>
        /// Positive like the flow codes, so a sign test treats a filled disk as not an error.
        /// </summary>
        E_GENERIC_DISK_FILLED = 7,
        /// <summary>
        /// Negative codes start here at -1 and fall by one per member to -63, with no number
        /// reused.
        /// </summary>
        E_GENERIC__FAIL = -1,
        E_GENERIC__ALREADY_EXISTS = -2,
        E_GENERIC__BAD_COPY_FLAG = -3,
        E_GENERIC__NOT_IMPLEMENTED = -4,
        E_GENERIC__NOT_FOUND = -5,
        E_GENERIC__NULL_POINTER = -6,
        E_GENERIC__NOT_ENOUGH_MEMORY = -7,
        E_GENERIC__BAD_ARGUMENTS = -8,
        E_GENERIC__DEVICE_UNAVAILABLE = -9,
        E_GENERIC__ILLEGAL_OPERATION = -10,
        E_GENERIC__OPERATION_FAILED = -11,
        E_GENERIC__FILE_NOT_FOUND = -12,
        E_GENERIC__NOT_INITIALIZED = -13,
        E_GENERIC__INITIALIZATION_FAILED = -14,
        E_GENERIC__ALREADY_CLOSED = -15,
        E_GENERIC__UCS_TO_MBCS_FAILED = -16,
        E_GENERIC__MBCS_TO_UCS_FAILED = -17,
        E_GENERIC__COULD_NOT_CREATE_TEMP_FILE = -18,
        E_GENERIC__FILE_READ_ERROR = -19,
        E_GENERIC__ACCESS_DENIED = -20,
        E_GENERIC__ACCESS_ERROR = -21,
        E_GENERIC__PERMISSION_DENIED = -22,
        E_GENERIC__NO_PARENT = -23,
        E_GENERIC__COULD_NOT_ADD_TO_CACHE = -24,
        E_GENERIC__NOT_CACHED = -25,
        E_GENERIC__FILE_WRITE_ERRROR = -26,
        E_GENERIC__SIZE_EXCEEDED = -27,
        E_GENERIC__LP_DISCONNECTION = -28,
        E_GENERIC__INVALID_STATE = -29,
        E_GENERIC__ALREADY_INITIALIZED = -30,
        E_GENERIC__BAD_DATA_DESC = -31,
        E_GENERIC__END_OF_DATA = -32,
        E_GENERIC__ILLEGAL_VALUE = -33,
        E_GENERIC__NOT_SUPPORTED = -34,
        E_GENERIC__IN_USE = -35,
        E_GENERIC__NOT_IN_USE = -36,
        E_GENERIC__ALREADY_STARTED = -37,
        E_GENERIC__STACK_INITIALIZATION_FAILED = -38,
        E_GENERIC__REQD_INFO_MISSING = -39,
        E_GENERIC__SIZE_MISMATCH = -40,
        E_GENERIC__PARSING_ERROR = -41,
        E_GENERIC__RANGE_END = -42,
        E_GENERIC__CONNECTED = -43,
        E_GENERIC__NOT_CONNECTED = -44,
        E_GENERIC__NO_DATA = -45,
        E_GENERIC__BUFFER_FULL = -46,
        E_GENERIC__RESOURCE_CREATION_FAILED = -47,
        E_GENERIC__ACCESS_REJECTED = -48,
        E_GENERIC__BAD_FORMAT = -49,
        E_GENERIC__SEEK_ERROR = -50,
        E_GENERIC__CONNECTION_FAILED = -51,
        E_GENERIC__ABORTED = -52,
        E_GENERIC__CANCELLED = -53,
        E_GENERIC__DISCONNECTED = -54,
        E_GENERIC__READ_ERROR = -55,
        E_GENERIC__WRITE_ERROR = -56,
        E_GENERIC__DISCONNECTION_FAILED = -57,
        E_GENERIC__TIMED_OUT = -58,
        E_GENERIC__INTERNAL_ERROR = -59,
        E_GENERIC__TOO_MANY_VALUES = -60,
        E_GENERIC__LOCAL_DISCONNECTION = -61,
        E_GENERIC__REMOTE_DISCONNECTION = -62,
        E_GENERIC__INCORRECT_PARAMETERS = -63
    }
}
