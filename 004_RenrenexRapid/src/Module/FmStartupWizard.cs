/*
 * Runs a first-run setup wizard as a dialog. It edits clones of the company, company preferences,
 * personal preferences and registration objects, and it writes them back only when Finish is
 * pressed. Next and Previous go through MoveToNextStep and MoveToPrevStep, which copy the current
 * page's value into the clones and then call a GoTo method. That method swaps the page shown in
 * the upper panel and sets currentStep. Leaving the company page with Next starts a background web
 * request for localized tax settings. When its result arrives, it preselects the tax page and
 * decides whether the local order tax page appears before Finish. Cancel only closes the form, so
 * the clones are dropped and the shared instances keep their values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using System.Net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// The form owns the seven page controls and the editable clones for its whole lifetime; the
    /// same page instances are removed from and re-added to the panel as the user moves.
    /// </summary>
    public class FmStartupWizard : FormWithFormClicked
    {
        /// <summary>
        /// Starts on Step.Start through the field initializer; layout is suspended while the
        /// designer code builds the controls.
        /// </summary>
        public FmStartupWizard() : base() {
            
            this.SuspendLayout();

            InitializeComponent();

            this.ResumeLayout(false);
        }
        /// <summary>
        /// With initWithCompany true, OnLoad opens straight on the company page. Previous from
        /// there still leads to the Start page.
        /// </summary>
        public FmStartupWizard(bool initWithCompany)
            : base()
        {

            this.SuspendLayout();

            InitializeComponent();
            if (initWithCompany)
            {
                currentStep = Step.Company;
            }

            this.ResumeLayout(false);
        }
        

        /// <summary>
        /// Clones are taken here, at load time, so the wizard edits copies of whatever the shared
        /// instances hold when it opens. The company page is bound to the _Company clone, not to
        /// Company.Instance.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this.SuspendLayout();
            base.OnLoad(e);

            // Make clean clean copies of the objects for editing !

            _Company = Company.Instance.Clone();
            _CompanyPreferences = CompanyPreferences.Instance.Clone();
            _PersonalPreferences = PersonalPreferences.Instance.Clone();

            _inFlowRegistration = inFlowRegistration.Instance.Clone();

            ctrlWizardStart = new CtrlStartupWizardStart();
            ctrlWizardCompany = new CtrlStartupWizardCompany();
            ctrlWizardProductDescription = new CtrlStartupWizardShowProductDescription();
            ctrlWizardSublocation = new CtrlStartupWizardShowSublocation();
            ctrlWizardChargeTaxes = new CtrlStartupWizardChargeTaxes();
            ctrlWizardLocalOrderTaxes = new CtrlStartupWizardLocalOrderTaxes();
            ctrlWizardFinished = new CtrlStartupWizardFinished();
            ctrlWizardStart.Dock = DockStyle.Fill;
            ctrlWizardCompany.Dock = DockStyle.Fill;
            ctrlWizardProductDescription.Dock = DockStyle.Fill;
            ctrlWizardSublocation.Dock = DockStyle.Fill;
            ctrlWizardChargeTaxes.Dock = DockStyle.Fill;
            ctrlWizardLocalOrderTaxes.Dock = DockStyle.Fill;
            ctrlWizardFinished.Dock = DockStyle.Fill;
            ctrlWizardCompany.CompanyToBind = _Company;
            ctrlWizardFinished.inFlowRegistrationToBind = _inFlowRegistration;
            // Each page starts from what is set now, so clicking through keeps the settings.
            ctrlWizardProductDescription.ShowProductDescription = _CompanyPreferences.ShowDescription;
            ctrlWizardSublocation.ShowSublocation = _CompanyPreferences.ShowSublocation;
            // Maps two booleans to one choice. ChargeTaxes false gives NoTax whatever
            // ShowSecondaryTax holds; true with ShowSecondaryTax true gives TwoTax; true with
            // false gives OneTax. MoveToNextStep turns the choice back into the two booleans.
            ctrlWizardChargeTaxes.ChargeTaxes = !_CompanyPreferences.ChargeTaxes ? CtrlStartupWizardChargeTaxes.Taxes.NoTax
                : _CompanyPreferences.ShowSecondaryTax ? CtrlStartupWizardChargeTaxes.Taxes.TwoTax : CtrlStartupWizardChargeTaxes.Taxes.OneTax;
            ctrlWizardFinished.AllowUsageStats = _PersonalPreferences.AllowUsageTracking;

            #region Handle Gui language

            // Each page is registered with UILanguage so its texts are translated before it is
            // first shown.
            UILanguage.RegisterAndUpdateAll(this);
            UILanguage.RegisterAndUpdateAll(ctrlWizardStart);
            UILanguage.RegisterAndUpdateAll(ctrlWizardCompany);
            UILanguage.RegisterAndUpdateAll(ctrlWizardProductDescription);
            UILanguage.RegisterAndUpdateAll(ctrlWizardSublocation);
            UILanguage.RegisterAndUpdateAll(ctrlWizardChargeTaxes);
            UILanguage.RegisterAndUpdateAll(ctrlWizardLocalOrderTaxes);
            UILanguage.RegisterAndUpdateAll(ctrlWizardFinished);

            #endregion

            #region Create screens, the data binding
            
            // currentStep can only be Company here if the bool constructor set it.
            if (currentStep == Step.Company)
            {
                GoToCompany();
            }
            else
            {
                GoToStart();
            }

            #endregion

            this.ResumeLayout(false);
        }
        
        // MEMORY LEAK - All UserrControls in splitContainer1.Panel1 are UILanguage bound
        // must call UILanguage.UnregisterAll() on them when calling splitContainer1.Panel1.Controls.Clear()


        enum Step { Start, Company, ProductDescription, Sublocation, ChargeTaxes, LocalOrderTaxes, Finish }


        private CtrlStartupWizardStart ctrlWizardStart;
        private CtrlStartupWizardCompany ctrlWizardCompany;
        private CtrlStartupWizardShowProductDescription ctrlWizardProductDescription;
        private CtrlStartupWizardShowSublocation ctrlWizardSublocation;
        private CtrlStartupWizardChargeTaxes ctrlWizardChargeTaxes;
        private CtrlStartupWizardLocalOrderTaxes ctrlWizardLocalOrderTaxes;
        private CtrlStartupWizardFinished ctrlWizardFinished;

        /// <summary>
        /// Each GoTo method sets this as its last statement, and both MoveTo methods switch on it,
        /// so it always names the page currently in the panel.
        /// </summary>
        private Step currentStep = Step.Start;

        /// <summary>
        /// Stays null until the worker completes, and is also null when the web call failed. Every
        /// reader checks for null first, except GoToLocalOrderTax, which is reached only after such
        /// a check.
        /// </summary>
        private LocalWebServices.LocalizedTax localizedTax;
        /// <summary>
        /// A new worker is created each time the company page is left with Next. Leaving it twice
        /// starts two requests, and each completion writes localizedTax in turn.
        /// </summary>
        private BackgroundWorker worker;

        #region Button event handling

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
            Close();
        }

        #endregion

        #region Step - related functions

        /// <summary>
        /// All three buttons are disabled while the switch runs and re-enabled afterwards. The GoTo
        /// methods change only Visible, so a button hidden by the new page stays hidden.
        /// </summary>
        private void MoveToPrevStep()
        {
            bttnPrev.Enabled = false;
            bttnNext.Enabled = false;
            bttnCancel.Enabled = false;

            // Going back still stores the value of the page being left, so a choice survives a
            // Previous then Next round trip.
            switch (this.currentStep)
            {
                // Nothing to do on Start; the Previous button is hidden on that page.
                case Step.Start:
                    break;
                case Step.Company:
                    // Save the data
                    _CompanyPreferences.CurrencyId = ctrlWizardCompany.CurrencyId;
                    GoToStart();
                    break;
                case Step.ProductDescription:
                    // Save the data
                    _CompanyPreferences.ShowDescription = ctrlWizardProductDescription.ShowProductDescription;
                    GoToCompany();
                    break;
                case Step.Sublocation:
                    // Save the data
                    _CompanyPreferences.ShowSublocation = ctrlWizardSublocation.ShowSublocation;
                    GoToProductDescription();
                    break;
                case Step.ChargeTaxes:
                    // Save the data
                    switch (ctrlWizardChargeTaxes.ChargeTaxes)
                    {
                        case CtrlStartupWizardChargeTaxes.Taxes.NoTax:
                            _CompanyPreferences.ChargeTaxes = false;
                            _CompanyPreferences.ShowSecondaryTax = false;
                            break;
                        case CtrlStartupWizardChargeTaxes.Taxes.OneTax:
                            _CompanyPreferences.ChargeTaxes = false;
                            _CompanyPreferences.ShowSecondaryTax = false;
                            break;
                        case CtrlStartupWizardChargeTaxes.Taxes.TwoTax:
                            _CompanyPreferences.ChargeTaxes = false;
                            _CompanyPreferences.ShowSecondaryTax = false;
                            break;
                        default:
                            break;
                    }

                    GoToSublocation();
                    break;
                // The order tax list is not read back here. GoToLocalOrderTax reloads it from
                // storage each time the page is entered, so edits made before going back are
                // replaced on return.
                case Step.LocalOrderTaxes:
                    GoToChargeTaxes();
                    break;
                // Uses the same test as MoveToNextStep, so Previous returns to the page that led
                // to Finish: the local order tax page or the tax page.
                case Step.Finish:
                    // Save the data
                    _PersonalPreferences.AllowUsageTracking = ctrlWizardFinished.AllowUsageStats;

                    if (_CompanyPreferences.ChargeTaxes && localizedTax != null && localizedTax.orderTaxCodes != null && localizedTax.orderTaxCodes.Length > 0)
                    {
                        GoToLocalOrderTax();
                    }
                    else
                    {
                        GoToChargeTaxes();
                    }

                    break;
                default:
                    break;
            }
            bttnPrev.Enabled = true;
            bttnNext.Enabled = true;
            bttnCancel.Enabled = true;
        }

        /// <summary>
        /// Buttons are disabled for the transition as in MoveToPrevStep. The Finish case saves and
        /// closes instead of moving to another page.
        /// </summary>
        private void MoveToNextStep()
        {
            bttnPrev.Enabled = false;
            bttnNext.Enabled = false;
            bttnCancel.Enabled = false;

            switch (this.currentStep)
            {
                case Step.Start:
                    GoToCompany();
                    break;
                case Step.Company:
                    // Save the data
                    _CompanyPreferences.CurrencyId = ctrlWizardCompany.CurrencyId;

                    // The tax request reads the city, state, country and postal code just entered
                    // on the company page and runs alongside the next pages. If it has not
                    // completed by the time the tax page opens, that page keeps its current
                    // selection.
                    GetLocalizedTaxFromWS();
                    GoToProductDescription();
                    break;
                case Step.ProductDescription:
                    // Save the data
                    _CompanyPreferences.ShowDescription = ctrlWizardProductDescription.ShowProductDescription;
                    GoToSublocation();
                    break;
                case Step.Sublocation:
                    // Save the data
                    _CompanyPreferences.ShowSublocation = ctrlWizardSublocation.ShowSublocation;
                    // The wait cursor covers only the synchronous page swap in GoToChargeTaxes and
                    // does not wait for the background tax request.
                    this.Cursor = Cursors.WaitCursor;
                    GoToChargeTaxes();
                    this.Cursor = Cursors.Default;
                    break;
                // For example, OneTax stores ChargeTaxes true and ShowSecondaryTax false, and
                // TwoTax stores true and true.
                case Step.ChargeTaxes:
                    // Save the data
                    switch (ctrlWizardChargeTaxes.ChargeTaxes)
                    {
                        case CtrlStartupWizardChargeTaxes.Taxes.NoTax:
                            _CompanyPreferences.ChargeTaxes = false;
                            _CompanyPreferences.ShowSecondaryTax = false;
                            break;
                        case CtrlStartupWizardChargeTaxes.Taxes.OneTax:
                            _CompanyPreferences.ChargeTaxes = true;
                            _CompanyPreferences.ShowSecondaryTax = false;
                            break;
                        case CtrlStartupWizardChargeTaxes.Taxes.TwoTax:
                            _CompanyPreferences.ChargeTaxes = true;
                            _CompanyPreferences.ShowSecondaryTax = true;
                            break;
                        default:
                            break;
                    }
                    // The local order tax page is shown only when taxes are charged and the
                    // service returned at least one order tax code. NoTax, a failed request or an
                    // empty code array all go straight to Finished.
                    if (_CompanyPreferences.ChargeTaxes && localizedTax != null && localizedTax.orderTaxCodes != null && localizedTax.orderTaxCodes.Length > 0)
                    {
                        GoToLocalOrderTax();
                    }
                    else
                    {
                        GoToFinished();
                    }
                    
                    break;
                case Step.LocalOrderTaxes:
                    // Save the data
                    _OrderTaxCodeEditableList = ctrlWizardLocalOrderTaxes.OrderTaxCodeEditableListToBind;
                    GoToFinished();
                    break;
                case Step.Finish:
                    // Save the data
                    SaveAllData();

                    #region Refresh Settings form is it exists (so that CompanyPreferences show up immediately)

                    FmSetting.RefreshInstanceIfNotNull();
                    // Runs after SaveAllData, so the refreshed UI reads the newly stored
                    // instances.
                    OptionControlsManager.Instance.RefreshAllUIFromOptionControlsRights();
                    
                    #endregion

                    // The window closes even if one of the saves failed; each failure has already
                    // gone to the exception handler inside that save.
                    Close();
                    break;
                default:
                    break;
            }
            bttnPrev.Enabled = true;
            bttnNext.Enabled = true;
            bttnCancel.Enabled = true;
        }


        /// <summary>
        /// Fire-and-forget: no waiting and no cancellation. The result is picked up only in
        /// worker_RunWorkerCompleted.
        /// </summary>
        private void GetLocalizedTaxFromWS()
        {
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            worker.RunWorkerAsync();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion event is raised through the synchronization context of the thread
            // that started the worker, normally the UI thread. DoWork catches every exception, so
            // reading e.Result is safe here, and it is null on failure.
            localizedTax = e.Result as LocalWebServices.LocalizedTax;
        }

        /// <summary>
        /// Runs on a thread-pool thread and reads _Company fields directly. It must not touch
        /// controls.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = null;

                #region Gather Client Ip address

                String ipAddress = "";
                // Takes whichever address the resolver lists first, IPv4 or IPv6. If the host
                // resolves to no addresses, an empty string is sent.
                System.Net.IPAddress[] addresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                if (addresses.Length > 0)
                {
                    ipAddress = addresses[0].ToString();
                }

                #endregion

                // This is the culture's English display name, for example "English (United
                // States)", not a culture code.
                String locale = Thread.CurrentThread.CurrentUICulture.EnglishName;

                e.Result = WSProxy.GetLocalizedTax(_Company.City, _Company.State, _Company.Country, _Company.PostalCode, ipAddress, locale);
            }
            catch (Exception)
            {
                // Any failure, whether name resolution, network or service, becomes a null result,
                // and the wizard goes on without a tax preselection.
                e.Result = null;
            }
        }

        #region Save

        /// <summary>
        /// The personal preferences page value and the two company preference flags are set before
        /// the save calls below, so those calls store them. Each Save method catches its own
        /// exceptions, so one failure does not skip the rest; their returned statuses are ignored
        /// here.
        /// </summary>
        public void SaveAllData()
        {

            _PersonalPreferences.AllowUsageTracking = ctrlWizardFinished.AllowUsageStats;
            _CompanyPreferences.HasShownStartupQuestionnaire = true;
            _CompanyPreferences.GetStartedDone3 = true;

            SaveCompany();
            SaveCompanyPreferences();
            SavePersonalPreferences();

            // Both tax code saves return NoActionRequired when their list field is null.
            SaveOrderTaxCodes();
            SaveItemTaxCodes();

            SaveinFlowRegistration();
        }

        #endregion save functions


        #endregion Step - related functions

        
        #region Wrapper Control functions

        /// <summary>
        /// Every GoTo method follows the same pattern: clear the upper panel, add the page, set
        /// button visibility and text, update the steps label, then set currentStep.
        /// </summary>
        private void GoToStart()
        {
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(ctrlWizardStart);
            bttnPrev.Visible = false;
            bttnNext.Visible = true;
            bttnCancel.Visible = true;

            bttnNext.Text = UILanguage.GetUpdatedResource("Next >");
            // The count is passed as a string argument: Start shows 5, Company 4, down to 1 on the
            // tax page.
            lblStepsRemaining.Text = LanguageHelper.GetMessage("{0} steps remaining.", null, "5");
            this.currentStep = Step.Start;
        }

        public void GoToCompany()
        {
            // Controls.Clear removes the previous page without disposing it, which is what lets
            // the same page objects be shown again later.
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(ctrlWizardCompany);
            // The currency is pushed into the page on every entry and read back from it on every
            // exit, in both directions.
            ctrlWizardCompany.CurrencyId = _CompanyPreferences.CurrencyId;
            bttnPrev.Visible = true;
            bttnNext.Visible = true;
            bttnCancel.Visible = true;

            bttnNext.Text = UILanguage.GetUpdatedResource("Next >");
            lblStepsRemaining.Text = LanguageHelper.GetMessage("{0} steps remaining.", null, "4");
            this.currentStep = Step.Company;
        }

        private void GoToProductDescription()
        {
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(ctrlWizardProductDescription);
            bttnPrev.Visible = true;
            bttnNext.Visible = true;
            bttnCancel.Visible = true;

            bttnNext.Text = UILanguage.GetUpdatedResource("Next >");
            lblStepsRemaining.Text = LanguageHelper.GetMessage("{0} steps remaining.", null, "3");
            this.currentStep = Step.ProductDescription;
        }
        private void GoToSublocation()
        {
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(ctrlWizardSublocation);
            bttnPrev.Visible = true;
            bttnNext.Visible = true;
            bttnCancel.Visible = true;

            bttnNext.Text = UILanguage.GetUpdatedResource("Next >");
            lblStepsRemaining.Text = LanguageHelper.GetMessage("{0} steps remaining.", null, "2");
            this.currentStep = Step.Sublocation;
        }
        private void GoToChargeTaxes()
        {
            splitContainer1.Panel1.Controls.Clear();           
            splitContainer1.Panel1.Controls.Add(ctrlWizardChargeTaxes);

            // The preselection runs on every entry to the page and overwrites the user's earlier
            // choice. For example, chargeTaxes false gives NoTax, and chargeTaxes true with
            // showSecondaryTax false gives OneTax. A null chargeTaxes leaves the selection
            // unchanged.
            if (localizedTax != null)
            {
                if (localizedTax.chargeTaxes != null && !localizedTax.chargeTaxes.Value)
                {
                    ctrlWizardChargeTaxes.ChargeTaxes = CtrlStartupWizardChargeTaxes.Taxes.NoTax;
                }
                else if (localizedTax.chargeTaxes != null && !localizedTax.showSecondaryTax.Value)
                {
                    ctrlWizardChargeTaxes.ChargeTaxes = CtrlStartupWizardChargeTaxes.Taxes.OneTax;
                }
                else if (localizedTax.chargeTaxes != null && localizedTax.showSecondaryTax.Value)
                {
                    ctrlWizardChargeTaxes.ChargeTaxes = CtrlStartupWizardChargeTaxes.Taxes.TwoTax;
                }
            }

            bttnPrev.Visible = true;
            bttnNext.Visible = true;
            bttnCancel.Visible = true;

            bttnNext.Text = UILanguage.GetUpdatedResource("Next >");
            lblStepsRemaining.Text = LanguageHelper.GetMessage("{0} steps remaining.", null, "1");

            this.currentStep = Step.ChargeTaxes;
        }
        private void GoToLocalOrderTax()
        {
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(ctrlWizardLocalOrderTaxes);

            // The page is always bound to an array, empty rather than null.
            if (localizedTax.orderTaxCodes == null)
            {
                localizedTax.orderTaxCodes = new Renrenex.Rapid.LocalWebServices.OrderTaxCode[0];
            }

            ctrlWizardLocalOrderTaxes.LocalizedTaxToBind = localizedTax;

            ctrlWizardLocalOrderTaxes.ShowSecondaryTax = _CompanyPreferences.ShowSecondaryTax;

            try
            {
                // Loads the stored order tax codes and edits a clone of them. If loading fails,
                // the error is logged and an empty new list is used so the page can still open.
                _OrderTaxCodeEditableList = OrderTaxCodeEditableList.GetOrderTaxCodeEditableList().Clone();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                _OrderTaxCodeEditableList = OrderTaxCodeEditableList.NewOrderTaxCodeEditableList();
            }

            ctrlWizardLocalOrderTaxes.OrderTaxCodeEditableListToBind = _OrderTaxCodeEditableList;

            bttnPrev.Visible = true;
            bttnNext.Visible = true;
            bttnCancel.Visible = true;

            bttnNext.Text = UILanguage.GetUpdatedResource("Next >");
            lblStepsRemaining.Text = LanguageHelper.GetMessage("This is the last step...");
            this.currentStep = Step.LocalOrderTaxes;
        }
        private void GoToFinished()
        {
            // The registration fields are offered the company name and email from the company page
            // before the page appears.
            ctrlWizardFinished.SetRegistrationInfoIfNeeded(_Company.Name, _Company.Email);
            splitContainer1.Panel1.Controls.Clear();
            splitContainer1.Panel1.Controls.Add(ctrlWizardFinished);
            // Previous and Cancel are hidden, so Finish is the only wizard button left on this
            // page.
            bttnPrev.Visible = false;
            bttnNext.Visible = true;
            bttnCancel.Visible = false;
            lblStepsRemaining.Visible = false;

            bttnNext.Text = UILanguage.GetUpdatedResource("Finish");
            currentStep = Step.Finish;

            // Recorded when the Finish page is reached, before anything is saved.
            UsageTracker.Instance.QueueUpPerformedAction(
            UsageTracker.Module.Settings,
            UsageTracker.Entity.Settings_StartupQuestionnaire,
            UsageTracker.Action.Completed);
        }

        #endregion

        #region Save Functions


        #region Save functions - Company
        
        /// <summary>
        /// EndEdit pushes pending text box values into _Company before saving. The save works on a
        /// clone, so if Save throws, _Company still holds the user's edits. IsNew chooses Save() or
        /// Save(true). On success, the shared Company.Instance is updated in place from the saved
        /// object rather than replaced, and the page is rebound to the saved object.
        /// </summary>
        public BaseUserControl.SaveStatus SaveCompany()
        {
            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;
            this.ctrlWizardCompany.companyBindingSource.RaiseListChangedEvents = false;
            this.ctrlWizardCompany.companyBindingSource.EndEdit();
            try
            {
                Company copy = _Company.Clone();

                if (_Company.IsNew)
                {
                    this._Company = copy.Save();
                }
                else
                {
                    this._Company = copy.Save(true);
                }

                Company.Instance.UpdateFromCopy(_Company);
                ctrlWizardCompany.CompanyToBind = _Company;
 
                returnStatus = BaseUserControl.SaveStatus.Succeeded;
                
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, this._Company);
            }

            return returnStatus;
        }
        
        #endregion Save Functions - Company

        #region Save Functions - CompanyPreferences

        /// <summary>
        /// Unlike SaveCompany, this replaces the shared CompanyPreferences.Instance reference with
        /// the saved object instead of updating it in place.
        /// </summary>
        public BaseUserControl.SaveStatus SaveCompanyPreferences()
        {
            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;

            try
            {
                CompanyPreferences copy = _CompanyPreferences.Clone();

                if (_CompanyPreferences.IsNew)
                {
                    this._CompanyPreferences = copy.Save();
                }
                else
                {
                    this._CompanyPreferences = copy.Save(true);
                }

                CompanyPreferences.Instance = this._CompanyPreferences;

                returnStatus = BaseUserControl.SaveStatus.Succeeded;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, this._CompanyPreferences);
            }

            return returnStatus;
        }

        #endregion Save functions - CompanyPreferences

        #region Save functions - PersonalPreferences

        /// <summary>
        /// Follows the same clone, save and swap pattern, replacing PersonalPreferences.Instance on
        /// success.
        /// </summary>
        public BaseUserControl.SaveStatus SavePersonalPreferences()
        {
            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;
            try
            {
                PersonalPreferences copy = _PersonalPreferences.Clone();

                if (_PersonalPreferences.IsNew)
                {
                    this._PersonalPreferences = copy.Save();
                }
                else
                {
                    this._PersonalPreferences = copy.Save(true);
                }

                PersonalPreferences.Instance = this._PersonalPreferences;

                returnStatus = BaseUserControl.SaveStatus.Succeeded;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, this._PersonalPreferences);
            }

            return returnStatus;
        }

        #endregion Save functions - PersonalPreferences

        #region Save Functions - inFlowRegistration

        /// <summary>
        /// A registration with an empty email string is neither sent nor stored, and the method
        /// returns NoActionRequired.
        /// </summary>
        public BaseUserControl.SaveStatus SaveinFlowRegistration()
        {
            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;
            this.ctrlWizardFinished.inFlowRegistrationBindingSource.RaiseListChangedEvents = false;
            this.ctrlWizardFinished.inFlowRegistrationBindingSource.EndEdit();


            if (_inFlowRegistration.Email == "")
            {
                return BaseUserControl.SaveStatus.NoActionRequired;
            }

            try
            {

                #region Sends in an asynchronous call

                try
                {
                    // This inner try stands alone, so a failure to read the database GUID or to
                    // start the async registration call does not stop the local save below.
                    String dbGuid = CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID;
                    WSProxy.RegisterEmailAsync(dbGuid, HardwareInfo.Instance.GetShortHardwareKey(), _inFlowRegistration.ContactName, _inFlowRegistration.Email, _inFlowRegistration.SendUpdates);
                }
                catch (Exception) { 
                    // It's okay, this was a background grab
                }

                #endregion

                inFlowRegistration copy = _inFlowRegistration.Clone();

                if (_inFlowRegistration.IsNew)
                {
                    this._inFlowRegistration = copy.Save();
                }
                else
                {
                    this._inFlowRegistration = copy.Save(true);
                }


                // The saved registration becomes the shared instance, and the Finish page is
                // rebound to it.
                inFlowRegistration.Instance = this._inFlowRegistration;
                ctrlWizardFinished.inFlowRegistrationToBind = this._inFlowRegistration;
                returnStatus = BaseUserControl.SaveStatus.Succeeded;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, _inFlowRegistration);
            }
            return returnStatus;
        }
        #endregion Save Functions - inFlowRegistration

        #region Save Functions - OrderTaxCodes


        /// <summary>
        /// The field is null when the local order tax page was never shown, so nothing is written
        /// in that case. After a successful save, the order tax code cache is refreshed so other
        /// screens see the new codes.
        /// </summary>
        private BaseUserControl.SaveStatus SaveOrderTaxCodes()
        {
            if (_OrderTaxCodeEditableList == null)
            {
                return BaseUserControl.SaveStatus.NoActionRequired;
            }

            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;
            try
            {
                OrderTaxCodeEditableList copy = _OrderTaxCodeEditableList.Clone();


                _OrderTaxCodeEditableList = copy.Save();

                OrderTaxCodeCacheListManager.Instance.UpdateCache();
                returnStatus = BaseUserControl.SaveStatus.Succeeded;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, this._PersonalPreferences);
            }

            return returnStatus;
        }

        /// <summary>
        /// Saves only when an item tax code list has been assigned; otherwise it returns
        /// NoActionRequired. A successful save refreshes the item tax code cache.
        /// </summary>
        private BaseUserControl.SaveStatus SaveItemTaxCodes()
        {
            if (_ItemTaxCodeEditableList == null)
            {
                return BaseUserControl.SaveStatus.NoActionRequired;
            }

            BaseCtrlForm.EndEditToDatabinding(this);

            BaseUserControl.SaveStatus returnStatus = BaseUserControl.SaveStatus.Failed;
            try
            {
                ItemTaxCodeEditableList copy = _ItemTaxCodeEditableList.Clone();


                _ItemTaxCodeEditableList = copy.Save();

                ItemTaxCodeCacheListManager.Instance.UpdateCache();
                returnStatus = BaseUserControl.SaveStatus.Succeeded;
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex, this._PersonalPreferences);
            }

            return returnStatus;
        }


        #endregion Save functions - tax codes

        #endregion Save Functions


        #region Bound Objects
        
        /// <summary>
        /// The clones are created in OnLoad, or in GoToLocalOrderTax for the order tax list. Each
        /// successful save replaces a field with the object returned by Save.
        /// </summary>
        private Company _Company;
        private CompanyPreferences _CompanyPreferences;
        private PersonalPreferences _PersonalPreferences;
        private OrderTaxCodeEditableList _OrderTaxCodeEditableList;
        private ItemTaxCodeEditableList _ItemTaxCodeEditableList;
        private inFlowRegistration _inFlowRegistration;

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer component container. The page controls not currently in the panel
        /// are not children of the form at that moment.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The lower panel is fixed at a minimum of 35 pixels and holds the buttons and the steps
        /// label; the upper panel is left empty for the wizard pages. AcceptButton makes Enter act
        /// as Next. Cancel carries DialogResult.Cancel, so in a modal dialog the click also sets
        /// that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmStartupWizard));
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.bttnPrev = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnNext = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.lblStepsRemaining = new System.Windows.Forms.Label();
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
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(494, 526);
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
            this.splitContainer1.Panel2.Controls.Add(this.lblStepsRemaining);
            this.splitContainer1.Panel2.Controls.Add(this.bttnPrev);
            this.splitContainer1.Panel2.Controls.Add(this.bttnNext);
            this.splitContainer1.Panel2.Controls.Add(this.bttnCancel);
            this.splitContainer1.Panel2MinSize = 35;
            this.splitContainer1.Size = new System.Drawing.Size(486, 518);
            this.splitContainer1.SplitterDistance = 482;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // bttnPrev
            // 
            this.bttnPrev.AutoEllipsis = true;
            this.bttnPrev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnPrev.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnPrev.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnPrev.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnPrev.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnPrev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrev.Location = new System.Drawing.Point(249, 6);
            this.bttnPrev.Name = "bttnPrev";
            this.bttnPrev.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(75, 21));
            this.bttnPrev.Size = new System.Drawing.Size(75, 21);
            this.bttnPrev.TabIndex = 0;
            this.bttnPrev.Text = "< &Previous";
            this.bttnPrev.UseVisualStyleBackColor = true;
            this.bttnPrev.Visible = false;
            this.bttnPrev.Click += new System.EventHandler(this.bttnPrev_Click);
            // 
            // bttnNext
            // 
            this.bttnNext.AutoEllipsis = true;
            this.bttnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnNext.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnNext.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnNext.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnNext.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnNext.Location = new System.Drawing.Point(330, 6);
            this.bttnNext.Name = "bttnNext";
            this.bttnNext.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(75, 21));
            this.bttnNext.Size = new System.Drawing.Size(75, 21);
            this.bttnNext.TabIndex = 1;
            this.bttnNext.Text = "&Next >";
            this.bttnNext.UseVisualStyleBackColor = true;
            this.bttnNext.Click += new System.EventHandler(this.bttnNext_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.AutoEllipsis = true;
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCancel.Location = new System.Drawing.Point(411, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(75, 21));
            this.bttnCancel.Size = new System.Drawing.Size(75, 21);
            this.bttnCancel.TabIndex = 2;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // lblStepsRemaining
            // 
            this.lblStepsRemaining.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepsRemaining.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblStepsRemaining.Location = new System.Drawing.Point(8, 9);
            this.lblStepsRemaining.Name = "lblStepsRemaining";
            this.lblStepsRemaining.Size = new System.Drawing.Size(206, 15);
            this.lblStepsRemaining.TabIndex = 217;
            this.lblStepsRemaining.Text = "5 steps remaining";
            // 
            // FmStartupWizard
            // 
            this.AcceptButton = this.bttnNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(494, 526);
            this.Controls.Add(this.ctrlCustomPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmStartupWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow - Setup Wizard";
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

 
        /// <summary>
        /// Used only to log a failed order tax load in GoToLocalOrderTax.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        public Renrenex.Rapid.Base.CtrlStyledButton bttnPrev;
        public Renrenex.Rapid.Base.CtrlStyledButton bttnNext;
        public Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
        #endregion
        
        /// <summary>
        /// Each GoTo method rewrites this text, and GoToFinished hides the label.
        /// </summary>
        private Label lblStepsRemaining;   

    }
}
