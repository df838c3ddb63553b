/*
 * Edits the shared ReportCustomization settings in a modal dialog whose footer text boxes and
 * check boxes are bound through a binding source. OnLoad points that source at the current
 * singleton; Save & Close commits the edits, saves a clone and makes the saved object the new
 * singleton, while Cancel drops the pending edit and closes.
 */
using System;
using System.Windows.Forms;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class DlgReportCustomization : Form
    {
        private ReportCustomization _ReportCustomization;
        private static DlgReportCustomization instance;

        public static DlgReportCustomization Instance
        {
            get
            {
                // A new dialog is built when none exists yet or the previous one was disposed.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new DlgReportCustomization();
                }
                return instance;
            }
        }
        public DlgReportCustomization()
        {
            InitializeComponent();
        }
        public void Show()
        {
            // The dialog always opens modally, so the caller waits until it closes.
            this.ShowDialog();
        }
        protected override void OnLoad(EventArgs e)
        {
            // Rebinding on each load means the dialog edits whichever settings object is current.
            _ReportCustomization = ReportCustomization.Instance;
            reportCustomizationBindingSource.DataSource = _ReportCustomization;
            base.OnLoad(e);
        }
        private void bttnCancel_Click(object sender, EventArgs e)
        {
            reportCustomizationBindingSource.CancelEdit();
            this.Close();
        }
        private void bttnOk_Click(object sender, EventArgs e)
        {
            // If the save fails, the dialog stays open and no usage action is queued.
            if (SaveReportCustomization() != BaseUserControl.SaveStatus.Successful)
                return;

            //USAGE TRACKER
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Reports, UsageTracker.Entity.Reports_Customize, UsageTracker.Action.Save);

            this.Close();
        }
        public BaseUserControl.SaveStatus SaveReportCustomization()
        {
            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;

            reportCustomizationBindingSource.RaiseListChangedEvents = false;
            // Pushes the pending control edits into _ReportCustomization before it is cloned.
            reportCustomizationBindingSource.EndEdit();
            try
            {
                ReportCustomization clone = _ReportCustomization.Clone();
                // A new record is saved with Save(), an existing one with Save(true).
                if (_ReportCustomization.IsNew)
                {
                    _ReportCustomization = clone.Save();
                }
                else
                {
                    _ReportCustomization = clone.Save(true);
                }

                //UPDATE THE SINGLETON
                ReportCustomization.Instance = _ReportCustomization;

                returnStatus = BaseUserControl.SaveStatus.Successful;
            }
            catch (Exception ex)
            {
                // The handler gets the unsaved object; the singleton is not replaced and Failed is
                // returned.
                StandardExceptionHandler.PublicInstance.HandleException(ex, _ReportCustomization);
                return returnStatus;
            }
            return returnStatus;
        }
    }
}
