/*
 * A dropdown host whose dropdown part is a top-list options subform. The subform is created lazily
 * and linked back to this host. The constructor attaches it to the base host only at run time.
 * Param reads and writes pass through the subform. Dispose releases the subform before the
 * designer components and the base control.
 */
using System.Reflection;

using System.Windows.Forms;

using log4net;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlDropdownHostDashboardTopOptions : CtrlDropdownHost
    {
        CtrlDropdownSubformDashboardTopOptions mySubform;

        public CtrlDropdownHostDashboardTopOptions()
            : base()
        {
            InitializeComponent();
            base.ShowDropdownOnEntry = true;
            base.KeepFocusOnTextbox = false;
            // At design time no subform is created or attached.
            if (!BaseUserControl.DesignMode)
            {
                base.Subform = MySubform;
            }
        }


        private void DisposeCleanup()
        {
            if (mySubform != null) { mySubform.Dispose(); mySubform = null; }
        }


        /// <summary>
        /// Does nothing if the subform was never created, whereas Param creates it on first use.
        /// </summary>
        public void RefreshTypeEnumDisplay()
        {
            if (mySubform != null)
            {
                mySubform.RefreshTypeEnumDisplay();
            }
        }

        CtrlDropdownSubformDashboardTopOptions MySubform
        {
            get
            {
                // The first access creates the subform and calls SetHost(this), so the subform can
                // reach its host.
                if (mySubform == null) { mySubform = new CtrlDropdownSubformDashboardTopOptions(); mySubform.SetHost(this); }
                return mySubform;
            }
        }

        public DashboardTopParam Param
        {
            get { return MySubform.Param; }
            set { MySubform.Param = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // Runs before the disposing check, so the subform is released whichever flag is
            // passed.
            DisposeCleanup();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
