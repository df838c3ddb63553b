using System;
using System.Data.SqlClient;

using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Base of the program's commands. A command puts its work in DataPortal_ExecuteBody;
	/// DataPortal_Execute runs it in a transaction and turns what it throws into the errors the
	/// screens handle: SQL errors are parsed, an OperationException passes as it is, and any other
	/// exception is wrapped in a ServerReturnedException.
	/// </summary>
	[Serializable]
	public class RenrenexCommandBase : CommandBase
	{
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Execute()
		{
			try
			{
				DataPortal_ExecuteBody();
			}
			catch (Exception ex)
			{
				Exception cause = ex;
				if (cause is DataPortalException && (cause as DataPortalException).BusinessException != null)
					cause = (cause as DataPortalException).BusinessException;

				if (cause is ServerReturnedException || cause is OperationException)
				{
					if (cause == ex)
						throw;
					throw cause;
				}
				if (cause is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(cause as SqlException);
				throw new ServerReturnedException(cause.Message, cause);
			}
		}

		protected virtual void DataPortal_ExecuteBody()
		{
		}

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
	}
}
