using System;
using System.Collections.Generic;
using Csla;
using System.Data.SqlClient;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Child list of a service's past versions, loaded by a stored procedure command.
	/// </summary>
	[Serializable]
	public class GenServiceVersionList : BusinessListBase<ServiceVersionList, ServiceVersion>
	{

		/// <summary>
		/// Returns the Line Number for this item
		/// null if not found.
		/// </summary>
		/// <param name="item" type="Rapid.Inventory.ServiceVersion">
		///     <para>
		/// The item that we are looking for.
		///     </para>
		/// </param>
		public virtual int? GetLineNumber(ServiceVersion item) {
			// Items are matched by reference; line numbers are 1-based, with null when the item is
			// absent.
			for (int i = 0; i < this.Count; i++) {
				if (((object)item) == this[i]) {
					return i + 1;
				}
			}
			return null;
		}



		/// <summary>
		/// Forces the list to create a new ServiceVersion
		/// without passing any parameters to <see cref="ServiceVersion.NewServiceVersion"/> constructor
		/// </summary>
		public virtual void AddNewServiceVersion() {
			ServiceVersion item = ServiceVersion.NewServiceVersion();
			this.Add(item);

			item.DoSetDefaultValues();
		}


		/// <summary>
		/// Forces the list to create a new ServiceVersionList item
		/// without passing any parameters to <see cref="ServiceVersion.NewServiceVersion"/> constructor
		/// </summary>
		public ServiceVersion AddNew() {
			ServiceVersion item = ServiceVersion.NewServiceVersion();
			this.Add(item);

			item.DoSetDefaultValues();

			return item;
		}

		/// <summary>
		/// Corrects the default list base behavior which adds a new item
		/// each time the user does <see cref="ServiceVersion.New"/>
		/// even after the user deletes all items.
		/// </summary>
		protected override object AddNewCore() {
			ServiceVersion item = ServiceVersion.NewServiceVersion();
			this.Add(item);

			item.DoSetDefaultValues();

			return item;
		}



		#region Constructor

		/// <summary>
		/// Creates a new <see cref="ServiceVersion"/> object.
		/// </summary>
		protected GenServiceVersionList() {
			AllowNew = true;
			// Marked as child so it is handled only as part of its parent.
			MarkAsChild();
		}

		#endregion



		#region CloneFrom

		public virtual void CloneFrom(ServiceVersionList source) {
			this.RaiseListChangedEvents = false;
			// Removes from a snapshot because removing while enumerating the list itself would
			// fail.
			List<ServiceVersion> oldList = new List<ServiceVersion>(this);
			foreach (ServiceVersion item in oldList) {
				this.Remove(item);
			}

			foreach (ServiceVersion item in source) {
				// Each source version is copied into a new object, so the two lists share no
				// items.
				ServiceVersion newItem = ServiceVersion.NewServiceVersion();
				newItem.CloneFrom(item);
				this.Add(newItem);
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion


		#region Fetch Method

		internal virtual void Fetch(NullableDataReader dr) {
			this.RaiseListChangedEvents = false;
			// Cleared first so a repeated fetch replaces rows rather than appending them.
			this.Clear();

			while (dr.Read()) {
				this.Add(ServiceVersion.GetServiceVersion(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion



		#region ExportToList

		public virtual List<ServiceVersion> ExportToList() {
			List<ServiceVersion> list = new List<ServiceVersion>();
			foreach (ServiceVersion item in this) {
				list.Add(item);
			}
			return list;
		}

		#endregion





		#region Outclassed Methods

		#region GenGetFromStoredProcedureCommand

		/// <summary>
		/// Runs through the data portal and leaves the loaded versions in the list field for the
		/// caller to read.
		/// </summary>
		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{

			internal int? ServiceId;
			internal ServiceVersionList list;

			public GenGetFromStoredProcedureCommand(int? ServiceId) {
				this.ServiceId = ServiceId;
			}

			protected override void DataPortal_ExecuteBody() {
				using (ConnectionManager cnm = ConnectionManager.GetManager()) {
					SqlConnection cn = cnm.Connection;

					// use the connection
					using (SqlCommand cm = cn.CreateCommand()) {
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						// Output parameters are read only after the reader is closed, since SQL
						// Server returns them after the result rows.
						cm.CommandText = "_BASE_Service_GetVersionList";
						AddParameters(cm);

						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader())) {
							list = ServiceVersionList.GetServiceVersionList(dr);
						}

						ExtractOutputParameters(cm);
					}
				}
			}

			/// <summary>
			/// Override This Method to add parameters
			/// to your command.  This method should only add
			/// parameters.
			/// </summary>
			protected virtual void AddParameters(SqlCommand cm) {
				// A null ServiceId is passed as-is to the stored procedure.
				cm.Parameters.AddWithValue("@ServiceId", ServiceId);
			}


			public virtual void ExtractOutputParameters(SqlCommand cm) {
				//Override this method to extract the  
				//parameter values from the command object.
			}

		}
		#endregion

		#endregion

	}
}
