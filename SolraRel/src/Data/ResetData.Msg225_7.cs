/*
 * Builds reset statistics from message 225,7. Each statistic is turned into text and placed in a
 * 225,6 input record, which is then passed to the 225,6 builder.
 */
namespace SolraRel.Data
{
    partial class ResetData
    {
        /// <summary>
        /// Reads the statistics of message 225,7 and converts them as for 225,6. Throws when the
        /// message is not 225,7.
        /// </summary>
        public static ResetData CreateFromMessage225_7(Msg.BaseMessage message)
        {
            Msg.Message_225_7 msg = message as Msg.Message_225_7;
            // A null message also lands here.
            if (msg == null)
            {
                throw new WrongMessageError("Wrong message: " + message);
            }
            var stats = msg.Data.stats;
            InputDataMessage225_6 fields = new InputDataMessage225_6();
            fields.TTFFReset = stats.ttff_since_reset.ToString();
            fields.TTFFAided = stats.ttff_since_aiding.ToString();
            fields.TTFFFirstNav = stats.ttff_first_nav.ToString();
            fields.FreqErr = stats.freq_aiding_error.ToString();
            fields.FreqUncer = stats.freq_uncertainty.ToString();
            fields.TimeErr = stats.time_aiding_error.ToString();
            fields.TimeUncer = stats.time_uncertainty.ToString();
            // The aiding status has no matching 225,6 field, so it goes into Reserved1.
            fields.Reserved1 = stats.aiding_status.ToString();
            return CreateFromMessge225_6(fields);
        }
    }
}
