using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Data;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;


namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Generated base class for ReportSalesOrderProfit (at Renrenex.Rapid.Base.RenrenexBusinessBase&lt;ReportSalesOrderProfit&gt;)
    /// </summary>
    [Serializable]
    public class GenReportSalesOrderProfit: RenrenexBusinessBase<ReportSalesOrderProfit>, IRenrenexBusinessBase
    {

		#region Class-Wide Methods, Constructors and Finalizers

        							
        /// <summary>
        /// Every instance gets its own negative id first, because GetIdValue returns it and the
        /// base class identifies the object by it. The object is then marked as a child, so it is
        /// saved through its parent and not on its own.
        /// </summary>
        protected GenReportSalesOrderProfit()
        {
            // Prevent direct creation
            SetNewId();
						this.MarkAsChild();
            // Defaults are set before the rules are checked, so the first check sees the default
            // values and not empty fields.
            SetStaticDefaultValues();
						this.ValidationRules.CheckRules();

        }

		/// <summary>
		/// The order here matters. Defaults are set before Fetch, so loaded columns overwrite them
		/// and not the other way round. Rules are checked last, after Fetch has already run its own
		/// check, so the final broken-rule state reflects the loaded row.
		/// </summary>
		protected GenReportSalesOrderProfit( NullableDataReader dr )
        {
            SetNewId();
						this.MarkAsChild();
            SetStaticDefaultValues();
						Fetch( dr );
						this.ValidationRules.CheckRules();
        }

		[NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportSalesOrderProfit));
        
        # region Variable Fields
		protected string _OrderNumber = String.Empty;
	protected string _PONumber = String.Empty;
	protected Int32? _OrderStatus;
	protected string _Location = String.Empty;
	protected string _PaymentMethod = String.Empty;
	protected string _PaymentTerms = String.Empty;
	protected SmartDate? _OrderDate;
	protected SmartDate? _InvoicedDate;
	protected string _CustomerName = String.Empty;
	protected string _BillingAddress1 = String.Empty;
	protected string _BillingAddress2 = String.Empty;
	protected string _BillingCity = String.Empty;
	protected string _BillingState = String.Empty;
	protected string _BillingCountry = String.Empty;
	protected string _BillingPostalCode = String.Empty;
	protected string _BillingAddressRemarks = String.Empty;
	protected Int32? _BillingAddressType;
	protected string _ShippingAddress1 = String.Empty;
	protected string _ShippingAddress2 = String.Empty;
	protected string _ShippingCity = String.Empty;
	protected string _ShippingState = String.Empty;
	protected string _ShippingCountry = String.Empty;
	protected string _ShippingPostalCode = String.Empty;
	protected string _ShippingAddressRemarks = String.Empty;
	protected Int32? _ShippingAddressType;
	protected Decimal? _CuHCost;
	protected Decimal? _CuHSubtotal;
	protected Decimal? _CuHProfit;
	protected Decimal? _CuHExtra;
	protected string _SoCustom1 = String.Empty;
	protected string _SoCustom2 = String.Empty;
	protected string _SoCustom3 = String.Empty;
	
        # endregion
                
		# region Custom Variable Fields Extension Hooks

				
		# endregion
        /// <summary>
        /// This counter is shared by all instances and counts down from -1. The first object gets
        /// -1 and the second gets -2. Negative values cannot clash with positive database keys.
        /// </summary>
        private static int _lastId = -1;
		private static Object _lastLockObject = new Object();
		private int _myId;
		/// <summary>
		/// Takes the current counter value under the shared lock and moves the counter down by one.
		/// The lock stops two threads from getting the same value.
		/// </summary>
		private int SetNewId()
		{
			int rtnValue;
			using (TimedLock.Lock(_lastLockObject))
			{
				rtnValue = _lastId--;
				// When the counter reaches int.MinValue, it is set back to -1 instead of moving
				// below the range of int.
				if(rtnValue == int.MinValue)
				{
					rtnValue = -1;
					_lastId = -1;
				}
				_myId = rtnValue;
			}
			return _myId;
		}
		
		
		
		
	

		# endregion

				
		# region Default Value Setting Functions

		/// <summary>
		/// Returns null unless a subclass overrides it. Null means no foreign currency default is
		/// supplied.
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return null;
		}
		
		# endregion

        # region Properties and Methods
		
        # region Property OrderNumber

        /// <summary>
		/// Gets and sets the OrderNumber value. (at Generated Bases level)
		/// </summary>
        public virtual string OrderNumber
        {
            get
            {
                return _OrderNumber;
            }
			set
			{
								_OrderNumber = value;
			}
        }
		
		# endregion
		
		# region Property PONumber

        /// <summary>
		/// Gets and sets the PONumber value. (at Generated Bases level)
		/// </summary>
        public virtual string PONumber
        {
            get
            {
                return _PONumber;
            }
			set
			{
								_PONumber = value;
			}
        }
		
		# endregion
		
		# region Property OrderStatus

        /// <summary>
		/// Gets and sets the OrderStatus value. (at Generated Bases level)
		/// </summary>
        protected virtual int? OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
			set
			{
								_OrderStatus = value;
			}
        }
		
		# endregion
		
		# region Property Location

        /// <summary>
		/// Gets and sets the Location value. (at Generated Bases level)
		/// </summary>
        public virtual string Location
        {
            get
            {
                return _Location;
            }
			set
			{
								_Location = value;
			}
        }
		
		# endregion
		
		# region Property PaymentMethod

        /// <summary>
		/// Gets and sets the PaymentMethod value. (at Generated Bases level)
		/// </summary>
        public virtual string PaymentMethod
        {
            get
            {
                return _PaymentMethod;
            }
			set
			{
								_PaymentMethod = value;
			}
        }
		
		# endregion
		
		# region Property PaymentTerms

        /// <summary>
		/// Gets and sets the PaymentTerms value. (at Generated Bases level)
		/// </summary>
        public virtual string PaymentTerms
        {
            get
            {
                return _PaymentTerms;
            }
			set
			{
								_PaymentTerms = value;
			}
        }
		
		# endregion
		
		# region Property OrderDate

        /// <summary>
		/// Gets and sets the OrderDate value. (at Generated Bases level)
		/// </summary>
        protected virtual SmartDate? OrderDate
        {
            get
            {
                return _OrderDate;
            }
			set
			{
								_OrderDate = value;
			}
        }
		
		/// <summary>
		/// Read-only display text for the order date. Formatting is left to
		/// StringUtil.GetFormattedDate, which receives the nullable value as it is.
		/// </summary>
		public virtual string StrOrderDate
    	{
      		get
      		{
      			return StringUtil.GetFormattedDate(_OrderDate);
      		}
    	}
    	
		# endregion
		
		# region Property InvoicedDate

        /// <summary>
		/// Gets and sets the InvoicedDate value. (at Generated Bases level)
		/// </summary>
        protected virtual SmartDate? InvoicedDate
        {
            get
            {
                return _InvoicedDate;
            }
			set
			{
								_InvoicedDate = value;
			}
        }
		
		/// <summary>
		/// Read-only display text for the invoiced date, formatted the same way as StrOrderDate.
		/// </summary>
		public virtual string StrInvoicedDate
    	{
      		get
      		{
      			return StringUtil.GetFormattedDate(_InvoicedDate);
      		}
    	}
    	
		# endregion
		
		# region Property CustomerName

        /// <summary>
		/// Gets and sets the CustomerName value. (at Generated Bases level)
		/// </summary>
        public virtual string CustomerName
        {
            get
            {
                return _CustomerName;
            }
			set
			{
								_CustomerName = value;
			}
        }
		
		# endregion
		
		# region Property BillingAddress1

        /// <summary>
		/// Gets and sets the BillingAddress1 value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingAddress1
        {
            get
            {
                return _BillingAddress1;
            }
			set
			{
								_BillingAddress1 = value;
			}
        }
		
		# endregion
		
		# region Property BillingAddress2

        /// <summary>
		/// Gets and sets the BillingAddress2 value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingAddress2
        {
            get
            {
                return _BillingAddress2;
            }
			set
			{
								_BillingAddress2 = value;
			}
        }
		
		# endregion
		
		# region Property BillingCity

        /// <summary>
		/// Gets and sets the BillingCity value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingCity
        {
            get
            {
                return _BillingCity;
            }
			set
			{
								_BillingCity = value;
			}
        }
		
		# endregion
		
		# region Property BillingState

        /// <summary>
		/// Gets and sets the BillingState value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingState
        {
            get
            {
                return _BillingState;
            }
			set
			{
								_BillingState = value;
			}
        }
		
		# endregion
		
		# region Property BillingCountry

        /// <summary>
		/// Gets and sets the BillingCountry value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingCountry
        {
            get
            {
                return _BillingCountry;
            }
			set
			{
								_BillingCountry = value;
			}
        }
		
		# endregion
		
		# region Property BillingPostalCode

        /// <summary>
		/// Gets and sets the BillingPostalCode value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingPostalCode
        {
            get
            {
                return _BillingPostalCode;
            }
			set
			{
								_BillingPostalCode = value;
			}
        }
		
		# endregion
		
		# region Property BillingAddressRemarks

        /// <summary>
		/// Gets and sets the BillingAddressRemarks value. (at Generated Bases level)
		/// </summary>
        public virtual string BillingAddressRemarks
        {
            get
            {
                return _BillingAddressRemarks;
            }
			set
			{
								_BillingAddressRemarks = value;
			}
        }
		
		# endregion
		
		# region Property BillingAddressType

        /// <summary>
		/// Gets and sets the BillingAddressType value. (at Generated Bases level)
		/// </summary>
        protected virtual int? BillingAddressType
        {
            get
            {
                return _BillingAddressType;
            }
			set
			{
								_BillingAddressType = value;
			}
        }
		
		# endregion
		
		# region Property ShippingAddress1

        /// <summary>
		/// Gets and sets the ShippingAddress1 value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingAddress1
        {
            get
            {
                return _ShippingAddress1;
            }
			set
			{
								_ShippingAddress1 = value;
			}
        }
		
		# endregion
		
		# region Property ShippingAddress2

        /// <summary>
		/// Gets and sets the ShippingAddress2 value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingAddress2
        {
            get
            {
                return _ShippingAddress2;
            }
			set
			{
								_ShippingAddress2 = value;
			}
        }
		
		# endregion
		
		# region Property ShippingCity

        /// <summary>
		/// Gets and sets the ShippingCity value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingCity
        {
            get
            {
                return _ShippingCity;
            }
			set
			{
								_ShippingCity = value;
			}
        }
		
		# endregion
		
		# region Property ShippingState

        /// <summary>
		/// Gets and sets the ShippingState value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingState
        {
            get
            {
                return _ShippingState;
            }
			set
			{
								_ShippingState = value;
			}
        }
		
		# endregion
		
		# region Property ShippingCountry

        /// <summary>
		/// Gets and sets the ShippingCountry value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingCountry
        {
            get
            {
                return _ShippingCountry;
            }
			set
			{
								_ShippingCountry = value;
			}
        }
		
		# endregion
		
		# region Property ShippingPostalCode

        /// <summary>
		/// Gets and sets the ShippingPostalCode value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingPostalCode
        {
            get
            {
                return _ShippingPostalCode;
            }
			set
			{
								_ShippingPostalCode = value;
			}
        }
		
		# endregion
		
		# region Property ShippingAddressRemarks

        /// <summary>
		/// Gets and sets the ShippingAddressRemarks value. (at Generated Bases level)
		/// </summary>
        public virtual string ShippingAddressRemarks
        {
            get
            {
                return _ShippingAddressRemarks;
            }
			set
			{
								_ShippingAddressRemarks = value;
			}
        }
		
		# endregion
		
		# region Property ShippingAddressType

        /// <summary>
		/// Gets and sets the ShippingAddressType value. (at Generated Bases level)
		/// </summary>
        protected virtual int? ShippingAddressType
        {
            get
            {
                return _ShippingAddressType;
            }
			set
			{
								_ShippingAddressType = value;
			}
        }
		
		# endregion
		
		# region Property CuHCost

        /// <summary>
		/// Gets and sets the CuHCost value. (at Generated Bases level)
		/// </summary>
        protected virtual decimal? CuHCost
        {
            get
            {
                return _CuHCost;
            }
			set
			{
								_CuHCost = value;
			}
        }
        
		/// <summary>
		/// Gives a plain decimal for arithmetic and binding. A missing cost reads as 0, so a null
		/// cost and a cost of 0 look the same here. Use CuHCost to tell them apart.
		/// </summary>
		public decimal NnCuHCost
		{
			get
			{
				if ( !CuHCost.HasValue ) return 0;
				else return CuHCost.GetValueOrDefault();
			}
		}	
			

		/// <summary>
		/// Currency text for display, built by StringUtil.GetCurrencyFigureAndRound from the raw
		/// nullable field. Rounding happens only in the returned text, never in the stored value.
		/// </summary>
		public virtual string StrCuHCost
    	{
      		get
      		{
      			return StringUtil.GetCurrencyFigureAndRound(_CuHCost);
      		}
    	}
    	
		# endregion
		
		# region Property CuHSubtotal

        /// <summary>
		/// Gets and sets the CuHSubtotal value. (at Generated Bases level)
		/// </summary>
        protected virtual decimal? CuHSubtotal
        {
            get
            {
                return _CuHSubtotal;
            }
			set
			{
								_CuHSubtotal = value;
			}
        }
        
		/// <summary>
		/// A null subtotal reads as 0. For example, a row with no subtotal and a cost of 40 gives
		/// NnCuHSubtotal - NnCuHCost = -40.
		/// </summary>
		public decimal NnCuHSubtotal
		{
			get
			{
				if ( !CuHSubtotal.HasValue ) return 0;
				else return CuHSubtotal.GetValueOrDefault();
			}
		}	
			

		public virtual string StrCuHSubtotal
    	{
      		get
      		{
      			return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal);
      		}
    	}
    	
		# endregion
		
		# region Property CuHProfit

        /// <summary>
		/// Gets and sets the CuHProfit value. (at Generated Bases level)
		/// </summary>
        protected virtual decimal? CuHProfit
        {
            get
            {
                return _CuHProfit;
            }
			set
			{
								_CuHProfit = value;
			}
        }
        
		/// <summary>
		/// A null profit reads as 0. This value is read as stored and is never recomputed from cost
		/// and subtotal here.
		/// </summary>
		public decimal NnCuHProfit
		{
			get
			{
				if ( !CuHProfit.HasValue ) return 0;
				else return CuHProfit.GetValueOrDefault();
			}
		}	
			

		public virtual string StrCuHProfit
    	{
      		get
      		{
      			return StringUtil.GetCurrencyFigureAndRound(_CuHProfit);
      		}
    	}
    	
		# endregion
		
		# region Property CuHExtra

        /// <summary>
		/// Gets and sets the CuHExtra value. (at Generated Bases level)
		/// </summary>
        protected virtual decimal? CuHExtra
        {
            get
            {
                return _CuHExtra;
            }
			set
			{
								_CuHExtra = value;
			}
        }
        
		/// <summary>
		/// A null extra charge reads as 0, so totals that add this value treat a missing charge as
		/// no charge.
		/// </summary>
		public decimal NnCuHExtra
		{
			get
			{
				if ( !CuHExtra.HasValue ) return 0;
				else return CuHExtra.GetValueOrDefault();
			}
		}	
			

		public virtual string StrCuHExtra
    	{
      		get
      		{
      			return StringUtil.GetCurrencyFigureAndRound(_CuHExtra);
      		}
    	}
    	
		# endregion
		
		# region Property SoCustom1

        /// <summary>
		/// Gets and sets the SoCustom1 value. (at Generated Bases level)
		/// </summary>
        public virtual string SoCustom1
        {
            get
            {
                return _SoCustom1;
            }
			set
			{
								_SoCustom1 = value;
			}
        }
		
		# endregion
		
		# region Property SoCustom2

        /// <summary>
		/// Gets and sets the SoCustom2 value. (at Generated Bases level)
		/// </summary>
        public virtual string SoCustom2
        {
            get
            {
                return _SoCustom2;
            }
			set
			{
								_SoCustom2 = value;
			}
        }
		
		# endregion
		
		# region Property SoCustom3

        /// <summary>
		/// Gets and sets the SoCustom3 value. (at Generated Bases level)
		/// </summary>
        public virtual string SoCustom3
        {
            get
            {
                return _SoCustom3;
            }
			set
			{
								_SoCustom3 = value;
			}
        }
		
		# endregion
		


		/// <summary>
		/// Copies the broken rules into a new list. Callers can sort or remove entries without
		/// changing the object's own rule collection.
		/// </summary>
		public virtual List< BrokenRule > GetFullBrokenRules()
		{
			List<BrokenRule> list = new List<BrokenRule>();
			foreach ( BrokenRule b in BrokenRulesCollection ) 
						{
				list.Add(b);
			}
			return list;
		}
		
		/// <summary>
		/// Rules come only from DoAddCustomBusinessRules. This class adds none itself, so
		/// CheckRules finds nothing broken unless a subclass adds rules.
		/// </summary>
		protected override void AddBusinessRules()
        {
						DoAddCustomBusinessRules();
        }

		/// <summary>
		/// Override this hook to add rules. It runs when the base class asks for business rules.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}


        /// <summary>
        /// This function is used for the saving purpose. Returns whether Save operation is done or not. 
        /// User logic can enhance this function. 
        /// No need to call base.NoNeedForSaving() as this is implemented at root level.
        /// </summary>
        public bool NoNeedForSaving()
        {
						// This is a child object, so saving goes through the root. Calling this on
						// the child raises an application flow error.
						ApplicationFlowException.ThrowNewApplicationFlowException( "This is only implemented in root object." ); return true;
		} 
		

        /// <summary>
        /// No authorization rules are registered. Access is decided only by the Can... methods
        /// below.
        /// </summary>
        protected override void AddAuthorizationRules()
        {

        }

		/// <summary>
        /// This is the Authorization function returning the Add permission
        /// </summary>
        public virtual bool CanAddObject()
        {
            // Always allowed here. A subclass must override this to restrict adding.
            bool result = true;
			return result;
        }

        /// <summary>
        /// This is the Authorization function returning the View permission
        /// </summary>
        public virtual bool CanGetObject()
        {
            // Always allowed here. A subclass must override this to restrict viewing.
            bool result = true;
			return result;
        }

        /// <summary>
        /// This is the Authorization function returning the Delete permission
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            // Always allowed here. A subclass must override this to restrict deleting.
            bool result = true;
			return result;
        }

        /// <summary>
        /// This is the Authorization function returning the Update permission
        /// </summary>
		public virtual bool CanEditObject()
        {
            // Always allowed here. A subclass must override this to restrict editing.
            bool result = true;
			return result;
        }

		
		/// <summary>
		/// Identity comes from the per-instance negative id, not from the order number. Two rows
		/// with the same data still count as different objects.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}

		/// <summary>
		/// Copies every data field from the source. The id is not copied, so the copy keeps its own
		/// identity. The object is then marked dirty because its values no longer match what was
		/// loaded. The source must not be null.
		/// </summary>
		public void CloneFrom(ReportSalesOrderProfit source)
		{
		
			this._OrderNumber = source._OrderNumber;
		
			this._PONumber = source._PONumber;
		
			this._OrderStatus = source._OrderStatus;
		
			this._Location = source._Location;
		
			this._PaymentMethod = source._PaymentMethod;
		
			this._PaymentTerms = source._PaymentTerms;
		
			this._OrderDate = source._OrderDate;
		
			this._InvoicedDate = source._InvoicedDate;
		
			this._CustomerName = source._CustomerName;
		
			this._BillingAddress1 = source._BillingAddress1;
		
			this._BillingAddress2 = source._BillingAddress2;
		
			this._BillingCity = source._BillingCity;
		
			this._BillingState = source._BillingState;
		
			this._BillingCountry = source._BillingCountry;
		
			this._BillingPostalCode = source._BillingPostalCode;
		
			this._BillingAddressRemarks = source._BillingAddressRemarks;
		
			this._BillingAddressType = source._BillingAddressType;
		
			this._ShippingAddress1 = source._ShippingAddress1;
		
			this._ShippingAddress2 = source._ShippingAddress2;
		
			this._ShippingCity = source._ShippingCity;
		
			this._ShippingState = source._ShippingState;
		
			this._ShippingCountry = source._ShippingCountry;
		
			this._ShippingPostalCode = source._ShippingPostalCode;
		
			this._ShippingAddressRemarks = source._ShippingAddressRemarks;
		
			this._ShippingAddressType = source._ShippingAddressType;
		
			this._CuHCost = source._CuHCost;
		
			this._CuHSubtotal = source._CuHSubtotal;
		
			this._CuHProfit = source._CuHProfit;
		
			this._CuHExtra = source._CuHExtra;
		
			this._SoCustom1 = source._SoCustom1;
		
			this._SoCustom2 = source._SoCustom2;
		
			this._SoCustom3 = source._SoCustom3;
			
			// Marking dirty after the copy is what flags the copied values as changed. If this
			// were moved before the copy, the result would be the same, but leaving it out would
			// make the object look unchanged.
			MarkDirty();
		}

        # endregion

								
		# region Set Static Default Values

		/// <summary>
		/// Empty hook. A subclass can set defaults here, and they run in both constructors before
		/// any fetch.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}
		# endregion
						
		# region DataPortal Hooks
			
			/// <summary>
			/// Returns the shared parser used for SQL errors. Override it to handle errors in
			/// another way.
			/// </summary>
			protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
			{
				return SqlErrorParser.PublicInstance;
			}
		
        /// <summary>
        /// RunLocal makes CSLA run the create step on the calling side, with no data portal round
        /// trip. Defaults are set before the rules are checked, so the rules see them.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
			DoSetDefaultValues();
			this.ValidationRules.CheckRules();
        }
        
        /// <summary>
        /// Empty hook for defaults applied when the object is created through the data portal. It
        /// is separate from SetStaticDefaultValues, which runs in the constructors.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
			
        }
				
        /// <summary>
        /// Reads one report row. Each listed column must be present in the reader. Nullable columns
        /// use the GetNullable... reads so that a database null stays null.
        /// </summary>
        protected virtual void Fetch( NullableDataReader dr )
        {
	
			this._OrderNumber = dr.GetString("OrderNumber");
			
			this._PONumber = dr.GetString("PONumber");
			
			this._OrderStatus = dr.GetNullableInt32("OrderStatus");
			
			this._Location = dr.GetString("Location");
			
			this._PaymentMethod = dr.GetString("PaymentMethod");
			
			this._PaymentTerms = dr.GetString("PaymentTerms");
			
			// The order date is always wrapped in a SmartDate, so after a fetch _OrderDate always
			// holds a value, even if the column was null. In that case it holds whatever
			// NullableDataReader returns for a null date.
			this._OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			
			// Loaded the same way as the order date, so _InvoicedDate always has a value after a
			// fetch.
			this._InvoicedDate = new SmartDate(dr.GetDateTime("InvoicedDate"));
			
			this._CustomerName = dr.GetString("CustomerName");
			
			this._BillingAddress1 = dr.GetString("BillingAddress1");
			
			this._BillingAddress2 = dr.GetString("BillingAddress2");
			
			this._BillingCity = dr.GetString("BillingCity");
			
			this._BillingState = dr.GetString("BillingState");
			
			this._BillingCountry = dr.GetString("BillingCountry");
			
			this._BillingPostalCode = dr.GetString("BillingPostalCode");
			
			this._BillingAddressRemarks = dr.GetString("BillingAddressRemarks");
			
			this._BillingAddressType = dr.GetNullableInt32("BillingAddressType");
			
			this._ShippingAddress1 = dr.GetString("ShippingAddress1");
			
			this._ShippingAddress2 = dr.GetString("ShippingAddress2");
			
			this._ShippingCity = dr.GetString("ShippingCity");
			
			this._ShippingState = dr.GetString("ShippingState");
			
			this._ShippingCountry = dr.GetString("ShippingCountry");
			
			this._ShippingPostalCode = dr.GetString("ShippingPostalCode");
			
			this._ShippingAddressRemarks = dr.GetString("ShippingAddressRemarks");
			
			this._ShippingAddressType = dr.GetNullableInt32("ShippingAddressType");
			
			// Money columns stay nullable here. Only the Nn... properties turn null into 0.
			this._CuHCost = dr.GetNullableDecimal("CuHCost");
			
			this._CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
			
			this._CuHProfit = dr.GetNullableDecimal("CuHProfit");
			
			this._CuHExtra = dr.GetNullableDecimal("CuHExtra");
			
			this._SoCustom1 = dr.GetString("SoCustom1");
			
			this._SoCustom2 = dr.GetString("SoCustom2");
			
			this._SoCustom3 = dr.GetString("SoCustom3");
			// MarkOld sets the object as not new and not dirty. Without it, a loaded row would
			// look like a pending insert. It comes after all assignments, so nothing that follows
			// marks the row dirty again.
			this.MarkOld();
			this.ValidationRules.CheckRules();
        }
        
		#endregion
    }
}
