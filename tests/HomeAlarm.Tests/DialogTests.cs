using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HomeAlarm.Data.AccessControl;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.UI.Controls.AccessControl;
using HomeAlarm.UI.Controls.Client;
using Xunit;
using static HomeAlarm.Tests.TestSupport;

namespace HomeAlarm.Tests
{
    public class DialogTests
    {
        [Fact]
        public void ConnectionFormRefusesAPasswordWhoseLengthIsNotPSL()
        {
            using (var form = new ConnectionForm())
            {
                ((ComboBox)Field(form, "cbPort")).Text = "/dev/ttyS0";
                ((ComboBox)Field(form, "cbPSL")).SelectedItem = Properties.Strings.SixDigits;
                ((TextBox)Field(form, "tbPassword")).Text = "1234";

                // With six-digit PSL, a four-digit password is refused with one message box.
                // DialogResult stays None, so the form stays open.
                var said = AnswerMessageBoxes(() => Call(form, "btnOK_Click", null, EventArgs.Empty));
                Assert.Single(said);
                Assert.Equal(DialogResult.None, form.DialogResult);

                ((TextBox)Field(form, "tbPassword")).Text = "123456";
                Call(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(6, form.PSL);
                Assert.Equal("/dev/ttyS0", form.SerialPort);
            }
        }

        [Fact]
        public void SoftwareUserIsCreatedRenamedAndFoundAfterReload()
        {
            UseFreshDataFolder();
            new Client(3).Save();
            var mgr = new SoftwareUserManager();
            mgr.Load();
            var clients = new Clients();

            using (var users = new UserForm(mgr, clients))
            {
                // Each form opened while btnAdd_Click runs reaches the callback; only the visible
                // UserEditForm is filled in and confirmed.
                WhileOpen(() => Call(users, "btnAdd_Click", null, EventArgs.Empty), f =>
                {
                    if (f is UserEditForm && f.Visible)
                    {
                        ((TextBox)Field(f, "tbName")).Text = "joana";
                        ((TextBox)Field(f, "tbPassword")).Text = "s3nha";
                        ((ViewClientCheckboxes)Field(f, "clientTable")).MarkVisible(new System.Collections.Generic.List<ushort> { 3 });
                        Call(f, "btnOK_Click", null, EventArgs.Empty);
                    }
                });
                ((CheckBox)Field(users, "cbEnabled")).Checked = false;
                // OK on the user list stores the disabled flag that the reload checks.
                Call(users, "btnOK_Click", null, EventArgs.Empty);
            }
            ushort id = mgr.CheckUserPass("joana", "s3nha").ID;

            // As UserTable.ModifyElement opens it; a blank password keeps the old one.
            var edit = new UserEditForm(mgr, clients);
            edit.LoadUser(id);
            ((TextBox)Field(edit, "tbName")).Text = "joana.silva";
            Call(edit, "btnOK_Click", null, EventArgs.Empty);

            var reloaded = new SoftwareUserManager();
            reloaded.Load();
            Assert.False(reloaded.Enabled);
            // After the rename, the old name no longer matches.
            Assert.Null(reloaded.CheckUserPass("joana", "s3nha"));
            SoftwareUser user = reloaded.CheckUserPass("joana.silva", "s3nha");
            Assert.Equal(id, user.ID);
            Assert.Equal(new ushort[] { 3 }, user.VisibleClients);
        }

        [Fact]
        public void EqualPasswordsAreStoredSaltedAndAnOlderUnsaltedOneStillChecks()
        {
            var a = new SoftwareUser();
            a.SetPassword("admin");
            var b = new SoftwareUser();
            b.SetPassword("admin");
            var old = new SoftwareUser();
            // The unsalted form is SHA-512 of the UTF-16 bytes, written as lowercase hex with two
            // characters per byte, 128 characters in all.
            old.PasswordHash.Value = string.Concat(SHA512.Create().ComputeHash(Encoding.Unicode.GetBytes("admin")).Select(x => x.ToString("x2")));

            // Each call draws its own salt, so one password stored twice gives two different
            // hashes.
            Assert.NotEqual(a.PasswordHash.Value, b.PasswordHash.Value);
            Assert.True(b.CheckPassword("admin"));
            Assert.False(b.CheckPassword("admim"));
            Assert.True(old.CheckPassword("admin"));
        }

        [Fact]
        public void UsersAreSavedOverABackupLeftByAnInterruptedSave()
        {
            string root = UseFreshDataFolder();
            // A first Load prepares the data folder before the stray empty backup.pst is written.
            new SoftwareUserManager().Load();
            File.WriteAllText(Path.Combine(root, "backup.pst"), "");
            var mgr = new SoftwareUserManager();
            mgr.Load();
            mgr.Enabled = false;

            mgr.Save();

            var reloaded = new SoftwareUserManager();
            reloaded.Load();
            Assert.False(reloaded.Enabled);
        }

        [Fact]
        public void StringsResolvePerCulture()
        {
            // The finally block puts the culture back, so later tests on this thread keep theirs.
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string Text(string culture)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                    return Properties.Strings.Password;
                }
                Assert.Equal("Password", Text("en-US"));
                Assert.Equal("Senha", Text("pt-BR"));
                Assert.Equal("Contraseña", Text("es-ES"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}
