namespace SolraRel.Communication
{
    /// <summary>
    /// NMEA Framer state and status signalling.
    /// </summary>
    enum NMEAFrameState
    {
        /// <summary>
        /// Members take the values 0 to 7 in declaration order, and reordering them changes those
        /// values.
        /// </summary>
        FRAME_STATE_INIT,           // init state.
        FRAME_STATE_GOT_HEADER,     // got a Start of Frame marker '$PSRF'.
        FRAME_STATE_START_BODY,     // ready to get message body, of variable length and non-printable content.
        FRAME_STATE_GOT_BODY,       // got Message ID
        FRAME_STATE_GOT_CRC1,       // got body of variable length
        FRAME_STATE_GOT_CRC2,       // got second CRC byte (for 16 bit generator).
        FRAME_STATE_GOT_FOOTER_0,   // got '\r' character as Frame terminator.
        FRAME_STATE_COMPLETE        // got '\n' character as Frame terminator.
    }

    /// <summary>
    /// NMEA Framer status signalling.
    /// </summary>
    enum NMEAFrameStatus
    {
        /// <summary>
        /// FRAME_STATUS_START is 0, so an unset status field reads as START.
        /// </summary>
        FRAME_STATUS_START,         // start processing next byte in collection of bytes.
        FRAME_STATUS_INPROGRESS,    // current byte was processed ok. Waiting for next.
        FRAME_STATUS_ABORTED,       // unexpected state, Abort the frame collection.
        FRAME_STATUS_COMPLETED      // we have a complete frame.
    }
}
