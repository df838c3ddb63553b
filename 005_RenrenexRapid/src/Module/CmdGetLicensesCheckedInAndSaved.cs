/*
 * Command object that, run through the CSLA data portal, reads two lists of license keys from the
 * database. One list holds every key in the saved-licenses table; the other holds keys whose
 * active-user check-in falls within the last five minutes. Execute passes this object to
 * DataPortal.Execute, and DataPortal_ExecuteBody fills the two arrays behind LicensesSaved and
 * LicensesCheckedIn.
 */
using System;
using System.Collections.Generic;
using System.Text;


using Csla;
using Csla.Data;

using System.Data.SqlClient;

using Renrenex.Rapid.Base;



namespace Renrenex.Rapid.Module
{
	public class CmdGetLicensesCheckedInAndSaved : RenrenexCommandBase
	{
		#region Begin command object properties
		
		string[] _LicensesSaved;
		
		public string[] LicensesSaved
		{
			get {return _LicensesSaved;} 
			set {_LicensesSaved = value;}  
		}
		
		
		string[] _LicensesCheckedIn;
		
		public string[] LicensesCheckedIn
		{
			get {return _LicensesCheckedIn;} 
			set {_LicensesCheckedIn = value;}  
		}
		
		#endregion
		
		
	
		
		public void Execute()
		{
			DataPortal.Execute<CmdGetLicensesCheckedInAndSaved>(this);
		}
	
	
		#region DataPortal methods called internally from RenrenexCommandBase which was called from Execute() in this class
		
		[Transactional(TransactionalTypes.TransactionScope)] // this attribute performs ADO.Net transaction
		protected override void DataPortal_ExecuteBody()
		{
			// These locals share the property names and hide them inside this method; results
			// reach the fields only in the final two assignments.
			List<string> LicensesSaved = new List<string>();
			List<string> LicensesCheckedIn = new List<string>();
			
			try
			{
				// When the connection monitor is not listening, no query runs and both arrays end
				// up empty.
				if (ConnectionMonitor.Instance.IsListening)
				{
					using (ConnectionManager mgr = ConnectionManager.GetManager())
					{
						SqlConnection cn = mgr.Connection;
						
						using (SqlCommand cmd = cn.CreateCommand())
						{
							cmd.CommandType = System.Data.CommandType.Text;
							cmd.CommandText = "SELECT LicenseKey FROM SYS_SavedLicenses";
							
							
							
							using (NullableDataReader reader = new NullableDataReader(cmd.ExecuteReader()))
							{
								while (reader.Read())
								{
									LicensesSaved.Add(reader.GetString("LicenseKey"));
								}
							}
							
						}
						
						using (SqlCommand cmd = cn.CreateCommand())
						{
							cmd.CommandType = System.Data.CommandType.Text;
							// The five-minute window is built into the SQL text, and GETDATE uses
							// the database server's clock, not the client's.
							cmd.CommandText = "SELECT LicenseKey FROM Global_ActiveUsers WHERE CheckIn > DATEADD(mi, -" + 5 + ", GETDATE())";
							
							using (NullableDataReader reader = new NullableDataReader(cmd.ExecuteReader()))
							{
								while (reader.Read())
								{
									LicensesCheckedIn.Add(reader.GetString("LicenseKey"));
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				// swallow any problems and they will stay the way they were prior to the call
			}
			
			// These run whether or not a query threw, so after an error the arrays hold only the
			// keys read before the failure. If the first query failed, both are empty, and any
			// earlier values are replaced either way.
			_LicensesSaved = LicensesSaved.ToArray();
			_LicensesCheckedIn = LicensesCheckedIn.ToArray();
		}
	
	
		#endregion
		
		
	}
}
