/*
 * Holds fixed application values and settings read lazily from appSettings in the configuration
 * file. Each setting property checks a sentinel (-1 or null) in its backing field. On the first
 * read it parses the configured string, falls back to a default when parsing fails or the value is
 * out of range, and logs the outcome. The result is cached, so later reads skip the configuration
 * lookup and ignore changes made to it afterwards.
 */
using System.Configuration;

using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
	public static class Constants
	{
		#region BEGIN constants
		
		public static string WebServiceinFlowPassword = "WEB_SERVICE_PASSWORD_PLACEHOLDER";
		
		public static string BuiltInUserPassword = "BUILT_IN_USER_PASSWORD_PLACEHOLDER";

		public const int NUMBER_OF_DECIMALS_FOR_UNIT_PRICES = 5;
		
		
		/// <summary>
		/// These are static fields rather than consts, so other code can reassign them at runtime
		/// and every reader sees the current value.
		/// </summary>
		public static int ForumGetStartedArticleId = 1020;

		public static int ForumBuiltInMaxPostId = 9999;
		
		public static int ForumNumLatestPosts = 5;

		public static int BuiltInAdminUserId = 1;

		public static bool AutoSaveNewCustomerAndNewVendorForOrders = true;

		public static int PickedLocationId = 1;

		public static int WorkOrderPickedLocationId = 2;
		
		public static int BuiltInPricingSchemeId = 100;

		public static int ProductDropdownTypingFilterDelayMs = 200;
		public static int ProductDropdownPictureDelayMs = 500;
		public static int ProductDropdownDetailsDelayMs = 500;

		/// <summary>
		/// Taken at compile time from EnumWorkOrderStatus, so these four codes follow that enum's
		/// values whenever it is rebuilt.
		/// </summary>
		public const int OrderStatusOpenNotPicked = (int)Renrenex.Rapid.Module.EnumWorkOrderStatus.Enums.Open;
		public const int OrderStatusOpenPicked = (int)Renrenex.Rapid.Module.EnumWorkOrderStatus.Enums.InProgress;
		public const int OrderStatusComplete = (int)Renrenex.Rapid.Module.EnumWorkOrderStatus.Enums.Completed;
		public const int OrderStatusCancelled = (int)Renrenex.Rapid.Module.EnumWorkOrderStatus.Enums.Cancelled;
		
		#endregion
		
		
		#region BEGIN static properties based on app.config
		
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
				
		private static int _DefaultUpdateCacheInterval = -1;

		/// <summary>
		/// Configured in seconds but returned in milliseconds: 30 gives 30000, while a missing,
		/// unparsable or below-1 value becomes 60 and so 60000.
		/// </summary>
		public static int DefaultUpdateCacheInterval
		{
			get
			{
				if (_DefaultUpdateCacheInterval == -1)
				{
					int updateCacheIntervalSeconds = -1;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["DefaultUpdateCacheIntervalSeconds"], out updateCacheIntervalSeconds);
					
					if ((result == false) || (updateCacheIntervalSeconds < 1))
					{
						log.Info("DefaultUpdateCacheIntervalSeconds in app.config value is incorrect (needs to be an integer).  Setting it to default 60 seconds.");
						updateCacheIntervalSeconds = 60;
					}
					
					_DefaultUpdateCacheInterval = 1000 * updateCacheIntervalSeconds;
					
					log.Debug("Constants.DefaultUpdateCacheIntervalSeconds : " + updateCacheIntervalSeconds);
				}
				
				return _DefaultUpdateCacheInterval;
			}
		}
		
		
		private static int _DefaultAutoBackupCheckIntervalMinutes = -1;

		/// <summary>
		/// Whole minutes, used by AutoBackupManager as the backup timer interval; a missing,
		/// unparsable or below-1 value gives 120.
		/// </summary>
		public static int DefaultAutoBackupCheckIntervalMinutes
		{
			get
			{
				if (_DefaultAutoBackupCheckIntervalMinutes == -1)
				{
					int autoBackupCheckIntervalMinutes = -1;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["DefaultAutoBackupCheckIntervalMinutes"], out autoBackupCheckIntervalMinutes);
					
					if ((result == false) || (autoBackupCheckIntervalMinutes < 1))
					{
						log.Info("DefaultAutoBackupCheckIntervalMinutes in app.config value is incorrect (needs to be an integer).  Setting it to default 120 minutes.");
						autoBackupCheckIntervalMinutes = 120;
					}
					
					_DefaultAutoBackupCheckIntervalMinutes = autoBackupCheckIntervalMinutes;
					
					log.Debug("Constants._DefaultAutoBackupCheckIntervalMinutes : " + autoBackupCheckIntervalMinutes);
				}
				
				return _DefaultAutoBackupCheckIntervalMinutes;
			}
		} // DefaultAutoBackupCheckIntervalMinutes
		
		
		private static int _StaleCachePeriodSeconds = -1;

		/// <summary>
		/// Seconds; 300 when missing, unparsable or below 1.
		/// </summary>
		public static int StaleCachePeriodSeconds
		{
			get
			{
				if (_StaleCachePeriodSeconds == -1)
				{
					int staleCachePeriodSeconds = -1;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["StaleCachePeriodSeconds"], out staleCachePeriodSeconds);
					
					if ((result == false) || (staleCachePeriodSeconds < 1))
					{
						log.Info("StaleCachePeriodSeconds in app.config value is incorrect (needs to be an integer).  Setting it to default 5 minutes.");
						staleCachePeriodSeconds = 300;
					}
					
					_StaleCachePeriodSeconds = staleCachePeriodSeconds;
					
					log.Debug("Constants.StaleCachePeriodSeconds: " + staleCachePeriodSeconds);
				}
				
				return _StaleCachePeriodSeconds;
			}
		}
		
		
		private static bool? _SaveUsageFields = null;

		/// <summary>
		/// bool.TryParse accepts "true" or "false" in any letter case; anything else, including a
		/// missing key, gives false.
		/// </summary>
		public static bool SaveUsageFields
		{
			get
			{
				if (_SaveUsageFields == null)
				{
					bool saveUsageFields = false;
					
					bool result = bool.TryParse(ConfigurationManager.AppSettings["SaveUsageFields"], out saveUsageFields);
					
					if (!result)
					{
						log.Info("SaveUsageFields in app.config value is incorrect (needs to be 'true' or 'false').  Setting it to default false.");
						saveUsageFields = false;
					}
					
					_SaveUsageFields = saveUsageFields;
					
					log.Debug("Constants.SaveUsageFields : " + _SaveUsageFields);
				}
				
				return (bool)_SaveUsageFields;
			}
		}
		
		
		// zero indicates don't save usage
		private static int? _DefaultSaveUsageIntervalMs = null;

		/// <summary>
		/// Configured in minutes, returned in milliseconds. An unparsable or missing value uses 20
		/// minutes (1200000 ms). A parsed value of 0 or less gives 0, which switches usage tracking
		/// off. For example, 5 gives 300000.
		/// </summary>
		public static int DefaultSaveUsageIntervalMs
		{
			get
			{
				if (_DefaultSaveUsageIntervalMs == null)
				{
					int saveUsageIntervalMinutes;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["DefaultSaveUsageIntervalMinutes"], out saveUsageIntervalMinutes);
					
					if (!result)
					{
						log.Info("DefaultSaveUsageIntervalMinutes in app.config value is incorrect (needs to be an integer).  Setting it to default 20 mins.");
						saveUsageIntervalMinutes = 20;
					}
					
					if (saveUsageIntervalMinutes < 1)
					{
						_DefaultSaveUsageIntervalMs = 0;
					}
					else
					{
						_DefaultSaveUsageIntervalMs = 60000 * saveUsageIntervalMinutes;
					}
					
					log.Debug("Constants.DefaultSaveUsageIntervalMinutes : " + saveUsageIntervalMinutes);
				}
				
				if (_DefaultSaveUsageIntervalMs == null)
				{
					return 0;
				}
				else
				{
					return (int)_DefaultSaveUsageIntervalMs;
				}
			}
		}
		
		
		/// <summary>
		/// Evaluated on every read from the cached interval, so tracking is on exactly when the
		/// configured minutes are at least 1 or the setting is missing.
		/// </summary>
		public static bool TrackUsage
		{
			get
			{
				return DefaultSaveUsageIntervalMs > 0;
			}
		}

		
		
		private static int _SynchOverviewMsgOnStartup1inXChance = -1;

		/// <summary>
		/// Unlike most settings here, 0 is accepted; only a negative or unparsable value falls back
		/// to 30.
		/// </summary>
		public static int SynchOverviewMsgOnStartup1inXChance
		{
			get
			{
				if (_SynchOverviewMsgOnStartup1inXChance == -1)
				{
					int operateCheckInMinutes = -1;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["SynchOverviewMsgOnStartup1inXChance"], out operateCheckInMinutes);
					
					if ((result == false) || (operateCheckInMinutes < 0))
					{
						log.Info("SynchOverviewMsgOnStartup1inXChance in app.config value is incorrect (needs to be a zero or positive integer).  Setting it to default 30.");
						operateCheckInMinutes = 30;
					}
					
					_SynchOverviewMsgOnStartup1inXChance = operateCheckInMinutes;
					
					log.Debug("Constants.SynchOverviewMsgOnStartup1inXChance : " + _SynchOverviewMsgOnStartup1inXChance);
				}
				
				return _SynchOverviewMsgOnStartup1inXChance;
			}
		}

		
		
		private static bool? _OverviewMsgIncludeTesting = null;

		/// <summary>
		/// Defaults to false when the value is not "true" or "false".
		/// </summary>
		public static bool OverviewMsgIncludeTesting
		{
			get
			{
				if (_OverviewMsgIncludeTesting == null)
				{
					bool overviewMsgIncludeTesting = false;
					
					bool result = bool.TryParse(ConfigurationManager.AppSettings["OverviewMsgIncludeTesting"], out overviewMsgIncludeTesting);
					
					if (!result)
					{
						log.Info("OverviewMsgIncludeTesting in app.config value is incorrect (needs to be 'true' or 'false').  Setting it to default false.");
						overviewMsgIncludeTesting = false;
					}
					
					_OverviewMsgIncludeTesting = overviewMsgIncludeTesting;
					
					log.Debug("Constants.OverviewMsgIncludeTesting : " + _OverviewMsgIncludeTesting);
				}
				
				return (bool)_OverviewMsgIncludeTesting;
			}
		}
		
		
		private static int _ListingPageSize = -1;

		/// <summary>
		/// Parses straight into the backing field; a failed TryParse writes 0 there, and the
		/// below-1 check then replaces it with 1000, so the -1 sentinel is never left behind.
		/// </summary>
		public static int ListingPageSize
		{
			get
			{
				if (_ListingPageSize == -1)
				{
					bool result = int.TryParse(ConfigurationManager.AppSettings["ListingPageSize"], out _ListingPageSize);
					
					if ((result == false) || (_ListingPageSize < 1))
					{
						log.Info("ListingPageSize in app.config value is incorrect (needs to be an integer).  Setting it to default 1000.");
						_ListingPageSize = 1000;
					}
					
					log.Debug("Constants.ListingPageSize : " + _ListingPageSize);
				}
				
				return _ListingPageSize;
			}
		}
		
		
		private static bool? _CheckForUpdateOnStartup = null;

		/// <summary>
		/// TryParse overwrites the initial true with false when it fails, so the explicit reset to
		/// true is what makes true the default.
		/// </summary>
		public static bool CheckForUpdateOnStartup
		{
			get
			{
				if (_CheckForUpdateOnStartup == null)
				{
					bool checkForUpdateOnStartup = true;
					
					bool result = bool.TryParse(ConfigurationManager.AppSettings["CheckForUpdateOnStartup"], out checkForUpdateOnStartup);
					
					if (!result)
					{
						log.Info("CheckForUpdateOnStartup in app.config value is incorrect (needs to be 'true' or 'false').  Setting it to default true.");
						checkForUpdateOnStartup = true;
					}
					
					_CheckForUpdateOnStartup = checkForUpdateOnStartup;
					
					log.Debug("Constants.CheckForUpdateOnStartup : " + _CheckForUpdateOnStartup);
				}
				
				return (bool)_CheckForUpdateOnStartup;
			}
		}
		
		
		private static int? _BulkConnectionTimeout = null;

		/// <summary>
		/// Seconds. Any integer that parses is kept, including 0 or negatives; 300 is used only
		/// when the key is missing or unparsable.
		/// </summary>
		public static int BulkConnectionTimeout
		{
			get
			{
				if (_BulkConnectionTimeout == null)
				{
					int bulkConnectionTimeout;
					
					if (int.TryParse(ConfigurationManager.AppSettings["BulkConnectionTimeout"], out bulkConnectionTimeout))
					{
						_BulkConnectionTimeout = bulkConnectionTimeout;
						
						log.Debug("UIConstants.BulkConnectionTimeout : " + bulkConnectionTimeout);
					}
					else
					{
						_BulkConnectionTimeout = 300;
						
						log.Info("BulkConnectionTimeout in app.config value isn't set.  Using default 300 seconds.");
					}
				}
				
				if (_BulkConnectionTimeout == null)
				{
					return 300;
				}
				else
				{
					return (int)_BulkConnectionTimeout;
				}
			}
		} // BulkConnectionTimeout
		
		
		private static int _CheckForUpdateElapsedMinutes = -1;

		/// <summary>
		/// Parses into the backing field like ListingPageSize; the fallback 10080 is the number of
		/// minutes in seven days.
		/// </summary>
		public static int CheckForUpdateElapsedMinutes
		{
			get
			{
				if (_CheckForUpdateElapsedMinutes == -1)
				{
					bool checkResult = int.TryParse(ConfigurationManager.AppSettings["CheckForUpdateElapsedMinutes"], out _CheckForUpdateElapsedMinutes);

					if ((checkResult == false) || (_CheckForUpdateElapsedMinutes < 1))
					{
						log.Info("CheckForUpdateElapsedMinutes in app.config value is incorrect (needs to be an integer).  Setting it to default (60 * 24 * 7) = 10080.");
						_CheckForUpdateElapsedMinutes = 10080;
					}

					log.Debug("Constants.CheckForUpdateElapsedMinutes : " + _CheckForUpdateElapsedMinutes);
				}

				return _CheckForUpdateElapsedMinutes;
			}
		} // CheckForUpdateElapsedMinutes
		
		
		private static int _CheckForUpdateElapsedMinutesBeta = -1;

		/// <summary>
		/// Fallback 2880 is two days in minutes; unlike its neighbours, this fallback is logged at
		/// Debug rather than Info level.
		/// </summary>
		public static int CheckForUpdateElapsedMinutesBeta
		{
			get
			{
				if (_CheckForUpdateElapsedMinutesBeta == -1)
				{
					bool checkResult = int.TryParse(ConfigurationManager.AppSettings["CheckForUpdateElapsedMinutesBeta"], out _CheckForUpdateElapsedMinutesBeta);

					if ((checkResult == false) || (_CheckForUpdateElapsedMinutesBeta < 1))
					{
						log.Debug("CheckForUpdateElapsedMinutesBeta in app.config value is incorrect (needs to be an integer).  Setting it to default (60 * 24 * 2) = 2880.");
						_CheckForUpdateElapsedMinutesBeta = 2880;
					}

					log.Debug("Constants.CheckForUpdateElapsedMinutesBeta : " + _CheckForUpdateElapsedMinutesBeta);
				}

				return _CheckForUpdateElapsedMinutesBeta;
			}
		} // CheckForUpdateElapsedMinutesBeta
		
		
		private static int _CheckForUpdateElapsedMinutesNonAdmin = -1;

		/// <summary>
		/// Fallback 43200 is thirty days in minutes.
		/// </summary>
		public static int CheckForUpdateElapsedMinutesNonAdmin
		{
			get
			{
				if (_CheckForUpdateElapsedMinutesNonAdmin == -1)
				{
					bool checkResult = int.TryParse(ConfigurationManager.AppSettings["CheckForUpdateElapsedMinutesNonAdmin"], out _CheckForUpdateElapsedMinutesNonAdmin);

					if ((checkResult == false) || (_CheckForUpdateElapsedMinutesNonAdmin < 1))
					{
						log.Info("_CheckForUpdateElapsedMinutesNonAdmin in app.config value is incorrect (needs to be an integer).  Setting it to default (60 * 24 * 30) = 43200.");
						_CheckForUpdateElapsedMinutesNonAdmin = 43200;
					}

					log.Debug("Constants.CheckForUpdateElapsedMinutesNonAdmin : " + _CheckForUpdateElapsedMinutesNonAdmin);
				}

				return _CheckForUpdateElapsedMinutesNonAdmin;
			}
		} // CheckForUpdateElapsedMinutesNonAdmin
		
		
		private static int _WebServiceAssumeOKElapsedSeconds = -1;

		/// <summary>
		/// Seconds; 60 when missing, unparsable or below 1.
		/// </summary>
		public static int WebServiceAssumeOKElapsedSeconds
		{
			get
			{
				if (_WebServiceAssumeOKElapsedSeconds == -1)
				{
					int webServiceAssumeOKElapsedSeconds = -1;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["WebServiceAssumeOKElapsedSeconds"], out webServiceAssumeOKElapsedSeconds);
					
					if ((result == false) || (webServiceAssumeOKElapsedSeconds < 1))
					{
						log.Info("WebServiceAssumeOKElapsedSeconds in app.config value is incorrect (needs to be an integer).  Setting it to default 60 seconds.");
						webServiceAssumeOKElapsedSeconds = 60;
					}
					
					_WebServiceAssumeOKElapsedSeconds = webServiceAssumeOKElapsedSeconds;
					
					log.Debug("Constants.WebServiceAssumeOKElapsedSeconds: " + webServiceAssumeOKElapsedSeconds);
				}
				
				return _WebServiceAssumeOKElapsedSeconds;
			}
		}
		
		
		private static int _WebServiceTimeoutSeconds = -1;

		/// <summary>
		/// Seconds; 6 when missing, unparsable or below 1.
		/// </summary>
		public static int WebServiceTimeoutSeconds
		{
			get
			{
				if (_WebServiceTimeoutSeconds == -1)
				{
					int webServiceTimeoutSeconds = -1;
					
					bool result = int.TryParse(ConfigurationManager.AppSettings["WebServiceTimeoutSeconds"], out webServiceTimeoutSeconds);
					
					if ((result == false) || (webServiceTimeoutSeconds < 1))
					{
						log.Info("WebServiceTimeoutSeconds in app.config value is incorrect (needs to be an integer).  Setting it to default 6 seconds.");
						webServiceTimeoutSeconds = 6;
					}
					
					_WebServiceTimeoutSeconds = webServiceTimeoutSeconds;
					
					log.Debug("Constants.WebServiceTimeoutSeconds: " + webServiceTimeoutSeconds);
				}
				
				return _WebServiceTimeoutSeconds;
			}
		}
		
		
		private static string _WebServiceURL = null;

		/// <summary>
		/// A null or empty configured value is replaced by the built-in address; any other string
		/// is used exactly as written, without checking its form.
		/// </summary>
		public static string WebServiceURL
		{
			get
			{
				if (_WebServiceURL == null)
				{
					string webServiceURL = ConfigurationManager.AppSettings["WebServiceURL"];
					
					if ((webServiceURL == null) || (webServiceURL == ""))
					{
						log.Info("WebServiceURL in app.config value is incorrect.  Setting it to default http://www.stock-service.example/WebService/StockWebService.asmx.");
						webServiceURL = "http://www.stock-service.example/WebService/StockWebService.asmx";
					}
					
					_WebServiceURL = webServiceURL;
					
					log.Debug("Constants.WebServiceURL : " + _WebServiceURL);
				}

				return _WebServiceURL;
			}
		}
		#endregion
	}
}
