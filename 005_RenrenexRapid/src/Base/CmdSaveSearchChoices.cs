/*
 * Stores the current user's list of integer choices for a named listing. Execute wraps both values
 * in the command and DataPortal.Execute runs DataPortal_ExecuteBody, which calls the
 * _UI_SaveSearchChoices stored procedure with the listing name, CurrentSession.LoggedInUserId and
 * the list as converted by SQLIntListCreator.GetList.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Csla;

namespace Renrenex.Rapid.Base
{
	[Serializable]
	public class CmdSaveSearchChoices : RenrenexCommandBase
	{
		private string _ListingName;

		public string ListingName
		{
		 	get { return _ListingName; }
		 	set { _ListingName = value; }
		}
		private List<int> _ChoiceList;

		public List<int> ChoiceList
		{
		 	get { return _ChoiceList; }
		 	set { _ChoiceList = value; }
		}

		public CmdSaveSearchChoices(string listingName, List<int> choiceList)
		{
			this._ListingName = listingName;
			this._ChoiceList = choiceList;
		}

		public static void Execute(string listingName, List<int> choiceList)
		{
			CmdSaveSearchChoices cmd = new CmdSaveSearchChoices(listingName, choiceList);
			cmd = DataPortal.Execute<CmdSaveSearchChoices>(cmd);
		}

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				using (SqlCommand cmdDB = cn.CreateCommand())
				{
					cmdDB.CommandType = System.Data.CommandType.StoredProcedure;
					cmdDB.CommandText = "_UI_SaveSearchChoices";

					cmdDB.Parameters.AddWithValue("@ListingName", ListingName);
					cmdDB.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);
					cmdDB.Parameters.AddWithValue("@ChoiceList", SQLIntListCreator.GetList(ChoiceList));

					// Nothing is read back, since the call only writes. The ConnectionManager
					// using block releases the connection afterwards.
					cmdDB.ExecuteNonQuery();
				}
			}
		}
	}
}
