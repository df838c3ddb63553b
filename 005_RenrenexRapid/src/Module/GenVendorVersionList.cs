/*
 * Keeps a child list of vendor versions. The list is filled either by Fetch from an open reader,
 * with one VendorVersion per row, or by the nested command, which runs a stored procedure for one
 * vendor id and builds the list from its reader. Every add path creates the item through the
 * VendorVersion factory, adds it, and only then applies its defaults.
 */
using System;
using SI = System.Security.Permissions;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Renrenex.Rapid.Base;

using Csla;
using Csla.Validation;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenVendorVersionList : BusinessListBase<VendorVersionList, VendorVersion>
	{
		#region Shared Methods
		/// <summary>
		/// Scans with == and gives a 1-based index, so the first item returns 1; null means the
		/// item was not found.
		/// </summary>
		public virtual int? GetLineNumber(VendorVersion item)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (item == this[i])
				{
					return i + 1;
				}
			}
			return null;
		}

		#endregion
		public virtual void AddNewVendorVersion()
		{
			VendorVersion newVendorVersion = VendorVersion.NewVendorVersion();
			this.Add(newVendorVersion);
			newVendorVersion.DoSetDefaultValues();
		}

		public VendorVersion AddNew()
		{
			VendorVersion newVendorVersion = VendorVersion.NewVendorVersion();
			this.Add(newVendorVersion);
			newVendorVersion.DoSetDefaultValues();
			return newVendorVersion;
		}

		/// <summary>
		/// This is the binding hook behind grid row adds. The item is already in the list when
		/// DoSetDefaultValues runs on it.
		/// </summary>
		protected override object AddNewCore()
		{
			VendorVersion newVendorVersion = VendorVersion.NewVendorVersion();
			this.Add(newVendorVersion);
			newVendorVersion.DoSetDefaultValues();
			return newVendorVersion;
		}


		#region Business Methods
		protected GenVendorVersionList()
		{
			AllowNew = true;
			MarkAsChild();
		}

		#region Clone

		/// <summary>
		/// Copies one list into another.
		/// </summary>
		public virtual void CloneFrom(VendorVersionList source)
		{
			// Events are suspended for the whole replace, so bound controls are not notified once
			// for each removal and each add.
			RaiseListChangedEvents = false;
			// The snapshot allows Remove to run without changing the collection that is being
			// enumerated.
			List<VendorVersion> itemsToRemove = new List<VendorVersion>(this);

			foreach (VendorVersion item in itemsToRemove)
			{
				Remove(item);
			}

			foreach (VendorVersion item in source)
			{
				// Fresh children are built and filled from each source item, so this list never
				// shares item objects with the source.
				VendorVersion child = VendorVersion.NewVendorVersion();
				child.CloneFrom(item);
				this.Add(child);
			}
			RaiseListChangedEvents = true;
		}

		#endregion
		/// <summary>
		/// Reads values from the datatable and creates the collection.
		/// </summary>
		/// <param name="dr">The open SqlDataReader</param>
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Clear runs before the read loop, so a second Fetch replaces the contents instead of
			// appending to them.
			this.Clear();
			while (dr.Read())
				this.Add(VendorVersion.GetVendorVersion(dr));
			RaiseListChangedEvents = true;
		}
		/// <summary>
		/// exports contents to a standard List of <see cref="VendorVersion">VendorVersion</see> type
		/// </summary>
		/// <returns>List&lt;VendorVersion&gt;</returns>
		public virtual List<VendorVersion> ExportToList()
		{
			List<VendorVersion> returnList = new List<VendorVersion>();

			foreach (VendorVersion item in this)
			{
				returnList.Add(item);
			}

			return returnList;
		}



		#endregion

		#region GenCommands

		#region GetFromStoredProcedure

		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal int? VendorId;
			internal VendorVersionList list;

			/// <summary>
			/// Gets a list of VendorVersion objects using the following storedProcedureArgs
			/// </summary>
			/// <param>VendorId </param>
			///				This is use to filter result 
			public GenGetFromStoredProcedureCommand(int? VendorId)
			{
				this.VendorId = VendorId;
			}

			protected override void DataPortal_ExecuteBody()
			{

				using (ConnectionManager cmg = ConnectionManager.GetManager())
				{
					SqlConnection con = cmg.Connection;
					using (SqlCommand cm = con.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "_BASE_Vendor_GetVersionList";
						AddParameters(cm);
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
						{
							// The list is built while the reader is still open. Output parameters
							// are read afterwards, once it is closed.
							this.list = VendorVersionList.GetVendorVersionList(dr);
						}
						ExtractOutputParameters(cm);
					}
				}
			}

			protected virtual void AddParameters(SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@VendorId", VendorId);
			}

			/// <summary>
			/// Empty hook that runs after the reader is closed, when a subclass can read output
			/// parameter values.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
				// add code to retrieve each output parameter here
			}
		}
		#endregion
		#endregion
	}
}
