using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.UI.Controls;
using HomeAlarm.Utils;
using Xunit;

namespace HomeAlarm.Tests
{
    public class ClientTests
    {
        [Fact]
        public void ClientSurvivesSaveAndLoad()
        {
            TestSupport.UseFreshDataFolder();
            var client = new Client(7);
            client.Name = "Ana";
            var user = new User(5, 4);
            user.Password.FromString("1357");
            client.Users.AddElement(user);
            var zone = new Zone(2);
            zone.Definition.Value = 3;
            client.Zones.AddElement(zone);
            // Zone 22 gets no fields set; after the reload only its IsWireless flag is checked.
            client.Zones.AddElement(new Zone(22));
            var pgm = new PGM(1);
            pgm.OutputType.Value = 2;
            client.PGMs.AddElement(pgm);
            var keypad = new Keyboard(1);
            keypad.KID.FromString("123456789");
            client.Keyboards.AddElement(keypad);
            client.Partition1.ExitDelayTime.Value = 45;
            client.Partition2.ExitDelayTime.Value = 60;
            client.GeneralConfig.BellCutOffTime.Value = 9;
            // A new client already holds events. The first one is edited here and looked up again
            // by its ID after the reload.
            var ev = (Event)client.Events.Elements[0];
            ev.ContactIDCode.Value = 0x999;
            client.Save();

            // Reads the file that Save wrote, so each assertion checks saved data rather than the
            // client in memory.
            var back = new Client(client.clientFilePath, false);

            Assert.Equal("Ana", back.Name);
            Assert.Equal("1357", ((User)back.Users.GetElementByID(5)).Password.ToString());
            Assert.Equal(3, ((Zone)back.Zones.GetElementByID(2)).Definition.Value);
            Assert.True(((Zone)back.Zones.GetElementByID(22)).IsWireless);
            Assert.Equal(2, ((PGM)back.PGMs.GetElementByID(1)).OutputType.Value);
            Assert.Equal("123456789", ((Keyboard)back.Keyboards.GetElementByID(1)).KID.ToString());
            Assert.Equal(45, back.Partition1.ExitDelayTime.Value);
            Assert.Equal(60, back.Partition2.ExitDelayTime.Value);
            Assert.Equal(9, back.GeneralConfig.BellCutOffTime.Value);
            Assert.Equal(0x999, ((Event)back.Events.GetElementByID(ev.ID)).ContactIDCode.Value);
        }

        [Fact]
        public void SixDigitUserCodeSurvivesReopeningFromTheClientList()
        {
            TestSupport.UseFreshDataFolder();
            var client = new Client(1);
            client.GeneralConfig.PasswordLength.Value = 6;
            // The length is set on both the general config and the users list before the six-digit
            // code is added.
            client.Users.SetPasswordLength(6);
            var user = new User(5, 6);
            user.Password.FromString("246813");
            client.Users.AddElement(user);
            client.Save();

            // Reopens through the client list, which reads the data folder; the fresh folder holds
            // only this client.
            var reopened = (Client)new Clients().Elements.Single();

            Assert.Equal("246813", ((User)reopened.Users.GetElementByID(5)).Password.ToString());
        }

        [Fact]
        public void UpdateThroughTheBaseElementCopiesAndSavesTheContactFields()
        {
            TestSupport.UseFreshDataFolder();
            BaseElement client = new Client(4) { Name = "Ana" };
            // Called through a BaseElement reference, so Client's own Update must run. It must
            // also save, since the check reads the file back.
            client.Update(new Client(4) { Name = "Bia", IsCPF = false });

            var back = new Client(((Client)client).clientFilePath, false);
            Assert.Equal("Bia", back.Name);
            Assert.False(back.IsCPF);
        }

        [Fact]
        public void ClientInformationTakesAnOrdinaryCPFAndPhone()
        {
            var info = new ClientInformation();
            info.UpdateClient("Ana", "123.456.789-09", "5555-1234", "Rua A", "", "42");

            Assert.Equal("123.456.789-09", info.CPF.ToString());
            Assert.Equal("5555-1234", info.Phone.ToString());
        }

        [Fact]
        public void DownloadedFourDigitCodeIsTakenWithSixDigitCodes()
        {
            var users = new Users();
            users.SetPasswordLength(6);
            // Register picks the user, so register 7 must create user 7. Each byte holds two
            // digits, as the second reply shows.
            var reply = new ParameterReadResponseMessage { Register = 7, Parameter = 1, ParameterValue = new List<byte> { 0x12, 0x34 } };

            TestSupport.Call(users, "HandleParameterChange", reply);

            Assert.NotNull(users.GetElementByID(7));

            // A six-digit code downloaded into a four-digit client keeps its last two digits
            // when the client's new length reaches the users.
            users.SetPasswordLength(4);
            reply.Register = 8;
            reply.ParameterValue = new List<byte> { 0x13, 0x57, 0x90 };
            TestSupport.Call(users, "HandleParameterChange", reply);
            users.SetPasswordLength(6);
            Assert.Equal("135790", ((User)users.GetElementByID(8)).Password.ToString());
        }

        [Fact]
        public void ExportedClientIsImportedAsANewClient()
        {
            string root = TestSupport.UseFreshDataFolder();
            MainForm form = TestSupport.ShowMainForm();
            var client = new Client(1) { Name = "Ana" };
            TestSupport.AddAndOpen(form, client);
            // Held by the open client but not yet saved, as after a partition edit.
            client.Partition1.ExitDelayTime.Value = 45;

            string file = Path.Combine(root, "ana.pst");
            ((SaveFileDialog)TestSupport.Field(form, "saveFileDialog")).FileName = file;
            // Exports the open client, including the partition value that was never saved.
            TestSupport.Call(form, "saveFileDialog_FileOk", null, new CancelEventArgs());
            // Goes back to the client list, where the file is imported.
            TestSupport.Call(form, "ibHome_Click", null, EventArgs.Empty);
            ((OpenFileDialog)TestSupport.Field(form, "openFileDialog")).FileName = file;
            TestSupport.Call(form, "openFileDialog_FileOk", null, new CancelEventArgs());

            // The exported client holds ID 1, so the import comes in as client 2.
            var imported = (Client)((ClientTable)TestSupport.Field(form, "clientTable")).Manager.GetElementByID(2);
            Assert.Equal("Ana", imported.Name);
            Assert.Equal(45, imported.Partition1.ExitDelayTime.Value);
            // The import adds a second saved client; it does not overwrite the first.
            Assert.Equal(2, new Clients().Elements.Count);
            form.Close();
        }
    }
}
