/*
 * Loads the current user's saved list of integer choices for a named listing. Execute builds the
 * command and sends it through DataPortal.Execute, which runs DataPortal_ExecuteBody; that body
 * calls the _UI_LoadSearchChoices stored procedure with the listing name and
 * CurrentSession.LoggedInUserId, and Execute then returns ChoiceList from the command the portal
 * hands back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Csla;

namespace Renrenex.Rapid.Base
{
	[Serializable]
	public class CmdLoadSearchChoices : RenrenexCommandBase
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

		public CmdLoadSearchChoices(string listingName)
		{
			this._ListingName = listingName;
		}

		public static List<int> Execute(string listingName)
		{
			CmdLoadSearchChoices cmd = new CmdLoadSearchChoices(listingName);
			// The result is read from the command returned by the portal, since that is the object
			// DataPortal_ExecuteBody filled.
			cmd = DataPortal.Execute<CmdLoadSearchChoices>(cmd);

			return cmd.ChoiceList;
		}

		protected override void DataPortal_ExecuteBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				using (SqlCommand cmdDB = cn.CreateCommand())
				{
					cmdDB.CommandType = System.Data.CommandType.StoredProcedure;
					cmdDB.CommandText = "_UI_LoadSearchChoices";

					cmdDB.Parameters.AddWithValue("@ListingName", ListingName);
					cmdDB.Parameters.AddWithValue("@UserId", CurrentSession.LoggedInUserId);

					SqlParameter paramHasValue = new SqlParameter("@HasValue", System.Data.SqlDbType.Bit);
					paramHasValue.Direction = System.Data.ParameterDirection.Output;
					cmdDB.Parameters.Add(paramHasValue);

					// Rows are read first because SqlClient fills the @HasValue output parameter
					// only after the reader is closed, which this using block does before the
					// check below.
					using (NullableDataReader dr = new NullableDataReader(cmdDB.ExecuteReader()))
					{
						this._ChoiceList = new List<int>();

						while (dr.Read())
						{
							this._ChoiceList.Add(dr.GetInt32(0));
						}
					}

					// A null, DBNull or false flag makes the result null even when rows were read,
					// so callers get null rather than an empty list.
					if (cmdDB.Parameters["@HasValue"].Value == null ||
						cmdDB.Parameters["@HasValue"].Value == DBNull.Value ||
						(bool)cmdDB.Parameters["@HasValue"].Value == false)
					{
						this._ChoiceList = null;
						return;
					}
				}
			}
		}
	}
}
