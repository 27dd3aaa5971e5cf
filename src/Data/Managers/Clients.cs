/*
 * Keeps the list of saved clients. The constructor makes sure the clients folder exists, then
 * loads one Client for each file in it with the .pst extension.
 */
using System.IO;

using HomeAlarm.Data.Elements;
using HomeAlarm.Utils;

namespace HomeAlarm.Data.Managers
{
    public class Clients : BaseDataManager
    {
        public Clients()
        {
            if (!Directory.Exists(Constants.clientsPath))
                Directory.CreateDirectory(Constants.clientsPath);

            this.FindAvailableClients();
        }

        public void FindAvailableClients()
        {
            string[] files = Directory.GetFiles(Constants.clientsPath);
            string filename;

            for (int i = 0; i < files.Length; i++)
            {
                filename = files[i];

                // The comparison is exact, so .PST or other casings are skipped, and subfolders
                // are not searched.
                if (Path.GetExtension(filename) == ".pst")
                {
                    this.AddElement(new Client(filename, false));
                }
            }
        }
    }
}
