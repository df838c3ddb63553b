using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// The program's tooltip provider. UILanguage finds the fields of this type on a form to
    /// translate their tips.
    /// </summary>
    public class TooltipBase : Skybound.VisualTips.VisualTipProvider
    {
        public TooltipBase()
        {
        }

        public TooltipBase(IContainer container)
            : base(container)
        {
        }
    }

    /// <summary>
    /// Base of the program's main forms and dialogs.
    /// </summary>
    public class FormWithFormClicked : Form
    {
    }

    /// <summary>
    /// Window that shows one page of the program on its own, with a status bar for the page's
    /// messages and the user's name.
    /// </summary>
    public class FmBasePopup : Form, IFormWithStatusBar
    {
        private static bool _AbleToCancelClose = true;

        protected CtrlCustomPanel ctrlCustomPanel1;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblStatus;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel lblUserName;

        public FmBasePopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// False while the program is closing: the pages shown in popups may then no longer keep
        /// their window open.
        /// </summary>
        public static bool AbleToCancelClose
        {
            get { return _AbleToCancelClose; }
            set { _AbleToCancelClose = value; }
        }

        public void SetBackgroundColor(Color color)
        {
            ctrlCustomPanel1.BackColor = color;
        }

        public void AddControl(Control control)
        {
            ctrlCustomPanel1.Controls.Add(control);
        }

        public void SetUserName(string userName)
        {
            lblUserName.Text = userName;
        }

        /// <summary>
        /// A page holding unsaved changes may keep the window open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (AbleToCancelClose)
            {
                foreach (Control c in ctrlCustomPanel1.Controls)
                {
                    IAllowNavigateAway page = c as IAllowNavigateAway;
                    if (page != null && !page.AllowNavigateAway())
                    {
                        e.Cancel = true;
                        break;
                    }
                }
            }
            base.OnFormClosing(e);
        }

        #region IFormWithStatusBar Members

        public void StartProgressBar(string statusText)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(StartProgressBar), statusText);
                return;
            }
            lblStatus.Text = statusText;
            progressBar.Visible = true;
            Cursor = Cursors.WaitCursor;
        }

        public void EndProgressBar(EnumStatusBarStatusType.StatusType type, string statusText)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<EnumStatusBarStatusType.StatusType, string>(EndProgressBar), type, statusText);
                return;
            }
            lblStatus.Text = statusText;
            progressBar.Visible = false;
            Cursor = Cursors.Default;
        }

        public void ShowStatusbarText(string text)
        {
            EndProgressBar(EnumStatusBarStatusType.StatusType.Success, text);
        }

        public void ShowStatusbarText(EnumStatusBarStatusType.StatusType type, string text)
        {
            EndProgressBar(type, text);
        }

        #endregion

        private void InitializeComponent()
        {
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.statusStrip = new StatusStrip();
            this.lblStatus = new ToolStripStatusLabel();
            this.progressBar = new ToolStripProgressBar();
            this.lblUserName = new ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.Dock = DockStyle.Fill;
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new Padding(4);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lblStatus, this.progressBar, this.lblUserName });
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = true;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.Visible = false;
            // 
            // lblUserName
            // 
            this.lblUserName.Name = "lblUserName";
            // 
            // FmBasePopup
            // 
            this.ClientSize = new Size(900, 650);
            this.Controls.Add(this.ctrlCustomPanel1);
            this.Controls.Add(this.statusStrip);
            this.Name = "FmBasePopup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
