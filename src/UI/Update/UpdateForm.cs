/*
 * Lets the user check for a newer version and install it through an Updater, optionally via a
 * proxy. Proxy settings are read from the application's key under HKCU\Software when the form is
 * built. They are written back when it closes, with the password encrypted by DPAPI for the
 * current user. Check and Update copy the proxy fields into the Updater before starting a
 * download. The Updater's events then drive message boxes, the version labels, enabling Update and
 * an optional restart.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using HomeAlarm.Utils;
using Microsoft.Win32;

namespace HomeAlarm.UI.Update
{
    public partial class UpdateForm : Form
    {
        private Updater updtr = new Updater();
        public UpdateForm()
        {
            InitializeComponent();
            // Each handler reacts to one outcome of a download started through CheckUpdate or
            // DoUpdate.
            updtr.UpdateFound += new EventHandler(updtr_UpdateFound);
            updtr.UpdateComplete += new EventHandler(updtr_UpdateComplete);
            updtr.UpdateError += new EventHandler(updtr_UpdateError);
            updtr.UpToDate += new EventHandler(updtr_UpToDate);
            cbProxy.Text = HomeAlarm.Properties.Strings.UseProxy;
            lblUser.Text = HomeAlarm.Properties.Strings.User;
            lblPwd.Text = HomeAlarm.Properties.Strings.Password;
            lblProxyURL.Text = HomeAlarm.Properties.Strings.ProxyURL;
            lblCurVer.Text = HomeAlarm.Properties.Strings.CurrentVersion;
            lblRemVer.Text = HomeAlarm.Properties.Strings.RemoteVersion;
            btnCheck.Text = HomeAlarm.Properties.Strings.CheckV;
            btnUpdt.Text = HomeAlarm.Properties.Strings.UpdateV;
            // A missing value makes ToString throw, and the empty catch stops reading there. For
            // example, if ProxyURL is absent, UseProxy is still loaded but the URL, password and
            // user stay blank.
            try
            {
                using (RegistryKey softwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true))
                if (null != softwareKey)
                {
                    using (RegistryKey settingsKey = softwareKey.OpenSubKey("ZALLELORHomeAlarm"))
                    if (null != settingsKey)
                    {
                        // Setting Checked to true fires cbProxy_CheckedChanged, which enables the
                        // proxy panel to match.
                        cbProxy.Checked = Convert.ToBoolean(settingsKey.GetValue("UseProxy").ToString());                        
                        tbProxy.Text = settingsKey.GetValue("ProxyURL").ToString();
                        tbPwd.Text = ReadProxyPassword(settingsKey.GetValue("ProxyPassword"));
                        tbUser.Text = settingsKey.GetValue("ProxyUser").ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A byte array is decrypted with DPAPI in the current user's scope, matching what
        /// FormClosing writes. Any other value, such as a plain string, is returned as its text. A
        /// null value or a failed decryption throws, and the constructor's catch absorbs it.
        /// </summary>
        private static string ReadProxyPassword(object value)
        {
            byte[] data = value as byte[];
            if (data == null)
                return value.ToString();
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
        }

        void updtr_UpToDate(object sender, EventArgs e)
        {
            // A label changes only when the Updater has set that version, so it shows "-"
            // otherwise.
            if(updtr.curVer!=null)
                lblCurV.Text=updtr.curVer.ToString();
            if(updtr.remoteVer!=null)
                lblRemV.Text=updtr.remoteVer.ToString();

            MessageBox.Show(HomeAlarm.Properties.Strings.UpToDate);
            updtr.CleanNew();
        }

        private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                using (RegistryKey softwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true))
                if (null != softwareKey)
                {
                    // CreateSubKey opens the key or creates it, unlike the constructor's
                    // OpenSubKey, so settings are saved even when the key did not exist yet. A
                    // write error is swallowed and does not stop the form closing.
                    using (RegistryKey settingsKey = softwareKey.CreateSubKey("ZALLELORHomeAlarm"))
                    if (null != settingsKey)
                    {
                        settingsKey.SetValue("UseProxy", cbProxy.Checked.ToString());
                        settingsKey.SetValue("ProxyURL", tbProxy.Text);
                        // Stored as binary so ReadProxyPassword takes its decrypt branch. Only the
                        // same user account can decrypt it, and an empty password is encrypted
                        // too.
                        settingsKey.SetValue("ProxyPassword", ProtectedData.Protect(Encoding.UTF8.GetBytes(tbPwd.Text), null, DataProtectionScope.CurrentUser), RegistryValueKind.Binary);
                        settingsKey.SetValue("ProxyUser", tbUser.Text);
                    }
                }
            }
            catch { }
        }

        void updtr_UpdateError(object sender, EventArgs e)
        {
            MessageBox.Show(HomeAlarm.Properties.Strings.UpdateError);
        }

        void updtr_UpdateComplete(object sender, EventArgs e)
        {
            DialogResult dr=MessageBox.Show(HomeAlarm.Properties.Strings.UpdateComplete,HomeAlarm.Properties.Strings.Update,MessageBoxButtons.YesNo);
            // On No the form simply stays open. CleanNew and the restart happen only on Yes.
            if (dr == DialogResult.Yes)
            {
                updtr.CleanNew();
                Application.Restart();
            }
        }

        void updtr_UpdateFound(object sender, EventArgs e)
        {
            DialogResult dr=MessageBox.Show(HomeAlarm.Properties.Strings.UpdateFound,HomeAlarm.Properties.Strings.Update,MessageBoxButtons.YesNo);
            // Update is enabled whatever the answer, so a user who declines now can still install
            // later with the button.
            btnUpdt.Enabled = true;
            if (dr == DialogResult.Yes)
            {
                DoUpdate();
            }

            if (updtr.curVer != null)
                lblCurV.Text = updtr.curVer.ToString();
            if (updtr.remoteVer != null)
                lblRemV.Text = updtr.remoteVer.ToString();

        }


        private void cbProxy_CheckedChanged(object sender, EventArgs e)
        {
            pnProxy.Enabled = cbProxy.Checked;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckUpdate();
        }
        /// <summary>
        /// When the box is unchecked, only UseProxy is cleared, and earlier URL and credentials
        /// stay on the Updater.
        /// </summary>
        private void SetProxy()
        {
            if (cbProxy.Checked)
            {
                updtr.UseProxy = true;
                updtr.ProxyPassword = tbPwd.Text;
                updtr.ProxyURL = tbProxy.Text;
                updtr.ProxyUser = tbUser.Text; 
            }
            else
            {
                updtr.UseProxy = false;
            }
        }
        public void CheckUpdate()
        {
            // The proxy fields are copied again on each call, so edits made since the last check
            // take effect.
            SetProxy();
            updtr.DownloadVersionFile();
        }
        public void DoUpdate()
        {
            SetProxy();
            updtr.DownloadUpdate();
        }

        private void btnUpdt_Click(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // btnExit is hidden but is the form's CancelButton, so pressing Escape closes the
            // form, and FormClosing then saves the proxy settings.
            this.Close();
        }
    }
}
