using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Text;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// This class keeps track of how often certain actions are performed by users and sends it to the usage web service
	/// </summary>
	public class UsageTracker : IInitializeClass
	{
		public enum Module
		{
			General,
			Sales,
			Purchase,
			Inventory,
			Reports,
			Settings,
			Other
		}

		// ==========================================================
		// IMPORTANT
		// Do NOT remove Entities, Actions nor Modules. You can only add to the end
		// ==========================================================

		public enum Entity
		{
			/// <summary>
			/// Stored and sent keys are the display texts built in QueueUpPerformedAction, not enum
			/// numbers. Changing a display text starts a separate counter instead of continuing the
			/// old one.
			/// </summary>
			General_Overview,
			General_Dashboard,
			General_GetStarted,
			Sales_SO,
			Sales_Customer,
			Purchase_PO,
			Purchase_Vendor,
			Inv_ReorderStock,
			Inv_CountSheet,
			Inv_TransferStock,
			Inv_AdjustStock,
			Inv_CurrentStock,
			Inv_History,
			Inv_CostLog,
			Inv_Product,
			Inv_WorkOrder,
			Inv_ProductCategory,
			Inv_AdjustPrices,
			Reports_Customize,
			Reports_Report,
			Settings_Company,
			Settings_PersonalSettings,
			Settings_PrintSettings,
			Settings_Import,
			Settings_Export,
			Settings_Backup,
			Settings_Restore,
			Settings_StartupQuestionnaire,
			Settings_ResetDatabaseToBlank,
			Settings_ResetSampleDatabase,
			Other_HelpCenter,
			Other_HelpCenterPost,
			Other_Popup,
			Other_Other,
			ConnectToServer,
			Settings_ConnectionType,
			UpgradeTool,
			Login
		}

		public enum Action
		{
			New,
			Save,
			Print,
			Duplicate,
			Version,
			Sticky,
			Activate,
			Deactivate,
			Search,
			Generate,
			View,
			Delete,
			Other,
			Export,
			Clicked,
			Change,
			Login,
			Completed
		}

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Parts of a key are joined with this text. A custom string or field name that contains it
		/// cannot be told apart from an extra segment.
		/// </summary>
		private const string ACTION_DELIM = " -> ";
		private const string FIELD_DELIM = " -> ";
		private static UsageTracker _instance;

		#region Dictionaries to keep track of actions being performed in each session
		/// <summary>
		/// Both queues are read and written only under TimedLock on this instance, shared with the
		/// timer save and the send completion.
		/// </summary>
		Dictionary<string, int> queuedActions = new Dictionary<string, int>();
		Dictionary<string, int> queuedFields = new Dictionary<string, int>();
		#endregion

		#region Lists to keep track of data sent to web service along with what we sent (and now can determine if we should delete them)
		/// <summary>
		/// These lists are replaced on every send. The completion handler always works from the
		/// lists of the most recent send.
		/// </summary>
		private List<string> sentActionTypes;
		private List<int> sentActionTotals;
		private List<string> sentFieldTypes;
		private List<int> sentFieldTotals;
		#endregion

		public static UsageTracker Instance
		{
			get
			{
				if (_instance == null)
					_instance = new UsageTracker();

				return _instance;
			}
		}

		public UsageTracker() { }

		#region Save in Timer
		/// <summary>
		/// Keeping this reference keeps the timer alive. An unreferenced System.Threading.Timer can
		/// be collected and stop firing.
		/// </summary>
		System.Threading.Timer SaveTimer;
		#endregion
		
		#region Startup/Login
		public void InitAtStartupBeforeLogin()
		{
			
		}
		public void InitAfterLogin()
		{
			// Runs on a thread-pool thread so that database and web-service calls do not hold up
			// login.
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.SaveUsageAtStartup));
		}
		private void SaveUsageAtStartup(object ignored)
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			inFlowUsage usageToSave;

			// A null id means no usage row has been stored yet.
			var thisSessionUsageId = CmdGetUsageId.GetFromStoredProcedure();

			// there are no current stored data--create a new one
			if (thisSessionUsageId.inFlowUsageId == null)
				usageToSave = inFlowUsage.NewinFlowUsage();

			// there is a current stored data--update
			else
				usageToSave = inFlowUsage.GetinFlowUsage((int) thisSessionUsageId.inFlowUsageId);

			// This counts one access per login. The row is saved before the send so that the sent
			// total includes this access.
			usageToSave.TotalAccessed = usageToSave.TotalAccessed + 1;

			// Save
			usageToSave.Save();

			// we will send app start up information to the server only after the first user logs in
			SendUsageToServer(usageToSave);

			// now start timer to save usage data periodically
			StartSaveUsageTimer();
		}
		/// <summary>
		/// Only entries with a non-empty type and a total above zero are sent. The sent types and
		/// totals are kept as parallel lists, where index i of one matches index i of the other,
		/// and the completion handler reads them.
		/// </summary>
		private void SendUsageToServer(Renrenex.Rapid.Module.inFlowUsage usage)
		{
			try
			{
				
				// Do not track or send any usage if usage tracking is disabled
				if (!Constants.TrackUsage)
					return;

				// do *NOT* send usage if it isn't enabled by the user
				if (!PersonalPreferences.Instance.AllowUsageTracking)
					return;

				// do not send any data if we are in sample data mode
				if (CmdGetIsUsingSampleData.GetIsUsingSampleData())
					return;

				// Send Usage data to web service
				if (WSProxy.TestWSOnline())
				{
					// save these so we can make a copy in actionFinished
					this.sentActionTypes = new List<string>();
					this.sentActionTotals = new List<int>();
					foreach (inFlowUsageAction usageAction in usage.inFlowUsageActionList)
					{
						// make sure the usageAction is valid before sending it to the web service
						if (usageAction.ActionType != null && usageAction.ActionType != "" && usageAction.TotalActionPerformed > 0)
						{
							sentActionTypes.Add(usageAction.ActionType);
							sentActionTotals.Add(usageAction.TotalActionPerformed);
						}

					}

					// save these so we can make a copy in actionFinished
					this.sentFieldTypes = new List<string>();
					this.sentFieldTotals = new List<int>();
					foreach (inFlowUsageField usageField in usage.inFlowUsageFieldList)
					{
						// make sure the usageField is valid before sending it to the web service
						if (usageField.FieldType != null && usageField.FieldType != "" && usageField.Count > 0)
						{
							sentFieldTypes.Add(usageField.FieldType);
							sentFieldTotals.Add(usageField.Count);
						}

					}

					// Get a web service object
					inFlowInventoryWebServices serviceObj = WSProxy.GetDefaultWSObject();

					// Before calling service (just to be safe), remove if the event already exsits, and no matter what, add the event
					// Note: if we do not want to worry about Thread race conditions, put this code in the constructor
					//       however, any updates to the serviceObj will not take affect in future calls asynchronously
					serviceObj.inFlowTrackUsageEdition2000Completed -= new inFlowTrackUsageEdition2000CompletedEventHandler(serviceObj_inFlowTrackUsageEdition2000Completed);
					// Removing the handler before adding it keeps exactly one subscription even
					// when the same service object is handed out again. Each extra subscription
					// would run the completion handler again and subtract the sent totals more
					// than once.
					serviceObj.inFlowTrackUsageEdition2000Completed += new inFlowTrackUsageEdition2000CompletedEventHandler(serviceObj_inFlowTrackUsageEdition2000Completed);

					WSProxy.TrackUsageEdition2000Async(
						CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID,
						HardwareInfo.Instance.GetShortHardwareKey(),
						InFlowConstants.SoftwareVersion,
						EnumEdition.GetDisplayText(CurrentSession.EditionLicensed),
						usage.TotalAccessed,
						sentActionTypes.ToArray(),
						sentActionTotals.ToArray(),
						sentFieldTypes.ToArray(),
						sentFieldTotals.ToArray()
					);
				}

			}
			catch (Exception e)
			{
				// Errors are logged and not rethrown. This code runs on a worker thread, where an
				// unhandled exception would end the process.
				log.Error("Error sending Usage data to web service.", e);
			}
		}
		/// <summary>
		/// Runs when the asynchronous send completes. It subtracts exactly the amounts recorded at
		/// send time, so anything saved between the send and this callback survives. For example,
		/// stored 7 and sent 7, then 3 more saved before completion, leaves 10 - 7 = 3.
		/// </summary>
		void serviceObj_inFlowTrackUsageEdition2000Completed(object sender, inFlowTrackUsageEdition2000CompletedEventArgs e)
		{
			try
			{
				// The send failed or was cancelled, so the stored totals are kept for the next send.
				if (e.Error != null || e.Cancelled)
					return;
				using (TimedLock tl = TimedLock.Lock(this))
				{
					// The usage is reloaded from the database rather than reusing the object that
					// was sent, so the subtraction applies to the current stored totals.
					var thisSessionUsageId = CmdGetUsageId.GetFromStoredProcedure();
					// we should *NEVER* have a null usage data here
					if (thisSessionUsageId.inFlowUsageId == null)
						return;

					inFlowUsage usage = inFlowUsage.GetinFlowUsage((int)thisSessionUsageId.inFlowUsageId);

					// since we have already sent usage over; delete them now
					if (sentActionTypes != null && sentFieldTotals != null && sentActionTypes.Count == sentActionTotals.Count)
					{
						// Each sent type is subtracted from the first stored entry with the same
						// type. Types that are no longer stored are skipped.
						for (int i = 0; i < sentActionTypes.Count; i++)
						{
							// first find the usage object we need to update
							foreach (inFlowUsageAction usageAction in  usage.inFlowUsageActionList)
							{
								// if we still have this usage action item and order of execution didn't change
								if (usageAction.ActionType != null && usageAction.ActionType == sentActionTypes[i])
								{
									// A total brought down to zero stays stored but is not sent
									// again, because sending only includes totals above zero.
									usageAction.TotalActionPerformed -= sentActionTotals[i];

									// done once we found the matching one
									break;
								}
							}
						}
					}

					// since we have already sent usage fields over; delete them now
					if (sentFieldTypes != null && sentFieldTotals != null && sentFieldTypes.Count == sentFieldTotals.Count)
					{
						for (int i = 0; i < sentFieldTypes.Count; i++)
						{
							// first find the usage object we need to update
							foreach (inFlowUsageField usageField in usage.inFlowUsageFieldList)
							{
								// if we still have this usage action item and order of execution didn't change
								if (usageField.FieldType != null && usageField.FieldType == sentFieldTypes[i])
								{
									usageField.Count -= sentFieldTotals[i];

									// done once we found the matching one
									break;
								}
							}
						}
					}

					// Save
					usage.Save();
				}
			} catch (Exception x) {
				log.Error("Error wiping data sent to web service.", x);
			}

		}
		#endregion


		#region Save To DB Timer Functions
		public void StartSaveUsageTimer()
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			StartSaveUsageTimer(Constants.DefaultSaveUsageIntervalMs);

		}
		public void StartSaveUsageTimer(int updateIntervalMs)
		{
			// Stopping first means a restart replaces the timer instead of running two.
			StopTimer();
			// The first save happens one interval after start and then every interval after that.
			// Ticks run on pool threads and take turns on the lock.
			SaveTimer = new System.Threading.Timer(this.SaveUsageThread, null, updateIntervalMs, updateIntervalMs);
		}
		public void StopTimer()
		{
			if (SaveTimer != null)
				SaveTimer.Dispose();
			// Dispose does not wait, so a callback that is already running may finish after this.
			SaveTimer = null;
		}
		private void SaveUsageThread(object ignoredParam)
		{
			SaveUsageToDatabaseNow();
		}

		/// <summary>
		/// Saves usage into the database. This could be called on a Timer or through some other means.
		/// </summary>
		public void SaveUsageToDatabaseNow()
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			log.Info("Starting Usage Saving");

			try
			{
				// if the user does not have the Internet connection, we do not need to bother to save this session's Usage Stats
				//    because, we don't have the way to accummulate them anywhere; this is not a problem, just do not forget to empty the queued item
				if (!ConnectionMonitor.Instance.IsListening)
					return;

				using (TimedLock tl = TimedLock.Lock(this))
				{
					log.Debug("Entering Lock");

					var thisSessionUsageId = CmdGetUsageId.GetFromStoredProcedure();

					// we should *NEVER* have a null usage data here
					if (thisSessionUsageId.inFlowUsageId == null)
						return;

					inFlowUsage usageToSave = inFlowUsage.GetinFlowUsage((int)thisSessionUsageId.inFlowUsageId);

					// Queued counts are merged into the stored rows. A key that is already stored
					// gets the queued count added to it, and a new key gets a new row.
					foreach (string actionType in queuedActions.Keys)
					{
						int actionPerformed = queuedActions[actionType];

						// search for ActionType in all available UsageActions
						inFlowUsageAction existingAction = null;
						foreach (inFlowUsageAction obj in usageToSave.inFlowUsageActionList)
						{
							if (obj.ActionType == actionType)
							{
								existingAction = obj;
								break;
							}
						}

						// there is no current stored data--create a new one
						if (existingAction == null)
						{
							existingAction = usageToSave.inFlowUsageActionList.AddNew();
						}

						// For a matching row this reassigns the same text. A row created by AddNew
						// needs it set.
						existingAction.ActionType = actionType;
						existingAction.TotalActionPerformed += actionPerformed;
					}


					// Save Usage Field object to database
					foreach (string fieldType in queuedFields.Keys)
					{
						int fieldTimes = queuedFields[fieldType];

						// search for FieldType in all available UsageActions
						inFlowUsageField existingField = null;
						foreach (inFlowUsageField obj in usageToSave.inFlowUsageFieldList)
						{
							if (obj.FieldType == fieldType)
							{
								existingField = obj;
								break;
							}
						}

						// there is no current stored data--create a new one
						if (existingField == null)
						{
							existingField = usageToSave.inFlowUsageFieldList.AddNew();
						}

						existingField.FieldType = fieldType;
						existingField.Count += fieldTimes;
					}

					// make sure we update the data
					usageToSave.Save();

					// The queues are cleared only after Save succeeds. If anything above throws,
					// the counts stay queued and are added again on the next tick.
					queuedActions.Clear();
					queuedFields.Clear();

					log.Debug("Exiting Lock");
				}
			}
			catch (Exception e)
			{
				log.Error("Error saving Usage to database", e);
			}

			log.Info("Finished Usage Saving");
		}
		#endregion


		#region Save Action Performed
		/// <summary>
		/// Called by any Form in the application to notify the Usage Tracker that action was performed
		/// </summary>
		/// <param name="m">Which module this action originated from</param>
		/// <param name="e">What item was this action performed on</param>
		/// <param name="a">What was the action performed</param>
		public void QueueUpPerformedAction(Module m, Entity e, Action a)
		{
			QueueUpPerformedAction(m, e, a, "");
		}
		public void QueueUpPerformedAction(Module m, Entity e, Action a, string customStringToAppend)
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			// An example key is "Sales -> Sales Order -> Save", or "Sales -> Sales Order -> Save
			// -> X" with the custom string "X".
			StringBuilder sb = new StringBuilder();

			#region Add Modules
			switch (m)
			{
				case Module.General:
					sb.Append("General");
					break;

				case Module.Sales:
					sb.Append("Sales");
					break;

				case Module.Purchase:
					sb.Append("Purchase");
					break;

				case Module.Inventory:
					sb.Append("Inventory");
					break;

				case Module.Reports:
					sb.Append("Reports");
					break;

				case Module.Settings:
					sb.Append("Settings");
					break;

				case Module.Other:
					sb.Append("Other");
					break;

				default:
					// A value outside the named members, such as a cast integer, falls back to
					// ToString.
					sb.Append(m.ToString());
					break;
			}
			sb.Append(ACTION_DELIM);
			#endregion
			#region Add Entities
			// The text appended here, not the enum name, becomes part of the stored key. For
			// example, Inv_CountSheet is stored as "Count Stock".
			switch (e)
			{
				case Entity.General_Overview:
					sb.Append("Overview");
					break;

				case Entity.General_Dashboard:
					sb.Append("Dashboard");
					break;

				case Entity.General_GetStarted:
					sb.Append("Get Started");
					break;

				case Entity.Sales_SO:
					sb.Append("Sales Order");
					break;

				case Entity.Sales_Customer:
					sb.Append("Customer");
					break;

				case Entity.Purchase_PO:
					sb.Append("Purchase Order");
					break;

				case Entity.Purchase_Vendor:
					sb.Append("Vendor");
					break;

				case Entity.Inv_ReorderStock:
					sb.Append("Reorder Stock");
					break;

				case Entity.Inv_CountSheet:
					sb.Append("Count Stock");
					break;

				case Entity.Inv_TransferStock:
					sb.Append("Transfer Stock");
					break;

				case Entity.Inv_AdjustStock:
					sb.Append("Adjust Stock");
					break;

				case Entity.Inv_CurrentStock:
					sb.Append("Current Stock");
					break;

				case Entity.Inv_History:
					sb.Append("History");
					break;

				case Entity.Inv_CostLog:
					sb.Append("Cost Log");
					break;

				case Entity.Inv_Product:
					sb.Append("Product");
					break;

				case Entity.Inv_WorkOrder:
					sb.Append("Work Order");
					break;

				case Entity.Inv_ProductCategory:
					sb.Append("Product Category");
					break;

				case Entity.Inv_AdjustPrices:
					sb.Append("Adjust Prices");
					break;

				case Entity.Reports_Customize:
					sb.Append("Report Customization");
					break;

				case Entity.Reports_Report:
					sb.Append("Report");
					break;

				case Entity.Settings_Company:
					sb.Append("Company");
					break;

				case Entity.Settings_PersonalSettings:
					sb.Append("Personal Settings");
					break;

				case Entity.Settings_PrintSettings:
					sb.Append("Print Settings");
					break;

				case Entity.Settings_Import:
					sb.Append("Import");
					break;

				case Entity.Settings_Export:
					sb.Append("Export");
					break;

				case Entity.Settings_Backup:
					sb.Append("Backup");
					break;

				case Entity.Settings_Restore:
					sb.Append("Restore");
					break;

				case Entity.Settings_StartupQuestionnaire:
					sb.Append("Startup Questionnaire");
					break;

				case Entity.Settings_ResetDatabaseToBlank:
					sb.Append("Reset Database To Blank");
					break;

				case Entity.Settings_ResetSampleDatabase:
					sb.Append("Reset Sample Database");
					break;

				case Entity.Other_HelpCenter:
					sb.Append("Help Center");
					break;

				case Entity.Other_HelpCenterPost:
					sb.Append("Help Center Post");
					break;

				case Entity.Other_Popup:
					sb.Append("Pop up");
					break;

				case Entity.Other_Other:
					sb.Append("Other");
					break;

				default:
					sb.Append(e.ToString());
					break;
			}
			sb.Append(ACTION_DELIM);
			#endregion
			#region Add Actions
			switch (a)
			{
				case Action.New:
					sb.Append("New");
					break;

				case Action.Save:
					sb.Append("Save");
					break;

				case Action.Print:
					sb.Append("Print");
					break;

				case Action.Duplicate:
					sb.Append("Duplicate");
					break;

				case Action.Version:
					sb.Append("Version");
					break;

				case Action.Sticky:
					sb.Append("Sticky");
					break;

				case Action.Activate:
					sb.Append("Activate");
					break;

				case Action.Deactivate:
					sb.Append("Deactivate");
					break;

				case Action.Search:
					sb.Append("Search");
					break;

				case Action.Generate:
					sb.Append("Generate");
					break;

				case Action.View:
					sb.Append("View");
					break;

				case Action.Delete:
					sb.Append("Delete");
					break;

				case Action.Export:
					sb.Append("Export");
					break;

				case Action.Other:
					sb.Append("Other");
					break;

				default:
					sb.Append(a.ToString());
					break;
			}

			// add custom string
			if (customStringToAppend != "")
			{
				sb.Append(ACTION_DELIM);
				sb.Append(customStringToAppend);
			}
			#endregion

			QueueUpPerformedAction(sb.ToString());
		}
		private void QueueUpPerformedAction(string actionType)
		{
			QueueUpPerformedAction(actionType, 1);
		}
		/// <summary>
		/// Internal method used to save the given action perfomed in the queue
		/// </summary>
		/// <param name="actionType">Action type as per convention format of "ActionType-Entity-Action" </param>
		private void QueueUpPerformedAction(string actionType, int numberOfTimesPerformed)
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			int totalActionPerformed;
			using (TimedLock tl = TimedLock.Lock(this))
			{
				log.Debug(actionType);
				totalActionPerformed = 0;
				if (queuedActions.ContainsKey(actionType))
					totalActionPerformed = queuedActions[actionType];

				// The first occurrence of a key starts at 0 plus the given count. Later
				// occurrences add to it.
				totalActionPerformed += numberOfTimesPerformed;
				if (queuedActions.ContainsKey(actionType))
					queuedActions[actionType] = totalActionPerformed;
				else
					queuedActions.Add(actionType, totalActionPerformed);

			}
		}
		#endregion

		#region Save Field Performed

		/// <summary>
		/// Bracket the QueueUpField calls made for one stored procedure call. Each field is queued as
		/// it is reported, so nothing is held between the two.
		/// </summary>
		public void StartTrack(string sp)
		{
		}

		public void StopTrack()
		{
		}
		
		/// <summary>
		/// Called by any Database Object in the application to notify the Usage Tracker that action was performed on a specific database field.
		/// e.g. ==> QueueUpField("popLastModUserDetailAdd", "@StockLevel", "123")
		/// </summary>
		/// <param name="sp">The name of the stored procedure performing the Create, Update or Delete action</param>
		/// <param name="fieldName">The field name associated with the Create, Update or Delete action</param>
		/// <param name="fieldValue">The value of the field</param>
		public void QueueUpField(string sp, string fieldName, object fieldValue)
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			// Do not track or send any usage if we disable saving field values
			if (!Constants.SaveUsageFields)
				return;

			// No need to track these Database Params
			if (fieldName.StartsWith("@"))
				fieldName = fieldName.Substring(1);
			// The "@" prefix is stripped first, so "@ProductId" is skipped as well. CurrencyId is
			// kept because it is reported as a currency name. A null fieldName throws here,
			// outside the try, and the exception reaches the caller.
			if (fieldName.EndsWith("Id") && fieldName != "CurrencyId")
				return;
			if (fieldName == "LastModUserDttm" || fieldName == "Timestamp")
				return;

			try
			{
				#region Figure out action, module and entity

				string action = "";
				string module = "";
				string entity = "";
				string field = fieldName;

				// Empty segments are dropped, so "a__b" counts as two parts. Two parts give action
				// and entity with an empty module. Three parts give action, module and entity. Any
				// other count is logged and ignored.
				string[] s = sp.Split(new String[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
				if (s.Length == 2)
				{
					// eg "saleOrder(Get/Add/Save)(..)""
					action = s[0];
					entity = s[1];
				}
				else if (s.Length == 3)
				{
					// eg "pop(Action)_Jobcard_Amount"
					action = s[0];
					module = s[1];
					entity = s[2];
				}
				else
				{
					log.Debug("***** Can't parse sp: " + sp);
					return;
				}


				// dont track Usage object else we will get an endless loop; HA!
				if (module.StartsWith("inFlowUsage"))
					return;
				#endregion

				#region Figure out field values

				string fieldMethod = "";
				string fieldGroup = "";

				// id
				int short_i = 0;

				// money, quantity
				decimal long_i = 0;

				// A null value is reported as "IsNull -> True" whatever the field's type.
				if (fieldValue == null)
				{
					fieldMethod = "IsNull";
					fieldGroup = "True";
				}
				else
				{
					// enums
					if (fieldValue is int && (fieldName == "ItemType" || fieldName == "OrderStatus" || fieldName == "Status" || fieldName == "CurrencyId"))
					{
						#region enums

						fieldMethod = "Value";

						fieldGroup = "";
						if (fieldName == "ItemType")
							fieldGroup += EnumItemType.GetEnumDisplay((int)fieldValue);
						else if (fieldName == "OrderStatus" && module == "SalesOrder")
							fieldGroup += EnumSalesOrderStatus.GetEnumDisplay(fieldValue);
						else if (fieldName == "OrderStatus" && module == "PurchaseOrder")
							fieldGroup += EnumPurchaseOrderStatus.GetEnumDisplay(fieldValue);
						else if (fieldName == "Status" && module == "CountSheet")
							fieldGroup += EnumCountSheetStatus.GetDisplayText((int)fieldValue);
						else if (fieldName == "Status" && module == "WorkOrder")
							fieldGroup += EnumWorkOrderStatus.GetEnumDisplay(fieldValue);
						else if (fieldName == "CurrencyId")
							fieldGroup += CurrencyCacheListManager.Instance.GetCurrencyName((int?)fieldValue);
						else
							fieldGroup += fieldValue.ToString();
						#endregion
					}
					else if (fieldValue is bool)
					{
						#region boolean

						fieldMethod = "Bool";

						fieldGroup = fieldValue.ToString();

						#endregion
					}


					#region Int values

					// ===== Int Tests

					else
						if (int.TryParse(fieldValue.ToString(), out short_i))
						{
							fieldMethod = "Range";

							// Positive buckets are tested before negative ones. Together they
							// cover every int. For example, 250 gives "101 <= val <= 500" and -7
							// gives "-10 <= val <= -6".
							if (short_i == 0)
								fieldGroup = "val = 0";
							else if (short_i == 1)
								fieldGroup = "val = 1";
							else if (2 <= short_i && short_i <= 5)
								fieldGroup = "2 <= val <= 5";
							else if (6 <= short_i && short_i <= 10)
								fieldGroup = "6 <= val <= 10";
							else if (11 <= short_i && short_i <= 20)
								fieldGroup = "11 <= val <= 20";
							else if (21 <= short_i && short_i <= 50)
								fieldGroup = "21 <= val <= 50";
							else if (51 <= short_i && short_i <= 100)
								fieldGroup = "51 <= val <= 100";
							else if (101 <= short_i && short_i <= 500)
								fieldGroup = "101 <= val <= 500";
							else if (501 <= short_i && short_i <= 1000)
								fieldGroup = "501 <= val <= 1,000";
							else if (1001 <= short_i && short_i <= 5000)
								fieldGroup = "1,001 <= val <= 5,000";
							else if (5001 <= short_i && short_i <= 10000)
								fieldGroup = "5,001 <= val <= 10,000";
							else if (10001 <= short_i && short_i <= 50000)
								fieldGroup = "10,001 <= val <= 50,000";
							else if (50001 <= short_i && short_i <= 100000)
								fieldGroup = "50,001 <= val <= 100,000";
							else if (100001 <= short_i)
								fieldGroup = "100,001 <= val";
							else if (short_i == -1)
								fieldGroup = "val = -1";
							else if (-5 <= short_i && short_i <= -2)
								fieldGroup = "-5 <= val <= -2";
							else if (-10 <= short_i && short_i <= -6)
								fieldGroup = "-10 <= val <= -6";
							else if (-20 <= short_i && short_i <= -11)
								fieldGroup = "-20 <= val <= -11";
							else if (-50 <= short_i && short_i <= -21)
								fieldGroup = "-50 <= val <= -21";
							else if (-100 <= short_i && short_i <= -51)
								fieldGroup = "-100 <= val <= -51";
							else if (-500 <= short_i && short_i <= -101)
								fieldGroup = "-500 <= val <= -101";
							else if (-1000 <= short_i && short_i <= -501)
								fieldGroup = "-1,000 <= val <= -501";
							else if (-5000 <= short_i && short_i <= -1001)
								fieldGroup = "-5,000 <= val <= -1,001";
							else if (-10000 <= short_i && short_i <= -5001)
								fieldGroup = "-10,000 <= val <= -5,001";
							else if (-50000 <= short_i && short_i <= -10001)
								fieldGroup = "-50,000 <= val <= -10,001";
							else if (-100000 <= short_i && short_i <= -50001)
								fieldGroup = "-100,000 <= val <= -50,001";
							else if (short_i <= -100001)
								fieldGroup = "val <= -100,001";
							else
								log.Debug("***** Can't parse sp, field, value: " + sp + ", " + fieldName + ", " + fieldValue.ToString());
							// ===== End: Int Tests
						}
					#endregion


					#region Long values

						// ===== Long Tests

						else if (decimal.TryParse(fieldValue.ToString(), out long_i))
						{
							fieldMethod = "Range";

							if (long_i == 0)
								fieldGroup = "val = 0";
							else if (long_i == 1)
								fieldGroup = "val = 1";
							else if (0 < long_i && long_i < 1)
								fieldGroup = "0 < val < 1";
							else if (1 < long_i && long_i <= 5)
								fieldGroup = "1 < val <= 5";
							else if (5 < long_i && long_i <= 10)
								fieldGroup = "5 < val <= 10";
							else if (10 < long_i && long_i <= 20)
								fieldGroup = "10 < val <= 20";
							else if (20 < long_i && long_i <= 50)
								fieldGroup = "20 < val <= 50";
							else if (50 < long_i && long_i <= 100)
								fieldGroup = "50 < val <= 100";
							else if (100 < long_i && long_i <= 500)
								fieldGroup = "100 < val <= 500";
							else if (500 < long_i && long_i <= 1000)
								fieldGroup = "500 < val <= 1000";
							else if (1000 < long_i && long_i <= 5000)
								fieldGroup = "1,000 < val <= 5,000";
							else if (5000 < long_i && long_i <= 10000)
								fieldGroup = "5,000 < val <= 10,000";
							else if (10000 < long_i && long_i <= 50000)
								fieldGroup = "10,000 < val <= 50,000";
							else if (50000 < long_i && long_i <= 100000)
								fieldGroup = "50,000 < val <= 100,000";
							else if (100000 < long_i)
								fieldGroup = "100,000 < val";
							else if (long_i == -1)
								fieldGroup = "val = -1";
							else if (-1 < long_i && long_i < 0)
								fieldGroup = "-1 < val < 0";
							else if (-5 <= long_i && long_i < -1)
								fieldGroup = "-5 <= val < -1";
							else if (-10 <= long_i && long_i < -5)
								fieldGroup = "-10 <= val < -5";
							else if (-20 <= long_i && long_i < -10)
								fieldGroup = "-20 <= val < -10";
							else if (-50 <= long_i && long_i < -20)
								fieldGroup = "-50 <= val < -20";
							else if (-100 <= long_i && long_i < -50)
								fieldGroup = "-100 <= val < -50";
							else if (-500 <= long_i && long_i < -100)
								fieldGroup = "-500 <= val < -100";
							else if (-1000 <= long_i && long_i < -500)
								fieldGroup = "-1,000 <= val < -500";
							else if (-5000 <= long_i && long_i < -1000)
								fieldGroup = "-5,000 <= val < -1,000";
							else if (-10000 <= long_i && long_i < -5000)
								fieldGroup = "-10,000 <= val < -5,000";
							else if (-50000 <= long_i && long_i < -10000)
								fieldGroup = "-50,000 <= val < -10,000";
							else if (-100000 <= long_i && long_i < -50000)
								fieldGroup = "-100,000 <= val < -50,000";
							else if (long_i < -100000)
								fieldGroup = "val < -100,000";
							else
								log.Debug("***** Can't parse sp, field, value: " + sp + ", " + fieldName + ", " + fieldValue.ToString());
							// ===== End: Long Tests
						}
					#endregion


					#region Date values

						// ===== Date Tests

						else if (fieldValue is Csla.SmartDate)
						{
							// Only the year is kept from a date. An empty SmartDate is reported as
							// "IsEmpty -> True".
							Csla.SmartDate d = (Csla.SmartDate)fieldValue;
							if (d.IsEmpty)
							{
								fieldMethod = "IsEmpty";
								fieldGroup = "True";
							}
							else
							{
								fieldMethod = "Year";
								fieldGroup = d.Date.Year.ToString();
							}
						}
					#endregion


					#region String lengths

						// ===== String Tests

						else if (fieldValue is string)
						{
							fieldMethod = "Length";

							// An empty string is reported as "IsEmpty -> True" instead of as a
							// length. For example, "Widget" has 6 characters and gives "6 <= len
							// <= 10".
							int stringLength = fieldValue.ToString().Length;
							if (stringLength == 0)
							{
								fieldMethod = "IsEmpty";
								fieldGroup = "True";
							}
							else if (stringLength == 1)
								fieldGroup = "len = 1";
							else if (2 <= stringLength && stringLength <= 5)
								fieldGroup = "2 <= len <= 5";
							else if (6 <= stringLength && stringLength <= 10)
								fieldGroup = "6 <= len <= 10";
							else if (11 <= stringLength && stringLength <= 20)
								fieldGroup = "11 <= len <= 20";
							else if (21 <= stringLength && stringLength <= 50)
								fieldGroup = "21 <= len <= 50";
							else if (51 <= stringLength && stringLength <= 100)
								fieldGroup = "51 <= len <= 100";
							else if (101 <= stringLength && stringLength <= 500)
								fieldGroup = "101 <= len <= 500";
							else if (501 <= stringLength && stringLength <= 1000)
								fieldGroup = "501 <= len <= 1,000";
							else if (1001 <= stringLength && stringLength <= 5000)
								fieldGroup = "1,001 <= len <= 5,000";
							else if (5001 <= stringLength && stringLength <= 10000)
								fieldGroup = "5,001 <= len <= 10,000";
							else if (10001 <= stringLength)
								fieldGroup = "10,001 <= len";
							else
								log.Debug("***** Can't parse sp, field, value: " + sp + ", " + fieldName + ", " + fieldValue.ToString());
							// ===== End: String Tests
						}
					#endregion


					#region Bad SPs
						else
							log.Debug("***** Can't parse sp, field: " + sp + ", " + fieldName);
					}
				#endregion
				#endregion

				// An example key is "popAdd -> SalesOrder -> Line -> Quantity -> Range -> 2 <= val
				// <= 5". A two-part name leaves the module segment empty. A value that matched no
				// test leaves the last two segments empty, and the key is still queued.
				StringBuilder sb = new StringBuilder();
				sb.Append(action);
				sb.Append(FIELD_DELIM);
				sb.Append(module);
				sb.Append(FIELD_DELIM);
				sb.Append(entity);
				sb.Append(FIELD_DELIM);
				sb.Append(field);
				sb.Append(FIELD_DELIM);
				sb.Append(fieldMethod);
				sb.Append(FIELD_DELIM);
				sb.Append(fieldGroup);

				// add this too to queue
				QueueUpField(sb.ToString());
			}
			catch (Exception e)
			{
				// Failures here, including display-name and currency lookups, are logged at debug
				// level only, and the field is not queued.
				log.Debug("***** Can't parse sp, field: " + sp + ", " + fieldName, e);
			}
		}


		/// <summary>
		/// Internal method used to save the given field usage in the queue
		/// </summary>
		/// <param name="fieldType">Field type as per convention format of "Action -> Module -> Entity -> Field -> Method -> Group" </param>
		private void QueueUpField(string fieldType)
		{
			QueueUpField(fieldType, 1);
		}
		private void QueueUpField(string fieldType, int numberOfTimesPerformed)
		{
			// Do not track or send any usage if usage tracking is disabled
			if (!Constants.TrackUsage)
				return;

			// Do not track or send any usage if we disable saving field values
			if (!Constants.SaveUsageFields)
				return;

			int totalFieldPerformed;
			using (TimedLock tl = TimedLock.Lock(this))
			{
				// now add to queue
				totalFieldPerformed = 0;
				if (queuedFields.ContainsKey(fieldType))
					totalFieldPerformed = queuedFields[fieldType];

				totalFieldPerformed += numberOfTimesPerformed;
				if (queuedFields.ContainsKey(fieldType))
					queuedFields[fieldType] = totalFieldPerformed;
				else
					queuedFields.Add(fieldType, totalFieldPerformed);

			}
		}
		#endregion
	}

}
