using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls;
using HomeAlarm.Utils;
using Xunit;

// The program keeps its folders and zone ranges in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HomeAlarm.Tests
{
    /// <summary>
    /// Test plumbing: the program's data folders in a fresh temporary folder, message boxes
    /// answered while an action runs, and private members reached by name.
    /// </summary>
    static class TestSupport
    {
        public static string UseFreshDataFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "homealarm-tests", Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(root + "clients/");
            Constants.configPath = root;
            Constants.usersPath = root;
            Constants.clientsPath = root + "clients/";
            Files.CryptographLocalFiles.oldClientsPath = root + "old/";
            return root;
        }

        /// <summary>
        /// Runs the action on this thread; every message box it opens is answered and its text kept.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            WhileOpen(action, f =>
            {
                if (f.GetType().DeclaringType == typeof(MessageBox))
                {
                    texts.Add((string)Field(f, "msgbox_text"));
                    f.DialogResult = answer;
                }
            });
            return texts;
        }

        /// <summary>
        /// Runs the action on this thread and hands every form that is open meanwhile, modal ones
        /// included, to the answer.
        /// </summary>
        public static void WhileOpen(Action action, Action<Form> answer)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                        answer(f);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// The main window as Program starts it, shown, with the first-start message answered.
        /// </summary>
        public static MainForm ShowMainForm()
        {
            MainForm form = null;
            AnswerMessageBoxes(() => { form = new MainForm(); form.Show(); });
            return form;
        }

        /// <summary>
        /// Adds the client as btnAdd_Click does with NewClientForm's result, then presses its view
        /// button in the client list.
        /// </summary>
        public static void AddAndOpen(MainForm form, Client client)
        {
            var table = (ClientTable)Field(form, "clientTable");
            Call(table, "AddClient", client);
            Control view = table.GetControlFromPosition(7, table.FindRowFromID(client.ID));
            Call(table, "Open", view, EventArgs.Empty);
        }

        /// <summary>
        /// The control in the given column of the row that shows the element with this ID.
        /// </summary>
        public static Control Cell(CTableLayout table, int column, int id)
        {
            return table.GetControlFromPosition(column, table.FindRowFromID(id));
        }

        /// <summary>
        /// Types the exit delay into a partition panel and leaves the box; a refusal fails the test.
        /// </summary>
        public static void LeaveExitDelay(PartitionPanel panel, string seconds)
        {
            var exitDelay = (TextBox)Field(panel, "tbExitDelayTime");
            exitDelay.Text = seconds;
            Assert.Empty(AnswerMessageBoxes(() => Call(panel, "tbExitDelayTime_Leave", exitDelay, EventArgs.Empty)));
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }

        public static object Field(object target, string name)
        {
            return Member(target.GetType(), name, t => t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return Member(target.GetType(), name, t => t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)).Invoke(target, args);
        }

        static T Member<T>(Type type, string name, Func<Type, T> find) where T : class
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                T m = find(t);
                if (m != null)
                    return m;
            }
            throw new MissingMemberException(type.Name, name);
        }
    }
}
