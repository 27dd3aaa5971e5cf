/*
 * Paths under the machine-wide application data folder, each ending in a backslash; clients use
 * their own subfolder, while configuration and users share one folder.
 */
namespace HomeAlarm.Utils
{
    using System;

    public static class Constants
    {
        public static string clientsPath = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PSTc\HomeAlarm\clients\");
        public static string configPath = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PSTc\HomeAlarm\");
        public static string usersPath = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PSTc\HomeAlarm\");
    }
}
