/*
 * Extends the generated adjustment root with permission-checked factory methods and a validation
 * rule that forbids two lines with the same location and sublocation. That rule is attached to the
 * CurrentQtyAdjustmentLineList property. The list-changed handler built here reports that property
 * as changed when lines are added, removed or reset, or when a line's location or sublocation
 * changes, so the rule is checked again. Before a save, lines that fail their own validation are
 * dropped. EnsureIncludeLocation adds a line for a location only when no matching line exists yet.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Csla;
using Csla.Validation;
using System.Security;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CurrentQtyAdjustment Summary
	///		No description yet.
	/// </summary>
	/// <remarks>
	/// <br/>
	/// - <b> Specified by the System Designers. You MUST NOT CHANGE ANYTHING HERE. </b>
	/// <br/>
	/// </remarks>
	[Serializable()]
	public class CurrentQtyAdjustment : GenCurrentQtyAdjustment
	{
		#region Security

		// Protected static field to allow assignment of a specialized Security class

		/// <summary>
		/// Protected static instance of the business class
		/// </summary>
		protected static new CurrentQtyAdjustment securityInstance = null;

		/// <summary>
		/// Static property to address a single instance of the business class
		/// </summary>
		public static new CurrentQtyAdjustment SecurityInstance
		{
			// Created on first use; the static factory methods use this instance only for their
			// Can... permission checks.
			get 
			{
				if (securityInstance == null)
				{
					securityInstance = new CurrentQtyAdjustment();
				}
				return securityInstance;
			}
		}

		#endregion	//Security

		#region Factory Methods

		/// <summary>
		/// Factory method. Creates a new <see cref="CurrentQtyAdjustment"/> object.
		/// </summary>
		/// <returns>A reference to the created <see cref="CurrentQtyAdjustment"/>.</returns>
		public static new CurrentQtyAdjustment NewCurrentQtyAdjustment()
		{
			if (!SecurityInstance.CanAddObject())
			{
				throw new System.Security.SecurityException("User not authorized to add CurrentQtyAdjustment");
			}

			// A freshly created object is marked clean, so it does not count as having unsaved
			// changes until a property is edited.
			CurrentQtyAdjustment item = DataPortal.Create<CurrentQtyAdjustment>();
			item.MarkClean();
			return item;
		}

		/// <summary>
		/// Factory method. Loads a <see cref="CurrentQtyAdjustment"/> object, based on given parameters.
		/// </summary>
		/// <param name="id">The Id parameter of the CurrentQtyAdjustment to fetch.</param>
		/// <returns>A reference to the fetched <see cref="CurrentQtyAdjustment"/>.</returns>
		public static new CurrentQtyAdjustment GetCurrentQtyAdjustment(int id)
		{
			// Throws before any data access when reading is not allowed; otherwise the data portal
			// fetches the object by id.
			if (!SecurityInstance.CanGetObject())
			{
				throw new System.Security.SecurityException("User not authorized to view a resource");
			}

			return DataPortal.Fetch<CurrentQtyAdjustment>(new Criteria(id));
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor is protected. Use NewCurrentQtyAdjustment factory method.
		/// </summary>
		protected CurrentQtyAdjustment() : base()
		{ }

		#endregion

		#region Business Logic

		protected override void AddBusinessRules()
		{
			#region CommonValidationRules

			#endregion

			#region CommonFormatValidationRules

			#endregion

			#region Custom Business Rule Callback Method

			DoAddCustomBusinessRules();

			#endregion
		}

		protected override void DoAddCustomBusinessRules()
		{
			#region CommonValidationRules-Sample

			#endregion

			ValidationRules.AddRule(ValidationNoDuplicateLineItems, "CurrentQtyAdjustmentLineList");

			base.DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Passes when the list is null. Otherwise it groups the lines on a LocationStruct built
		/// from LocationId and Sublocation, and any group with more than one line sets the
		/// broken-rule text and fails the rule.
		/// </summary>
		public static bool ValidationNoDuplicateLineItems(object target, RuleArgs e)
		{
			CurrentQtyAdjustmentLineList lineItems = ((CurrentQtyAdjustment)target).CurrentQtyAdjustmentLineList;
			if (lineItems == null)
			{
				return true;
			}

			if (lineItems.HasDuplicateEntries())
			{
				e.Description = "Cannot have duplicate line items with the same full location";
				return false;
			}

			return true;
		}

        #region Event Handler

        protected override ListChangedEventHandler DoCurrentQtyAdjustmentLineListChangedHandler()
        {
            return
                delegate(Object sender, ListChangedEventArgs e)
                {
                    // Quantity edits are ignored because the duplicate check looks only at
                    // LocationId and Sublocation. A null PropertyDescriptor means the changed
                    // property is unknown, so it is treated as possibly changing that key.
                    if (e.ListChangedType == ListChangedType.ItemAdded ||
                        e.ListChangedType == ListChangedType.Reset ||
                        e.ListChangedType == ListChangedType.ItemDeleted ||
                        (e.ListChangedType == ListChangedType.ItemChanged &&
                         (e.PropertyDescriptor == null ||
                          e.PropertyDescriptor.Name == "LocationId" ||
                          e.PropertyDescriptor.Name == "Sublocation")))
                    {
                        // Reporting the list property as changed reruns the rules attached to it,
                        // including the duplicate-line rule.
                        PropertyHasChanged("CurrentQtyAdjustmentLineList");
                    }
                };
        }

        #endregion

        #endregion

        #region Custom Mehtods

        internal override void DoBeforeSave()
        {
            RemoveNonAssignedLineItems();
        }

        public void RemoveNonAssignedLineItems()
        {
            // ToArray takes a snapshot of the invalid lines first, because removing items from the
            // list while enumerating it directly would break the enumeration.
            foreach (CurrentQtyAdjustmentLine lineItem in CurrentQtyAdjustmentLineList.Where(x => !x.IsValid).ToArray())
            {
                CurrentQtyAdjustmentLineList.Remove(lineItem);
            }
        }

        public void EnsureIncludeLocation(int? locationId, string sublocation)
        {
            // Null, zero and negative ids are not treated as a location, so nothing is added for
            // them.
            if (!locationId.HasValue || locationId <= 0)
            {
                return;
            }

            int intLocationId = locationId.Value;
            foreach (CurrentQtyAdjustmentLine lineItem in CurrentQtyAdjustmentLineList)
            {
                // Matching ignores case and trailing spaces only. For example, an existing line
                // (3, "Shelf ") matches a call with (3, "shelf"), but " shelf" with a leading
                // space does not. The sublocation argument must not be null because TrimEnd is
                // called on it; a line's own Sublocation is never null because its setter turns
                // null into an empty string.
                if (lineItem.LocationId == intLocationId && lineItem.Sublocation.TrimEnd().ToLower() == sublocation.TrimEnd().ToLower())
                {
                    return;
                }
            }

            var newItem = new CurrentQtyAdjustmentLine();
            newItem.LocationId = intLocationId;
            newItem.Sublocation = sublocation;
            CurrentQtyAdjustmentLineList.Add(newItem);
        }

        private void PropChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.Reset ||
                e.ListChangedType == ListChangedType.ItemDeleted ||
                (e.ListChangedType == ListChangedType.ItemChanged &&
                 (e.PropertyDescriptor == null ||
                  e.PropertyDescriptor.Name == "LocationId" ||
                  e.PropertyDescriptor.Name == "Sublocation")))
            {
                PropertyHasChanged("CurrentQtyAdjustmentLineList");
            }
        }

        #endregion
	}
}
