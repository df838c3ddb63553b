/*
 * A fixed-size dialog that shows a cost log for one product by hosting a CtrlInventoryCostLog that
 * fills the whole window. It implements IFormWithStatusBar by forwarding status text and colour to
 * that control, and it moves calls made from other threads onto the UI thread. Callers pair
 * StartProgressBar, which shows a wait cursor and text, with EndProgressBar, which restores the
 * default cursor and colours the text by status type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
    public class FmInventoryCostLog : FormWithFormClicked, IFormWithStatusBar
    {
        private delegate void EndProgressBarCallback(EnumStatusBarStatusType.StatusType type, string statusText);

        private delegate void StartProgressBarCallback(string statusText);

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;

        private CtrlInventoryCostLog ctrlInventoryCostLog1;

        /// <summary>
        /// InitializeComponent must run first, because it creates the control that InitializeTable
        /// then fills with the rows for prodId.
        /// </summary>
        public FmInventoryCostLog(int prodId)
        {
            SuspendLayout();
            InitializeComponent();
            ctrlInventoryCostLog1.InitializeTable(prodId);
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();
            base.OnLoad(e);
            // Localizes the form's texts after the base load has run.
            UILanguage.RegisterAndUpdateAll(this);
            ResumeLayout(false);
        }

        #region IFormWithStatusBar Members

        /// <summary>
        /// This goes through EndProgressBar, so setting text this way also restores the default
        /// cursor and moves the call onto the UI thread.
        /// </summary>
        public void ShowStatusbarText(EnumStatusBarStatusType.StatusType type, string s)
        {
            EndProgressBar(type, s);
        }

        public void StartProgressBar(string statusText)
        {
            // The call is dropped if the form is disposed or has no window handle yet, because
            // BeginInvoke needs a handle.
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                StartProgressBarCallback d = StartProgressBar;
                // Queues this same method on the UI thread without waiting, so the text may appear
                // after the caller has moved on.
                BeginInvoke(d, statusText);
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                ShowStatusbarText("  " + statusText);
            }
        }

        public void EndProgressBar(EnumStatusBarStatusType.StatusType type, string statusText)
        {
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                EndProgressBarCallback d = EndProgressBar;
                BeginInvoke(d, type, statusText);
            }
            else
            {
                // ProgressFinished and Normal both use dark grey and Error uses a pink-red. Any
                // other type keeps the current colour but still resets the cursor and sets the
                // text.
                switch (type)
                {
                    case EnumStatusBarStatusType.StatusType.ProgressFinished:
                        SetStatusColour(Color.FromArgb(64, 64, 64));
                        break;
                    case EnumStatusBarStatusType.StatusType.Normal:
                        SetStatusColour(Color.FromArgb(64, 64, 64));
                        break;
                    case EnumStatusBarStatusType.StatusType.Error:
                        SetStatusColour(Color.FromArgb(200, 16, 118));
                        break;
                }
                Cursor.Current = Cursors.Default;
                ShowStatusbarText("  " + statusText);
            }
        }

        private void SetStatusColour(Color c)
        {
            ctrlInventoryCostLog1.SetStatusColour(c);
        }

        public void ShowStatusbarText(string text)
        {
            ctrlInventoryCostLog1.SetStatus(text);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlInventoryCostLog1 = new Renrenex.Rapid.Module.CtrlInventoryCostLog();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmInventoryCostLog));
            this.SuspendLayout();
            // 
            // ctrlInventoryCostLog1
            // 
            this.ctrlInventoryCostLog1.ActiveListingThread = null;
            this.ctrlInventoryCostLog1.BackColor = System.Drawing.Color.White;
            this.ctrlInventoryCostLog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlInventoryCostLog1.Location = new System.Drawing.Point(0, 0);
            this.ctrlInventoryCostLog1.Name = "ctrlInventoryCostLog1";
            this.ctrlInventoryCostLog1.ProdId = 0;
            this.ctrlInventoryCostLog1.Size = new System.Drawing.Size(786, 523);
            this.ctrlInventoryCostLog1.TabIndex = 1;
            this.ctrlInventoryCostLog1.TrySyncSelectionWithDetails = false;
            // 
            // FmInventoryCostLog
            // 
            this.ClientSize = new System.Drawing.Size(786, 523);
            this.Controls.Add(this.ctrlInventoryCostLog1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmInventoryCostLog";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Text = "inFlow - Moving Average Cost Log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
    }
}
