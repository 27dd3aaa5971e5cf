namespace HomeAlarm.UI.Controls.GeneralConfig
{
    partial class GeneralConfigPanel
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelBellCutOffTime = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelSwingerShutdown = new System.Windows.Forms.Label();
            this.labelSubscriberID = new System.Windows.Forms.Label();
            this.cbHornType = new System.Windows.Forms.CheckBox();
            this.cbCodeLength = new System.Windows.Forms.ComboBox();
            this.labelCodeLength = new System.Windows.Forms.Label();
            this.labelPhoneCentral1 = new System.Windows.Forms.Label();
            this.labelPhoneCentral2 = new System.Windows.Forms.Label();
            this.labelPhoneContato1 = new System.Windows.Forms.Label();
            this.labelPhoneModem = new System.Windows.Forms.Label();
            this.labelPhoneContato3 = new System.Windows.Forms.Label();
            this.labelPhoneContato2 = new System.Windows.Forms.Label();
            this.labelPhoneContato5 = new System.Windows.Forms.Label();
            this.labelPhoneContato4 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.labelWirelessKeepAliveTime = new System.Windows.Forms.Label();
            this.cbForcedDialing = new System.Windows.Forms.CheckBox();
            this.labelPeriodicTestEventTime = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelPanicType = new System.Windows.Forms.Label();
            this.timerDateTime = new System.Windows.Forms.Timer(this.components);
            this.tbWirelessKeepAliveTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbPeriodicTestEventTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.mctPanicType = new HomeAlarm.UI.Controls.MultipleCheckboxTable();
            this.tbSubscriberID = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbPhoneContato5 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.tbPhoneContato4 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.tbSwingerShutdown = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbPhoneContato3 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.tbDate = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbPhoneContato2 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.tbTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbPhoneContato1 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.tbBellCutOffTime = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.tbPhoneModem = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.tbPhoneCentral2 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.ibSave = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.tbPhoneCentral1 = new HomeAlarm.UI.Controls.Base.CPhoneTextBox();
            this.labelPeriodicTestDaysInterval = new System.Windows.Forms.Label();
            this.tbPeriodicTestEventDaysInterval = new HomeAlarm.UI.Controls.Base.CMaskedTextBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBellCutOffTime
            // 
            this.labelBellCutOffTime.AutoSize = true;
            this.labelBellCutOffTime.Location = new System.Drawing.Point(252, 204);
            this.labelBellCutOffTime.Name = "labelBellCutOffTime";
            this.labelBellCutOffTime.Size = new System.Drawing.Size(79, 13);
            this.labelBellCutOffTime.TabIndex = 36;
            this.labelBellCutOffTime.Text = "Bell cut-off time";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(391, 13);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(30, 13);
            this.labelTime.TabIndex = 34;
            this.labelTime.Text = "Time";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(201, 13);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(30, 13);
            this.labelDate.TabIndex = 32;
            this.labelDate.Text = "Date";
            // 
            // labelSwingerShutdown
            // 
            this.labelSwingerShutdown.AutoSize = true;
            this.labelSwingerShutdown.Location = new System.Drawing.Point(130, 204);
            this.labelSwingerShutdown.Name = "labelSwingerShutdown";
            this.labelSwingerShutdown.Size = new System.Drawing.Size(96, 13);
            this.labelSwingerShutdown.TabIndex = 30;
            this.labelSwingerShutdown.Text = "Swinger Shutdown";
            // 
            // labelSubscriberID
            // 
            this.labelSubscriberID.AutoSize = true;
            this.labelSubscriberID.Location = new System.Drawing.Point(12, 13);
            this.labelSubscriberID.Name = "labelSubscriberID";
            this.labelSubscriberID.Size = new System.Drawing.Size(71, 13);
            this.labelSubscriberID.TabIndex = 28;
            this.labelSubscriberID.Text = "Subscriber ID";
            // 
            // cbHornType
            // 
            this.cbHornType.AutoSize = true;
            this.cbHornType.BackColor = System.Drawing.SystemColors.Control;
            this.cbHornType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbHornType.Location = new System.Drawing.Point(591, 153);
            this.cbHornType.Name = "cbHornType";
            this.cbHornType.Size = new System.Drawing.Size(76, 17);
            this.cbHornType.TabIndex = 11;
            this.cbHornType.Text = "Horn Type";
            this.cbHornType.UseVisualStyleBackColor = false;
            this.cbHornType.Leave += new System.EventHandler(this.cbHornType_Leave);
            // 
            // cbCodeLength
            // 
            this.cbCodeLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodeLength.FormattingEnabled = true;
            this.cbCodeLength.Items.AddRange(new object[] {
            "4",
            "6"});
            this.cbCodeLength.Location = new System.Drawing.Point(15, 221);
            this.cbCodeLength.Name = "cbCodeLength";
            this.cbCodeLength.Size = new System.Drawing.Size(100, 21);
            this.cbCodeLength.TabIndex = 15;
            this.cbCodeLength.Leave += new System.EventHandler(this.cbCodeLength_Leave);
            // 
            // labelCodeLength
            // 
            this.labelCodeLength.AutoSize = true;
            this.labelCodeLength.Location = new System.Drawing.Point(12, 205);
            this.labelCodeLength.Name = "labelCodeLength";
            this.labelCodeLength.Size = new System.Drawing.Size(68, 13);
            this.labelCodeLength.TabIndex = 41;
            this.labelCodeLength.Text = "Code Length";
            // 
            // labelPhoneCentral1
            // 
            this.labelPhoneCentral1.AutoSize = true;
            this.labelPhoneCentral1.Location = new System.Drawing.Point(12, 62);
            this.labelPhoneCentral1.Name = "labelPhoneCentral1";
            this.labelPhoneCentral1.Size = new System.Drawing.Size(89, 13);
            this.labelPhoneCentral1.TabIndex = 43;
            this.labelPhoneCentral1.Text = "Phone - Central 1";
            // 
            // labelPhoneCentral2
            // 
            this.labelPhoneCentral2.AutoSize = true;
            this.labelPhoneCentral2.Location = new System.Drawing.Point(199, 62);
            this.labelPhoneCentral2.Name = "labelPhoneCentral2";
            this.labelPhoneCentral2.Size = new System.Drawing.Size(89, 13);
            this.labelPhoneCentral2.TabIndex = 45;
            this.labelPhoneCentral2.Text = "Phone - Central 2";
            // 
            // labelPhoneContato1
            // 
            this.labelPhoneContato1.AutoSize = true;
            this.labelPhoneContato1.Location = new System.Drawing.Point(13, 111);
            this.labelPhoneContato1.Name = "labelPhoneContato1";
            this.labelPhoneContato1.Size = new System.Drawing.Size(93, 13);
            this.labelPhoneContato1.TabIndex = 49;
            this.labelPhoneContato1.Text = "Phone - Contato 1";
            // 
            // labelPhoneModem
            // 
            this.labelPhoneModem.AutoSize = true;
            this.labelPhoneModem.Location = new System.Drawing.Point(391, 62);
            this.labelPhoneModem.Name = "labelPhoneModem";
            this.labelPhoneModem.Size = new System.Drawing.Size(82, 13);
            this.labelPhoneModem.TabIndex = 47;
            this.labelPhoneModem.Text = "Phone - Modem";
            // 
            // labelPhoneContato3
            // 
            this.labelPhoneContato3.AutoSize = true;
            this.labelPhoneContato3.Location = new System.Drawing.Point(391, 111);
            this.labelPhoneContato3.Name = "labelPhoneContato3";
            this.labelPhoneContato3.Size = new System.Drawing.Size(93, 13);
            this.labelPhoneContato3.TabIndex = 53;
            this.labelPhoneContato3.Text = "Phone - Contato 3";
            // 
            // labelPhoneContato2
            // 
            this.labelPhoneContato2.AutoSize = true;
            this.labelPhoneContato2.Location = new System.Drawing.Point(199, 110);
            this.labelPhoneContato2.Name = "labelPhoneContato2";
            this.labelPhoneContato2.Size = new System.Drawing.Size(93, 13);
            this.labelPhoneContato2.TabIndex = 51;
            this.labelPhoneContato2.Text = "Phone - Contato 2";
            // 
            // labelPhoneContato5
            // 
            this.labelPhoneContato5.AutoSize = true;
            this.labelPhoneContato5.Location = new System.Drawing.Point(202, 157);
            this.labelPhoneContato5.Name = "labelPhoneContato5";
            this.labelPhoneContato5.Size = new System.Drawing.Size(93, 13);
            this.labelPhoneContato5.TabIndex = 57;
            this.labelPhoneContato5.Text = "Phone - Contato 5";
            // 
            // labelPhoneContato4
            // 
            this.labelPhoneContato4.AutoSize = true;
            this.labelPhoneContato4.Location = new System.Drawing.Point(12, 157);
            this.labelPhoneContato4.Name = "labelPhoneContato4";
            this.labelPhoneContato4.Size = new System.Drawing.Size(93, 13);
            this.labelPhoneContato4.TabIndex = 55;
            this.labelPhoneContato4.Text = "Phone - Contato 4";
            // 
            // panel
            // 
            this.panel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel.Controls.Add(this.tbPeriodicTestEventDaysInterval);
            this.panel.Controls.Add(this.labelPeriodicTestDaysInterval);
            this.panel.Controls.Add(this.labelWirelessKeepAliveTime);
            this.panel.Controls.Add(this.tbWirelessKeepAliveTime);
            this.panel.Controls.Add(this.cbForcedDialing);
            this.panel.Controls.Add(this.labelPeriodicTestEventTime);
            this.panel.Controls.Add(this.tbPeriodicTestEventTime);
            this.panel.Controls.Add(this.labelMin);
            this.panel.Controls.Add(this.labelPanicType);
            this.panel.Controls.Add(this.mctPanicType);
            this.panel.Controls.Add(this.tbSubscriberID);
            this.panel.Controls.Add(this.tbPhoneContato5);
            this.panel.Controls.Add(this.labelSubscriberID);
            this.panel.Controls.Add(this.labelPhoneContato5);
            this.panel.Controls.Add(this.labelSwingerShutdown);
            this.panel.Controls.Add(this.tbPhoneContato4);
            this.panel.Controls.Add(this.tbSwingerShutdown);
            this.panel.Controls.Add(this.labelPhoneContato4);
            this.panel.Controls.Add(this.labelDate);
            this.panel.Controls.Add(this.tbPhoneContato3);
            this.panel.Controls.Add(this.tbDate);
            this.panel.Controls.Add(this.labelPhoneContato3);
            this.panel.Controls.Add(this.labelTime);
            this.panel.Controls.Add(this.tbPhoneContato2);
            this.panel.Controls.Add(this.tbTime);
            this.panel.Controls.Add(this.labelPhoneContato2);
            this.panel.Controls.Add(this.labelBellCutOffTime);
            this.panel.Controls.Add(this.tbPhoneContato1);
            this.panel.Controls.Add(this.tbBellCutOffTime);
            this.panel.Controls.Add(this.labelPhoneContato1);
            this.panel.Controls.Add(this.tbPhoneModem);
            this.panel.Controls.Add(this.cbHornType);
            this.panel.Controls.Add(this.labelPhoneModem);
            this.panel.Controls.Add(this.cbCodeLength);
            this.panel.Controls.Add(this.tbPhoneCentral2);
            this.panel.Controls.Add(this.labelCodeLength);
            this.panel.Controls.Add(this.labelPhoneCentral2);
            this.panel.Controls.Add(this.ibSave);
            this.panel.Controls.Add(this.tbPhoneCentral1);
            this.panel.Controls.Add(this.labelPhoneCentral1);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(872, 306);
            this.panel.TabIndex = 59;
            // 
            // labelWirelessKeepAliveTime
            // 
            this.labelWirelessKeepAliveTime.AutoSize = true;
            this.labelWirelessKeepAliveTime.Location = new System.Drawing.Point(390, 157);
            this.labelWirelessKeepAliveTime.Name = "labelWirelessKeepAliveTime";
            this.labelWirelessKeepAliveTime.Size = new System.Drawing.Size(127, 13);
            this.labelWirelessKeepAliveTime.TabIndex = 65;
            this.labelWirelessKeepAliveTime.Text = "Wireless Keep Alive Time";
            // 
            // cbForcedDialing
            // 
            this.cbForcedDialing.AutoSize = true;
            this.cbForcedDialing.Location = new System.Drawing.Point(591, 174);
            this.cbForcedDialing.Name = "cbForcedDialing";
            this.cbForcedDialing.Size = new System.Drawing.Size(94, 17);
            this.cbForcedDialing.TabIndex = 63;
            this.cbForcedDialing.Text = "Forced Dialing";
            this.cbForcedDialing.UseVisualStyleBackColor = true;
            this.cbForcedDialing.CheckedChanged += new System.EventHandler(this.cbForcedDialing_CheckedChanged);
            // 
            // labelPeriodicTestEventTime
            // 
            this.labelPeriodicTestEventTime.AutoSize = true;
            this.labelPeriodicTestEventTime.Location = new System.Drawing.Point(391, 204);
            this.labelPeriodicTestEventTime.Name = "labelPeriodicTestEventTime";
            this.labelPeriodicTestEventTime.Size = new System.Drawing.Size(126, 13);
            this.labelPeriodicTestEventTime.TabIndex = 62;
            this.labelPeriodicTestEventTime.Text = "Periodic Test Event Time";
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(353, 224);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(23, 13);
            this.labelMin.TabIndex = 60;
            this.labelMin.Text = "min";
            // 
            // labelPanicType
            // 
            this.labelPanicType.AutoSize = true;
            this.labelPanicType.Location = new System.Drawing.Point(588, 13);
            this.labelPanicType.Name = "labelPanicType";
            this.labelPanicType.Size = new System.Drawing.Size(57, 13);
            this.labelPanicType.TabIndex = 59;
            this.labelPanicType.Text = "Panic type";
            // 
            // timerDateTime
            // 
            this.timerDateTime.Interval = 5000;
            this.timerDateTime.Tick += new System.EventHandler(this.timerDateTime_Tick);
            // 
            // tbWirelessKeepAliveTime
            // 
            this.tbWirelessKeepAliveTime.Location = new System.Drawing.Point(393, 174);
            this.tbWirelessKeepAliveTime.Mask = "xx:xx";
            this.tbWirelessKeepAliveTime.Name = "tbWirelessKeepAliveTime";
            this.tbWirelessKeepAliveTime.Numeric = true;
            this.tbWirelessKeepAliveTime.Size = new System.Drawing.Size(100, 20);
            this.tbWirelessKeepAliveTime.TabIndex = 64;
            this.tbWirelessKeepAliveTime.ValidCharacters = "[0-9]";
            this.tbWirelessKeepAliveTime.Leave += new System.EventHandler(this.tbWirelessKeepAliveTime_Leave);
            // 
            // tbPeriodicTestEventTime
            // 
            this.tbPeriodicTestEventTime.Location = new System.Drawing.Point(393, 221);
            this.tbPeriodicTestEventTime.Mask = "xx:xx:xx";
            this.tbPeriodicTestEventTime.Name = "tbPeriodicTestEventTime";
            this.tbPeriodicTestEventTime.Numeric = true;
            this.tbPeriodicTestEventTime.Size = new System.Drawing.Size(138, 20);
            this.tbPeriodicTestEventTime.TabIndex = 61;
            this.tbPeriodicTestEventTime.ValidCharacters = "[0-9]";
            this.tbPeriodicTestEventTime.Leave += new System.EventHandler(this.tbPeriodicTestEventTime_Leave);
            // 
            // mctPanicType
            // 
            this.mctPanicType.AutoSize = true;
            this.mctPanicType.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mctPanicType.ColumnCount = 1;
            this.mctPanicType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mctPanicType.Location = new System.Drawing.Point(591, 32);
            this.mctPanicType.Name = "mctPanicType";
            this.mctPanicType.RowCount = 1;
            this.mctPanicType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mctPanicType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.mctPanicType.Size = new System.Drawing.Size(134, 91);
            this.mctPanicType.TabIndex = 58;
            this.mctPanicType.Value = 0;
            this.mctPanicType.Leave += new System.EventHandler(this.mctPanicType_Leave);
            // 
            // tbSubscriberID
            // 
            this.tbSubscriberID.Location = new System.Drawing.Point(14, 30);
            this.tbSubscriberID.Mask = "xxxx";
            this.tbSubscriberID.Name = "tbSubscriberID";
            this.tbSubscriberID.Numeric = false;
            this.tbSubscriberID.Size = new System.Drawing.Size(131, 20);
            this.tbSubscriberID.TabIndex = 0;
            this.tbSubscriberID.ValidCharacters = "[b-fB-F  0-9]";
            this.tbSubscriberID.Leave += new System.EventHandler(this.tbSubscriberID_Leave);
            // 
            // tbPhoneContato5
            // 
            this.tbPhoneContato5.Location = new System.Drawing.Point(204, 174);
            this.tbPhoneContato5.Name = "tbPhoneContato5";
            this.tbPhoneContato5.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneContato5.TabIndex = 14;
            this.tbPhoneContato5.ValidCharacters = "[0-9#*,]";
            this.tbPhoneContato5.Leave += new System.EventHandler(this.tbPhoneContato5_Leave);
            // 
            // tbPhoneContato4
            // 
            this.tbPhoneContato4.Location = new System.Drawing.Point(14, 174);
            this.tbPhoneContato4.Name = "tbPhoneContato4";
            this.tbPhoneContato4.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneContato4.TabIndex = 13;
            this.tbPhoneContato4.ValidCharacters = "[0-9#*,]";
            this.tbPhoneContato4.Leave += new System.EventHandler(this.tbPhoneContato4_Leave);
            // 
            // tbSwingerShutdown
            // 
            this.tbSwingerShutdown.Location = new System.Drawing.Point(132, 221);
            this.tbSwingerShutdown.Mask = "xx";
            this.tbSwingerShutdown.Name = "tbSwingerShutdown";
            this.tbSwingerShutdown.Numeric = true;
            this.tbSwingerShutdown.Size = new System.Drawing.Size(100, 20);
            this.tbSwingerShutdown.TabIndex = 3;
            this.tbSwingerShutdown.ValidCharacters = "[0-9]";
            this.tbSwingerShutdown.Leave += new System.EventHandler(this.tbSwingerShutdown_Leave);
            // 
            // tbPhoneContato3
            // 
            this.tbPhoneContato3.Location = new System.Drawing.Point(393, 128);
            this.tbPhoneContato3.Name = "tbPhoneContato3";
            this.tbPhoneContato3.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneContato3.TabIndex = 10;
            this.tbPhoneContato3.ValidCharacters = "[0-9#*,]";
            this.tbPhoneContato3.Leave += new System.EventHandler(this.tbPhoneContato3_Leave);
            // 
            // tbDate
            // 
            this.tbDate.Location = new System.Drawing.Point(202, 30);
            this.tbDate.Mask = "xx/xx/xx";
            this.tbDate.Name = "tbDate";
            this.tbDate.Numeric = true;
            this.tbDate.Size = new System.Drawing.Size(136, 20);
            this.tbDate.TabIndex = 1;
            this.tbDate.ValidCharacters = "[0-9]";
            this.tbDate.Leave += new System.EventHandler(this.tbDate_Leave);
            // 
            // tbPhoneContato2
            // 
            this.tbPhoneContato2.Location = new System.Drawing.Point(201, 127);
            this.tbPhoneContato2.Name = "tbPhoneContato2";
            this.tbPhoneContato2.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneContato2.TabIndex = 9;
            this.tbPhoneContato2.ValidCharacters = "[0-9#*,]";
            this.tbPhoneContato2.Leave += new System.EventHandler(this.tbPhoneContato2_Leave);
            // 
            // tbTime
            // 
            this.tbTime.Location = new System.Drawing.Point(393, 30);
            this.tbTime.Mask = "xx:xx:xx";
            this.tbTime.Name = "tbTime";
            this.tbTime.Numeric = true;
            this.tbTime.Size = new System.Drawing.Size(138, 20);
            this.tbTime.TabIndex = 2;
            this.tbTime.ValidCharacters = "[0-9]";
            this.tbTime.Leave += new System.EventHandler(this.tbTime_Leave);
            // 
            // tbPhoneContato1
            // 
            this.tbPhoneContato1.Location = new System.Drawing.Point(15, 128);
            this.tbPhoneContato1.Name = "tbPhoneContato1";
            this.tbPhoneContato1.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneContato1.TabIndex = 8;
            this.tbPhoneContato1.ValidCharacters = "[0-9#*,]";
            this.tbPhoneContato1.Leave += new System.EventHandler(this.tbPhoneContato1_Leave);
            // 
            // tbBellCutOffTime
            // 
            this.tbBellCutOffTime.Location = new System.Drawing.Point(253, 221);
            this.tbBellCutOffTime.Mask = "xxx";
            this.tbBellCutOffTime.Name = "tbBellCutOffTime";
            this.tbBellCutOffTime.Numeric = true;
            this.tbBellCutOffTime.Size = new System.Drawing.Size(100, 20);
            this.tbBellCutOffTime.TabIndex = 7;
            this.tbBellCutOffTime.ValidCharacters = "[0-9]";
            this.tbBellCutOffTime.Leave += new System.EventHandler(this.tbBellCutOffTime_Leave);
            // 
            // tbPhoneModem
            // 
            this.tbPhoneModem.Location = new System.Drawing.Point(393, 79);
            this.tbPhoneModem.Name = "tbPhoneModem";
            this.tbPhoneModem.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneModem.TabIndex = 6;
            this.tbPhoneModem.ValidCharacters = "[0-9#*,]";
            this.tbPhoneModem.Leave += new System.EventHandler(this.tbPhoneModem_Leave);
            // 
            // tbPhoneCentral2
            // 
            this.tbPhoneCentral2.Location = new System.Drawing.Point(201, 79);
            this.tbPhoneCentral2.Name = "tbPhoneCentral2";
            this.tbPhoneCentral2.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneCentral2.TabIndex = 5;
            this.tbPhoneCentral2.ValidCharacters = "[0-9#*,]";
            this.tbPhoneCentral2.Leave += new System.EventHandler(this.tbPhoneCentral2_Leave);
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
            this.ibSave.Image = global::HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageDefault = global::HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageHover = global::HomeAlarm.Properties.Resources.bt_salvar_hover;
            this.ibSave.ImagePress = global::HomeAlarm.Properties.Resources.bt_salvar_press;
            this.ibSave.Location = new System.Drawing.Point(571, 200);
            this.ibSave.Name = "ibSave";
            this.ibSave.Size = new System.Drawing.Size(163, 42);
            this.ibSave.TabIndex = 16;
            this.ibSave.UseVisualStyleBackColor = true;
            this.ibSave.Visible = false;
            this.ibSave.Click += new System.EventHandler(this.ibSave_Click);
            // 
            // tbPhoneCentral1
            // 
            this.tbPhoneCentral1.Location = new System.Drawing.Point(14, 79);
            this.tbPhoneCentral1.Name = "tbPhoneCentral1";
            this.tbPhoneCentral1.Size = new System.Drawing.Size(173, 20);
            this.tbPhoneCentral1.TabIndex = 4;
            this.tbPhoneCentral1.ValidCharacters = "[0-9#*,]";
            this.tbPhoneCentral1.Leave += new System.EventHandler(this.tbPhoneCentral1_Leave);
            // 
            // labelPeriodicTestDaysInterval
            // 
            this.labelPeriodicTestDaysInterval.AutoSize = true;
            this.labelPeriodicTestDaysInterval.Location = new System.Drawing.Point(391, 256);
            this.labelPeriodicTestDaysInterval.Name = "labelPeriodicTestDaysInterval";
            this.labelPeriodicTestDaysInterval.Size = new System.Drawing.Size(165, 13);
            this.labelPeriodicTestDaysInterval.TabIndex = 66;
            this.labelPeriodicTestDaysInterval.Text = "Periodic Test Event Days Interval";
            this.labelPeriodicTestDaysInterval.Click += new System.EventHandler(this.labelPeriodicTestDaysInterval_Click);
            // 
            // tbPeriodicTestEventDaysInterval
            // 
            this.tbPeriodicTestEventDaysInterval.Location = new System.Drawing.Point(393, 272);
            this.tbPeriodicTestEventDaysInterval.Mask = "xxxx";
            this.tbPeriodicTestEventDaysInterval.Name = "tbPeriodicTestEventDaysInterval";
            this.tbPeriodicTestEventDaysInterval.Numeric = true;
            this.tbPeriodicTestEventDaysInterval.Size = new System.Drawing.Size(138, 20);
            this.tbPeriodicTestEventDaysInterval.TabIndex = 67;
            this.tbPeriodicTestEventDaysInterval.ValidCharacters = "[0-9]";
            this.tbPeriodicTestEventDaysInterval.Leave += new System.EventHandler(this.tbPeriodicTestDaysInterval_Leave);
            // 
            // GeneralConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "GeneralConfigPanel";
            this.Size = new System.Drawing.Size(737, 309);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Base.CMaskedTextBox tbBellCutOffTime;
        private System.Windows.Forms.Label labelBellCutOffTime;
        private Base.CMaskedTextBox tbTime;
        private System.Windows.Forms.Label labelTime;
        private Base.CMaskedTextBox tbDate;
        private System.Windows.Forms.Label labelDate;
        private Base.CMaskedTextBox tbSwingerShutdown;
        private System.Windows.Forms.Label labelSwingerShutdown;
        private Base.CMaskedTextBox tbSubscriberID;
        private System.Windows.Forms.Label labelSubscriberID;
        private System.Windows.Forms.CheckBox cbHornType;
        private System.Windows.Forms.ComboBox cbCodeLength;
        private System.Windows.Forms.Label labelCodeLength;
        private Base.ImageButton ibSave;
        private Base.CPhoneTextBox tbPhoneCentral1;
        private System.Windows.Forms.Label labelPhoneCentral1;
        private Base.CPhoneTextBox tbPhoneCentral2;
        private System.Windows.Forms.Label labelPhoneCentral2;
        private Base.CPhoneTextBox tbPhoneContato1;
        private System.Windows.Forms.Label labelPhoneContato1;
        private Base.CPhoneTextBox tbPhoneModem;
        private System.Windows.Forms.Label labelPhoneModem;
        private Base.CPhoneTextBox tbPhoneContato3;
        private System.Windows.Forms.Label labelPhoneContato3;
        private Base.CPhoneTextBox tbPhoneContato2;
        private System.Windows.Forms.Label labelPhoneContato2;
        private Base.CPhoneTextBox tbPhoneContato5;
        private System.Windows.Forms.Label labelPhoneContato5;
        private Base.CPhoneTextBox tbPhoneContato4;
        private System.Windows.Forms.Label labelPhoneContato4;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Timer timerDateTime;
        private System.Windows.Forms.Label labelPanicType;
        private MultipleCheckboxTable mctPanicType;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label labelPeriodicTestEventTime;
        private Base.CMaskedTextBox tbPeriodicTestEventTime;
        private System.Windows.Forms.CheckBox cbForcedDialing;
        private System.Windows.Forms.Label labelWirelessKeepAliveTime;
        private Base.CMaskedTextBox tbWirelessKeepAliveTime;
        private System.Windows.Forms.Label labelPeriodicTestDaysInterval;
        private Base.CMaskedTextBox tbPeriodicTestEventDaysInterval;
    }
}
