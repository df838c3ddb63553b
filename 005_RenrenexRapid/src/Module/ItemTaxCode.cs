/*
 * Extends the generated tax code with a translated display name and a soft delete for grid rows.
 */
using System;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
	[Serializable]
	public class ItemTaxCode : GenItemTaxCode, ICustomDeleteFromDGV
		{
		#region Constructors
		protected static ItemTaxCode securityInstance = null;

		public static ItemTaxCode SecurityInstance
			{
			get
				{
				if (securityInstance == null)
					securityInstance = new ItemTaxCode();
				return securityInstance;
				}
			}

		internal static ItemTaxCode NewItemTaxCode()
			{
			return new ItemTaxCode();
			}

		internal static ItemTaxCode GetItemTaxCode(NullableDataReader dr)
			{
			return new ItemTaxCode(dr);
			}

		public ItemTaxCode():base()
			{
			}

		protected ItemTaxCode(NullableDataReader dr):base(dr)
			{
			}
		#endregion

		/// <summary>
		/// Gets or sets the tax code name.
		/// </summary>
		public override string Name
			{
			// Reads translate the stored name through LanguageHelper while writes store the value
			// as given, so reading the name back after a set may return different text.
			get { return LanguageHelper.GetResource(base.Name); }
			set { base.Name = value; }
			}

		public bool HandleDeleteFromDGV()
			{
			// A row that was never saved is removed outright. A saved row is only marked inactive,
			// and its parent, which must be a BindingList<ItemTaxCode>, is told to refresh.
			if (IsNew)
				return true;
			// Remove the current ItemTaxCode
			IsActive = false;
			// Rebind the DataGrid
			((BindingList<ItemTaxCode>)Parent).ResetBindings();
			return false;
			}
		}
	}
