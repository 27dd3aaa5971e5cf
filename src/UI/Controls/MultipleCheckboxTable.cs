/*
 * Lays out weighted checkboxes in a table and treats them as one byte mask. Value adds up the
 * weights of the checked boxes, and setting Value lets each box test its own bits. AddCheckbox
 * places each box, adds a fixed 23-pixel row style and hooks its CheckedChanged to both public
 * events. Clear removes row 0 again and again until no row styles are left, and each call disposes
 * that row's controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using HomeAlarm.UI.Controls.Base;

namespace HomeAlarm.UI.Controls
{
    public class MultipleCheckboxTable : TableLayoutPanel
    {
        private int Count = 0;

        public byte Value
        {
            get 
            { 
                byte value = 0;
                foreach (Control child in this.Controls)
                    if (child is WeightedCheckbox)
                        value += ((WeightedCheckbox)child).Value;
                return value;
            }
            set
            {
                foreach (Control child in this.Controls)
                    if (child is WeightedCheckbox)
                        ((WeightedCheckbox)child).Value=value;
            }
        }
        public void EnableCheckbox(bool enabled, byte weight)
        {
            // Only the first box with a matching weight is changed, so a duplicate weight leaves
            // later boxes untouched.
            foreach (Control child in this.Controls)
                if (child is WeightedCheckbox && weight == ((WeightedCheckbox)child).Weight)
                {
                    ((WeightedCheckbox)child).Enabled = enabled;
                    return;
                }
        }
        public void SetCheckbox(bool value, byte weight)
        {
            foreach (Control child in this.Controls)
                if (child is WeightedCheckbox && weight == ((WeightedCheckbox)child).Weight)
                {
                    ((WeightedCheckbox)child).Checked = value;
                    return;
                }
        }            


        public MultipleCheckboxTable()
            : base()
        {
            this.ColumnCount = 1;
           
            this.DoubleBuffered = true;
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
        }
        public MultipleCheckboxTable(int columnCount) : this()
        {
            this.ColumnCount = columnCount;
            this.AutoSize = true;
        }

        public void AddCheckbox(string label, byte weight)
        {
            WeightedCheckbox c = new WeightedCheckbox(label, weight);
            if (this.ColumnCount == 2)
            {
                c.Width = 115;

                // In two-column mode boxes fill row by row: Count 3 goes to column 1, row 1.
                this.Controls.Add(c, Count % 2, Count / 2);
                // One row style is inserted for every checkbox in either mode, so RowStyles.Count
                // tracks how many boxes were added. Clear relies on that count.
                this.RowStyles.Insert(Count / 2, new RowStyle(SizeType.Absolute, 23));
            }
            else
            {
                c.Width = this.Width;
                this.Controls.Add(c);
                this.RowStyles.Insert(Count, new RowStyle(SizeType.Absolute, 23));
            }
            Count++;
            c.CheckedChanged += new EventHandler(OnChanged);
            c.CheckedChanged += new EventHandler(OnChecked);

        }
        public event EventHandler ValueChanged;
        public void OnChanged(System.Object sender, System.EventArgs e)
        {
            EventHandler handler = ValueChanged;
            // The table is the sender and the event args are null, so handlers must not rely on
            // either the box or the args.
            if (handler != null) handler(this, null);
        }
        public event EventHandler CheckboxChecked;
        public void OnChecked(System.Object sender, System.EventArgs e)
        {
            EventHandler handler = CheckboxChecked;
            // Passes the individual checkbox through as the sender.
            if (handler != null) handler(sender, e);
        }
        internal void Clear() {
            while(this.RowStyles.Count>0)
                this.RemoveRow(0);
        }
        protected void RemoveRow(int rowNumber)
        {
            // Parent must not be null here, or this call fails.
            this.Parent.SuspendLayout();
            this.SuspendLayout();


            // Walking backwards keeps the indexes of the remaining controls valid while they are
            // removed.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                Control control = this.Controls[i];
                int row = this.GetRow(control);

                if (row == rowNumber)
                {
                    this.Controls.Remove(control);
                    control.Dispose();
                }
            }

            this.RowStyles.RemoveAt(rowNumber);

            // Rows below the removed one move up one place to close the gap.
            foreach (Control control in this.Controls)
            {
                int row = this.GetRow(control);

                if (row > rowNumber)
                {
                    this.SetRow(control, row - 1);
                }
            }

            this.Parent.ResumeLayout();
            this.ResumeLayout();
            this.Refresh();

            // Guarded so the counter never goes below zero.
            if (Count > 0) Count--;
        }

    }
}
