/*
 * A borderless, topmost dropdown form that holds a MonthCalendar inside a bordered panel and edits
 * the text of a CtrlDropdownHostDate host. InitializeFromHost loads the host's text into the
 * calendar. Picking a date or deactivating the form sets the host's Dismissed flag and calls
 * UpdateVisibility. Picking a date also writes the short date back to the host and refocuses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
  public class CtrlDate : CtrlDropdownSubform
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MonthCalendar monthCalendar1;
    private CtrlCustomPanel ctrlCustomPanel1;

    public CtrlDate()
    {
      InitializeComponent();
      // Fits the form to the calendar's own size instead of the designer size.
      this.ClientSize = monthCalendar1.Size;

      monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(monthCalendar1_DateSelected);
    }

    void monthCalendar1_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
    {
      // Ignores selections made while the form is hidden or has no host.
      if (this.Visible && Host != null)
      {
        CtrlDropdownHostDate h = (CtrlDropdownHostDate)Host;
        h.Dismissed = true;
        UpdateVisibility();
        h.Text = e.Start.ToShortDateString();
        h.Focus();
      }
    }

    public DateTime Date
    {
      get { return monthCalendar1.SelectionStart; }
      set 
      {
        // Out-of-range values are dropped and the old selection is kept. Setting both ends selects
        // a single day.
        if (value >= monthCalendar1.MinDate && value <= monthCalendar1.MaxDate)
        {
          monthCalendar1.SelectionStart = value;
          monthCalendar1.SelectionEnd = value;
        }
      }
    }

    protected override void DoAfterVisible()
    {
      base.DoAfterVisible();
      // Not sure why this is necessary, as Size is set iin constructor,
      // but it does seem to me.
      this.ClientSize = monthCalendar1.Size;
    }

    protected override void InitializeFromHost()
    {
      CtrlDropdownHostDate h = (CtrlDropdownHostDate)Host;
      DateTime d = DateTime.Now;
      if (h.Text != null && h.Text != "")
      {
        // If parsing fails, d becomes DateTime.MinValue. That is below the calendar's MinDate, so
        // the Date setter ignores it and the previous selection remains.
        DateTime.TryParse(h.Text, out d);
      }
      Date = d;
    }


    protected override void OnDeactivate(EventArgs e)
    {
      base.OnDeactivate(e);
      // Deactivation with any other kind of host leaves the dropdown as it is.
      if (!(Host is CtrlDropdownHostDate)) { return; }

      CtrlDropdownHostDate h = (CtrlDropdownHostDate)Host;
      h.Dismissed = true;
      UpdateVisibility();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
      this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // monthCalendar1
      // 
      this.monthCalendar1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.monthCalendar1.Location = new System.Drawing.Point(1, 1);
      this.monthCalendar1.Name = "monthCalendar1";
      this.monthCalendar1.TabIndex = 0;
      // 
      // ctrlCustomPanel1
      // 
      this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
      this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
      this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.Black;
      this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ctrlCustomPanel1.Controls.Add(this.monthCalendar1);
      this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
      this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
      this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(1);
      this.ctrlCustomPanel1.Size = new System.Drawing.Size(284, 264);
      this.ctrlCustomPanel1.StickyParent = null;
      this.ctrlCustomPanel1.TabIndex = 1;
      // 
      // CtrlDate
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(284, 264);
      this.ControlBox = false;
      this.Controls.Add(this.ctrlCustomPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MinimumSize = new System.Drawing.Size(50, 50);
      this.Name = "CtrlDate";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.TopMost = true;
      this.ctrlCustomPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
