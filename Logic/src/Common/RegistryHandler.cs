/*
 * Reads settings from the local-machine hive, trying the native WMCore path first and the
 * Wow6432Node path second, and falls back to a logged default when neither read succeeds. It also
 * adds or removes the current user's Run entry and checks for .NET 3.5. An instance also serves as
 * a signal: the constructor sets a current-user flag value to 0 and starts NotifyChanged on a
 * worker thread, static TriggerEvent writes 1, and the thread then raises ShowGUI and writes 0
 * back. Dispose writes 2 to wake that thread, aborts it and deletes the key.
 */
using System;
using Microsoft.Win32;
using Logic.WinAPI;
using Calvalin.MBM;
using Calvalin.MBM.Debug;
using System.Threading;

namespace Logic.Common
{
    public class RegistryHandler
    {
        /// <summary>
        /// Current-user key holding the signal value; the constructor creates it and Dispose
        /// deletes it with all its values.
        /// </summary>
        const string REG_KEY = @"SOFTWARE\WirelessManagerGUI";
        /// <summary>
        /// Signal value under REG_KEY: 0 means idle, 1 is a show request written by TriggerEvent,
        /// and 2 is written by Dispose only to wake the watcher.
        /// </summary>
        const string REG_NAME = "Showgui";
        
        /// <summary>
        /// Per-user Run key; whether the value name tested in GetAutoStartSetting is present
        /// decides if autostart is on.
        /// </summary>
        const string REG_KEY_USER_AUTOSTART = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// First of the two local-machine locations every WMCore getter tries, in this order; the
        /// Wow6432Node path below is where 32-bit registrations appear on 64-bit Windows.
        /// </summary>
        const string REG_KEY_WMCORE_32BIT = @"SOFTWARE\WMCore\";
        const string REG_KEY_WMCORE_64BIT = @"SOFTWARE\Wow6432Node\WMCore\";

        const string REG_VALUE_SUPPORT_LINK = "SupportLink";
        const string REG_VALUE_SUPPORT_PHONE = "SupportPhone";
        const string REG_VALUE_SUPPORT_UPDATE_LINK = "SupportUpdateLink";
        const string REG_VALUE_NBR_OF_DIGITS_FOR_CONTACT_MATCH = "NbrOfDigitsForContactMatch";
        const string REG_VALUE_WMCORE_PATH = "WMCorePath";
        const string REG_VALUE_INSTALLED_WM_VERSION = "InstalledWMVersion";
        const string REG_VALUE_SMS_DEFAULT_MAX_LENGTH = "SMSDefaultMaxLength";
        const string REG_VALUE_DEFAULT_RAT = "RadioAlwaysOn";
        const string REG_VALUE_SMS_DEFAULT_DELIVERY_REPORT = "SMSStatusReport";
        const string REG_VALUE_APPLICATION_TITLE = "ApplicationTitle";
        const string REG_VALUE_HIDE_BAND_SELECTION = "HideBandSelection";
        const string REG_VALUE_GPS_AUTO_SENSING_ENABLE_DEFAULT = "GPSAutoSensingEnableDefault";
                
        public delegate void ShowGUIEventHandler();
        /// <summary>
        /// Raised from the watcher thread, not from the thread that created the handler, so UI
        /// subscribers must marshal to their own thread.
        /// </summary>
        public event ShowGUIEventHandler ShowGUI;

        private void OnShowGui()
        {
            if (ShowGUI != null)
                ShowGUI();
        }

        /// <summary>
        /// Handles used only by NotifyChanged: m_Key is the opened key being watched and m_Event
        /// the event the change notification signals; both are reassigned on every loop pass.
        /// </summary>
        IntPtr m_Key;
        IntPtr m_Event;
        Thread m_thread;
        /// <summary>
        /// Set true by the watcher thread when it starts; Dispose does nothing until then, and
        /// clearing it ends the loop after its current wait.
        /// </summary>
        bool m_isRunning;

        public RegistryHandler()
        {
            RegistryKey key = null;

            try
            {
                key = Registry.CurrentUser.CreateSubKey(REG_KEY);
            }
            catch (Exception e)
            {
                MbmDbg.Logg(Severity.WARNING, Block.REGISTRYHANDLER, "RegistryHandler.RegistryHandler", "Failed to create Registry Key: " + e.Message);
            }

            // If the key could not be created, no watcher is started, so ShowGUI is never raised
            // for this instance.
            if (key == null)
                return;

            // Stored as a DWORD so getValue's int cast succeeds; starting from 0 means only a
            // later write of 1 counts as a request.
            key.SetValue(REG_NAME, 0, RegistryValueKind.DWord);

            // The watch loop gets its own thread because it blocks indefinitely in
            // WaitForSingleObject.
            m_thread = new Thread(new ThreadStart(NotifyChanged));
            m_thread.Start();
        }

