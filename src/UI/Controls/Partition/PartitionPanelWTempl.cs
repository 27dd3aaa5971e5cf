/*
 * Wraps a PartitionPanel with template controls that save the shown partition as a named template
 * or load a stored template into it. LoadPartition must run first, because it sets mgr, which the
 * combo box and both buttons use. Saving builds a new Partition from the shown one, names it,
 * gives it the next free ID and persists it, unless UpdatePartition rejects the name. Applying
 * looks up the template chosen in the combo box by name.
 */
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Templates;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Partition
{
    public class PartitionPanelWTempl : UserControl
    {        
        public PartitionTemplateManager mgr;

        private PartitionPanel partitionPanel;
        private TextBox tbTemplName;
        private Label labelTemplate;
        private Label labelSaveTemplate;
        private ImageButton ibTemplateSave;
        private ImageButton ibTemplateApply;
        private Label labelLoadTemplate;
        private ComboBox cbTemplates;
        private Panel panel;
        private IContainer components = null;
        
        public PartitionPanelWTempl()
        {
            InitializeComponent();

            labelLoadTemplate.Text = Strings.PartitionTemplateLoad;
            labelSaveTemplate.Text = Strings.PartitionTemplateSave;
            labelTemplate.Text = Strings.Template;
        }

        public void LoadPartition(PartitionTemplateManager partMgr, Data.Elements.Partition partition)
        {
            // The panel is loaded first, then the template list is filled. The name box is cleared
            // and Save disabled until a name is typed.
            partitionPanel.LoadPartition(partition);

            mgr = partMgr;
            cbTemplates_Enter(null, null);

            tbTemplName.Text = "";
            ibTemplateSave.Enabled = false;
        }

        /// <summary>
        /// Refills the list each time the combo box gets focus, so templates saved since the last
        /// fill appear. The prompt sits at index 0, and each element is cast to Partition.
        /// </summary>
        private void cbTemplates_Enter(object sender, EventArgs e)
        {
            cbTemplates.Items.Clear();
            cbTemplates.Items.Add(Strings.SelectTemplate);
            cbTemplates.SelectedIndex = 0;

            foreach (BaseElement elem in mgr.Elements)
            {
                cbTemplates.Items.Add(((Data.Elements.Partition)elem).TemplateName);
            }
        }

        private void ibTemplateSave_Click(object sender, EventArgs e)
        {
            // The template is a new Partition object, so naming it and giving it an ID does not
            // touch the shown partition's own fields.
            Data.Elements.Partition part = new Data.Elements.Partition(partitionPanel.currentPartition);

            part.TemplateName.FromString(tbTemplName.Text);
            part.ID = mgr.GetNextAvailableID();
            
            // A false result is taken to mean the name is already used. Nothing is saved, and
            // focus returns to the name box.
            if (mgr.UpdatePartition(part) == false)
            {
                MessageBox.Show(Strings.PartitionTemplateNameAlreadyExists);
                tbTemplName.Focus();
            }
            else
            {
                mgr.Save();
            }
        }

        private void ibTemplateApply_Click(object sender, EventArgs e)
        {
            // The prompt entry and empty names are skipped. An unknown name returns null and
            // leaves the panel unchanged.
            if ((cbTemplates.SelectedItem.ToString() != "") && (cbTemplates.SelectedItem.ToString() != Strings.SelectTemplate))
            {
                Data.Elements.Partition template = mgr.GetElementByName(cbTemplates.SelectedItem.ToString());
                if (template != null)
                {
                    partitionPanel.SetPartition(template);
                    tbTemplName.Text = template.TemplateName.Value;
                }
            }
        }

        private void tbTemplName_TextChanged(object sender, EventArgs e)
        {
            // Save stays disabled while the name box is empty.
            ibTemplateSave.Enabled = (tbTemplName.Text != "");
        }

        /// <summary>
        /// Clicks on the background are passed to the inner panel so it takes focus for scrolling.
        /// </summary>
        private void SetScrollFocus(object sender, EventArgs e)
        {
            this.partitionPanel.SetScrollFocus(sender, e);
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PartitionPanelWTempl));
            this.tbTemplName = new TextBox();
            this.labelTemplate = new Label();
            this.labelSaveTemplate = new Label();
            this.labelLoadTemplate = new Label();
            this.cbTemplates = new ComboBox();
            this.panel = new Panel();
            this.partitionPanel = new PartitionPanel();
            this.ibTemplateSave = new ImageButton();
            this.ibTemplateApply = new ImageButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbTemplName
            // 
            this.tbTemplName.Location = new Point(266, 448);
            this.tbTemplName.Name = "tbTemplName";
            this.tbTemplName.Size = new Size(100, 20);
            this.tbTemplName.TabIndex = 1;
            this.tbTemplName.TextChanged += new EventHandler(this.tbTemplName_TextChanged);
            // 
            // labelTemplate
            // 
            this.labelTemplate.AutoSize = true;
            this.labelTemplate.Location = new Point(12, 427);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new Size(59, 13);
            this.labelTemplate.TabIndex = 2;
            this.labelTemplate.Text = "Templates:";
            // 
            // labelSaveTemplate
            // 
            this.labelSaveTemplate.AutoSize = true;
            this.labelSaveTemplate.Location = new Point(17, 451);
            this.labelSaveTemplate.Name = "labelSaveTemplate";
            this.labelSaveTemplate.Size = new Size(198, 13);
            this.labelSaveTemplate.TabIndex = 3;
            this.labelSaveTemplate.Text = "Save this partition as a template named :";
            // 
            // labelLoadTemplate
            // 
            this.labelLoadTemplate.AutoSize = true;
            this.labelLoadTemplate.Location = new Point(17, 486);
            this.labelLoadTemplate.Name = "labelLoadTemplate";
            this.labelLoadTemplate.Size = new Size(217, 13);
            this.labelLoadTemplate.TabIndex = 7;
            this.labelLoadTemplate.Text = "Load the selected template into this partition:";
            // 
            // cbTemplates
            // 
            this.cbTemplates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTemplates.FormattingEnabled = true;
            this.cbTemplates.Location = new Point(245, 483);
            this.cbTemplates.Name = "cbTemplates";
            this.cbTemplates.Size = new Size(121, 21);
            this.cbTemplates.TabIndex = 9;
            this.cbTemplates.Enter += new EventHandler(this.cbTemplates_Enter);
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.partitionPanel);
            this.panel.Controls.Add(this.cbTemplates);
            this.panel.Controls.Add(this.ibTemplateSave);
            this.panel.Controls.Add(this.ibTemplateApply);
            this.panel.Controls.Add(this.tbTemplName);
            this.panel.Controls.Add(this.labelLoadTemplate);
            this.panel.Controls.Add(this.labelTemplate);
            this.panel.Controls.Add(this.labelSaveTemplate);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(454, 520);
            this.panel.TabIndex = 10;
            this.panel.Click += new EventHandler(this.SetScrollFocus);
            // 
            // partitionPanel
            // 
            this.partitionPanel.BackgroundImageLayout = ImageLayout.None;
            this.partitionPanel.Location = new Point(3, 0);
            this.partitionPanel.Name = "partitionPanel";
            this.partitionPanel.Size = new Size(436, 423);
            this.partitionPanel.TabIndex = 0;
            // 
            // ibTemplateSave
            // 
            this.ibTemplateSave.BackColor = Color.Transparent;
            this.ibTemplateSave.Cursor = Cursors.Hand;
            this.ibTemplateSave.FlatAppearance.BorderSize = 0;
            this.ibTemplateSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ibTemplateSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ibTemplateSave.FlatStyle = FlatStyle.Flat;
            this.ibTemplateSave.Image = (Image)resources.GetObject("ibTemplateSave.Image");
            this.ibTemplateSave.ImageDefault = (Image)resources.GetObject("ibTemplateSave.ImageDefault");
            this.ibTemplateSave.ImageHover = Resources.bt_ok_hover;
            this.ibTemplateSave.ImagePress = Resources.bt_ok_press;
            this.ibTemplateSave.Location = new Point(372, 440);
            this.ibTemplateSave.Name = "ibTemplateSave";
            this.ibTemplateSave.Size = new Size(54, 34);
            this.ibTemplateSave.TabIndex = 6;
            this.ibTemplateSave.UseVisualStyleBackColor = true;
            this.ibTemplateSave.Click += new EventHandler(this.ibTemplateSave_Click);
            // 
            // ibTemplateApply
            // 
            this.ibTemplateApply.BackColor = Color.Transparent;
            this.ibTemplateApply.Cursor = Cursors.Hand;
            this.ibTemplateApply.FlatAppearance.BorderSize = 0;
            this.ibTemplateApply.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ibTemplateApply.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ibTemplateApply.FlatStyle = FlatStyle.Flat;
            this.ibTemplateApply.Image = (Image)resources.GetObject("ibTemplateApply.Image");
            this.ibTemplateApply.ImageDefault = (Image)resources.GetObject("ibTemplateApply.ImageDefault");
            this.ibTemplateApply.ImageHover = Resources.bt_ok_hover;
            this.ibTemplateApply.ImagePress = Resources.bt_ok_press;
            this.ibTemplateApply.Location = new Point(372, 475);
            this.ibTemplateApply.Name = "ibTemplateApply";
            this.ibTemplateApply.Size = new Size(54, 34);
            this.ibTemplateApply.TabIndex = 8;
            this.ibTemplateApply.UseVisualStyleBackColor = true;
            this.ibTemplateApply.Click += new EventHandler(this.ibTemplateApply_Click);
            // 
            // PartitionPanelWTempl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "PartitionPanelWTempl";
            this.Size = new Size(454, 520);
            this.Click += new EventHandler(this.SetScrollFocus);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
