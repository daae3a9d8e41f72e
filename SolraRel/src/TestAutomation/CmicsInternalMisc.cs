/*
 * Internal callback shapes taking a string or a bool, and configuration keys with -1 for an
 * unknown one.
 */
using System.Windows.Forms;


namespace SolraRel.TestAutomation
{
    internal delegate void SetTextCallback(string text);
    internal delegate void SetEnableCallback(bool state);

    internal enum e_configParams
    {
        E_PLAYBACK_FILES,
        E_LOG_DIR,
        E_HOST_DIR,
        E_HOST_APP_NAME,
        E_PATCH_NAME,
        E_CONFIG_UNKNOWN = -1
    }
}
