/*
 * Hosts the settings window: a single shared form with a side bar whose entries each swap one
 * settings panel into the content area. On load it opens an edit session on five shared settings
 * singletons (company, preferences, report customization, global defaults, custom fields) that the
 * panels are bound to. Save & Close saves cloned copies of them and copies the saved state back.
 * Closing the window cancels the session. The current principal's rights decide which side bar
 * entries exist, and ChangePage uses that list to pick a visible page.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Pabo.MozBar;

#endregion

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// The form implements ISecuredControl and IControlByEdition so the security and edition
    /// managers it registers with can call RefreshUIFromSecurityRights and RefreshUIFromEdition.
    /// </summary>
    public class FmSetting : FormWithFormClicked, ISecuredControl, IControlByEdition
    {
        /// <summary>
        /// Backing field for Instance. It is replaced when the form has been disposed, or by
        /// RefreshInstanceIfNotNull.
        /// </summary>
        private static FmSetting instance;

        /// <summary>
        /// Content panels, built in Init and shown one at a time through _sideBarToChildMap.
        /// </summary>
        private CtrlSettingCompany ctrlCompany;
        private CtrlSettingUser ctrlUser;
        private CtrlSettingReferences ctrlReference;
        private CtrlSettingDocumentNumbers ctrlDocNos;
        private CtrlSettingCustomize ctrlCustomize;
        private CtrlSettingLanguage ctrlLanguage;
        private CtrlSettingBackup ctrlBackup;

        /// <summary>
        /// Maps each Pages value to its side bar entry. ChangePage reads it; it holds all seven
        /// entries even when rights hide some of them.
        /// </summary>
        private Dictionary<Pages, MozItem> _pageToSideBarMap;
        /// <summary>
        /// Maps each side bar entry to the panel shown when it is selected. Only the seven
        /// ctrlSidebar entries are keys.
        /// </summary>
        private Dictionary<MozItem, Control> _sideBarToChildMap;

        /// <summary>
        /// References to the shared singletons, taken once in Init. BeginEditAll, Cancel and
        /// RebindUI all act on these same objects, so the panels and the save logic share one
        /// state.
        /// </summary>
        private Company _Company;
        private CompanyPreferences _CompanyPreferences;
        private ReportCustomization _ReportCustomization;
        private GlobalDefaults _GlobalDefaults;
        private CustomFields _CustomFields;

        private IContainer components;
        private CtrlStyledSplitContainer ctrlMainSplitPanel;
        /// <summary>
        /// Of the side bar items, only the ctrlSidebar ones are added to ctrlMozPanel and mapped to
        /// panels. The ctrlItem and mozItem items are only given layout and images in
        /// InitializeComponent.
        /// </summary>
        private MozItem ctrlItemCompany;
        private MozItem ctrlItemUsers;
        private MozItem ctrlItemBackup;
        private MozItem ctrlItemImport;
        private MozItem ctrlItemExport;
        private ImageList imageList1;
        private MozItem ctrlItemReferences;
        private MozItem ctrlItemCustomize;
        private MozItem mozItem1;
        private MozItem mozItem2;
        private MozItem mozItem3;
        private MozItem mozItem4;
        private MozItem mozItem5;
        private MozItem mozItem6;
        private MozItem mozItem7;
        private CtrlStyledSplitContainer ctrlMainBttnSplitPanel;
        private CtrlStyledButton bttnCancel;
        private CtrlStyledButton bttnSave;
        private MozPane ctrlMozPanel;
        private MozItem ctrlSidebarCompany;
        private MozItem ctrlSidebarUsers;
        private MozItem ctrlSidebarReferences;
        private MozItem ctrlSidebarCustomization;
        private MozItem mozItem8;
        private MozItem mozItem9;
        private MozItem mozItem10;
        private MozItem mozItem11;
        private MozItem mozItem12;
        private MozItem mozItem13;
        private MozItem mozItem14;
        private TooltipBase visualTipProvider1;
        private MozItem ctrlSideBarDocumentNumbers;
        private MozItem ctrlSideBarBackup;
        private MozItem ctrlSideBarLanguage;

        #region Constructor

        /// <summary>
        /// Private so that callers go through Instance. InitializeComponent must run before Init,
        /// because InitializeMappings uses the side bar items it creates.
        /// </summary>
        private FmSetting()
        {
            SuspendLayout();

            InitializeComponent();

            Init();

            // Trims the side bar to the current rights before the form is first shown.
            RefreshUIFromSecurityRights();
            // After registering, the edition and security managers can refresh this form when the
            // edition or rights change.
            EditionControlsManager.Instance.RegisterEditionControls(this);
            SecurityManager.Instance.RegisterSecuredControls(this);

            ResumeLayout(false);
        }

        /// <summary>
        /// Runs each time the form's handle is first loaded. It fills the user list, opens the edit
        /// session and subscribes to user changes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SuspendLayout();

            RefreshUserListingFromCache();

            // Starts the edit session that Cancel (on closing) or RebindUI (on save) later ends.
            BeginEditAll();

            // Keeps the user listing current while the window is open. Notifications from other
            // threads are marshalled in UserUpdated.
            UserCacheListManager.Instance.WeakSubscribe(UserUpdated);
            UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);
        }

        /// <summary>
        /// Handler for user cache changes. It can be raised on any thread, so it re-posts itself to
        /// the UI thread before touching controls.
        /// </summary>
        private void UserUpdated(object sender, EventArgs e)
        {
            // BeginInvoke needs a live window handle, so notifications that arrive before the
            // handle exists or after disposal are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (InvokeRequired)
            {
                // Queues the same handler with the same arguments on the UI thread. On that second
                // pass InvokeRequired is false and the listing is refreshed.
                BeginInvoke((EventHandler)UserUpdated, new[] { sender, e });
                return;
            }

            RefreshUserListingFromCache();
        }

        /// <summary>
        /// Lazily creates the shared form. A closed and disposed form is replaced by a fresh one on
        /// the next access, so callers must not keep the old reference.
        /// </summary>
        public static FmSetting Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new FmSetting();
                }

                return instance;
            }
        }

        /// <summary>
        /// Refreshes the FmSettings
        /// </summary>
        public static void RefreshInstanceIfNotNull()
        {
            // Does nothing if the form was never created. Otherwise the next Instance call returns
            // a new form built with current rights and data.
            if (instance != null)
            {
                instance = null;
                instance = new FmSetting();
            }
        }

        #endregion

        /// <summary>
        /// Binds the panels to the singletons. Several panels share the same CompanyPreferences
        /// object, so an edit in one is seen by the others.
        /// </summary>
        private void Init()
        {
            _Company = Company.Instance;
            _CompanyPreferences = CompanyPreferences.Instance; 
            _ReportCustomization = ReportCustomization.Instance;
            _GlobalDefaults = GlobalDefaults.Instance;
            _CustomFields = CustomFields.Instance;
           
            ctrlCompany = new CtrlSettingCompany();
            ctrlCompany.Dock = DockStyle.Fill;
            ctrlCompany.Company = _Company;
            ctrlCompany.CompanyPreferences = _CompanyPreferences;
            ctrlCompany.ReportCustomization = _ReportCustomization;
            ctrlCompany.GlobalDefaults = _GlobalDefaults;

            ctrlUser = new CtrlSettingUser();
            ctrlUser.Dock = DockStyle.Fill;
            ctrlUser.CompanyPreferences = _CompanyPreferences;

            ctrlReference = new CtrlSettingReferences();
            ctrlReference.Dock = DockStyle.Fill;

            ctrlDocNos = new CtrlSettingDocumentNumbers();
            ctrlDocNos.Dock = DockStyle.Fill;

            ctrlCustomize = new CtrlSettingCustomize();
            ctrlCustomize.Dock = DockStyle.Fill;
            // The custom fields panel is bound through its binding source rather than a property.
            // RebindUI toggles and resets that same source.
            ctrlCustomize.customFieldsBindingSource.DataSource = _CustomFields;

            ctrlLanguage = new CtrlSettingLanguage();
            ctrlLanguage.Dock = DockStyle.Fill;

            ctrlBackup = new CtrlSettingBackup();
            ctrlBackup.Dock = DockStyle.Fill;
            ctrlBackup.CompanyPreferences = _CompanyPreferences;

            // Must run after the panels exist, since the maps store these panel references.
            InitializeMappings();
        }

        /// <summary>
        /// Builds both lookup tables. Dictionary.Add throws on a duplicate key, so each page and
        /// each side bar item can appear only once.
        /// </summary>
        void InitializeMappings()
        {
            _pageToSideBarMap = new Dictionary<Pages, MozItem>();
            _pageToSideBarMap.Add(Pages.Company, ctrlSidebarCompany);
            _pageToSideBarMap.Add(Pages.User, ctrlSidebarUsers);
            _pageToSideBarMap.Add(Pages.Reference, ctrlSidebarReferences);
            _pageToSideBarMap.Add(Pages.DocumentNumbers, ctrlSideBarDocumentNumbers);
            _pageToSideBarMap.Add(Pages.Customize, ctrlSidebarCustomization);
            _pageToSideBarMap.Add(Pages.Language, ctrlSideBarLanguage);
            _pageToSideBarMap.Add(Pages.Backup, ctrlSideBarBackup);

            _sideBarToChildMap = new Dictionary<MozItem, Control>();
            _sideBarToChildMap.Add(ctrlSidebarCompany, ctrlCompany);
            _sideBarToChildMap.Add(ctrlSidebarUsers, ctrlUser);
            _sideBarToChildMap.Add(ctrlSidebarReferences, ctrlReference);
            _sideBarToChildMap.Add(ctrlSideBarDocumentNumbers, ctrlDocNos);
            _sideBarToChildMap.Add(ctrlSidebarCustomization, ctrlCustomize);
            _sideBarToChildMap.Add(ctrlSideBarLanguage, ctrlLanguage);
            _sideBarToChildMap.Add(ctrlSideBarBackup, ctrlBackup);
        }

        /// <summary>
        /// Each object is locked separately, in the same order RebindUI nests its locks (company,
        /// preferences, report customization, global defaults, custom fields). This keeps the two
        /// from acquiring locks in opposite orders.
        /// </summary>
        void BeginEditAll()
        {
            lock (_Company)
            {
                _Company.BeginEdit();
            }
            lock (_CompanyPreferences)
            {
                _CompanyPreferences.BeginEdit();
            }
            lock (_ReportCustomization)
            {
                _ReportCustomization.BeginEdit();
            }
            lock (_GlobalDefaults)
            {
                _GlobalDefaults.BeginEdit();
            }
            lock (_CustomFields)
            {
                _CustomFields.BeginEdit();
            }
        }

        /// <summary>
        /// Selects the Sidebar Item using P parameter
        /// Returns Child Control of the selected item if exists, else Null Reference
        /// </summary>
        public Control ChangePage(Pages p)
        {
            // Selects the side bar entry for page p and returns its panel. Example: a
            // non-administrator asking for Pages.User gets the first visible entry (usually
            // Company) selected and returns that entry's panel instead. If the side bar is empty,
            // it returns null.
            MozItem item;

            if (_pageToSideBarMap.TryGetValue(p, out item))
            {
                // The entry may exist in the map but be hidden by RefreshUIFromSecurityRights, so
                // the visible list is checked first.
                if (ctrlMozPanel.Items.Contains(item))
                {
                    item.SelectItem();

                    return _sideBarToChildMap[item];
                }
                else if (ctrlMozPanel.Items.Count > 0)
                {
                    // Falls back to the first visible entry. Items[0] is always a mapped
                    // ctrlSidebar item because only those are added in
                    // RefreshUIFromSecurityRights.
                    ctrlMozPanel.SelectItem(0);
                    return _sideBarToChildMap[ctrlMozPanel.Items[0]];
                }
            }

            // Reached when p has no mapping or no entries are visible.
            return null;
        }

        /// <summary>
        /// Null checks allow this to run before Init has built the panels.
        /// </summary>
        private void RefreshUserListingFromCache()
        {
            if (ctrlUser != null)
            {
                ctrlUser.RefreshUserListingFromCache();
            }
        }

        public void RefreshAccessGroupListing()
        {
            if (ctrlUser != null)
            {
                ctrlUser.RefreshAccessGroupListing();
            }
        }

        #region Button Event Handlers
        /// <summary>
        /// Closing triggers OnClosing, which discards the edits.
        /// </summary>
        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every close, whether by Cancel, Save &amp; Close or the window frame, ends the edit
        /// session by calling Cancel.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            Cancel();
        }

        /// <summary>
        /// Cancel all changes
        /// </summary>
        private void Cancel()
        {
            // Rolls back the changes made since BeginEdit on each singleton. Panels bound to them
            // then show the stored values again.
            _Company.CancelEdit();
            _CompanyPreferences.CancelEdit();
            _ReportCustomization.CancelEdit();
            _GlobalDefaults.CancelEdit();
            _CustomFields.CancelEdit();
        } 

        /// <summary>
        /// Rebinds UI after (re)saving data from UI to businessbase after Clone()ing
        /// </summary>
        private bool RebindUI(bool saveObject, bool rebind)
        {
            // Ends the edit session. With saveObject true, it saves clones of the singletons and
            // the document number list, then copies the saved state back; with false, it cancels
            // the edits. It returns true when that step completed without an exception. With
            // rebind true it starts a new edit session after success. Bindings are reset when
            // rebinding or when the save failed.
            bool data_saved = false;
            // True only while the document number list is being saved, so the catch block can tell
            // a conflict on that list from a conflict on the settings.
            bool saving_docnos = false;
            {
                // Cleared by either conflict handler so the finally block does not put the failed
                // clone back into the document number panel after it was refreshed from the
                // server.
                bool rebindDocNo = true;
                // Pushes pending control edits into the bound objects before they are cloned.
                Renrenex.Rapid.Base.BaseCtrlForm.EndEditToDatabinding(this);

                // Change notifications are muted while the objects are cloned, updated and marked
                // clean, and turned back on in finally.
                this.ctrlCompany.companyBindingSource.RaiseListChangedEvents = false;
                this.ctrlCompany.companyPreferencesBindingSource.RaiseListChangedEvents = false;
                this.ctrlCompany.reportCustomizationBindingSource.RaiseListChangedEvents = false;
                this.ctrlCompany.globalDefaultsBindingSource.RaiseListChangedEvents = false;
                this.ctrlUser.companyPreferencesBindingSource.RaiseListChangedEvents = false;
                this.ctrlCustomize.customFieldsBindingSource.RaiseListChangedEvents = false;
                this.ctrlBackup.companyPreferencesBindingSource.RaiseListChangedEvents = false; 

                // Holds the cloned (and, on success, saved) document number list. It is handed
                // back to the panel in finally.
                DocNoFormatEditableList docNoFormatEditableList = null;

                // Locks are nested in the fixed order also used by BeginEditAll.
                lock (_Company)
                {
                    lock (_CompanyPreferences)
                    {
                        lock (_ReportCustomization)
                        {
                            lock (_GlobalDefaults)
                            {
                                lock (_CustomFields)
                                {
                                    try
                                    {
                                        // Saving clones means a failed save leaves the originals,
                                        // still in their edit session, holding the user's edits.
                                        if (saveObject)
                                        {
                                            //clone larger APPLICATION business objects
                                            Company tempCompany = _Company.Clone();
                                            CompanyPreferences tempCompanyPreferences = _CompanyPreferences.Clone();
                                            ReportCustomization tempReportCustomizationObject = _ReportCustomization.Clone();
                                            GlobalDefaults tempGlobalDefaultsObject = _GlobalDefaults.Clone();
                                            CustomFields tempCustomFields = _CustomFields.Clone();
                                            // The document number panel may have no list loaded,
                                            // in which case it is skipped here and in the save
                                            // below.
                                            docNoFormatEditableList = (ctrlDocNos.DocNoList == null ? null : ctrlDocNos.DocNoList.Clone());
                                            //save changes to database
                                            tempCompany.ApplyEdit();
                                            // ApplyEdit closes the edit session on each clone
                                            // before Save.
                                            tempCompanyPreferences.ApplyEdit();
                                            tempReportCustomizationObject.ApplyEdit();
                                            tempGlobalDefaultsObject.ApplyEdit();
                                            tempCustomFields.ApplyEdit();

                                            // Each Save result replaces the clone reference, and
                                            // that returned object is what is copied back into the
                                            // singleton.
                                            tempCompany = tempCompany.Save();
                                            tempCompanyPreferences = tempCompanyPreferences.Save();
                                            tempReportCustomizationObject = tempReportCustomizationObject.Save();
                                            tempGlobalDefaultsObject = tempGlobalDefaultsObject.Save();
                                            tempCustomFields = tempCustomFields.Save();

                                            //Save DocNoFormatList Changes seperately to handle docnofile conflicts
                                            if (docNoFormatEditableList != null)
                                            {
                                                // Saved after the settings objects, outside their
                                                // batch. A conflict here therefore occurs after the
                                                // settings have already been saved.
                                                saving_docnos = true;
                                                docNoFormatEditableList = docNoFormatEditableList.Save();
                                                saving_docnos = false;
                                            }

                                            // Copies the saved state into the shared singleton so
                                            // every binding keeps the same object. ApplyEdit then
                                            // ends the singleton's edit session.
                                            _Company.UpdateFromCopy(tempCompany);
                                            _Company.ApplyEdit();
                                            _CompanyPreferences.UpdateFromCopy(tempCompanyPreferences);
                                            _CompanyPreferences.ApplyEdit();
                                            _ReportCustomization.UpdateFromCopy(tempReportCustomizationObject);
                                            _ReportCustomization.ApplyEdit();
                                            _GlobalDefaults.UpdateFromCopy(tempGlobalDefaultsObject);
                                            _GlobalDefaults.ApplyEdit();
                                            _CustomFields.UpdateFromCopy(tempCustomFields);
                                            _CustomFields.ApplyEdit();

                                            //because it is not in transaction.
                                            this._Company.MarkAsClean();
                                            // The logo is a child object with its own dirty state,
                                            // so it is cleaned separately when present.
                                            if (this._Company.CompanyLogo != null)
                                            {
                                                _Company.CompanyLogo.MarkAsClean();
                                            }
                                            this._CompanyPreferences.MarkAsClean();
                                            this._ReportCustomization.MarkAsClean();
                                            this._GlobalDefaults.MarkAsClean();
                                            this._CustomFields.MarkAsClean();

                                            // Language changes are saved directly by their panel
                                            // and are not part of the cloned objects.
                                            ctrlLanguage.SaveLanguages();
                                            data_saved = true;
                                        }
                                        else
                                        {
                                            // The no-save path discards edits and still counts as
                                            // done.
                                            _Company.CancelEdit();
                                            _CompanyPreferences.CancelEdit();
                                            _ReportCustomization.CancelEdit();
                                            _GlobalDefaults.CancelEdit();
                                            _CustomFields.CancelEdit();
                                            data_saved = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A handler is registered only for the "modified from
                                        // elsewhere" error. Other exceptions go to the handler's
                                        // default handling, and data_saved stays false.
                                        StandardExceptionHandler seh = StandardExceptionHandler.NewInstance;
                                        if (saving_docnos)
                                        {
                                            seh.RegisterErrorHandler(
                                                ServerReturnedError.ErrorNumber.BusinessObjectHasBeenModifiedFromElsewhere,
                                                delegate(ServerReturnedError error, Exception dummy, IRenrenexBusinessBase bo, object[] parameters)
                                                {
                                                    DlgPopupDialog.ShowDialog(this, PopupDialogType.Error,
                                                        "Another user has created a document number or modified their format.  Please try your changes again.");
                                                    // Reloads the document number list so the user can
                                                    // retry against current data.
                                                    ctrlDocNos.RefreshDocNoList();

                                                    // Keeps the refreshed list in the panel instead of
                                                    // the failed clone.
                                                    rebindDocNo = false;
                                                    return UIConstants.ErrorHandlingStatus.ErrorHandled;
                                                });
                                        }
                                        else
                                        {

                                            seh.RegisterErrorHandler(
                                                ServerReturnedError.ErrorNumber.BusinessObjectHasBeenModifiedFromElsewhere,
                                                delegate(ServerReturnedError error, Exception dummy, IRenrenexBusinessBase bo, object[] parameters)
                                                {
                                                    DlgPopupDialog.ShowDialog(this, PopupDialogType.Error,
                                                        "The settings have been changed by somebody else before your changes took effect.  Please ensure that the settings are now correct.");
                                                    // Refreshes the cached singletons synchronously, and
                                                    // the document number list as well, because the
                                                    // settings were changed elsewhere.
                                                    SingletonCacheManager.Instance.TryUpdateCacheSync();
                                                    ctrlDocNos.RefreshDocNoList();

                                                    rebindDocNo = false;
                                                    return UIConstants.ErrorHandlingStatus.ErrorHandled;
                                                });
                                        }
                                        seh.HandleException(ex);
                                    }
                                    finally
                                    {

                                        // Only a successful save or cancel opens a new edit
                                        // session. After a failure the originals are still in
                                        // their old session.
                                        if (rebind)
                                        {
                                            if (data_saved)
                                            {
                                                BeginEditAll();
                                            }
                                        }
                                        this.ctrlCompany.companyBindingSource.RaiseListChangedEvents = true;
                                        this.ctrlCompany.companyPreferencesBindingSource.RaiseListChangedEvents = true;
                                        this.ctrlCompany.reportCustomizationBindingSource.RaiseListChangedEvents = true;
                                        this.ctrlUser.companyPreferencesBindingSource.RaiseListChangedEvents = true;
                                        this.ctrlBackup.companyPreferencesBindingSource.RaiseListChangedEvents = true; 
                                        this.ctrlCompany.globalDefaultsBindingSource.RaiseListChangedEvents = true;
                                        this.ctrlCustomize.customFieldsBindingSource.RaiseListChangedEvents = true;

                                        // Reset when asked to rebind, and after any failure so
                                        // controls show the objects as they now stand. bttnSave
                                        // passes rebind false, so on success the form just closes
                                        // without a reset.
                                        if (rebind || data_saved == false)
                                        {
                                            this.ctrlCompany.companyBindingSource.ResetBindings(false);
                                            this.ctrlCompany.companyPreferencesBindingSource.ResetBindings(false);
                                            this.ctrlCompany.reportCustomizationBindingSource.ResetBindings(false);
                                            this.ctrlUser.companyPreferencesBindingSource.ResetBindings(false);
                                            this.ctrlBackup.companyPreferencesBindingSource.ResetBindings(false);
                                            this.ctrlCompany.globalDefaultsBindingSource.ResetBindings(false);
                                            this.ctrlCustomize.customFieldsBindingSource.ResetBindings(false);
                                            if (rebindDocNo)
                                            {
                                                // Hands the panel the clone. Example: if the
                                                // document number save conflicts, rebindDocNo is
                                                // false and the panel keeps the list that
                                                // RefreshDocNoList loaded.
                                                ctrlDocNos.DocNoList = docNoFormatEditableList;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // bttnSave uses this to decide whether to close the form.
            return data_saved;
        }

        /// <summary>
        /// Runs the pre-save prompts, saves, logs usage and closes. If the save fails, the form
        /// stays open with the user's edits.
        /// </summary>
        private void bttnSave_Click(object sender, EventArgs e)
        {
            // A pending home currency change is confirmed in its own dialog. Cancelling there
            // aborts the whole save, and nothing is written.
            if (_CompanyPreferences.UpdateHomeCurrency != null)
            {
                using (FmChangeHomeCurrency dlg = new FmChangeHomeCurrency(_CompanyPreferences.UpdateHomeCurrency))
                {
                    dlg.ShowDialog(ParentForm);
                    // Any result other than Cancel lets the save continue.
                    if (dlg.DialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // if user info changed, send update
            if (_Company.Email != CompanyAttributeStore.Instance.Get("company.last.email") &&
                !CompanyAttributeStore.Instance.GetBoolWithDefault("company.registration.skip", false) &&
                _Company.Email != inFlowRegistration.Instance.Email)
            {
                // Shown only when the company email differs from both the stored last email and
                // the registered email, and registration has not been skipped.
                using (DlgRegisterEmail dialog = new DlgRegisterEmail())
                {
                    dialog.ShowRegisterEmail(this.ParentForm, _Company.Name, _Company.Email);
                }
            }

            // Saves without rebinding, since the form closes on success.
            if (RebindUI(true, false))
            {
                // Lets other option-dependent controls react to the saved preferences.
                OptionControlsManager.Instance.RefreshAllUIFromOptionControlsRights();

                // Queues four usage records, each listing a group of preference values as they
                // stand after the save.
                StringBuilder changeDesc1 = new StringBuilder("");
                changeDesc1.Append("Show Description : ");
                changeDesc1.Append(_CompanyPreferences.ShowDescription);
                changeDesc1.Append(", Show Uom : ");
                changeDesc1.Append(_CompanyPreferences.ShowUom);
                changeDesc1.Append(", Show Sublocation : ");
                changeDesc1.Append(_CompanyPreferences.ShowSublocation);
                changeDesc1.Append(", Show Vendor Products Only : ");
                changeDesc1.Append(_CompanyPreferences.ShowVendorProductsOnly);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Company, UsageTracker.Action.Save, changeDesc1.ToString());

                StringBuilder changeDesc2 = new StringBuilder("");
                changeDesc2.Append("Currency : ");
                changeDesc2.Append(_CompanyPreferences.CurrencyId);
                changeDesc2.Append(", Show Taxes : ");
                changeDesc2.Append(_CompanyPreferences.ChargeTaxes);
                changeDesc2.Append(", Show Product Tax : ");
                changeDesc2.Append(_CompanyPreferences.ShowItemTax);
                changeDesc2.Append(", Show Secondary Tax : ");
                changeDesc2.Append(_CompanyPreferences.ShowSecondaryTax);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Company, UsageTracker.Action.Save, changeDesc2.ToString());

                StringBuilder changeDesc3 = new StringBuilder("");
                changeDesc3.Append("Auto Backup Every X Days : ");
                changeDesc3.Append(_CompanyPreferences.AutoBackupEveryXDays);
                changeDesc3.Append(", Auto Backup Keep Up To X Days : ");
                changeDesc3.Append(_CompanyPreferences.AutoBackupKeepUpToXDays);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Company, UsageTracker.Action.Save, changeDesc3.ToString());

                StringBuilder changeDesc4 = new StringBuilder("");
                changeDesc4.Append("Allow Negative Inventory : ");
                changeDesc4.Append(_CompanyPreferences.AllowNegativeInventory);
                changeDesc4.Append(", Warn About Negative Inventory : ");
                changeDesc4.Append(_CompanyPreferences.WarnAboutNegativeInventory);
                changeDesc4.Append(", Require Login : ");
                changeDesc4.Append(_CompanyPreferences.RequireLogin);
                changeDesc4.Append(", Require Login For One User : ");
                changeDesc4.Append(_CompanyPreferences.RequireLoginForOneUser);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Company, UsageTracker.Action.Save, changeDesc4.ToString());
                // Closing also runs OnClosing and thus Cancel.
                Close();
            }
        }

        #endregion

        #region MOZ Bar

        /// <summary>
        /// Swaps the content area to the selected entry's panel. Entries with no mapped panel leave
        /// the current panel in place.
        /// </summary>
        private void ctrlMozPanel_ItemSelected(object sender, MozItemEventArgs e)
        {
            Control ctrl;
            if (_sideBarToChildMap.TryGetValue(e.MozItem, out ctrl))
            {
                // Clears the panel before adding so only one settings panel is ever hosted. The
                // removed panel is not disposed and is shown again when re-selected.
                ctrlMainBttnSplitPanel.Panel1.Controls.Clear();
                ctrlMainBttnSplitPanel.Panel1.Controls.Add(ctrl);
            }
        }

        #endregion

        #region ISecuredControl Members

        /// <summary>
        /// Rebuilds the side bar from scratch. The order of these checks is the order in which the
        /// entries appear.
        /// </summary>
        public void RefreshUIFromSecurityRights()
        {
            AppPrincipal principal = CurrentSession.AppPrincipal;

            // Clearing first makes repeated calls idempotent, so entries never appear twice.
            ctrlMozPanel.Items.Clear();

            // Company and References both depend on the company view right. Users is shown only to
            // administrators.
            if (principal.HasAccess(AccessRights.SETG_Company_View))
            {
                ctrlMozPanel.Items.Add(ctrlSidebarCompany);
            }
            if (principal.IsAdministrator)
            {
                ctrlMozPanel.Items.Add(ctrlSidebarUsers);
            }
            if (principal.HasAccess(AccessRights.SETG_Company_View))
            {
                ctrlMozPanel.Items.Add(ctrlSidebarReferences);
            }
            if (principal.HasAccess(AccessRights.SETG_Customization_View))
            {
                ctrlMozPanel.Items.Add(ctrlSideBarDocumentNumbers);
            }
            if (principal.HasAccess(AccessRights.SETG_Customization_View))
            {
                ctrlMozPanel.Items.Add(ctrlSidebarCustomization);
            }
            if (principal.HasAccess(AccessRights.SETG_Customization_View))
            {
                ctrlMozPanel.Items.Add(ctrlSideBarLanguage);
            }
            // Backup is hidden when the session uses sample data, even if the right is granted.
            if (principal.HasAccess(AccessRights.SETG_Backup_View) && !CurrentSession.IsUsingSampleData)
            {
                ctrlMozPanel.Items.Add(ctrlSideBarBackup);
            }
        }

        #endregion

        #region IControlByEdition Members

        /// <summary>
        /// Sets the tooltip title of the Users entry according to the Professional edition.
        /// </summary>
        public void RefreshUIFromEdition()
        {
            EditionControlsManager.SetToolTipTitleByEdition(this.visualTipProvider1, this.ctrlSidebarUsers, EnumEdition.Enums.Professional);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container, which owns the image list and tooltip
        /// provider. The settings panels created in Init are only disposed if they are hosted in
        /// the control tree at that time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. A fixed split holds a 140-pixel side bar on the left and, on
        /// the right, a content panel over a 30-pixel button strip with Save &amp; Close (the
        /// accept button) and Cancel (DialogResult.Cancel). It also adds all seven side bar
        /// entries, whose image indexes 0 to 6 match imageList1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSetting));
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip windowToolTip = new Skybound.VisualTips.VisualTip();
            this.ctrlMainSplitPanel = new Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlMozPanel = new Pabo.MozBar.MozPane();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ctrlSidebarCompany = new Pabo.MozBar.MozItem();
            this.ctrlSidebarUsers = new Pabo.MozBar.MozItem();
            this.ctrlSidebarReferences = new Pabo.MozBar.MozItem();
            this.ctrlSideBarDocumentNumbers = new Pabo.MozBar.MozItem();
            this.ctrlSidebarCustomization = new Pabo.MozBar.MozItem();
            this.ctrlSideBarLanguage = new Pabo.MozBar.MozItem();
            this.ctrlSideBarBackup = new Pabo.MozBar.MozItem();
            this.ctrlMainBttnSplitPanel = new Rapid.Base.CtrlStyledSplitContainer();
            this.bttnCancel = new Rapid.Base.CtrlStyledButton();
            this.bttnSave = new Rapid.Base.CtrlStyledButton();
            this.mozItem1 = new Pabo.MozBar.MozItem();
            this.mozItem2 = new Pabo.MozBar.MozItem();
            this.mozItem3 = new Pabo.MozBar.MozItem();
            this.mozItem4 = new Pabo.MozBar.MozItem();
            this.mozItem5 = new Pabo.MozBar.MozItem();
            this.mozItem6 = new Pabo.MozBar.MozItem();
            this.mozItem7 = new Pabo.MozBar.MozItem();
            this.ctrlItemCompany = new Pabo.MozBar.MozItem();
            this.ctrlItemUsers = new Pabo.MozBar.MozItem();
            this.ctrlItemReferences = new Pabo.MozBar.MozItem();
            this.ctrlItemBackup = new Pabo.MozBar.MozItem();
            this.ctrlItemImport = new Pabo.MozBar.MozItem();
            this.ctrlItemExport = new Pabo.MozBar.MozItem();
            this.ctrlItemCustomize = new Pabo.MozBar.MozItem();
            this.mozItem8 = new Pabo.MozBar.MozItem();
            this.mozItem9 = new Pabo.MozBar.MozItem();
            this.mozItem10 = new Pabo.MozBar.MozItem();
            this.mozItem11 = new Pabo.MozBar.MozItem();
            this.mozItem12 = new Pabo.MozBar.MozItem();
            this.mozItem13 = new Pabo.MozBar.MozItem();
            this.mozItem14 = new Pabo.MozBar.MozItem();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlMainSplitPanel.Panel1.SuspendLayout();
            this.ctrlMainSplitPanel.Panel2.SuspendLayout();
            this.ctrlMainSplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).BeginInit();
            this.ctrlMozPanel.SuspendLayout();
            this.ctrlMainBttnSplitPanel.Panel2.SuspendLayout();
            this.ctrlMainBttnSplitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.ctrlMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainSplitPanel.IsSplitterFixed = true;
            this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            // 
            // ctrlMainSplitPanel.Panel1
            // 
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlMozPanel);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip2);
            // 
            // ctrlMainSplitPanel.Panel2
            // 
            this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlMainBttnSplitPanel);
            this.ctrlMainSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel2, visualTip1);
            this.ctrlMainSplitPanel.Size = new System.Drawing.Size(594, 478);
            this.ctrlMainSplitPanel.SplitterDistance = 140;
            this.ctrlMainSplitPanel.SplitterWidth = 2;
            this.ctrlMainSplitPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel, visualTip41);
            // 
            // ctrlMozPanel
            // 
            this.ctrlMozPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMozPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.ctrlMozPanel.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.ctrlMozPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMozPanel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlMozPanel.ImageList = this.imageList1;
            this.ctrlMozPanel.ItemBorderStyles.Focus = System.Windows.Forms.ButtonBorderStyle.None;
            this.ctrlMozPanel.ItemBorderStyles.Selected = System.Windows.Forms.ButtonBorderStyle.None;
            this.ctrlMozPanel.ItemColors.Background = System.Drawing.Color.Transparent;
            this.ctrlMozPanel.ItemColors.Border = System.Drawing.Color.Transparent;
            this.ctrlMozPanel.ItemColors.Divider = System.Drawing.Color.Transparent;
            this.ctrlMozPanel.ItemColors.FocusBackground = System.Drawing.Color.Transparent;
            this.ctrlMozPanel.ItemColors.FocusBorder = System.Drawing.Color.Transparent;
            this.ctrlMozPanel.ItemColors.FocusText = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlMozPanel.ItemColors.SelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctrlMozPanel.ItemColors.SelectedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctrlMozPanel.ItemColors.SelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlMozPanel.ItemColors.Text = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlMozPanel.Items.AddRange(new Pabo.MozBar.MozItem[] {
            this.ctrlSidebarCompany,
            this.ctrlSidebarUsers,
            this.ctrlSidebarReferences,
            this.ctrlSideBarDocumentNumbers,
            this.ctrlSidebarCustomization,
            this.ctrlSideBarLanguage,
            this.ctrlSideBarBackup});
            this.ctrlMozPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMozPanel.Name = "ctrlMozPanel";
            this.ctrlMozPanel.Size = new System.Drawing.Size(140, 478);
            this.ctrlMozPanel.TabIndex = 3;
            this.visualTipProvider1.SetVisualTip(this.ctrlMozPanel, visualTip40);
            this.ctrlMozPanel.ItemSelected += new Pabo.MozBar.MozItemEventHandler(this.ctrlMozPanel_ItemSelected);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Company_Company-settings.png");
            this.imageList1.Images.SetKeyName(1, "Company-Settings_User.png");
            this.imageList1.Images.SetKeyName(2, "NewIcon_References.png");
            this.imageList1.Images.SetKeyName(3, "NewIcon_Doc_Numbers.png");
            this.imageList1.Images.SetKeyName(4, "Company-Settings_Custom-Fields.png");
            this.imageList1.Images.SetKeyName(5, "NewIcon_Company_Settings_Field_Naming.png");
            this.imageList1.Images.SetKeyName(6, "NewIcon_Auto_Backup.png");
            // 
            // ctrlSidebarCompany
            // 
            this.ctrlSidebarCompany.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSidebarCompany.Images.Focus = 0;
            this.ctrlSidebarCompany.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage")));
            this.ctrlSidebarCompany.Images.Normal = 0;
            this.ctrlSidebarCompany.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage")));
            this.ctrlSidebarCompany.Images.Selected = 0;
            this.ctrlSidebarCompany.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage")));
            this.ctrlSidebarCompany.Location = new System.Drawing.Point(2, 2);
            this.ctrlSidebarCompany.Name = "ctrlSidebarCompany";
            this.ctrlSidebarCompany.Size = new System.Drawing.Size(136, 63);
            this.ctrlSidebarCompany.TabIndex = 0;
            this.ctrlSidebarCompany.Text = "Company";
            visualTip3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip3.Text = "Contains information of your company.  Also sets options that will be used for th" +
    "e whole company.";
            this.visualTipProvider1.SetVisualTip(this.ctrlSidebarCompany, visualTip3);
            // 
            // ctrlSidebarUsers
            // 
            this.ctrlSidebarUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSidebarUsers.Images.Focus = 1;
            this.ctrlSidebarUsers.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage1")));
            this.ctrlSidebarUsers.Images.Normal = 1;
            this.ctrlSidebarUsers.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage1")));
            this.ctrlSidebarUsers.Images.Selected = 1;
            this.ctrlSidebarUsers.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage1")));
            this.ctrlSidebarUsers.Location = new System.Drawing.Point(2, 67);
            this.ctrlSidebarUsers.Name = "ctrlSidebarUsers";
            this.ctrlSidebarUsers.Size = new System.Drawing.Size(136, 63);
            this.ctrlSidebarUsers.TabIndex = 1;
            this.ctrlSidebarUsers.Text = "Users";
            visualTip6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip6.Text = "Sets the access rights for multiple users of inFlow.";
            this.visualTipProvider1.SetVisualTip(this.ctrlSidebarUsers, visualTip6);
            // 
            // ctrlSidebarReferences
            // 
            this.ctrlSidebarReferences.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSidebarReferences.Images.Focus = 2;
            this.ctrlSidebarReferences.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage2")));
            this.ctrlSidebarReferences.Images.Normal = 2;
            this.ctrlSidebarReferences.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage2")));
            this.ctrlSidebarReferences.Images.Selected = 2;
            this.ctrlSidebarReferences.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage2")));
            this.ctrlSidebarReferences.Location = new System.Drawing.Point(2, 132);
            this.ctrlSidebarReferences.Name = "ctrlSidebarReferences";
            this.ctrlSidebarReferences.Size = new System.Drawing.Size(136, 63);
            this.ctrlSidebarReferences.TabIndex = 2;
            this.ctrlSidebarReferences.Text = "References";
            visualTip4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip4.Text = "Contains a list of references used for quicker data entry in inFlow.";
            this.visualTipProvider1.SetVisualTip(this.ctrlSidebarReferences, visualTip4);
            // 
            // ctrlSideBarDocumentNumbers
            // 
            this.ctrlSideBarDocumentNumbers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSideBarDocumentNumbers.Images.Focus = 3;
            this.ctrlSideBarDocumentNumbers.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage3")));
            this.ctrlSideBarDocumentNumbers.Images.Normal = 3;
            this.ctrlSideBarDocumentNumbers.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage3")));
            this.ctrlSideBarDocumentNumbers.Images.Selected = 3;
            this.ctrlSideBarDocumentNumbers.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage3")));
            this.ctrlSideBarDocumentNumbers.Location = new System.Drawing.Point(2, 197);
            this.ctrlSideBarDocumentNumbers.Name = "ctrlSideBarDocumentNumbers";
            this.ctrlSideBarDocumentNumbers.Size = new System.Drawing.Size(136, 63);
            this.ctrlSideBarDocumentNumbers.TabIndex = 5;
            this.ctrlSideBarDocumentNumbers.Text = "Doc. Numbers";
            visualTip7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip7.Text = "Change the patterns for document numbers here.";
            this.visualTipProvider1.SetVisualTip(this.ctrlSideBarDocumentNumbers, visualTip7);
            // 
            // ctrlSidebarCustomization
            // 
            this.ctrlSidebarCustomization.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSidebarCustomization.Images.Focus = 4;
            this.ctrlSidebarCustomization.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage4")));
            this.ctrlSidebarCustomization.Images.Normal = 4;
            this.ctrlSidebarCustomization.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage4")));
            this.ctrlSidebarCustomization.Images.Selected = 4;
            this.ctrlSidebarCustomization.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage4")));
            this.ctrlSidebarCustomization.Location = new System.Drawing.Point(2, 262);
            this.ctrlSidebarCustomization.Name = "ctrlSidebarCustomization";
            this.ctrlSidebarCustomization.Size = new System.Drawing.Size(136, 63);
            this.ctrlSidebarCustomization.TabIndex = 3;
            this.ctrlSidebarCustomization.Text = "Custom Fields";
            visualTip36.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip36.Text = "Customize inFlow to fit for your company by adding custom fields.";
            this.visualTipProvider1.SetVisualTip(this.ctrlSidebarCustomization, visualTip36);
            // 
            // ctrlSideBarLanguage
            // 
            this.ctrlSideBarLanguage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSideBarLanguage.Images.Focus = 5;
            this.ctrlSideBarLanguage.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage5")));
            this.ctrlSideBarLanguage.Images.Normal = 5;
            this.ctrlSideBarLanguage.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage5")));
            this.ctrlSideBarLanguage.Images.Selected = 5;
            this.ctrlSideBarLanguage.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage5")));
            this.ctrlSideBarLanguage.Location = new System.Drawing.Point(2, 327);
            this.ctrlSideBarLanguage.Name = "ctrlSideBarLanguage";
            this.ctrlSideBarLanguage.Size = new System.Drawing.Size(136, 63);
            this.ctrlSideBarLanguage.TabIndex = 7;
            this.ctrlSideBarLanguage.Text = "Rename Fields";
            visualTip42.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip42.Text = "Rename or translate any of the text (labels, column headers, etc.) within inFlow" +
    ".";
            this.visualTipProvider1.SetVisualTip(this.ctrlSideBarLanguage, visualTip42);
            // 
            // ctrlSideBarBackup
            // 
            this.ctrlSideBarBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlSideBarBackup.Images.Focus = 6;
            this.ctrlSideBarBackup.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage6")));
            this.ctrlSideBarBackup.Images.Normal = 6;
            this.ctrlSideBarBackup.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage6")));
            this.ctrlSideBarBackup.Images.Selected = 6;
            this.ctrlSideBarBackup.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage6")));
            this.ctrlSideBarBackup.Location = new System.Drawing.Point(2, 392);
            this.ctrlSideBarBackup.Name = "ctrlSideBarBackup";
            this.ctrlSideBarBackup.Size = new System.Drawing.Size(136, 63);
            this.ctrlSideBarBackup.TabIndex = 6;
            this.ctrlSideBarBackup.Text = "Auto Backup";
            visualTip37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip37.Text = "Set the options for automatic backup.";
            this.visualTipProvider1.SetVisualTip(this.ctrlSideBarBackup, visualTip37);
            // 
            // ctrlMainBttnSplitPanel
            // 
            this.ctrlMainBttnSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainBttnSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ctrlMainBttnSplitPanel.IsSplitterFixed = true;
            this.ctrlMainBttnSplitPanel.Location = new System.Drawing.Point(4, 4);
            this.ctrlMainBttnSplitPanel.Name = "ctrlMainBttnSplitPanel";
            this.ctrlMainBttnSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlMainBttnSplitPanel.Panel1
            // 
            this.visualTipProvider1.SetVisualTip(this.ctrlMainBttnSplitPanel.Panel1, visualTip39);
            // 
            // ctrlMainBttnSplitPanel.Panel2
            // 
            this.ctrlMainBttnSplitPanel.Panel2.Controls.Add(this.bttnCancel);
            this.ctrlMainBttnSplitPanel.Panel2.Controls.Add(this.bttnSave);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainBttnSplitPanel.Panel2, visualTip38);
            this.ctrlMainBttnSplitPanel.Panel2MinSize = 30;
            this.ctrlMainBttnSplitPanel.Size = new System.Drawing.Size(444, 470);
            this.ctrlMainBttnSplitPanel.SplitterDistance = 439;
            this.ctrlMainBttnSplitPanel.SplitterWidth = 1;
            this.ctrlMainBttnSplitPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainBttnSplitPanel, visualTip34);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancel.AutoEllipsis = true;
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCancel.Location = new System.Drawing.Point(340, 4);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(100, 21));
            this.bttnCancel.Size = new System.Drawing.Size(100, 21);
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnCancel, visualTip8);
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSave.AutoEllipsis = true;
            this.bttnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnSave.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnSave.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnSave.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnSave.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSave.Location = new System.Drawing.Point(234, 4);
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(100, 21));
            this.bttnSave.Size = new System.Drawing.Size(100, 21);
            this.bttnSave.TabIndex = 0;
            this.bttnSave.Text = "&Save && Close";
            this.bttnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnSave.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnSave, visualTip9);
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // ctrlItemCompany
            // 
            this.ctrlItemCompany.Images.Focus = -1;
            this.ctrlItemCompany.Images.FocusImage = null;
            this.ctrlItemCompany.Images.Normal = -1;
            this.ctrlItemCompany.Images.NormalImage = null;
            this.ctrlItemCompany.Images.Selected = -1;
            this.ctrlItemCompany.Images.SelectedImage = null;
            this.ctrlItemCompany.Location = new System.Drawing.Point(2, 2);
            this.ctrlItemCompany.Name = "ctrlItemCompany";
            this.ctrlItemCompany.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemCompany.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemCompany, visualTip5);
            // 
            // ctrlItemUsers
            // 
            this.ctrlItemUsers.Images.Focus = 1;
            this.ctrlItemUsers.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage13")));
            this.ctrlItemUsers.Images.Normal = 1;
            this.ctrlItemUsers.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage13")));
            this.ctrlItemUsers.Images.Selected = 1;
            this.ctrlItemUsers.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage13")));
            this.ctrlItemUsers.Location = new System.Drawing.Point(2, 61);
            this.ctrlItemUsers.Name = "ctrlItemUsers";
            this.ctrlItemUsers.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemUsers.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemUsers, visualTip35);
            // 
            // ctrlItemReferences
            // 
            this.ctrlItemReferences.Images.Focus = 5;
            this.ctrlItemReferences.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage14")));
            this.ctrlItemReferences.Images.Normal = 5;
            this.ctrlItemReferences.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage14")));
            this.ctrlItemReferences.Images.Selected = 5;
            this.ctrlItemReferences.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage14")));
            this.ctrlItemReferences.Location = new System.Drawing.Point(2, 120);
            this.ctrlItemReferences.Name = "ctrlItemReferences";
            this.ctrlItemReferences.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemReferences.TabIndex = 6;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemReferences, visualTip44);
            // 
            // ctrlItemBackup
            // 
            this.ctrlItemBackup.Images.Focus = 2;
            this.ctrlItemBackup.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage15")));
            this.ctrlItemBackup.Images.Normal = 2;
            this.ctrlItemBackup.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage15")));
            this.ctrlItemBackup.Images.Selected = 2;
            this.ctrlItemBackup.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage15")));
            this.ctrlItemBackup.Location = new System.Drawing.Point(2, 179);
            this.ctrlItemBackup.Name = "ctrlItemBackup";
            this.ctrlItemBackup.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemBackup.TabIndex = 3;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemBackup, visualTip43);
            // 
            // ctrlItemImport
            // 
            this.ctrlItemImport.Images.Focus = 3;
            this.ctrlItemImport.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage16")));
            this.ctrlItemImport.Images.Normal = 3;
            this.ctrlItemImport.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage16")));
            this.ctrlItemImport.Images.Selected = 3;
            this.ctrlItemImport.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage16")));
            this.ctrlItemImport.Location = new System.Drawing.Point(2, 238);
            this.ctrlItemImport.Name = "ctrlItemImport";
            this.ctrlItemImport.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemImport.TabIndex = 4;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemImport, visualTip45);
            // 
            // ctrlItemExport
            // 
            this.ctrlItemExport.Images.Focus = 4;
            this.ctrlItemExport.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage17")));
            this.ctrlItemExport.Images.Normal = 4;
            this.ctrlItemExport.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage17")));
            this.ctrlItemExport.Images.Selected = 4;
            this.ctrlItemExport.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage17")));
            this.ctrlItemExport.Location = new System.Drawing.Point(2, 297);
            this.ctrlItemExport.Name = "ctrlItemExport";
            this.ctrlItemExport.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemExport.TabIndex = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemExport, visualTip46);
            // 
            // ctrlItemCustomize
            // 
            this.ctrlItemCustomize.Images.Focus = 6;
            this.ctrlItemCustomize.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage18")));
            this.ctrlItemCustomize.Images.Normal = 6;
            this.ctrlItemCustomize.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage18")));
            this.ctrlItemCustomize.Images.Selected = 6;
            this.ctrlItemCustomize.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage18")));
            this.ctrlItemCustomize.Location = new System.Drawing.Point(2, 356);
            this.ctrlItemCustomize.Name = "ctrlItemCustomize";
            this.ctrlItemCustomize.Size = new System.Drawing.Size(40, 57);
            this.ctrlItemCustomize.TabIndex = 7;
            this.visualTipProvider1.SetVisualTip(this.ctrlItemCustomize, visualTip52);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Basic;
            // 
            // FmSetting
            // 
            this.AcceptButton = this.bttnSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(594, 478);
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 473);
            this.Name = "FmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow - General Settings";
            this.visualTipProvider1.SetVisualTip(this, windowToolTip);
            this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlMainSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlMainSplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).EndInit();
            this.ctrlMozPanel.ResumeLayout(false);
            this.ctrlMainBttnSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlMainBttnSplitPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Identifies a settings page for ChangePage. Each value is a key in _pageToSideBarMap.
        /// </summary>
        public enum Pages
        {
            Company,
            User,
            Reference,
            DocumentNumbers,
            Customize,
            Language,
            Backup
        }
    }
}
