using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module {
/// <summary>
/// GeninFlowMessagesUserList (Editable root list).<br/>
/// This is a generated <see cref="GeninFlowMessagesUserList"/> business object.
/// </summary>
[Serializable]
public class GeninFlowMessagesUserList : Csla.BusinessListBase<inFlowMessagesUserList, inFlowMessagesUser>
{
  #region ParentMethods
 /// <summary>
 /// Returns a 1-based position, e.g. the first item gives 1, found by reference equality; gives
 /// null when the item is not in the list.
 /// </summary>
 public virtual int? GetLineNumber(inFlowMessagesUser item)
 {
  for(int i = 0; i < this.Count; i++)
  {
   if(item == this[i])
   {
    return i+1;
   }
  }
  return null;
 }
 #endregion
 
 #region Create methods
  
 public virtual void AddNewinFlowMessagesUser()
 {
  inFlowMessagesUser li = inFlowMessagesUser.NewinFlowMessagesUser();
  this.Add(li);
  // Defaults are set after Add, so they are applied to an item that is already in the list.
  li.DoSetDefaultValues();
 }
 
 public inFlowMessagesUser AddNew()
 {
  inFlowMessagesUser li = inFlowMessagesUser.NewinFlowMessagesUser();
  this.Add(li);
  li.DoSetDefaultValues();
  return li;
 }
 
 /// <summary>
 /// Binding controls call this when they add a new row; it must add the item itself and return it.
 /// </summary>
 protected override object AddNewCore()
 {
  inFlowMessagesUser li = inFlowMessagesUser.NewinFlowMessagesUser();
  this.Add(li);
  li.DoSetDefaultValues();
  return li;
 }
 #endregion
 
 #region Constructor
 protected GeninFlowMessagesUserList() 
 {
  // Use factory methods and do not use direct creation.
  this.AllowNew = true;
  this.MarkAsChild();
 }
 #endregion
 
 #region CloneFrom
 
 public virtual void CloneFrom(inFlowMessagesUserList source)
 {
  // We could do a high performance route here, because we know the connection and such are fine.
  // but for easier maintenance, we don't
  RaiseListChangedEvents = false;

  // Clear all old values first
  List<inFlowMessagesUser> aValues = new List<inFlowMessagesUser>(this);
  foreach(inFlowMessagesUser value in aValues)
  {
   // Remove, unlike Clear, lets CSLA keep track of the removed children as deleted.
   this.Remove(value);
  }
  
  // Clone new values
  inFlowMessagesUser clone;
  foreach(inFlowMessagesUser original in source)
  {
   clone = inFlowMessagesUser.NewinFlowMessagesUser();
   clone.CloneFrom(original);
   // Add marks the clone as new, so saving the list inserts the copies.
   this.Add(clone); // Add instead of Insert, so the clone is marked as added.
  }
  RaiseListChangedEvents = true;
 }
 #endregion
 
 #region DataPortal_Fetch
 internal virtual void Fetch(NullableDataReader dr)
 {
  // Items read from the data reader are old objects, so this clear does not mark anything for
  // deletion.
  RaiseListChangedEvents = false;
  // Clear the current list
  this.Clear();
  
  // Add all loaded items
  while(dr.Read())
  {
   this.Add(inFlowMessagesUser.GetinFlowMessagesUser(dr));
  }
  
  RaiseListChangedEvents = true;
 }
 #endregion
 
 #region ExportToList
 /// <summary>
 /// Strips off all objectreferences and returns a list of all Values.
 /// </summary>
 public virtual List<inFlowMessagesUser> ExportToList()
 {
  List<inFlowMessagesUser> list = new List<inFlowMessagesUser>();
  foreach(inFlowMessagesUser value in this)
  {
   list.Add(value);
  }
  return list;
 }
 #endregion
 
 #region CommandClass
 [Serializable()]
	public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
	{
		#region ParameterClass
		
		internal Int32? UserId;
		#region InternalList
		internal inFlowMessagesUserList list;
		#endregion
		
		#endregion
		
		#region Constructur
		public GenGetFromStoredProcedureCommand(Int32? UserId)
		{
			this.UserId = UserId;
		}
		#endregion
		
		protected override void DataPortal_ExecuteBody()
		{
			using(ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				using(SqlCommand command = cn.CreateCommand())
				{
					command.CommandType = CommandType.StoredProcedure;
					command.CommandText = "_UI_Overview_inFlowMessagesUser_ByUserId";
					AddParameters(command);
					
					using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
					{
						// The list is built while the reader is still open; SQL output parameters
						// are only filled after the reader closes, so extracting them must come
						// afterwards.
						this.list = inFlowMessagesUserList.GetinFlowMessagesUserList(dr);
					}
					ExtractOutputParameters(command);
				}
			}
		}
		
		protected virtual void AddParameters(SqlCommand cm)
		{
			
			// A null UserId is passed as a database null.
			cm.Parameters.AddWithValue("@UserId", (object)this.UserId ?? DBNull.Value);
		}
		
		public virtual void ExtractOutputParameters(SqlCommand cm)
		{
			
		}
	}
	#endregion
}

} // Renrenex.Rapid.Module
