/*
 * Defines a set of CSLA command objects, each created by a static factory or an Execute method and
 * run through Csla.DataPortal.Execute. On the server side, DataPortal_Execute or
 * DataPortal_ExecuteBody gets a connection from ConnectionManager and runs a stored procedure, a
 * text query or an SMO database backup, storing the results in fields. Some callers read results
 * from the instance the data portal returns; others discard that return value and read fields of
 * the instance they created. CmdGetItemPrice also adds static pricing helpers that try several
 * price sources in a fixed order. The two backup commands write a full backup to a file and then
 * either return its bytes or place it at a chosen path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Loads the startup data in one call: a single stored procedure returns consecutive result
	/// sets, which are read in a fixed order into the company, preferences, defaults, custom
	/// fields, report customization and registration objects, plus two logo output parameters.
	/// </summary>
	[Serializable()]
	public class CmdCompanyInit : Renrenex.Rapid.Base.RenrenexCommandBase
	{
		#region Business Rules and Validation

		/// <summary>
		/// Returns true unconditionally; no permission or state is checked.
		/// </summary>
		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		private void BeforeServer()
		{
		}

		private void AfterServer()
		{
		}

		#endregion


		#region Properties

		private Company _Company;
		public Company Company
		{
			get
			{
				return _Company;
			}
			set
			{
				_Company = value;
			}
		}

		private CompanyPreferences _CompanyPreferences;
		public CompanyPreferences CompanyPreferences
		{
			get
			{
				return _CompanyPreferences;
			}
			set
			{
				_CompanyPreferences = value;
			}
		}

		private GlobalDefaults _GlobalDefaults;
		public GlobalDefaults GlobalDefaults
		{
			get
			{
				return _GlobalDefaults;
			}
			set
			{
				_GlobalDefaults = value;
			}
		}

		private CustomFields _CustomFields;
		public CustomFields CustomFields
		{
			get
			{
				return _CustomFields;
			}
			set
			{
				_CustomFields = value;
			}
		}

		private ReportCustomization _ReportCustomization;
		public ReportCustomization ReportCustomization
		{
			get
			{
				return _ReportCustomization;
			}
			set
			{
				_ReportCustomization = value;
			}
		}

        /// <summary>
        /// Stays null on a fresh instance when the registration result set has no row.
        /// </summary>
        private inFlowRegistration _InFlowRegistration;
        public inFlowRegistration InFlowRegistration
        {
            get { return _InFlowRegistration; }
            set { _InFlowRegistration = value; }
        }


        /// <summary>
        /// Filled from the timestamp output parameter; null when the procedure returns DBNull.
        /// </summary>
        private byte[] _LogoTimestamp;
		public byte[] LogoTimestamp
		{
			get { return _LogoTimestamp; }
			set
			{
				_LogoTimestamp = value;
			}
		}

		/// <summary>
		/// Filled from the logo attachment id output parameter; null when the procedure returns
		/// DBNull.
		/// </summary>
		private int? _CompanyLogoId;
		public int? CompanyLogoId
		{
			get { return _CompanyLogoId; }
			set
			{
				_CompanyLogoId = value;
			}
		}

		#endregion

		/// <summary>
		/// Returns the instance the data portal hands back, not the one constructed here, so
		/// callers must read the loaded properties from the returned object.
		/// </summary>
		public static CmdCompanyInit Execute()
		{
			return Csla.DataPortal.Execute<CmdCompanyInit>(new CmdCompanyInit());
		}

		#region Data Access

		public CmdCompanyInit()
		{ /* require use of factory method */ }


		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					// Declared as output only, with no input value; the procedure fills it and the
					// value is read after all result sets have been walked.
					System.Data.SqlClient.SqlParameter _paramCompanyLogoId = new System.Data.SqlClient.SqlParameter("@CompanyLogoFileAttachmentId", System.Data.SqlDbType.Int);
					_paramCompanyLogoId.Direction = System.Data.ParameterDirection.Output;
					cmd.Parameters.Add(_paramCompanyLogoId);

					// SqlDbType.Timestamp carries the 8-byte rowversion value, which is why it is
					// cast to byte[] later.
					System.Data.SqlClient.SqlParameter _paramLogoTimestamp = new System.Data.SqlClient.SqlParameter("@CompanyLogoTimestamp", System.Data.SqlDbType.Timestamp);
					_paramLogoTimestamp.Direction = System.Data.ParameterDirection.Output;
					cmd.Parameters.Add(_paramLogoTimestamp);

					cmd.CommandText = "_BASE_LoadInitData";

					// The result-set order must match the procedure exactly. For the first five
					// sets the return value of Read is ignored, so each of those sets is expected
					// to contain a row before its constructor reads from the reader.
					using (NullableDataReader dr = new NullableDataReader( cmd.ExecuteReader()))
					{
						dr.Read();
						Company = new Company(dr);
						// Each NextResult advances to the following set; dropping or reordering
						// one of these calls would feed the wrong set into every later
						// constructor.
						dr.NextResult();
						dr.Read();
						CompanyPreferences = new CompanyPreferences(dr);
						dr.NextResult();
						dr.Read();
						GlobalDefaults = new GlobalDefaults(dr);
						dr.NextResult();
						dr.Read();
						CustomFields = new CustomFields(dr);
						dr.NextResult();
						dr.Read();
						ReportCustomization = new ReportCustomization(dr);
						dr.NextResult();
                        // The registration set is the only one treated as optional: with no row,
                        // InFlowRegistration is left untouched.
                        if (dr.Read()) {
                            InFlowRegistration = new inFlowRegistration(dr);
                        }
						// Moves past the last result set before the output parameters are read.
						dr.NextResult();
						// DBNull maps to null, and any other value is unboxed into int?. For
						// example, an output of 42 gives CompanyLogoId = 42, while DBNull gives
						// null.
						this.CompanyLogoId = (Int32?)(cmd.Parameters["@CompanyLogoFileAttachmentId"].Value == DBNull.Value ? null : cmd.Parameters["@CompanyLogoFileAttachmentId"].Value);
						this.LogoTimestamp = (cmd.Parameters["@CompanyLogoTimestamp"].Value == DBNull.Value ? null : (byte[])cmd.Parameters["@CompanyLogoTimestamp"].Value);
					}
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Lists automatic backup files by running a procedure in another database and turning each row
	/// into an AutoBackupInfo. Any exception is logged and the factory then returns an empty list
	/// instead of throwing.
	/// </summary>
	[Serializable()]
	public class CmdGetAutoBackupList : Csla.CommandBase
	{
	    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One entry per returned row: the FileName column and the Date column wrapped in a
        /// SmartDate.
        /// </summary>
        public struct AutoBackupInfo
        {
            public string FileName;
            public Csla.SmartDate FileDate;
        }


		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		private void BeforeServer()
		{
		}

		private void AfterServer()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Assigned only after every row has been read, so it stays null when the query throws.
		/// </summary>
		List<AutoBackupInfo> backups;

		#endregion

		/// <summary>
		/// Never returns null: for example, if the query fails, backups is still null and an empty
		/// list is returned.
		/// </summary>
		public static List<AutoBackupInfo> GetAutoBackupList()
		{
			CmdGetAutoBackupList cmd = new CmdGetAutoBackupList();
			cmd.Execute();
			if (cmd.backups != null)
			{
				return cmd.backups;
			}

			return new List<AutoBackupInfo>();  //preferable not to return null
		}

		/// <summary>
		/// Ignores the object returned by DataPortal.Execute, so the factory reads backups from
		/// this same instance.
		/// </summary>
		private void Execute()
		{
			Csla.DataPortal.Execute<CmdGetAutoBackupList>(this);
		}

		#region Data Access

		public CmdGetAutoBackupList()
		{ /* require use of factory method */ }

		/// <summary>
		/// Manual transactional mode means the data portal does not wrap this call in a
		/// transaction.
		/// </summary>
		[Csla.TransactionalAttribute(Csla.TransactionalTypes.Manual)]
		protected override void DataPortal_Execute()
		{
		    using (var cm = ConnectionManager.GetManager())
		    {
		        var cn = cm.Connection;
		        // Holds ConnectionManager.ConnectionLock for the whole query, so this work is
		        // serialized with any other code that takes the same lock around the shared
		        // connection.
		        lock (ConnectionManager.ConnectionLock)
		        {
		            try
		            {
		                using (var cmd = cn.CreateCommand())
		                {
		                    // Rows go into a local list first, so a failure partway through never
		                    // leaves a partial list in backups.
		                    var tempBackups = new List<AutoBackupInfo>();

		                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
		                    // The three-part name runs the procedure in another database on the
		                    // same server, not in the connection's current database.
		                    cmd.CommandText = "inFlowMeta.dbo.CLR_GetAutoBackupList";

		                    using (var dr = new NullableDataReader(cmd.ExecuteReader()))
		                    {
		                        while (dr.Read())
		                        {
		                            var backup = new AutoBackupInfo();
		                            backup.FileName = dr.GetString("FileName");
		                            backup.FileDate = new Csla.SmartDate(dr.GetDateTime("Date"));

                                    tempBackups.Add(backup);
		                        }
		                    }

		                    backups = tempBackups;
		                }
		            }
		            catch (Exception ex)
		            {
		                //if an exception is thrown then just set backups to null
                        log.Error(ex);
		            }
		        }
		    }
		}

		#endregion
	}

	/// <summary>
	/// Takes a full SMO backup of the current database into the server's backup directory, then
	/// reads that file back through OPENROWSET as a single byte array. This way the bytes travel
	/// over the SQL connection rather than through file access from this process.
	/// </summary>
	[Serializable()]
	public class CmdGetDatabaseBackupFile : Csla.CommandBase
	{
		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		private void BeforeServer()
		{
		}

		private void AfterServer()
		{
		}

		#endregion

		/// <summary>
		/// Reads _BackupFileBinary from the local instance after Execute, which discards the
		/// portal's returned object.
		/// </summary>
		public static byte[] GetDatabaseBackupFile()
		{
			CmdGetDatabaseBackupFile cmd = new CmdGetDatabaseBackupFile();
			cmd.Execute();
			return cmd._BackupFileBinary;
		}

		private void Execute()
		{
			Csla.DataPortal.Execute<CmdGetDatabaseBackupFile>(this);
		}

		#region Data Access

		#region Properties

		private byte[] _BackupFileBinary;

		#endregion

		public CmdGetDatabaseBackupFile()
		{ /* require use of factory method */ }

		protected override void DataPortal_Execute()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				// RealDatabase supplies the name of the database that is backed up.
				string database = ConnectionTarget.Instance.RealDatabase;
				// A bare file name: SQL Server places a relative disk backup in its default backup
				// directory, which is why the read below combines this name with
				// Settings.BackupDirectory.
				string backupFileName = "inFlowBackup.temp";

				Microsoft.SqlServer.Management.Common.ServerConnection ssConnection = new Microsoft.SqlServer.Management.Common.ServerConnection(cn);
				Microsoft.SqlServer.Management.Smo.Server srvSmo = new Microsoft.SqlServer.Management.Smo.Server(ssConnection);

				Microsoft.SqlServer.Management.Smo.Backup bkpDBComplete = new Microsoft.SqlServer.Management.Smo.Backup();
				bkpDBComplete.BackupSetName = "inFlow Backup";
				bkpDBComplete.Action = Microsoft.SqlServer.Management.Smo.BackupActionType.Database;
				bkpDBComplete.Database = database;
				bkpDBComplete.Devices.AddDevice(backupFileName, Microsoft.SqlServer.Management.Smo.DeviceType.File);
				bkpDBComplete.Incremental = false;
				// Incremental false makes this a full backup. Initialize true overwrites existing
				// backup sets in the file, so each call leaves exactly one backup in it instead of
				// appending.
				bkpDBComplete.Initialize = true;
				// Runs synchronously on the server and returns only when the backup file is
				// complete.
				bkpDBComplete.SqlBackup(srvSmo);

				//data must be read using openrowset, because the purpose of this proc is to read data to the client
				using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.Text;
					// SINGLE_BLOB returns the whole file as one row with one varbinary(max)
					// column, read by ExecuteScalar. Single quotes in the path are doubled to stay
					// valid inside the T-SQL literal; for example, a directory a'b becomes a''b.
					cmd.CommandText = string.Format("SELECT * FROM OPENROWSET(BULK '{0}', SINGLE_BLOB) AS A", System.IO.Path.Combine(srvSmo.Settings.BackupDirectory, backupFileName).Replace("'", "''"));
					// Allows up to 1800 seconds (30 minutes) to read a large backup file.
					cmd.CommandTimeout = 1800;
					object fileData = cmd.ExecuteScalar();
					_BackupFileBinary = (byte[])fileData;
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Backs up the database to a temp file under the app data directory and moves or copies it to
	/// TargetLocation. The handled failures are reported through ReturnCode rather than thrown.
	/// </summary>
	[Serializable()]
	public class CmdGetDatabaseBackupFileLocal : Csla.CommandBase
	{
	    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		private void BeforeServer()
		{
		}

		private void AfterServer()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Destination path for the finished backup; any existing file at this path is deleted
		/// before the move.
		/// </summary>
		private string _TargetLocation;
		public string TargetLocation
		{
			get { return _TargetLocation; }
			set { _TargetLocation = value; }
		}

		/// <summary>
		/// Starts as UnknownError and becomes Success only after the move or copy completes.
		/// </summary>
		public BackupRestoreReturnCode ReturnCode { get; set; }
		#endregion

		/// <summary>
		/// Discards the object returned by the data portal, so ReturnCode is read from this
		/// instance.
		/// </summary>
		private void Execute()
		{
			Csla.DataPortal.Execute<CmdGetDatabaseBackupFileLocal>(this);
		}

		#region Data Access

		public CmdGetDatabaseBackupFileLocal()
		{ /* require use of factory method */ }

		protected override void DataPortal_Execute()
		{
			// Preset so that any path leaving without a more specific code reports UnknownError.
			ReturnCode = BackupRestoreReturnCode.UnknownError;
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				string database = ConnectionTarget.Instance.RealDatabase;
				// The database server process, not this one, writes the backup to this path.
				string backupFileName = System.IO.Path.Combine(InFlowConstants.AppDataDirectory, "inFlowBackup.temp");

				// Remembers whether clearing a stale temp file failed, so a later backup failure
				// can be reported with the more specific cause.
				bool tempInFlowBackupDeleteFailed = false;
				if (System.IO.File.Exists(backupFileName))
				{
				    try
				    {
				        System.IO.File.Delete(backupFileName);
                        tempInFlowBackupDeleteFailed = false;
				    }
				    catch
				    {
				        tempInFlowBackupDeleteFailed = true;
				    }
				}

				Microsoft.SqlServer.Management.Common.ServerConnection ssConnection = new Microsoft.SqlServer.Management.Common.ServerConnection(cn);
				Microsoft.SqlServer.Management.Smo.Server srvSmo = new Microsoft.SqlServer.Management.Smo.Server(ssConnection);

				Microsoft.SqlServer.Management.Smo.Backup bkpDBComplete = new Microsoft.SqlServer.Management.Smo.Backup();
				bkpDBComplete.BackupSetName = "inFlow Backup";
				bkpDBComplete.Action = Microsoft.SqlServer.Management.Smo.BackupActionType.Database;
				bkpDBComplete.Database = database;
				bkpDBComplete.Devices.AddDevice(backupFileName, Microsoft.SqlServer.Management.Smo.DeviceType.File);
				bkpDBComplete.Incremental = false;
				// Initialize true overwrites the backup sets in the temp file instead of appending
				// to them.
				bkpDBComplete.Initialize = true;

				// Only FailedOperationException is handled. If the temp file could not be cleared
				// earlier, the code for a failed temp clear is returned; otherwise
				// LocalCouldNotBackup is returned.
				try
				{
					bkpDBComplete.SqlBackup(srvSmo);
				}
				catch (Microsoft.SqlServer.Management.Smo.FailedOperationException ex)
				{
				    log.Error(ex);
					if (tempInFlowBackupDeleteFailed)
					{
						ReturnCode = BackupRestoreReturnCode.LocalCouldNotClearinFlowBackupTemp;
					}
					else
					{
						ReturnCode = BackupRestoreReturnCode.LocalCouldNotBackup;
					}

					// Returns early, leaving ReturnCode set to the failure chosen above.
					return;
				}

				//delete file if it exists (overwrite not available with File.Move)
				if (System.IO.File.Exists(TargetLocation))
				{
				    // File.Move cannot overwrite, so an existing target must be removed first; if
				    // that fails, LocalCouldNotClearTarget is returned.
				    try
				    {
				        System.IO.File.Delete(TargetLocation);
				    }
				    catch (Exception ex)
				    {
				        log.Error(ex);
				        ReturnCode = BackupRestoreReturnCode.LocalCouldNotClearTarget;
				        return;
				    }
				}

				//move it
				try
				{

					// Moving leaves no temp copy behind; only UnauthorizedAccessException falls
					// through to the copy below.
					System.IO.File.Move(backupFileName, TargetLocation);
					ReturnCode = BackupRestoreReturnCode.Success;
				}
				catch (UnauthorizedAccessException ex)
				{
				    //Copy instead. The exception is thrown when attempting the move above.
                    log.Info("Not authorized to move the file backed up by the database.  Copying instead", ex);
				    // Fallback when the move is refused: copying only needs read access to the
				    // temp file, which stays in place afterwards.
				    try
				    {
				        // Without an overwrite flag, File.Copy throws IOException if the target
				        // exists; this maps to LocalIOException.
				        System.IO.File.Copy(backupFileName, TargetLocation);
				        ReturnCode = BackupRestoreReturnCode.Success;
				    }
				    catch (System.UnauthorizedAccessException ex2)
				    {
                        log.Error(ex2);
				        ReturnCode = BackupRestoreReturnCode.LocalUnauthorizedException;
				    }
				    catch (System.IO.IOException ex2)
				    {
                        log.Error(ex2);
				        ReturnCode = BackupRestoreReturnCode.LocalIOException;
				    }
				    catch (Exception ex2)
				    {
                        log.Error(ex2);
				        ReturnCode = BackupRestoreReturnCode.UnknownError;
				    }
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Reads a version string from the first column of the first row of a stored procedure result.
	/// It can optionally use the TestConnection connection with a short timeout.
	/// </summary>
	[Serializable()]
	public class CmdGetDBVersion : Renrenex.Rapid.Base.RenrenexCommandBase
	{
		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		#endregion

		#region Properties

		private string _DBVersion;
		public string DBVersion
		{
			get { return _DBVersion ; }
			set { _DBVersion = value ; }
		}

		private bool _TestConnection;
		public bool TestConnection
		{
			get { return _TestConnection; }
			set { _TestConnection = value; }
		}

		#endregion

		#region Factory Methods

		/// <summary>
		/// Reads DBVersion from the instance the data portal returns.
		/// </summary>
		public static string GetDBVersion()
		{
			CmdGetDBVersion cmd = new CmdGetDBVersion();
			cmd = Csla.DataPortal.Execute<CmdGetDBVersion>(cmd);
			return cmd.DBVersion;
		}

		/// <summary>
		/// Same as GetDBVersion, but TestConnection makes DataPortal_ExecuteBody request the
		/// TestConnection connection with a timeout of 10.
		/// </summary>
		public static string GetDBVersionTestConnection()
		{
			CmdGetDBVersion cmd = new CmdGetDBVersion();
			cmd.TestConnection = true;
			cmd = Csla.DataPortal.Execute<CmdGetDBVersion>(cmd);
			return cmd.DBVersion;
		}

		#endregion

		#region Data Access


		/// <summary>
		/// Private, so instances can only be created through the two factory methods.
		/// </summary>
		private CmdGetDBVersion()
		{ /* require use of factory method */ }


		protected override void DataPortal_ExecuteBody()
		{

			// Defaults: the DefaultDBConnection connection and a null timeout, which leaves the
			// timeout choice to ConnectionManager.
			string connectionType = "DefaultDBConnection";
			int? timeout = null;

			if (TestConnection)
			{
				connectionType = "TestConnection";
				timeout = 10;
			}

			using (ConnectionManager cm = ConnectionManager.GetManager(connectionType, timeout))
			{

				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					cmd.CommandText = "_SYS_GetDBVersion";

					using (NullableDataReader dr = new NullableDataReader( cmd.ExecuteReader()))
					{
						// Expects at least one row; the return value of Read is not checked before
						// column 0 is read.
						dr.Read();
						this._DBVersion = dr.GetString(0);
					}
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Asks the database through a stored procedure whether sample data is in use, returning the
	/// first column of its first row as a bool.
	/// </summary>
	[Serializable()]
	public class CmdGetIsUsingSampleData : Renrenex.Rapid.Base.RenrenexCommandBase
	{

		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		#endregion


		#region Properties

		private bool _IsUsingSampleData;
		public bool IsUsingSampleData
		{
			get { return _IsUsingSampleData; }
			set
			{
				_IsUsingSampleData = value;
			}
		}

		#endregion

		#region Factory Methods

		public static bool GetIsUsingSampleData()
		{
			CmdGetIsUsingSampleData cmd = new CmdGetIsUsingSampleData();
			cmd = Csla.DataPortal.Execute<CmdGetIsUsingSampleData>(cmd);
			return cmd.IsUsingSampleData;
		}

		#endregion

		#region Data Access


		private CmdGetIsUsingSampleData()
		{ /* require use of factory method */ }


		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					cmd.CommandText = "_SYS_IsUsingSampleData";

					using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
					{
						dr.Read();
						// Column 0 of the single expected row is read as a boolean.
						this._IsUsingSampleData = dr.GetBoolean(0);
					}
				}
			}
		}

		#endregion
	}


	/// <summary>
	/// Fetches the stored price of an item under a pricing scheme. It also provides static helpers
	/// that pick a unit price by falling back through several sources in a fixed order.
	/// </summary>
	[Serializable()]
	public class CmdGetItemPrice : Renrenex.Rapid.Base.RenrenexCommandBase
	{
		#region Business Rules and Validation
		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Null means no row was returned, or the stored price itself is null.
		/// </summary>
		private decimal? _ItemPrice = null;

		public decimal? ItemPrice
		{
			get { return _ItemPrice; }
			set { _ItemPrice = value; }
		}
		#endregion


		/// <summary>
		/// Set by the factory before the data portal call, so they are serialized with the command
		/// and used as procedure parameters.
		/// </summary>
		int prodId;
		int pricingSchemeId;
		#region Factory Methods

		/// <summary>
		/// Non-positive ids return null without a database round trip; for example, (5, 0) gives
		/// null.
		/// </summary>
		public static decimal? GetItemPrice(int prodId, int pricingSchemeId)
		{
			if (prodId <= 0 || pricingSchemeId <= 0) 
			{
				return null;
			}

			CmdGetItemPrice cmd = new CmdGetItemPrice();
			cmd.prodId = prodId;
			cmd.pricingSchemeId = pricingSchemeId;
			cmd = Csla.DataPortal.Execute<CmdGetItemPrice>(cmd);
			return cmd.ItemPrice;
		}

		/// <summary>
		/// Returns null when there is no scheme id or no stored price; otherwise the stored price
		/// is scaled by FactorOfSalesUom for the quantity's unit of measure.
		/// </summary>
		private static decimal? TryGetUomConvertedPrice(int prodId, int? pricingSchemeId, QuantityUomStruct qty)
		{
			if(pricingSchemeId.HasValue)
			{
				decimal? priceStoredForPricingSchemeAndItem = CmdGetItemPrice.GetItemPrice(prodId, pricingSchemeId.Value);
				if(priceStoredForPricingSchemeAndItem.HasValue)
				{
					return QuantityUomStruct.FactorOfSalesUom(prodId, qty, priceStoredForPricingSchemeAndItem.Value);
				}
			}
			return null;
		}

		/// <summary>
		/// Uses the cached default price converted to home currency and multiplied by exchangeRate,
		/// then scales it for the unit of measure. For example, a default of 10 at rate 1.25 gives
		/// 12.5 before that scaling.
		/// </summary>
		private static decimal? TryGetUomAndCurrencyConvertedPrice(int prodId, QuantityUomStruct qty, decimal exchangeRate)
		{
			Renrenex.Rapid.Base.CurrencyValue defaultPrice = ItemCacheListManager.Instance.GetDefaultPrice(prodId);
			if(defaultPrice != null)
			{
				return QuantityUomStruct.FactorOfSalesUom(prodId, qty, defaultPrice.ToHomeCurrency() * exchangeRate) ;
			}
			return null;
		}

		/// <summary>
		/// A zero current price returns null so the caller moves on to its next fallback.
		/// </summary>
		private static decimal? TryCurrentPriceConversion(int? oldPricingSchemeId, int? newPricingSchemeId, decimal currentPrice)
		{
			if (currentPrice == 0m) 
			{
				return null;
			}

			// Treats currentPrice as being in the old scheme's currency and converts it to the new
			// scheme's currency.
			Renrenex.Rapid.Base.CurrencyValue priceInOldCurrency = new Renrenex.Rapid.Base.CurrencyValue(PricingSchemeCacheListManager.Instance.GetCurrencyId(oldPricingSchemeId), currentPrice);
			return priceInOldCurrency.ToCurrency(PricingSchemeCacheListManager.Instance.GetCurrencyId(newPricingSchemeId));
		}

		/// <param name="oldPricingSchemeId">Not required to be valid, if null then it is assumed not valid,
		/// if valid this is used to help convert the current price</param>
		public static decimal UpdateUnitPriceAfterPricingSchemeChange(int prodId, int? oldPricingSchemeId, int? newPricingSchemeId, 
			decimal exchangeRate, QuantityUomStruct qty, decimal currentPrice)
		{
			//Priority 1: If new pricing scheme has a stored price if so convert using base UOM and proportion using qty UOM
			decimal? aKnownPrice = TryGetUomConvertedPrice(prodId, newPricingSchemeId, qty);
			// The first non-null result among the three sources wins: the stored scheme price,
			// then the converted current price, then the cached default price.
			if (aKnownPrice == null)
			{
				//Priority 2: Convert the current value to the new currency
				aKnownPrice = TryCurrentPriceConversion(oldPricingSchemeId, newPricingSchemeId, currentPrice);
				if (aKnownPrice == null)
				{
					//Priority 3: Get most recent purchasing price at new exchange rate
					aKnownPrice = TryGetUomAndCurrencyConvertedPrice(prodId, qty, exchangeRate);
					if (aKnownPrice == null)
					{
						// Returns 0 when none of the three sources yields a price.
						return 0m;
					}
					else
					{
						return aKnownPrice.GetValueOrDefault() ;
					}
				}
				else
				{
					return aKnownPrice.GetValueOrDefault() ;
				}
			}
			else
			{
				return aKnownPrice.GetValueOrDefault() ;
			}
		}

		/// <summary>
		/// DO NOT USE THIS FOR SALES (unit) PRICES
		/// </summary>
		public static decimal GetDefaultUnitPrice(int prodId, int? pricingSchemeId, decimal exchangeRate, QuantityUomStruct qty, decimal currentPrice)
		{
			//Priority 1: If new pricing scheme has a stored price if so convert using base UOM and proportion using qty UOM
			decimal? aKnownPrice = TryGetUomConvertedPrice(prodId, pricingSchemeId, qty);
			// Only two sources are tried here: the stored scheme price, then the cached default
			// price at the given exchange rate.
			if (aKnownPrice == null)
			{
				//Priority 2: Get most recent purchasing price at new exchange rate
				aKnownPrice = TryGetUomAndCurrencyConvertedPrice(prodId, qty, exchangeRate);
				if (aKnownPrice == null)
				{
					// Returns 0 when neither source yields a price.
					return 0m;
				}
				else
				{
					return aKnownPrice.GetValueOrDefault() ;
				}
			}
			else
			{
				return aKnownPrice.GetValueOrDefault() ;
			}
		}

		private CmdGetItemPrice()
		{ /* require use of factory method */ }
		#endregion

		#region Data Access

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					cmd.CommandText = "_BASE_ItemPrice_GetItemPrice";
					cmd.Parameters.AddWithValue("@ProdId", this.prodId);
					// Bound from the pricingSchemeId field, which the factory has already checked
					// is positive.
					cmd.Parameters.AddWithValue("@PricingSchemeId", pricingSchemeId);

					using (NullableDataReader dr = new NullableDataReader( cmd.ExecuteReader()))
					{
						// No row gives null. A row with a database null also gives null, through
						// GetNullableDecimal.
						if(dr.Read())
						{
							this._ItemPrice = dr.GetNullableDecimal(0);
						}
						else
						{
							this._ItemPrice = null;
						}
					}
				}
			}
		}
		#endregion

	}

	/// <summary>
	/// Looks up the tax code id of an item with a stored procedure, using -1 when no lookup is
	/// made.
	/// </summary>
	[Serializable()]
	public class CmdGetItemTaxCodeId : Renrenex.Rapid.Base.RenrenexCommandBase
	{
		#region Business Rules and Validation
		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// -1 is the value returned when no lookup runs.
		/// </summary>
		private int _ItemTaxCodeId = -1;

		public int ItemTaxCodeId
		{
			get { return _ItemTaxCodeId; }
			set { _ItemTaxCodeId = value; }
		}
		#endregion


		int prodId;
		#region Factory Methods

		/// <summary>
		/// Non-positive product ids return -1 without a database call.
		/// </summary>
		public static int GetItemTaxCodeId(int prodId)
		{
			if(prodId <= 0)
			{
				return -1;
			}

			CmdGetItemTaxCodeId cmd = new CmdGetItemTaxCodeId();
			cmd.prodId = prodId;
			cmd = Csla.DataPortal.Execute<CmdGetItemTaxCodeId>(cmd);
			return cmd.ItemTaxCodeId;
		}


		private CmdGetItemTaxCodeId()
		{ /* require use of factory method */ }
		#endregion

		#region Data Access

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				System.Data.SqlClient.SqlConnection cn = cm.Connection;
				using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					cmd.CommandText = "_BASE_Item_GetItemTaxCodeId";
					cmd.Parameters.AddWithValue("@ProdId", this.prodId);
					using (NullableDataReader dr = new NullableDataReader( cmd.ExecuteReader()))
					{
						// Expects one row; the return value of Read is not checked before column 0
						// is read as Int32.
						dr.Read();
						this._ItemTaxCodeId = dr.GetInt32(0);
					}
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Runs the database reset procedure with no command timeout, adjusting a static session-change
	/// counter around the call.
	/// </summary>
	[Serializable()]
	public class CmdResetDatabaseToBlank : Renrenex.Rapid.Base.RenrenexCommandBase
	{
		#region Business Rules and Validation

		public static bool CanExecuteCommand()
		{
			bool result = true;

			return result;
		}

		private void BeforeServer()
		{
		}

		private void AfterServer()
		{
		}

		#endregion

		/// <summary>
		/// Public and ignores the portal's returned object; the command carries no results to read.
		/// </summary>
		public void Execute()
		{
			Csla.DataPortal.Execute<CmdResetDatabaseToBlank>(this);
		}


		#region Data Access

		public CmdResetDatabaseToBlank()
		{ /* require use of factory method */ }

		protected override void DataPortal_ExecuteBody()
		{
			// Adds 100 to BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged before the reset
			// runs.
			int sessionChangesToIgnore = 100;
			BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged += sessionChangesToIgnore;

			try
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					System.Data.SqlClient.SqlConnection cn = cm.Connection;
					using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
					{
						// A CommandTimeout of 0 lets the reset run without any time limit.
						cmd.CommandTimeout = 0;
						cmd.CommandType = System.Data.CommandType.StoredProcedure;

						cmd.CommandText = "_BASE_Reset_Database";
						cmd.ExecuteNonQuery();
					}
				}
			}
			catch
			{
				// On failure, removes the same 100 and rethrows, so the counter keeps the
				// increment only when the reset succeeds.
				BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged -= sessionChangesToIgnore;
				throw;
			}
		}

		#endregion
	}
}
