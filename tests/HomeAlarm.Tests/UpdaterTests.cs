using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HomeAlarm.Utils;
using Xunit;

namespace HomeAlarm.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void NewerVersionReplacesTheListedFileUnlessItsHashIsWrong()
        {
            // The updater works beside Application.ExecutablePath, here the test host, so the file
            // it replaces is one the test puts there and removes again.
            string name = "updater-test-" + Path.GetRandomFileName();
            string target = Path.Combine(Application.StartupPath, name);
            string served = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(served);
            File.WriteAllText(target, "old");
            File.WriteAllText(Path.Combine(served, name), "new");
            // version.txt as a Windows server keeps it, with CRLF line ends.
            Version cur = AssemblyName.GetAssemblyName(Application.ExecutablePath).Version;
            string head = new Version(cur.Major + 1, 0) + "\r\n" + name + ";";
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update-server/server.py");
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + served + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                string proxy = server.StandardOutput.ReadLine();
                File.WriteAllText(Path.Combine(served, "version.txt"), head + new string('0', 40) + "\r\n");
                Assert.Equal("error", Update(proxy));
                Assert.Equal("old", File.ReadAllText(target));

                string sha1 = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("new"))).Replace("-", "");
                File.WriteAllText(Path.Combine(served, "version.txt"), head + sha1 + "\r\n");
                Assert.Equal("complete", Update(proxy));
                Assert.Equal("new", File.ReadAllText(target));
            }
            finally
            {
                server.Kill();
                File.Delete(target);
                Directory.Delete(served, true);
                new Updater(); // its constructor removes its two work folders
            }
        }

        private static string Update(string proxy)
        {
            Updater updater = new Updater();
            updater.UseProxy = true;
            updater.ProxyURL = proxy;
            string result = null;
            ManualResetEvent found = new ManualResetEvent(false), done = new ManualResetEvent(false);
            updater.UpdateFound += (s, e) => found.Set();
            updater.UpdateComplete += (s, e) => { result = "complete"; done.Set(); };
            updater.UpdateError += (s, e) => { result = "error"; done.Set(); };
            updater.DownloadVersionFile();
            Assert.True(found.WaitOne(10000), "UpdateFound");
            updater.DownloadUpdate();
            done.WaitOne(10000);
            return result;
        }
    }
}
