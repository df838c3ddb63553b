/*
 * Runs a modal wizard that moves the application to a licensed or trial edition by purchase,
 * online or offline license activation, web-account activation, or by requesting and applying a
 * trial key. Each page is a user control swapped into the upper panel of a split container, while
 * the lower panel holds Previous, Next and Cancel. currentStep records the page on screen and
 * prevSteps holds the pages left behind: every GoTo method except GoToStart pushes the step being
 * left before setting currentStep, and GoToStart clears the history. Next dispatches on
 * currentStep to validation and to ActivationManager or WSProxy calls, whose outcome picks the
 * next GoTo, and Previous pops the history. The page controls are created in OnLoad, so navigation
 * works only once the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Wizard for trying to activate software from a trial version to a full version
    /// </summary>
    public class FmActivationWizard : FormWithFormClicked
    {
        /// <summary>
        /// Identifies each wizard page and drives the switches in MoveToNextStep and
        /// MoveToPrevStep. Start is explicitly 0, the enum's default, so currentStep reads Start
        /// even before OnLoad runs.
        /// </summary>
        private enum Step
        {
            Start = 0,
            Purchase,
            ActStart,
            ActMergeAcct,
            ActChooseLK,
            ActMethod,
            TrialSwitchEdition,
            TrialRequireEmail,
            TrialMethod,
            Finish
        }

        /// <summary>
        /// One page control per Step value, Finish using ctrlWizardFinished. All stay null until
        /// OnLoad creates them, so no GoTo method may run before the form loads.
        /// </summary>
        private CtrlActivationWizardStart ctrlWizardStart;
        private CtrlActivationWizardPurchase ctrlWizardPurchase;
        private CtrlActivationWizardActStart ctrlWizardActStart;
        private CtrlActivationWizardMergeAcct ctrlWizardActMergeAcct;
        private CtrlActivationWizardActChooseLK ctrlWizardActChooseLK;
        private CtrlActivationWizardActMethod ctrlWizardActMethod;
        private CtrlActivationWizardTrialSwitchEdition ctrlWizardTrialSwitchEdition;
        private CtrlActivationWizardTrialRequireEmail ctrlWizardTrialRequireEmail;
        private CtrlActivationWizardTrialMethod ctrlWizardTrialMethod;
        private CtrlActivationWizardFinished ctrlWizardFinished;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// History of pages left behind, most recent on top. After any GoTo other than GoToStart,
        /// the top is the page that was showing just before.
        /// </summary>
        private Stack<Step> prevSteps = new Stack<Step>();
        /// <summary>
        /// The page currently in the upper panel. MoveToNextStep dispatches on it, and each GoTo
        /// method pushes it onto prevSteps before replacing it.
        /// </summary>
        private Step currentStep;
        public FmActivationWizard()
            : base()
        {
            // Layout is suspended while the designer builds the controls, and ResumeLayout(false)
            // resumes it without forcing an immediate layout pass.
            this.SuspendLayout();
            InitializeComponent();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            this.SuspendLayout();

            base.OnLoad(e);
            // Pages are built at load time rather than in the constructor. Only one of them is
            // ever parented to the form at a time.
            ctrlWizardStart = new CtrlActivationWizardStart();
            ctrlWizardPurchase = new CtrlActivationWizardPurchase();
            ctrlWizardActStart = new CtrlActivationWizardActStart();
            ctrlWizardActMergeAcct = new CtrlActivationWizardMergeAcct();
            ctrlWizardActChooseLK = new CtrlActivationWizardActChooseLK();
            ctrlWizardActMethod = new CtrlActivationWizardActMethod();
            ctrlWizardTrialSwitchEdition = new CtrlActivationWizardTrialSwitchEdition();
            ctrlWizardTrialRequireEmail = new CtrlActivationWizardTrialRequireEmail();
            ctrlWizardTrialMethod = new CtrlActivationWizardTrialMethod();
            ctrlWizardFinished = new CtrlActivationWizardFinished();

            // Fill docking lets whichever page is added to Panel1 take the whole upper area.
            ctrlWizardStart.Dock = DockStyle.Fill;
            ctrlWizardPurchase.Dock = DockStyle.Fill;
            ctrlWizardActStart.Dock = DockStyle.Fill;
            ctrlWizardActMergeAcct.Dock = DockStyle.Fill;
            ctrlWizardActChooseLK.Dock = DockStyle.Fill;
            ctrlWizardActMethod.Dock = DockStyle.Fill;
            ctrlWizardTrialSwitchEdition.Dock = DockStyle.Fill;
            ctrlWizardTrialRequireEmail.Dock = DockStyle.Fill;
            ctrlWizardTrialMethod.Dock = DockStyle.Fill;
            ctrlWizardFinished.Dock = DockStyle.Fill;

            // Every page is passed to UILanguage.RegisterAndUpdateAll here, including those not
            // yet on screen, because later steps only add and remove pages from the panel.
            UILanguage.RegisterAndUpdateAll(this);
            UILanguage.RegisterAndUpdateAll(ctrlWizardStart);
            UILanguage.RegisterAndUpdateAll(ctrlWizardPurchase);
            UILanguage.RegisterAndUpdateAll(ctrlWizardActStart);
            UILanguage.RegisterAndUpdateAll(ctrlWizardActMergeAcct);
            UILanguage.RegisterAndUpdateAll(ctrlWizardActChooseLK);
            UILanguage.RegisterAndUpdateAll(ctrlWizardActMethod);
            UILanguage.RegisterAndUpdateAll(ctrlWizardTrialSwitchEdition);
            UILanguage.RegisterAndUpdateAll(ctrlWizardTrialRequireEmail);
            UILanguage.RegisterAndUpdateAll(ctrlWizardTrialMethod);
            UILanguage.RegisterAndUpdateAll(ctrlWizardFinished);

            // Shows the first page and empties the history before the form is displayed.
            GoToStart();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows this form on top
        /// </summary>
        public new void Show()
        {
            // Opens the wizard modally, owned by the root window. Because this method hides
            // Form.Show with new instead of overriding it, a call through a Form-typed reference
            // runs the plain Show. ShowDialog returns only after the wizard closes.
            base.ShowDialog(FmNewRootWindow.Instance);
            base.BringToFront();
        }

        #region Events and functions

        private void bttnNext_Click(object sender, EventArgs e)
        {
            MoveToNextStep();
        }

        private void bttnPrev_Click(object sender, EventArgs e)
        {
            MoveToPrevStep();
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            // Closes the wizard. The designer also gives this button DialogResult.Cancel, so a
            // modal caller sees Cancel.
            Close();
        }

        /// <summary>
        /// Pops the page to return to and calls its GoTo method, which pushes the page being left.
        /// The second Pop discards that entry so going back does not grow the history. Example:
        /// Start, then ActStart, then ActMethod leaves [Start, ActStart] with ActMethod current.
        /// Previous pops ActStart, GoToActStart pushes ActMethod, and the extra pop leaves [Start]
        /// with ActStart current. Stack.Pop throws InvalidOperationException on an empty stack, so
        /// this must only run when a previous page exists. Previous is hidden on the Start and
        /// Finish pages.
        /// </summary>
        public void MoveToPrevStep()
        {
            //disable the buttons
            bttnPrev.Enabled = false;
            // All three buttons are disabled during the switch so a second click cannot start
            // another transition.
            bttnNext.Enabled = false;
            bttnCancel.Enabled = false;

            switch (prevSteps.Pop())
            {
                case Step.Start:
                    GoToStart();
                    break;
                case Step.Purchase:
                    GoToPurchase();
                    break;
                case Step.ActStart:
                    GoToActStart();
                    break;
                case Step.ActMergeAcct:
                    GoToActMergeAcct();
                    break;
                case Step.ActChooseLK:
                    GoToActChooseLK();
                    break;
                case Step.ActMethod:
                    GoToActMethod();
                    break;
                case Step.TrialSwitchEdition:
                    GoToTrialSwitchEdition();
                    break;
                case Step.TrialRequireEmail:
                    GoToTrialRequireEmail();
                    break;
                case Step.TrialMethod:
                    GoToTrialMethod();
                    break;
                case Step.Finish:
                    break;
                default:
                    break;
            }

            // Returning to Start goes through GoToStart, which clears the history, so there is
            // nothing left to discard in that case.
            if (prevSteps.Count > 0)
            {
                prevSteps.Pop();
            }

            //enable the buttons
            bttnPrev.Enabled = true;
            bttnNext.Enabled = true;
            bttnCancel.Enabled = true;
        }

        /// <summary>
        /// Advances from the current page. The outcome of validation or of an activation call
        /// decides the next page, or keeps the current one. The wait cursor and Refresh come before
        /// any network work so the disabled buttons repaint first. The buttons are re-enabled at
        /// the end whether or not the page changed.
        /// </summary>
        public void MoveToNextStep()
        {
            //disable the buttons
            bttnPrev.Enabled = false;
            bttnNext.Enabled = false;
            bttnCancel.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            this.Refresh();

            switch (currentStep)
            {
                case Step.Start:
                    // Trial choice with no valid trial requests a key online. Trial choice with a
                    // valid trial goes straight to edition switching. Purchase shows the purchase
                    // page. Any other choice leads to activation.
                    if (ctrlWizardStart.ChoiceMade == CtrlActivationWizardStart.Choice.TrialKey && !ActivationManager.Instance.HasValidTrial)
                    {
                        // The first request sends no email. The service may answer
                        // RequireEmailAddress, which leads to the email page.
                        RequestTrialKey(null);
                    }
                    else if (ctrlWizardStart.ChoiceMade == CtrlActivationWizardStart.Choice.TrialKey && ActivationManager.Instance.HasValidTrial)
                    {
                        GoToTrialSwitchEdition();
                    }
                    else if (ctrlWizardStart.ChoiceMade == CtrlActivationWizardStart.Choice.Purchase)
                    {
                        GoToPurchase();
                        // Besides showing the purchase page, opens the purchase web address in a
                        // new focused tab of the root window.
                        FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.O_GoToWebURL, FmNewRootWindow.TabAction.NewTabFocused, UIConstants.WebsitePurchaseURL);
                    }
                    else
                    {
                        GoToActStart();
                    }
                    break;
                case Step.Purchase:
                    GoToActStart();
                    break;
                case Step.ActStart:
                    // Each path must reach HideWait. The early breaks call it themselves because
                    // break leaves the switch and skips the HideWait after this block.
                    ctrlWizardActStart.ShowWait();
                    {
                        // A page that reports no connection gets the offline activation page
                        // instead of any online attempt.
                        if (ctrlWizardActStart.IsConnected == true)
                        {
                            if (ctrlWizardActStart.CurrentActivationMethod == CtrlActivationWizardActStart.ActivationMethod.inFlowAccount)
                            {
                                // Failed validation leaves the user on this page with their input
                                // intact.
                                if (!ctrlWizardActStart.CheckinFlowAccountValid())
                                {
                                    ctrlWizardActStart.HideWait();
                                    break;
                                }
                                try
                                {
                                    // Credentials are stored before activating. A storage failure
                                    // is only logged, and activation is still attempted.
                                    ActivationManager.Instance.SaveinFlowAccountInRegistry(ctrlWizardActStart.GetinFlowAcctEmail(), ctrlWizardActStart.GetinFlowAcctPwd());
                                }
                                catch (Exception ex)
                                {
                                    log.Error("Error saving license key in registry", ex);
                                }
                                TryActivateWithinFlowAcct();
                            }
                            else
                            {
                                if (!ctrlWizardActStart.CheckLicenseKeyValid())
                                {
                                    ctrlWizardActStart.HideWait();
                                    break;
                                }
                                try
                                {
                                    // Unlike the account branch, a storage failure here is also
                                    // shown through the standard handler. Online activation is
                                    // still attempted afterwards.
                                    ActivationManager.Instance.SaveLicenseKeyInRegistry(ctrlWizardActStart.GetLicenseKey());
                                }
                                catch (Exception ex)
                                {
                                    log.Error("Error saving license key in registry", ex);
                                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                                }
                                TryActivateOnline();
                            }
                        }
                        else
                        {
                            GoToActMethod();
                        }
                    }
                    ctrlWizardActStart.HideWait();
                    break;
                case Step.ActMergeAcct:
                    // The merge page advances to key selection only when CheckSkipMerge returns
                    // true or the control is null. Otherwise Next leaves the user on the merge
                    // page.
                    if (ctrlWizardActMergeAcct == null || ctrlWizardActMergeAcct.CheckSkipMerge())
                        GoToActChooseLK();

                    break;
                case Step.ActChooseLK:
                    ctrlWizardActChooseLK.ShowWait();
                    {
                        try
                        {
                            // The chosen key is stored and then activated online. A storage
                            // failure is logged only.
                            ActivationManager.Instance.SaveLicenseKeyInRegistry(ctrlWizardActChooseLK.GetLicenseKey());
                        }
                        catch (Exception ex)
                        {
                            log.Error("Error saving license key in registry", ex);
                        }
                        TryActivateOnline();
                    }
                    ctrlWizardActChooseLK.HideWait();
                    break;
                case Step.ActMethod:
                    // Offline activation uses the key typed on the method page.
                    TryActivateOffline();
                    break;
                case Step.TrialSwitchEdition:
                    SwitchTrialEdition();
                    break;
                case Step.TrialRequireEmail:
                    // true reads the trial key from the email page, false from the offline trial
                    // page, the two places a trial key can be typed.
                    TryActivateTrialOffline(true);
                    break;
                case Step.TrialMethod:
                    TryActivateTrialOffline(false);
                    break;
                case Step.Finish:
                    // On the Finish page, Next is labelled Finish and closes the wizard.
                    Close();
                    break;
                default:
                    break;
            }

            //enable the buttons
            bttnPrev.Enabled = true;
            bttnNext.Enabled = true;
            bttnCancel.Enabled = true;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stores the typed trial key through SetTrialKey, then lets HasValidTrial decide. A valid
        /// trial leads to edition switching, and an invalid one shows an error and stays on the
        /// page. Exceptions are logged and passed to the standard handler without changing the
        /// page.
        /// </summary>
        private void TryActivateTrialOffline(bool useRequireEmail)
        {
            try
            {
                if (useRequireEmail)
                    ActivationManager.Instance.SetTrialKey(ctrlWizardTrialRequireEmail.ctrlTrialKey.Text);
                else
                    ActivationManager.Instance.SetTrialKey(ctrlWizardTrialMethod.ctrlTrialKey.Text);

                if (ActivationManager.Instance.HasValidTrial)
                {
                    GoToTrialSwitchEdition();
                }
                else
                {
                    DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Trial key is invalid.");
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        /// <summary>
        /// Sets the trial target edition, reloads the edition from the registry and refreshes
        /// edition-dependent UI, in that order. The finish message then reads
        /// CurrentSession.EditionCurrent, so it reports the edition in effect after these calls.
        /// </summary>
        private void SwitchTrialEdition()
        {
            ActivationManager.Instance.TrialTargetEdition = ctrlWizardTrialSwitchEdition.TrialToSwitchTo;
            ActivationManager.Instance.SetSoftwareEditionFromRegistry();
            EditionControlsManager.Instance.RefreshAllUIFromEditionAndSecurity();

            GoToFinished(UILanguage.GetUpdatedResource("Trial Edition Set!"),
                            LanguageHelper.GetMessage("Your copy of inFlow Inventory has been set to {0} trial version.", EnumEdition.GetDisplayText(CurrentSession.EditionCurrent)));
        }

        /// <summary>
        /// Asks the web service for a trial key tied to the short hardware key and the optional
        /// email, which is null on the first attempt. If the service is unreachable, shows an error
        /// and falls back to the offline trial page. The result code picks the next page. Success
        /// with a key that still fails HasValidTrial, and any code not listed, leave the page
        /// unchanged.
        /// </summary>
        internal void RequestTrialKey(string email)
        {
            try
            {
                if (!WSProxy.TestWSOnline())
                {
                    DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Tried requesting a trial key online but failed.  Please try again, or use the offline request method.");
                    GoToTrialMethod();
                    return;
                }

                string trialKey = null;
                // trialKey is filled through the out parameter. It is used only in the success
                // case.
                V2RequestTrialKeyCode foo = WSProxy.V2RequestTrialKey(ActivationManager.Instance.HWInfo.GetShortHardwareKey(), email, out trialKey);
                switch (foo)
                {
                    case V2RequestTrialKeyCode.RequestTrialKey_Success:
                        ActivationManager.Instance.SetTrialKey(trialKey);
                        if (ActivationManager.Instance.HasValidTrial)
                        {
                            GoToTrialSwitchEdition();
                        }
                        break;
                    // The key later typed on this page is applied by
                    // TryActivateTrialOffline(true).
                    case V2RequestTrialKeyCode.RequireEmailAddress:
                        GoToTrialRequireEmail();
                        break;
                    case V2RequestTrialKeyCode.RequestTrialKey_AlreadyRequested:
                        // Ends at the Finish page with an explanation instead of a trial key.
                        GoToFinished(UILanguage.GetUpdatedResource("Repeat-trial request pending..."),
                                     UILanguage.GetUpdatedResource("We're currently looking at your repeat trial request; we'll email you in a few days.  In the meantime, please use the Free Edition of inFlow Inventory or purchase a license."));
                        break;
                    case V2RequestTrialKeyCode.RequestTrialKey_RequestRejected:
                        GoToFinished(UILanguage.GetUpdatedResource("Sorry, your trial request has been rejected"),
                                     UILanguage.GetUpdatedResource("Unfortunately, your request for a trial has been denied.  It may be because you have already had a previous trial.  To purchase an upgrade, please visit our website at www.inflowinventory.com"));
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Warn("Cannot request trial license key.", ex);
                DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "An error occured while trying to request a trial license key.");

                // After an exception, the service is tested again. Only if it is now unreachable
                // does the user move to the offline trial page. Otherwise they stay where they
                // were.
                if (!WSProxy.TestWSOnline())
                {
                    GoToTrialMethod();
                    return;
                }
            }
        }

        /// <summary>
        /// Activates with the key from the offline method page, refreshes edition-dependent UI,
        /// then shows the Finish page naming the licensed edition. On failure the page does not
        /// change. A LicenseException first goes through HandleLicenseConflict, then every
        /// exception reaches the standard handler.
        /// </summary>
        public void TryActivateOffline()
        {
            try
            {
                ActivationManager.Instance.ActivateOffline(ctrlWizardActMethod.GetActivationKey());
                EditionControlsManager.Instance.RefreshAllUIFromEditionAndSecurity();

                GoToFinished(UILanguage.GetUpdatedResource("Software Activation Success!"),
                             LanguageHelper.GetMessage("Your copy of inFlow Inventory has been successfully upgraded to the {0} Edition and is ready to be used.  Enjoy!",
                                                       EnumEdition.GetDisplayText(CurrentSession.EditionLicensed), null));
            }
            catch (Exception ex)
            {
                log.Error((ex));
                if (ex is LicenseException)
                    HandleLicenseConflict();

                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }
        /// <summary>
        /// Same flow as TryActivateOffline, but activation goes through V2TryActivateOnline(null),
        /// using whatever key was stored beforehand in the registry.
        /// </summary>
        public void TryActivateOnline()
        {
            try
            {
                ActivationManager.Instance.V2TryActivateOnline(null);
                EditionControlsManager.Instance.RefreshAllUIFromEditionAndSecurity();

                GoToFinished(UILanguage.GetUpdatedResource("Software Activation Success!"),
                                LanguageHelper.GetMessage("Your copy of inFlow Inventory has been successfully upgraded to the {0} Edition and is ready to be used.  Enjoy!",
                                                          EnumEdition.GetDisplayText(CurrentSession.EditionLicensed), null));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                if (ex is LicenseException)
                    HandleLicenseConflict();

                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        /// <summary>
        /// Refreshes edition-dependent UI, tells the user the license is already in use, then calls
        /// FmNewRootWindow.ExitApplication(false).
        /// </summary>
        private void HandleLicenseConflict()
        {
            EditionControlsManager.Instance.RefreshAllUIFromEditionAndSecurity();
            DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Successfully activated, but this license is already in use.  inFlow will now shut down.");
            FmNewRootWindow.ExitApplication(false);
        }
        /// <summary>
        /// Activates through the stored web account. Its result code chooses between the account
        /// merge page and the license key list. Exceptions are logged and sent to the standard
        /// handler, leaving the page unchanged.
        /// </summary>
        public void TryActivateWithinFlowAcct()
        {
            try
            {
                var result = ActivationManager.Instance.ActivateWithWebAccount();
                // NoActivationsAllowed shows an error and keeps the user on this page. Codes not
                // listed do nothing.
                switch (result)
                {
                    case ActivationManager.WebAccountResultCode.CanMergeAccts:
                        GoToActMergeAcct();
                        break;
                    case ActivationManager.WebAccountResultCode.ChooseLicenseKey:
                        GoToActChooseLK();
                        break;
                    case ActivationManager.WebAccountResultCode.NoActivationsAllowed:
                        DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Your inFlow Web Account is inactive or has no valid licenses associated with it.");
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }


        #region Moving around the form

        /// <summary>
        /// The only GoTo that does not push. Clearing the history makes Start the root, and
        /// Previous is hidden here because popping an empty stack would throw.
        /// </summary>
        private void GoToStart()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardStart);

            this.bttnPrev.Visible = false;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Clear();

            currentStep = Step.Start;
        }
        /// <summary>
        /// Each GoTo below follows the same pattern: prepare the page, swap it into Panel1, set
        /// button visibility and the Next caption, push the page being left, then set currentStep.
        /// </summary>
        private void GoToPurchase()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardPurchase);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.Purchase;
        }
        private void GoToActStart()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardActStart);
            // Clears any wait indicator left from an earlier attempt when this page is shown
            // again.
            ctrlWizardActStart.HideWait();

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.ActStart;
        }
        private void GoToActChooseLK()
        {
            // The key list is refreshed before the page is displayed, so each visit shows the
            // current list.
            ctrlWizardActChooseLK.ShowLicenseKeyList();

            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardActChooseLK);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.ActChooseLK;
        }
        private void GoToActMergeAcct()
        {
            // The accounts to merge are refreshed before the page is shown, on every visit.
            ctrlWizardActMergeAcct.RefreshToMergeAccts();

            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardActMergeAcct);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.ActMergeAcct;
        }
        private void GoToActMethod()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardActMethod);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.ActMethod;
        }
        private void GoToTrialSwitchEdition()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardTrialSwitchEdition);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.TrialSwitchEdition;
        }
        private void GoToTrialRequireEmail()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardTrialRequireEmail);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.TrialRequireEmail;
        }
        private void GoToTrialMethod()
        {
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardTrialMethod);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Next >");

            prevSteps.Push(currentStep);
            currentStep = Step.TrialMethod;
        }
        /// <summary>
        /// Title and message are set before the page is added. Previous and Cancel are hidden, and
        /// Next is moved into Cancel's position and relabelled Finish. Pressing it then hits the
        /// Finish case in MoveToNextStep, which closes the form.
        /// </summary>
        private void GoToFinished(string title, string msg)
        {
            ctrlWizardFinished.Title = title;
            ctrlWizardFinished.Message = msg;

            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(ctrlWizardFinished);

            this.bttnPrev.Visible = false;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = false;
            this.bttnNext.Location = this.bttnCancel.Location;

            this.bttnNext.Text = UILanguage.GetUpdatedResource("Finish");

            prevSteps.Push(currentStep);
            currentStep = Step.Finish;
        }
        #endregion

        #endregion

        #region Designer code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components, then lets the base form dispose its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A custom panel fills the form, holding a horizontal split container whose bottom panel
        /// is fixed and carries the three buttons anchored bottom-right. Height 646 minus
        /// SplitterDistance 610 minus splitter width 1 leaves 35 for the bottom panel, matching
        /// Panel2MinSize. Equal minimum and maximum sizes fix the window at 674 by 682.
        /// AcceptButton makes Enter press Next.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmActivationWizard));
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.bttnPrev = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnNext = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(668, 654);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bttnPrev);
            this.splitContainer1.Panel2.Controls.Add(this.bttnNext);
            this.splitContainer1.Panel2.Controls.Add(this.bttnCancel);
            this.splitContainer1.Panel2MinSize = 35;
            this.splitContainer1.Size = new System.Drawing.Size(660, 646);
            this.splitContainer1.SplitterDistance = 610;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // bttnPrev
            // 
            this.bttnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnPrev.AutoEllipsis = true;
            this.bttnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnPrev.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnPrev.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.bttnPrev.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnPrev.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnPrev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrev.Location = new System.Drawing.Point(423, 6);
            this.bttnPrev.Name = "bttnPrev";
            this.bttnPrev.OverriddenSize = null;
            this.bttnPrev.Size = new System.Drawing.Size(75, 21);
            this.bttnPrev.TabIndex = 0;
            this.bttnPrev.Text = "< &Previous";
            this.bttnPrev.UseVisualStyleBackColor = true;
            this.bttnPrev.Visible = false;
            this.bttnPrev.Click += new System.EventHandler(this.bttnPrev_Click);
            // 
            // bttnNext
            // 
            this.bttnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnNext.AutoEllipsis = true;
            this.bttnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnNext.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnNext.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.bttnNext.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnNext.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnNext.Location = new System.Drawing.Point(504, 6);
            this.bttnNext.Name = "bttnNext";
            this.bttnNext.OverriddenSize = null;
            this.bttnNext.Size = new System.Drawing.Size(75, 21);
            this.bttnNext.TabIndex = 1;
            this.bttnNext.Text = "&Next >";
            this.bttnNext.UseVisualStyleBackColor = true;
            this.bttnNext.Click += new System.EventHandler(this.bttnNext_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancel.AutoEllipsis = true;
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCancel.Location = new System.Drawing.Point(585, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = null;
            this.bttnCancel.Size = new System.Drawing.Size(75, 21);
            this.bttnCancel.TabIndex = 2;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // FmActivationWizard
            // 
            this.AcceptButton = this.bttnNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(668, 654);
            this.Controls.Add(this.ctrlCustomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(674, 682);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(674, 682);
            this.Name = "FmActivationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow - Upgrade Software";
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        /// <summary>
        /// The three navigation buttons are public fields, so code outside the form can reach them
        /// directly.
        /// </summary>
        public Renrenex.Rapid.Base.CtrlStyledButton bttnPrev;
        public Renrenex.Rapid.Base.CtrlStyledButton bttnNext;
        public Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
        #endregion
    }
}
