/*
 * Holds the filter values for a current-stock search: nullable location, product, category and
 * last-vendor ids, a quantity range, sublocation, name and description text, and ten custom
 * strings. Each value is paired with an Enable flag that starts true. Value setters store the new
 * value and call PropertyHasChanged only when it differs from the old one, while Enable setters
 * store silently. ResetSearchCriteria clears only the values whose flag is true, so a caller that
 * wants a value to survive a reset sets its flag to false before calling it.
 */
using Renrenex.Rapid.Base;
using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Passes itself as the type argument of the business base and meets ISearchDialogCriteria
	/// through ResetSearchCriteria.
	/// </summary>
	public class SearchCurrentStock_SearchCriteria : RenrenexBusinessBase<SearchCurrentStock_SearchCriteria>, ISearchDialogCriteria
	{
		#region Business Methods

		/// <summary>
		/// Every value field has its own Enable flag, all defaulting to true, so a freshly built
		/// object has every value cleared by a reset.
		/// </summary>
		private bool _EnableLocationId = true;
		private System.Nullable<System.Int32> _LocationId;

		private bool _EnableSublocation = true;
		private string _Sublocation;

		private bool _EnableName = true;
		private string _Name;

		private bool _EnableDescription = true;
		private string _Description;

		private bool _EnableQuantityFrom = true;
		/// <summary>
		/// The two quantity bounds are independent nullable decimals, and null means that bound is
		/// unset; no ordering between them is enforced in this class.
		/// </summary>
		private System.Nullable<System.Decimal> _QuantityFrom;

		private bool _EnableQuantityTo = true;
		private System.Nullable<System.Decimal> _QuantityTo;

		private bool _EnableProdId = true;
		private System.Nullable<System.Int32> _ProdId;

		private bool _EnableCategoryId = true;
		private System.Nullable<System.Int32> _CategoryId;

		private bool _EnableLastVendorId = true;
		private System.Nullable<System.Int32> _LastVendorId;

		private bool _EnableCustom1 = true;
		private string _Custom1;

		private bool _EnableCustom2 = true;
		private string _Custom2;

		private bool _EnableCustom3 = true;
		private string _Custom3;
		
		private bool _EnableCustom4 = true;
		private string _Custom4;

		private bool _EnableCustom5 = true;
		private string _Custom5;

		private bool _EnableCustom6 = true;
		private string _Custom6;

		private bool _EnableCustom7 = true;
		private string _Custom7;

		private bool _EnableCustom8 = true;
		private string _Custom8;

		private bool _EnableCustom9 = true;
		private string _Custom9;

		private bool _EnableCustom10 = true;
		private string _Custom10;


		/// <summary>
		/// Returns a constant, so every criteria object reports the same id, 0, whatever its field
		/// values are.
		/// </summary>
		protected override object GetIdValue()
		{
			return 0; 
		}
		/// <summary>
		/// Enable setters only store the flag and never call PropertyHasChanged, so toggling a flag
		/// does not by itself mark the object as changed.
		/// </summary>
		public bool EnableLocationId
		{
			get { return _EnableLocationId; }
			set
			{
				_EnableLocationId = value;
			}
		}
	
		public System.Nullable<System.Int32> LocationId
		{
			get { return	_LocationId; }
			set
			{
				// Uses lifted nullable comparison: null against null counts as equal, so assigning
				// null to an already-null id raises nothing, while 5 against null counts as
				// different and raises the change.
				if (_LocationId != value)
				{
					_LocationId = value;

					PropertyHasChanged("LocationId");
				}
			}
		}
		public bool EnableSublocation
		{
			get { return _EnableSublocation; }
			set
			{
				_EnableSublocation = value;
			}
		}
	
		public string Sublocation
		{
			get { return	_Sublocation; }
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance raises no change notification.
				if (_Sublocation != value)
				{
					_Sublocation = value;

					PropertyHasChanged("Sublocation");
				}
			}
		}
		public bool EnableName
		{
			get { return _EnableName; }
			set
			{
				_EnableName = value;
			}
		}
	

		public string Name
		{
			get { return	_Name; }
			set
			{
				if (_Name != value)
				{
					_Name = value;

					PropertyHasChanged("Name");
				}
			}
		}
		public bool EnableDescription
		{
			get { return _EnableDescription; }
			set
			{
				_EnableDescription = value;
			}
		}
	

		public string Description
		{
			get { return	_Description; }
			set
			{
				if (_Description != value)
				{
					_Description = value;

					PropertyHasChanged("Description");
				}
			}
		}
		public bool EnableQuantityFrom
		{
			get { return _EnableQuantityFrom; }
			set
			{
				_EnableQuantityFrom = value;
			}
		}
	
		public System.Nullable<System.Decimal> QuantityFrom
		{
			get { return	_QuantityFrom; }
			set
			{
				// Decimal equality ignores scale, so setting 1.00 when 1.0 is stored compares
				// equal, raises nothing and keeps the stored 1.0.
				if (_QuantityFrom != value)
				{
					_QuantityFrom = value;

					PropertyHasChanged("QuantityFrom");
				}
			}
		}
		public bool EnableQuantityTo
		{
			get { return _EnableQuantityTo; }
			set
			{
				_EnableQuantityTo = value;
			}
		}
	
		public System.Nullable<System.Decimal> QuantityTo
		{
			get { return	_QuantityTo; }
			set
			{
				if (_QuantityTo != value)
				{
					_QuantityTo = value;

					PropertyHasChanged("QuantityTo");
				}
			}
		}
		public bool EnableProdId
		{
			get { return _EnableProdId; }
			set
			{
				_EnableProdId = value;
			}
		}
	
		public System.Nullable<System.Int32> ProdId
		{
			get { return	_ProdId; }
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;

					PropertyHasChanged("ProdId");
				}
			}
		}
		public bool EnableCategoryId
		{
			get { return _EnableCategoryId; }
			set
			{
				_EnableCategoryId = value;
			}
		}
	
		public System.Nullable<System.Int32> CategoryId
		{
			get { return	_CategoryId; }
			set
			{
				if (_CategoryId != value)
				{
					_CategoryId = value;

					PropertyHasChanged("CategoryId");
				}
			}
		}
		public bool EnableLastVendorId
		{
			get { return _EnableLastVendorId; }
			set
			{
				_EnableLastVendorId = value;
			}
		}
	
		public System.Nullable<System.Int32> LastVendorId
		{
			get { return	_LastVendorId; }
			set
			{
				if (_LastVendorId != value)
				{
					_LastVendorId = value;

					PropertyHasChanged("LastVendorId");
				}
			}
		}
		public bool EnableCustom1
		{
			get { return _EnableCustom1; }
			set
			{
				_EnableCustom1 = value;
			}
		}
	
		/// <summary>
		/// The custom strings follow the same rule as the other text fields: store and notify only
		/// when the contents differ.
		/// </summary>
		public string Custom1
		{
			get { return	_Custom1; }
			set
			{
				if (_Custom1 != value)
				{
					_Custom1 = value;

					PropertyHasChanged("Custom1");
				}
			}
		}
		public bool EnableCustom2
		{
			get { return _EnableCustom2; }
			set
			{
				_EnableCustom2 = value;
			}
		}
	
		public string Custom2
		{
			get { return	_Custom2; }
			set
			{
				if (_Custom2 != value)
				{
					_Custom2 = value;

					PropertyHasChanged("Custom2");
				}
			}
		}
		public bool EnableCustom3
		{
			get { return _EnableCustom3; }
			set
			{
				_EnableCustom3 = value;
			}
		}
	
		public string Custom3
		{
			get { return	_Custom3; }
			set
			{
				if (_Custom3 != value)
				{
					_Custom3 = value;

					PropertyHasChanged("Custom3");
				}
			}
		}
		public bool EnableCustom4
		{
			get { return _EnableCustom4; }
			set
			{
				_EnableCustom4 = value;
			}
		}
	
		public string Custom4
		{
			get { return	_Custom4; }
			set
			{
				if (_Custom4 != value)
				{
					_Custom4 = value;

					PropertyHasChanged("Custom4");
				}
			}
		}
		public bool EnableCustom5
		{
			get { return _EnableCustom5; }
			set
			{
				_EnableCustom5 = value;
			}
		}
	
		public string Custom5
		{
			get { return	_Custom5; }
			set
			{
				if (_Custom5 != value)
				{
					_Custom5 = value;

					PropertyHasChanged("Custom5");
				}
			}
		}
		public bool EnableCustom6
		{
			get { return _EnableCustom6; }
			set
			{
				_EnableCustom6 = value;
			}
		}
	
		public string Custom6
		{
			get { return	_Custom6; }
			set
			{
				if (_Custom6 != value)
				{
					_Custom6 = value;

					PropertyHasChanged("Custom6");
				}
			}
		}
		public bool EnableCustom7
		{
			get { return _EnableCustom7; }
			set
			{
				_EnableCustom7 = value;
			}
		}
	
		public string Custom7
		{
			get { return	_Custom7; }
			set
			{
				if (_Custom7 != value)
				{
					_Custom7 = value;

					PropertyHasChanged("Custom7");
				}
			}
		}
		public bool EnableCustom8
		{
			get { return _EnableCustom8; }
			set
			{
				_EnableCustom8 = value;
			}
		}
	
		public string Custom8
		{
			get { return	_Custom8; }
			set
			{
				if (_Custom8 != value)
				{
					_Custom8 = value;

					PropertyHasChanged("Custom8");
				}
			}
		}
		public bool EnableCustom9
		{
			get { return _EnableCustom9; }
			set
			{
				_EnableCustom9 = value;
			}
		}
	
		public string Custom9
		{
			get { return	_Custom9; }
			set
			{
				if (_Custom9 != value)
				{
					_Custom9 = value;

					PropertyHasChanged("Custom9");
				}
			}
		}
		public bool EnableCustom10
		{
			get { return _EnableCustom10; }
			set
			{
				_EnableCustom10 = value;
			}
		}
	
		public string Custom10
		{
			get { return	_Custom10; }
			set
			{
				if (_Custom10 != value)
				{
					_Custom10 = value;

					PropertyHasChanged("Custom10");
				}
			}
		}
						
		#endregion

		#region Constructors

		/// <summary>
		/// Values start null and every Enable flag starts true from the field initializers, so
		/// nothing extra is set here.
		/// </summary>
		public SearchCurrentStock_SearchCriteria()
		{ }

		#endregion

		#region ISearchDialogCriteria Members

		/// <summary>
		/// Clears each value whose Enable flag is true and leaves the others untouched; for
		/// example, with EnableName false and Name set to "bolt", Name stays "bolt" after a reset
		/// while every enabled value becomes null.
		/// </summary>
		public void ResetSearchCriteria()
		{
			// The first nine values are cleared through their backing fields, which bypasses the
			// setters, so clearing them raises no PropertyHasChanged.
			if (_EnableDescription)
			{ _Description = null; }
			if (_EnableLocationId)
			{ _LocationId = null; }
			if (_EnableName)
			{ _Name = null; }
			if (_EnableQuantityFrom)
			{ _QuantityFrom = null; }
			if (_EnableQuantityTo)
			{ _QuantityTo = null; }
			if (_EnableSublocation)
			{ _Sublocation = null; }
			if (_EnableProdId)
			{ _ProdId = null; }
			if (_EnableCategoryId)
			{ _CategoryId = null; }
			if (_EnableLastVendorId)
			{ _LastVendorId = null; }
			// The custom values are cleared through their properties instead, so each one that
			// held a non-null value raises PropertyHasChanged for its own name, while an
			// already-null one raises nothing.
			if (EnableCustom1)
			{ Custom1 = null; }
			if (EnableCustom2)
			{ Custom2 = null; }
			if (EnableCustom3)
			{ Custom3 = null; }
			if (EnableCustom4)
			{ Custom4 = null; }
			if (EnableCustom5)
			{ Custom5 = null; }
			if (EnableCustom6)
			{ Custom6 = null; }
			if (EnableCustom7)
			{ Custom7 = null; }
			if (EnableCustom8)
			{ Custom8 = null; }
			if (EnableCustom9)
			{ Custom9 = null; }
			// Custom10 is the last value cleared; a value added later needs both an Enable flag
			// and its own branch here, or a reset will leave it untouched.
			if (EnableCustom10)
			{ Custom10 = null; }
		}

		#endregion
	}
}
