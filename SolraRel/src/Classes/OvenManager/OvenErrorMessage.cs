namespace SolraRel.Classes.OvenManager
{
    /// <summary>
    /// The message OvenInterface.Open returns when the oven connects.
    /// </summary>
    public static class OvenErrorMessage
    {
        public const string msgConnectSuccess = "Oven connected";
    }
}
