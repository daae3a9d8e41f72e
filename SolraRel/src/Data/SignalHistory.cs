namespace SolraRel.Communication
{
    /// <summary>
    /// One snapshot of the per-channel C/N0 for the signal history views: CHAN_MEAS_CNO[channel]
    /// holds the 10 C/N0 measurements of that channel (message 4 gives ten per channel).
    /// </summary>
    public class SignalHistory
    {
        public const int NUM_MEAS = 10;

        public int[][] CHAN_MEAS_CNO;

        public SignalHistory(int numChannels)
        {
            CHAN_MEAS_CNO = new int[numChannels][];
            for (int i = 0; i < numChannels; i++)
            {
                CHAN_MEAS_CNO[i] = new int[NUM_MEAS];
            }
        }
    }

    /// <summary>
    /// One snapshot of the C/N0 of every channel of message 67,16: one value per channel.
    /// </summary>
    public class SignalHistoryAll
    {
        public int[] CHAN_MEAS_CNO;

        public SignalHistoryAll(int numChannels)
        {
            CHAN_MEAS_CNO = new int[numChannels];
        }
    }
}
