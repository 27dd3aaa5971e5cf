/*
 * Starts the Windows Forms application. It first sets the UI culture from the saved language
 * setting, using en-US if that fails, then runs MainForm.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
namespace HomeAlarm
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HomeAlarm.Utils.SettingsManager.Language);
            }
            catch
            {
                // This runs when the stored language name is not a valid culture or reading it
                // throws. Without it, the exception would end Main before any window opened.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
        
    }
}
