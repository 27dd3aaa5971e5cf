/*
 * Lists clients in a nine-column grid, with a view button and a remove button on each row, and
 * reports the client behind a clicked row through the OpenClient event. Create builds its own
 * Clients manager and hooks UpdateElement to the manager's ElementChanged, so later changes redraw
 * their rows. It then draws the header and one row per client through UpdateScreen. AddClient and
 * ImportClient draw the row first, then add the client to the manager and save it. Each row maps
 * back to its client through the ID shown in it, read with FetchIDFromRow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Properties;

namespace HomeAlarm.UI.Controls
{
    internal class ClientTable : CTableLayout
    {
        public Clients Manager
        {
            get
            {
                return (Clients)dataManager;
            }
        }

        public ClientTable():base()
        {

        }

        public void Create()
        {
            // Each call creates a fresh manager and subscribes to it; a manager from an earlier
            // call is not unsubscribed here.
            dataManager = new Clients();
            dataManager.ElementChanged += UpdateElement;

            Fill();
        }

        /// <summary>
        /// Header labels for columns 0 to 8, in the same order UpdateScreen fills the cells of a
        /// client row.
        /// </summary>
        private void SetHeader()
        {
            Clear();

            AddHeaderLabel("lblHeaderClientID", Strings.ID, 0);
            AddHeaderLabel("lblHeaderClientName", Strings.Name, 1);
            AddHeaderLabel("lblHeaderClientCPF", Strings.CPFCNPJ, 2);
            AddHeaderLabel("lblHeaderClientPhone", Strings.Phone, 3);
            AddHeaderLabel("lblHeaderClientAddress", Strings.Address, 4);
            AddHeaderLabel("lblHeaderClientNumber", Strings.Number, 5);
            AddHeaderLabel("lblHeaderClientAddress2", Strings.Address2, 6);
            AddHeaderLabel("lblHeaderClientView", Strings.View, 7);
            AddHeaderLabel("lblHeaderClientRemove", Strings.Remove, 8);

        }

        private void Fill()
        {
            SetHeader();

            for (int i = 0; i < dataManager.Elements.Count; i++)
            {
                BaseElement element = dataManager.Elements[i];
                UpdateScreen(element);
            }
        }

        /// <summary>
        /// Fill a specified rows of the table
        /// </summary>
        /// <param name="showAll">shows every client, not only those in the list</param>
        /// <param name="list">contains the rows to be refreshed</param>
        internal void Create(bool showAll, List<ushort> list)
        {
            // Example: with clients 1, 3, 5 and 7 and list {3, 7}, showAll false draws the header
            // and only rows 3 and 7, while showAll true ignores list and draws all four.
            if (showAll)
            {
                Fill();
            }
            else
            {
                SetHeader();

                for (int i = 0; i < dataManager.Elements.Count; i++)
                {
                    BaseElement element = dataManager.Elements[i];
                    // Linear search per element; list must not be null when showAll is false.
                    if (list.Contains(element.ID))
                    {
                        UpdateScreen(element);
                    }
                }
            }

        }

        internal void AddClient(HomeAlarm.Data.Elements.Client client)
        {
            // The row is drawn before the client joins the manager. The client keeps the ID it
            // arrives with unless that ID is ushort.MaxValue, which UpdateScreen replaces.
            UpdateScreen(client);
            dataManager.AddElement(client);

            // Save the newly created client
            client.Save();
        }

        /// <summary>
        /// Any ID the imported client carries is overwritten with the manager's next available ID
        /// before the client is drawn, added and saved. The new ID is returned so the caller can
        /// refer to the stored client.
        /// </summary>
        internal ushort ImportClient(HomeAlarm.Data.Elements.Client client)
        {
            client.ID = dataManager.GetNextAvailableID();

            UpdateScreen(client);
            dataManager.AddElement(client);

            // Save the newly created client
            client.Save();

            return client.ID;
        }

        public ushort GetNextAvailableID()
        {
            return dataManager.GetNextAvailableID();
        }

        #region updateScreen

        public override void UpdateScreen(BaseElement element)
        {
            if (!(element is HomeAlarm.Data.Elements.Client))
            {
                return;
            }

            HomeAlarm.Data.Elements.Client client = (HomeAlarm.Data.Elements.Client)element;

            int row = FindRowFromID(client.ID);

            int column = 0;
            // ushort.MaxValue marks a client without an ID; the client gets the next available ID
            // in place, after the row has been looked up with the old value.
            if (client.ID==ushort.MaxValue)
                client.ID = dataManager.GetNextAvailableID();

            SuspendLayout();
            // Each cell reuses the control already at that position and only refreshes its text.
            // Handlers are attached only when a control is created, so repeated refreshes never
            // register Open twice.
            Label lblID = (Label)GetControlFromPosition(column, row);
            if (lblID == null)
            {
                lblID = AddLabel(string.Format("lblClientID{0}", client.ID), column, row);
                lblID.DoubleClick += Open;
            }
            lblID.Text = client.ID.ToString();

            Label lblName = (Label)GetControlFromPosition(++column, row);
            if (lblName == null)
            {
                lblName = AddLabel(string.Format("lblClientName{0}", client.ID), column, row);
                lblName.DoubleClick += Open;
            }
            lblName.Text = client.Name.ToString();

            Label lblCPF = (Label)GetControlFromPosition(++column, row);
            if (lblCPF == null)
            {
                lblCPF = AddLabel(string.Format("lblClientCPF{0}", client.ID), column, row);
                lblCPF.DoubleClick += Open;
            }
            lblCPF.Text = client.CPF.ToString();

            Label lblPhone = (Label)GetControlFromPosition(++column, row);
            if (lblPhone == null)
            {
                lblPhone = AddLabel(string.Format("lblClientPhone{0}", client.ID), column, row);
                lblPhone.DoubleClick += Open;
            }
            lblPhone.Text = client.Phone.ToString();

            Label lblAddress = (Label)GetControlFromPosition(++column, row);
            if (lblAddress == null)
            {
                lblAddress = AddLabel(string.Format("lblClientAddress{0}", client.ID), column, row);
                lblAddress.DoubleClick += Open;
            }
            lblAddress.Text = client.Address.ToString();

            Label lblAddressNumber = (Label)GetControlFromPosition(++column, row);
            if (lblAddressNumber == null)
            {
                lblAddressNumber = AddLabel(string.Format("lblClientNumber{0}", client.ID), column, row);
                lblAddressNumber.DoubleClick += Open;
            }
            lblAddressNumber.Text = client.Number.ToString();

            Label lblAddressCompl = (Label)GetControlFromPosition(++column, row);
            if (lblAddressCompl == null)
            {
                lblAddressCompl = AddLabel(string.Format("lblClientAddressCompl{0}", client.ID), column, row);
                lblAddressCompl.DoubleClick += Open;
            }
            lblAddressCompl.Text = client.AddressCompl.ToString();
            
            // The buttons show no client data, so an existing button is left as it is. The view
            // button opens the client just as a double-click on a text cell does, and the remove
            // button hands its row to RemoveElement.
            ImageButton viewButton = (ImageButton)GetControlFromPosition(++column, row);
            if (viewButton == null)
            {
                viewButton = AddImageButton(string.Format("btnClientView{0}", client.ID), column, row, HomeAlarm.Properties.Resources.bt_lupa);
                viewButton.Click += Open;
            }

            ImageButton removeButton = (ImageButton)GetControlFromPosition(++column, row);
            if (removeButton == null)
            {
                removeButton = AddImageButton(string.Format("btnClientRemove{0}", client.ID), column, row, HomeAlarm.Properties.Resources.bt_empty);
                removeButton.Click += RemoveElement;
            }

            ResumeLayout();
        }

        #endregion

        #region events
        
        public delegate void OpenClientDelegate(HomeAlarm.Data.Elements.Client client);
        private OpenClientDelegate openClient;

        /// <summary>
        /// Custom accessors store handlers in the private openClient delegate, which Open checks
        /// for null before invoking.
        /// </summary>
        public event OpenClientDelegate OpenClient
        {
            add
            {
                openClient += value;
            }
            remove
            {
                openClient -= value;
            }
        }

        /// <summary>
        /// Works for any control in a row: the row gives the ID, the ID gives the element from the
        /// manager, and the element is cast to a client before subscribers are called. Nothing
        /// happens when no handler is attached.
        /// </summary>
        void Open(object sender, EventArgs e)
        {
            if (this.openClient != null)
                if (sender is Control)
                    openClient.Invoke((HomeAlarm.Data.Elements.Client)dataManager.GetElementByID(FetchIDFromRow(GetRow((Control)sender))));
        }
        #endregion
    }
}
