/*
 * Reads and writes the interface language as the Language value of a per-user registry key.
 * Reading falls back to pt-BR when the key or the value is missing; writing creates the key if
 * needed and stores the value as given.
 */
namespace HomeAlarm.Utils
{
    using Microsoft.Win32;

    internal class SettingsManager
    {
        public static string Language
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Home Alarm ZALLELOR"))
                {
                    if (key == null)
                    {
                        return "pt-BR";
                    }
                    object language = key.GetValue("Language");
                    return ((language != null) ? language.ToString() : "pt-BR");
                }
            }
            set
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Home Alarm ZALLELOR");
                key.SetValue("Language", value);
                key.Close();
            }
        }
    }
}
