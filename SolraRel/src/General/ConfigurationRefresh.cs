using System.Configuration;
using System.Reflection;

namespace SolraRel.General
{
    /// <summary>
    /// ConfigurationManager.RefreshSection makes the next read of a section come from the file.
    /// Mono's configuration system keeps the configuration it has loaded whatever RefreshSection
    /// asks, so there the loaded configuration is dropped and read again on the next use.
    /// </summary>
    internal static class ConfigurationRefresh
    {
        public static void RefreshSection(string sectionName)
        {
            ConfigurationManager.RefreshSection(sectionName);
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object system = configSystem == null ? null : configSystem.GetValue(null);
            FieldInfo loaded = system == null ? null : system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance);
            if (loaded != null && loaded.FieldType == typeof(System.Configuration.Configuration))
            {
                loaded.SetValue(system, null);
            }
        }
    }
}
