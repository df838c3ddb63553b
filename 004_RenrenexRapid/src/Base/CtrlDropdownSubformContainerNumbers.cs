/*
 * Drop-down form that lets the user tick container numbers from a sales order. It writes the
 * ticked numbers back to the host control's text as a comma-separated string. When the form opens,
 * InitializeFromHost rebuilds the checklist from the host's SO and ShipLine and pushes the
 * resulting text once. A flag is set during this step so the programmatic ticks do not re-enter
 * the update. After that, each user tick is deferred with BeginInvoke and then rewritten into
 * Host.Text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public class CtrlDropdownSubformContainerNumbers : CtrlDropdownSubform
    {
        /// <summary>
        /// True only while InitializeFromHost runs, so the SetItemChecked calls in RefreshCheckList
        /// do not queue extra text updates.
        /// </summary>
        bool initializing = false;
        public CtrlDropdownSubformContainerNumbers()
        {
            SuspendLayout();
            InitializeComponent();

            this.Visible = true;

            checkedListBox1.ItemCheck += new ItemCheckEventHandler(checkedListBox1_ItemCheck);
            ResumeLayout(false);
        }

        void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (initializing) return;
            // if the control is disposed, don't bother continuing.
            if (IsDisposed || !IsHandleCreated) return;

            // ItemCheck fires before the new check state is applied, so CheckedItems is read later
            // from the message loop, once it reflects the click.
            BeginInvoke(new EventHandler(UpdateCheckedListToContainerNumberString));
        }

        protected override void InitializeFromHost()
        {
            log.Debug("InitializeFromHost");
            initializing = true;
            RefreshCheckList();
            UpdateCheckedListToContainerNumberString();
            initializing = false;
        }

        void UpdateCheckedListToContainerNumberString(Object sender, EventArgs e)
        {
            UpdateCheckedListToContainerNumberString();
        }

        void UpdateCheckedListToContainerNumberString()
        {
            // Nothing is written while there is no host or the host has no sales order.
            if (base.Host == null || ((CtrlContainerNumbers)base.Host).SO == null) return;

            // Checked items are joined in list order; for example, ticking "C1" and "C3" gives
            // "C1, C3", and ticking none gives an empty string.
            string combonedCheckedItems = "";
            for (int i = 0; i < this.checkedListBox1.CheckedItems.Count; i++)
            {
                combonedCheckedItems = combonedCheckedItems + checkedListBox1.CheckedItems[i];
                if (i != checkedListBox1.CheckedItems.Count - 1)
                    combonedCheckedItems = combonedCheckedItems + ", ";
            }

            // make sure we're not making extra calls into the base
            if (combonedCheckedItems != base.Host.Text)
                base.Host.Text = combonedCheckedItems;
        }

        internal void RefreshCheckList()
        {
            // Items are cleared first, so a host with no SO leaves an empty list instead of old or
            // designer entries.
            checkedListBox1.Items.Clear();
            if (((CtrlContainerNumbers)base.Host).SO == null) return;

            List<string> cNums = new List<string>();
            bool isNotShipped;
            // A pack line's container number is listed unless some shipped ship line of the order
            // has a container with the same number; numbers repeated across pack lines are listed
            // once.
            foreach (Renrenex.Rapid.Module.SalesOrderPackLine packLine in ((Renrenex.Rapid.Module.GenSalesOrder)((CtrlContainerNumbers)base.Host).SO).SalesOrderPackLineList)
            {
                isNotShipped = true;
                foreach (Renrenex.Rapid.Module.SalesOrderShipLine shipLine in ((Renrenex.Rapid.Module.GenSalesOrder)((CtrlContainerNumbers)base.Host).SO).SalesOrderShipLineList)
                {
                    if (shipLine.IsShipped)
                    {
                        foreach (Renrenex.Rapid.Module.SalesOrderShipContainer shipContainer in shipLine.SalesOrderShipContainerList)
                            if (shipContainer.ContainerNumber == packLine.ContainerNumber)
                            {
                                isNotShipped = false;
                                // This break leaves only the container loop; the remaining ship
                                // lines are still scanned, which cannot set isNotShipped back to
                                // true.
                                break;
                            }
                    }
                }
                if (isNotShipped && !cNums.Contains(packLine.ContainerNumber))
                {
                    cNums.Add(packLine.ContainerNumber);
                }
            }

            // just added to the collection; need to resort!
            cNums.Sort();

            // The numbers were sorted with the default string comparer before being added, so the
            // list order, and therefore the joined text, follows sorted order rather than pack
            // line order.
            checkedListBox1.Items.AddRange(cNums.ToArray());

            if (((CtrlContainerNumbers)base.Host).ShipLine == null) return;
            // Maps each listed container number to its index; cNums was deduplicated, so Add never
            // meets a repeated key.
            Dictionary<string, int> indexLookUpTable = new Dictionary<string, int>();
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                indexLookUpTable.Add((string)checkedListBox1.Items[i], i);
            // Ticks the containers already on the host's ship line. Any of its containers missing
            // from the list, such as ones left out as shipped, are skipped without error.
            foreach (Renrenex.Rapid.Module.SalesOrderShipContainer shipContainer in ((Renrenex.Rapid.Module.GenSalesOrderShipLine)((CtrlContainerNumbers)base.Host).ShipLine).SalesOrderShipContainerList)
            {
                if (indexLookUpTable.ContainsKey(shipContainer.ContainerNumber))
                    checkedListBox1.SetItemChecked(indexLookUpTable[shipContainer.ContainerNumber], true);
            }
        }

        private System.ComponentModel.IContainer components;
        private BindingSource itemCacheListBindingSource;
        private CtrlCustomPanel ctrlCustomPanel1;
        private BindingSource enumItemTypeBindingSource;
        private CtrlStyledSplitContainer splitContainer1;
        private CheckedListBox checkedListBox1;
        private CtrlFormResizer ctrlFormResizer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a checklist sits above a fixed 16-pixel strip holding a resize grip.
        /// The sample entries added here are removed when RefreshCheckList clears the items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemCacheListBindingSource = new BindingSource(this.components);
            this.enumItemTypeBindingSource = new BindingSource(this.components);
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.checkedListBox1 = new CheckedListBox();
            this.ctrlFormResizer1 = new CtrlFormResizer();
            ((System.ComponentModel.ISupportInitialize)(this.itemCacheListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).BeginInit();
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemCacheListBindingSource
            // 
            this.itemCacheListBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ItemCacheList);
            // 
            // enumItemTypeBindingSource
            // 
            this.enumItemTypeBindingSource.DataSource = typeof(EnumDisplay);
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.Black;
            this.ctrlCustomPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.BorderWidth = 2;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Dock = DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new Padding(1);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(195, 150);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(1, 1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.checkedListBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlFormResizer1);
            this.splitContainer1.Panel2MinSize = 16;
            this.splitContainer1.Size = new System.Drawing.Size(193, 148);
            this.splitContainer1.SplitterDistance = 131;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BorderStyle = BorderStyle.None;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Dock = DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "test 1",
            "TEST 2"});
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(193, 120);
            this.checkedListBox1.TabIndex = 0;
            // 
            // ctrlFormResizer1
            // 
            this.ctrlFormResizer1.Dock = DockStyle.Right;
            this.ctrlFormResizer1.Location = new System.Drawing.Point(177, 0);
            this.ctrlFormResizer1.Name = "ctrlFormResizer1";
            this.ctrlFormResizer1.Size = new System.Drawing.Size(16, 16);
            this.ctrlFormResizer1.TabIndex = 0;
            // 
            // CtrlDropdownSubformContainerNumbers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(200, 226, 243);
            this.ClientSize = new System.Drawing.Size(195, 150);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "CtrlDropdownSubformContainerNumbers";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "CtrlDGVDetailedEntityDropDown";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.itemCacheListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).EndInit();
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
