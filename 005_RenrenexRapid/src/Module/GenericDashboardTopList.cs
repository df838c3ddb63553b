/*
 * Loads the rows returned by a named stored procedure into an editable child collection of
 * dashboard objects. GetFromStoredProcedure packs the procedure name and four optional filters
 * into a command and runs it through the CSLA data portal. On the server side the command gets a
 * connection manager from BulkConnection, binds the filters as parameters and reads the result
 * set. It then passes the reader to GetGenericDashboardTopList, which creates the list and fills
 * it through Fetch. The filled list comes back to the caller in the command's list field.
 */
using System;
using System.Data;
using Csla;
using Csla.Data;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Management;
using System.Security.Principal;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// GenericDashboardTopList (Collection).
    /// </summary>
	[Serializable()]
	public  class GenericDashboardTopList : BusinessListBase<GenericDashboardTopList, GenericDashboardTopObject>
	{
		#region List Methods
		/// <summary>
		/// Matches by reference identity, not by Equals, and counts from one: the third element
		/// gives 3, and an item that is not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(GenericDashboardTopObject item)
		{
			for( int i = 0; i < this.Count; i++ )
			{
				if ( (object)item == (object)this[i] )
				{
					return i+1;
				}
			}

			return null;
		}
		/// <summary>
		/// The object is added first and its defaults are applied second, so DoSetDefaultValues
		/// runs on an object that already belongs to this list.
		/// </summary>
		public virtual void AddNewGenericDashboardTopObject()
		{
			GenericDashboardTopObject myObject = GenericDashboardTopObject.NewGenericDashboardTopObject();
			Add( myObject );
			myObject.DoSetDefaultValues();
		}
		public GenericDashboardTopObject AddNew()
		{
			GenericDashboardTopObject myObject = GenericDashboardTopObject.NewGenericDashboardTopObject();
			Add( myObject );
			myObject.DoSetDefaultValues();
			return myObject;
		}

		/// <summary>
		/// Data binding calls this when a bound grid asks for a new row, and it uses the same
		/// create, add, default order as AddNew.
		/// </summary>
		protected override object AddNewCore()
		{
			GenericDashboardTopObject myObject = GenericDashboardTopObject.NewGenericDashboardTopObject();
			Add( myObject );
			myObject.DoSetDefaultValues();
			return myObject;
		}
		#endregion

		#region Constructor
		/// <summary>
		/// AllowNew has to be true before data binding will reach AddNewCore.
		/// </summary>
		protected GenericDashboardTopList()
		{
    	    AllowNew = true;
			// Mark the object as a child.
			MarkAsChild();
		}
		#endregion

		#region Data Access
		/// <summary>
		/// Change events are off while the list is cleared and refilled, so bound controls get no
		/// notice for each row; each reader row becomes one object.
		/// </summary>
		internal virtual void Fetch( NullableDataReader dr )
		{
			RaiseListChangedEvents = false;
			Clear();
			while ( dr.Read())
			{
				Add( GenericDashboardTopObject.GetGenericDashboardTopObject( dr ) );
			}
			RaiseListChangedEvents = true;
		}

		
		/// <summary>
		/// Returns a <see cref="List{T}" /> of the items in the GenericDashboardTopList.
		/// </summary>
		/// <returns>A new <see cref="List{T}" /> containing the items in the GenericDashboardTopList.</returns>
		public virtual List<GenericDashboardTopObject> ExportToList()
		{
			// The returned List is a separate container that holds the same object references, so
			// edits to its items also show up in this collection.
			List<GenericDashboardTopObject> myList = new List<GenericDashboardTopObject>();
			foreach ( GenericDashboardTopObject genericDashboardTopObject in this )
			{
				myList.Add( genericDashboardTopObject );
			}
			return myList;
		}
		#endregion
		#region Factory Methods

        internal static GenericDashboardTopList GetGenericDashboardTopList(NullableDataReader dr)
        {
            GenericDashboardTopList objectList = new GenericDashboardTopList();
            objectList.Fetch(dr);
            return objectList;
        }
		/// <summary>
		/// The result is read from the instance that Execute returns, because the command that ran
		/// on the data portal may be a copy of the one built here.
		/// </summary>
		public static GenericDashboardTopList GetFromStoredProcedure(string spName, SmartDate? FromDate, SmartDate? ToDate, int? NumRecordReturn, bool? IsTop)
		{
			GenericDashboardTopList.GetFromStoredProcedureCommand siCmd = new GenericDashboardTopList.GetFromStoredProcedureCommand(spName, FromDate, ToDate, NumRecordReturn, IsTop);
			siCmd = Csla.DataPortal.Execute<GenericDashboardTopList.GetFromStoredProcedureCommand>(siCmd);
			return siCmd.list;
		}
		[Serializable()]
		public class GetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal SmartDate? FromDate;
			internal SmartDate? ToDate;
			internal int? NumRecordReturn;
			internal bool? IsTop;
			internal GenericDashboardTopList list;
			internal string SpName;
			public GetFromStoredProcedureCommand(string spName, SmartDate? FromDate, SmartDate? ToDate, int? NumRecordReturn, bool? IsTop )
			{  
				this.FromDate = FromDate;
				this.ToDate = ToDate;
				this.NumRecordReturn = NumRecordReturn;
				this.IsTop = IsTop;
				this.SpName = spName;
			}
			/// <summary>
			/// ExtractOutputParameters runs only after the reader is disposed, because a SqlCommand
			/// fills its output parameter values once its reader is closed.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = BulkConnection.GetManager())
				{
					SqlConnection cn = cm.Connection;
					using( SqlCommand cm1 = cn.CreateCommand() )
					{
						cm1.CommandType = CommandType.StoredProcedure;
						cm1.CommandText = SpName;
									
						AddParameters(cm1);

						using( NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()) )
						{
							list = GenericDashboardTopList.GetGenericDashboardTopList( dr );
						}

						ExtractOutputParameters( cm1);
					}
				}
			}
			protected virtual void AddParameters(SqlCommand cm)
			{
				// A null SmartDate is passed as a database null, and a set one as its DBValue, so an
				// empty date also reaches the procedure as a database null.
				cm.Parameters.AddWithValue( "@FromDate", (FromDate == null ? (object)DBNull.Value : FromDate.Value.DBValue));
				cm.Parameters.AddWithValue( "@ToDate", (ToDate == null ? (object)DBNull.Value : ToDate.Value.DBValue));
				// A null count or flag is sent as a database null, so the procedure applies its
				// own handling for a missing value.
				cm.Parameters.AddWithValue( "@NumRecordReturn", (NumRecordReturn == null ? (object)DBNull.Value : NumRecordReturn.Value));
				cm.Parameters.AddWithValue( "@IsTop", (IsTop == null ? (object)DBNull.Value : IsTop.Value));
			}
			/// <summary>
			/// This empty hook is for subclasses whose procedure returns output parameters; it gets
			/// the same command after the reader has closed.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
		}
		#endregion
	} // End GenericDashboardTopList
} // End namespace
