
/*
 * Response format codes; Fallback_Pos is set apart at 255.
 */
namespace SolraRel.Data
{
        public enum WiFiAssistanceResponseFormat
    {
        Boundary = 0,
        AP_List = 1,
        Fallback_Pos = 255,
    }
}
