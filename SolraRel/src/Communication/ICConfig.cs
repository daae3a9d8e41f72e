
namespace SolraRel.Communication
{
    /// <summary>
    /// this event is raised when the Query I2C_DEV returns
    /// </summary>
    public delegate void ICConfigPollHandler(object ICConfig, System.EventArgs e);
}
