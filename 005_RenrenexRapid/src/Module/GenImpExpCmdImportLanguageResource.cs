/*
 * Sends a whole set of language resource records to the database in a single stored procedure
 * call. Each record's five fields are appended to five separate nvarchar lists, so position i in
 * every list belongs to record i. The lists become the parameters of
 * GLOBAL_LanguageResource_Update. Subclasses can override the timeout, and AddExtraParameters runs
 * after the standard parameters and before execution.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	// You should override Execute()
	// You may override BeforeServer, AfterServer, CanExecuteCommand
	[Serializable()]
	public class GenImpExpCmdImportLanguageResource : RenrenexCommandBase
	{
		protected ImpExpImportDataLanguageResource[] records;
		
		
		public virtual bool CanExecuteCommand()
		{
			return true;
		}
		
		protected virtual void BeforeServer()
        {
        }

        protected virtual void AfterServer()
        {
        }

		protected virtual int? CommandTimeout
		{
			get { return this.commandTimeout; }
			set { this.commandTimeout = value; }
		}
		/// <summary>
		/// Starts at 0, which ADO.NET reads as no time limit; a null keeps the SqlCommand default.
		/// </summary>
		protected int? commandTimeout = 0;

		protected GenImpExpCmdImportLanguageResource(ImpExpImportDataLanguageResource[] records)
		{
			this.records= records;
		}

        protected override void DataPortal_ExecuteBody()
        {
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection conn = cm.Connection;
				using (SqlCommand cmd = conn.CreateCommand())
				{
					if (CommandTimeout != null) cmd.CommandTimeout = CommandTimeout.Value;
					
					var sl1 = new SQLNvarcharListCreator();
					var sl2 = new SQLNvarcharListCreator();
					var sl3 = new SQLNvarcharListCreator();					
					var sl4 = new SQLNvarcharListCreator();
					var sl5 = new SQLNvarcharListCreator();
					// An empty array still calls the procedure, with five empty lists; a null
					// array throws here.
					foreach (ImpExpImportDataLanguageResource rec in records)
					{
						sl1.AddValue(rec.ResourceKey);
						sl2.AddValue(rec.DefaultValue);
						sl3.AddValue(rec.CustomValue);
						sl4.AddValue(rec.Type);
						sl5.AddValue(rec.LanguageId);
					}
					
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "GLOBAL_LanguageResource_Update";

					cmd.Parameters.AddWithValue("@ResourceKey", sl1.GetList());
					cmd.Parameters.AddWithValue("@DefaultValue", sl2.GetList());
					cmd.Parameters.AddWithValue("@CustomValue", sl3.GetList());
					cmd.Parameters.AddWithValue("@Type", sl4.GetList());
					cmd.Parameters.AddWithValue("@LanguageId", sl5.GetList());

					// Runs after the five standard parameters are added, so overrides can add more
					// parameters but cannot replace those five.
					AddExtraParameters(cmd);
					
					cmd.ExecuteNonQuery();			
				}
			}
        }
        
		protected virtual void AddExtraParameters(SqlCommand cm)
		{
		}		
	}
}
