/*
 * Drives the main window and its template dialogs by calling private handlers by name, and checks
 * what the partition and zone template managers save in a fresh data folder. Most tests show
 * MainForm and pass WhileOpen a timer callback. That callback acts on a modal dialog while the
 * call that opened it is still blocked. An answered flag stops it from repeating its work on later
 * ticks. Saved results are mostly checked by loading a new manager from disk. The last two tests
 * use the managers directly, with no window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Templates;
using HomeAlarm.UI.Controls;
using HomeAlarm.UI.Controls.Partition;
using HomeAlarm.UI.Controls.Templates.Partition;
using HomeAlarm.UI.Controls.Templates.Zone;
using Xunit;
using static HomeAlarm.Tests.TestSupport;

namespace HomeAlarm.Tests
{
    /// <summary>
    /// Partition edits with templates, and the template dialogs of the Templates menu.
    /// </summary>
    public class TemplateTests
    {
        /// <summary>
        /// Loads the partition templates into a new manager, so asserts see what was written to
        /// disk rather than the form's copy.
        /// </summary>
        static PartitionTemplateManager SavedPartitionTemplates()
        {
            var saved = new PartitionTemplateManager();
            saved.Load();
            return saved;
        }

        [Fact]
        public void PartitionOneSavedAsTemplateIsAppliedToPartitionTwo()
        {
            // Each test starts from an empty data folder, because the program's paths are static
            // and templates from an earlier test would otherwise still be there.
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var client = new Client(1);
            // The asserts below rely on opening the client to bind partitionPanel1 and
            // partitionPanel2 to client.Partition1 and Partition2.
            AddAndOpen(form, client);
            var first = (PartitionPanelWTempl)Field(form, "partitionPanel1");
            var second = (PartitionPanelWTempl)Field(form, "partitionPanel2");

            // The first panel's leave handler stores 90 on Partition1; LeaveExitDelay fails the
            // test if a message box refuses the value.
            LeaveExitDelay((PartitionPanel)Field(first, "partitionPanel"), "90");
            ((TextBox)Field(first, "tbTemplName")).Text = "Casa";
            Call(first, "ibTemplateSave_Click", null, EventArgs.Empty);
            // The Enter handler refills the second panel's combo; picking the last item assumes
            // the new template Casa was appended at the end.
            Call(second, "cbTemplates_Enter", null, EventArgs.Empty);
            var templates = (ComboBox)Field(second, "cbTemplates");
            templates.SelectedIndex = templates.Items.Count - 1;
            Call(second, "ibTemplateApply_Click", null, EventArgs.Empty);

            // The value 90 is checked in three places: the source partition, the partition the
            // template was applied to, and the saved template.
            Assert.Equal(90, client.Partition1.ExitDelayTime.Value);
            Assert.Equal(90, client.Partition2.ExitDelayTime.Value);
            Assert.Equal(90, SavedPartitionTemplates().GetElementByName("Casa").ExitDelayTime.Value);
            form.Close();
        }

        [Fact]
        public void ZoneTemplatesAreAddedRemovedRenamedAndOfferedOnTheZoneTab()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            // The dialog stays Visible across several timer ticks before it closes, so answered
            // makes the callback act only once.
            bool answered = false;
            WhileOpen(() => Call(form, "zonesToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (f is ZoneTemplateForm && f.Visible && !answered)
                {
                    answered = true;
                    var table = (ZoneTemplateTable)Field(f, "zmTable");
                    // Adds two rows and removes the row with ID 2 (column 6 is its remove
                    // control), answering Yes to every confirmation, so only the row with ID 1 is
                    // left.
                    AnswerMessageBoxes(() =>
                    {
                        Call(f, "btnAdd_Click", null, EventArgs.Empty);
                        Call(f, "btnAdd_Click", null, EventArgs.Empty);
                        Call(table, "RemoveElement", Cell(table, 6, 2), EventArgs.Empty);
                    }, DialogResult.Yes);
                    // Column 1 of the row with ID 1 is the name box; OnDataChanged is invoked with
                    // it as sender so the table takes up the new name.
                    Control name = Cell(table, 1, 1);
                    name.Text = "Porta";
                    table.OnDataChanged(name, EventArgs.Empty);
                    // Closes the dialog; the asserts expect exactly one saved zone template, named
                    // Porta, wireless, and listed last in the main form's zone model combo.
                    Call(f, "ibZoneModelAdd_Click", null, EventArgs.Empty);
                }
            });

            var saved = new ZoneTemplateManager();
            saved.Load();
            Assert.Equal(new[] { "Porta" }, saved.Elements.Select(z => ((Zone)z).Name.Value));
            Assert.True(((Zone)saved.Elements[0]).IsWireless);
            Assert.Equal("Porta", ((ComboBox)Field(form, "cbZoneModel")).Items.Cast<object>().Last().ToString());
            form.Close();
        }

        [Fact]
        public void PartitionTemplateIsCreatedEditedAndRemoved()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            string exitDelay = "90";
            // The add and modify steps share this handler, and it reads exitDelay when it runs, so
            // setting the variable to 120 changes what the second edit types.
            Action<Form> editForm = f =>
            {
                // DialogResult None skips an edit dialog that has already been answered but is
                // still visible until it closes.
                if (f is PartitionTemplateEditForm && f.Visible && f.DialogResult == DialogResult.None)
                {
                    var name = (TextBox)Field(f, "tbName");
                    name.Text = "Noite";
                    Call(f, "tbName_Leave", name, EventArgs.Empty);
                    LeaveExitDelay((PartitionPanel)Field(f, "partitionPanel"), exitDelay);
                    Call(f, "ibPartitionSave_Click", null, EventArgs.Empty);
                }
            };
            bool answered = false;
            var savedDelays = new List<int>();
            WhileOpen(() => Call(form, "partitionsToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (f is PartitionTemplateForm && f.Visible && !answered)
                {
                    answered = true;
                    var table = (PartitionTemplateTable)Field(f, "partTable");
                    // btnAdd_Click opens the edit dialog modally; the inner WhileOpen timer fills
                    // in the dialog and saves it while that call blocks.
                    WhileOpen(() => Call(f, "btnAdd_Click", null, EventArgs.Empty), editForm);
                    // Reading from disk after each step checks that add and modify each save at
                    // once, not only when the dialog closes.
                    savedDelays.Add(SavedPartitionTemplates().GetElementByName("Noite").ExitDelayTime.Value);

                    exitDelay = "120";
                    // Column 2 of the row with ID 1 opens the same edit dialog for the existing
                    // template, which now gets 120.
                    WhileOpen(() => Call(table, "ModifyElement", Cell(table, 2, 1), EventArgs.Empty), editForm);
                    savedDelays.Add(SavedPartitionTemplates().GetElementByName("Noite").ExitDelayTime.Value);

                    // Column 3 of that row removes the template after a Yes, so nothing saved
                    // should remain.
                    AnswerMessageBoxes(() => Call(table, "RemoveElement", Cell(table, 3, 1), EventArgs.Empty), DialogResult.Yes);
                    Call(f, "ibPartitionModelAdd_Click", null, EventArgs.Empty);
                }
            });

            Assert.Equal(new[] { 90, 120 }, savedDelays);
            Assert.Empty(SavedPartitionTemplates().Elements);
            form.Close();
        }

        [Fact]
        public void ZoneTemplateFormOpenedTwiceAnswersADuplicateNameOnce()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            var messages = new List<string>();
            Exception thrown = null;
            // The dialog is opened twice, and each time a row is renamed to Hall; only the second
            // rename should collide, giving one message and no exception.
            for (ushort opening = 1; opening <= 2; opening++)
            {
                bool answered = false;
                WhileOpen(() => Call(form, "zonesToolStripMenuItem_Click", null, EventArgs.Empty), f =>
                {
                    if (f is ZoneTemplateForm && f.Visible && !answered)
                    {
                        answered = true;
                        var table = (ZoneTemplateTable)Field(f, "zmTable");
                        AnswerMessageBoxes(() => Call(f, "btnAdd_Click", null, EventArgs.Empty), DialogResult.No);
                        // The test uses the loop counter as the new row's ID: 1 on the first
                        // opening, 2 on the second.
                        Control name = Cell(table, 1, opening);
                        name.Text = "Hall";
                        // Record.Exception keeps an exception from the rename instead of failing
                        // right away; messages collects the text of every box the rename shows.
                        thrown = Record.Exception(() => messages.AddRange(AnswerMessageBoxes(() => table.OnDataChanged(name, EventArgs.Empty))));
                        Call(f, "ibZoneModelAdd_Click", null, EventArgs.Empty);
                    }
                });
            }

            Assert.Null(thrown);
            Assert.Equal(new[] { Properties.Strings.TemplateNameAlreadyExists }, messages);
            var manager = (ZoneTemplateManager)Field(form, "zoneTemplateMgr");
            // The form's own manager must hold exactly one Hall, so the refused second rename
            // added nothing.
            Assert.Single(manager.Elements, z => ((Zone)z).Name.Value == "Hall");
            form.Close();
        }

        [Fact]
        public void PartitionTemplateRenamedToAnothersNameIsRefused()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            // Templates are put in the form's manager and saved before the dialog opens, so both
            // rows are there when it is built.
            var manager = (PartitionTemplateManager)Field(form, "partTemplateMgr");
            foreach (string name in new[] { "Home", "Office" })
                manager.AddPartition(new Partition { TemplateName = { Value = name } });
            manager.Save();
            var messages = new List<string>();
            Action<Form> editForm = f =>
            {
                if (f is PartitionTemplateEditForm && f.Visible && f.DialogResult == DialogResult.None)
                {
                    var name = (TextBox)Field(f, "tbName");
                    name.Text = "Home";
                    // Both the leave check and the save attempt must refuse the rename of Office
                    // to Home, so the same message is expected twice.
                    messages.AddRange(AnswerMessageBoxes(() =>
                    {
                        Call(f, "tbName_Leave", name, EventArgs.Empty);
                        Call(f, "ibPartitionSave_Click", null, EventArgs.Empty);
                    }));
                    // Cancel closes the edit dialog, and then the template dialog, without saving.
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            bool answered = false;
            WhileOpen(() => Call(form, "partitionsToolStripMenuItem_Click", null, EventArgs.Empty), f =>
            {
                if (f is PartitionTemplateForm && f.Visible && !answered)
                {
                    answered = true;
                    var table = (PartitionTemplateTable)Field(f, "partTable");
                    // The Office row is found by its ID from the manager, not by a fixed position.
                    WhileOpen(() => Call(table, "ModifyElement", Cell(table, 2, manager.GetElementByName("Office").ID), EventArgs.Empty), editForm);
                    f.DialogResult = DialogResult.Cancel;
                }
            });

            Assert.Equal(new[] { Properties.Strings.PartitionTemplateNameAlreadyExists, Properties.Strings.PartitionTemplateNameAlreadyExists }, messages);
            Assert.Equal(new[] { "Home", "Office" }, SavedPartitionTemplates().Elements.Select(p => ((Partition)p).TemplateName.Value));
            form.Close();
        }

        [Fact]
        public void PartitionTemplateRenamedToALaterTemplatesNameIsRefused()
        {
            // Uses only the manager: renaming the first template to the second one's name must
            // make UpdatePartition return false.
            var manager = new PartitionTemplateManager();
            foreach (string name in new[] { "Home", "Office" })
                manager.AddPartition(new Partition { TemplateName = { Value = name } });
            Partition home = manager.GetElementByName("Home");
            home.TemplateName.Value = "Office";

            Assert.False(manager.UpdatePartition(home));
        }

        [Fact]
        public void TemplatesAreSavedOverABackupLeftByAnUnfinishedSave()
        {
            string root = UseFreshDataFolder();
            var zones = new ZoneTemplateManager();
            var partitions = new PartitionTemplateManager();
            zones.AddZone(new Zone(1) { Name = { Value = "Hall" } });
            partitions.AddPartition(new Partition { TemplateName = { Value = "Home" } });
            zones.Save();
            partitions.Save();
            // Empty backup files like those left by a save that stopped midway; the second pair of
            // Save calls must still write the templates over them.
            File.WriteAllText(root + "backup_zone.zallelor", "");
            File.WriteAllText(root + "backup_partition.pst", "");

            zones.Save();
            partitions.Save();

            var saved = new ZoneTemplateManager();
            saved.Load();
            Assert.NotNull(saved.GetElementByName("Hall"));
            Assert.NotNull(SavedPartitionTemplates().GetElementByName("Home"));
        }
    }
}