        public void Dispose()
        {
            if (m_isRunning)
            {
                // The flag is cleared before the write so the loop will not go around again;
                // writing 2 changes the watched key and completes the pending wait, and since 2 is
                // not 1 no ShowGUI is raised before the thread is aborted.
                m_isRunning = false;
                Registry.CurrentUser.OpenSubKey(REG_KEY, true).SetValue(REG_NAME, 2);
                m_thread.Abort();

                // After this, TriggerEvent finds no key, so its write fails and is only logged.
                Registry.CurrentUser.DeleteSubKeyTree(REG_KEY);
            }
        }

        public static bool GetHideBandSelection()
        {
            //Check Entire WMCore Key whether 32 bit and 64 bit
            //Check value HideBandSelection

            try
            {
                // The int cast throws when the key is missing (OpenSubKey gives null), when the
                // value is missing or when it is not a DWORD; each such failure falls through to
                // the next path. Any nonzero value, e.g. 2, means hidden.
                return ((int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_HIDE_BAND_SELECTION) != 0) ? true : false;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                // Reached only when the native-path read threw.
                return ((int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_HIDE_BAND_SELECTION) != 0) ? true : false;
            }
            catch
            {
                //Do nothing
            }

            // Both paths failed, so band selection stays visible.
            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "MbmDbg.GetHideBandSelection", "Failed to read Hide Band Selection Registry key: ");
            return false;
        }

        public static string GetWMCorePath()
        {
            // check Entire WMCore Key
            // 32bit: HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\WMCorePath
            // 64bit: HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\WMCore\WMCorePath
            try
            {
                // A missing value gives null and returns empty at once whenever the key exists,
                // without consulting the Wow6432Node path; only a missing key lets the second try
                // run.
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_WMCORE_PATH);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                // Do nothing
            }

