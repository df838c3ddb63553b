/*
 * Base sidebar control for report forms, holding a Crystal Reports ReportDocument together with
 * the report parameters (param) and report info (info) that fill it. ConfigureCrystalReport loads
 * the generic .rpt template, and RefreshDataInReport then has info populate that document from
 * param. Subclasses supply RebindParam, PushDataParamToUi, PushDataUiToParam and
 * RefreshReportColumns; the base versions throw. InitAutoSavedReport looks up the current user's
 * auto-saved settings for this report type and rebinds them. RegisterUIComponents and
 * AdjustUILayout collapse hidden option rows and shrink a splitter to match, and AllowNavigateAway
 * refuses navigation while IsGeneratingReport is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Renrenex.Rapid.Module;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
    public class CtrlReportSidebarBase : BaseUserControl, IAllowNavigateAway
    {
        /// <summary>
        /// Static and protected, so every subclass shares one logger, named after this base type
        /// because the static initializer's declaring type is CtrlReportSidebarBase.
        /// </summary>
        protected static readonly ILog baselog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This member should be set by FmReportBase OnLoad in order to let this class link with the rest of the report form's controls
        /// </summary>
        private CtrlReportBase _ParentReportBase;
        /// <summary>
        /// ClearOldReport reads this to detach the document from the viewer, and it skips that step
        /// while this is still null.
        /// </summary>
        public CtrlReportBase ParentReportBase
        {
            get { return _ParentReportBase; }
            set { _ParentReportBase = value; }
        }


        /// <summary>
        /// Owned by this control: ConfigureCrystalReport replaces it, and ClearOldReport (also run
        /// from Dispose) closes and disposes it.
        /// </summary>
        protected ReportDocument report;
        
        /// <summary>
        /// RefreshDataInReport needs both param and info to be set, and InitAutoSavedReport reads
        /// info.ReportType.
        /// </summary>
        protected IReportParam param;
        protected IReportInfo info;

        /// <summary>
        /// This will be set to true when this control has finished its initialisation and is about to 
        /// generate the report.  This flag will then be used to exhibit different behaviour in the controls
        /// to improve performance.
        /// </summary>
        protected bool IsGeneratingReport;

        #region Constructors and destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearOldReport();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Works on an empty state too: with no report, only the viewer's ReportDoc is cleared, so
        /// the viewer stops referring to a document this control has disposed.
        /// </summary>
        protected void ClearOldReport()
        {
            if (report != null)
            {
                report.Close();
                report.Dispose();
            }
            report = null;
            if (ParentReportBase != null && ParentReportBase.ReportViewer != null)
            {
                ParentReportBase.ReportViewer.ReportDoc = null;
            }
        }

        #endregion

        #region Public Interface
        /// <summary>
        /// Any previous document is disposed before the new one is created. The path is built by
        /// plain concatenation, so InstalledDirectory must end with a path separator.
        /// </summary>
        public void ConfigureCrystalReport()
        {
            if (report != null)
            {
                report.Dispose();
            }
            report = new ReportDocument();
            string reportPath = InFlowConstants.InstalledDirectory + "Reports\\GenericReport.rpt";
            try
            {
                report.Load(reportPath);
            }
            catch (Exception ex)
            {
                // On a load failure, the error is logged and shown in a popup that links to
                // troubleshooting help. It is then rethrown to the caller, and report is left
                // holding the new document that did not load.
                baselog.Error(ex.Message, ex);
                DlgPopupDialogWithLink.ShowDialog(base.ParentForm, PopupDialogType.Error, "&OK", "", "", "Error loading report.", false, "View troubleshooting suggestions (online)"
                    , delegate(object sender, EventArgs e)
                    {
                        // Failures to start the browser are ignored, so clicking the link never
                        // raises an error from the dialog.
                        try
                        { 
                            System.Diagnostics.Process.Start(UIConstants.PrintTroubleshootingURL);
                        }
                        catch (Exception)
                        { }
                        return;
                    }
                    
                    
                    );
                throw ex;

            }
        }

        /// <summary>
        /// Call this after ConfigureCrystalReport and after param has been bound; the info object
        /// does all of the work.
        /// </summary>
        public void RefreshDataInReport()
        {
            info.PrepareReport(param, report);
        }

        /// <summary>
        /// These hooks throw NotSupportedException here, so any subclass reached through them must
        /// override them. InitAutoSavedReport calls RebindParam, passing null when no auto-saved
        /// settings exist.
        /// </summary>
        public virtual void RebindParam(IReportParam param)
        {
            throw new NotSupportedException();
        }

        public virtual void PushDataParamToUi()
        {
            throw new NotSupportedException();
        }

        public virtual void PushDataUiToParam()
        {
            throw new NotSupportedException();
        }

        public virtual void RefreshReportColumns()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetControlBorderColour(this);
            UILanguage.RegisterAndUpdateAll(this);
        }

        /// <summary>
        /// Depth-first recursion over the whole child tree: only controls that implement
        /// IControlWithBorder are recoloured, but every child is visited.
        /// </summary>
        private void SetControlBorderColour(Control c)
        {
            if (c is IControlWithBorder)
            {
                ((IControlWithBorder)c).BorderColor = System.Drawing.Color.Silver;
            }
            foreach (Control item in c.Controls)
            {
                SetControlBorderColour(item);
            }
        }

        #endregion

        #region IAllowNavigateAway Members

        public bool AllowNavigateAway()
        {
            return IsGeneratingReport == false;
        }

        #endregion

        #region IAdjustableUIControlInterface

        /// <summary>
        /// Each array is one option row: index 0 holds its label and index 1 its checkbox.
        /// </summary>
        private List<Control[]> showHideOptions;
        private SplitContainer adjustSplitPanel;
        private int origSplitDistance;
        private List<int> showHideLabelOrigY;
        private List<int> showHideCheckboxOrigY;
        /// <summary>
        /// Must run before AdjustUILayout. It records the splitter distance and each row's label
        /// and checkbox Y positions, stored by the same index as showHideOptions.
        /// </summary>
        public void RegisterUIComponents(SplitContainer adjustSplitPanel, List<Control[]> showHideOptions)
        {
            this.adjustSplitPanel = adjustSplitPanel;
            this.showHideOptions = showHideOptions;
            this.origSplitDistance = adjustSplitPanel.SplitterDistance;
            this.showHideLabelOrigY = new List<int>();
            this.showHideCheckboxOrigY = new List<int>();
            foreach (Control[] ctrls in showHideOptions)
            {
                showHideLabelOrigY.Add(ctrls[0].Location.Y);
                showHideCheckboxOrigY.Add(ctrls[1].Location.Y);
            }
        }

        /// <summary>
        /// A zero or negative recorded splitter distance is treated the same as not registered.
        /// </summary>
        public void AdjustUILayout()
        {
            if (showHideOptions == null || adjustSplitPanel == null || origSplitDistance <= 0)
            {
                baselog.Error("Haven't registered UI components yet.");
                return;
            }

            // Restoring the recorded layout first makes repeated calls give the same result
            // instead of compounding the shifts.
            adjustSplitPanel.SplitterDistance = origSplitDistance;
            int s = 0;
            for (s = 0; s < showHideOptions.Count; s++)
            {
                UIHelper.MoveControlY(showHideOptions[s][0], showHideLabelOrigY[s]);
                UIHelper.MoveControlY(showHideOptions[s][1], showHideCheckboxOrigY[s]);
            }

            // Walks the rows top-down. Each row moves up by the gaps of all hidden rows above it.
            // A hidden row's gap is the distance to the next row's label, or its own height if it
            // is the last row. Example: labels at Y 10, 30 and 50 with the middle one hidden give
            // a gap of 20, so the last row moves from 50 to 30 and the splitter shrinks by 20.
            int shiftup = 0;
            
            for (int y = 0; y < showHideOptions.Count; y++)
            {
                Control lbl = showHideOptions[y][0];
                Control chk = showHideOptions[y][1];

              
                int extraShift = 0;
                if (!lbl.Visible)
                {
                    if (y == showHideOptions.Count - 1)
                    {
                        extraShift = lbl.Height;
                    }
                    else
                    {
                        // Both positions are read before either row is moved in this loop, so the
                        // gap is measured on the restored layout.
                        Point p = showHideOptions[y + 1][0].Location;
                        extraShift = p.Y - lbl.Location.Y;
                    }
                }

                UIHelper.MoveControlY(lbl, lbl.Location.Y - shiftup);
                UIHelper.MoveControlY(chk, chk.Location.Y - shiftup);

                shiftup = shiftup + extraShift;

                
            }

            adjustSplitPanel.SplitterDistance = origSplitDistance - shiftup;
        }

        #endregion

        #region Initialize AutoSaved Report
        private bool _InitializedAutoSavedReport;
        /// <summary>
        /// For resetting when this form regains focus.
        /// </summary>
        public bool InitializedAutoSavedReport
        {
            get { return _InitializedAutoSavedReport; }
            set { _InitializedAutoSavedReport = value; }
        }

        /// <summary>
        /// When initialization has already run, it repeats only if the current param exists and is
        /// not the auto-save one. The lookup goes through a stored procedure keyed by the user and
        /// the report type name. With no saved id, RebindParam(null) runs. Every exception,
        /// including the one for missing settings, is logged and swallowed, and
        /// InitializedAutoSavedReport then stays unchanged.
        /// </summary>
        public void InitAutoSavedReport()
        {
            if (_InitializedAutoSavedReport)
            {
                if (param == null || param.IsAutoSave)
                {
                    return;
                }
            }

            try
            {
                CmdGetAutoSavedReportSettings cmd = CmdGetAutoSavedReportSettings.GetFromStoredProcedure(
                    CurrentSession.LoggedInUserId, EnumDisplay.GetEnumDisplay(EnumReports.List, info.ReportType).Name);

                int? savedReportSettingsId = cmd.SavedReportSettingsId;
                if (!savedReportSettingsId.HasValue)
                {
                    RebindParam(null);
                    return;
                }


                //Apply latest settings
                SavedReportSettings settings = SavedReportSettings.GetSavedReportSettings(savedReportSettingsId.Value);
                if (settings == null)
                    throw new OperationException("Autosaved Report Settings are Invalid", "The auto-saved report settings are invalid");
                // This local hides the param field; the field changes only if RebindParam sets it.
                IReportParam param = ReportParamList.GetReportParam(settings);
                
                param.UpdateDataAfterLoading();
                RebindParam(param);

                InitializedAutoSavedReport = true;
                
            }
            catch (Exception ex)
            {
                baselog.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Requires param to be set. The auto-save parameters give the "Add to My Reports" text,
        /// and any other parameters give "Update My Report", each looked up as a language resource.
        /// </summary>
        protected string GetSaveButtonText()
        {
            if (param.IsAutoSave)
                return LanguageHelper.GetResource("Add to My Reports");
            else
                return LanguageHelper.GetResource("Update My Report");
        }

        #region Unused?

        private static System.EventHandler dw;

        #endregion


    }
}
