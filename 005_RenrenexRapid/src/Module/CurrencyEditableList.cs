/*
 * Adds factories to the currency list: one returns an empty list, and one loads every row through
 * the CSLA data portal using parameterless criteria.
 */
using System;
using System.Security;
using log4net;

namespace Renrenex.Rapid.Module
{
	[global::System.Serializable]
	public class CurrencyEditableList : GenCurrencyEditableList
	{
		public static CurrencyEditableList NewCurrencyEditableList()
		{
			return new CurrencyEditableList();
		}

		public static CurrencyEditableList GetCurrencyEditableList()
		{
			return Csla.DataPortal.Fetch<CurrencyEditableList>(new GenCurrencyEditableList.Criteria());
		}

		#region Constructors

		protected CurrencyEditableList() { /* Require use of factory methods */ }
		#endregion

	}
}
