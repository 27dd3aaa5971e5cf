namespace HomeAlarm.UI.Controls.Client
{
    partial class ClientPanel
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelCPF = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.tbEMail = new System.Windows.Forms.TextBox();
            this.labelEMail = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.labelCity = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelInstallDate = new System.Windows.Forms.Label();
            this.labelCell = new System.Windows.Forms.Label();
            this.tbAddressCompl = new System.Windows.Forms.TextBox();
            this.labelAddressCompl = new System.Windows.Forms.Label();
            this.labelCEP = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.cbVersion = new System.Windows.Forms.ComboBox();
            this.panel = new System.Windows.Forms.Panel();
            this.rbCNPJ = new System.Windows.Forms.RadioButton();
            this.rbCPF = new System.Windows.Forms.RadioButton();
            this.tbPhone = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.ibSave = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.tbCEP = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.tbCPF = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.tbCell = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.tbPhoneDDD = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.tbCellDDD = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.tbNumber = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.tbInstallDate = new HomeAlarm.UI.Controls.Base.CTextBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(10, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(13, 28);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(695, 20);
            this.tbName.TabIndex = 1;
            this.tbName.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // labelCPF
            // 
            this.labelCPF.AutoSize = true;
            this.labelCPF.Location = new System.Drawing.Point(233, 53);
            this.labelCPF.Name = "labelCPF";
            this.labelCPF.Size = new System.Drawing.Size(27, 13);
            this.labelCPF.TabIndex = 2;
            this.labelCPF.Text = "CPF";
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(370, 101);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(38, 13);
            this.labelPhone.TabIndex = 6;
            this.labelPhone.Text = "Phone";
            // 
            // tbEMail
            // 
            this.tbEMail.Location = new System.Drawing.Point(13, 117);
            this.tbEMail.Name = "tbEMail";
            this.tbEMail.Size = new System.Drawing.Size(335, 20);
            this.tbEMail.TabIndex = 3;
            this.tbEMail.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // labelEMail
            // 
            this.labelEMail.AutoSize = true;
            this.labelEMail.Location = new System.Drawing.Point(10, 101);
            this.labelEMail.Name = "labelEMail";
            this.labelEMail.Size = new System.Drawing.Size(36, 13);
            this.labelEMail.TabIndex = 4;
            this.labelEMail.Text = "E-Mail";
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(421, 149);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(44, 13);
            this.labelNumber.TabIndex = 10;
            this.labelNumber.Text = "Number";
            // 
            // tbAddress
            // 
            this.tbAddress.Location = new System.Drawing.Point(13, 165);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(395, 20);
            this.tbAddress.TabIndex = 8;
            this.tbAddress.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(10, 149);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(45, 13);
            this.labelAddress.TabIndex = 8;
            this.labelAddress.Text = "Address";
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(370, 197);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(32, 13);
            this.labelState.TabIndex = 14;
            this.labelState.Text = "State";
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(13, 213);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(335, 20);
            this.tbCity.TabIndex = 11;
            this.tbCity.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Location = new System.Drawing.Point(10, 197);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(24, 13);
            this.labelCity.TabIndex = 12;
            this.labelCity.Text = "City";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(215, 245);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(42, 13);
            this.labelVersion.TabIndex = 18;
            this.labelVersion.Text = "Version";
            // 
            // labelInstallDate
            // 
            this.labelInstallDate.AutoSize = true;
            this.labelInstallDate.Location = new System.Drawing.Point(10, 245);
            this.labelInstallDate.Name = "labelInstallDate";
            this.labelInstallDate.Size = new System.Drawing.Size(58, 13);
            this.labelInstallDate.TabIndex = 16;
            this.labelInstallDate.Text = "Install date";
            // 
            // labelCell
            // 
            this.labelCell.AutoSize = true;
            this.labelCell.Location = new System.Drawing.Point(543, 101);
            this.labelCell.Name = "labelCell";
            this.labelCell.Size = new System.Drawing.Size(24, 13);
            this.labelCell.TabIndex = 21;
            this.labelCell.Text = "Cell";
            // 
            // tbAddressCompl
            // 
            this.tbAddressCompl.Location = new System.Drawing.Point(511, 165);
            this.tbAddressCompl.Name = "tbAddressCompl";
            this.tbAddressCompl.Size = new System.Drawing.Size(197, 20);
            this.tbAddressCompl.TabIndex = 10;
            this.tbAddressCompl.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // labelAddressCompl
            // 
            this.labelAddressCompl.AutoSize = true;
            this.labelAddressCompl.Location = new System.Drawing.Point(508, 149);
            this.labelAddressCompl.Name = "labelAddressCompl";
            this.labelAddressCompl.Size = new System.Drawing.Size(77, 13);
            this.labelAddressCompl.TabIndex = 24;
            this.labelAddressCompl.Text = "Address Compl";
            // 
            // labelCEP
            // 
            this.labelCEP.AutoSize = true;
            this.labelCEP.Location = new System.Drawing.Point(508, 197);
            this.labelCEP.Name = "labelCEP";
            this.labelCEP.Size = new System.Drawing.Size(28, 13);
            this.labelCEP.TabIndex = 26;
            this.labelCEP.Text = "CEP";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Items.AddRange(new object[] {
            "AC",
            "AL",
            "AP",
            "AM",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cbState.Location = new System.Drawing.Point(373, 213);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(121, 21);
            this.cbState.TabIndex = 12;
            this.cbState.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // cbVersion
            // 
            this.cbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersion.FormattingEnabled = true;
            this.cbVersion.Items.AddRange(new object[] {
            "HM210RF",
            "HM220RF"});
            this.cbVersion.Location = new System.Drawing.Point(218, 261);
            this.cbVersion.Name = "cbVersion";
            this.cbVersion.Size = new System.Drawing.Size(121, 21);
            this.cbVersion.TabIndex = 15;
            this.cbVersion.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.rbCNPJ);
            this.panel.Controls.Add(this.rbCPF);
            this.panel.Controls.Add(this.tbPhone);
            this.panel.Controls.Add(this.ibSave);
            this.panel.Controls.Add(this.labelName);
            this.panel.Controls.Add(this.cbVersion);
            this.panel.Controls.Add(this.tbName);
            this.panel.Controls.Add(this.cbState);
            this.panel.Controls.Add(this.labelCPF);
            this.panel.Controls.Add(this.tbCEP);
            this.panel.Controls.Add(this.tbCPF);
            this.panel.Controls.Add(this.labelCEP);
            this.panel.Controls.Add(this.labelEMail);
            this.panel.Controls.Add(this.tbAddressCompl);
            this.panel.Controls.Add(this.tbEMail);
            this.panel.Controls.Add(this.labelAddressCompl);
            this.panel.Controls.Add(this.labelPhone);
            this.panel.Controls.Add(this.tbCell);
            this.panel.Controls.Add(this.tbPhoneDDD);
            this.panel.Controls.Add(this.tbCellDDD);
            this.panel.Controls.Add(this.labelAddress);
            this.panel.Controls.Add(this.labelCell);
            this.panel.Controls.Add(this.tbAddress);
            this.panel.Controls.Add(this.labelNumber);
            this.panel.Controls.Add(this.labelVersion);
            this.panel.Controls.Add(this.tbNumber);
            this.panel.Controls.Add(this.tbInstallDate);
            this.panel.Controls.Add(this.labelCity);
            this.panel.Controls.Add(this.labelInstallDate);
            this.panel.Controls.Add(this.tbCity);
            this.panel.Controls.Add(this.labelState);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(720, 302);
            this.panel.TabIndex = 27;
            // 
            // rbCNPJ
            // 
            this.rbCNPJ.AutoSize = true;
            this.rbCNPJ.Location = new System.Drawing.Point(119, 70);
            this.rbCNPJ.Name = "rbCNPJ";
            this.rbCNPJ.Size = new System.Drawing.Size(98, 17);
            this.rbCNPJ.TabIndex = 28;
            this.rbCNPJ.Text = "Pessoa jurídica";
            this.rbCNPJ.UseVisualStyleBackColor = true;
            this.rbCNPJ.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbCPF
            // 
            this.rbCPF.AutoSize = true;
            this.rbCPF.Checked = true;
            this.rbCPF.Location = new System.Drawing.Point(13, 70);
            this.rbCPF.Name = "rbCPF";
            this.rbCPF.Size = new System.Drawing.Size(89, 17);
            this.rbCPF.TabIndex = 27;
            this.rbCPF.TabStop = true;
            this.rbCPF.Text = "Pessoa física";
            this.rbCPF.UseVisualStyleBackColor = true;
            this.rbCPF.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(403, 117);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Numeric = false;
            this.tbPhone.Size = new System.Drawing.Size(132, 20);
            this.tbPhone.TabIndex = 5;
            this.tbPhone.ValidCharacters = "[0-9\\-]";
            this.tbPhone.TextChanged += new System.EventHandler(this.Phone_TextChanged);
            this.tbPhone.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // ibSave
            // 
            this.ibSave.BackColor = System.Drawing.SystemColors.Control;
            this.ibSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibSave.Enabled = false;
            this.ibSave.FlatAppearance.BorderSize = 0;
            this.ibSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibSave.Image = global::HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageDefault = global::HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageHover = global::HomeAlarm.Properties.Resources.bt_salvar_hover;
            this.ibSave.ImagePress = global::HomeAlarm.Properties.Resources.bt_salvar_press;
            this.ibSave.Location = new System.Drawing.Point(546, 252);
            this.ibSave.Name = "ibSave";
            this.ibSave.Size = new System.Drawing.Size(157, 36);
            this.ibSave.TabIndex = 16;
            this.ibSave.UseVisualStyleBackColor = false;
            this.ibSave.Visible = false;
            this.ibSave.Click += new System.EventHandler(this.ibSave_Click);
            // 
            // tbCEP
            // 
            this.tbCEP.Location = new System.Drawing.Point(511, 213);
            this.tbCEP.Name = "tbCEP";
            this.tbCEP.Numeric = false;
            this.tbCEP.Size = new System.Drawing.Size(197, 20);
            this.tbCEP.TabIndex = 13;
            this.tbCEP.ValidCharacters = "[0-9\\-]";
            this.tbCEP.TextChanged += new System.EventHandler(this.tbCEP_TextChanged);
            this.tbCEP.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // tbCPF
            // 
            this.tbCPF.Location = new System.Drawing.Point(232, 70);
            this.tbCPF.Name = "tbCPF";
            this.tbCPF.Numeric = false;
            this.tbCPF.Size = new System.Drawing.Size(476, 20);
            this.tbCPF.TabIndex = 2;
            this.tbCPF.ValidCharacters = "[0-9.\\-/]";
            this.tbCPF.TextChanged += new System.EventHandler(this.tbCPF_TextChanged);
            this.tbCPF.Leave += new System.EventHandler(this.tbCPF_Leave);
            // 
            // tbCell
            // 
            this.tbCell.Location = new System.Drawing.Point(576, 117);
            this.tbCell.Name = "tbCell";
            this.tbCell.Numeric = false;
            this.tbCell.Size = new System.Drawing.Size(132, 20);
            this.tbCell.TabIndex = 7;
            this.tbCell.ValidCharacters = "[0-9\\-]";
            this.tbCell.TextChanged += new System.EventHandler(this.Phone_TextChanged);
            this.tbCell.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // tbPhoneDDD
            // 
            this.tbPhoneDDD.Location = new System.Drawing.Point(373, 117);
            this.tbPhoneDDD.Name = "tbPhoneDDD";
            this.tbPhoneDDD.Numeric = true;
            this.tbPhoneDDD.Size = new System.Drawing.Size(24, 20);
            this.tbPhoneDDD.TabIndex = 4;
            this.tbPhoneDDD.ValidCharacters = "[0-9]";
            this.tbPhoneDDD.TextChanged += new System.EventHandler(this.DDD_TextChanged);
            this.tbPhoneDDD.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // tbCellDDD
            // 
            this.tbCellDDD.Location = new System.Drawing.Point(546, 117);
            this.tbCellDDD.Name = "tbCellDDD";
            this.tbCellDDD.Numeric = true;
            this.tbCellDDD.Size = new System.Drawing.Size(24, 20);
            this.tbCellDDD.TabIndex = 6;
            this.tbCellDDD.ValidCharacters = "[0-9]";
            this.tbCellDDD.TextChanged += new System.EventHandler(this.DDD_TextChanged);
            this.tbCellDDD.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(424, 165);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Numeric = true;
            this.tbNumber.Size = new System.Drawing.Size(71, 20);
            this.tbNumber.TabIndex = 9;
            this.tbNumber.ValidCharacters = "[0-9]";
            this.tbNumber.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // tbInstallDate
            // 
            this.tbInstallDate.Location = new System.Drawing.Point(13, 261);
            this.tbInstallDate.Name = "tbInstallDate";
            this.tbInstallDate.Numeric = false;
            this.tbInstallDate.Size = new System.Drawing.Size(182, 20);
            this.tbInstallDate.TabIndex = 14;
            this.tbInstallDate.ValidCharacters = "[0-9/]";
            this.tbInstallDate.TextChanged += new System.EventHandler(this.tbInstallDate_TextChanged);
            this.tbInstallDate.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // ClientPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "ClientPanel";
            this.Size = new System.Drawing.Size(720, 302);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox tbName;
        private HomeAlarm.UI.Controls.Base.CTextBox tbCPF;
        private System.Windows.Forms.Label labelCPF;
        private HomeAlarm.UI.Controls.Base.CTextBox tbPhoneDDD;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox tbEMail;
        private System.Windows.Forms.Label labelEMail;
        private HomeAlarm.UI.Controls.Base.CTextBox tbNumber;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.Label labelVersion;
        private HomeAlarm.UI.Controls.Base.CTextBox tbInstallDate;
        private System.Windows.Forms.Label labelInstallDate;
        private HomeAlarm.UI.Controls.Base.CTextBox tbPhone;
        private HomeAlarm.UI.Controls.Base.CTextBox tbCell;
        private HomeAlarm.UI.Controls.Base.CTextBox tbCellDDD;
        private System.Windows.Forms.Label labelCell;
        private System.Windows.Forms.TextBox tbAddressCompl;
        private System.Windows.Forms.Label labelAddressCompl;
        private HomeAlarm.UI.Controls.Base.CTextBox tbCEP;
        private System.Windows.Forms.Label labelCEP;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.ComboBox cbVersion;
        private HomeAlarm.UI.Controls.Base.ImageButton ibSave;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton rbCNPJ;
        private System.Windows.Forms.RadioButton rbCPF;
    }
}
