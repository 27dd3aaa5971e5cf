namespace HomeAlarm.Files
{
    using System;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using System.IO;
    using HomeAlarm.Data.Elements;
    using HomeAlarm.Data.Managers;
    using HomeAlarm.Data.Templates;
    using HomeAlarm.Protocol.Messages;
    using HomeAlarm.Utils;
    using HomeAlarm.Properties;

    class CryptographLocalFiles
    {
        public static string oldClientsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\PST\HomeAlarm\clients\";

        /// <summary>
        /// Each .zallelor client is loaded and saved again through Client, then the source is
        /// renamed to .bak so it is not picked up on the next run.
        /// </summary>
        public static void CryptographAndMove() {

            // varre todos os clientes
            string[] files = Directory.GetFiles(oldClientsPath);
            for (int i = 0; i < files.Length; i++ )
            {
                string filePath = files[i];
                // se o arquivo não for .zallelor ignora
                if (Path.GetExtension(filePath) == ".zallelor") {
                    // carrega o cliente
                    Client c = new Client();
                    // Load is called with false, and the Save that follows writes the client
                    // again.
                    c.Load(filePath, false);
                    c.Save();

                    // move o arquivo antigo - caso aconteça algum problema
                    if (File.Exists(filePath + ".bak"))
                        File.Delete(filePath + ".bak");

                    // Any older .bak is deleted first because File.Move fails when the target
                    // exists.
                    File.Move(filePath, filePath + ".bak");
                }
            }
        }
    }
}
