/*
 * Keeps the versions of one count sheet as a CSLA child list. Fetch fills it from a data reader
 * row by row, and the AddNew variants create and append blank versions. The nested command runs
 * the version-list stored procedure and hands the reader to the list factory. CloneFrom replaces
 * the contents with fresh copies of another list's items.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenCountSheetVersionList (editable child list).<br/>
	/// This is a generated <see cref="GenCountSheetVersionList"/> business object.
	/// </summary>
	[Serializable]
	public class GenCountSheetVersionList : BusinessListBase<CountSheetVersionList, CountSheetVersion>
	{
		/// <summary>
		/// Returns the 1-based position of the item found with ==, so the first item gives 1; an
		/// item not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(CountSheetVersion item)
		{
			for(int index = 0;  index < this.Count; index ++)
			{
				if(item == this[index])
				{
					return index + 1;
				}
			}
			return null;
		}

		public virtual void AddNewCountSheetVersion()
		{

			// The item is added before DoSetDefaultValues runs, so defaults are set on an object
			// that is already in the list.
			CountSheetVersion newType = CountSheetVersion.NewCountSheetVersion();
			Add(newType);
			newType.DoSetDefaultValues();
		}

		/// <summary>
		/// Hides the base AddNew; calls through a base-typed reference reach AddNewCore instead,
		/// which builds the item the same way.
		/// </summary>
		public new CountSheetVersion AddNew()
		{
			CountSheetVersion newType = CountSheetVersion.NewCountSheetVersion();
			Add(newType);
			newType.DoSetDefaultValues();
			return newType;
		}

		protected override object AddNewCore()
		{
			CountSheetVersion item = CountSheetVersion.NewCountSheetVersion();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		
		protected GenCountSheetVersionList()
		{
			AllowNew = true;
			// Use factory methods and do not use direct creation.
			MarkAsChild();
		}

		public virtual void CloneFrom(CountSheetVersionList source)
		{
			// List change events are switched off while items are removed and added, and switched
			// back on at the end.
			RaiseListChangedEvents = false;
			// Removal walks a copy of the contents, because removing from the list while
			// enumerating it directly would break the enumeration.
			var list = new List<CountSheetVersion>(this);
			foreach (var item in list)
			{
				Remove(item);
			}
			
			foreach (CountSheetVersion obj in source)
			{
				// Each source item is copied into a new version, so the two lists never share item
				// objects.
				var newObj = CountSheetVersion.NewCountSheetVersion();
				newObj.CloneFrom(obj);
				
				Add(newObj);
			}
			RaiseListChangedEvents = true;
		}


        internal virtual void Fetch(NullableDataReader dr)
		{
			// An empty reader leaves the list empty after the Clear.
			RaiseListChangedEvents = false;
			base.Clear();
			while (dr.Read())
			{
				Add(CountSheetVersion.GetCountSheetVersion(dr));
			}
			RaiseListChangedEvents = true;
		}
		
		public virtual List<CountSheetVersion> ExportToList()
		{
		    List<CountSheetVersion> result = new List<CountSheetVersion>();
		    foreach (CountSheetVersion item in this)
		    {
		        result.Add(item);
		    }
		    return result;
		}
		
		
		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
	    {
			internal int? CountSheetId;
	    
			
			public GenGetFromStoredProcedureCommand(int? CountSheetId)
			{
				this.CountSheetId = CountSheetId;
			}

			internal CountSheetVersionList list;
	
	        protected override void DataPortal_ExecuteBody()
	        {
	            using (ConnectionManager cnMgr = ConnectionManager.GetManager())
	            {
	                SqlConnection cn = cnMgr.Connection;
	                    using (SqlCommand cm = cn.CreateCommand())
	                    {
	                        cm.CommandType = CommandType.StoredProcedure;
	                        cm.CommandText = "_INV_CountSheet_GetVersionList";
	
					AddParameters(cm);
	                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
	                        {
	                            // The list is built while the reader is open. Output parameters
	                            // are read only after the reader is disposed, since SQL Server
	                            // fills them in only once the reader is closed.
	                            this.list = CountSheetVersionList.GetCountSheetVersionList(dr);
	                        }
						ExtractOutputParameters(cm);
	                    }
                }
	        }

			protected virtual void AddParameters(SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@CountSheetId", CountSheetId);
			}
			
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
        }
	}
}
