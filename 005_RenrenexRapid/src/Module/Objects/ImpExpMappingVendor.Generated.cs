/*
 * For each vendor field, holds the CSV column the field is read from. The mapping is used two
 * ways. GetDataUsingCSVMapping turns parsed rows into ImpExpImportDataVendor objects, calling one
 * overridable setter per field. SaveCSVMappings and FetchMappings store and restore the column
 * choices for the logged-in user, through two nested CSLA commands that call stored procedures.
 * The indexes must be filled before rows are read, either by FetchMappings or by setting the
 * properties; otherwise every field is skipped and each row yields an empty entity. The static
 * MappedFields list supplies the parameter names of both commands, so it must match the properties
 * and the procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using log4net;

using Csla;

using Renrenex.Rapid.Base;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Import mapping for vendors: which column of the file holds which field.
	/// </summary>
	public partial class ImpExpMappingVendor : IImpExpMapping
	{
		#region Variables

		/// <summary>
		/// The logger is named after the declaring type. It is written to only by the catch blocks
		/// of SaveCSVMappings and FetchMappings.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Header indexes are 1-based column positions. Null means the field is not mapped, and its
		/// setter is skipped for every row.
		/// </summary>
		protected int? _NameHeaderIndex;
		/// <summary>
		/// Each of the remaining indexes follows the same rule. GetDataUsingCSVMapping reads it,
		/// SaveCSVMappings stores it, and FetchMappings overwrites it.
		/// </summary>
		protected int? _RemarksHeaderIndex;
		protected int? _IsActiveHeaderIndex;
		protected int? _DefaultPaymentTermsIdHeaderIndex;
		protected int? _DefaultCarrierHeaderIndex;
		protected int? _CurrencyIdHeaderIndex;
		protected int? _DefaultOrderTaxCodeIdHeaderIndex;
		protected int? _ContactNameHeaderIndex;
		protected int? _PhoneHeaderIndex;
		protected int? _FaxHeaderIndex;
		protected int? _EmailHeaderIndex;
		protected int? _WebsiteHeaderIndex;
		protected int? _Address1HeaderIndex;
		protected int? _Address2HeaderIndex;
		protected int? _CityHeaderIndex;
		protected int? _StateHeaderIndex;
		protected int? _CountryHeaderIndex;
		protected int? _PostalCodeHeaderIndex;
		protected int? _AddressRemarksHeaderIndex;
		protected int? _AddressTypeHeaderIndex;
		protected int? _Custom1HeaderIndex;
		protected int? _Custom2HeaderIndex;
		protected int? _Custom3HeaderIndex;
		protected int? _Custom4HeaderIndex;
		protected int? _Custom5HeaderIndex;
		protected int? _Custom6HeaderIndex;
		protected int? _Custom7HeaderIndex;
		protected int? _Custom8HeaderIndex;
		protected int? _Custom9HeaderIndex;
		protected int? _Custom10HeaderIndex;

		#endregion

		#region Properties

		/// <summary>
		/// Every index is read and written through its virtual property, never through the field. A
		/// subclass that overrides a getter therefore changes which column every row reads and what
		/// gets saved.
		/// </summary>
		public virtual int? NameHeaderIndex
		{
			get { return _NameHeaderIndex; }
			set { _NameHeaderIndex = value; }
		}

		public virtual int? RemarksHeaderIndex
		{
			get { return _RemarksHeaderIndex; }
			set { _RemarksHeaderIndex = value; }
		}

		public virtual int? IsActiveHeaderIndex
		{
			get { return _IsActiveHeaderIndex; }
			set { _IsActiveHeaderIndex = value; }
		}

		public virtual int? DefaultPaymentTermsIdHeaderIndex
		{
			get { return _DefaultPaymentTermsIdHeaderIndex; }
			set { _DefaultPaymentTermsIdHeaderIndex = value; }
		}

		public virtual int? DefaultCarrierHeaderIndex
		{
			get { return _DefaultCarrierHeaderIndex; }
			set { _DefaultCarrierHeaderIndex = value; }
		}

		public virtual int? CurrencyIdHeaderIndex
		{
			get { return _CurrencyIdHeaderIndex; }
			set { _CurrencyIdHeaderIndex = value; }
		}

		public virtual int? DefaultOrderTaxCodeIdHeaderIndex
		{
			get { return _DefaultOrderTaxCodeIdHeaderIndex; }
			set { _DefaultOrderTaxCodeIdHeaderIndex = value; }
		}

		public virtual int? ContactNameHeaderIndex
		{
			get { return _ContactNameHeaderIndex; }
			set { _ContactNameHeaderIndex = value; }
		}

		public virtual int? PhoneHeaderIndex
		{
			get { return _PhoneHeaderIndex; }
			set { _PhoneHeaderIndex = value; }
		}

		public virtual int? FaxHeaderIndex
		{
			get { return _FaxHeaderIndex; }
			set { _FaxHeaderIndex = value; }
		}

		public virtual int? EmailHeaderIndex
		{
			get { return _EmailHeaderIndex; }
			set { _EmailHeaderIndex = value; }
		}

		public virtual int? WebsiteHeaderIndex
		{
			get { return _WebsiteHeaderIndex; }
			set { _WebsiteHeaderIndex = value; }
		}

		public virtual int? Address1HeaderIndex
		{
			get { return _Address1HeaderIndex; }
			set { _Address1HeaderIndex = value; }
		}

		public virtual int? Address2HeaderIndex
		{
			get { return _Address2HeaderIndex; }
			set { _Address2HeaderIndex = value; }
		}

		public virtual int? CityHeaderIndex
		{
			get { return _CityHeaderIndex; }
			set { _CityHeaderIndex = value; }
		}

		public virtual int? StateHeaderIndex
		{
			get { return _StateHeaderIndex; }
			set { _StateHeaderIndex = value; }
		}

		public virtual int? CountryHeaderIndex
		{
			get { return _CountryHeaderIndex; }
			set { _CountryHeaderIndex = value; }
		}

		public virtual int? PostalCodeHeaderIndex
		{
			get { return _PostalCodeHeaderIndex; }
			set { _PostalCodeHeaderIndex = value; }
		}

		public virtual int? AddressRemarksHeaderIndex
		{
			get { return _AddressRemarksHeaderIndex; }
			set { _AddressRemarksHeaderIndex = value; }
		}

		public virtual int? AddressTypeHeaderIndex
		{
			get { return _AddressTypeHeaderIndex; }
			set { _AddressTypeHeaderIndex = value; }
		}

		public virtual int? Custom1HeaderIndex
		{
			get { return _Custom1HeaderIndex; }
			set { _Custom1HeaderIndex = value; }
		}

		public virtual int? Custom2HeaderIndex
		{
			get { return _Custom2HeaderIndex; }
			set { _Custom2HeaderIndex = value; }
		}

		public virtual int? Custom3HeaderIndex
		{
			get { return _Custom3HeaderIndex; }
			set { _Custom3HeaderIndex = value; }
		}

		public virtual int? Custom4HeaderIndex
		{
			get { return _Custom4HeaderIndex; }
			set { _Custom4HeaderIndex = value; }
		}

		public virtual int? Custom5HeaderIndex
		{
			get { return _Custom5HeaderIndex; }
			set { _Custom5HeaderIndex = value; }
		}

		public virtual int? Custom6HeaderIndex
		{
			get { return _Custom6HeaderIndex; }
			set { _Custom6HeaderIndex = value; }
		}

		public virtual int? Custom7HeaderIndex
		{
			get { return _Custom7HeaderIndex; }
			set { _Custom7HeaderIndex = value; }
		}

		public virtual int? Custom8HeaderIndex
		{
			get { return _Custom8HeaderIndex; }
			set { _Custom8HeaderIndex = value; }
		}

		public virtual int? Custom9HeaderIndex
		{
			get { return _Custom9HeaderIndex; }
			set { _Custom9HeaderIndex = value; }
		}

		public virtual int? Custom10HeaderIndex
		{
			get { return _Custom10HeaderIndex; }
			set { _Custom10HeaderIndex = value; }
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Builds one entity per raw row. A mapped index is shifted down by one before it is used
		/// on the row array, so index 1 reads row[0]. Rows are processed in file order because each
		/// setter also gets the previous row's entity.
		/// </summary>
		public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
		{
			// Entities are collected in file order. The same list is later passed to
			// DoCustomMapping and to UpdateMappingsAfterFinishEachRow.
			List<ImpExpImportDataVendor> entityList = new List<ImpExpImportDataVendor>();
			// Null while the first row is processed, so every setter and override must accept a
			// null previous entity.
			ImpExpImportDataVendor oldEntity = null;

			// A mapped index of 0, or one larger than the row's length, makes the array access
			// below throw IndexOutOfRangeException. That ends the whole call, and no entities are
			// returned.
			foreach (string[] row in import.ParseResult.RawData)
			{
				// Each row gets a new entity, so a field that is skipped or fails to parse keeps
				// the entity's initial value and is never taken from the previous row.
				ImpExpImportDataVendor newEntity = new ImpExpImportDataVendor();

				// For example, with NameHeaderIndex 3 and the row {"A", "B", "Acme"}, SetName
				// receives row[2], which is "Acme".
				if (NameHeaderIndex != null)
					SetName(import, newEntity, row[NameHeaderIndex.Value - 1], oldEntity);
				if (RemarksHeaderIndex != null)
					SetRemarks(import, newEntity, row[RemarksHeaderIndex.Value - 1], oldEntity);
				if (IsActiveHeaderIndex != null)
					SetIsActive(import, newEntity, row[IsActiveHeaderIndex.Value - 1], oldEntity);
				if (DefaultPaymentTermsIdHeaderIndex != null)
					SetDefaultPaymentTermsId(import, newEntity, row[DefaultPaymentTermsIdHeaderIndex.Value - 1], oldEntity);
				if (DefaultCarrierHeaderIndex != null)
					SetDefaultCarrier(import, newEntity, row[DefaultCarrierHeaderIndex.Value - 1], oldEntity);
				if (CurrencyIdHeaderIndex != null)
					SetCurrencyId(import, newEntity, row[CurrencyIdHeaderIndex.Value - 1], oldEntity);
				if (DefaultOrderTaxCodeIdHeaderIndex != null)
					SetDefaultOrderTaxCodeId(import, newEntity, row[DefaultOrderTaxCodeIdHeaderIndex.Value - 1], oldEntity);
				if (ContactNameHeaderIndex != null)
					SetContactName(import, newEntity, row[ContactNameHeaderIndex.Value - 1], oldEntity);
				if (PhoneHeaderIndex != null)
					SetPhone(import, newEntity, row[PhoneHeaderIndex.Value - 1], oldEntity);
				if (FaxHeaderIndex != null)
					SetFax(import, newEntity, row[FaxHeaderIndex.Value - 1], oldEntity);
				if (EmailHeaderIndex != null)
					SetEmail(import, newEntity, row[EmailHeaderIndex.Value - 1], oldEntity);
				if (WebsiteHeaderIndex != null)
					SetWebsite(import, newEntity, row[WebsiteHeaderIndex.Value - 1], oldEntity);
				if (Address1HeaderIndex != null)
					SetAddress1(import, newEntity, row[Address1HeaderIndex.Value - 1], oldEntity);
				if (Address2HeaderIndex != null)
					SetAddress2(import, newEntity, row[Address2HeaderIndex.Value - 1], oldEntity);
				if (CityHeaderIndex != null)
					SetCity(import, newEntity, row[CityHeaderIndex.Value - 1], oldEntity);
				if (StateHeaderIndex != null)
					SetState(import, newEntity, row[StateHeaderIndex.Value - 1], oldEntity);
				if (CountryHeaderIndex != null)
					SetCountry(import, newEntity, row[CountryHeaderIndex.Value - 1], oldEntity);
				if (PostalCodeHeaderIndex != null)
					SetPostalCode(import, newEntity, row[PostalCodeHeaderIndex.Value - 1], oldEntity);
				if (AddressRemarksHeaderIndex != null)
					SetAddressRemarks(import, newEntity, row[AddressRemarksHeaderIndex.Value - 1], oldEntity);
				if (AddressTypeHeaderIndex != null)
					SetAddressType(import, newEntity, row[AddressTypeHeaderIndex.Value - 1], oldEntity);
				if (Custom1HeaderIndex != null)
					SetCustom1(import, newEntity, row[Custom1HeaderIndex.Value - 1], oldEntity);
				if (Custom2HeaderIndex != null)
					SetCustom2(import, newEntity, row[Custom2HeaderIndex.Value - 1], oldEntity);
				if (Custom3HeaderIndex != null)
					SetCustom3(import, newEntity, row[Custom3HeaderIndex.Value - 1], oldEntity);
				if (Custom4HeaderIndex != null)
					SetCustom4(import, newEntity, row[Custom4HeaderIndex.Value - 1], oldEntity);
				if (Custom5HeaderIndex != null)
					SetCustom5(import, newEntity, row[Custom5HeaderIndex.Value - 1], oldEntity);
				if (Custom6HeaderIndex != null)
					SetCustom6(import, newEntity, row[Custom6HeaderIndex.Value - 1], oldEntity);
				if (Custom7HeaderIndex != null)
					SetCustom7(import, newEntity, row[Custom7HeaderIndex.Value - 1], oldEntity);
				if (Custom8HeaderIndex != null)
					SetCustom8(import, newEntity, row[Custom8HeaderIndex.Value - 1], oldEntity);
				if (Custom9HeaderIndex != null)
					SetCustom9(import, newEntity, row[Custom9HeaderIndex.Value - 1], oldEntity);
				if (Custom10HeaderIndex != null)
					SetCustom10(import, newEntity, row[Custom10HeaderIndex.Value - 1], oldEntity);

				// Runs after every standard setter, so an override can read or replace their
				// values. The list passed in holds only the earlier rows, because the current
				// entity is added afterwards.
				DoCustomMapping(import, newEntity, row, entityList);

				// The entity is added to the list before it becomes oldEntity, so the next row
				// sees it both in the list and as its previous entity.
				entityList.Add(newEntity);
				oldEntity = newEntity;
			}

			// Called once, after the last row, with every entity. A subclass uses it for work that
			// needs the whole file.
			UpdateMappingsAfterFinishEachRow(entityList);

			// The array keeps file order. With no rows the loop never runs, and an empty array is
			// returned after the final hook.
			return entityList.ToArray();
		}

		/// <summary>
		/// Hook for subclasses to map extra columns from the raw row. It does nothing by default.
		/// </summary>
		protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string[] row, List<ImpExpImportDataVendor> entityList) { }

		/// <summary>
		/// The raw cell is copied unchanged: no trimming, and an empty string stays empty.
		/// </summary>
		protected virtual void SetName(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Name = rawData;
		}

		protected virtual void SetRemarks(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Remarks = rawData;
		}

		/// <summary>
		/// Boolean.TryParse accepts "true" or "false" in any case, ignoring surrounding whitespace.
		/// Values such as "1", "yes" or an empty cell fail, and IsActive then keeps the new
		/// entity's initial value.
		/// </summary>
		protected virtual void SetIsActive(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			bool value;
			if (Boolean.TryParse(rawData, out value))
				newEntity.IsActive = value;
		}

		/// <summary>
		/// This and the following text setters copy the cell exactly as read.
		/// </summary>
		protected virtual void SetDefaultCarrier(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.DefaultCarrier = rawData;
		}

		protected virtual void SetContactName(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.ContactName = rawData;
		}

		protected virtual void SetPhone(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Phone = rawData;
		}

		protected virtual void SetFax(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Fax = rawData;
		}

		protected virtual void SetEmail(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Email = rawData;
		}

		protected virtual void SetWebsite(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Website = rawData;
		}

		protected virtual void SetAddress1(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Address1 = rawData;
		}

		protected virtual void SetAddress2(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Address2 = rawData;
		}

		protected virtual void SetCity(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.City = rawData;
		}

		protected virtual void SetState(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.State = rawData;
		}

		protected virtual void SetCountry(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Country = rawData;
		}

		protected virtual void SetPostalCode(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.PostalCode = rawData;
		}

		protected virtual void SetAddressRemarks(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.AddressRemarks = rawData;
		}

		/// <summary>
		/// The ten custom fields are copied verbatim, like the other text fields.
		/// </summary>
		protected virtual void SetCustom1(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom1 = rawData;
		}

		protected virtual void SetCustom2(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom2 = rawData;
		}

		protected virtual void SetCustom3(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom3 = rawData;
		}

		protected virtual void SetCustom4(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom4 = rawData;
		}

		protected virtual void SetCustom5(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom5 = rawData;
		}

		protected virtual void SetCustom6(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom6 = rawData;
		}

		protected virtual void SetCustom7(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom7 = rawData;
		}

		protected virtual void SetCustom8(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom8 = rawData;
		}

		protected virtual void SetCustom9(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom9 = rawData;
		}

		protected virtual void SetCustom10(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.Custom10 = rawData;
		}


		/// <summary>
		/// Saves the column position of every mapped field, and its heading when the file has a
		/// header row. A failure is logged and swallowed, so a save error does not stop the import.
		/// </summary>
		public virtual void SaveCSVMappings(CSVParseResult parseResult)
		{
			// The header list holds the file's heading and 1-based position for each column. It is
			// used below to turn a saved position back into a heading.
			List<CSVParseResult.CSVFieldMapping> headers = parseResult.Mappings;

			// The command only collects values in its two dictionaries. Nothing is written until
			// it is executed at the end of this method.
			CmdSaveImportMappings command = new CmdSaveImportMappings();

			// An unmapped field is added to neither dictionary, so no parameter is sent for it.
			if (NameHeaderIndex != null)
			{
				command.Indexes["Name"] = NameHeaderIndex;
				// Headings are recorded only when the file has a header row. GetHeadingFromIndex
				// returns null when no column has that position, and the command then skips the
				// name parameter.
				if (parseResult.HasHeaders)
					command.Names["Name"] = GetHeadingFromIndex(headers, NameHeaderIndex.Value);
			}

			if (RemarksHeaderIndex != null)
			{
				command.Indexes["Remarks"] = RemarksHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Remarks"] = GetHeadingFromIndex(headers, RemarksHeaderIndex.Value);
			}

			if (IsActiveHeaderIndex != null)
			{
				command.Indexes["IsActive"] = IsActiveHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["IsActive"] = GetHeadingFromIndex(headers, IsActiveHeaderIndex.Value);
			}

			if (DefaultPaymentTermsIdHeaderIndex != null)
			{
				command.Indexes["DefaultPaymentTermsId"] = DefaultPaymentTermsIdHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["DefaultPaymentTermsId"] = GetHeadingFromIndex(headers, DefaultPaymentTermsIdHeaderIndex.Value);
			}

			if (DefaultCarrierHeaderIndex != null)
			{
				command.Indexes["DefaultCarrier"] = DefaultCarrierHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["DefaultCarrier"] = GetHeadingFromIndex(headers, DefaultCarrierHeaderIndex.Value);
			}

			if (CurrencyIdHeaderIndex != null)
			{
				command.Indexes["CurrencyId"] = CurrencyIdHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["CurrencyId"] = GetHeadingFromIndex(headers, CurrencyIdHeaderIndex.Value);
			}

			if (DefaultOrderTaxCodeIdHeaderIndex != null)
			{
				command.Indexes["DefaultOrderTaxCodeId"] = DefaultOrderTaxCodeIdHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["DefaultOrderTaxCodeId"] = GetHeadingFromIndex(headers, DefaultOrderTaxCodeIdHeaderIndex.Value);
			}

			if (ContactNameHeaderIndex != null)
			{
				command.Indexes["ContactName"] = ContactNameHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["ContactName"] = GetHeadingFromIndex(headers, ContactNameHeaderIndex.Value);
			}

			if (PhoneHeaderIndex != null)
			{
				command.Indexes["Phone"] = PhoneHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Phone"] = GetHeadingFromIndex(headers, PhoneHeaderIndex.Value);
			}

			if (FaxHeaderIndex != null)
			{
				command.Indexes["Fax"] = FaxHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Fax"] = GetHeadingFromIndex(headers, FaxHeaderIndex.Value);
			}

			if (EmailHeaderIndex != null)
			{
				command.Indexes["Email"] = EmailHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Email"] = GetHeadingFromIndex(headers, EmailHeaderIndex.Value);
			}

			if (WebsiteHeaderIndex != null)
			{
				command.Indexes["Website"] = WebsiteHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Website"] = GetHeadingFromIndex(headers, WebsiteHeaderIndex.Value);
			}

			if (Address1HeaderIndex != null)
			{
				command.Indexes["Address1"] = Address1HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Address1"] = GetHeadingFromIndex(headers, Address1HeaderIndex.Value);
			}

			if (Address2HeaderIndex != null)
			{
				command.Indexes["Address2"] = Address2HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Address2"] = GetHeadingFromIndex(headers, Address2HeaderIndex.Value);
			}

			if (CityHeaderIndex != null)
			{
				command.Indexes["City"] = CityHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["City"] = GetHeadingFromIndex(headers, CityHeaderIndex.Value);
			}

			if (StateHeaderIndex != null)
			{
				command.Indexes["State"] = StateHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["State"] = GetHeadingFromIndex(headers, StateHeaderIndex.Value);
			}

			if (CountryHeaderIndex != null)
			{
				command.Indexes["Country"] = CountryHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Country"] = GetHeadingFromIndex(headers, CountryHeaderIndex.Value);
			}

			if (PostalCodeHeaderIndex != null)
			{
				command.Indexes["PostalCode"] = PostalCodeHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["PostalCode"] = GetHeadingFromIndex(headers, PostalCodeHeaderIndex.Value);
			}

			if (AddressRemarksHeaderIndex != null)
			{
				command.Indexes["AddressRemarks"] = AddressRemarksHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["AddressRemarks"] = GetHeadingFromIndex(headers, AddressRemarksHeaderIndex.Value);
			}

			if (AddressTypeHeaderIndex != null)
			{
				command.Indexes["AddressType"] = AddressTypeHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["AddressType"] = GetHeadingFromIndex(headers, AddressTypeHeaderIndex.Value);
			}

			if (Custom1HeaderIndex != null)
			{
				command.Indexes["Custom1"] = Custom1HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom1"] = GetHeadingFromIndex(headers, Custom1HeaderIndex.Value);
			}

			if (Custom2HeaderIndex != null)
			{
				command.Indexes["Custom2"] = Custom2HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom2"] = GetHeadingFromIndex(headers, Custom2HeaderIndex.Value);
			}

			if (Custom3HeaderIndex != null)
			{
				command.Indexes["Custom3"] = Custom3HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom3"] = GetHeadingFromIndex(headers, Custom3HeaderIndex.Value);
			}

			if (Custom4HeaderIndex != null)
			{
				command.Indexes["Custom4"] = Custom4HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom4"] = GetHeadingFromIndex(headers, Custom4HeaderIndex.Value);
			}

			if (Custom5HeaderIndex != null)
			{
				command.Indexes["Custom5"] = Custom5HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom5"] = GetHeadingFromIndex(headers, Custom5HeaderIndex.Value);
			}

			if (Custom6HeaderIndex != null)
			{
				command.Indexes["Custom6"] = Custom6HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom6"] = GetHeadingFromIndex(headers, Custom6HeaderIndex.Value);
			}

			if (Custom7HeaderIndex != null)
			{
				command.Indexes["Custom7"] = Custom7HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom7"] = GetHeadingFromIndex(headers, Custom7HeaderIndex.Value);
			}

			if (Custom8HeaderIndex != null)
			{
				command.Indexes["Custom8"] = Custom8HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom8"] = GetHeadingFromIndex(headers, Custom8HeaderIndex.Value);
			}

			if (Custom9HeaderIndex != null)
			{
				command.Indexes["Custom9"] = Custom9HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom9"] = GetHeadingFromIndex(headers, Custom9HeaderIndex.Value);
			}

			if (Custom10HeaderIndex != null)
			{
				command.Indexes["Custom10"] = Custom10HeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["Custom10"] = GetHeadingFromIndex(headers, Custom10HeaderIndex.Value);
			}

			// The command is executed even when no field is mapped. It then sends only the user
			// id.
			try { Csla.DataPortal.Execute(command); }
			catch (Exception ex) { log.Error("Error saving import mapping", ex); }
		}

		/// <summary>
		/// With a header row, saved headings are matched against the current file, so a column that
		/// has moved is still found. Without headers, the saved positions are used as they are.
		/// </summary>
		public virtual void FetchMappings(CSVParseResult parseResult)
		{
			// A failure anywhere in the fetch is logged and swallowed, so the caller continues
			// with whatever indexes are set at that point.
			try
			{
				// One round trip brings back every saved heading and position for the current
				// user. Each field lookup below is then a dictionary read.
				CmdFetchImportMappings data = CmdFetchImportMappings.FetchImportMappings();

				// A header row allows matching by heading, which follows a column that has moved.
				// Without one, only positions are available.
				if (parseResult.HasHeaders)
				{
					// For example, if "Vendor Name" was saved but this file has no such heading
					// and does have a "Name" column, the default heading finds it. If neither is
					// present, the index becomes null.
					NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Name"), GetDefaultHeading("Name"));
					RemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Remarks"), GetDefaultHeading("Remarks"));
					IsActiveHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("IsActive"), GetDefaultHeading("IsActive"));
					// For this field the default heading tried is "DefaultPaymentTerms", because
					// GetDefaultHeading drops the trailing "Id".
					DefaultPaymentTermsIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("DefaultPaymentTermsId"), GetDefaultHeading("DefaultPaymentTermsId"));
					DefaultCarrierHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("DefaultCarrier"), GetDefaultHeading("DefaultCarrier"));
					CurrencyIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("CurrencyId"), GetDefaultHeading("CurrencyId"));
					DefaultOrderTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("DefaultOrderTaxCodeId"), GetDefaultHeading("DefaultOrderTaxCodeId"));
					ContactNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("ContactName"), GetDefaultHeading("ContactName"));
					PhoneHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Phone"), GetDefaultHeading("Phone"));
					FaxHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Fax"), GetDefaultHeading("Fax"));
					EmailHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Email"), GetDefaultHeading("Email"));
					WebsiteHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Website"), GetDefaultHeading("Website"));
					Address1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Address1"), GetDefaultHeading("Address1"));
					Address2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Address2"), GetDefaultHeading("Address2"));
					CityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("City"), GetDefaultHeading("City"));
					StateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("State"), GetDefaultHeading("State"));
					CountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Country"), GetDefaultHeading("Country"));
					PostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("PostalCode"), GetDefaultHeading("PostalCode"));
					AddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("AddressRemarks"), GetDefaultHeading("AddressRemarks"));
					AddressTypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("AddressType"), GetDefaultHeading("AddressType"));
					Custom1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom1"), GetDefaultHeading("Custom1"));
					Custom2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom2"), GetDefaultHeading("Custom2"));
					Custom3HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom3"), GetDefaultHeading("Custom3"));
					Custom4HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom4"), GetDefaultHeading("Custom4"));
					Custom5HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom5"), GetDefaultHeading("Custom5"));
					Custom6HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom6"), GetDefaultHeading("Custom6"));
					Custom7HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom7"), GetDefaultHeading("Custom7"));
					Custom8HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom8"), GetDefaultHeading("Custom8"));
					Custom9HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom9"), GetDefaultHeading("Custom9"));
					Custom10HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("Custom10"), GetDefaultHeading("Custom10"));
				}
				else
				{
					// Saved positions are used without checking them against this file. A field
					// with nothing saved becomes null and is skipped.
					NameHeaderIndex = data.GetIndex("Name");
					RemarksHeaderIndex = data.GetIndex("Remarks");
					IsActiveHeaderIndex = data.GetIndex("IsActive");
					DefaultPaymentTermsIdHeaderIndex = data.GetIndex("DefaultPaymentTermsId");
					DefaultCarrierHeaderIndex = data.GetIndex("DefaultCarrier");
					CurrencyIdHeaderIndex = data.GetIndex("CurrencyId");
					DefaultOrderTaxCodeIdHeaderIndex = data.GetIndex("DefaultOrderTaxCodeId");
					ContactNameHeaderIndex = data.GetIndex("ContactName");
					PhoneHeaderIndex = data.GetIndex("Phone");
					FaxHeaderIndex = data.GetIndex("Fax");
					EmailHeaderIndex = data.GetIndex("Email");
					WebsiteHeaderIndex = data.GetIndex("Website");
					Address1HeaderIndex = data.GetIndex("Address1");
					Address2HeaderIndex = data.GetIndex("Address2");
					CityHeaderIndex = data.GetIndex("City");
					StateHeaderIndex = data.GetIndex("State");
					CountryHeaderIndex = data.GetIndex("Country");
					PostalCodeHeaderIndex = data.GetIndex("PostalCode");
					AddressRemarksHeaderIndex = data.GetIndex("AddressRemarks");
					AddressTypeHeaderIndex = data.GetIndex("AddressType");
					Custom1HeaderIndex = data.GetIndex("Custom1");
					Custom2HeaderIndex = data.GetIndex("Custom2");
					Custom3HeaderIndex = data.GetIndex("Custom3");
					Custom4HeaderIndex = data.GetIndex("Custom4");
					Custom5HeaderIndex = data.GetIndex("Custom5");
					Custom6HeaderIndex = data.GetIndex("Custom6");
					Custom7HeaderIndex = data.GetIndex("Custom7");
					Custom8HeaderIndex = data.GetIndex("Custom8");
					Custom9HeaderIndex = data.GetIndex("Custom9");
					Custom10HeaderIndex = data.GetIndex("Custom10");
				}
			}
			catch (Exception ex) { log.Error("Error fetching import mappings from database", ex); }
		}

		/// <summary>
		/// Drops a trailing "Id" to form the heading tried when nothing was saved.
		/// </summary>
		protected virtual string GetDefaultHeading(string propertyName)
		{
			// The comparison is case-sensitive. "CurrencyId" becomes "Currency", while "Name" and
			// "Custom1" are returned unchanged.
			if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
				return propertyName.Substring(0, propertyName.Length - 2);
			else
				return propertyName;
		}

		/// <summary>
		/// Tries the saved heading first, then the default heading. Returns null when neither is
		/// present in the file.
		/// </summary>
		protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
		{
			// The saved heading takes priority, so a file that has both the saved heading and the
			// default heading uses the saved one.
			int? idx = GetIndexFromHeading(headers, savedHeader);
			if (idx != null)
				return idx;
			return GetIndexFromHeading(headers, defaultHeader);
		}

		protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
		{
			// Headings are matched by exact, case-sensitive string equality. When two columns
			// share a heading, the first one in the list wins.
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
				if (mapping.ImportHeader == header)
					return mapping.ImportIndex;

			return null;
		}

		protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
		{
			// Returns the heading of the first column at that position. Null means no column has
			// it, for example after a saved index larger than the file's column count.
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
				if (mapping.ImportIndex == index)
					return mapping.ImportHeader;

			return null;
		}

		#endregion

		#region Server-side code

		/// <summary>
		/// The mapped fields, in the order the mapping procedures take them.
		/// </summary>
		private static readonly string[] MappedFields = new string[] { "Name", "Remarks", "IsActive", "DefaultPaymentTermsId", "DefaultCarrier", "CurrencyId", "DefaultOrderTaxCodeId", "ContactName", "Phone", "Fax", "Email", "Website", "Address1", "Address2", "City", "State", "Country", "PostalCode", "AddressRemarks", "AddressType", "Custom1", "Custom2", "Custom3", "Custom4", "Custom5", "Custom6", "Custom7", "Custom8", "Custom9", "Custom10" };

		/// <summary>
		/// Persists the current user's mapping. Mappings are stored per logged-in user.
		/// </summary>
		[Serializable]
		private class CmdSaveImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// Both dictionaries are keyed by field name from MappedFields and filled by
			/// SaveCSVMappings. A key that is absent and a key set to null are treated the same
			/// when the parameters are built.
			/// </summary>
			public readonly Dictionary<string, string> Names = new Dictionary<string, string>();
			public readonly Dictionary<string, int?> Indexes = new Dictionary<string, int?>();

			/// <summary>
			/// Runs on the data portal's server side, so the connection and the logged-in user id
			/// are resolved there.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					using (SqlCommand cmd = cm.Connection.CreateCommand())
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "IMPORT_VendorSaveMapping";
						// The user id is always sent, so the procedure can store the mapping for
						// that user.
						cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

						// An unmapped field adds no parameter, so the procedure's default applies.
						foreach (string field in MappedFields)
						{
							// A heading and a position are sent independently, so a file without
							// headers sends positions only.
							if (Names.ContainsKey(field) && Names[field] != null)
								cmd.Parameters.AddWithValue("@" + field + "HeaderName", Names[field]);
							if (Indexes.ContainsKey(field) && Indexes[field] != null)
								cmd.Parameters.AddWithValue("@" + field + "HeaderIndex", Indexes[field]);
						}

						cmd.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Reads the current user's saved headings and positions.
		/// </summary>
		[Serializable]
		public class CmdFetchImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// After execution these hold an entry for every field in MappedFields, with null for
			/// anything not saved.
			/// </summary>
			private readonly Dictionary<string, string> _Names = new Dictionary<string, string>();
			private readonly Dictionary<string, int?> _Indexes = new Dictionary<string, int?>();

			/// <summary>
			/// Use the returned object. The portal may hand back a different instance that carries
			/// the fetched values.
			/// </summary>
			public static CmdFetchImportMappings FetchImportMappings()
			{
				// The fields are empty until the portal has run DataPortal_ExecuteBody.
				CmdFetchImportMappings cmd = new CmdFetchImportMappings();
				cmd = DataPortal.Execute<CmdFetchImportMappings>(cmd);
				return cmd;
			}

			public string GetName(string field)
			{
				string name;
				// Returns null both for a field outside MappedFields and for one with no saved
				// heading.
				return _Names.TryGetValue(field, out name) ? name : null;
			}

			public int? GetIndex(string field)
			{
				int? index;
				// Returns null for an unknown field and for a field with no saved position.
				return _Indexes.TryGetValue(field, out index) ? index : null;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					using (SqlCommand cmd = cm.Connection.CreateCommand())
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "IMPORT_VendorFetchMapping";
						// Filters the read to the current user's mapping, which is the same key
						// the save command writes under.
						cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

						foreach (string field in MappedFields)
						{
							// Two output parameters are declared for each field, named from
							// MappedFields, so the procedure must declare matching names. A
							// variable-length output parameter needs a size, set here to 200.
							SqlParameter nameParameter = new SqlParameter("@" + field + "HeaderName", SqlDbType.NVarChar);
							nameParameter.Direction = ParameterDirection.Output;
							nameParameter.Size = 200;
							cmd.Parameters.Add(nameParameter);

							SqlParameter indexParameter = new SqlParameter("@" + field + "HeaderIndex", SqlDbType.Int);
							indexParameter.Direction = ParameterDirection.Output;
							cmd.Parameters.Add(indexParameter);
						}

						// The output values can be read only after the procedure has run.
						cmd.ExecuteNonQuery();

						// A database NULL means nothing was saved for that field.
						foreach (string field in MappedFields)
						{
							object name = cmd.Parameters["@" + field + "HeaderName"].Value;
							object index = cmd.Parameters["@" + field + "HeaderIndex"].Value;
							// For example, a saved heading "Vendor" becomes "Vendor", and a
							// database NULL becomes null.
							_Names[field] = name == DBNull.Value ? null : (string)name;
							// The explicit (int?) cast gives both branches of the conditional one
							// type. A database NULL becomes null and any other value is unboxed as
							// int.
							_Indexes[field] = index == DBNull.Value ? (int?)null : (int)index;
						}
					}
				}
			}
		}

		#endregion
	}
}
