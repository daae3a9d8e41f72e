namespace SolraRel.Communication
{
    /// <summary>
    /// States of the binary (A0 A2 ... B0 B3) frame collector, in the order a frame is read, so a
    /// lower value than the previous state means the frame was restarted.
    /// </summary>
    enum FrameState
    {
        FRAME_STATE_INIT,           // init state.
        FRAME_STATE_GOT_HEADER_0,   // got first Start of Frame byte 0xA0.
        FRAME_STATE_GOT_HEADER_1,   // got second Start of Frame byte 0xA2.
        FRAME_STATE_GOT_LEN1,       // got high byte of the payload length.
        FRAME_STATE_GOT_LEN2,       // got low byte of the payload length.
        FRAME_STATE_GOT_BODY,       // got the whole payload.
        FRAME_STATE_GOT_CRC1,       // got first checksum byte.
        FRAME_STATE_GOT_CRC2,       // got second checksum byte.
        FRAME_STATE_GOT_FOOTER_0,   // got first End of Frame byte 0xB0.
        FRAME_STATE_COMPLETE        // got second End of Frame byte 0xB3.
    }

    enum FrameStatus
    {
        FRAME_STATUS_START,         // start processing next byte in collection of bytes.
        FRAME_STATUS_INPROGRESS,    // current byte was processed ok. Waiting for next.
        FRAME_STATUS_ABORTED,       // unexpected state, Abort the frame collection.
        FRAME_STATUS_COMPLETED      // we have a complete frame.
    }
}