            try
            {
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_WMCORE_PATH);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            // Callers cannot tell this fallback apart from an empty stored value.
            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "MbmDbg.MbmDbgDllPath", "Failed to read WMCore Registry key: ");
            return string.Empty;
        }

        public static void TriggerEvent()
        {
            try
            {
                // Writing 1 changes the watched key, which wakes a running NotifyChanged loop; if
                // the key is absent, OpenSubKey gives null and the failure is only logged.
                Registry.CurrentUser.OpenSubKey(REG_KEY, true).SetValue(REG_NAME, 1);
            }
            catch (Exception e)
            {
                MbmDbg.Logg(Severity.WARNING, Block.REGISTRYHANDLER, "RegistryHandler.TriggerEvent", "Failed to write to Registry: " + e.Message);
            }
        }
        
        public static int GetDefaultSMSMaxLength()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\SMSDefaultMaxLength
            try
            {
                // Unlike the string getters, a missing value here throws on the int cast and moves
                // on to the next path.
                return (int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_SMS_DEFAULT_MAX_LENGTH);
            }
            catch
            {
                //Do nothing
            }

            try
            {
                return (int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_SMS_DEFAULT_MAX_LENGTH);
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetDefaultSMSMaxLength", "Failed to read WMCore Registry key: ");
            // Fallback length when neither path holds a DWORD value.
            return 1;
        }

        public static bool GetDefaultIsSMSDeliveryReportEnabled()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\SMSStatusReport
            try
            {
                // Only exactly 1 enables delivery reports; 2 reads as false, unlike
                // GetHideBandSelection, which accepts any nonzero value.
                return ((int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_SMS_DEFAULT_DELIVERY_REPORT) == 1) ? true : false;
            }
            catch
            {
                //Do Nothing
            }

            try
            {
                return ((int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_SMS_DEFAULT_DELIVERY_REPORT) == 1) ? true : false;
            }
            catch
            {
                ;//Do nothing
            }
            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetDefaultIsSMSDeliveryReportEnabled", "Failed to read WMCore Registry key: ");
            return false;
        }

        public static RadioMode GetDefaultRadioAccessTecno()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\RadioAlwaysOn
            int val = 1;

            try
            {
                val = (int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_DEFAULT_RAT);
            }
            catch
            {
                //Do nothing
            }

            try
            {
                val = (int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_DEFAULT_RAT);
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetDefaultRadioAccessTecno", "Failed to read WMCore Registry key: ");
            RadioMode rat = RadioMode.AUTO;
            
            // Stored codes map as follows: 6 gives GSM, 5 gives WCDMA, and anything else, such as
            // 1 or 0, gives AUTO.
            if (val == 6)
            {
                rat = RadioMode.GSM;
            }
            else if (val == 5)
            {
                rat = RadioMode.WCDMA;
            }
            
            return rat;
        }

        public static int GetNbrOfDigitsForContactMatch()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\NbrOfDigitsForContactMatch
            try
            {
                // Int cast as in GetDefaultSMSMaxLength, so a missing value tries the next path.
                return (int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_NBR_OF_DIGITS_FOR_CONTACT_MATCH); ;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                return (int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_NBR_OF_DIGITS_FOR_CONTACT_MATCH); ;
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetNbrOfDigitsForContactMatch", "Failed to read WMCore Registry key: ");
            // Fallback count when neither path holds a DWORD.
            return 7;
        }

        public static string GetApplicationTitle()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\ApplicationTitle
            try
            {
                // Same pattern as GetWMCorePath: a null value gives empty, and only a missing key
                // falls through to the next path.
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_APPLICATION_TITLE);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_APPLICATION_TITLE);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetApplicationTitle", "Failed to read WMCore Registry key: ");
            return string.Empty;
        }

        public static string GetSupportUpdateLink()
        {
            //check Entire WMCore Key
            // 32bit: HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\SupportUpdateLink
            // 64bit: HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\WMCore\SupportUpdateLink
            try
            {
                // Same null-to-empty handling as the other string getters.
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_SUPPORT_UPDATE_LINK);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                // Do nothing
            }

            try
            {
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_SUPPORT_UPDATE_LINK);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetSupportUpdateLink", "Failed to read WMCore Registry key: ");
            return string.Empty;
        }

        public static string GetInstalledWMVersion()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\InstalledWMVersion
            try
            {
                // Returned as stored; no version parsing happens here.
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_INSTALLED_WM_VERSION);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_INSTALLED_WM_VERSION);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetInstalledWMVersion", "Failed to read WMCore Registry key: ");
            return string.Empty;
        }

        public static string GetSupportLink()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\SupportLink
            try
            {
                // Same null-to-empty handling as the other string getters.
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_SUPPORT_LINK);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_SUPPORT_LINK);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }
            // Logged as a warning rather than an error, as in GetSupportPhone.
            MbmDbg.Logg(Severity.WARNING, Block.REGISTRYHANDLER, "RegistryHandler.GetSupportLink", "Failed to read WMCore Registry key: ");
            return string.Empty;
        }

        public static string GetSupportPhone()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\SupportPhone
            try
            {
                // Same null-to-empty handling as the other string getters.
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_SUPPORT_PHONE);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                string val = (string)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_SUPPORT_PHONE);
                return (val == null) ? string.Empty : val;
            }
            catch
            {
                //Do nothing
            }
            MbmDbg.Logg(Severity.WARNING, Block.REGISTRYHANDLER, "RegistryHandler.GetSupportPhone", "Failed to read WMCore Registry key: ");
            return string.Empty;
        }

        public static bool GetAutoStartSetting()
        {
            //HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run\WirelessManager
            try
            {
                // OpenSubKey gives null when the Run key is absent, so GetValueNames throws, and
                // the method logs and returns false.
                string[] valueNames = Registry.CurrentUser.OpenSubKey(REG_KEY_USER_AUTOSTART).GetValueNames();
                bool autostart = false;
                foreach (string key in valueNames)
                {
                    // Ordinal, case-sensitive match on the value name only; the stored command
                    // line is not checked.
                    if (key.Equals("WirelessManager"))
                    {
                        autostart = true;
                        break;
                    }
                }

                return autostart;
            }
            catch (Exception e)
            {
                MbmDbg.Logg(Severity.WARNING, Block.REGISTRYHANDLER, "RegistryHandler.GetAutoStartSetting", "Failed to read CurrentUser Autostart Registry key: " + e.Message);
            }
            return false;
        }

        public static void SetAutoStartSetting(bool shouldAutostart)
        {
            //HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run\WirelessManager
            try
            {
                // Acting only when the current state differs avoids calling DeleteValue on a
                // missing value, which would throw.
                bool currentSetting = GetAutoStartSetting();

                if (shouldAutostart)
                {
                    if (currentSetting == false)
                    {
                        // The file name is appended directly, so ApplicationPath must already end
                        // with a directory separator.
                        string executableString = Common.GlobalProperties.ApplicationPath + "WirelessManager.exe";
                        // Opened writable; any failure here is caught and logged, and the setting
                        // stays as it was.
                        Registry.CurrentUser.OpenSubKey(REG_KEY_USER_AUTOSTART, true).SetValue("WirelessManager", executableString);
                    }
                }
                else
                {
                    if (currentSetting == true)
                    {
                        Registry.CurrentUser.OpenSubKey(REG_KEY_USER_AUTOSTART, true).DeleteValue("WirelessManager");
                    }
                }
            }
            catch (Exception e)
            {
                MbmDbg.Logg(Severity.WARNING, Block.REGISTRYHANDLER, "RegistryHandler.SetAutoStartSetting", "Failed to write to CurrentUser Autostart Registry key: " + e.Message);
            }
        }

        public static bool GetGPSAutoSensingEnableDefault()
        {
            //check Entire WMCore Key
            //HKEY_LOCAL_MACHINE\SOFTWARE\WMCore\GPSAutoSensingEnableDefault
            try
            {
                // Exactly 1 enables; any other DWORD gives false.
                return ((int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_32BIT).GetValue(REG_VALUE_GPS_AUTO_SENSING_ENABLE_DEFAULT) == 1) ? true : false;
            }
            catch
            {
                //Do nothing
            }

            try
            {
                return ((int)Registry.LocalMachine.OpenSubKey(REG_KEY_WMCORE_64BIT).GetValue(REG_VALUE_GPS_AUTO_SENSING_ENABLE_DEFAULT) == 1) ? true : false;
            }
            catch
            {
                //Do nothing
            }

            MbmDbg.Logg(Severity.ERROR, Block.REGISTRYHANDLER, "RegistryHandler.GetGPSAutoSensingEnableDefault", "Failed to read WMCore Registry key: ");
            return false;
        }

        public static bool HasDotNetThreeDotFive()
        {
            // ok becomes true through the NDP v3.5 entry with a service pack, or through the
            // client entry.
            bool ok = false;
            try
            {

                RegistryKey netFW = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
                if (netFW != null)
                {
                    string[] subKeyNames = netFW.GetSubKeyNames();
                    foreach (string name in subKeyNames)
                    {
                        if (name.Equals("v3.5"))
                        {
                            RegistryKey dotNet35 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5");
                            if (dotNet35 == null)
                                break;

                            // SP must be a DWORD. If it is missing, the cast throws, the catch
                            // logs it and the client check below never runs, so the result is
                            // false. SP 0 fails the test and SP 1 passes.
                            int ServicePack = (int)dotNet35.GetValue("SP");
                            if (ServicePack < 1)
                                break;

                            ok = true;
                            break;
                        }
                    }
                }
                // Runs whatever the first check found and can only turn ok on; a v3.5 subkey here
                // is enough, with no service pack test.
                RegistryKey clientFw = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\DotNetClient");
                if (clientFw != null)
                {
                    string[] clients = clientFw.GetSubKeyNames();
                    foreach (string name in clients)
                    {
                        if (name.Equals("v3.5"))
                        {
                            ok = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MbmDbg.Logg(Severity.ERROR, Block.UTILITIES, "RegistryHandler.HasDotNetThreeDotFive", "Failed to lookup .net version " + e.Message);
            }

            return ok;
        }

        int getValue()
        {
            // Read-only open; this throws if the key or value is gone, which ends the watcher
            // through its catch.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_KEY);
            return (int)key.GetValue(REG_NAME);
        }

        void resetValue()
        {
            // Called before the next notification is registered, so this write of 0 does not wake
            // the loop again.
            Registry.CurrentUser.OpenSubKey(REG_KEY, true).SetValue(REG_NAME, 0);
        }

        void NotifyChanged()
        {
            try
            {
                // Set here rather than in the constructor, so Dispose only tears down after the
                // thread has started.
                m_isRunning = true;

                while (m_isRunning)
                {
                    // Auto-reset, initially unsignaled event, created afresh each pass and closed
                    // at the end of it.
                    m_Event = Calls.CreateEvent(IntPtr.Zero, false, false, null);

                    // HKEY_CURRENT_USER is 0x80000001; the unchecked int cast keeps that bit
                    // pattern, and the IntPtr(int) constructor sign-extends it on 64-bit, matching
                    // the predefined handle.
                    Calls.RegOpenKey(new IntPtr(unchecked((int)Define.HKEY_CURRENT_USER)), REG_KEY, out m_Key);
                    // A registry change notification fires only once, so it is armed again on
                    // every pass. Async true makes it signal m_Event instead of blocking here, and
                    // filter 4 reacts to value writes, subtree included.
                    Calls.RegNotifyChangeKeyValue(m_Key, true, (int)Define.REG_NOTIFY_CHANGE_LAST_SET, m_Event, true);

                    // Blocks until a value under the key is written by TriggerEvent, by Dispose or
                    // by anything else.
                    Calls.WaitForSingleObject(m_Event, Define.INFINITE);
                    int code = getValue();
                    // Only 1 is a show request; 0, 2 and any other write just loop back to wait.
                    if (code == 1)
                    {
                        OnShowGui();
                        resetValue();
                    }
                    Calls.CloseHandle(m_Event);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as getValue after the key was deleted, is logged and rethrown
                // on this worker thread.
                MbmDbg.LogException(e, Block.REGISTRYHANDLER, "RegistryHandler.RegistryHandler", "Crash");

                throw e;
            }
        }
    }
}
