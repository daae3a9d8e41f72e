namespace Calvalin.MBM
{
    /// <summary>
    /// The radio access technology the modem is kept on; AUTO lets it choose.
    /// </summary>
    public enum RadioMode
    {
        AUTO,
        GSM,
        WCDMA
    }
}
