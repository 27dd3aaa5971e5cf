/*
 * Checks MainForm's top-level flow: login and logout, adding and opening clients, saving on close,
 * adding zones through the type dialog and from a template, per-client zone ID ranges, and that
 * edits stay with the open client. The selected tab is checked by comparing TabControl.SelectedTab
 * with the form's TabPage fields. Selected and Zones are small lookups over those private fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.UI.Controls;
using Xunit;
using static HomeAlarm.Tests.TestSupport;

namespace HomeAlarm.Tests
{
    public class MainFormTests
    {
        static TabPage Selected(MainForm form, string tabs)
        {
            return ((TabControl)Field(form, tabs)).SelectedTab;
        }

        static ZoneTable Zones(MainForm form)
        {
            return (ZoneTable)Field(form, "zoneTable");
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAcceptsAdminAndHomeLogsOut()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var login = (LoginPanel)Field(form, "loginPanel");
            ((TextBox)Field(login, "tbUser")).Text = "admin";
            ((TextBox)Field(login, "tbPassword")).Text = "wrong";

            // A wrong password shows exactly one message box, with the LoginFailed text, and
            // leaves the Login tab selected.
            var said = AnswerMessageBoxes(() => Call(login, "ibLogin_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { Properties.Strings.LoginFailed }, said);
            Assert.Same(Field(form, "tpLogin"), Selected(form, "tcMain"));

            ((TextBox)Field(login, "tbPassword")).Text = "admin";
            // On a fresh data folder, admin with password admin is accepted and moves the form to
            // the Clients tab.
            Call(login, "ibLogin_Click", null, EventArgs.Empty);
            Assert.Same(Field(form, "tpClients"), Selected(form, "tcMain"));

            // The Home button logs out and returns to the Login tab.
            Call(form, "ibHome_Click", null, EventArgs.Empty);
            Assert.Same(Field(form, "tpLogin"), Selected(form, "tcMain"));
            form.Close();
        }

        [Fact]
        public void AddedClientIsListedOpenedAndSavedOnExit()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var client = new Client(1) { Name = "Ana" };

            AddAndOpen(form, client);
            Assert.Same(client, Field(form, "ActiveClient"));
            Assert.Same(Field(form, "tpSelectedClient"), Selected(form, "tcMain"));

            // The name is changed on the object only, with no handler call. Closing the form must
            // still write it, and a fresh Clients manager then reads it back.
            client.Name = "Ana Maria";
            form.Close();
            Assert.Equal("Ana Maria", ((Client)new Clients().Elements.Single()).Name);
        }

        [Fact]
        public void ZoneTypeDialogChoiceAddsAZoneOfThatType()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            AddAndOpen(form, new Client(1));
            Call(form, "ibZones_Click", null, EventArgs.Empty);

            foreach (string choice in new[] { "rbWireless", "rbKeyboard" })
            {
                // ibAdd_Click on the Zones tab opens a ZoneTypeDialog. The callback ticks the
                // radio button named by choice and presses OK through its handler. The Visible
                // check skips the dialog before it is shown.
                WhileOpen(() => Call(form, "ibAdd_Click", null, EventArgs.Empty), f =>
                {
                    if (f is ZoneTypeDialog && f.Visible)
                    {
                        ((RadioButton)Field(f, choice)).Checked = true;
                        Call(f, "btnOK_Click", null, EventArgs.Empty);
                    }
                });
            }

            var zones = ((Client)Field(form, "ActiveClient")).Zones.Elements.Cast<Zone>().ToList();
            Assert.Equal(2, zones.Count);
            // Each zone type takes the first ID of its own range: wireless zones start at
            // Zones.InitialWirelessID and keypad zones at Zones.InitialKeyboardID.
            Assert.True(zones[0].IsWireless && zones[0].ID == Data.Managers.Zones.InitialWirelessID);
            Assert.True(zones[1].IsKeyboard && zones[1].ID == Data.Managers.Zones.InitialKeyboardID);
            form.Close();
        }

        [Fact]
        public void KeypadZoneTemplateAddsAKeypadZone()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            AddAndOpen(form, new Client(1));
            var keypadZone = new Zone();
            // The first zone is added directly, and its copy named Keypad becomes the template.
            Zones(form).AddZone(keypadZone, false, true);

            // As ZoneTable.GenerateTemplate does once a name is given.
            Zones(form).CreateZoneTemplate(new Zone(keypadZone) { Name = { Value = "Keypad" } });
            // The Enter handler runs before picking, so the combo's last item is the template just
            // created.
            Call(form, "cbZoneModel_Enter", null, EventArgs.Empty);
            var templates = (ComboBox)Field(form, "cbZoneModel");
            templates.SelectedIndex = templates.Items.Count - 1;
            Call(form, "ibZoneModelAdd_Click", null, EventArgs.Empty);

            var added = ((Client)Field(form, "ActiveClient")).Zones.Elements.Cast<Zone>().Last();
            Assert.True(added.IsKeyboard);
            // The template's zone is expected to take the ID right after the first keypad zone.
            Assert.Equal(keypadZone.ID + 1, added.ID);
            form.Close();
        }

        [Fact]
        public void OpeningAClientAppliesItsOwnModelsZoneRanges()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var small = new Client(1);
            small.Version = "HM210RF";
            var large = new Client(2);
            large.Version = "HM220RF";

            // The second client is opened after the first through Home. Its first added zone must
            // get ID 11 under its own model, so ranges set while the first client was open must
            // not carry over.
            AddAndOpen(form, large);
            Call(form, "ibHome_Click", null, EventArgs.Empty);
            AddAndOpen(form, small);
            Assert.True(Zones(form).AddZone(new Zone(), true, false));

            Assert.Equal(11, small.Zones.Elements.Single().ID);
            form.Close();
        }

        [Fact]
        public void EditingAnEventChangesOnlyTheOpenClient()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var first = new Client(1);
            var second = new Client(2);
            AddAndOpen(form, first);
            Call(form, "ibHome_Click", null, EventArgs.Empty);
            AddAndOpen(form, second);

            var events = (EventTable)Field(form, "eventTable");
            // Both clients are new and share event IDs, so the same ID also finds the matching
            // event in the first client.
            var ev = (Event)second.Events.Elements.First(e => e.Visible.Value && ((Event)e).Enabled);
            var code = (TextBox)events.GetControlFromPosition(2, events.FindRowFromID(ev.ID));
            code.Text = "777";
            // The edit goes through the event table's row update. The first client, shown earlier
            // in the same table, must keep its own code.
            events.OnDataChanged(code, EventArgs.Empty);

            Assert.Equal(777, ((Event)second.Events.GetElementByID(ev.ID)).ContactIDCode.Value);
            Assert.NotEqual(777, ((Event)first.Events.GetElementByID(ev.ID)).ContactIDCode.Value);
            form.Close();
        }
    }
}
