/*
 * Drives edits on an open client's tabs by calling the private handlers of MainForm and its panels
 * through TestSupport's Field and Call, then checks both the stored data and the on-screen tables.
 * Each test starts from UseFreshDataFolder and ShowMainForm and closes the form at the end.
 * AddAndOpen gives the form its open client before any tab handler runs. AnswerMessageBoxes runs
 * an action, answers any message box it raises, and returns their texts, so a test can assert that
 * no box appeared or exactly one did.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Properties;
using HomeAlarm.UI;
using HomeAlarm.UI.Controls;
using HomeAlarm.UI.Controls.Client;
using HomeAlarm.UI.Controls.GeneralConfig;
using HomeAlarm.UI.Controls.Partition;
using HomeAlarm.UI.Controls.Summary;
using Xunit;
using static HomeAlarm.Tests.TestSupport;

namespace HomeAlarm.Tests
{
    /// <summary>
    /// Edits made on the tabs of an open client, driven through MainForm's own controls.
    /// </summary>
    public class EditingTests
    {
        [Fact]
        public void LeavingTheAddressSavesItAndTheClientListShowsIt()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            AddAndOpen(form, new Client(1) { Name = "Ana" });

            var panel = (ClientPanel)Field(form, "clientPanel");
            var address = (TextBox)Field(panel, "tbAddress");
            address.Text = "Rua das Flores";
            // The save happens in the Leave handler, so it is invoked by hand after Text is set. A
            // new Clients() then reads the stored clients back, which shows the address reached
            // storage and not only the in-memory object.
            Call(panel, "TextBox_Leave", address, EventArgs.Empty);

            Assert.Equal("Rua das Flores", ((Client)new Clients().Elements.Single()).Address);
            // Cell takes the table, a column and a row's element ID. Column 4 of client 1's row is
            // expected to show the address.
            Assert.Equal("Rua das Flores", Cell((ClientTable)Field(form, "clientTable"), 4, 1).Text);
            form.Close();
        }

        [Fact]
        public void ClientPanelSaveKeepsTheNameWhenItsBoxIsEmptied()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            AddAndOpen(form, new Client(1) { Name = "Ana", CPF = "111.444.777-35" });

            var panel = (ClientPanel)Field(form, "clientPanel");
            ((TextBox)Field(panel, "tbName")).Text = "";
            // An emptied name box must not overwrite the stored name, and saving must raise no
            // message box at all.
            var said = AnswerMessageBoxes(() => Call(panel, "ibSave_Click", null, EventArgs.Empty));

            Assert.Empty(said);
            Assert.Equal("Ana", ((Client)new Clients().Elements.Single()).Name);
            form.Close();
        }

        [Fact]
        public void ClientPanelSaveIsEnabledOnceANewClientsDataValidates()
        {
            UseFreshDataFolder();
            // The dialog is never shown. Its panel is reached through its fields, and the using
            // block disposes it.
            using (var dialog = new NewClientForm(1))
            {
                var panel = (ClientPanel)Field(dialog, "clientPanel");
                var name = (TextBox)Field(panel, "tbName");
                name.Text = "Ana";
                // Only the name box gets a Leave call. The CPF text is set without one, yet Save
                // is expected to be enabled right after.
                Call(panel, "TextBox_Leave", name, EventArgs.Empty);
                ((TextBox)Field(panel, "tbCPF")).Text = "11144477735";

                Assert.True(((Control)Field(panel, "ibSave")).Enabled);
            }
        }

        /// <summary>
        /// Opens the client in a shown main window and adds one user on its Users tab, as the Add
        /// button does; gives the user table and the new user's ID.
        /// </summary>
        static MainForm AddUser(Client client, out UserTable users, out ushort id)
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            AddAndOpen(form, client);
            // ibAdd_Click is shared by the tabs. The tab button pressed before it decides what
            // kind of element is added, as the PGM, keypad and zone tests also show.
            Call(form, "ibUsers_Click", null, EventArgs.Empty);
            Call(form, "ibAdd_Click", null, EventArgs.Empty);
            users = (UserTable)Field(form, "userTable");
            // Single holds because the client starts with no users. The ID is whatever the add
            // picked.
            id = client.Users.Elements.Single().ID;
            return form;
        }

        [Fact]
        public void AddedUserTakesTheCodePartitionAndRightsEditedInItsRow()
        {
            var client = new Client(1);
            MainForm form = AddUser(client, out UserTable users, out ushort id);
            // Column 2 is the code, column 3 the partition (chosen by its display text) and column
            // 4 the rights.
            Cell(users, 2, id).Text = "2580";
            Cell(users, 3, id).Text = Strings.Partition2;
            // Ticking a right raises the checkbox table's ValueChanged, which the table handles
            // as a change of the row.
            ((MultipleCheckboxTable)Cell(users, 4, id)).SetCheckbox(true, 8);

            var user = (User)client.Users.GetElementByID(id);
            Assert.Equal("2580", user.Password.ToString());
            Assert.Equal(2, user.Partition.Value);
            Assert.Equal(8, user.Rights.Value);
            form.Close();
        }

        [Fact]
        public void UserCodeBoxTakesNoMoreDigitsThanTheCodeLength()
        {
            var client = new Client(1);
            MainForm form = AddUser(client, out UserTable users, out ushort id);
            // Each digit is appended separately, so the box sees five successive texts before the
            // row is updated.
            Control code = Cell(users, 2, id);
            // One digit too many for the new client's four-digit codes, typed one at a time.
            foreach (char digit in "24680")
                code.Text += digit;

            // The extra digit must be dropped silently. No message box is allowed, and the stored
            // code is the first four digits.
            Assert.Empty(AnswerMessageBoxes(() => users.OnDataChanged(code, EventArgs.Empty)));
            Assert.Equal("2468", ((User)client.Users.GetElementByID(id)).Password.ToString());
            form.Close();
        }

        [Fact]
        public void PGMIsAddedEditedAndRemoved()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var client = new Client(1);
            AddAndOpen(form, client);
            Call(form, "ibPGMs_Click", null, EventArgs.Empty);
            Call(form, "ibAdd_Click", null, EventArgs.Empty);

            var pgms = (PGMTable)Field(form, "pgmTable");
            var pgm = (PGM)client.PGMs.Elements.Single();
            // The output type is chosen by its display text, and Strings.SystemReady is expected
            // to end up as value 3.
            Cell(pgms, 2, pgm.ID).Text = Strings.SystemReady;
            Control zone = Cell(pgms, 3, pgm.ID);
            zone.Text = "2";
            // Both the output type and the zone are checked after this single row update.
            pgms.OnDataChanged(zone, EventArgs.Empty);
            Assert.Equal(3, pgm.OutputType.Value);
            Assert.Equal(2, pgm.Zone.Value);

            // Column 7 holds the row's remove control. RemoveElement asks for confirmation, which
            // is answered Yes. The PGM is only marked to remove, and its row leaves the table, so
            // Cell returns null even for column 0.
            AnswerMessageBoxes(() => Call(pgms, "RemoveElement", Cell(pgms, 7, pgm.ID), EventArgs.Empty), DialogResult.Yes);
            Assert.True(pgm.MarkedToRemove.Value);
            Assert.Null(Cell(pgms, 0, pgm.ID));
            form.Close();
        }

        [Fact]
        public void KeypadIsAddedEditedAndRemoved()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var client = new Client(1);
            AddAndOpen(form, client);
            Call(form, "ibKeyboard_Click", null, EventArgs.Empty);
            Call(form, "ibAdd_Click", null, EventArgs.Empty);

            var keypads = (KeyboardTable)Field(form, "keyboardTable");
            ushort id = client.Keyboards.Elements.Single().ID;
            Cell(keypads, 1, id).Text = "Sala";
            Control kid = Cell(keypads, 2, id);
            // The keypad ID is entered as nine digits, and the same nine must be read back from
            // KID.
            kid.Text = "123456789";
            keypads.OnDataChanged(kid, EventArgs.Empty);
            var keypad = (Keyboard)client.Keyboards.GetElementByID(id);
            Assert.Equal("Sala", keypad.Name.ToString());
            Assert.Equal("123456789", keypad.KID.ToString());

            // For keypads the remove control sits in column 3.
            AnswerMessageBoxes(() => Call(keypads, "RemoveElement", Cell(keypads, 3, id), EventArgs.Empty), DialogResult.Yes);
            Assert.True(client.Keyboards.GetElementByID(id).MarkedToRemove.Value);
            Assert.Null(Cell(keypads, 0, id));
            form.Close();
        }

        [Fact]
        public void ConfirmedSixDigitCodeLengthReachesTheUsers()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var client = new Client(1);
            // ID 5 is the row whose code cell is read at the end.
            var user = new User(5, 4);
            user.Password.FromString("2468");
            client.Users.AddElement(user);
            AddAndOpen(form, client);
            Call(form, "ibGeneralConfig_Click", null, EventArgs.Empty);

            var panel = (GeneralConfigPanel)Field(form, "generalConfigPanel");
            var length = (ComboBox)Field(panel, "cbCodeLength");
            // Setting SelectedItem fires the combo's change handler, which asks once for
            // confirmation. Answering Yes sets PasswordLength to 6 and pads each user's code with
            // zeros, so 2468 becomes 246800, and the user table shows the padded code too.
            var asked = AnswerMessageBoxes(() => length.SelectedItem = Strings.SixDigits, DialogResult.Yes);

            Assert.Single(asked);
            Assert.Equal(6, client.GeneralConfig.PasswordLength.Value);
            Assert.Equal("246800", user.Password.ToString());
            Assert.Equal("246800", Cell((UserTable)Field(form, "userTable"), 2, 5).Text);
            form.Close();
        }

        [Fact]
        public void EditOnTheSummaryShowsOnThePartitionTabAfterLeavingIt()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var client = new Client(1);
            AddAndOpen(form, client);
            Call(form, "ibSummary_Click", null, EventArgs.Empty);

            // The summary tab carries its own PartitionPanel for partition 1, and the exit delay
            // is edited there.
            LeaveExitDelay((PartitionPanel)Field((SummaryPanel)Field(form, "summaryPanel"), "partitionPanel1"), "90");
            Call(form, "ibPartitions_Click", null, EventArgs.Empty);

            // The Partitions tab wraps a different PartitionPanel inside a PartitionPanelWTempl.
            // Its box must show 90 after the tab switch, so it is refilled from the client and
            // does not keep its old text.
            var onTab = (PartitionPanel)Field((PartitionPanelWTempl)Field(form, "partitionPanel1"), "partitionPanel");
            Assert.Equal(90, client.Partition1.ExitDelayTime.Value);
            Assert.Equal("90", ((TextBox)Field(onTab, "tbExitDelayTime")).Text);
            form.Close();
        }
    }
}
