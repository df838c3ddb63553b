/*
 * A compact picker that shows the current search criterion's localized name in a label, beside a
 * drop-down button whose context menu lists the available criteria followed by Add and Remove. The
 * owner calls InitializeSearchCriteria after construction to fill the menu and the label. Picking
 * a criterion, clicking Add or Remove, or clicking the label with a non-left button raises one of
 * four events. Each event passes this selector, so an owner handling several selectors can tell
 * which one acted. ShowRemove and HideRemove only toggle the Remove item's visibility.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Base
{
    public class SearchCriteriaSelector : UserControl
    {
        /// <summary>
        /// Add and Remove clicks are wired here rather than in InitializeComponent, and they must
        /// come after it because the menu items are created there.
        /// </summary>
        public SearchCriteriaSelector()
        {
            InitializeComponent();
            addToolStripMenuItem.Click += addToolStripMenuItem_Click;
            removeToolStripMenuItem.Click += removeToolStripMenuItem_Click;
        }

        /// <summary>
        /// Rebuilds the menu with one item per available criterion, each carrying its
        /// CriteriaDefinition in Tag for i_Click. Clear also drops the separator, Add and Remove
        /// items, so those same items are appended again at the end to keep them below the
        /// criteria. current must not be null, because its Name fills the label.
        /// </summary>
        public void InitializeSearchCriteria(List<CriteriaDefinition> possibilities, CriteriaDefinition current)
        {
            ctrlAddByButtonStrip.Items.Clear();
            foreach (CriteriaDefinition l in possibilities)
            {
                // Unavailable criteria get no menu item, but current is still shown in the label
                // even when it is unavailable.
                if (l.IsAvailable)
                {
                    ToolStripMenuItem i = new ToolStripMenuItem();
                    i.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
                    i.Text = LanguageHelper.GetResource(l.Name);
                    // Only the entry that compares equal to current by == starts with a check
                    // mark.
                    if (current == l) i.Checked = true;
                    i.Tag = l;
                    i.Click += i_Click;
                    ctrlAddByButtonStrip.Items.Add(i);
                }
            }
            ctrlAddByButtonStrip.Items.Add(toolStripSeparator1);
            ctrlAddByButtonStrip.Items.Add(addToolStripMenuItem);
            ctrlAddByButtonStrip.Items.Add(removeToolStripMenuItem);
            lblFieldName.Text = LanguageHelper.GetResource(current.Name);
            // The texts are localized on every call, replacing the literal "&Add" and "&Remove"
            // set in InitializeComponent.
            addToolStripMenuItem.Text = LanguageHelper.GetResource("&Add");
            removeToolStripMenuItem.Text = LanguageHelper.GetResource("&Remove");
        }

        public void ShowRemove()
        {
            removeToolStripMenuItem.Visible = true;
        }

        public void HideRemove()
        {
            removeToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Shared handler for every criterion item: it copies the item's text to the label,
        /// unchecks every menu item including Add and Remove, and then checks only the clicked one,
        /// so exactly one criterion shows a check mark.
        /// </summary>
        private void i_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem i = sender as ToolStripMenuItem;
            if (i == null) return;
            lblFieldName.Text = i.Text;
            foreach (ToolStripItem j in ctrlAddByButtonStrip.Items)
            {
                if (j is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem) j).Checked = false;
                }
            }
            i.Checked = true;
            // If the item's Tag is not a CriteriaDefinition, this passes null, and
            // OnSearchCriteriaTypeChanged then raises nothing.
            OnSearchCriteriaTypeChanged(i.Tag as CriteriaDefinition);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSearchCriteriaRemoved();
        }

        public delegate void SearchCriteriaTypeChangedEventHandler(SearchCriteriaSelector selector,
                                                                   CriteriaDefinition criteria);

        public event SearchCriteriaTypeChangedEventHandler SearchCriteriaTypeChanged;

        protected virtual void OnSearchCriteriaTypeChanged(CriteriaDefinition criteria)
        {
            // The event is raised only when a handler is attached and criteria is not null.
            if (SearchCriteriaTypeChanged != null && criteria != null)
                SearchCriteriaTypeChanged(this, criteria);
        }

        public delegate void SearchCriteriaRemovedEventHandler(SearchCriteriaSelector selector);

        public event SearchCriteriaRemovedEventHandler SearchCriteriaRemoved;

        protected virtual void OnSearchCriteriaRemoved()
        {
            if (SearchCriteriaRemoved != null)
                SearchCriteriaRemoved(this);
        }

        public delegate void SearchCriteriaResetEventHandler(SearchCriteriaSelector selector);

        public event SearchCriteriaResetEventHandler SearchCriteriaReset;

        protected virtual void OnSearchCriteriaReset()
        {
            if (SearchCriteriaReset != null) SearchCriteriaReset(this);
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnSearchCriteriaAdded();
        }

        public delegate void SearchCriteriaAddedEventHandler(SearchCriteriaSelector selector);

        public event SearchCriteriaAddedEventHandler SearchCriteriaAdded;

        protected virtual void OnSearchCriteriaAdded()
        {
            if (SearchCriteriaAdded != null) SearchCriteriaAdded(this);
        }

        /// <summary>
        /// A left click opens the criteria menu at the click's x position and at the control's full
        /// height, which puts it just below the label. Any other button raises SearchCriteriaReset
        /// instead, and this is the only place in this class that raises it.
        /// </summary>
        private void lblFieldName_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ctrlAddByButton.ShowDropdown(this, new System.Drawing.Point(e.X, Height));
            }
            else
            {
                OnSearchCriteriaReset();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components was passed to the context menu strip's constructor, so disposing
            // components also disposes the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctrlAddByButtonStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlStyledSplitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.lblFieldName = new System.Windows.Forms.Label();
            this.ctrlAddByButton = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlAddByButtonStrip.SuspendLayout();
            this.ctrlStyledSplitContainer1.Panel1.SuspendLayout();
            this.ctrlStyledSplitContainer1.Panel2.SuspendLayout();
            this.ctrlStyledSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlAddByButtonStrip
            // 
            this.ctrlAddByButtonStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlAddByButtonStrip.Font = new System.Drawing.Font("Arial", 9F);
            this.ctrlAddByButtonStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.ctrlAddByButtonStrip.Name = "ctrlAddByButtonStrip";
            this.ctrlAddByButtonStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlAddByButtonStrip.Size = new System.Drawing.Size(121, 54);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(117, 6);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.addToolStripMenuItem.Text = "&Add";
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            // 
            // ctrlStyledSplitContainer1
            // 
            this.ctrlStyledSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlStyledSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ctrlStyledSplitContainer1.IsSplitterFixed = true;
            this.ctrlStyledSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.ctrlStyledSplitContainer1.Name = "ctrlStyledSplitContainer1";
            // 
            // ctrlStyledSplitContainer1.Panel1
            // 
            this.ctrlStyledSplitContainer1.Panel1.Controls.Add(this.lblFieldName);
            // 
            // ctrlStyledSplitContainer1.Panel2
            // 
            this.ctrlStyledSplitContainer1.Panel2.Controls.Add(this.ctrlAddByButton);
            this.ctrlStyledSplitContainer1.Panel2MinSize = 14;
            this.ctrlStyledSplitContainer1.Size = new System.Drawing.Size(85, 20);
            this.ctrlStyledSplitContainer1.SplitterDistance = 70;
            this.ctrlStyledSplitContainer1.SplitterWidth = 1;
            this.ctrlStyledSplitContainer1.TabIndex = 0;
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoEllipsis = true;
            this.lblFieldName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFieldName.Font = new System.Drawing.Font("Arial", 8.5F);
            this.lblFieldName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblFieldName.Location = new System.Drawing.Point(0, 0);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(70, 20);
            this.lblFieldName.TabIndex = 0;
            this.lblFieldName.Text = "label1";
            this.lblFieldName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblFieldName_MouseClick);
            // 
            // ctrlAddByButton
            // 
            this.ctrlAddByButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.ctrlAddByButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ctrlAddByButton.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlAddByButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ctrlAddByButton.ClickedImage = "Clicked";
            this.ctrlAddByButton.ContextMenuStrip = this.ctrlAddByButtonStrip;
            this.ctrlAddByButton.DisabledImage = "Disabled";
            this.ctrlAddByButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlAddByButton.FocusedImage = "Focused";
            this.ctrlAddByButton.Font = new System.Drawing.Font("Arial", 9F);
            this.ctrlAddByButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddByButton.HoverImage = "Hover";
            this.ctrlAddByButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctrlAddByButton.ImageKey = "Normal";
            this.ctrlAddByButton.Location = new System.Drawing.Point(0, 0);
            this.ctrlAddByButton.Name = "ctrlAddByButton";
            this.ctrlAddByButton.NormalImage = "Normal";
            this.ctrlAddByButton.OnlyShowTriangle = true;
            this.ctrlAddByButton.OverriddenSize = new System.Drawing.Size(19, 21);
            this.ctrlAddByButton.Size = new System.Drawing.Size(19, 21);
            this.ctrlAddByButton.TabIndex = 0;
            this.ctrlAddByButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlAddByButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ctrlAddByButton.UseVisualStyleBackColor = true;
            // 
            // SearchCriteriaSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlStyledSplitContainer1);
            this.Name = "SearchCriteriaSelector";
            this.Size = new System.Drawing.Size(85, 20);
            this.ctrlAddByButtonStrip.ResumeLayout(false);
            this.ctrlStyledSplitContainer1.Panel1.ResumeLayout(false);
            this.ctrlStyledSplitContainer1.Panel2.ResumeLayout(false);
            this.ctrlStyledSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The split container and the label are public, so outside code can reach and restyle them
        /// directly.
        /// </summary>
        public CtrlStyledSplitContainer ctrlStyledSplitContainer1;
        public Label lblFieldName;
        private CtrlSplitButton ctrlAddByButton;
        private System.Windows.Forms.ContextMenuStrip ctrlAddByButtonStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.ComponentModel.IContainer components;
    }
}
