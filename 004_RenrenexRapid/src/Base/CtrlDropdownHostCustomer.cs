using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Fills a newly saved record's ID into a named property of another object, so a grid line can
	/// point at a record created from the dropdown.
	/// </summary>
	public class DgvSavedWithNewObjectHandler
	{
		private object o;
		private string property;
		
		public DgvSavedWithNewObjectHandler(object o, string property)
		{
			this.o = o;
			this.property = property;
		}
		
		/// <summary>
		/// Only overwrites an unset value (null, 0 or -1); a property that already holds a real ID
		/// is left alone.
		/// </summary>
		public void SavedWithNewObject(object sender, int newObjectId)
		{
			Type type = o.GetType();
			PropertyInfo info = type.GetProperty(this.property);
			object cur = info.GetValue(o, null);

			if (cur == null || (cur is int && (int)cur == 0 || (int)cur == -1))
			{
				// Update the property with the newly-saved object id.
				info.SetValue(o, newObjectId, (object[])null);
			}
		}
	}
	
	public class CtrlDropdownHostCustomer : CtrlDropdownHostDetailedEntityBase<Renrenex.Rapid.Module.CustomerListCacheObject>
	{
		#region Constructors

		public CtrlDropdownHostCustomer()
		{
			if (!DesignMode)
			{
				base.Subform = MySubform;
			}

			this.SearchCriteria = new Renrenex.Rapid.Module.DlgSearchCustomer_SearchCriteria();
		}

		#endregion

		/// <summary>
		/// One subform instance is shared by every customer dropdown, created on first use.
		/// </summary>
		private static CtrlDropdownSubformCustomer mySubform = null;
		private static CtrlDropdownSubformCustomer MySubform
		{
			get
			{
				if (mySubform == null)
				{
					mySubform = new CtrlDropdownSubformCustomer();
				}
				return mySubform;
			}
		}

		protected override Renrenex.Rapid.Base.EnumEntities.Enum DoGetEntityType()
		{
			return Renrenex.Rapid.Base.EnumEntities.Enum.Customer;
		}

		protected override string DoGetTextFromValue()
		{
			// A null or non-int value shows as empty text rather than going to the cache lookup.
			if (this.value as int? == null)
			{
				return "";
			}
			else
			{
				return Renrenex.Rapid.Module.CustomerListCacheListManager.Instance.GetCustomerName((int?)this.value);
			}
		}

		/// <summary>
		/// Only 0 maps to a display value (empty text); any other ID returns null, meaning "no
		/// default known".
		/// </summary>
		protected override string DoCheckDefaultValue(object value)
		{
			if (value as int? == null)
			{
				return null;
			}
			else
			{
				int i = (int)value;
				if (i == 0)
				{
					return "";
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// The fallback order is cached name, then the default check, then the raw ID. An ID of 42
		/// that is missing from the cache shows as "42", and 0 shows as "".
		/// </summary>
		public override string GetDisplay(object value)
		{
			if (base.DesignMode)
			{
				return "";
			}
			if (value as int? == null)
			{
				return "";
			}
			else
			{
				Renrenex.Rapid.Module.CustomerListCacheObject co = Renrenex.Rapid.Module.CustomerListCacheListManager.Instance.GetObject((int)value);
				if (co != null)
				{
					return co.Name;
				}
				else
				{
					// The customer is not in the cache, so fall back to the default value check.
					string val = DoCheckDefaultValue(value);
					if (val != null)
					{
						return val;
					}
					else
					{
						// Still couldn't determine the right value, so default to the raw value.
						return value.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Unlike GetDisplay, this returns null whenever the name cannot be resolved, so callers
		/// can tell a missing record from a real name.
		/// </summary>
		public override string GetDisplayOrNull(object value)
		{
      if (base.DesignMode)
      {
        return null;
      }
      if (value as int? == null)
      {
        return null;
      }
      else
      {
        Renrenex.Rapid.Module.CustomerListCacheObject co = Renrenex.Rapid.Module.CustomerListCacheListManager.Instance.GetObject((int)value);
        if (co != null)
        {
          return co.Name;
        }
        else
        {
          return null;
        }
      }
    }


    public static void Generic_BarcodeScanned(object sender, EventArgs e)
    {
      CtrlDropdownHostCustomer ctrl = sender as CtrlDropdownHostCustomer;
      if (ctrl == null) return;
      
      DataGridView target = ctrl.EditingControlDataGridView;
      // Check that the dropdown editing control is currently in edit mode on the last row.
      if (target.CurrentRow.Index == (target.Rows.Count - 2)
        && ctrl.Value is int)
      {
        // Scan the grid for items with the same Id as the scanned Id and increment the Qty by 1.
        for (int r = target.Rows.Count - 3; r >= 0; r--)
        {
          // Check that the current row is an IObjectWith item assignable row.
          if (target.Rows[r].DataBoundItem is IObjectWithItem)
          {
            IObjectWithItem myRow = target.Rows[r].DataBoundItem as IObjectWithItem;
            if ((int)ctrl.Value == myRow.ProdId && myRow is IBarcodeScanAnother)
            {
              // Increment the item's qty by 1;
              ((IBarcodeScanAnother)myRow).BarcodeScanAnother(sender, e);
              // Cancel the current edit.
              target.CancelEdit();
              // Exit the For.
              break;
            }
          }
        }
      }
      // Set the newly added row as the active row.  If the quantity was incremented the active row will be changed on the For line.
      target.CurrentCell = target[0, target.Rows.Count - 1];
    }

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.Name = "CtrlDropdownHostCustomer";
			base.ResumeLayout(false);
		}
  }
}
