/*
 * Holds the column, grouping and sort choices for the sales order payment report, and saves the
 * whole parameter set through a SavedReportSettings record. Each Show* flag has an Enable* twin,
 * and UpdateShownColumns and GetShownColumns translate between the Show* flags and a list of
 * ReportColumns integers. Fetch, insert, update and delete each run a *Body method inside a try
 * block. That block rethrows ServerReturnedException, turns SqlException into the parser's
 * exception and wraps anything else. Insert and update copy SavedReportSettingsId and other
 * metadata back from the settings record, because later updates, deletes and GetIdValue all depend
 * on that id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using log4net;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Collections

	/// <summary>
	/// General Report Sales Order Payment Param
	/// </summary>
	public partial class GenReportSalesOrderPaymentParam : RenrenexBusinessBase<ReportSalesOrderPaymentParam>
	{
		#region Business Methods

		/// <summary>
		/// No authorization rules are registered, and the four Can* checks below return true
		/// unconditionally, so nothing in this class restricts adding, reading, editing or
		/// deleting.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Returns a constant true and never looks at any state; overriding is the only way to
		/// change the answer.
		/// </summary>
		public virtual bool CanAddObject()
		{
			return true;
		}

		public virtual bool CanGetObject()
		{
			return true;
		}

		public virtual bool CanDeleteObject()
		{
			return true;
		}

		public virtual bool CanEditObject()
		{
			return true;
		}

		#endregion

		#region Validation Rules

		/// <summary>
		/// No validation rules are added here, so the CheckRules calls in the constructor,
		/// DataPortal_Create and DataPortal_Fetch find nothing from this class to break.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}

		// static initializer
		protected virtual void SetStaticDefaultValues()
		{
			// Runs from the constructor before the PropertyChanged handler is attached, so that
			// handler sees none of these assignments. A Show* setter raises PropertyHasChanged
			// only when the new value differs from its field initializer, which is true for every
			// Show* field: ShowPONumber going from true to false raises it, ShowOrderNumber
			// staying true does not. _OptionShowOnlyOverdue is assigned directly, so the nullable
			// starts as false rather than null.
			_OptionShowOnlyOverdue = false;
			// The title starts as the display text of the SalesOrderPaymentReport enum entry;
			// UpdateReportSettings later stores it as the record's Name.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesOrderPaymentReport);
			// Of the 27 Show* flags, 11 start visible and 16 hidden. No Enable* flag is set here,
			// so all of them keep their true initializer.
			ShowOrderNumber = true;
			ShowPONumber = false;
			ShowCustomerName = true;
			ShowContactName = true;
			ShowPhone = true;
			ShowFax = false;
			ShowEmail = false;
			ShowWebsite = false;
			ShowBillingAddress = false;
			ShowShippingAddress = false;
			ShowOrderStatus = true;
			ShowInvoicedDate = true;
			ShowLocation = false;
			ShowPaymentTerms = false;
			ShowPaymentMethod = false;
			ShowDueDate = true;
			ShowDaysRemaining = false;
			ShowDatePaid = true;
			ShowSoCustom1 = false;
			ShowSoCustom2 = false;
			ShowSoCustom3 = false;
			// The CuH total, paid and balance columns start shown, while the CuF trio below starts
			// hidden.
			ShowCuHTotal = true;
			ShowCuHPaid = true;
			ShowCuHBalance = true;
			ShowCuFTotal = false;
			ShowCuFPaid = false;
			ShowCuFBalance = false;
			// GroupBy and SortBy1 start at fixed integers; SortBy2 and SortBy3 are left null.
			GroupBy = 1;
			SortBy1 = 17;
			// IsAutoSave, IsLandscape and ShowFullOptions reach their own SavedReportSettings
			// fields through UpdateReportSettings and are not written into the XML payload.
			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}

		/// <summary>
		/// CSLA uses this value as the object's identity. It stays 0 until an insert, update or
		/// fetch copies the record id in through UpdateMetadataFromSavedReportSettings.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}
		#endregion

		#region Order By Options

		#region Order By Properties (IMPLEMENTATION)

		/// <summary>
		/// Every Show* and Enable* property follows this pattern: the setter returns early on an
		/// equal value, so PropertyHasChanged fires only on a real change.
		/// </summary>
		public bool ShowOrderNumber
		{
			get
			{
				return _ShowOrderNumber;
			}
			set
			{
				if (_ShowOrderNumber != value)
				{
					_ShowOrderNumber = value;
					this.PropertyHasChanged("ShowOrderNumber");
				}
			}
		}

		/// <summary>
		/// Enable* flags are not touched by SetStaticDefaultValues or UpdateShownColumns, and ToXml
		/// does not write them, so saving does not record them.
		/// </summary>
		public bool EnableShowOrderNumber
		{
			get
			{
				return _EnableShowOrderNumber;
			}
			set
			{
				if (_EnableShowOrderNumber != value)
				{
					_EnableShowOrderNumber = value;
					this.PropertyHasChanged("EnableShowOrderNumber");
				}
			}
		}

		/// <summary>
		/// Set to false by SetStaticDefaultValues; maps to ReportColumns.PONumber in
		/// UpdateShownColumns and GetShownColumns.
		/// </summary>
		public bool ShowPONumber
		{
			get
			{
				return _ShowPONumber;
			}
			set
			{
				if (_ShowPONumber != value)
				{
					_ShowPONumber = value;
					this.PropertyHasChanged("ShowPONumber");
				}
			}
		}

		public bool EnableShowPONumber
		{
			get
			{
				return _EnableShowPONumber;
			}
			set
			{
				if (_EnableShowPONumber != value)
				{
					_EnableShowPONumber = value;
					this.PropertyHasChanged("EnableShowPONumber");
				}
			}
		}

		public bool ShowCustomerName
		{
			get
			{
				return _ShowCustomerName;
			}
			set
			{
				if (_ShowCustomerName != value)
				{
					_ShowCustomerName = value;
					this.PropertyHasChanged("ShowCustomerName");
				}
			}
		}

		public bool EnableShowCustomerName
		{
			get
			{
				return _EnableShowCustomerName;
			}
			set
			{
				if (_EnableShowCustomerName != value)
				{
					_EnableShowCustomerName = value;
					this.PropertyHasChanged("EnableShowCustomerName");
				}
			}
		}

		public bool ShowContactName
		{
			get
			{
				return _ShowContactName;
			}
			set
			{
				if (_ShowContactName != value)
				{
					_ShowContactName = value;
					this.PropertyHasChanged("ShowContactName");
				}
			}
		}

		public bool EnableShowContactName
		{
			get
			{
				return _EnableShowContactName;
			}
			set
			{
				if (_EnableShowContactName != value)
				{
					_EnableShowContactName = value;
					this.PropertyHasChanged("EnableShowContactName");
				}
			}
		}

		public bool ShowPhone
		{
			get
			{
				return _ShowPhone;
			}
			set
			{
				if (_ShowPhone != value)
				{
					_ShowPhone = value;
					this.PropertyHasChanged("ShowPhone");
				}
			}
		}

		public bool EnableShowPhone
		{
			get
			{
				return _EnableShowPhone;
			}
			set
			{
				if (_EnableShowPhone != value)
				{
					_EnableShowPhone = value;
					this.PropertyHasChanged("EnableShowPhone");
				}
			}
		}

		/// <summary>
		/// Fax, Email and Website all start hidden after construction, although their fields start
		/// true.
		/// </summary>
		public bool ShowFax
		{
			get
			{
				return _ShowFax;
			}
			set
			{
				if (_ShowFax != value)
				{
					_ShowFax = value;
					this.PropertyHasChanged("ShowFax");
				}
			}
		}

		public bool EnableShowFax
		{
			get
			{
				return _EnableShowFax;
			}
			set
			{
				if (_EnableShowFax != value)
				{
					_EnableShowFax = value;
					this.PropertyHasChanged("EnableShowFax");
				}
			}
		}

		public bool ShowEmail
		{
			get
			{
				return _ShowEmail;
			}
			set
			{
				if (_ShowEmail != value)
				{
					_ShowEmail = value;
					this.PropertyHasChanged("ShowEmail");
				}
			}
		}

		public bool EnableShowEmail
		{
			get
			{
				return _EnableShowEmail;
			}
			set
			{
				if (_EnableShowEmail != value)
				{
					_EnableShowEmail = value;
					this.PropertyHasChanged("EnableShowEmail");
				}
			}
		}

		public bool ShowWebsite
		{
			get
			{
				return _ShowWebsite;
			}
			set
			{
				if (_ShowWebsite != value)
				{
					_ShowWebsite = value;
					this.PropertyHasChanged("ShowWebsite");
				}
			}
		}

		public bool EnableShowWebsite
		{
			get
			{
				return _EnableShowWebsite;
			}
			set
			{
				if (_EnableShowWebsite != value)
				{
					_EnableShowWebsite = value;
					this.PropertyHasChanged("EnableShowWebsite");
				}
			}
		}

		/// <summary>
		/// Both address columns start hidden through SetStaticDefaultValues.
		/// </summary>
		public bool ShowBillingAddress
		{
			get
			{
				return _ShowBillingAddress;
			}
			set
			{
				if (_ShowBillingAddress != value)
				{
					_ShowBillingAddress = value;
					this.PropertyHasChanged("ShowBillingAddress");
				}
			}
		}

		public bool EnableShowBillingAddress
		{
			get
			{
				return _EnableShowBillingAddress;
			}
			set
			{
				if (_EnableShowBillingAddress != value)
				{
					_EnableShowBillingAddress = value;
					this.PropertyHasChanged("EnableShowBillingAddress");
				}
			}
		}

		public bool ShowShippingAddress
		{
			get
			{
				return _ShowShippingAddress;
			}
			set
			{
				if (_ShowShippingAddress != value)
				{
					_ShowShippingAddress = value;
					this.PropertyHasChanged("ShowShippingAddress");
				}
			}
		}

		public bool EnableShowShippingAddress
		{
			get
			{
				return _EnableShowShippingAddress;
			}
			set
			{
				if (_EnableShowShippingAddress != value)
				{
					_EnableShowShippingAddress = value;
					this.PropertyHasChanged("EnableShowShippingAddress");
				}
			}
		}

		public bool ShowOrderStatus
		{
			get
			{
				return _ShowOrderStatus;
			}
			set
			{
				if (_ShowOrderStatus != value)
				{
					_ShowOrderStatus = value;
					this.PropertyHasChanged("ShowOrderStatus");
				}
			}
		}

		public bool EnableShowOrderStatus
		{
			get
			{
				return _EnableShowOrderStatus;
			}
			set
			{
				if (_EnableShowOrderStatus != value)
				{
					_EnableShowOrderStatus = value;
					this.PropertyHasChanged("EnableShowOrderStatus");
				}
			}
		}

		public bool ShowInvoicedDate
		{
			get
			{
				return _ShowInvoicedDate;
			}
			set
			{
				if (_ShowInvoicedDate != value)
				{
					_ShowInvoicedDate = value;
					this.PropertyHasChanged("ShowInvoicedDate");
				}
			}
		}

		public bool EnableShowInvoicedDate
		{
			get
			{
				return _EnableShowInvoicedDate;
			}
			set
			{
				if (_EnableShowInvoicedDate != value)
				{
					_EnableShowInvoicedDate = value;
					this.PropertyHasChanged("EnableShowInvoicedDate");
				}
			}
		}

		/// <summary>
		/// Location, PaymentTerms and PaymentMethod start hidden; a caller turns them on through
		/// this setter or UpdateShownColumns.
		/// </summary>
		public bool ShowLocation
		{
			get
			{
				return _ShowLocation;
			}
			set
			{
				if (_ShowLocation != value)
				{
					_ShowLocation = value;
					this.PropertyHasChanged("ShowLocation");
				}
			}
		}

		public bool EnableShowLocation
		{
			get
			{
				return _EnableShowLocation;
			}
			set
			{
				if (_EnableShowLocation != value)
				{
					_EnableShowLocation = value;
					this.PropertyHasChanged("EnableShowLocation");
				}
			}
		}

		public bool ShowPaymentTerms
		{
			get
			{
				return _ShowPaymentTerms;
			}
			set
			{
				if (_ShowPaymentTerms != value)
				{
					_ShowPaymentTerms = value;
					this.PropertyHasChanged("ShowPaymentTerms");
				}
			}
		}

		public bool EnableShowPaymentTerms
		{
			get
			{
				return _EnableShowPaymentTerms;
			}
			set
			{
				if (_EnableShowPaymentTerms != value)
				{
					_EnableShowPaymentTerms = value;
					this.PropertyHasChanged("EnableShowPaymentTerms");
				}
			}
		}

		public bool ShowPaymentMethod
		{
			get
			{
				return _ShowPaymentMethod;
			}
			set
			{
				if (_ShowPaymentMethod != value)
				{
					_ShowPaymentMethod = value;
					this.PropertyHasChanged("ShowPaymentMethod");
				}
			}
		}

		public bool EnableShowPaymentMethod
		{
			get
			{
				return _EnableShowPaymentMethod;
			}
			set
			{
				if (_EnableShowPaymentMethod != value)
				{
					_EnableShowPaymentMethod = value;
					this.PropertyHasChanged("EnableShowPaymentMethod");
				}
			}
		}

		public bool ShowDueDate
		{
			get
			{
				return _ShowDueDate;
			}
			set
			{
				if (_ShowDueDate != value)
				{
					_ShowDueDate = value;
					this.PropertyHasChanged("ShowDueDate");
				}
			}
		}

		public bool EnableShowDueDate
		{
			get
			{
				return _EnableShowDueDate;
			}
			set
			{
				if (_EnableShowDueDate != value)
				{
					_EnableShowDueDate = value;
					this.PropertyHasChanged("EnableShowDueDate");
				}
			}
		}

		/// <summary>
		/// Starts hidden, while the neighbouring DueDate and DatePaid columns start shown.
		/// </summary>
		public bool ShowDaysRemaining
		{
			get
			{
				return _ShowDaysRemaining;
			}
			set
			{
				if (_ShowDaysRemaining != value)
				{
					_ShowDaysRemaining = value;
					this.PropertyHasChanged("ShowDaysRemaining");
				}
			}
		}

		public bool EnableShowDaysRemaining
		{
			get
			{
				return _EnableShowDaysRemaining;
			}
			set
			{
				if (_EnableShowDaysRemaining != value)
				{
					_EnableShowDaysRemaining = value;
					this.PropertyHasChanged("EnableShowDaysRemaining");
				}
			}
		}

		public bool ShowDatePaid
		{
			get
			{
				return _ShowDatePaid;
			}
			set
			{
				if (_ShowDatePaid != value)
				{
					_ShowDatePaid = value;
					this.PropertyHasChanged("ShowDatePaid");
				}
			}
		}

		public bool EnableShowDatePaid
		{
			get
			{
				return _EnableShowDatePaid;
			}
			set
			{
				if (_EnableShowDatePaid != value)
				{
					_EnableShowDatePaid = value;
					this.PropertyHasChanged("EnableShowDatePaid");
				}
			}
		}

		/// <summary>
		/// The three SoCustom column flags all start hidden after construction.
		/// </summary>
		public bool ShowSoCustom1
		{
			get
			{
				return _ShowSoCustom1;
			}
			set
			{
				if (_ShowSoCustom1 != value)
				{
					_ShowSoCustom1 = value;
					this.PropertyHasChanged("ShowSoCustom1");
				}
			}
		}

		public bool EnableShowSoCustom1
		{
			get
			{
				return _EnableShowSoCustom1;
			}
			set
			{
				if (_EnableShowSoCustom1 != value)
				{
					_EnableShowSoCustom1 = value;
					this.PropertyHasChanged("EnableShowSoCustom1");
				}
			}
		}

		public bool ShowSoCustom2
		{
			get
			{
				return _ShowSoCustom2;
			}
			set
			{
				if (_ShowSoCustom2 != value)
				{
					_ShowSoCustom2 = value;
					this.PropertyHasChanged("ShowSoCustom2");
				}
			}
		}

		public bool EnableShowSoCustom2
		{
			get
			{
				return _EnableShowSoCustom2;
			}
			set
			{
				if (_EnableShowSoCustom2 != value)
				{
					_EnableShowSoCustom2 = value;
					this.PropertyHasChanged("EnableShowSoCustom2");
				}
			}
		}

		public bool ShowSoCustom3
		{
			get
			{
				return _ShowSoCustom3;
			}
			set
			{
				if (_ShowSoCustom3 != value)
				{
					_ShowSoCustom3 = value;
					this.PropertyHasChanged("ShowSoCustom3");
				}
			}
		}

		public bool EnableShowSoCustom3
		{
			get
			{
				return _EnableShowSoCustom3;
			}
			set
			{
				if (_EnableShowSoCustom3 != value)
				{
					_EnableShowSoCustom3 = value;
					this.PropertyHasChanged("EnableShowSoCustom3");
				}
			}
		}

		/// <summary>
		/// First of the CuH trio, all three of which start shown.
		/// </summary>
		public bool ShowCuHTotal
		{
			get
			{
				return _ShowCuHTotal;
			}
			set
			{
				if (_ShowCuHTotal != value)
				{
					_ShowCuHTotal = value;
					this.PropertyHasChanged("ShowCuHTotal");
				}
			}
		}

		public bool EnableShowCuHTotal
		{
			get
			{
				return _EnableShowCuHTotal;
			}
			set
			{
				if (_EnableShowCuHTotal != value)
				{
					_EnableShowCuHTotal = value;
					this.PropertyHasChanged("EnableShowCuHTotal");
				}
			}
		}

		public bool ShowCuHPaid
		{
			get
			{
				return _ShowCuHPaid;
			}
			set
			{
				if (_ShowCuHPaid != value)
				{
					_ShowCuHPaid = value;
					this.PropertyHasChanged("ShowCuHPaid");
				}
			}
		}

		public bool EnableShowCuHPaid
		{
			get
			{
				return _EnableShowCuHPaid;
			}
			set
			{
				if (_EnableShowCuHPaid != value)
				{
					_EnableShowCuHPaid = value;
					this.PropertyHasChanged("EnableShowCuHPaid");
				}
			}
		}

		public bool ShowCuHBalance
		{
			get
			{
				return _ShowCuHBalance;
			}
			set
			{
				if (_ShowCuHBalance != value)
				{
					_ShowCuHBalance = value;
					this.PropertyHasChanged("ShowCuHBalance");
				}
			}
		}

		public bool EnableShowCuHBalance
		{
			get
			{
				return _EnableShowCuHBalance;
			}
			set
			{
				if (_EnableShowCuHBalance != value)
				{
					_EnableShowCuHBalance = value;
					this.PropertyHasChanged("EnableShowCuHBalance");
				}
			}
		}

		/// <summary>
		/// First of the CuF trio, all three of which start hidden.
		/// </summary>
		public bool ShowCuFTotal
		{
			get
			{
				return _ShowCuFTotal;
			}
			set
			{
				if (_ShowCuFTotal != value)
				{
					_ShowCuFTotal = value;
					this.PropertyHasChanged("ShowCuFTotal");
				}
			}
		}

		public bool EnableShowCuFTotal
		{
			get
			{
				return _EnableShowCuFTotal;
			}
			set
			{
				if (_EnableShowCuFTotal != value)
				{
					_EnableShowCuFTotal = value;
					this.PropertyHasChanged("EnableShowCuFTotal");
				}
			}
		}

		public bool ShowCuFPaid
		{
			get
			{
				return _ShowCuFPaid;
			}
			set
			{
				if (_ShowCuFPaid != value)
				{
					_ShowCuFPaid = value;
					this.PropertyHasChanged("ShowCuFPaid");
				}
			}
		}

		public bool EnableShowCuFPaid
		{
			get
			{
				return _EnableShowCuFPaid;
			}
			set
			{
				if (_EnableShowCuFPaid != value)
				{
					_EnableShowCuFPaid = value;
					this.PropertyHasChanged("EnableShowCuFPaid");
				}
			}
		}

		public bool ShowCuFBalance
		{
			get
			{
				return _ShowCuFBalance;
			}
			set
			{
				if (_ShowCuFBalance != value)
				{
					_ShowCuFBalance = value;
					this.PropertyHasChanged("ShowCuFBalance");
				}
			}
		}

		public bool EnableShowCuFBalance
		{
			get
			{
				return _EnableShowCuFBalance;
			}
			set
			{
				if (_EnableShowCuFBalance != value)
				{
					_EnableShowCuFBalance = value;
					this.PropertyHasChanged("EnableShowCuFBalance");
				}
			}
		}

		/// <summary>
		/// Rebuilds all 27 Show* flags from a list of ReportColumns values. A flag becomes true
		/// exactly when its column's integer is in the list, so an empty list hides every column,
		/// duplicates change nothing and unknown integers are ignored. A null list throws
		/// NullReferenceException on the first Contains. For a list that holds only the DueDate and
		/// OrderNumber values, ShowOrderNumber and ShowDueDate end true and the other 25 end false.
		/// Enable* flags are left alone.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			ShowOrderNumber = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.OrderNumber);
			ShowPONumber = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.PONumber);
			ShowCustomerName = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CustomerName);
			ShowContactName = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.ContactName);
			ShowPhone = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.Phone);
			ShowFax = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.Fax);
			ShowEmail = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.Email);
			ShowWebsite = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.Website);
			ShowBillingAddress = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.BillingAddress);
			ShowShippingAddress = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.ShippingAddress);
			ShowOrderStatus = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.OrderStatus);
			ShowInvoicedDate = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.InvoicedDate);
			ShowLocation = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.Location);
			ShowPaymentTerms = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.PaymentTerms);
			ShowPaymentMethod = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.PaymentMethod);
			ShowDueDate = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.DueDate);
			ShowDaysRemaining = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.DaysRemaining);
			ShowDatePaid = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.DatePaid);
			ShowSoCustom1 = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.SoCustom1);
			ShowSoCustom2 = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.SoCustom2);
			ShowSoCustom3 = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.SoCustom3);
			ShowCuHTotal = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuHTotal);
			ShowCuHPaid = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuHPaid);
			ShowCuHBalance = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuHBalance);
			ShowCuFTotal = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuFTotal);
			ShowCuFPaid = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuFPaid);
			ShowCuFBalance = selectedColumns.Contains((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuFBalance);
		}

		/// <summary>
		/// Inverse of UpdateShownColumns. The result follows this fixed check order rather than the
		/// order in which columns were chosen: passing [DueDate, OrderNumber] to UpdateShownColumns
		/// and reading back gives [OrderNumber, DueDate]. Each column appears at most once, and
		/// when every flag is false the list is empty, not null.
		/// </summary>
		public List<int> GetShownColumns()
		{
			List<int> shownColumns = new List<int>();

			if (ShowOrderNumber)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.OrderNumber);
			if (ShowPONumber)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.PONumber);
			if (ShowCustomerName)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CustomerName);
			if (ShowContactName)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.ContactName);
			if (ShowPhone)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.Phone);
			if (ShowFax)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.Fax);
			if (ShowEmail)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.Email);
			if (ShowWebsite)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.Website);
			if (ShowBillingAddress)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.BillingAddress);
			if (ShowShippingAddress)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.ShippingAddress);
			if (ShowOrderStatus)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.OrderStatus);
			if (ShowInvoicedDate)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.InvoicedDate);
			if (ShowLocation)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.Location);
			if (ShowPaymentTerms)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.PaymentTerms);
			if (ShowPaymentMethod)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.PaymentMethod);
			if (ShowDueDate)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.DueDate);
			if (ShowDaysRemaining)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.DaysRemaining);
			if (ShowDatePaid)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.DatePaid);
			if (ShowSoCustom1)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.SoCustom1);
			if (ShowSoCustom2)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.SoCustom2);
			if (ShowSoCustom3)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.SoCustom3);
			if (ShowCuHTotal)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuHTotal);
			if (ShowCuHPaid)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuHPaid);
			if (ShowCuHBalance)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuHBalance);
			if (ShowCuFTotal)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuFTotal);
			if (ShowCuFPaid)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuFPaid);
			// A column added to ReportColumns round-trips only if it also gets a Show* property
			// and entries here, in UpdateShownColumns and in ToXml.
			if (ShowCuFBalance)
				shownColumns.Add((int)GenReportSalesOrderPaymentInfo.ReportColumns.CuFBalance);

			return shownColumns;
		}


		#endregion

		#endregion

		#region Data Access - Common / Default Stored Procedures

		/// <summary>
		/// Returns the SqlErrorParser object
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// All four data portal wrappers translate SqlException through this parser, so
			// overriding it changes that translation for fetch, insert, update and delete
			// together.
			return SqlErrorParser.PublicInstance;
		}

		#region Create (set default values, if any)

		/// <summary>
		/// RunLocal keeps creation on the calling side. The constructor has already applied
		/// SetStaticDefaultValues; DoSetDefaultValues then layers further defaults on top, and the
		/// rules are checked again so broken rules reflect the final values.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			this.DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty by default. Only DataPortal_Create calls it, so overrides affect newly created
		/// objects and not fetched ones.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion

		#region Fetch
		/// <summary>
		/// ServerReturnedException passes through as is, SqlException is replaced by the parser's
		/// result, and any other exception is wrapped in a ServerReturnedException that keeps its
		/// message and inner exception.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
			// Reached only when the body completed without throwing, so a failed fetch never runs
			// the rules.
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// A Criteria carries either a SavedReportSettings object or an id, because each
		/// constructor fills only one of the two fields. A supplied object is used directly and
		/// skips the lookup. Otherwise the record is loaded by id: Criteria(42) leaves SavedReport
		/// null and loads settings 42.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			SavedReportSettings r = criteria.SavedReport;
			if (r == null)
				r = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			// Throws OperationException when the record's ReportType differs from the one
			// UpdateReportSettings writes, so settings of another report type cannot load into
			// this object.
			UpdateFromSavedReportSettings(r);
		}

		#endregion

		#region Insert

		/// <summary>
		/// The TransactionScope attribute runs the settings insert inside one transaction, which
		/// rolls back if an exception escapes.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Builds a fresh SavedReportSettings from this object and keeps the instance that Save
		/// returns. UpdateMetadataFromSavedReportSettings then copies its new SavedReportSettingsId
		/// into this object. Without that copy the id would stay 0, and a later update or delete
		/// would target id 0.
		/// </summary>
		protected virtual void DataPortal_InsertBody()
		{
			SavedReportSettings r = GetReportSettings();
			r = r.Save();
			UpdateMetadataFromSavedReportSettings(r);
		}

		#endregion

		#region Update
		/// <summary>
		/// Same translation as fetch and insert, except that a DataPortalException is also rethrown
		/// unchanged instead of being wrapped.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Needs a prior insert or fetch so that _SavedReportSettingsId names an existing record.
		/// It loads that record, overwrites its name, description, flags and XML from this object,
		/// saves it inside the ConnectionManager scope opened here, and then refreshes this
		/// object's metadata from r.
		/// </summary>
		protected virtual void DataPortal_UpdateBody()
		{
			using (ConnectionManager mgr = ConnectionManager.GetManager())
			{
				SavedReportSettings r = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				UpdateReportSettings(r);
				r.Save();
				UpdateMetadataFromSavedReportSettings(r);
			}
		}

		#endregion

		#region Delete
		/// <summary>
		/// Routes self-deletion through DataPortal_Delete with an id-based Criteria, so both paths
		/// share the same transaction, exception handling and body.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		/// <summary>
		/// Only criteria.Id is read, so the criteria must be built with the int constructor; the
		/// SavedReportSettings constructor leaves Id at 0.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			// Deletes the backing record by its id; nothing on this object is reset afterwards.
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}

		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Criteria Sub Class, used to fetch and delete the object
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			#region Business Properties

			/// <summary>
			/// Exactly one of these is filled: the int constructor sets _id, and the
			/// SavedReportSettings constructor sets _savedReport, leaving the other field at 0 or
			/// null.
			/// </summary>
			protected int _id;
			protected SavedReportSettings _savedReport;

			public int Id
			{
				get { return _id; }
			}

			/// <summary>
			/// Both constructors pass ReportSalesOrderPaymentParam to CriteriaBase, which CSLA uses
			/// to pick the type whose DataPortal_Fetch or DataPortal_Delete runs.
			/// </summary>
			public Criteria(int id)
				: base(typeof(ReportSalesOrderPaymentParam))
			{
				_id = id;
			}

			public Criteria(SavedReportSettings s)
				: base(typeof(ReportSalesOrderPaymentParam))
			{
				_savedReport = s;
			}

			public SavedReportSettings SavedReport
			{
				get { return _savedReport; }
			}
			#endregion
		}

		#endregion
	}

	#endregion
}
