using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Base;
using log4net;
using System.Security;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// A <see cref="DocNoFormatEditableList"/> object is a basic List object that
	/// stores a list of <see cref=">DocNoFormat"/> objects.
	/// It is just a container used to store a collection of DocNoFormat objects
	/// but it inherits data binding capabilities through its inheritance from
	/// BindingList. This means it can easily be used as a data source for a bound
	/// DataGridView control which results in a grid display with no specialized UI code.
	/// </summary>
	[Serializable()]
	public class DocNoFormatEditableList : GenDocNoFormatEditableList {
		#region Initialization

		/// <summary>
		/// Factory method to create a new instance of <see cref="DocNoFormatEditableList"/>
		/// </summary>
		public static DocNoFormatEditableList NewDocNoFormatEditableList() {
			return new DocNoFormatEditableList();
		}

		/// <summary>
		/// Factory method to create an instance of <see cref="DocNoFormatEditableList"/> 
		/// from the data store
		/// </summary>
		public static DocNoFormatEditableList GetDocNoFormatEditableList() {
			// Fetches every format in one call; the criteria carries no filter.
			return DataPortal.Fetch<DocNoFormatEditableList>(new Criteria());
		}

		/// <summary>
		/// Instances must be created using factory methods.
		/// </summary>
		protected DocNoFormatEditableList()
			: base() {
		}

		#endregion

		#region Public Methods

		public DocNoFormat GetSODocNoFormat() {
			return GetDocNoFormat((int)DocNoTypes.SalesOrder);
		}

		public DocNoFormat GetPODocNoFormat() {
			return GetDocNoFormat((int)DocNoTypes.PurchaseOrder);
		}

		public DocNoFormat GetCSDocNoFormat() {
			return GetDocNoFormat((int)DocNoTypes.CountSheet);
		}

		public DocNoFormat GetSIDocNoFormat() {
			return GetDocNoFormat((int)DocNoTypes.SalesInvoice);
		}
		public DocNoFormat GetSQDocNoFormat() {
			return GetDocNoFormat((int)DocNoTypes.SalesQuote);
		}
		public DocNoFormat GetWODocNoFormat() {
			return GetDocNoFormat((int)DocNoTypes.WorkOrder);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Linear search by id; returns null when no format has that id, so callers must handle a
		/// missing row.
		/// </summary>
		private DocNoFormat GetDocNoFormat(int target) {
			foreach (DocNoFormat format in this) {
				if (format.DocNoFormatId.Equals(target)) {
					return format;
				}
			}
			return null;
		}

		#endregion

		/// <summary>
		/// These values are matched against DocNoFormatId, so they must stay equal to the ids of
		/// the stored rows.
		/// </summary>
		public enum DocNoTypes {
			CountSheet = 1,
			PurchaseOrder = 2,
			SalesInvoice = 3,
			SalesOrder = 4,
			SalesQuote = 5,
			WorkOrder = 6
		}
	}
}
