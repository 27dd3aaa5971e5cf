namespace HomeAlarm.UI.Controls.Summary
{
    using System.Windows.Forms;

    using HomeAlarm.Data.Elements;

    /// <summary>
    /// Show a resume about client.
    /// </summary>
    public partial class SummaryPanel : UserControl
    {
        /// <summary>
        /// The active client.
        /// </summary>
        private Client ActiveClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryPanel"/> class.
        /// </summary>
        public SummaryPanel()
        {
            // Every child panel and table is created here, and LoadClient and Unload use them
            // directly, so both must only be called after construction.
            this.InitializeComponent();
        }

        /// <summary>
        /// Load Client panel.
        /// </summary>
        /// <param name="client">Client to show.</param>
        public void LoadClient(Client client)
        {
            // The client is stored before any panel loads. A null client throws at the first
            // member access, after the client panel has already loaded, so the other panels keep
            // their earlier contents.
            this.ActiveClient = client;

            this.clientPanel.LoadClient(this.ActiveClient, true);
            this.userTable.LoadElements(this.ActiveClient.Users);
            this.zoneTable.LoadElements(this.ActiveClient.Zones);
            this.pgmTable.SetMinMaxZones(this.ActiveClient.Zones.MinZone, this.ActiveClient.Zones.MaxZone);
            this.pgmTable.LoadElements(this.ActiveClient.PGMs);
            this.partitionPanel1.LoadPartition(this.ActiveClient.Partition1);
            this.partitionPanel2.LoadPartition(this.ActiveClient.Partition2);
            this.generalConfigPanel.LoadConfig(this.ActiveClient.GeneralConfig);
            this.keyboardTable.LoadElements(this.ActiveClient.Keyboards);
            this.eventTable.LoadElements(this.ActiveClient.Events);
        }

        /// <summary>
        /// Unload the shown panels.
        /// </summary>
        internal void Unload()
        {
            // ActiveClient is not cleared here and still refers to the last loaded client until
            // LoadClient is called again.
            this.generalConfigPanel.Unload();
            this.clientPanel.Unload();
            this.partitionPanel1.Unload();
            this.partitionPanel2.Unload();
            this.pgmTable.Unload();
            this.userTable.Unload();
            this.zoneTable.Unload();
            this.keyboardTable.Unload();
            this.eventTable.Unload();
        }
    }
}
