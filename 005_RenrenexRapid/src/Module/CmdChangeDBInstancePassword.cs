/*
 * Changes a database login's password by running a stored procedure through the CSLA data portal.
 * GetFromStoredProcedure builds the command for a fixed login and passes it to DataPortal.Execute,
 * which runs DataPortal_Execute. That method calls DataPortal_ExecuteBody and turns any failure
 * into a ServerReturnedException or a parsed SQL error, except OperationException, which passes
 * up.
 */
using System;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class CmdChangeDBInstancePassword : GenCmdChangeDBInstancePassword
	{
		public CmdChangeDBInstancePassword(string oldPwd, string newPwd, string loginame) : base(oldPwd, newPwd, loginame)
		{
			this.oldPwd = oldPwd;
			this.newPwd = newPwd;
			this.loginame = loginame;
		}

		#region Factory Methods
		public static CmdChangeDBInstancePassword GetFromStoredProcedure (string oldPwd, string newPwd)
		{
			CmdChangeDBInstancePassword cmdobj = new CmdChangeDBInstancePassword(oldPwd, newPwd, "sa");
			// Execute returns the object that was run, which can be another instance, so the
			// returned one is kept.
			cmdobj = DataPortal.Execute<CmdChangeDBInstancePassword>(cmdobj);
			return cmdobj;
		}
		#endregion

		#region DataPortal methods
		[Transactional(TransactionalTypes.Manual)]
		protected override void DataPortal_Execute()
		{
			try
			{
				DataPortal_ExecuteBody();
			}
			catch (Exception ex)
			{
				// Unwraps a data portal wrapper so the checks below test the real cause.
				if (ex is Csla.DataPortalException 
					&& (ex as Csla.DataPortalException).BusinessException != null)
					ex = (ex as Csla.DataPortalException).BusinessException;
				
				if (ex is ServerReturnedException)
					throw ex;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				if (ex is OperationException)
					throw; // pass up as is

				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		[Transactional(TransactionalTypes.Manual)]
		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = @"_SYS_ChangeDBInstancePassword";
					AddParameters(cmd);

					cmd.ExecuteNonQuery();

					// Output values are read only after ExecuteNonQuery, because the call fills
					// them in.
					ExtractOutputParameters(cmd);
				}
			}
		}
		#endregion
	}
}
