namespace Renrenex.Rapid.Module
{
	using System;
	using System.Xml;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Text;
	using System.ComponentModel;
	using log4net;
	using Csla;
	using Csla.Data;
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// ReportProductCustomerReportParam (editable generated.report parameter object).<br/>
	/// This is a generated <see cref="GenReportProductCustomerReportParam"/> business object.
	/// This class is a root object. This class implements the <see cref="IRenrenexBusinessBase"/>.
		/// </summary>
	[Serializable()]
	public class GenReportProductCustomerReportParam : RenrenexBusinessBase<ReportProductCustomerReportParam>, IReportParam
	{
		
		#region Data members
		
		/// <summary>
		/// A static instance of the logger used in this class
		/// </summary>
		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportProductCustomerReportParam));
		
		#endregion Data members
		
		#region Fields

		protected byte[] _Timestamp = new byte[8];
		protected int _SavedReportSettingsId;
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
	
		protected bool _IsAutoSave;
		protected bool _IsLandscape;
		protected string _ReportDescription = string.Empty;
		protected List<int> _FilterByOrderStatus = new List<int>();
		protected DateRange _FilterByInvoiceDate = new DateRange();
		protected DateRange _FilterByOrderDate = new DateRange();
		protected DateRange _FilterByRequestedShipDate = new DateRange();
		protected int? _FilterBySoCustomerId;
		protected string _FilterBySoCustom1 = string.Empty;
		protected string _FilterBySoCustom2 = string.Empty;
		protected string _FilterBySoCustom3 = string.Empty;
		protected int? _FilterBySoLocationId;
		protected int? _FilterByCategoryId;
		protected List<int> _FilterByProdId = new List<int>();
		protected string _FilterByProductCustom1 = string.Empty;
		protected string _FilterByProductCustom2 = string.Empty;
		protected string _FilterByProductCustom3 = string.Empty;
		protected string _FilterByProductCustom4 = string.Empty;
		protected string _FilterByProductCustom5 = string.Empty;
		protected string _FilterByProductCustom6 = string.Empty;
		protected string _FilterByProductCustom7 = string.Empty;
		protected string _FilterByProductCustom8 = string.Empty;
		protected string _FilterByProductCustom9 = string.Empty;
		protected string _FilterByProductCustom10 = string.Empty;
		protected string _FilterByCustomerCustom1 = string.Empty;
		protected string _FilterByCustomerCustom2 = string.Empty;
		protected string _FilterByCustomerCustom3 = string.Empty;
		protected string _FilterByCustomerCustom4 = string.Empty;
		protected string _FilterByCustomerCustom5 = string.Empty;
		protected string _FilterByCustomerCustom6 = string.Empty;
		protected string _FilterByCustomerCustom7 = string.Empty;
		protected string _FilterByCustomerCustom8 = string.Empty;
		protected string _FilterByCustomerCustom9 = string.Empty;
		protected string _FilterByCustomerCustom10 = string.Empty;
		protected string _ReportTitle = string.Empty;
		protected bool _IsManualDescription;
		protected int _GroupBy;
		protected int? _SortBy1;
		protected int? _SortBy2;
		protected int? _SortBy3;
		protected List<int> _ShownSearchCriteria = new List<int>();
		protected bool _ShowFullOptions = false;
	
		// fields for ShownColumns
		protected bool _ShowItemNameDescription = true;
		protected bool _EnableShowItemNameDescription = true;
		protected bool _ShowCategoryOrder = true;
		protected bool _EnableShowCategoryOrder = true;
		protected bool _ShowOrderNumber = true;
		protected bool _EnableShowOrderNumber = true;
		protected bool _ShowPONumber = true;
		protected bool _EnableShowPONumber = true;
		protected bool _ShowCustomerName = true;
		protected bool _EnableShowCustomerName = true;
		protected bool _ShowContactName = true;
		protected bool _EnableShowContactName = true;
		protected bool _ShowOrderDate = true;
		protected bool _EnableShowOrderDate = true;
		protected bool _ShowInvoicedDate = true;
		protected bool _EnableShowInvoicedDate = true;
		protected bool _ShowRequestShipDate = true;
		protected bool _EnableShowRequestShipDate = true;
		protected bool _ShowOrderStatus = true;
		protected bool _EnableShowOrderStatus = true;
		protected bool _ShowLocation = true;
		protected bool _EnableShowLocation = true;
		protected bool _ShowSoCustom1 = true;
		protected bool _EnableShowSoCustom1 = true;
		protected bool _ShowSoCustom2 = true;
		protected bool _EnableShowSoCustom2 = true;
		protected bool _ShowSoCustom3 = true;
		protected bool _EnableShowSoCustom3 = true;
		protected bool _ShowProductCustom1 = true;
		protected bool _EnableShowProductCustom1 = true;
		protected bool _ShowProductCustom2 = true;
		protected bool _EnableShowProductCustom2 = true;
		protected bool _ShowProductCustom3 = true;
		protected bool _EnableShowProductCustom3 = true;
		protected bool _ShowProductCustom4 = true;
		protected bool _EnableShowProductCustom4 = true;
		protected bool _ShowProductCustom5 = true;
		protected bool _EnableShowProductCustom5 = true;
		protected bool _ShowProductCustom6 = true;
		protected bool _EnableShowProductCustom6 = true;
		protected bool _ShowProductCustom7 = true;
		protected bool _EnableShowProductCustom7 = true;
		protected bool _ShowProductCustom8 = true;
		protected bool _EnableShowProductCustom8 = true;
		protected bool _ShowProductCustom9 = true;
		protected bool _EnableShowProductCustom9 = true;
		protected bool _ShowProductCustom10 = true;
		protected bool _EnableShowProductCustom10 = true;
		protected bool _ShowCustomerCustom1 = true;
		protected bool _EnableShowCustomerCustom1 = true;
		protected bool _ShowCustomerCustom2 = true;
		protected bool _EnableShowCustomerCustom2 = true;
		protected bool _ShowCustomerCustom3 = true;
		protected bool _EnableShowCustomerCustom3 = true;
		protected bool _ShowCustomerCustom4 = true;
		protected bool _EnableShowCustomerCustom4 = true;
		protected bool _ShowCustomerCustom5 = true;
		protected bool _EnableShowCustomerCustom5 = true;
		protected bool _ShowCustomerCustom6 = true;
		protected bool _EnableShowCustomerCustom6 = true;
		protected bool _ShowCustomerCustom7 = true;
		protected bool _EnableShowCustomerCustom7 = true;
		protected bool _ShowCustomerCustom8 = true;
		protected bool _EnableShowCustomerCustom8 = true;
		protected bool _ShowCustomerCustom9 = true;
		protected bool _EnableShowCustomerCustom9 = true;
		protected bool _ShowCustomerCustom10 = true;
		protected bool _EnableShowCustomerCustom10 = true;
		protected bool _ShowSalesQuantity = true;
		protected bool _EnableShowSalesQuantity = true;
		protected bool _ShowCuHSubtotal = true;
		protected bool _EnableShowCuHSubtotal = true;
		protected bool _ShowCuFSubtotal = true;
		protected bool _EnableShowCuFSubtotal = true;
		protected bool _ShowCuHSalesCost = true;
		protected bool _EnableShowCuHSalesCost = true;
		protected bool _ShowCuHProfit = true;
		protected bool _EnableShowCuHProfit = true;

		#endregion
		
		#region Factory Methods


		/// <summary>
		/// Sets the static default values.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// The title is written to the field directly, bypassing the setter and its
			// notification. A new report starts with the display name of its report type.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.ProductCustomerReport);
			//show columns
			ShowItemNameDescription = true;
			ShowCategoryOrder = false;
			ShowOrderNumber = true;
			ShowPONumber = false;
			ShowCustomerName = true;
			ShowContactName = false;
			ShowOrderDate = true;
			ShowInvoicedDate = false;
			ShowRequestShipDate = false;
			ShowOrderStatus = true;
			ShowLocation = false;
			ShowSoCustom1 = false;
			ShowSoCustom2 = false;
			ShowSoCustom3 = false;
			ShowProductCustom1 = false;
			ShowProductCustom2 = false;
			ShowProductCustom3 = false;
			ShowProductCustom4 = false;
			ShowProductCustom5 = false;
			ShowProductCustom6 = false;
			ShowProductCustom7 = false;
			ShowProductCustom8 = false;
			ShowProductCustom9 = false;
			ShowProductCustom10 = false;
			ShowCustomerCustom1 = false;
			ShowCustomerCustom2 = false;
			ShowCustomerCustom3 = false;
			ShowCustomerCustom4 = false;
			ShowCustomerCustom5 = false;
			ShowCustomerCustom6 = false;
			ShowCustomerCustom7 = false;
			ShowCustomerCustom8 = false;
			ShowCustomerCustom9 = false;
			ShowCustomerCustom10 = false;
			ShowSalesQuantity = true;
			ShowCuHSubtotal = true;
			ShowCuFSubtotal = false;
			ShowCuHSalesCost = false;
			ShowCuHProfit = false;
			// These are the stored grouping and first sort key codes for a new report. SortBy2 and
			// SortBy3 stay null, meaning no further sort levels.
			GroupBy = 1;
			SortBy1 = 3;
			// New reports start with auto save on, portrait layout and the reduced options view.
			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		protected GenReportProductCustomerReportParam()
		{
			// Defaults are applied before the change handler is attached. Setting them therefore
			// cannot trigger whatever handler DoGetPropertyChangedEventHandler supplies. Rules are
			// checked last, against the finished default state.
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// return a copy of this object
		/// </summary>
		public IReportParam CloneReportParam()
		{
			// The clone comes from serialization, so it gets its own lists and date ranges rather
			// than sharing these.
			return this.Clone();
		}
		
		/// <summary>
		/// Factory method. Saves this instance.
		/// </summary>
		/// <returns>A ReportProductCustomerReportParam instance</returns>
		public override ReportProductCustomerReportParam Save()
		{
			// The user stamp is applied before base.Save, so it is included in what gets
			// persisted.
			GenDoBeforeSave();
			try
			{
				// base.Save returns a new instance, so the after-save hook runs on the returned
				// object, not on this one. Callers must continue with the return value.
				ReportProductCustomerReportParam obj = base.Save();
				obj.GenDoAfterSave();
				return obj;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// The unsaved instance is attached to the exception so a handler can show its
				// broken rules. The original exception is rethrown with its stack intact.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}
		
		/// <summary>
		/// return the saved instance
		/// </summary>
		/// <returns>An ReportParam instance</returns>
		public IReportParam SaveReportParam()
		{
			return this.Save();
		}
		
		#endregion
		
		#region Extensibility Hooks

		/// <summary>
		/// This hook is always called before the default implementation of SaveSelf.
		/// This can be used as a hook into the save behaviour to modify the object 
		/// before it is saved.
		/// <para/>
		/// This does not take the place of calling DoBeforeSave from DataPortal_XXXX.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			// Every save is stamped with the user logged into the current session, overwriting any
			// value set through LastModUserId.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}
		
		/// <summary>
		/// This hook is always called after the default implementation in SaveSelf, 
		/// and after the transcation commits (so it will not be called if there is a transaction, 
		/// otherwise it will be called after saving to db).
		/// 
		/// This can be used as a hook into the save behaviour to further modify 
		/// the object after it is saved.
		/// <para/>
		/// This does not take the place of calling DoAfterSave from DataPortal_XXXX.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}
		
		/// <summary>
		/// This hook is the same as <see cref="GenDoBeforeSave"/>, except that it is called within the default 
		/// implíementation of DataPortal_Insert, DataPortal_Update and DataPortal_DeleteSelf.
		/// This can be used as a hook into the data portal actions without having to be concerned
		/// with overriding them (and making sure that the base methods are properly called).
		/// </summary>
		internal virtual void DoBeforeSave()
		{
			// to be overridden by custom calls
		}
		
		/// <summary>
		/// This hook is the same as <see cref="GenDoAfterSave"/>, except that it is called within the default 
		/// implíementation of DataPortal_Insert, DataPortal_Update and DataPortal_DeleteSelf.
		/// This can be used as a hook into the data portal actions without having to be concerned
		/// with overriding them (and making sure that the base methods are properly called).
		/// </summary>
		internal virtual void DoAfterSave()
		{
			// to be overridden by custom calls
		}

		/// <summary>
		/// The hook method that is always called immediately after loading. By default, does nothing.
		/// This is used to perform a client-side cleanup immediately after loading, that is dependent on 
		/// the data that has been loaded.
		/// </summary>
		/// <remarks>An example when this would be useful is when there are additional states or
		/// validation rules created on a total or a sum of some other field, however you could not apply
		/// the validation rule while loading from DB since some of the child rows were not yet loaded.</remarks>
		public virtual void UpdateDataAfterLoading()
		{
			 //to be overridden by custom calls
		}
		
		#endregion
		
		#region Extended Properties

			/// <summary>
			/// Gets the Timestamp (row version) in the database for this object.
			/// </summary>
			/// <value>The Timestamp.</value>
			public virtual byte[] Timestamp
			{
				get { return _Timestamp; }
			}

			/// <summary>
			/// Gets the saved report object identifier.
			/// </summary>
			/// <value>The saved report object ID.</value>
			[System.ComponentModel.DataObjectField(true, true)]
			public virtual int SavedReportSettingsId
			{
				get { return _SavedReportSettingsId; }
			}
			
			/// <summary>
			/// Gets or sets the Last modified user id.
			/// </summary>
			/// <value>A <see cref="int"/> value containing the last modified user id.</value>
			public virtual int LastModUserId
			{
				get { return _LastModUserId; }
				set
				{
					if (_LastModUserId != value)
					{
						_LastModUserId = value;
						PropertyHasChanged("LastModUserId");
					}
				}
			}
		
			/// <summary>
			/// Gets or sets the Last modified date.
			/// </summary>
			/// <value>A <see cref="SmartDate"/> value containing the last modified date.</value>
			public virtual SmartDate LastModDttm
			{
				get	{ return _LastModDttm; }
				set
				{
					if(_LastModDttm != value)
					{
						_LastModDttm = value;
						PropertyHasChanged("LastModDttm");
					}
				}
			}
		
			/// <summary>
			/// Gets or sets the is auto save.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the is auto save.</value>
			public virtual bool IsAutoSave
			{
				get	{ return _IsAutoSave; }
				set
				{
					if(_IsAutoSave != value)
					{
						_IsAutoSave = value;
						PropertyHasChanged("IsAutoSave");
					}
				}
			}
		
			/// <summary>
			/// Gets or sets the is landscape.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the is landscape.</value>
			public virtual bool IsLandscape
			{
				get	{ return _IsLandscape; }
				set
				{
					if(_IsLandscape != value)
					{
						_IsLandscape = value;
						PropertyHasChanged("IsLandscape");
					}
				}
			}
		
			/// <summary>
			/// Gets or sets the Report Description.
			/// </summary>
			/// <value>The string containing the Report Description.</value>
			public virtual string ReportDescription
			{
				get	{ return _ReportDescription; }
				set
				{
					// Null is stored as an empty string, so the getter never returns null.
					if (value == null)
						value = string.Empty;
					if (_ReportDescription != value)
					{
						_ReportDescription = value;
						// Any change to the description counts as a manual edit, even one made
						// from code. SetAutoDescription relies on this and clears the flag
						// straight after; clearing it first would leave it set to true.
						_IsManualDescription = true;
						PropertyHasChanged("ReportDescription");
					}
				}
			}
			
			/// <summary>
			/// Order matters: the ReportDescription setter always sets IsManualDescription to true,
			/// so the flag has to be reset after the assignment. If the new text equals the current
			/// text, the setter changes nothing and only the flag is cleared.
			/// </summary>
			protected virtual void SetAutoDescription(string newDescription)
			{
				ReportDescription = newDescription;
				IsManualDescription = false;
			}
			
			/// <summary>
			/// Gets or Sets filter: OrderStatus.
			/// </summary>
			/// <value>The string containing the filter OrderStatus.</value>
			public virtual List<int> FilterByOrderStatus
			{
				get	{ return _FilterByOrderStatus; }
				set
				{
					// This compares references, not contents. Editing the existing list in place
					// raises no notification; only assigning a different list instance does.
					if(_FilterByOrderStatus != value)
					{
						_FilterByOrderStatus = value;
						// Filters report through NonPersistentPropertyHasChanged, while the
						// shown-column flags use PropertyHasChanged. Keep the same call when
						// adding a filter so it behaves like its neighbours.
						NonPersistentPropertyHasChanged("FilterByOrderStatus");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: InvoiceDate.
			/// </summary>
			/// <value>The DateRange containing the search criteria InvoiceDate.</value>
			public virtual DateRange FilterByInvoiceDate
			{
				get	{ return _FilterByInvoiceDate; }
				set
				{
					// Unlike the other filter setters there is no equality check, so every
					// assignment raises the notification, even when the same instance is assigned
					// again.
					_FilterByInvoiceDate = value;
					NonPersistentPropertyHasChanged("FilterByInvoiceDate");
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: OrderDate.
			/// </summary>
			/// <value>The DateRange containing the search criteria OrderDate.</value>
			public virtual DateRange FilterByOrderDate
			{
				get	{ return _FilterByOrderDate; }
				set
				{
					// Every assignment raises the notification, including assigning the same
					// instance.
					_FilterByOrderDate = value;
					NonPersistentPropertyHasChanged("FilterByOrderDate");
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: RequestedShipDate.
			/// </summary>
			/// <value>The DateRange containing the search criteria RequestedShipDate.</value>
			public virtual DateRange FilterByRequestedShipDate
			{
				get	{ return _FilterByRequestedShipDate; }
				set
				{
					// Every assignment raises the notification, including assigning the same
					// instance.
					_FilterByRequestedShipDate = value;
					NonPersistentPropertyHasChanged("FilterByRequestedShipDate");
				}
			}
			
			/// <summary>
			/// Gets or Sets filter: SoCustomerId.
			/// </summary>
			/// <value>The string containing the filter SoCustomerId.</value>
			public virtual int? FilterBySoCustomerId
			{
				get	{ return _FilterBySoCustomerId; }
				set
				{
					if(_FilterBySoCustomerId != value)
					{
						_FilterBySoCustomerId = value;
						NonPersistentPropertyHasChanged("FilterBySoCustomerId");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: SoCustom1.
			/// </summary>
			/// <value>The string containing the search criteria SoCustom1.</value>
			public virtual string FilterBySoCustom1
			{
				get	{ return _FilterBySoCustom1; }
				set
				{
					// Null is normalised to an empty string, so null and empty count as the same
					// filter and assigning one after the other raises no notification.
					if (value == null)
						value = string.Empty;
					if(_FilterBySoCustom1 != value)
					{
						_FilterBySoCustom1 = value;
						NonPersistentPropertyHasChanged("FilterBySoCustom1");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: SoCustom2.
			/// </summary>
			/// <value>The string containing the search criteria SoCustom2.</value>
			public virtual string FilterBySoCustom2
			{
				get	{ return _FilterBySoCustom2; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterBySoCustom2 != value)
					{
						_FilterBySoCustom2 = value;
						NonPersistentPropertyHasChanged("FilterBySoCustom2");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: SoCustom3.
			/// </summary>
			/// <value>The string containing the search criteria SoCustom3.</value>
			public virtual string FilterBySoCustom3
			{
				get	{ return _FilterBySoCustom3; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterBySoCustom3 != value)
					{
						_FilterBySoCustom3 = value;
						NonPersistentPropertyHasChanged("FilterBySoCustom3");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets filter: SoLocationId.
			/// </summary>
			/// <value>The string containing the filter SoLocationId.</value>
			public virtual int? FilterBySoLocationId
			{
				get	{ return _FilterBySoLocationId; }
				set
				{
					if(_FilterBySoLocationId != value)
					{
						_FilterBySoLocationId = value;
						NonPersistentPropertyHasChanged("FilterBySoLocationId");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets filter: CategoryId.
			/// </summary>
			/// <value>The string containing the filter CategoryId.</value>
			public virtual int? FilterByCategoryId
			{
				get	{ return _FilterByCategoryId; }
				set
				{
					if(_FilterByCategoryId != value)
					{
						_FilterByCategoryId = value;
						NonPersistentPropertyHasChanged("FilterByCategoryId");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets filter: ProdId.
			/// </summary>
			/// <value>The string containing the filter ProdId.</value>
			public virtual List<int> FilterByProdId
			{
				get	{ return _FilterByProdId; }
				set
				{
					// This compares references, so adding ids to the current list raises no
					// notification.
					if(_FilterByProdId != value)
					{
						_FilterByProdId = value;
						NonPersistentPropertyHasChanged("FilterByProdId");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom1.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom1.</value>
			public virtual string FilterByProductCustom1
			{
				get	{ return _FilterByProductCustom1; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom1 != value)
					{
						_FilterByProductCustom1 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom1");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom2.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom2.</value>
			public virtual string FilterByProductCustom2
			{
				get	{ return _FilterByProductCustom2; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom2 != value)
					{
						_FilterByProductCustom2 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom2");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom3.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom3.</value>
			public virtual string FilterByProductCustom3
			{
				get	{ return _FilterByProductCustom3; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom3 != value)
					{
						_FilterByProductCustom3 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom3");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom4.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom4.</value>
			public virtual string FilterByProductCustom4
			{
				get	{ return _FilterByProductCustom4; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom4 != value)
					{
						_FilterByProductCustom4 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom4");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom5.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom5.</value>
			public virtual string FilterByProductCustom5
			{
				get	{ return _FilterByProductCustom5; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom5 != value)
					{
						_FilterByProductCustom5 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom5");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom6.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom6.</value>
			public virtual string FilterByProductCustom6
			{
				get	{ return _FilterByProductCustom6; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom6 != value)
					{
						_FilterByProductCustom6 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom6");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom7.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom7.</value>
			public virtual string FilterByProductCustom7
			{
				get	{ return _FilterByProductCustom7; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom7 != value)
					{
						_FilterByProductCustom7 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom7");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom8.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom8.</value>
			public virtual string FilterByProductCustom8
			{
				get	{ return _FilterByProductCustom8; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom8 != value)
					{
						_FilterByProductCustom8 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom8");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom9.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom9.</value>
			public virtual string FilterByProductCustom9
			{
				get	{ return _FilterByProductCustom9; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom9 != value)
					{
						_FilterByProductCustom9 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom9");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: ProductCustom10.
			/// </summary>
			/// <value>The string containing the search criteria ProductCustom10.</value>
			public virtual string FilterByProductCustom10
			{
				get	{ return _FilterByProductCustom10; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByProductCustom10 != value)
					{
						_FilterByProductCustom10 = value;
						NonPersistentPropertyHasChanged("FilterByProductCustom10");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom1.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom1.</value>
			public virtual string FilterByCustomerCustom1
			{
				get	{ return _FilterByCustomerCustom1; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom1 != value)
					{
						_FilterByCustomerCustom1 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom1");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom2.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom2.</value>
			public virtual string FilterByCustomerCustom2
			{
				get	{ return _FilterByCustomerCustom2; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom2 != value)
					{
						_FilterByCustomerCustom2 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom2");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom3.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom3.</value>
			public virtual string FilterByCustomerCustom3
			{
				get	{ return _FilterByCustomerCustom3; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom3 != value)
					{
						_FilterByCustomerCustom3 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom3");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom4.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom4.</value>
			public virtual string FilterByCustomerCustom4
			{
				get	{ return _FilterByCustomerCustom4; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom4 != value)
					{
						_FilterByCustomerCustom4 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom4");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom5.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom5.</value>
			public virtual string FilterByCustomerCustom5
			{
				get	{ return _FilterByCustomerCustom5; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom5 != value)
					{
						_FilterByCustomerCustom5 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom5");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom6.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom6.</value>
			public virtual string FilterByCustomerCustom6
			{
				get	{ return _FilterByCustomerCustom6; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom6 != value)
					{
						_FilterByCustomerCustom6 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom6");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom7.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom7.</value>
			public virtual string FilterByCustomerCustom7
			{
				get	{ return _FilterByCustomerCustom7; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom7 != value)
					{
						_FilterByCustomerCustom7 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom7");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom8.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom8.</value>
			public virtual string FilterByCustomerCustom8
			{
				get	{ return _FilterByCustomerCustom8; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom8 != value)
					{
						_FilterByCustomerCustom8 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom8");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom9.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom9.</value>
			public virtual string FilterByCustomerCustom9
			{
				get	{ return _FilterByCustomerCustom9; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom9 != value)
					{
						_FilterByCustomerCustom9 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom9");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets search criteria: CustomerCustom10.
			/// </summary>
			/// <value>The string containing the search criteria CustomerCustom10.</value>
			public virtual string FilterByCustomerCustom10
			{
				get	{ return _FilterByCustomerCustom10; }
				set
				{
					if (value == null)
						value = string.Empty;
					if(_FilterByCustomerCustom10 != value)
					{
						_FilterByCustomerCustom10 = value;
						NonPersistentPropertyHasChanged("FilterByCustomerCustom10");
					}
				}
			}
			
			/// <summary>
			/// Gets or sets Report Title.
			/// </summary>
			/// <value>The string containing the Report Title.</value>
			public virtual string ReportTitle
			{
				get	{ return _ReportTitle; }
				set
				{
					// Null becomes an empty string, which keeps the value written to s.Name and to
					// the XML non-null.
					if (value == null)
						value = string.Empty;
					if (_ReportTitle != value)
					{
						_ReportTitle = value;
						NonPersistentPropertyHasChanged("ReportTitle");
					}
				}
			}
		
			/// <summary>
			/// Gets or sets the Is manual description.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Is manual description.</value>
			public virtual bool IsManualDescription
			{
				get	{ return _IsManualDescription; }
				set
				{
					if(_IsManualDescription != value)
					{
						_IsManualDescription = value;
						NonPersistentPropertyHasChanged("IsManualDescription");
					}
				}
			}
		
			/// <summary>
			/// Gets or Sets Group by.
			/// </summary>
			/// <value>The string containing the Group by.</value>
			public virtual int GroupBy
			{
				get	{ return _GroupBy; }
				set
				{
					if(_GroupBy != value)
					{
						_GroupBy = value;
						NonPersistentPropertyHasChanged("GroupBy");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets sort by t.
			/// </summary>
			/// <value>The string containing the sort by t.</value>
			public virtual int? SortBy1
			{
				get	{ return _SortBy1; }
				set
				{
					// Null means no sort at this level.
					if(_SortBy1 != value)
					{
						_SortBy1 = value;
						NonPersistentPropertyHasChanged("SortBy1");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets sort by y2.
			/// </summary>
			/// <value>The string containing the sort by y2.</value>
			public virtual int? SortBy2
			{
				get	{ return _SortBy2; }
				set
				{
					if(_SortBy2 != value)
					{
						_SortBy2 = value;
						NonPersistentPropertyHasChanged("SortBy2");
					}
				}
			}
			
			/// <summary>
			/// Gets or Sets sort by 23.
			/// </summary>
			/// <value>The string containing the sort by 23.</value>
			public virtual int? SortBy3
			{
				get	{ return _SortBy3; }
				set
				{
					if(_SortBy3 != value)
					{
						_SortBy3 = value;
						NonPersistentPropertyHasChanged("SortBy3");
					}
				}
			}
			
			/// <summary>
			/// Gets or sets options shown in search cirteria box on form.
			/// </summary>
			/// <value>A list value containing the options shown in search criteria box on form.</value>
			public List<int> ShownSearchCriteria
			{
				get	{ return _ShownSearchCriteria; }
				// This setter raises no change notification and has no equality check, so changing
				// the criteria list does not mark the object as changed by itself. It is still
				// saved with the next ToXml call.
				set { _ShownSearchCriteria = value; }
			}
			
			/// <summary>
			/// Gets or sets switch showing full options in form or not.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing switch showing full options in form or not.</value>
			public bool ShowFullOptions
			{
				get	{ return _ShowFullOptions; }
				// This setter raises no change notification. The value is persisted only as record
				// metadata in UpdateReportSettings, not in the XML payload.
				set { _ShowFullOptions = value; }
			}

		
		#region Shown Columns
		
			/// <summary>
			/// Gets or sets the Shown item name description.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown item name description.</value>
			public bool ShowItemNameDescription
			{
				get	{ return _ShowItemNameDescription; }
				set
				{
					if (_ShowItemNameDescription != value)
					{
						_ShowItemNameDescription = value;
						PropertyHasChanged("ShowItemNameDescription");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown item name description.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown item name description.</value>
			public bool EnableShowItemNameDescription
			{
				get	{ return _EnableShowItemNameDescription; }
				set
				{
					if (_EnableShowItemNameDescription != value)
					{
						_EnableShowItemNameDescription = value;
						PropertyHasChanged("EnableShowItemNameDescription");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown category order.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown category order.</value>
			public bool ShowCategoryOrder
			{
				get	{ return _ShowCategoryOrder; }
				set
				{
					if (_ShowCategoryOrder != value)
					{
						_ShowCategoryOrder = value;
						PropertyHasChanged("ShowCategoryOrder");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown category order.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown category order.</value>
			public bool EnableShowCategoryOrder
			{
				get	{ return _EnableShowCategoryOrder; }
				set
				{
					if (_EnableShowCategoryOrder != value)
					{
						_EnableShowCategoryOrder = value;
						PropertyHasChanged("EnableShowCategoryOrder");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown order number.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown order number.</value>
			public bool ShowOrderNumber
			{
				get	{ return _ShowOrderNumber; }
				set
				{
					if (_ShowOrderNumber != value)
					{
						_ShowOrderNumber = value;
						PropertyHasChanged("ShowOrderNumber");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown order number.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown order number.</value>
			public bool EnableShowOrderNumber
			{
				get	{ return _EnableShowOrderNumber; }
				set
				{
					if (_EnableShowOrderNumber != value)
					{
						_EnableShowOrderNumber = value;
						PropertyHasChanged("EnableShowOrderNumber");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown p o number.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown p o number.</value>
			public bool ShowPONumber
			{
				get	{ return _ShowPONumber; }
				set
				{
					if (_ShowPONumber != value)
					{
						_ShowPONumber = value;
						PropertyHasChanged("ShowPONumber");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown p o number.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown p o number.</value>
			public bool EnableShowPONumber
			{
				get	{ return _EnableShowPONumber; }
				set
				{
					if (_EnableShowPONumber != value)
					{
						_EnableShowPONumber = value;
						PropertyHasChanged("EnableShowPONumber");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer name.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer name.</value>
			public bool ShowCustomerName
			{
				get	{ return _ShowCustomerName; }
				set
				{
					if (_ShowCustomerName != value)
					{
						_ShowCustomerName = value;
						PropertyHasChanged("ShowCustomerName");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer name.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer name.</value>
			public bool EnableShowCustomerName
			{
				get	{ return _EnableShowCustomerName; }
				set
				{
					if (_EnableShowCustomerName != value)
					{
						_EnableShowCustomerName = value;
						PropertyHasChanged("EnableShowCustomerName");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown contact name.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown contact name.</value>
			public bool ShowContactName
			{
				get	{ return _ShowContactName; }
				set
				{
					if (_ShowContactName != value)
					{
						_ShowContactName = value;
						PropertyHasChanged("ShowContactName");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown contact name.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown contact name.</value>
			public bool EnableShowContactName
			{
				get	{ return _EnableShowContactName; }
				set
				{
					if (_EnableShowContactName != value)
					{
						_EnableShowContactName = value;
						PropertyHasChanged("EnableShowContactName");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown order date.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown order date.</value>
			public bool ShowOrderDate
			{
				get	{ return _ShowOrderDate; }
				set
				{
					if (_ShowOrderDate != value)
					{
						_ShowOrderDate = value;
						PropertyHasChanged("ShowOrderDate");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown order date.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown order date.</value>
			public bool EnableShowOrderDate
			{
				get	{ return _EnableShowOrderDate; }
				set
				{
					if (_EnableShowOrderDate != value)
					{
						_EnableShowOrderDate = value;
						PropertyHasChanged("EnableShowOrderDate");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown invoiced date.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown invoiced date.</value>
			public bool ShowInvoicedDate
			{
				get	{ return _ShowInvoicedDate; }
				set
				{
					if (_ShowInvoicedDate != value)
					{
						_ShowInvoicedDate = value;
						PropertyHasChanged("ShowInvoicedDate");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown invoiced date.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown invoiced date.</value>
			public bool EnableShowInvoicedDate
			{
				get	{ return _EnableShowInvoicedDate; }
				set
				{
					if (_EnableShowInvoicedDate != value)
					{
						_EnableShowInvoicedDate = value;
						PropertyHasChanged("EnableShowInvoicedDate");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown request ship date.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown request ship date.</value>
			public bool ShowRequestShipDate
			{
				get	{ return _ShowRequestShipDate; }
				set
				{
					if (_ShowRequestShipDate != value)
					{
						_ShowRequestShipDate = value;
						PropertyHasChanged("ShowRequestShipDate");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown request ship date.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown request ship date.</value>
			public bool EnableShowRequestShipDate
			{
				get	{ return _EnableShowRequestShipDate; }
				set
				{
					if (_EnableShowRequestShipDate != value)
					{
						_EnableShowRequestShipDate = value;
						PropertyHasChanged("EnableShowRequestShipDate");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown order status.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown order status.</value>
			public bool ShowOrderStatus
			{
				get	{ return _ShowOrderStatus; }
				set
				{
					if (_ShowOrderStatus != value)
					{
						_ShowOrderStatus = value;
						PropertyHasChanged("ShowOrderStatus");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown order status.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown order status.</value>
			public bool EnableShowOrderStatus
			{
				get	{ return _EnableShowOrderStatus; }
				set
				{
					if (_EnableShowOrderStatus != value)
					{
						_EnableShowOrderStatus = value;
						PropertyHasChanged("EnableShowOrderStatus");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown location.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown location.</value>
			public bool ShowLocation
			{
				get	{ return _ShowLocation; }
				set
				{
					if (_ShowLocation != value)
					{
						_ShowLocation = value;
						PropertyHasChanged("ShowLocation");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown location.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown location.</value>
			public bool EnableShowLocation
			{
				get	{ return _EnableShowLocation; }
				set
				{
					if (_EnableShowLocation != value)
					{
						_EnableShowLocation = value;
						PropertyHasChanged("EnableShowLocation");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown so custom1.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown so custom1.</value>
			public bool ShowSoCustom1
			{
				get	{ return _ShowSoCustom1; }
				set
				{
					if (_ShowSoCustom1 != value)
					{
						_ShowSoCustom1 = value;
						PropertyHasChanged("ShowSoCustom1");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown so custom1.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown so custom1.</value>
			public bool EnableShowSoCustom1
			{
				get	{ return _EnableShowSoCustom1; }
				set
				{
					if (_EnableShowSoCustom1 != value)
					{
						_EnableShowSoCustom1 = value;
						PropertyHasChanged("EnableShowSoCustom1");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown so custom2.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown so custom2.</value>
			public bool ShowSoCustom2
			{
				get	{ return _ShowSoCustom2; }
				set
				{
					if (_ShowSoCustom2 != value)
					{
						_ShowSoCustom2 = value;
						PropertyHasChanged("ShowSoCustom2");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown so custom2.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown so custom2.</value>
			public bool EnableShowSoCustom2
			{
				get	{ return _EnableShowSoCustom2; }
				set
				{
					if (_EnableShowSoCustom2 != value)
					{
						_EnableShowSoCustom2 = value;
						PropertyHasChanged("EnableShowSoCustom2");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown so custom3.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown so custom3.</value>
			public bool ShowSoCustom3
			{
				get	{ return _ShowSoCustom3; }
				set
				{
					if (_ShowSoCustom3 != value)
					{
						_ShowSoCustom3 = value;
						PropertyHasChanged("ShowSoCustom3");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown so custom3.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown so custom3.</value>
			public bool EnableShowSoCustom3
			{
				get	{ return _EnableShowSoCustom3; }
				set
				{
					if (_EnableShowSoCustom3 != value)
					{
						_EnableShowSoCustom3 = value;
						PropertyHasChanged("EnableShowSoCustom3");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom1.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom1.</value>
			public bool ShowProductCustom1
			{
				get	{ return _ShowProductCustom1; }
				set
				{
					if (_ShowProductCustom1 != value)
					{
						_ShowProductCustom1 = value;
						PropertyHasChanged("ShowProductCustom1");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom1.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom1.</value>
			public bool EnableShowProductCustom1
			{
				get	{ return _EnableShowProductCustom1; }
				set
				{
					if (_EnableShowProductCustom1 != value)
					{
						_EnableShowProductCustom1 = value;
						PropertyHasChanged("EnableShowProductCustom1");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom2.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom2.</value>
			public bool ShowProductCustom2
			{
				get	{ return _ShowProductCustom2; }
				set
				{
					if (_ShowProductCustom2 != value)
					{
						_ShowProductCustom2 = value;
						PropertyHasChanged("ShowProductCustom2");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom2.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom2.</value>
			public bool EnableShowProductCustom2
			{
				get	{ return _EnableShowProductCustom2; }
				set
				{
					if (_EnableShowProductCustom2 != value)
					{
						_EnableShowProductCustom2 = value;
						PropertyHasChanged("EnableShowProductCustom2");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom3.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom3.</value>
			public bool ShowProductCustom3
			{
				get	{ return _ShowProductCustom3; }
				set
				{
					if (_ShowProductCustom3 != value)
					{
						_ShowProductCustom3 = value;
						PropertyHasChanged("ShowProductCustom3");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom3.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom3.</value>
			public bool EnableShowProductCustom3
			{
				get	{ return _EnableShowProductCustom3; }
				set
				{
					if (_EnableShowProductCustom3 != value)
					{
						_EnableShowProductCustom3 = value;
						PropertyHasChanged("EnableShowProductCustom3");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom4.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom4.</value>
			public bool ShowProductCustom4
			{
				get	{ return _ShowProductCustom4; }
				set
				{
					if (_ShowProductCustom4 != value)
					{
						_ShowProductCustom4 = value;
						PropertyHasChanged("ShowProductCustom4");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom4.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom4.</value>
			public bool EnableShowProductCustom4
			{
				get	{ return _EnableShowProductCustom4; }
				set
				{
					if (_EnableShowProductCustom4 != value)
					{
						_EnableShowProductCustom4 = value;
						PropertyHasChanged("EnableShowProductCustom4");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom5.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom5.</value>
			public bool ShowProductCustom5
			{
				get	{ return _ShowProductCustom5; }
				set
				{
					if (_ShowProductCustom5 != value)
					{
						_ShowProductCustom5 = value;
						PropertyHasChanged("ShowProductCustom5");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom5.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom5.</value>
			public bool EnableShowProductCustom5
			{
				get	{ return _EnableShowProductCustom5; }
				set
				{
					if (_EnableShowProductCustom5 != value)
					{
						_EnableShowProductCustom5 = value;
						PropertyHasChanged("EnableShowProductCustom5");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom6.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom6.</value>
			public bool ShowProductCustom6
			{
				get	{ return _ShowProductCustom6; }
				set
				{
					if (_ShowProductCustom6 != value)
					{
						_ShowProductCustom6 = value;
						PropertyHasChanged("ShowProductCustom6");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom6.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom6.</value>
			public bool EnableShowProductCustom6
			{
				get	{ return _EnableShowProductCustom6; }
				set
				{
					if (_EnableShowProductCustom6 != value)
					{
						_EnableShowProductCustom6 = value;
						PropertyHasChanged("EnableShowProductCustom6");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom7.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom7.</value>
			public bool ShowProductCustom7
			{
				get	{ return _ShowProductCustom7; }
				set
				{
					if (_ShowProductCustom7 != value)
					{
						_ShowProductCustom7 = value;
						PropertyHasChanged("ShowProductCustom7");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom7.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom7.</value>
			public bool EnableShowProductCustom7
			{
				get	{ return _EnableShowProductCustom7; }
				set
				{
					if (_EnableShowProductCustom7 != value)
					{
						_EnableShowProductCustom7 = value;
						PropertyHasChanged("EnableShowProductCustom7");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom8.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom8.</value>
			public bool ShowProductCustom8
			{
				get	{ return _ShowProductCustom8; }
				set
				{
					if (_ShowProductCustom8 != value)
					{
						_ShowProductCustom8 = value;
						PropertyHasChanged("ShowProductCustom8");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom8.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom8.</value>
			public bool EnableShowProductCustom8
			{
				get	{ return _EnableShowProductCustom8; }
				set
				{
					if (_EnableShowProductCustom8 != value)
					{
						_EnableShowProductCustom8 = value;
						PropertyHasChanged("EnableShowProductCustom8");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom9.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom9.</value>
			public bool ShowProductCustom9
			{
				get	{ return _ShowProductCustom9; }
				set
				{
					if (_ShowProductCustom9 != value)
					{
						_ShowProductCustom9 = value;
						PropertyHasChanged("ShowProductCustom9");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom9.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom9.</value>
			public bool EnableShowProductCustom9
			{
				get	{ return _EnableShowProductCustom9; }
				set
				{
					if (_EnableShowProductCustom9 != value)
					{
						_EnableShowProductCustom9 = value;
						PropertyHasChanged("EnableShowProductCustom9");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown product custom10.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown product custom10.</value>
			public bool ShowProductCustom10
			{
				get	{ return _ShowProductCustom10; }
				set
				{
					if (_ShowProductCustom10 != value)
					{
						_ShowProductCustom10 = value;
						PropertyHasChanged("ShowProductCustom10");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown product custom10.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown product custom10.</value>
			public bool EnableShowProductCustom10
			{
				get	{ return _EnableShowProductCustom10; }
				set
				{
					if (_EnableShowProductCustom10 != value)
					{
						_EnableShowProductCustom10 = value;
						PropertyHasChanged("EnableShowProductCustom10");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom1.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom1.</value>
			public bool ShowCustomerCustom1
			{
				get	{ return _ShowCustomerCustom1; }
				set
				{
					if (_ShowCustomerCustom1 != value)
					{
						_ShowCustomerCustom1 = value;
						PropertyHasChanged("ShowCustomerCustom1");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom1.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom1.</value>
			public bool EnableShowCustomerCustom1
			{
				get	{ return _EnableShowCustomerCustom1; }
				set
				{
					if (_EnableShowCustomerCustom1 != value)
					{
						_EnableShowCustomerCustom1 = value;
						PropertyHasChanged("EnableShowCustomerCustom1");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom2.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom2.</value>
			public bool ShowCustomerCustom2
			{
				get	{ return _ShowCustomerCustom2; }
				set
				{
					if (_ShowCustomerCustom2 != value)
					{
						_ShowCustomerCustom2 = value;
						PropertyHasChanged("ShowCustomerCustom2");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom2.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom2.</value>
			public bool EnableShowCustomerCustom2
			{
				get	{ return _EnableShowCustomerCustom2; }
				set
				{
					if (_EnableShowCustomerCustom2 != value)
					{
						_EnableShowCustomerCustom2 = value;
						PropertyHasChanged("EnableShowCustomerCustom2");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom3.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom3.</value>
			public bool ShowCustomerCustom3
			{
				get	{ return _ShowCustomerCustom3; }
				set
				{
					if (_ShowCustomerCustom3 != value)
					{
						_ShowCustomerCustom3 = value;
						PropertyHasChanged("ShowCustomerCustom3");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom3.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom3.</value>
			public bool EnableShowCustomerCustom3
			{
				get	{ return _EnableShowCustomerCustom3; }
				set
				{
					if (_EnableShowCustomerCustom3 != value)
					{
						_EnableShowCustomerCustom3 = value;
						PropertyHasChanged("EnableShowCustomerCustom3");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom4.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom4.</value>
			public bool ShowCustomerCustom4
			{
				get	{ return _ShowCustomerCustom4; }
				set
				{
					if (_ShowCustomerCustom4 != value)
					{
						_ShowCustomerCustom4 = value;
						PropertyHasChanged("ShowCustomerCustom4");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom4.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom4.</value>
			public bool EnableShowCustomerCustom4
			{
				get	{ return _EnableShowCustomerCustom4; }
				set
				{
					if (_EnableShowCustomerCustom4 != value)
					{
						_EnableShowCustomerCustom4 = value;
						PropertyHasChanged("EnableShowCustomerCustom4");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom5.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom5.</value>
			public bool ShowCustomerCustom5
			{
				get	{ return _ShowCustomerCustom5; }
				set
				{
					if (_ShowCustomerCustom5 != value)
					{
						_ShowCustomerCustom5 = value;
						PropertyHasChanged("ShowCustomerCustom5");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom5.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom5.</value>
			public bool EnableShowCustomerCustom5
			{
				get	{ return _EnableShowCustomerCustom5; }
				set
				{
					if (_EnableShowCustomerCustom5 != value)
					{
						_EnableShowCustomerCustom5 = value;
						PropertyHasChanged("EnableShowCustomerCustom5");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom6.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom6.</value>
			public bool ShowCustomerCustom6
			{
				get	{ return _ShowCustomerCustom6; }
				set
				{
					if (_ShowCustomerCustom6 != value)
					{
						_ShowCustomerCustom6 = value;
						PropertyHasChanged("ShowCustomerCustom6");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom6.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom6.</value>
			public bool EnableShowCustomerCustom6
			{
				get	{ return _EnableShowCustomerCustom6; }
				set
				{
					if (_EnableShowCustomerCustom6 != value)
					{
						_EnableShowCustomerCustom6 = value;
						PropertyHasChanged("EnableShowCustomerCustom6");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom7.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom7.</value>
			public bool ShowCustomerCustom7
			{
				get	{ return _ShowCustomerCustom7; }
				set
				{
					if (_ShowCustomerCustom7 != value)
					{
						_ShowCustomerCustom7 = value;
						PropertyHasChanged("ShowCustomerCustom7");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom7.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom7.</value>
			public bool EnableShowCustomerCustom7
			{
				get	{ return _EnableShowCustomerCustom7; }
				set
				{
					if (_EnableShowCustomerCustom7 != value)
					{
						_EnableShowCustomerCustom7 = value;
						PropertyHasChanged("EnableShowCustomerCustom7");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom8.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom8.</value>
			public bool ShowCustomerCustom8
			{
				get	{ return _ShowCustomerCustom8; }
				set
				{
					if (_ShowCustomerCustom8 != value)
					{
						_ShowCustomerCustom8 = value;
						PropertyHasChanged("ShowCustomerCustom8");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom8.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom8.</value>
			public bool EnableShowCustomerCustom8
			{
				get	{ return _EnableShowCustomerCustom8; }
				set
				{
					if (_EnableShowCustomerCustom8 != value)
					{
						_EnableShowCustomerCustom8 = value;
						PropertyHasChanged("EnableShowCustomerCustom8");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom9.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom9.</value>
			public bool ShowCustomerCustom9
			{
				get	{ return _ShowCustomerCustom9; }
				set
				{
					if (_ShowCustomerCustom9 != value)
					{
						_ShowCustomerCustom9 = value;
						PropertyHasChanged("ShowCustomerCustom9");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom9.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom9.</value>
			public bool EnableShowCustomerCustom9
			{
				get	{ return _EnableShowCustomerCustom9; }
				set
				{
					if (_EnableShowCustomerCustom9 != value)
					{
						_EnableShowCustomerCustom9 = value;
						PropertyHasChanged("EnableShowCustomerCustom9");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown customer custom10.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown customer custom10.</value>
			public bool ShowCustomerCustom10
			{
				get	{ return _ShowCustomerCustom10; }
				set
				{
					if (_ShowCustomerCustom10 != value)
					{
						_ShowCustomerCustom10 = value;
						PropertyHasChanged("ShowCustomerCustom10");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown customer custom10.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown customer custom10.</value>
			public bool EnableShowCustomerCustom10
			{
				get	{ return _EnableShowCustomerCustom10; }
				set
				{
					if (_EnableShowCustomerCustom10 != value)
					{
						_EnableShowCustomerCustom10 = value;
						PropertyHasChanged("EnableShowCustomerCustom10");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown sales quantity.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown sales quantity.</value>
			public bool ShowSalesQuantity
			{
				get	{ return _ShowSalesQuantity; }
				set
				{
					if (_ShowSalesQuantity != value)
					{
						_ShowSalesQuantity = value;
						PropertyHasChanged("ShowSalesQuantity");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown sales quantity.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown sales quantity.</value>
			public bool EnableShowSalesQuantity
			{
				get	{ return _EnableShowSalesQuantity; }
				set
				{
					if (_EnableShowSalesQuantity != value)
					{
						_EnableShowSalesQuantity = value;
						PropertyHasChanged("EnableShowSalesQuantity");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown c u h subtotal.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown c u h subtotal.</value>
			public bool ShowCuHSubtotal
			{
				get	{ return _ShowCuHSubtotal; }
				set
				{
					if (_ShowCuHSubtotal != value)
					{
						_ShowCuHSubtotal = value;
						PropertyHasChanged("ShowCuHSubtotal");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown c u h subtotal.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown c u h subtotal.</value>
			public bool EnableShowCuHSubtotal
			{
				get	{ return _EnableShowCuHSubtotal; }
				set
				{
					if (_EnableShowCuHSubtotal != value)
					{
						_EnableShowCuHSubtotal = value;
						PropertyHasChanged("EnableShowCuHSubtotal");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown c u f subtotal.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown c u f subtotal.</value>
			public bool ShowCuFSubtotal
			{
				get	{ return _ShowCuFSubtotal; }
				set
				{
					if (_ShowCuFSubtotal != value)
					{
						_ShowCuFSubtotal = value;
						PropertyHasChanged("ShowCuFSubtotal");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown c u f subtotal.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown c u f subtotal.</value>
			public bool EnableShowCuFSubtotal
			{
				get	{ return _EnableShowCuFSubtotal; }
				set
				{
					if (_EnableShowCuFSubtotal != value)
					{
						_EnableShowCuFSubtotal = value;
						PropertyHasChanged("EnableShowCuFSubtotal");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown c u h sales cost.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown c u h sales cost.</value>
			public bool ShowCuHSalesCost
			{
				get	{ return _ShowCuHSalesCost; }
				set
				{
					if (_ShowCuHSalesCost != value)
					{
						_ShowCuHSalesCost = value;
						PropertyHasChanged("ShowCuHSalesCost");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown c u h sales cost.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown c u h sales cost.</value>
			public bool EnableShowCuHSalesCost
			{
				get	{ return _EnableShowCuHSalesCost; }
				set
				{
					if (_EnableShowCuHSalesCost != value)
					{
						_EnableShowCuHSalesCost = value;
						PropertyHasChanged("EnableShowCuHSalesCost");
					}
				}
			}

			/// <summary>
			/// Gets or sets the Shown c u h profit.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the Shown c u h profit.</value>
			public bool ShowCuHProfit
			{
				get	{ return _ShowCuHProfit; }
				set
				{
					if (_ShowCuHProfit != value)
					{
						_ShowCuHProfit = value;
						PropertyHasChanged("ShowCuHProfit");
					}
				}
			}

			/// <summary>
			/// Gets or sets the enable shown c u h profit.
			/// </summary>
			/// <value>A <see cref="bool"/> value containing the enable shown c u h profit.</value>
			public bool EnableShowCuHProfit
			{
				get	{ return _EnableShowCuHProfit; }
				set
				{
					if (_EnableShowCuHProfit != value)
					{
						_EnableShowCuHProfit = value;
						PropertyHasChanged("EnableShowCuHProfit");
					}
				}
			}

			/// <summary>
			/// Sets the shown columns from a list of selected column numbers.
			/// </summary>
			/// <param name="selectedColumns">The numbers of the columns to show.</param>
			public void UpdateShownColumns(List<int> selectedColumns)
			{
				// The column numbers 1 to 39 here must match those used in GetShownColumns.
				// Changing one side alone makes a round trip switch on the wrong columns. An empty
				// list hides every column. Duplicates have no extra effect, and numbers outside 1
				// to 39 are ignored. A null list throws.
				ShowItemNameDescription = selectedColumns.Contains(1);
				ShowCategoryOrder = selectedColumns.Contains(2);
				ShowOrderNumber = selectedColumns.Contains(3);
				ShowPONumber = selectedColumns.Contains(4);
				ShowCustomerName = selectedColumns.Contains(5);
				ShowContactName = selectedColumns.Contains(6);
				ShowOrderDate = selectedColumns.Contains(7);
				ShowInvoicedDate = selectedColumns.Contains(8);
				ShowRequestShipDate = selectedColumns.Contains(9);
				ShowOrderStatus = selectedColumns.Contains(10);
				ShowLocation = selectedColumns.Contains(11);
				ShowSoCustom1 = selectedColumns.Contains(12);
				ShowSoCustom2 = selectedColumns.Contains(13);
				ShowSoCustom3 = selectedColumns.Contains(14);
				ShowProductCustom1 = selectedColumns.Contains(15);
				ShowProductCustom2 = selectedColumns.Contains(16);
				ShowProductCustom3 = selectedColumns.Contains(17);
				ShowProductCustom4 = selectedColumns.Contains(18);
				ShowProductCustom5 = selectedColumns.Contains(19);
				ShowProductCustom6 = selectedColumns.Contains(20);
				ShowProductCustom7 = selectedColumns.Contains(21);
				ShowProductCustom8 = selectedColumns.Contains(22);
				ShowProductCustom9 = selectedColumns.Contains(23);
				ShowProductCustom10 = selectedColumns.Contains(24);
				ShowCustomerCustom1 = selectedColumns.Contains(25);
				ShowCustomerCustom2 = selectedColumns.Contains(26);
				ShowCustomerCustom3 = selectedColumns.Contains(27);
				ShowCustomerCustom4 = selectedColumns.Contains(28);
				ShowCustomerCustom5 = selectedColumns.Contains(29);
				ShowCustomerCustom6 = selectedColumns.Contains(30);
				ShowCustomerCustom7 = selectedColumns.Contains(31);
				ShowCustomerCustom8 = selectedColumns.Contains(32);
				ShowCustomerCustom9 = selectedColumns.Contains(33);
				ShowCustomerCustom10 = selectedColumns.Contains(34);
				ShowSalesQuantity = selectedColumns.Contains(35);
				ShowCuHSubtotal = selectedColumns.Contains(36);
				ShowCuFSubtotal = selectedColumns.Contains(37);
				ShowCuHSalesCost = selectedColumns.Contains(38);
				ShowCuHProfit = selectedColumns.Contains(39);
			}

			/// <summary>
			/// Gets the numbers of the columns that are shown.
			/// </summary>
			/// <returns>List of shown column numbers</returns>
			public List<int> GetShownColumns()
			{
				// The list is built in ascending column number order, and uses the same numbering
				// as UpdateShownColumns. For example, the static defaults give 1, 3, 5, 7, 10, 35,
				// 36.
				List<int> shownColumns = new List<int>();
				if (ShowItemNameDescription)
					shownColumns.Add(1);
				if (ShowCategoryOrder)
					shownColumns.Add(2);
				if (ShowOrderNumber)
					shownColumns.Add(3);
				if (ShowPONumber)
					shownColumns.Add(4);
				if (ShowCustomerName)
					shownColumns.Add(5);
				if (ShowContactName)
					shownColumns.Add(6);
				if (ShowOrderDate)
					shownColumns.Add(7);
				if (ShowInvoicedDate)
					shownColumns.Add(8);
				if (ShowRequestShipDate)
					shownColumns.Add(9);
				if (ShowOrderStatus)
					shownColumns.Add(10);
				if (ShowLocation)
					shownColumns.Add(11);
				if (ShowSoCustom1)
					shownColumns.Add(12);
				if (ShowSoCustom2)
					shownColumns.Add(13);
				if (ShowSoCustom3)
					shownColumns.Add(14);
				if (ShowProductCustom1)
					shownColumns.Add(15);
				if (ShowProductCustom2)
					shownColumns.Add(16);
				if (ShowProductCustom3)
					shownColumns.Add(17);
				if (ShowProductCustom4)
					shownColumns.Add(18);
				if (ShowProductCustom5)
					shownColumns.Add(19);
				if (ShowProductCustom6)
					shownColumns.Add(20);
				if (ShowProductCustom7)
					shownColumns.Add(21);
				if (ShowProductCustom8)
					shownColumns.Add(22);
				if (ShowProductCustom9)
					shownColumns.Add(23);
				if (ShowProductCustom10)
					shownColumns.Add(24);
				if (ShowCustomerCustom1)
					shownColumns.Add(25);
				if (ShowCustomerCustom2)
					shownColumns.Add(26);
				if (ShowCustomerCustom3)
					shownColumns.Add(27);
				if (ShowCustomerCustom4)
					shownColumns.Add(28);
				if (ShowCustomerCustom5)
					shownColumns.Add(29);
				if (ShowCustomerCustom6)
					shownColumns.Add(30);
				if (ShowCustomerCustom7)
					shownColumns.Add(31);
				if (ShowCustomerCustom8)
					shownColumns.Add(32);
				if (ShowCustomerCustom9)
					shownColumns.Add(33);
				if (ShowCustomerCustom10)
					shownColumns.Add(34);
				if (ShowSalesQuantity)
					shownColumns.Add(35);
				if (ShowCuHSubtotal)
					shownColumns.Add(36);
				if (ShowCuFSubtotal)
					shownColumns.Add(37);
				if (ShowCuHSalesCost)
					shownColumns.Add(38);
				if (ShowCuHProfit)
					shownColumns.Add(39);
				return shownColumns;
			}
			
		#endregion		
		#endregion
		
		#region Report Parameter Related Getter Setter

			/// <summary>
			/// get list of filters as string list, for form to access
			/// </summary>
			/// <returns>List</returns>
			public virtual List<string> GetFilterByOptions()
			{
				// These strings must match the filter property names exactly, because they are the
				// names the form works with. The order is the order shown.
				List<string> allOptions = new List<string>() { "FilterByOrderStatus", "FilterByInvoiceDate", "FilterByOrderDate",
"FilterByRequestedShipDate", "FilterBySoCustomerId", "FilterBySoCustom1"
, "FilterBySoCustom2", "FilterBySoCustom3", "FilterBySoLocationId"
, "FilterByCategoryId", "FilterByProdId", "FilterByProductCustom1"
, "FilterByProductCustom2", "FilterByProductCustom3", "FilterByProductCustom4"
, "FilterByProductCustom5", "FilterByProductCustom6", "FilterByProductCustom7"
, "FilterByProductCustom8", "FilterByProductCustom9", "FilterByProductCustom10"
, "FilterByCustomerCustom1", "FilterByCustomerCustom2", "FilterByCustomerCustom3"
, "FilterByCustomerCustom4", "FilterByCustomerCustom5", "FilterByCustomerCustom6"
, "FilterByCustomerCustom7", "FilterByCustomerCustom8", "FilterByCustomerCustom9"
, "FilterByCustomerCustom10" };
				return allOptions;
			}

			/// <summary>
			/// get list of default filters as string list, for form to access
			/// </summary>
			/// <returns>List</returns>
			public virtual List<string> GetDefaultFilterByOptions()
			{
				// No filter is preselected for this report.
				List<string> defaultVals = new List<string>() {  };
				return defaultVals;
			}

		#endregion


		#region Report Setting Saving Loading

			/// <summary>
			/// update the saved report object
			/// </summary>
			/// <param name="s">Report Setting object</param>
			public virtual void UpdateReportSettings(SavedReportSettings s)
			{
				// The report title is stored as the record name and the description as the record
				// description. Both are read back into the same fields by
				// UpdateMetadataFromSavedReportSettings.
				s.Name = this.ReportTitle;
				s.Description = this.ReportDescription;
				s.IsManualDescription = this.IsManualDescription;
				// Each save stamps the record with the running software version.
				s.SoftwareVersion = InFlowConstants.SoftwareVersion;
				// This type string must match the check in UpdateFromSavedReportSettings, or
				// records saved here can no longer be loaded.
				s.ReportType = "ProductCustomerReport";
				s.IsAutoSave = this.IsAutoSave;
				s.IsLandscape = this.IsLandscape;
				s.ShowFullOptions = this.ShowFullOptions;
				// Filters and columns live only in this XML payload. The other fields above go to
				// separate record columns.
				s.Data = this.ToXml();
			}

			/// <summary>
			/// update the current report from stred report object
			/// </summary>
			/// <param name="s">Report Setting object</param>
			public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
			{
				// The type check runs before any field is touched, so a record of another report
				// type leaves this object unchanged.
				if (s.ReportType != "ProductCustomerReport")
					throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");

				this.UpdateMetadataFromSavedReportSettings(s);
				// Metadata is applied first and the XML payload second. The payload also carries
				// ReportTitle, ReportDescription and IsManualDescription, so whatever it applies
				// is the final value for those three.
				SavedReportSettingsDeserializer.FromXml(this, s.Data);
			}

			/// <summary>
			/// update params metadata
			/// </summary>
			/// <param name="s">Report Setting object</param>
			protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
			{
				// Fields are written directly rather than through the properties. This keeps
				// loading from raising change notifications and from marking the object as
				// changed. It also stops the ReportDescription setter from turning the manual flag
				// back on, which would override the stored value.
				this._ReportTitle = s.Name;
				this._ReportDescription = s.Description;
				this._IsManualDescription = s.IsManualDescription;
				this._LastModUserId = s.LastModUserId;
				this._LastModDttm = s.LastModDttm;
				this._SavedReportSettingsId = s.SavedReportSettingsId;
				this._IsAutoSave = s.IsAutoSave;
				this._IsLandscape = s.IsLandscape;
				this._ShowFullOptions = s.ShowFullOptions;
			}
			
			/// <summary>
			/// get report setting object
			/// </summary>
			/// <returns>Report Setting object</returns>
			public virtual SavedReportSettings GetReportSettings()
			{
				// Always creates a new record. Its id stays unset until the record is saved.
				SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
				UpdateReportSettings(s);
				return s;
			}

			/// <summary>
			/// Serializes filters, grouping, sorting, shown columns and shown search criteria into
			/// one XML string, which is stored in SavedReportSettings.Data. Enable flags,
			/// IsAutoSave, IsLandscape and ShowFullOptions are not written here; the last three
			/// travel as record metadata instead.
			/// </summary>
			public virtual string ToXml()
			{
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
				{
					System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
					xw.WriteStartDocument();
					xw.WriteStartElement("SavedReportSettings");
						// Each name string becomes the key stored in saved records. Renaming one
						// changes the key that existing records are matched against.
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByRequestedShipDate, "FilterByRequestedShipDate", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom1, "FilterBySoCustom1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom2, "FilterBySoCustom2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom3, "FilterBySoCustom3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoLocationId, "FilterBySoLocationId", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom1, "FilterByCustomerCustom1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom2, "FilterByCustomerCustom2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom3, "FilterByCustomerCustom3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom4, "FilterByCustomerCustom4", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom5, "FilterByCustomerCustom5", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom6, "FilterByCustomerCustom6", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom7, "FilterByCustomerCustom7", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom8, "FilterByCustomerCustom8", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom9, "FilterByCustomerCustom9", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom10, "FilterByCustomerCustom10", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowContactName, "ShowContactName", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderDate, "ShowOrderDate", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowInvoicedDate, "ShowInvoicedDate", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowRequestShipDate, "ShowRequestShipDate", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderStatus, "ShowOrderStatus", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom1, "ShowSoCustom1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom2, "ShowSoCustom2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom3, "ShowSoCustom3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom1, "ShowCustomerCustom1", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom2, "ShowCustomerCustom2", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom3, "ShowCustomerCustom3", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom4, "ShowCustomerCustom4", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom5, "ShowCustomerCustom5", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom6, "ShowCustomerCustom6", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom7, "ShowCustomerCustom7", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom8, "ShowCustomerCustom8", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom9, "ShowCustomerCustom9", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom10, "ShowCustomerCustom10", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowSalesQuantity, "ShowSalesQuantity", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSubtotal, "ShowCuHSubtotal", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFSubtotal, "ShowCuFSubtotal", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSalesCost, "ShowCuHSalesCost", xw);
						SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHProfit, "ShowCuHProfit", xw);
						// ShownSearchCriteria is written last. It is the only form-layout list
						// kept in the payload.
						SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xw);
					xw.WriteEndElement();
					xw.WriteEndDocument();
					xw.Flush();
					// The stream must be rewound after flushing, or ReadToEnd starts at the end
					// and returns an empty string.
					ms.Position = 0;
					// XmlTextWriter with Encoding.UTF8 writes a byte order mark. A StreamReader
					// detects and drops it, so the returned string starts at the XML declaration.
					using (System.IO.StreamReader sr = new System.IO.StreamReader(ms, System.Text.Encoding.UTF8)) {
						return sr.ReadToEnd();
					}
				}
			}
		#endregion		
	
		#region Auto Save Property

			protected virtual void AddPropertyChangedHandler()
			{
				System.ComponentModel.PropertyChangedEventHandler handler
					= DoGetPropertyChangedEventHandler();
				// With the default null handler nothing is attached. A subclass that returns a
				// handler gets it attached on construction and after every deserialization.
				if (handler != null)
					this.PropertyChanged += handler;
			}

			/// <summary>
			/// Subclasses return the handler to attach for auto save. Null means none.
			/// </summary>
			protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
			{
				return null;
			}

			/// <summary>
			/// Called on deserialization.
			/// </summary>
			/// <param name="context">Serialization context details.</param>
			protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
			{
				// Handlers attached to PropertyChanged do not survive serialization, and Clone
				// also goes through serialization. The handler is re-attached here, otherwise
				// clones and copies returned from the data portal would lose it.
				AddPropertyChangedHandler();
			}

		#endregion
		
		#region Authorization Rules
		
		/// <summary>
		/// Creates the authorization rules
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}
		
		/// <summary>
		/// Determines if user is allowed to create a new instance of this type of object.
		/// </summary>
		/// <returns>true if user is allowed to add, otherwise false.</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}
		
		/// <summary>
		/// Determines if use is allowed to retrieve an existing instance of this type of object.
		/// </summary>
		/// <returns>true if user is allowed to get, otherwise false.</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}
		
		/// <summary>
		/// Determines if user can delete instances of this type.
		/// </summary>
		/// <returns>true if is allowed to delete, otherwise false.</returns>
		public virtual bool CanDeleteObject()
		{
			return true;
		}
		
		/// <summary>
		/// Determines if user can edit instances of this type.
		/// </summary>
		/// <returns>true if is allowed to edit, otherwise false.</returns>
		public virtual bool CanEditObject()
		{
			return true;
		}
		#endregion

		#region Validation Rules
		
		/// <summary>
		/// Adds the business rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}
		
		#endregion
		
		#region Factory Methods
		
		/// <summary>
		/// Gets the broken rules and their messages as a list of user-friendly messages
		/// </summary>
		/// <returns>List of user-friendly broken rule messages</returns>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> result = new List<Csla.Validation.BrokenRule>();
			// Returns a copy, so callers can change the list without touching the object's broken
			// rules collection.
			result.AddRange(this.BrokenRulesCollection);
			return result;
		}
		#endregion

		#region Report Integration

			protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
			{
				// The shared parser turns SqlExceptions into the exceptions thrown by the data
				// portal methods below.
				return SqlErrorParser.PublicInstance;
			}

			/// <summary>
			/// Simple Criteria object used to only transmit a key (primary key) value that is necessary for lookup.
			/// This can also be used to transmit extra parameters and to perform simple filtering.
			/// </summary>
			[Serializable]
			protected class Criteria : Csla.CriteriaBase
			{
				
				#region Properties
				
				protected int _id;
				/// <summary>
				/// Returns <see cref="_id"/> data portal parameter value.
				/// </summary>
				public int Id
				{
					get
					{
						return _id;
					}
				}
				
				protected SavedReportSettings _savedReport;

				/// <summary>
				/// Returns <see cref="_savedReport"/> data portal parameter value.
				/// </summary>
				public SavedReportSettings SavedReport
				{
					get
					{
						return _savedReport;
					}
				}
				#endregion
				
				#region Constructor
				
				/// <summary>
				/// Create a new object with the specified key value.
				/// </summary>
				/// <param name="id">ID parameter key value</param>
				public Criteria(int id)
					: base(typeof(ReportProductCustomerReportParam))
				{
					// Only the id is set and SavedReport stays null, which makes fetch load the
					// record from the database.
					_id = id;
				}

				/// <summary>
				/// Only the record is set and Id stays 0. The fetch body therefore uses the record
				/// and never looks up id 0.
				/// </summary>
				public Criteria(SavedReportSettings s)
					: base(typeof(ReportProductCustomerReportParam))
				{
					_savedReport = s;
				}
				
				#endregion
			}
			
			[RunLocal()]
			protected override void DataPortal_Create()
			{
				// Defaults from SetStaticDefaultValues are already in place from the constructor.
				// DoSetDefaultValues can override them before rules are checked.
				DoSetDefaultValues();
				ValidationRules.CheckRules();
			}
			/// <summary>
			/// Set defaults values here.
			/// Instance defaults and ones from database both available.
			/// </summary>
			public virtual void DoSetDefaultValues()
			{
				// can be overridden to allow code defined default values
			}
			
			protected virtual void DataPortal_Fetch(Criteria criteria)
			{
				try
				{
					DataPortal_FetchBody(criteria);
				}
				catch (Exception e)
				{
					// Exceptions already in the server form pass through unchanged. SQL errors are
					// translated by the parser, and anything else is wrapped with its original as
					// inner exception.
					if (e is Renrenex.Rapid.Base.ServerReturnedException)
						throw;
					if (e is System.Data.SqlClient.SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
					throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
				}
				// Rules are checked only after a successful load. On failure the exception leaves
				// before this line.
				ValidationRules.CheckRules();
			}

			protected virtual void DataPortal_FetchBody(Criteria criteria)
			{
				// A record passed in the criteria is used as is, without a database read. Only
				// when none is passed is the record loaded by Id.
				SavedReportSettings s = criteria.SavedReport;
				if (s == null)
					s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
				this.UpdateFromSavedReportSettings(s);
			}
			
			[Transactional(TransactionalTypes.TransactionScope)]
			protected override void DataPortal_Insert()
			{
				try
				{
					DataPortal_InsertBody();
				}
				catch (Exception e)
				{
					if (e is Renrenex.Rapid.Base.ServerReturnedException)
						throw;
					if (e is System.Data.SqlClient.SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
					throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
				}
			}
			
			protected virtual void DataPortal_InsertBody()
			{
				// A new settings record is built from the current state, saved, and its stored
				// metadata copied back. This gives this object the new SavedReportSettingsId and
				// modification stamps.
				SavedReportSettings savedReportObj = this.GetReportSettings();
				savedReportObj = savedReportObj.Save();
				this.UpdateMetadataFromSavedReportSettings(savedReportObj);
			}
			
			[Transactional(TransactionalTypes.TransactionScope)]
			protected override void DataPortal_Update()
			{
				try
				{
					DataPortal_UpdateBody();
				}
				catch (Exception e)
				{
					// Unlike fetch, insert and delete, a DataPortalException also passes through
					// unwrapped here. That is what a failing nested savedReportObj.Save surfaces
					// as.
					if (e is Renrenex.Rapid.Base.ServerReturnedException || e is Csla.DataPortalException)
						throw;
					if (e is System.Data.SqlClient.SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
					throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
				}
			}
			
			protected virtual void DataPortal_UpdateBody()
			{
				using (ConnectionManager cn = ConnectionManager.GetManager())
				{
					// The existing record is reloaded by id and overwritten with the current
					// state. This needs a non-zero id from a previous insert or fetch.
					SavedReportSettings savedReportObj = SavedReportSettings.GetSavedReportSettings(this._SavedReportSettingsId);
					this.UpdateReportSettings(savedReportObj);
					savedReportObj.Save();
					// The metadata is copied back so this object carries the stamps from the
					// record that was just saved.
					this.UpdateMetadataFromSavedReportSettings(savedReportObj);
				}
			}
			
			[Transactional(TransactionalTypes.TransactionScope)]
			protected override void DataPortal_DeleteSelf()
			{
				// Deletes by the stored settings id, sharing the same path as delete by criteria.
				DataPortal_Delete(new Criteria(this._SavedReportSettingsId));
			}
			
			[Transactional(TransactionalTypes.TransactionScope)]
			protected virtual void DataPortal_Delete(Criteria criteria)
			{
				try
				{
					DataPortal_DeleteBody(criteria);
				}
				catch (Exception e)
				{
					if (e is Renrenex.Rapid.Base.ServerReturnedException)
						throw;
					if (e is System.Data.SqlClient.SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
					throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
				}
			}
			
			protected virtual void DataPortal_DeleteBody(Criteria criteria)
			{
				// Only the saved settings record is removed; this object has no other persisted
				// data.
				GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
			}
			
		#endregion
		
		#region Implementation of IRenrenexBusinessBase

		/// <summary>
		/// The id is 0 until the object has been inserted or fetched, so all new instances share
		/// that id value.
		/// </summary>
		protected override object GetIdValue() {
			return _SavedReportSettingsId;
		}

		#endregion
	}
}
