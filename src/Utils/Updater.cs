/*
 * Checks a remote server for a newer build and replaces the program's files with downloaded ones.
 * DownloadVersionFile fetches version.txt into a staging folder; when that finishes, CheckUpdate
 * compares its first line with the running assembly's version and either queues the listed files
 * and raises UpdateFound, or raises UpToDate. DownloadUpdate then works through the queue one file
 * per worker run, each completion handler starting the next, and once the queue is empty it checks
 * SHA-1 hashes, swaps the files in and raises UpdateComplete. A shared Error flag, set by a failed
 * download or a hash mismatch, halts the chain, and UpdateError is raised alongside it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ComponentModel;

namespace HomeAlarm.Utils
{
    public class Updater
    {
        /// <summary>
        /// Address for the next worker run; DownloadFile sets it only while the worker is idle, so
        /// a running download's address is never replaced.
        /// </summary>
        private Uri URI;
        /// <summary>
        /// Files still to fetch; the head entry is the one downloading and stays here until
        /// FileDownloadComplete moves it to DownloadedFiles.
        /// </summary>
        List<FileHash> FileHashes = new List<FileHash>();

        private List<FileHash> DownloadedFiles = new List<FileHash>();

        /// <summary>
        /// One worker serves every download, so at most one file is in flight at a time.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();
        private string RemoteServer = "http://update-server.example/homealarm/";
        /// <summary>
        /// Staging folder for version.txt and the update files; it stays flat because files are
        /// saved under their flattened names.
        /// </summary>
        private string NewPath = Application.StartupPath + "\\newtemporarydir-deletethis\\";
        private string OldPath = Application.StartupPath + "\\oldexecutablesdir-deletethis\\";


        public System.Version curVer = null;
        /// <summary>
        /// Both versions stay null until CheckUpdate has read a version.txt.
        /// </summary>
        public System.Version remoteVer = null;

        /// <summary>
        /// Download reads all four proxy fields; an empty ProxyUser means no proxy credentials are
        /// set.
        /// </summary>
        public bool UseProxy = false;
        public string ProxyURL = "";
        public string ProxyUser = "";
        public string ProxyPassword = "";

        /// <summary>
        /// Reset at the start of each public download call and checked by DownloadNext, so a
        /// failure stops the chain before the next file.
        /// </summary>
        private bool Error = false;

        public event EventHandler UpdateFound;
        public event EventHandler UpToDate;
        public event EventHandler UpdateComplete;
        public event EventHandler UpdateError;

        /// <summary>
        /// Leftover staging and backup folders from an earlier run are removed. Any failure there
        /// is ignored, so construction still succeeds, but CleanNew is skipped if CleanOld throws.
        /// </summary>
        public Updater()
        {
            worker.DoWork += new DoWorkEventHandler(Download);

            try
            {
                CleanOld();
                CleanNew();
            }
            catch
            {
            }

        }

        /// <summary>
        /// The backup folder only ever receives flattened file names and no subfolders, so deleting
        /// its files empties it before the non-recursive Directory.Delete.
        /// </summary>
        private void CleanOld()
        {
            if (Directory.Exists(OldPath))
            {
                foreach (string file in Directory.GetFiles(OldPath))
                    File.Delete(file);
                Directory.Delete(OldPath);
            }
        }


        public void CleanNew()
        {
            if (Directory.Exists(NewPath))
            {
                foreach (string file in Directory.GetFiles(NewPath))
                    File.Delete(file);
                Directory.Delete(NewPath);
            }
        }


        public bool DownloadVersionFile()
        {
            Error = false;
            bool started =  DownloadFile(RemoteServer + "version.txt");
            if (started)
            {
                // The handler is attached only when the run actually started; a busy worker
                // returns false with nothing attached.
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(VersionDownloadComplete);
            }
            return started;
        }

        public bool DownloadUpdate()
        {
            Error = false;
            if (worker.IsBusy)
                return false;
            // After a failed try the files already fetched are fetched again with the rest.
            FileHashes.InsertRange(0, DownloadedFiles);
            DownloadedFiles.Clear();
            DownloadNext();
            return true;
        }

        private void DownloadNext()
        {
            if (Error)
                return;
            if (FileHashes.Count > 0)
            {
                FileHash next = FileHashes[0];
                // This handler is attached for each file and removes itself when it runs, so
                // exactly one completion handler is live per download.
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FileDownloadComplete);
                DownloadFile(RemoteServer + next.Name);
            }
            else
            {
                foreach (FileHash file in DownloadedFiles)
                {
                    // ComputeHash yields uppercase hex and the comparison is case-sensitive, so
                    // version.txt must list hashes in uppercase to match.
                    if (file.Hash != ComputeHash(NewPath + file.Name))
                    {
                        Error = true;
                        EmitUpdateError();
                        return;
                    }
                }
                // ReplaceFiles catches its own exceptions, so UpdateComplete follows here whether
                // or not every file was copied.
                ReplaceFiles();    
                EmitUpdateComplete();
            }
        }

        /// <summary>
        /// The first pass moves each existing target aside before anything is copied, because
        /// File.Copy without overwrite throws when the target exists. For example, "plugins\x.dll"
        /// moves to OldPath\plugins_x.dll, then NewPath\plugins_x.dll is copied to
        /// StartupPath\plugins\x.dll.
        /// </summary>
        private void ReplaceFiles()
        {
            try
            {

                // Emptying old backups first keeps File.Move from failing on a name left there by
                // a previous update.
                CleanOld();

                if (!Directory.Exists(OldPath))
                    Directory.CreateDirectory(OldPath);


                foreach (FileHash file in DownloadedFiles)
                {
                    string[] path = file.RelativePath.Split('\\');
                    string curFile = Application.StartupPath + "\\";
                    int dirOnly = 0;

                    // Every segment except the last is treated as a folder; a plain "a.dll" skips
                    // the loop and gives StartupPath\a.dll.
                    for (; dirOnly < path.Length - 1; dirOnly++)
                    {
                        curFile += path[dirOnly] + "\\";
                    }
                    curFile += path[dirOnly];

                    // A file new to this update has nothing to move aside.
                    if (File.Exists(curFile))
                        File.Move(curFile, OldPath + file.Name);

                }


                foreach (FileHash file in DownloadedFiles)
                {
                    string[] path = file.RelativePath.Split('\\');
                    string curFile = Application.StartupPath + "\\";
                    int dirOnly = 0;
                    for (; dirOnly < path.Length - 1; dirOnly++)
                    {
                        curFile += path[dirOnly] + "\\";
                        // File.Copy does not create folders, so each missing intermediate folder
                        // is made here.
                        if (!Directory.Exists(curFile))
                            Directory.CreateDirectory(curFile);
                    }
                    curFile += path[dirOnly];
                    File.Copy(NewPath + file.Name ,curFile);

                }
            }
            catch
            {
            }
        }

        private bool DownloadFile(string uri)
        {
            if (worker.IsBusy == false)
            {
                URI = new Uri(uri);
                worker.RunWorkerAsync();
                return true;
            }
            else
            {
                return false;
            } 
        }

        /// <summary>
        /// Runs on the worker thread. The file is saved under the URI's last segment with only %20
        /// turned back into spaces, so ".../plugins_x.dll" lands at NewPath\plugins_x.dll. A
        /// failure sets Error and raises UpdateError from this thread.
        /// </summary>
        private void Download(object sender, DoWorkEventArgs e)
        {
            if (!Directory.Exists(NewPath))
                Directory.CreateDirectory(NewPath);
            try
            {
                System.Net.WebClient webClient = new WebClient();
                webClient.UseDefaultCredentials = true;

                if (UseProxy)
                {
                    webClient.Proxy = new WebProxy(ProxyURL);
                    if (ProxyUser != "")
                        webClient.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPassword);
                }

                webClient.DownloadFile(URI, NewPath + URI.Segments.Last().Replace("%20", " "));

            }
            catch (Exception)
            {
                Error = true;
                EmitUpdateError();
            }
        }

        /// <summary>
        /// Reads the whole response into memory in chunks of 4097 bytes until Read returns 0, then
        /// writes it to the given path.
        /// </summary>
        private void DownloadURIToFile(string toLocalPath)
        {
            byte[] myDataBuffer = null;
            byte[] downloadBuffer = new byte[4096 + 1];

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URI);
            request.UseDefaultCredentials = true;
            request.PreAuthenticate = true;
            if (UseProxy)
            {
                request.Proxy = new WebProxy(ProxyURL);
            }
            WebResponse response = request.GetResponse();

            Stream stream = response.GetResponseStream();
            MemoryStream memStream = new MemoryStream();
            int bytesSize = 0;

            while (true)
            {
                bytesSize = stream.Read(downloadBuffer, 0, downloadBuffer.Length);
                memStream.Write(downloadBuffer, 0, bytesSize);

                if (bytesSize == 0)
                {
                    break;
                }
            }

            myDataBuffer = memStream.ToArray();

            FileStream fileStream = new FileStream(toLocalPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            fileStream.Write(myDataBuffer, 0, myDataBuffer.Length);
            fileStream.Close();
            memStream.Close();
            stream.Close();
        }

        private void VersionDownloadComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // A new delegate for the same target and method compares equal, so this detaches the
            // handler added in DownloadVersionFile and later runs won't call CheckUpdate.
            worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(VersionDownloadComplete);
            CheckUpdate();
        }

        private void FileDownloadComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(FileDownloadComplete);
            // This runs even when Download failed: the head still moves to DownloadedFiles,
            // DownloadNext returns on Error, and a later DownloadUpdate queues it again.
            DownloadedFiles.Add(FileHashes[0]);
            FileHashes.RemoveAt(0);
            DownloadNext();
        }

        private void CheckUpdate()
        {
            // The expected layout is a version on the first line, then one "relativePath;hash" per
            // line. If the file is absent, no event is raised.
            string hashesFile = NewPath + "\\version.txt";
            if (!File.Exists(hashesFile))
                return;
            string text = File.ReadAllText(hashesFile);
            // The split treats '\r' and '\n' separately, so every CRLF leaves an empty entry,
            // which the loop skips.
            string[] fileStrs = text.Split("\r\n".ToCharArray());
            if (fileStrs.Length == 0)
                return;
            curVer = AssemblyName.GetAssemblyName(Application.ExecutablePath).Version;
            remoteVer = new System.Version(fileStrs[0]);
            // Only a strictly newer remote version starts an update; an equal one counts as up to
            // date.
            if (curVer.CompareTo(remoteVer) < 0)
            {
                FileHashes.Clear();
                DownloadedFiles.Clear();
                for (int i = 1; i < fileStrs.Length; i++)
                {
                    if (fileStrs[i] != "")
                    {
                    try
                    {
                        FileHash fh = new FileHash();
                        // For "plugins\x.dll;ABCD" this gives Hash "ABCD", RelativePath
                        // "plugins\x.dll" and Name "plugins_x.dll". A line without ';' throws here
                        // and is dropped by the empty catch.
                        fh.Hash = fileStrs[i].Split(';')[1];
                        fh.Name = fileStrs[i].Split(';')[0].Split('\\').Last();
                        fh.RelativePath = fileStrs[i].Split(';')[0];
                        if (fh.RelativePath != fh.Name)
                        {
                            fh.Name = fh.RelativePath.Replace("\\", "_");
                        }

                        // Entries whose target would leave the program folder, or whose staged
                        // name would leave the staging folder, are left out of the queue.
                        if (IsInsideFolder(Application.StartupPath, fh.RelativePath) && IsInsideFolder(NewPath, fh.Name))
                            FileHashes.Add(fh);
                    }
                    catch { }
                                                    }                   
                }
                EmitUpdateFound();
            }
            else
            {
                EmitUpToDate();
            }
        }

        private static bool IsInsideFolder(string baseDir, string relativePath)
        {
            // The trailing separator stops "C:\App" from matching "C:\AppX". GetFullPath resolves
            // "..", and an absolute relativePath replaces root in Combine, so both fail the prefix
            // test; the length check rejects the root itself.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, relativePath));
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }

        /// <summary>
        /// Reads the whole file into memory and returns its SHA-1 as 40 uppercase hex characters,
        /// two per byte.
        /// </summary>
        private string ComputeHash(string path)
        {
            FileInfo fInfo = new FileInfo(path);
            byte[] data = new byte[fInfo.Length];
            FileStream fs = new FileStream(path, FileMode.Open);
            {
                fs.Read(data, 0, (int)fInfo.Length);

            }
            fs.Dispose();
            SHA1 shaM = new SHA1CryptoServiceProvider();
            byte[] result = shaM.ComputeHash(data);

            String hash = "";
            foreach (byte b in result)
                hash += String.Format("{0:X2}", b);

            return hash;

        }

        /// <summary>
        /// All four Emit methods invoke their event with a null sender and null args, and only when
        /// a handler is attached.
        /// </summary>
        public void EmitUpdateFound()
        {
            if (UpdateFound != null)
                UpdateFound(null, null);
        }

        public void EmitUpToDate()
        {
            if (UpToDate != null)
                UpToDate(null, null);
        }

        public void EmitUpdateComplete()
        {
            if (UpdateComplete != null)
                UpdateComplete(null, null);
        }

        public void EmitUpdateError()
        {
            if (UpdateError != null)
                UpdateError(null, null);
        }

    }
}
