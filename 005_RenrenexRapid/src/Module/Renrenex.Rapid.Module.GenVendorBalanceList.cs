/*
 * Holds the VendorBalance child rows of a vendor and moves them between the list, a data reader
 * and the database. New items are made by VendorBalance.NewVendorBalance and get their defaults
 * once added. Fetch fills the list from a reader, and Update writes it on a connection the parent
 * supplies. GenDoBeforeSave and GenDoAfterSave run the list's own hook first, then each item's
 * hook.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenVendorBalanceList : BusinessListBase<VendorBalanceList, VendorBalance>
	{

		
		/// <summary>
		/// Compares by reference and returns a 1-based position, so the third item gives 3; an item
		/// not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(VendorBalance item)
		{
			for (int i = 0; i < Count; i++)
			{
				if (item == this[i])
                {
                    return i + 1;
                }
			}
			return null;
		}
		
		public virtual void AddNewVendorBalance()
		{
			VendorBalance item = VendorBalance.NewVendorBalance();
			Add(item);
			item.DoSetDefaultValues();
		}

		public VendorBalance AddNew()
		{
			VendorBalance item = VendorBalance.NewVendorBalance();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		
		protected override object AddNewCore()
		{
			VendorBalance item = VendorBalance.NewVendorBalance();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}


		protected GenVendorBalanceList()
		{
			AllowNew = true;
			MarkAsChild();
		}

		internal virtual void GenDoBeforeSave(GenVendor parent)
		{
			DoBeforeSave(parent);
			foreach (VendorBalance elem in this)
			{
				elem.GenDoBeforeSave(parent);
			}
		}

		internal virtual void DoBeforeSave(GenVendor parent)
		{
		}

		internal virtual void GenDoAfterSave(GenVendor parent)
		{
			DoAfterSave(parent);
			foreach (VendorBalance elem in this)
			{
				elem.GenDoAfterSave(parent);
			}
		}

		internal virtual void DoAfterSave(GenVendor parent)
		{
		}

		public virtual void CloneFrom(VendorBalanceList source)
		{
			RaiseListChangedEvents = false;
			// The current items are copied first because removing from the list while enumerating
			// it would break the enumeration.
			List<VendorBalance> allCurrentChilds = new List<VendorBalance>(this);
			foreach (VendorBalance current in allCurrentChilds)
			{
				Remove(current);
			}
			
			foreach (VendorBalance elem in source)
			{
				// Each source item is copied into a freshly created item, so this list never holds
				// the source's objects.
				VendorBalance child = VendorBalance.NewVendorBalance();
				child.CloneFrom(elem);
				Add(child);
			}
			RaiseListChangedEvents = true;
		}
		
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			Clear();
			while (dr.Read())
			{
				Add(VendorBalance.GetVendorBalance(dr));
			}
			RaiseListChangedEvents = true;
		}
		
		
		/// <summary>
		/// Deleted items are removed from the database before any insert or update. IsNew then
		/// decides whether each remaining item is inserted or updated.
		/// </summary>
		internal virtual void Update(GenVendor parent, System.Data.SqlClient.SqlConnection cn)
		{
			RaiseListChangedEvents = false;
        	
			//Process Deleted Objects First
			foreach (VendorBalance item in DeletedList)
			{
				item.DeleteSelf(parent, cn);
			}
			DeletedList.Clear();
        	
			//Now Process All Items in List
			foreach (VendorBalance item in this)
			{
				if (item.IsNew)
				{
					item.Insert(parent, cn);
				}
				else
				{
					item.Update(parent, cn);
				}
			}
			RaiseListChangedEvents = true;

		}

		public virtual List<VendorBalance> ExportToList()
		{
			List<VendorBalance> list = new List<VendorBalance>();

			//add each of our actual items to the temporary list
			foreach (VendorBalance obj in this)
			{
				list.Add(obj);
			}

			//return our generic list
			return list;


		}


   }



					
}
