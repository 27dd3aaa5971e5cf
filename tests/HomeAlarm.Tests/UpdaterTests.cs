/*
 * Runs Updater end to end against a Python stub server started for each test, with the test host's
 * folder as the install folder. Each test writes a version.txt one major version above the host
 * assembly, listing files as name;SHA-1 lines. It then checks which files end up in
 * Application.StartupPath. The static Update helper uses a new Updater for each attempt and waits
 * on its events. The third test keeps one Updater across a failed and a successful download. The
 * finally blocks stop the server and delete everything the test wrote.
 */
using System;
using System.ComponentModel;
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
    /// <summary>
    /// Each test works against real files beside the test host and a separate Python process, so
    /// cleanup runs in finally even when an assert fails.
    /// </summary>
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
            // head ends with the file name and a semicolon, so each version.txt below only adds a
            // hash and a line end.
            string head = new Version(cur.Major + 1, 0) + "\r\n" + name + ";";
            // The first line the server writes to stdout is read as its address and used as the
            // proxy URL.
            Process server = StartServer(served, "");
            try
            {
                string proxy = server.StandardOutput.ReadLine();
                // Forty zeros have the length of a SHA-1 hex hash but do not match the served
                // content, so the update must end in error and leave the old text.
                File.WriteAllText(Path.Combine(served, "version.txt"), head + new string('0', 40) + "\r\n");
                Assert.Equal("error", Update(proxy));
                Assert.Equal("old", File.ReadAllText(target));

                File.WriteAllText(Path.Combine(served, "version.txt"), head + Sha1("new") + "\r\n");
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

        [Fact]
        public void UpdateThroughAProxyLoginInstallsANewFileBesideTheReplacedOne()
        {
            string existing = "updater-test-" + Path.GetRandomFileName();
            string added = "updater-test-" + Path.GetRandomFileName();
            string served = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(served);
            File.WriteAllText(Path.Combine(Application.StartupPath, existing), "old");
            File.WriteAllText(Path.Combine(served, existing), "new");
            File.WriteAllText(Path.Combine(served, added), "added");
            Version cur = AssemblyName.GetAssemblyName(Application.ExecutablePath).Version;
            File.WriteAllText(Path.Combine(served, "version.txt"), new Version(cur.Major + 1, 0) + "\r\n" +
                existing + ";" + Sha1("new") + "\r\n" + added + ";" + Sha1("added") + "\r\n");
            // With --auth, the stub accepts only these proxy credentials; Update with a wrong
            // password is expected to fail.
            Process server = StartServer(served, "--auth tecnico:senha");
            try
            {
                string proxy = server.StandardOutput.ReadLine();
                Assert.Equal("error", Update(proxy, "tecnico", "errada"));
                // After the failed attempt, the new file must not have been installed.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, added)));

                Assert.Equal("complete", Update(proxy, "tecnico", "senha"));
                Assert.Equal("new", File.ReadAllText(Path.Combine(Application.StartupPath, existing)));
                Assert.Equal("added", File.ReadAllText(Path.Combine(Application.StartupPath, added)));
            }
            finally
            {
                server.Kill();
                File.Delete(Path.Combine(Application.StartupPath, existing));
                File.Delete(Path.Combine(Application.StartupPath, added));
                Directory.Delete(served, true);
                new Updater();
            }
        }

        [Fact]
        public void UpdateTriedAgainAfterAFailedDownloadInstallsTheListedFile()
        {
            string name = "updater-test-" + Path.GetRandomFileName();
            string target = Path.Combine(Application.StartupPath, name);
            string served = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(served);
            File.WriteAllText(target, "old");
            File.WriteAllText(Path.Combine(served, name), "new");
            Version cur = AssemblyName.GetAssemblyName(Application.ExecutablePath).Version;
            File.WriteAllText(Path.Combine(served, "version.txt"), new Version(cur.Major + 1, 0) + "\r\n" + name + ";" + Sha1("new") + "\r\n");
            Process server = StartServer(served, "--auth tecnico:senha");
            try
            {
                // One updater, as the Update window keeps: the check finds the update, the first
                // try has a wrong proxy password, the second the right one.
                Updater updater = new Updater();
                // The Update window is expected to keep one Updater across tries; here it is
                // configured once and only the password changes.
                updater.UseProxy = true;
                updater.ProxyURL = server.StandardOutput.ReadLine();
                updater.ProxyUser = "tecnico";
                updater.ProxyPassword = "senha";
                string result = null;
                updater.UpdateFound += (s, e) => result = "found";
                updater.UpdateComplete += (s, e) => result = "complete";
                updater.UpdateError += (s, e) => result = "error";
                BackgroundWorker worker = (BackgroundWorker)TestSupport.Field(updater, "worker");
                Func<string> wait = () =>
                {
                    // Waits up to 10 s for an event and for the worker to be idle, so the next
                    // DownloadUpdate does not find the worker still busy.
                    SpinWait.SpinUntil(() => result != null && !worker.IsBusy, 10000);
                    Thread.Sleep(300); // the worker's completion handler ends after IsBusy drops
                    string r = result;
                    // Cleared so the next wait sees only the event raised by the next call.
                    result = null;
                    return r;
                };
                updater.DownloadVersionFile();
                Assert.Equal("found", wait());
                updater.ProxyPassword = "errada";
                updater.DownloadUpdate();
                Assert.Equal("error", wait());
                updater.ProxyPassword = "senha";
                updater.DownloadUpdate();
                Assert.Equal("complete", wait());
                Assert.Equal("new", File.ReadAllText(target));
            }
            finally
            {
                server.Kill();
                File.Delete(target);
                Directory.Delete(served, true);
                new Updater();
            }
        }

        private static string Sha1(string text)
        {
            // Uppercase hex without dashes, the form the tests write into version.txt; ASCII bytes
            // match the plain test contents.
            return BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(text))).Replace("-", "");
        }

        private static Process StartServer(string served, string options)
        {
            // The script path is relative to the test output folder, five levels up.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update-server/server.py");
            // stdout is redirected so the tests can read the address line the server prints first.
            return Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + served + "\" " + options) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        /// <summary>
        /// Checks for an update through the proxy and, when one is found, installs it.
        /// </summary>
        private static string Update(string proxy, string user = "", string password = "")
        {
            Updater updater = new Updater();
            updater.UseProxy = true;
            updater.ProxyURL = proxy;
            updater.ProxyUser = user;
            updater.ProxyPassword = password;
            string result = null;
            ManualResetEvent found = new ManualResetEvent(false), done = new ManualResetEvent(false);
            updater.UpdateFound += (s, e) => found.Set();
            updater.UpdateComplete += (s, e) => { result = "complete"; done.Set(); };
            updater.UpdateError += (s, e) => { result = "error"; done.Set(); };
            updater.DownloadVersionFile();
            // WaitAny returns 0 only when found is signalled first; on error or after a 10 s
            // timeout the download is skipped. In that case the result is "error", or null if
            // nothing was raised.
            if (WaitHandle.WaitAny(new WaitHandle[] { found, done }, 10000) == 0)
            {
                updater.DownloadUpdate();
                done.WaitOne(10000);
            }
            return result;
        }
    }
}
