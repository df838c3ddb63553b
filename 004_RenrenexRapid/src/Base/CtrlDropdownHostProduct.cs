using System;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	public class CtrlDropdownHostProduct : CtrlDropdownHostDetailedEntityBase<Renrenex.Rapid.Module.ItemCacheObject>
	{
		#region Constructors

		public CtrlDropdownHostProduct()
		{
			if (!DesignMode)
			{
				base.Subform = MySubform;
			}

			this.SearchCriteria = new Renrenex.Rapid.Module.DlgSearchProduct_SearchCriteria();
		}

		protected override void Dispose( bool disposing )
		{
			// Ensure the _ContextInfo delegate is released.
			this._ContextInfo = null;

			base.Dispose( disposing );
		}
		#endregion

		#region Properties

		/// <summary>
		/// Supplies pricing, location, vendor and customer context on demand. It is cleared in
		/// Dispose so the control stops referencing the delegate's target.
		/// </summary>
		private ProductContext _ContextInfo;
		public CtrlDropdownHostProduct.ProductContext ContextInfo
		{
			get { return this._ContextInfo; }
			set { this._ContextInfo = value; }
		}



		#endregion

		/// <summary>
		/// One subform instance is shared by every product dropdown, created on first use.
		/// </summary>
		private static CtrlDropdownSubformProduct mySubform = null;
		private static CtrlDropdownSubformProduct MySubform
		{
			get
			{
				if (mySubform == null)
				{
					mySubform = new CtrlDropdownSubformProduct();
				}
				return mySubform;
			}
		}

		protected override Renrenex.Rapid.Base.EnumEntities.Enum DoGetEntityType()
		{
			return Renrenex.Rapid.Base.EnumEntities.Enum.Product;
		}

		protected override string DoGetTextFromValue()
		{
			if (this.value as int? == null)
			{
				return "";
			}
			else
			{
				return Renrenex.Rapid.Module.ItemCacheListManager.Instance.GetItemName((int?)this.value);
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
		/// The fallback order is cached item name, then the default check, then the raw ID. ID 0
		/// shows as "", and an uncached ID 17 shows as "17".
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
				Renrenex.Rapid.Module.ItemCacheListManager clm = Renrenex.Rapid.Module.ItemCacheListManager.Instance;
				Renrenex.Rapid.Module.ItemCacheObject io = clm.GetObject((int)value);
				if (io != null)
				{
					return io.Name;
				}
				else
				{
					// The item is not in the cache, so fall back to the default value check.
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
		/// Returns null rather than a fallback, so callers can tell an uncached item from a real
		/// name.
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
				Renrenex.Rapid.Module.ItemCacheListManager clm = Renrenex.Rapid.Module.ItemCacheListManager.Instance;
				Renrenex.Rapid.Module.ItemCacheObject io = clm.GetObject((int)value);
				if (io != null)
				{
					return io.Name;
				}
				else
				{
					return null;
				}
			}
		}

		public static void Generic_BarcodeScanned(object sender, EventArgs e)
		{
			CtrlDropdownHostProduct ctrl = sender as CtrlDropdownHostProduct;

			if (ctrl == null) return;

			DataGridView target = ctrl.EditingControlDataGridView;

			// Check that the dropdown editing control is currently in edit mode on the last row.
			if (target.CurrentRow.Index == (target.Rows.Count - 2)
				&& ctrl.Value is int)
			{
				bool matchedProduct = false;

				// Scan the grid for items with the same Prod Id as the scanned Prod Id and increment the Qty by 1.
				for (int r = target.Rows.Count - 3; r >= 0; r--)
				{
					// Check that the current row is an IObjectWith item assignable row.
					if (target.Rows[r].DataBoundItem is IObjectWithItem)
					{
						IObjectWithItem myRow = target.Rows[r].DataBoundItem as IObjectWithItem;

						if ((int)(ctrl.Value) == myRow.ProdId && myRow is IBarcodeScanAnother)
						{
							matchedProduct = true;
							((IBarcodeScanAnother)myRow).BarcodeScanAnother(sender, e);
							// Cancel the current edit.
							target.CancelEdit();
							// Need to focus on the target again!
							target.Focus();
							// Exit the For.
							break;
						}
					}
				}
				//if product wasn't a match on any other row, end edit & use
				//IBarcodeScanFirst if available and focus will remain on ctrl.
				if (!matchedProduct)
				{
					// The edit is committed before BarcodeScanFirst, so the row's bound item
					// already holds the scanned product when it is initialised.
					target.EndEdit();
					// Check that the current row supports a first barcode scan.
					if (target.CurrentRow.DataBoundItem is IBarcodeScanFirst)
					{
						((IBarcodeScanFirst)target.CurrentRow.DataBoundItem).BarcodeScanFirst();
					}
				}
			}
			// Set the newly added row as the active row.  If the quantity was incremented the active row will be changed on the For line.
			target.CurrentCell = target[0, target.Rows.Count - 1];
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.Name = "CtrlDropdownHostProduct";
			base.ResumeLayout(false);
		}


		/// <summary>
		/// Every context value is returned through an out parameter. A null ID means that context
		/// does not apply, and type says which kind of order is being entered.
		/// </summary>
		public delegate void ProductContext(out int? pricingSchemeId, out int? locationId, out int? vendorId, out int? customerId, out ProductContextType type);
		public enum ProductContextType
		{
			none
			, SO
			, PO
		}
	}

}
