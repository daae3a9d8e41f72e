
/*
 * Codes for received response events, written partly in hex: 0x4 is 4 and 0xF is 15.
 */
namespace SolraRel.Utilities
{
    public enum _rxEventType
    {
        response_PeekPoke = 0x4,
        response_PollNavParams = 19,
        response_PollSwVersion = 0xF,
        response_SetSerialBitRate = 134,
        response_ChangeProtocol = 135,
        response_PMPrompt = 144,
        response_PMAck = 145,
        response_recvSSB = 255
    }
}
