using System;

using Csla;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Reads the Guid that identifies this database (_SYS_GetStoredDBGUID).
	/// </summary>
	[Serializable]
	public class CmdGetStoredDBGUID : GenCmdGetStoredDBGUID
	{
		public CmdGetStoredDBGUID()
		{
		}

		/// <summary>
		/// DataPortal.Execute returns the executed copy, which holds DBGUID.
		/// </summary>
		public static CmdGetStoredDBGUID GetFromStoredProcedure()
		{
			return DataPortal.Execute(new CmdGetStoredDBGUID());
		}
	}

	/// <summary>
	/// Reads the id of the usage record stored for this database; null when there is none yet.
	/// </summary>
	[Serializable]
	public class CmdGetUsageId : GenCmdGetUsageId
	{
		public CmdGetUsageId()
		{
		}

		public static CmdGetUsageId GetFromStoredProcedure()
		{
			return DataPortal.Execute(new CmdGetUsageId());
		}
	}
}
