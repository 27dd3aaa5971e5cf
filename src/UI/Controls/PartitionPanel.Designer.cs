namespace HomeAlarm.UI.Controls
{
    partial class PartitionPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionPanel));
            this.panelTop = new System.Windows.Forms.Panel();
            this.cbEnable = new System.Windows.Forms.CheckBox();
            this.labelHeader = new System.Windows.Forms.Label();
            this.panelFill = new System.Windows.Forms.Panel();
            this.gbTimes = new System.Windows.Forms.GroupBox();
            this.labelEntryDelayTime1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelEntryDelayTime2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelExitDelayTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.labelAutoRearmTime = new System.Windows.Forms.Label();
            this.labelIntelligentZoneTime = new System.Windows.Forms.Label();
            this.labelNoActivityArmTime = new System.Windows.Forms.Label();
            this.labelBellDings = new System.Windows.Forms.Label();
            this.labelArmModes = new System.Windows.Forms.Label();
            this.cbExitTimeRestart = new System.Windows.Forms.CheckBox();
            this.labelAutoArmTime = new System.Windows.Forms.Label();
            this.ibSave = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.tbEntryDelayTime1 = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbEntryDelayTime2 = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbExitDelayTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbIntelligentZoneTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbAutoRearmTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbNoActivityArmTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.mctBellDings = new MultipleCheckboxTable();
            this.mctArmModes = new MultipleCheckboxTable();
            this.tbAutoArmTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.panelTop.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.gbTimes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
            this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelTop.Controls.Add(this.cbEnable);
            this.panelTop.Controls.Add(this.labelHeader);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(433, 49);
            this.panelTop.TabIndex = 0;
            // 
            // cbEnable
            // 
            this.cbEnable.AutoSize = true;
            this.cbEnable.BackColor = System.Drawing.Color.Transparent;
            this.cbEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbEnable.ForeColor = System.Drawing.Color.Silver;
            this.cbEnable.Location = new System.Drawing.Point(374, 6);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Size = new System.Drawing.Size(53, 17);
            this.cbEnable.TabIndex = 0;
            this.cbEnable.Text = "Ativar";
            this.cbEnable.UseVisualStyleBackColor = false;
            this.cbEnable.CheckedChanged += new System.EventHandler(this.cbEnable_CheckedChanged);
            // 
            // labelHeader
            // 
            this.labelHeader.AutoSize = true;
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Location = new System.Drawing.Point(182, -4);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.labelHeader.Size = new System.Drawing.Size(74, 26);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "Partição 1";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelFill
            // 
            this.panelFill.AutoScroll = true;
            this.panelFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelFill.Controls.Add(this.ibSave);
            this.panelFill.Controls.Add(this.gbTimes);
            this.panelFill.Controls.Add(this.labelBellDings);
            this.panelFill.Controls.Add(this.mctBellDings);
            this.panelFill.Controls.Add(this.labelArmModes);
            this.panelFill.Controls.Add(this.mctArmModes);
            this.panelFill.Controls.Add(this.cbExitTimeRestart);
            this.panelFill.Controls.Add(this.tbAutoArmTime);
            this.panelFill.Controls.Add(this.labelAutoArmTime);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 49);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(433, 375);
            this.panelFill.TabIndex = 1;
            this.panelFill.Click += new System.EventHandler(this.SetScrollFocus);
            // 
            // gbTimes
            // 
            this.gbTimes.Controls.Add(this.labelEntryDelayTime1);
            this.gbTimes.Controls.Add(this.label5);
            this.gbTimes.Controls.Add(this.tbEntryDelayTime1);
            this.gbTimes.Controls.Add(this.label4);
            this.gbTimes.Controls.Add(this.labelEntryDelayTime2);
            this.gbTimes.Controls.Add(this.label3);
            this.gbTimes.Controls.Add(this.tbEntryDelayTime2);
            this.gbTimes.Controls.Add(this.label2);
            this.gbTimes.Controls.Add(this.labelExitDelayTime);
            this.gbTimes.Controls.Add(this.label1);
            this.gbTimes.Controls.Add(this.tbExitDelayTime);
            this.gbTimes.Controls.Add(this.lblS);
            this.gbTimes.Controls.Add(this.labelAutoRearmTime);
            this.gbTimes.Controls.Add(this.tbIntelligentZoneTime);
            this.gbTimes.Controls.Add(this.tbAutoRearmTime);
            this.gbTimes.Controls.Add(this.labelIntelligentZoneTime);
            this.gbTimes.Controls.Add(this.labelNoActivityArmTime);
            this.gbTimes.Controls.Add(this.tbNoActivityArmTime);
            this.gbTimes.Location = new System.Drawing.Point(5, 9);
            this.gbTimes.Name = "gbTimes";
            this.gbTimes.Size = new System.Drawing.Size(167, 285);
            this.gbTimes.TabIndex = 34;
            this.gbTimes.TabStop = false;
            this.gbTimes.Text = "Times";
            // 
            // labelEntryDelayTime1
            // 
            this.labelEntryDelayTime1.AutoSize = true;
            this.labelEntryDelayTime1.Location = new System.Drawing.Point(5, 20);
            this.labelEntryDelayTime1.Name = "labelEntryDelayTime1";
            this.labelEntryDelayTime1.Size = new System.Drawing.Size(65, 13);
            this.labelEntryDelayTime1.TabIndex = 10;
            this.labelEntryDelayTime1.Text = "Entry delay I";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(96, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "s";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 208);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "min";
            // 
            // labelEntryDelayTime2
            // 
            this.labelEntryDelayTime2.AutoSize = true;
            this.labelEntryDelayTime2.Location = new System.Drawing.Point(4, 62);
            this.labelEntryDelayTime2.Name = "labelEntryDelayTime2";
            this.labelEntryDelayTime2.Size = new System.Drawing.Size(70, 13);
            this.labelEntryDelayTime2.TabIndex = 12;
            this.labelEntryDelayTime2.Text = "Entry Delay II";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(96, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "min";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 250);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "s";
            // 
            // labelExitDelayTime
            // 
            this.labelExitDelayTime.AutoSize = true;
            this.labelExitDelayTime.Location = new System.Drawing.Point(5, 104);
            this.labelExitDelayTime.Name = "labelExitDelayTime";
            this.labelExitDelayTime.Size = new System.Drawing.Size(52, 13);
            this.labelExitDelayTime.TabIndex = 14;
            this.labelExitDelayTime.Text = "Exit delay";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "s";
            // 
            // lblS
            // 
            this.lblS.AutoSize = true;
            this.lblS.Location = new System.Drawing.Point(96, 40);
            this.lblS.Name = "lblS";
            this.lblS.Size = new System.Drawing.Size(12, 13);
            this.lblS.TabIndex = 28;
            this.lblS.Text = "s";
            // 
            // labelAutoRearmTime
            // 
            this.labelAutoRearmTime.AutoSize = true;
            this.labelAutoRearmTime.Location = new System.Drawing.Point(7, 146);
            this.labelAutoRearmTime.Name = "labelAutoRearmTime";
            this.labelAutoRearmTime.Size = new System.Drawing.Size(58, 13);
            this.labelAutoRearmTime.TabIndex = 20;
            this.labelAutoRearmTime.Text = "Auto rearm";
            // 
            // labelIntelligentZoneTime
            // 
            this.labelIntelligentZoneTime.AutoSize = true;
            this.labelIntelligentZoneTime.Location = new System.Drawing.Point(7, 230);
            this.labelIntelligentZoneTime.Name = "labelIntelligentZoneTime";
            this.labelIntelligentZoneTime.Size = new System.Drawing.Size(78, 13);
            this.labelIntelligentZoneTime.TabIndex = 24;
            this.labelIntelligentZoneTime.Text = "Intelligent zone";
            // 
            // labelNoActivityArmTime
            // 
            this.labelNoActivityArmTime.AutoSize = true;
            this.labelNoActivityArmTime.Location = new System.Drawing.Point(8, 188);
            this.labelNoActivityArmTime.Name = "labelNoActivityArmTime";
            this.labelNoActivityArmTime.Size = new System.Drawing.Size(77, 13);
            this.labelNoActivityArmTime.TabIndex = 22;
            this.labelNoActivityArmTime.Text = "No activity arm";
            // 
            // labelBellDings
            // 
            this.labelBellDings.AutoSize = true;
            this.labelBellDings.Location = new System.Drawing.Point(193, 9);
            this.labelBellDings.Name = "labelBellDings";
            this.labelBellDings.Size = new System.Drawing.Size(60, 13);
            this.labelBellDings.TabIndex = 7;
            this.labelBellDings.Text = "Arm Modes";
            // 
            // labelArmModes
            // 
            this.labelArmModes.AutoSize = true;
            this.labelArmModes.Location = new System.Drawing.Point(193, 154);
            this.labelArmModes.Name = "labelArmModes";
            this.labelArmModes.Size = new System.Drawing.Size(60, 13);
            this.labelArmModes.TabIndex = 3;
            this.labelArmModes.Text = "Arm Modes";
            // 
            // cbExitTimeRestart
            // 
            this.cbExitTimeRestart.AutoSize = true;
            this.cbExitTimeRestart.BackColor = System.Drawing.Color.Transparent;
            this.cbExitTimeRestart.ForeColor = System.Drawing.Color.Black;
            this.cbExitTimeRestart.Location = new System.Drawing.Point(13, 301);
            this.cbExitTimeRestart.Name = "cbExitTimeRestart";
            this.cbExitTimeRestart.Size = new System.Drawing.Size(97, 17);
            this.cbExitTimeRestart.TabIndex = 27;
            this.cbExitTimeRestart.Text = "Exit time restart";
            this.cbExitTimeRestart.UseVisualStyleBackColor = false;
            this.cbExitTimeRestart.Leave += new System.EventHandler(this.cbExitTimeRestart_Leave);
            // 
            // labelAutoArmTime
            // 
            this.labelAutoArmTime.AutoSize = true;
            this.labelAutoArmTime.Location = new System.Drawing.Point(11, 324);
            this.labelAutoArmTime.Name = "labelAutoArmTime";
            this.labelAutoArmTime.Size = new System.Drawing.Size(49, 13);
            this.labelAutoArmTime.TabIndex = 18;
            this.labelAutoArmTime.Text = "Auto arm";
            // 
            // ibSave
            // 
            this.ibSave.AutoSize = true;
            this.ibSave.BackColor = System.Drawing.Color.Transparent;
            this.ibSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibSave.FlatAppearance.BorderSize = 0;
            this.ibSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibSave.Image = HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageDefault = HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageHover = HomeAlarm.Properties.Resources.bt_salvar_hover;
            this.ibSave.ImagePress = HomeAlarm.Properties.Resources.bt_salvar_press;
            this.ibSave.Location = new System.Drawing.Point(78, -24);
            this.ibSave.Name = "ibSave";
            this.ibSave.Size = new System.Drawing.Size(163, 42);
            this.ibSave.TabIndex = 26;
            this.ibSave.UseVisualStyleBackColor = true;
            this.ibSave.Visible = false;
            this.ibSave.Click += new System.EventHandler(this.ibSave_Click);
            // 
            // tbEntryDelayTime1
            // 
            this.tbEntryDelayTime1.Location = new System.Drawing.Point(6, 37);
            this.tbEntryDelayTime1.Mask = "xxx";
            this.tbEntryDelayTime1.Name = "tbEntryDelayTime1";
            this.tbEntryDelayTime1.Size = new System.Drawing.Size(84, 20);
            this.tbEntryDelayTime1.TabIndex = 11;
            this.tbEntryDelayTime1.ValidCharacters = "[0-9]";
            this.tbEntryDelayTime1.Leave += new System.EventHandler(this.tbEntryDelayTime1_Leave);
            // 
            // tbEntryDelayTime2
            // 
            this.tbEntryDelayTime2.Location = new System.Drawing.Point(6, 79);
            this.tbEntryDelayTime2.Mask = "xxx";
            this.tbEntryDelayTime2.Name = "tbEntryDelayTime2";
            this.tbEntryDelayTime2.Size = new System.Drawing.Size(84, 20);
            this.tbEntryDelayTime2.TabIndex = 13;
            this.tbEntryDelayTime2.ValidCharacters = "[0-9]";
            this.tbEntryDelayTime2.Leave += new System.EventHandler(this.tbEntryDelayTime2_Leave);
            // 
            // tbExitDelayTime
            // 
            this.tbExitDelayTime.Location = new System.Drawing.Point(6, 121);
            this.tbExitDelayTime.Mask = "xxx";
            this.tbExitDelayTime.Name = "tbExitDelayTime";
            this.tbExitDelayTime.Size = new System.Drawing.Size(84, 20);
            this.tbExitDelayTime.TabIndex = 15;
            this.tbExitDelayTime.ValidCharacters = "[0-9]";
            this.tbExitDelayTime.Leave += new System.EventHandler(this.tbExitDelayTime_Leave);
            // 
            // tbIntelligentZoneTime
            // 
            this.tbIntelligentZoneTime.Location = new System.Drawing.Point(6, 247);
            this.tbIntelligentZoneTime.Mask = "xxx";
            this.tbIntelligentZoneTime.Name = "tbIntelligentZoneTime";
            this.tbIntelligentZoneTime.Size = new System.Drawing.Size(84, 20);
            this.tbIntelligentZoneTime.TabIndex = 25;
            this.tbIntelligentZoneTime.ValidCharacters = "[0-9]";
            this.tbIntelligentZoneTime.Leave += new System.EventHandler(this.tbIntelligentZoneTime_Leave);
            // 
            // tbAutoRearmTime
            // 
            this.tbAutoRearmTime.Location = new System.Drawing.Point(6, 162);
            this.tbAutoRearmTime.Mask = "xxx";
            this.tbAutoRearmTime.Name = "tbAutoRearmTime";
            this.tbAutoRearmTime.Size = new System.Drawing.Size(84, 20);
            this.tbAutoRearmTime.TabIndex = 21;
            this.tbAutoRearmTime.ValidCharacters = "[0-9]";
            this.tbAutoRearmTime.Leave += new System.EventHandler(this.tbAutoRearmTime_Leave);
            // 
            // tbNoActivityArmTime
            // 
            this.tbNoActivityArmTime.Location = new System.Drawing.Point(6, 204);
            this.tbNoActivityArmTime.Mask = "xxx";
            this.tbNoActivityArmTime.Name = "tbNoActivityArmTime";
            this.tbNoActivityArmTime.Size = new System.Drawing.Size(84, 20);
            this.tbNoActivityArmTime.TabIndex = 23;
            this.tbNoActivityArmTime.ValidCharacters = "[0-9]";
            this.tbNoActivityArmTime.Leave += new System.EventHandler(this.tbNoActivityArmTime_Leave);
            // 
            // mctBellDings
            // 
            this.mctBellDings.BackColor = System.Drawing.Color.White;
            this.mctBellDings.ColumnCount = 1;
            this.mctBellDings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mctBellDings.Location = new System.Drawing.Point(186, 28);
            this.mctBellDings.Name = "mctBellDings";
            this.mctBellDings.RowCount = 1;
            this.mctBellDings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mctBellDings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.mctBellDings.Size = new System.Drawing.Size(230, 107);
            this.mctBellDings.TabIndex = 6;
            this.mctBellDings.Value = 0;
            this.mctBellDings.Leave += new System.EventHandler(this.mctBellDings_Leave);
            // 
            // mctArmModes
            // 
            this.mctArmModes.BackColor = System.Drawing.Color.White;
            this.mctArmModes.ColumnCount = 1;
            this.mctArmModes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mctArmModes.Location = new System.Drawing.Point(186, 171);
            this.mctArmModes.Name = "mctArmModes";
            this.mctArmModes.RowCount = 1;
            this.mctArmModes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mctArmModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.mctArmModes.Size = new System.Drawing.Size(230, 178);
            this.mctArmModes.TabIndex = 2;
            this.mctArmModes.Value = 0;
            this.mctArmModes.Leave += new System.EventHandler(this.mctArmModes_Leave);
            // 
            // tbAutoArmTime
            // 
            this.tbAutoArmTime.Location = new System.Drawing.Point(12, 341);
            this.tbAutoArmTime.Mask = "xx:xx";
            this.tbAutoArmTime.Name = "tbAutoArmTime";
            this.tbAutoArmTime.Size = new System.Drawing.Size(97, 20);
            this.tbAutoArmTime.TabIndex = 19;
            this.tbAutoArmTime.ValidCharacters = "[0-9]";
            this.tbAutoArmTime.Leave += new System.EventHandler(this.tbAutoArmTime_Leave);
            // 
            // PartitionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.Name = "PartitionPanel";
            this.Size = new System.Drawing.Size(433, 424);
            this.Click += new System.EventHandler(this.SetScrollFocus);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelFill.ResumeLayout(false);
            this.panelFill.PerformLayout();
            this.gbTimes.ResumeLayout(false);
            this.gbTimes.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.CheckBox cbEnable;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.Label labelHeader;
        private MultipleCheckboxTable mctArmModes;
        private System.Windows.Forms.Label labelArmModes;
        private System.Windows.Forms.Label labelBellDings;
        private MultipleCheckboxTable mctBellDings;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbAutoRearmTime;
        private System.Windows.Forms.Label labelAutoRearmTime;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbAutoArmTime;
        private System.Windows.Forms.Label labelAutoArmTime;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbExitDelayTime;
        private System.Windows.Forms.Label labelExitDelayTime;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbEntryDelayTime2;
        private System.Windows.Forms.Label labelEntryDelayTime2;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbEntryDelayTime1;
        private System.Windows.Forms.Label labelEntryDelayTime1;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbIntelligentZoneTime;
        private System.Windows.Forms.Label labelIntelligentZoneTime;
        private HomeAlarm.UI.Controls.Base.CMaskedTextBox tbNoActivityArmTime;
        private System.Windows.Forms.Label labelNoActivityArmTime;
        private HomeAlarm.UI.Controls.Base.ImageButton ibSave;
        private System.Windows.Forms.CheckBox cbExitTimeRestart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gbTimes;
    }
}
