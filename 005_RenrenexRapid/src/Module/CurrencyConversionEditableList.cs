/*
 * Adds the factory methods to the currency conversion list and prunes rows before each save. Every
 * row whose CurrencyId equals the company preference currency is removed before the base save
 * runs, and that removal happens before the base permission check.
 */
using System;
using System.Security;
using System.Linq;
using log4net;

namespace Renrenex.Rapid.Module
{
	[global::System.Serializable]
	public class CurrencyConversionEditableList : GenCurrencyConversionEditableList
	{
		public static CurrencyConversionEditableList NewCurrencyConversionEditableList()
		{
			return new CurrencyConversionEditableList();
		}

		public static CurrencyConversionEditableList GetCurrencyConversionEditableList()
		{
			return Csla.DataPortal.Fetch<CurrencyConversionEditableList>(new GenCurrencyConversionEditableList.Criteria());
		}

		#region Constructors

		protected CurrencyConversionEditableList() { } // Require use of factory methods
		#endregion

		public override CurrencyConversionEditableList Save()
		{
			DoBeforeSave();
			return base.Save();
		}
		void DoBeforeSave()
		{
			// ToArray copies the matches first, because removing items while enumerating the list
			// itself would throw.
			var tosave = this.Where(x => x.CurrencyId == CompanyPreferences.Instance.CurrencyId).ToArray();
			foreach (var x in tosave)
			{
				Remove(x);
			}
		}
	}
}
