/*
 * The add-in's settings in the registry. setHKLM selects HKEY_LOCAL_MACHINE, where the installer
 * writes them; the add-in's own values are under SOFTWARE\EZAddins\EZStat and those of the other
 * EZ add-ins beside it.
 */
using Microsoft.Win32;

namespace EZStat
{
    internal static class RegistryUtils
    {
        private const string Root = @"SOFTWARE\EZAddins";
        private const string AppName = "EZStat";
        private static RegistryKey hive = Registry.CurrentUser;

        public static void setHKLM()
        {
            hive = Registry.LocalMachine;
        }

        /// <summary>The add-in's own value, or "" when it is missing.</summary>
        public static string ReadRegKey(string name)
        {
            return ReadRegKey(AppName, name) ?? "";
        }

        /// <summary>A value of SOFTWARE\EZAddins\app (the root itself when app is ""), or null when missing.</summary>
        public static string ReadRegKey(string app, string name)
        {
            using (RegistryKey key = hive.OpenSubKey(app == "" ? Root : Root + "\\" + app))
            {
                return key?.GetValue(name)?.ToString();
            }
        }

        public static void WriteRegKey(string name, string value)
        {
            using (RegistryKey key = hive.CreateSubKey(Root + "\\" + AppName))
            {
                key.SetValue(name, value);
            }
        }
    }
}
