/*
 * Dialog that creates a client with a given id. The panel edits a new Client, and each save event
 * from the panel checks every field again. That check enables or disables Save and sets
 * ReturnClient to the edited element, or to null.
 */
using System;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls.Client;

namespace HomeAlarm.UI
{
	public partial class NewClientForm : Form
	{
		public Client ReturnClient;

        public NewClientForm(ushort id)
		{
			InitializeComponent();
			this.ReturnClient = new Client(id);
            clientPanel.LoadClient(ReturnClient, false);
			clientPanel.ClientSave += new ClientPanel.ClientSaveDelegate(clientPanel_ClientSave);
		}

		void clientPanel_ClientSave(HomeAlarm.Data.Elements.BaseElement element)
		{
            // Save stays disabled while any field fails validation, so an OK result only comes
            // after a valid save event has set ReturnClient.
            this.ibSave.Enabled = this.clientPanel.ValidateAllFields();

            if (this.ibSave.Enabled)
                this.ReturnClient = (Client)element;
            else
                this.ReturnClient = null;
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void ibSave_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
    }
}
