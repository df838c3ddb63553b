using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using Csla.Data;
using log4net;
using Renrenex.Rapid.Properties;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenPriceAdjustmentLineList (editable child list).<br/>
	/// This is a generated <see cref="GenPriceAdjustmentLineList"/> business object.
	/// </summary>
	[Serializable()]
	public class GenPriceAdjustmentLineList : BusinessListBase<PriceAdjustmentLineList, PriceAdjustmentLine>
	{
		#region Collection Business Methods

	    /// <summary>
	    /// Gets the line number from the <see cref="PriceAdjustmentLineList"/> that was specified in the <see cref="PriceAdjustmentLine"/> object.
	    /// </summary>
	    /// <param name="item">The <see cref="PriceAdjustmentLine"/> to find.</param>
	    /// <returns>The line number of the <see cref="PriceAdjustmentLine"/> or <c>null</c> is it doesn't exist in the <see cref="PriceAdjustmentLineList"/>.</returns>
	    public virtual int? GetLineNumber(PriceAdjustmentLine item)
	    {
	        for (int i = 0; i < Count; i++)
	        {
	            // Items are matched by reference, so an equal but separate line is not found.
	            // Numbers start at 1.
	            if (ReferenceEquals(item, this[i])) return i + 1;
	        }
	        // Null means the line is not in this list.
	        return null;
	    }
	    /// <summary>
	    /// Creates a new object and adds it to the collection.
	    /// </summary>
	    public virtual void AddNewPriceAdjustmentLine()
	    {
	        var item = PriceAdjustmentLine.NewPriceAdjustmentLine();
	        Add(item);
	        // Defaults are applied after Add, once the line is in the list.
	        item.DoSetDefaultValues();
	    }

	    /// <summary>
	    /// Creates a new object and adds it to the collection.
	    /// </summary>
	    public PriceAdjustmentLine AddNew()
        { 
		    PriceAdjustmentLine item = PriceAdjustmentLine.NewPriceAdjustmentLine();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

		protected override object AddNewCore()
		{
			PriceAdjustmentLine item = PriceAdjustmentLine.NewPriceAdjustmentLine();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenPriceAdjustmentLineList"/> class.
		/// </summary>
		/// <remarks> Do not use to create a Csla list. Use factory methods instead.</remarks>
		protected GenPriceAdjustmentLineList()
		{
			AllowNew = true;
			// The list is a child of the price adjustment and is saved through the parent's
			// Update, never on its own.
			MarkAsChild();
		}
		#endregion

		#region Data Access

		#region Factory Methods

		internal virtual void GenDoBeforeSave(GenPriceAdjustment parent)
		{
			DoBeforeSave(parent);
			foreach (PriceAdjustmentLine item in this)
			{
				item.GenDoBeforeSave(parent);
			}
		}

		internal virtual void DoBeforeSave(GenPriceAdjustment parent)
		{
		}

		internal virtual void GenDoAfterSave(GenPriceAdjustment parent)
		{
			DoAfterSave(parent);
			foreach (PriceAdjustmentLine item in this)
			{
				item.GenDoAfterSave(parent);
			}
		}

		internal virtual void DoAfterSave(GenPriceAdjustment parent)
		{
		}

		/// <summary>
		/// Updates all child properties with values from
		/// the given parent list. The number of
		/// items in each list must match. The number
		/// and order of items must also match, because
		/// this method does not perform any matching of
		/// items between the collections.
		/// </summary>
		/// <param name="source">Source object.</param>
		public virtual void CloneFrom(PriceAdjustmentLineList source)
		{
			// List change events are turned off so that bound views get no notification for each
			// removal and addition.
			RaiseListChangedEvents = false;
			// A copy is enumerated because removing items from the list while enumerating it would
			// fail.
			var removelist = new List<PriceAdjustmentLine>(this);
			foreach (var item in removelist)
			{
				// Existing lines are removed rather than matched, and the list is rebuilt from the
				// source in the source's order.
				Remove(item);
			}

			foreach (var item in source)
			{
				// Each copy is a new line with its own negative id, so it is inserted rather than
				// updated on save.
				PriceAdjustmentLine tmp = PriceAdjustmentLine.NewPriceAdjustmentLine();
				tmp.CloneFrom(item);
                Add(tmp);
			}
			RaiseListChangedEvents = true;
		}

		internal virtual void Fetch(NullableDataReader dr)
		{
			// Clear runs first so a repeated fetch does not add the rows twice. Events stay off
			// while the rows are loaded.
			RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
				Add(PriceAdjustmentLine.GetPriceAdjustmentLine(dr));
            }
            RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Update the changed and deleted Child Objects and Updates the collection to the database.
		/// </summary>
		/// <param name="cn">The connection to use.</param>
		internal virtual void Update(GenPriceAdjustment parent, SqlConnection cn)
		{
			RaiseListChangedEvents = false;

			// update (thus deleting) any deleted child objects
			foreach (var item in DeletedList)
			{
				item.DeleteSelf(parent, cn);
			}

			// now that they are deleted, remove them from memory too
			DeletedList.Clear();

			// add/update any current child objects
			foreach (var item in this)
			{
				// New lines are inserted and the others updated, and each of them returns at once
				// when it is not dirty.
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
		#endregion

		#endregion

		#region Export to List

		/// <summary>
		/// Exports the collection to <see cref="List{T}"/> structure for UI mapping.
		/// </summary>
		public virtual List<PriceAdjustmentLine> ExportToList()
		{
			var result = new List<PriceAdjustmentLine>();

			foreach(var o in this)
				result.Add(o);			
								
			return result;
		}		
		#endregion
	}
}
