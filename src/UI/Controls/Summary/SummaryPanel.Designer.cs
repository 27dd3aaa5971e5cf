using HomeAlarm.Properties;

namespace HomeAlarm.UI.Controls.Summary
{
    using System.Windows.Forms;

    public partial class SummaryPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pbPGM = new System.Windows.Forms.PictureBox();
            this.pbPartition = new System.Windows.Forms.PictureBox();
            this.pbZone = new System.Windows.Forms.PictureBox();
            this.pbUsers = new System.Windows.Forms.PictureBox();
            this.pbGenInfo = new System.Windows.Forms.PictureBox();
            this.generalConfigPanel = new HomeAlarm.UI.Controls.GeneralConfig.GeneralConfigPanel();
            this.panelPart = new System.Windows.Forms.Panel();
            this.partitionPanel2 = new HomeAlarm.UI.Controls.PartitionPanel();
            this.partitionPanel1 = new HomeAlarm.UI.Controls.PartitionPanel();
            this.pbClient = new System.Windows.Forms.PictureBox();
            this.panelZone = new System.Windows.Forms.Panel();
            this.zoneTable = new HomeAlarm.UI.Controls.ZoneTable();
            this.panelUser = new System.Windows.Forms.Panel();
            this.userTable = new HomeAlarm.UI.Controls.UserTable();
            this.panelPGM = new System.Windows.Forms.Panel();
            this.pgmTable = new HomeAlarm.UI.Controls.PGMTable();
            this.clientPanel = new HomeAlarm.UI.Controls.Client.ClientPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelEvent = new System.Windows.Forms.Panel();
            this.panelKeyboard = new System.Windows.Forms.Panel();
            this.eventTable = new EventTable();
            this.keyboardTable = new KeyboardTable();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPartition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGenInfo)).BeginInit();
            this.panelPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClient)).BeginInit();
            this.panelZone.SuspendLayout();
            this.panelUser.SuspendLayout();
            this.panelPGM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelEvent.SuspendLayout();
            this.panelKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.panelKeyboard, 1, 7);
            this.tlpMain.Controls.Add(this.panelEvent, 1, 6);
            this.tlpMain.Controls.Add(this.pictureBox2, 0, 7);
            this.tlpMain.Controls.Add(this.pbPGM, 0, 5);
            this.tlpMain.Controls.Add(this.pbPartition, 0, 4);
            this.tlpMain.Controls.Add(this.pbZone, 0, 3);
            this.tlpMain.Controls.Add(this.pbUsers, 0, 2);
            this.tlpMain.Controls.Add(this.pbGenInfo, 0, 1);
            this.tlpMain.Controls.Add(this.generalConfigPanel, 1, 1);
            this.tlpMain.Controls.Add(this.panelPart, 1, 4);
            this.tlpMain.Controls.Add(this.pbClient, 0, 0);
            this.tlpMain.Controls.Add(this.panelZone, 1, 3);
            this.tlpMain.Controls.Add(this.panelUser, 1, 2);
            this.tlpMain.Controls.Add(this.panelPGM, 1, 5);
            this.tlpMain.Controls.Add(this.clientPanel, 1, 0);
            this.tlpMain.Controls.Add(this.pictureBox1, 0, 6);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 8;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 314F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 269F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 227F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 564F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 246F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 246F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 246F));
            this.tlpMain.Size = new System.Drawing.Size(990, 2400);
            this.tlpMain.TabIndex = 2;
            // 
            // pbPGM
            // 
            this.pbPGM.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbPGM.Image = global::HomeAlarm.Properties.Resources.bt_pgm;
            this.pbPGM.InitialImage = null;
            this.pbPGM.Location = new System.Drawing.Point(3, 1695);
            this.pbPGM.Name = "pbPGM";
            this.pbPGM.Size = new System.Drawing.Size(74, 104);
            this.pbPGM.TabIndex = 14;
            this.pbPGM.TabStop = false;
            // 
            // pbPartition
            // 
            this.pbPartition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbPartition.Image = global::HomeAlarm.Properties.Resources.bt_particoes;
            this.pbPartition.InitialImage = null;
            this.pbPartition.Location = new System.Drawing.Point(3, 1290);
            this.pbPartition.Name = "pbPartition";
            this.pbPartition.Size = new System.Drawing.Size(74, 104);
            this.pbPartition.TabIndex = 13;
            this.pbPartition.TabStop = false;
            // 
            // pbZone
            // 
            this.pbZone.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbZone.Image = global::HomeAlarm.Properties.Resources.bt_zonas;
            this.pbZone.InitialImage = null;
            this.pbZone.Location = new System.Drawing.Point(3, 883);
            this.pbZone.Name = "pbZone";
            this.pbZone.Size = new System.Drawing.Size(74, 104);
            this.pbZone.TabIndex = 12;
            this.pbZone.TabStop = false;
            // 
            // pbUsers
            // 
            this.pbUsers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbUsers.Image = global::HomeAlarm.Properties.Resources.bt_usuarios;
            this.pbUsers.InitialImage = null;
            this.pbUsers.Location = new System.Drawing.Point(3, 644);
            this.pbUsers.Name = "pbUsers";
            this.pbUsers.Size = new System.Drawing.Size(74, 104);
            this.pbUsers.TabIndex = 11;
            this.pbUsers.TabStop = false;
            // 
            // pbGenInfo
            // 
            this.pbGenInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbGenInfo.Image = global::HomeAlarm.Properties.Resources.bt_config_geral;
            this.pbGenInfo.InitialImage = null;
            this.pbGenInfo.Location = new System.Drawing.Point(3, 396);
            this.pbGenInfo.Name = "pbGenInfo";
            this.pbGenInfo.Size = new System.Drawing.Size(74, 104);
            this.pbGenInfo.TabIndex = 10;
            this.pbGenInfo.TabStop = false;
            // 
            // generalConfigPanel
            // 
            this.generalConfigPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.generalConfigPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalConfigPanel.Location = new System.Drawing.Point(90, 324);
            this.generalConfigPanel.Margin = new System.Windows.Forms.Padding(10);
            this.generalConfigPanel.Name = "generalConfigPanel";
            this.generalConfigPanel.Size = new System.Drawing.Size(890, 249);
            this.generalConfigPanel.TabIndex = 1;
            // 
            // panelPart
            // 
            this.panelPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPart.Controls.Add(this.partitionPanel2);
            this.panelPart.Controls.Add(this.partitionPanel1);
            this.panelPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPart.Location = new System.Drawing.Point(90, 1070);
            this.panelPart.Margin = new System.Windows.Forms.Padding(10);
            this.panelPart.Name = "panelPart";
            this.panelPart.Size = new System.Drawing.Size(890, 544);
            this.panelPart.TabIndex = 4;
            // 
            // partitionPanel2
            // 
            this.partitionPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.partitionPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.partitionPanel2.Location = new System.Drawing.Point(452, 0);
            this.partitionPanel2.Name = "partitionPanel2";
            this.partitionPanel2.Size = new System.Drawing.Size(436, 542);
            this.partitionPanel2.TabIndex = 1;
            // 
            // partitionPanel1
            // 
            this.partitionPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.partitionPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.partitionPanel1.Location = new System.Drawing.Point(0, 0);
            this.partitionPanel1.Name = "partitionPanel1";
            this.partitionPanel1.Size = new System.Drawing.Size(436, 542);
            this.partitionPanel1.TabIndex = 0;
            // 
            // pbClient
            // 
            this.pbClient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbClient.Image = global::HomeAlarm.Properties.Resources.bt_info_cliente;
            this.pbClient.InitialImage = null;
            this.pbClient.Location = new System.Drawing.Point(3, 105);
            this.pbClient.Name = "pbClient";
            this.pbClient.Size = new System.Drawing.Size(74, 104);
            this.pbClient.TabIndex = 9;
            this.pbClient.TabStop = false;
            // 
            // panelZone
            // 
            this.panelZone.AutoScroll = true;
            this.panelZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelZone.Controls.Add(this.zoneTable);
            this.panelZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZone.Location = new System.Drawing.Point(90, 820);
            this.panelZone.Margin = new System.Windows.Forms.Padding(10);
            this.panelZone.Name = "panelZone";
            this.panelZone.Size = new System.Drawing.Size(890, 230);
            this.panelZone.TabIndex = 15;
            // 
            // zoneTable
            // 
            this.zoneTable.AutoSize = true;
            this.zoneTable.BackColor = System.Drawing.Color.White;
            this.zoneTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.zoneTable.ColumnCount = 9;
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.zoneTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.zoneTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.zoneTable.Location = new System.Drawing.Point(0, 0);
            this.zoneTable.Name = "zoneTable";
            this.zoneTable.RowCount = 1;
            this.zoneTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.zoneTable.Size = new System.Drawing.Size(888, 2);
            this.zoneTable.TabIndex = 8;
            // 
            // panelUser
            // 
            this.panelUser.AutoScroll = true;
            this.panelUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelUser.Controls.Add(this.userTable);
            this.panelUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUser.Location = new System.Drawing.Point(90, 593);
            this.panelUser.Margin = new System.Windows.Forms.Padding(10);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(890, 207);
            this.panelUser.TabIndex = 16;
            // 
            // userTable
            // 
            this.userTable.AutoSize = true;
            this.userTable.BackColor = System.Drawing.Color.White;
            this.userTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.userTable.ColumnCount = 6;
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.4375F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.userTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.userTable.Location = new System.Drawing.Point(0, 0);
            this.userTable.Margin = new System.Windows.Forms.Padding(0);
            this.userTable.Name = "userTable";
            this.userTable.RowCount = 1;
            this.userTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userTable.Size = new System.Drawing.Size(888, 2);
            this.userTable.TabIndex = 9;
            // 
            // panelPGM
            // 
            this.panelPGM.AutoScroll = true;
            this.panelPGM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPGM.Controls.Add(this.pgmTable);
            this.panelPGM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPGM.Location = new System.Drawing.Point(90, 1634);
            this.panelPGM.Margin = new System.Windows.Forms.Padding(10);
            this.panelPGM.Name = "panelPGM";
            this.panelPGM.Size = new System.Drawing.Size(890, 226);
            this.panelPGM.TabIndex = 17;
            // 
            // pgmTable
            // 
            this.pgmTable.AutoSize = true;
            this.pgmTable.BackColor = System.Drawing.Color.White;
            this.pgmTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pgmTable.ColumnCount = 8;
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66935F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66546F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66546F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66546F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66879F));
            this.pgmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.pgmTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pgmTable.Location = new System.Drawing.Point(0, 0);
            this.pgmTable.Name = "pgmTable";
            this.pgmTable.RowCount = 1;
            this.pgmTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pgmTable.Size = new System.Drawing.Size(888, 2);
            this.pgmTable.TabIndex = 6;
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(90, 10);
            this.clientPanel.Margin = new System.Windows.Forms.Padding(10);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(890, 294);
            this.clientPanel.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Image = global::HomeAlarm.Properties.Resources.bt_eventos;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(3, 1941);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(74, 104);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.Image = global::HomeAlarm.Properties.Resources.bt_teclado;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(3, 2206);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(74, 104);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // panelEvent
            // 
            this.panelEvent.AutoScroll = true;
            this.panelEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEvent.Controls.Add(this.eventTable);
            this.panelEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEvent.Location = new System.Drawing.Point(90, 1880);
            this.panelEvent.Margin = new System.Windows.Forms.Padding(10);
            this.panelEvent.Name = "panelEvent";
            this.panelEvent.Size = new System.Drawing.Size(890, 226);
            this.panelEvent.TabIndex = 22;
            // 
            // panelKeyboard
            // 
            this.panelKeyboard.AutoScroll = true;
            this.panelKeyboard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelKeyboard.Controls.Add(this.keyboardTable);
            this.panelKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKeyboard.Location = new System.Drawing.Point(90, 2126);
            this.panelKeyboard.Margin = new System.Windows.Forms.Padding(10);
            this.panelKeyboard.Name = "panelKeyboard";
            this.panelKeyboard.Size = new System.Drawing.Size(890, 264);
            this.panelKeyboard.TabIndex = 23;
            // 
            // eventTable
            // 
            this.eventTable.AutoSize = true;
            this.eventTable.BackColor = System.Drawing.Color.White;
            this.eventTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.eventTable.ColumnCount = 4;
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.eventTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.eventTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.eventTable.Location = new System.Drawing.Point(0, 0);
            this.eventTable.Name = "eventTable";
            this.eventTable.RowCount = 1;
            this.eventTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.eventTable.Size = new System.Drawing.Size(888, 2);
            this.eventTable.TabIndex = 1;
            // 
            // keyboardTable
            // 
            this.keyboardTable.AutoSize = true;
            this.keyboardTable.BackColor = System.Drawing.Color.White;
            this.keyboardTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.keyboardTable.ColumnCount = 4;
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.keyboardTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.keyboardTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.keyboardTable.Location = new System.Drawing.Point(0, 0);
            this.keyboardTable.Name = "keyboardTable";
            this.keyboardTable.RowCount = 2;
            this.keyboardTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.keyboardTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.keyboardTable.Size = new System.Drawing.Size(888, 3);
            this.keyboardTable.TabIndex = 1;
            // 
            // SummaryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tlpMain);
            this.Name = "SummaryPanel";
            this.Size = new System.Drawing.Size(990, 2400);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPartition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGenInfo)).EndInit();
            this.panelPart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClient)).EndInit();
            this.panelZone.ResumeLayout(false);
            this.panelZone.PerformLayout();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelPGM.ResumeLayout(false);
            this.panelPGM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelEvent.ResumeLayout(false);
            this.panelEvent.PerformLayout();
            this.panelKeyboard.ResumeLayout(false);
            this.panelKeyboard.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tlpMain;
        private HomeAlarm.UI.Controls.Client.ClientPanel clientPanel;
        private HomeAlarm.UI.Controls.GeneralConfig.GeneralConfigPanel generalConfigPanel;
        private Panel panelPart;
        private PartitionPanel partitionPanel2;
        private PartitionPanel partitionPanel1;
        private PictureBox pbClient;
        private Panel panelZone;
        private ZoneTable zoneTable;
        private Panel panelUser;
        private UserTable userTable;
        private Panel panelPGM;
        private PGMTable pgmTable;
        private PictureBox pbPGM;
        private PictureBox pbPartition;
        private PictureBox pbZone;
        private PictureBox pbUsers;
        private PictureBox pbGenInfo;
        private Panel panelKeyboard;
        private Panel panelEvent;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private EventTable eventTable;
        private KeyboardTable keyboardTable;
    }
}
