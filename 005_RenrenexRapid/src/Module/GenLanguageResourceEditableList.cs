/*
 * Loads, edits and saves a list of language resources filtered by module and language.
 * DataPortal_Fetch runs one stored procedure and builds each item from a reader row, while
 * DataPortal_Update walks the deleted items, then the live items, and calls each item's own insert
 * or update code inside one transaction. Save wraps the base save with each item's before-save and
 * after-save hooks. ListChanged notifications are switched off while the list is filled or saved.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// An editable, sortable collection of LanguageResource objects.
	/// </summary>
	[Serializable]
    public class GenLanguageResourceEditableList : RenrenexBusinessListBase<LanguageResourceEditableList, LanguageResource>, IRenrenexBusinessBase
	{
		#region IRenrenexBusiness implementation

		public virtual bool CanAddObject()
		{
			return true;
		}

		public virtual bool CanGetObject()
		{
			return true;
		}

		public virtual bool CanEditObject()
		{
			bool result = true;

			return result;
		}

		public virtual bool CanDeleteObject()
		{
			return true;
		}

		#endregion

		#region GetFullBrokenRules

		/// <summary>
		/// Gathers broken rules from every item into one flat list; an empty list means all items
		/// are valid.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> list = new List<BrokenRule>();

			foreach (LanguageResource bo in this)
			{
				list.AddRange(bo.BrokenRulesCollection);
			}

			return list;
		}

		#endregion

		/// <summary>
		/// Before-save hooks run on the items being sent, and after-save hooks run on the items of
		/// the returned list, since later code should use that returned instance.
		/// </summary>
		public override LanguageResourceEditableList Save()
		{
			if (!CanEditObject())
			{
				throw new System.Security.SecurityException("User not authorized to update a resource");
			}
			
			foreach (LanguageResource bo in this)
			{
				bo.GenDoBeforeSave();
			}

			LanguageResourceEditableList returnValue = base.Save();

			foreach (LanguageResource bo in returnValue)
			{
				bo.GenDoAfterSave();
			}

			return returnValue;
		}

		/// <summary>
		/// Creates each new row through the item factory so it gets the item's default values and
		/// rules before being added.
		/// </summary>
		protected override object AddNewCore()
		{
			LanguageResource newObject = LanguageResource.NewLanguageResource();
			this.Add(newObject);
			return newObject;
		}

		#region Constructors

		protected GenLanguageResourceEditableList()
		{ 
			/* require use of factory method */ 
		}

		#endregion

		#region Data Access

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(LanguageResourceEditableList));

		#region CriteriaBase
        // Criteria nested class is available for custom implementations
        [Serializable()]
        public class Criteria : CriteriaBase
        {
            private int _module = 0;
            /// <summary>
            /// The -1 default makes the fetch use the current language; Module defaults to 0.
            /// </summary>
            private int _languageId = -1;

            public Criteria()
                : base(typeof(LanguageResourceEditableList))
            {
            }

            public int Module
            {
                get { return _module; }
                set { _module = value; }
            }

            public int LanguageId
            {
                get { return _languageId; }
                set { _languageId = value; }
            }
        }
		#endregion

		#region Factory Methods

		private void DataPortal_Fetch(Criteria criteria)
		{
			// Turned off so that each Add during the load does not raise its own ListChanged
			// event.
			RaiseListChangedEvents = false;

			//we don't have a connection already in RapidPortal, so create one
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				
				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.CommandText = "GLOBAL_LanguageResource_EditableListRetrieveAll";

					// Writes the resolved language back into the criteria object as well as into
					// the parameter.
					if (criteria.LanguageId == -1)
						criteria.LanguageId = LanguageHelper.Instance.CurrentLanguage.LanguageId;

					cmd.Parameters.AddWithValue("@LanguageId", criteria.LanguageId);

					cmd.Parameters.AddWithValue("@Module", criteria.Module);
					
					using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
					{
						while (dr.Read())
						{
							this.Add(LanguageResource.GetLanguageResource(dr));
						}
					}

				}
			}	
			RaiseListChangedEvents = true;
		}
		#endregion

		#region Update
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				RaiseListChangedEvents = false;
			
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					
					DataPortal_UpdateBody(cn);
				}
			}
			finally
			{
				RaiseListChangedEvents = true;
			}

		}

		/// <summary>
		/// Runs inside the connection and transaction opened by DataPortal_Update.
		/// </summary>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			//iterate each deleted object
			foreach (LanguageResource item in DeletedList)
			{
				item.Delete();
			}

			// Cleared so that later saves do not process the same deleted items again.
			DeletedList.Clear();

			//iterate each edited object
			foreach (LanguageResource item in this)
			{
				if (item.IsNew)
				{
					item.Insert();
				}
				else
				{
					// Clean items also reach Update, but the item's update body only runs its
					// stored procedure when IsDirty is true.
					item.Update();
				}
			}
		}

		#endregion



		#endregion
	}
}
