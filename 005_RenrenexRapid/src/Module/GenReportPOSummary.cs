using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using log4net;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportPOSummary (custom base object).<br />
	/// This is a generated <see cref="GenReportPOSummary"/> base class.
	/// </summary>
	[Serializable]
	public class GenReportPOSummary : RenrenexBusinessBase<ReportPOSummary>, IRenrenexBusinessBase
	{
        #region Static Fields

        /// <summary>
        /// Shared by every instance in the process. It holds the next temporary id to hand out and
        /// is only changed under _lastLockObject inside SetNewId.
        /// </summary>
        private static int _lastId = -1; // start at -1 and go negative
        private static object _lastLockObject = new object();
        
        [NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPOSummary));
        
        #endregion

		#region Business Properties

        protected string _OrderNumber = string.Empty;
        protected Csla.SmartDate _OrderDate;
        protected int _OrderStatus;
        protected string _Location = string.Empty;
        protected string _VendorName = string.Empty;
        protected string _VendorOrderNumber = string.Empty;
        protected string _PaymentTerms = string.Empty;
        protected Nullable<Csla.SmartDate> _RequestShipDate;
        protected Nullable<Csla.SmartDate> _DueDate;
        protected Nullable<Csla.SmartDate> _DatePaid;
        protected Nullable<decimal> _CuHTotal;
        protected Nullable<decimal> _CuHPaid;
        protected Nullable<decimal> _CuHBalance;
        protected Nullable<decimal> _CuHExtra;
        protected Nullable<decimal> _CuFTotal;
        protected Nullable<decimal> _CuFPaid;
        protected Nullable<decimal> _CuFBalance;
        protected Nullable<decimal> _CuFExtra;
        protected int _CurrencyId;

        protected decimal _ExchangeRate;

        protected string _PoCustom1 = string.Empty;
        protected string _PoCustom2 = string.Empty;
        protected string _PoCustom3 = string.Empty;
        protected string _VendorCustom1 = string.Empty;
        protected string _VendorCustom2 = string.Empty;
        protected string _VendorCustom3 = string.Empty;
        protected string _VendorCustom4 = string.Empty;
        protected string _VendorCustom5 = string.Empty;
        protected string _VendorCustom6 = string.Empty;
        protected string _VendorCustom7 = string.Empty;
        protected string _VendorCustom8 = string.Empty;
        protected string _VendorCustom9 = string.Empty;
        protected string _VendorCustom10 = string.Empty;


        
        /// <summary>Gets the currency id used to format the foreign currency figures.</summary>
        protected virtual Nullable<int> GetDefaultForeignCurrencyId()
        {
            // Foreign figures are formatted in the order's own currency. Subclasses can override
            // this to choose another currency, while home figures always use
            // GetCurrencyFigureAndRound.
            return CurrencyId;
        }

        /// <summary>
        ///  Order Number of the purchase order.
        /// </summary>
        public virtual string OrderNumber
        {
            get { return _OrderNumber; }
            set {
                
                
                _OrderNumber = value;
									}
        }



        /// <summary>
        ///  Order Date of the purchase order.
        /// </summary>
        public virtual Csla.SmartDate OrderDate
        {
            get { return _OrderDate; }
            set {
                
                
                _OrderDate = value;
									}
        }

        
        /// <summary>
        ///  Formatted string that represents date.
        /// </summary>
        public virtual string StrOrderDate
        {
            get { return StringUtil.GetFormattedDate(_OrderDate); }
        }
        


        /// <summary>
        ///  Status of the Purchase Order.
        /// </summary>
        public virtual int OrderStatus
        {
            get { return _OrderStatus; }
            set {
                
                
                _OrderStatus = value;
									}
        }



        /// <summary>
        ///  a configurable Key used to identify the Location (warehouse) for this order.  Must be unique
        /// </summary>
        public virtual string Location
        {
            get { return _Location; }
            set {
                
                
                _Location = value;
									}
        }



        /// <summary>
        ///  Name of the vendor for this piurchase order.
        /// </summary>
        public virtual string VendorName
        {
            get { return _VendorName; }
            set {
                
                
                _VendorName = value;
									}
        }



        /// <summary>
        ///  Vendor's order number.
        /// </summary>
        public virtual string VendorOrderNumber
        {
            get { return _VendorOrderNumber; }
            set {
                
                
                _VendorOrderNumber = value;
									}
        }



        /// <summary>
        ///  PaymentTerms of that order
        /// </summary>
        public virtual string PaymentTerms
        {
            get { return _PaymentTerms; }
            set {
                
                
                _PaymentTerms = value;
									}
        }



        /// <summary>
        ///  Requested ship date.
        /// </summary>
        protected virtual Nullable<Csla.SmartDate> RequestShipDate
        {
            get { return _RequestShipDate; }
            set {
                
                
                _RequestShipDate = value;
									}
        }

        
        /// <summary>
        ///  Formatted string that represents RequestShipDate.
        /// </summary>
        public virtual string StrRequestShipDate
        {
            get { return StringUtil.GetFormattedDate(_RequestShipDate); }
        }
        


        /// <summary>
        ///  Due date of the PO.
        /// </summary>
        protected virtual Nullable<Csla.SmartDate> DueDate
        {
            get { return _DueDate; }
            set {
                
                
                _DueDate = value;
									}
        }

        
        /// <summary>
        ///  Formatted string that represents DueDate.
        /// </summary>
        public virtual string StrDueDate
        {
            get { return StringUtil.GetFormattedDate(_DueDate); }
        }
        


        /// <summary>
        ///  Date paid of the PO.
        /// </summary>
        protected virtual Nullable<Csla.SmartDate> DatePaid
        {
            get { return _DatePaid; }
            set {
                
                
                _DatePaid = value;
									}
        }

        
        /// <summary>
        ///  Formatted string that represents DatePaid.
        /// </summary>
        public virtual string StrDatePaid
        {
            get { return StringUtil.GetFormattedDate(_DatePaid); }
        }
        


        /// <summary>
        ///  Total cost of the PO in home currency.
        /// </summary>
        protected virtual Nullable<decimal> CuHTotal
        {
            get { return _CuHTotal; }
            set {
                
                
                _CuHTotal = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuHTotal
        {
            // A null total counts as 0, so rows with no figure do not break a report sum.
            get { return CuHTotal ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuHTotal.
        /// </summary>
        public virtual string StrCuHTotal
        {
            // Home amounts go through the rounding formatter. The Nn totals are not rounded, so a
            // sum of these printed strings can differ from a sum of the Nn values.
            get { return StringUtil.GetCurrencyFigureAndRound(_CuHTotal); }
        }
        


        /// <summary>
        ///  Amount paid in home currency.
        /// </summary>
        protected virtual Nullable<decimal> CuHPaid
        {
            get { return _CuHPaid; }
            set {
                
                
                _CuHPaid = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuHPaid
        {
            get { return CuHPaid ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuHPaid.
        /// </summary>
        public virtual string StrCuHPaid
        {
            get { return StringUtil.GetCurrencyFigureAndRound(_CuHPaid); }
        }
        


        /// <summary>
        ///  Outstanding balance in home currency.
        /// </summary>
        protected virtual Nullable<decimal> CuHBalance
        {
            get { return _CuHBalance; }
            set {
                
                
                _CuHBalance = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuHBalance
        {
            get { return CuHBalance ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuHBalance.
        /// </summary>
        public virtual string StrCuHBalance
        {
            get { return StringUtil.GetCurrencyFigureAndRound(_CuHBalance); }
        }
        


        /// <summary>
        ///  Overpayments in home currency
        /// </summary>
        protected virtual Nullable<decimal> CuHExtra
        {
            get { return _CuHExtra; }
            set {
                
                
                _CuHExtra = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuHExtra
        {
            get { return CuHExtra ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuHExtra.
        /// </summary>
        public virtual string StrCuHExtra
        {
            get { return StringUtil.GetCurrencyFigureAndRound(_CuHExtra); }
        }
        


        /// <summary>
        ///  Total cost of the PO in foreign currency.
        /// </summary>
        protected virtual Nullable<decimal> CuFTotal
        {
            get { return _CuFTotal; }
            set {
                
                
                _CuFTotal = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuFTotal
        {
            get { return CuFTotal ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuFTotal.
        /// </summary>
        public virtual string StrCuFTotal
        {
            // Uses the foreign currency id rather than home rounding, so this figure is shown in
            // the order's currency. CuFPaid, CuFBalance and CuFExtra follow the same rule.
            get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFTotal); }
        }
        


        /// <summary>
        ///  Amount paid in foreign currency.
        /// </summary>
        protected virtual Nullable<decimal> CuFPaid
        {
            get { return _CuFPaid; }
            set {
                
                
                _CuFPaid = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuFPaid
        {
            get { return CuFPaid ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuFPaid.
        /// </summary>
        public virtual string StrCuFPaid
        {
            get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFPaid); }
        }
        


        /// <summary>
        ///  Outstanding balance in foreign currency.
        /// </summary>
        protected virtual Nullable<decimal> CuFBalance
        {
            get { return _CuFBalance; }
            set {
                
                
                _CuFBalance = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuFBalance
        {
            get { return CuFBalance ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuFBalance.
        /// </summary>
        public virtual string StrCuFBalance
        {
            get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFBalance); }
        }
        


        /// <summary>
        ///  Overpayments in foreign currency
        /// </summary>
        protected virtual Nullable<decimal> CuFExtra
        {
            get { return _CuFExtra; }
            set {
                
                
                _CuFExtra = value;
									}
        }

        /// <summary>
        ///  Nn means not nullable, this can be used for summation.
        /// </summary>
        public decimal NnCuFExtra
        {
            get { return CuFExtra ?? 0; }
        }
        
        /// <summary>
        ///  Formatted string that represents CuFExtra.
        /// </summary>
        public virtual string StrCuFExtra
        {
            get { return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFExtra); }
        }
        



        /// <summary>
        ///  Id of the Currency for this order
        /// </summary>
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set {
                
                
                _CurrencyId = value;
									}
        }



        /// <summary>
        ///  ExchangeRate for the order.  
        /// </summary>
        /// <value> 8.10 decimal.</value>
        public virtual decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set {
                
                _ExchangeRate = value;
                
            }
        }



        public virtual string PoCustom1
        {
            get { return _PoCustom1; }
            set {
                
                
                _PoCustom1 = value;
									}
        }



        public virtual string PoCustom2
        {
            get { return _PoCustom2; }
            set {
                
                
                _PoCustom2 = value;
									}
        }



        public virtual string PoCustom3
        {
            get { return _PoCustom3; }
            set {
                
                
                _PoCustom3 = value;
									}
        }



        /// <summary>
        ///  First custom attribute.
        /// </summary>
        public virtual string VendorCustom1
        {
            get { return _VendorCustom1; }
            set {
                
                
                _VendorCustom1 = value;
									}
        }



        /// <summary>
        ///  Second custom attribute.
        /// </summary>
        public virtual string VendorCustom2
        {
            get { return _VendorCustom2; }
            set {
                
                
                _VendorCustom2 = value;
									}
        }



        /// <summary>
        ///  Third custom attribute.
        /// </summary>
        public virtual string VendorCustom3
        {
            get { return _VendorCustom3; }
            set {
                
                
                _VendorCustom3 = value;
									}
        }



        /// <summary>
        ///  Fourth custom attribute.
        /// </summary>
        public virtual string VendorCustom4
        {
            get { return _VendorCustom4; }
            set {
                
                
                _VendorCustom4 = value;
									}
        }



        /// <summary>
        ///  Fifth custom attribute.
        /// </summary>
        public virtual string VendorCustom5
        {
            get { return _VendorCustom5; }
            set {
                
                
                _VendorCustom5 = value;
									}
        }



        /// <summary>
        ///  Sixth custom attribute.
        /// </summary>
        public virtual string VendorCustom6
        {
            get { return _VendorCustom6; }
            set {
                
                
                _VendorCustom6 = value;
									}
        }



        /// <summary>
        ///  Seventh custom attribute.
        /// </summary>
        public virtual string VendorCustom7
        {
            get { return _VendorCustom7; }
            set {
                
                
                _VendorCustom7 = value;
									}
        }



        /// <summary>
        ///  Eight custom attribute.
        /// </summary>
        public virtual string VendorCustom8
        {
            get { return _VendorCustom8; }
            set {
                
                
                _VendorCustom8 = value;
									}
        }



        /// <summary>
        ///  Nineth custom attribute.
        /// </summary>
        public virtual string VendorCustom9
        {
            get { return _VendorCustom9; }
            set {
                
                
                _VendorCustom9 = value;
									}
        }



        /// <summary>
        ///  Tenth custom attribute.
        /// </summary>
        public virtual string VendorCustom10
        {
            get { return _VendorCustom10; }
            set {
                
                
                _VendorCustom10 = value;
									}
        }


		#endregion

		#region Common Methods
		
		
		
        /// <summary>
        /// Gets the full application broken rules description.<br />
        /// For brokenRule, should call 
        /// <code>ValidationRules.GetBrokenRules(propertyName)</code>
        /// Then any other healthcheck need to be added by hand
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> listRules = new List<BrokenRule>();

            // The list is a new copy, so changing it does not change the object's own broken-rules
            // collection.
            foreach ( BrokenRule aRule in BrokenRulesCollection )
            {
                listRules.Add(aRule);
            }

            return listRules;
        }
        
        protected override void AddBusinessRules()
        {
            // ExchangeRate may hold at most 20 digits in all, 10 of them after the decimal point.
            // For example, 1.2345678901 passes, but 1.23456789012 breaks the rule.
            ValidationRules.AddRule( CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs( "ExchangeRate", 20, 10 ) );
            
            // Runs after the generated rule so that subclasses can add their own rules on top of
            // it, not in place of it.
            DoAddCustomBusinessRules();
        }
        
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        ///  This method is intended to be internal only 
        ///  (but seems to be used by certain kind of aggregated RenrenexBase with rather complicated business rule) 
        ///  and is not intended to call by client application
        /// </summary>
        /// <remarks>
        ///  Aggregated business object internally user some methods to indicate if itself really need to be saved 
        ///  and if it should be called during the business rule methods.
        ///  This method does IsSelfDirty  || IsNew || IsDeleted 
        ///  By default ( ActiveRecord), these two methods are the same. But for aggregated ones, a situation of ( !IsSelfDirty && IsNew ) make sense 
        ///  Under such condition, We need to generate a RenrenexBase inside a collection of Aggregated RenrenexBase just for keeping business rule right.
        ///  i.e. OrderLine
        /// </remarks>
        public bool NoNeedForSaving()
        {
            // This always throws, so the return below is never reached. Callers must not use this
            // on this row type.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
         }

		#endregion

		#region Authorization Rules

        protected override void AddAuthorizationRules()
        {
        }
        
        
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
            bool result = true;

            

            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true;

            

            return result;
        }
		#endregion
        
		#region Constructors

        protected GenReportPOSummary()
		{
            // The id is assigned first, because CSLA asks GetIdValue for it once the object starts
            // tracking rules and state.
            SetNewId();
			        
			/* Do allow new child creation without parent. */
			MarkAsChild();
            SetStaticDefaultValues();
			// Rules are checked once the defaults are in place, so the broken-rule list matches
			// the starting values.
			ValidationRules.CheckRules();
		}

		
		/// <summary>
		/// Builds a row straight from the reader. Fetch already checks the rules, so line 846
		/// checks them a second time.
		/// </summary>
		protected GenReportPOSummary(NullableDataReader dr)
		{
            SetNewId();
            
			/* Do allow readonly child creation from database without parent. */
			MarkAsChild();

            SetStaticDefaultValues();
            
            // SetStaticDefaultValues runs before Fetch, so any field that Fetch reads replaces the
            // static default.
            Fetch(dr);
            ValidationRules.CheckRules();
		}
        #endregion
        #region States
        
        protected override object GetIdValue()
        {
            // CSLA uses this value for equality and identity. It is the negative in-memory id from
            // SetNewId, not anything read from the data reader.
            return _myId;
        }
        
        private int _myId;
        
        public void CloneFrom( ReportPOSummary source )
        {
            // Copies every stored field but leaves _myId alone, so the target keeps its own
            // temporary id and is not treated as equal to the source.
            _OrderNumber = source._OrderNumber;
            _OrderDate = source._OrderDate;
            _OrderStatus = source._OrderStatus;
            _Location = source._Location;
            _VendorName = source._VendorName;
            _VendorOrderNumber = source._VendorOrderNumber;
            _PaymentTerms = source._PaymentTerms;
            _RequestShipDate = source._RequestShipDate;
            _DueDate = source._DueDate;
            _DatePaid = source._DatePaid;
            _CuHTotal = source._CuHTotal;
            _CuHPaid = source._CuHPaid;
            _CuHBalance = source._CuHBalance;
            _CuHExtra = source._CuHExtra;
            _CuFTotal = source._CuFTotal;
            _CuFPaid = source._CuFPaid;
            _CuFBalance = source._CuFBalance;
            _CuFExtra = source._CuFExtra;
            _CurrencyId = source._CurrencyId;
            _ExchangeRate = source._ExchangeRate;
            _PoCustom1 = source._PoCustom1;
            _PoCustom2 = source._PoCustom2;
            _PoCustom3 = source._PoCustom3;
            _VendorCustom1 = source._VendorCustom1;
            _VendorCustom2 = source._VendorCustom2;
            _VendorCustom3 = source._VendorCustom3;
            _VendorCustom4 = source._VendorCustom4;
            _VendorCustom5 = source._VendorCustom5;
            _VendorCustom6 = source._VendorCustom6;
            _VendorCustom7 = source._VendorCustom7;
            _VendorCustom8 = source._VendorCustom8;
            _VendorCustom9 = source._VendorCustom9;
            _VendorCustom10 = source._VendorCustom10;
            // Copying fields directly skips the property setters, so the object is marked dirty
            // here by hand. Without it the copy would look unchanged to CSLA.
            MarkDirty();
        }
        
        private int SetNewId()
        {
            int currentId;
            using ( TimedLock.Lock( _lastLockObject ) )
            {
                // Take the current value, then step the counter down, so ids run -1, -2, -3 and so
                // on. Negative ids keep these rows apart from any positive key a stored record
                // might carry. The lock keeps two rows built at the same moment from getting the
                // same id.
                currentId = _lastId--;

                // if rolled over, reset back to -1
                if ( currentId == Int32.MinValue )
                {
                    // Once the counter reaches Int32.MinValue, both the id handed out and the
                    // counter go back to -1 so the next decrement cannot overflow. Ids given out
                    // after the reset can repeat ids given out before it.
                    currentId = -1;
                    _lastId = -1;
                }

                _myId = currentId;
            }

            // return the new id
            return _myId;
        }
        #endregion
        
        #region Data Access
        
        protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
        }
        /// <summary>
        /// DataPortal call to create a new ReportPOSummary record.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Only DataPortal_Create runs DoSetDefaultValues. The constructors run
            // SetStaticDefaultValues instead.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }
        
        public virtual void DoSetDefaultValues()
        {
        }
        
		/// <summary>
		/// Loads values from source data reader.
		/// </summary>
		/// <param name="dr">Source data reader.</param>
        protected virtual void Fetch(NullableDataReader dr)
		{
            _OrderNumber = dr.GetString("OrderNumber");
            // The data reader supplies a DateTime, which is wrapped in a SmartDate. A nullable
            // SmartDate filled this way is never null after a fetch, so the formatted date gets a
            // SmartDate even when the column held no date.
            _OrderDate = new Csla.SmartDate(dr.GetDateTime("OrderDate"));
            _OrderStatus = dr.GetInt32("OrderStatus");
            _Location = dr.GetString("Location");
            _VendorName = dr.GetString("VendorName");
            _VendorOrderNumber = dr.GetString("VendorOrderNumber");
            _PaymentTerms = dr.GetString("PaymentTerms");
            // Assigns a SmartDate directly, so the nullable field always has a value after Fetch.
            // Only a row built without Fetch leaves it null.
            _RequestShipDate = new Csla.SmartDate(dr.GetDateTime("RequestShipDate"));
            _DueDate = new Csla.SmartDate(dr.GetDateTime("DueDate"));
            _DatePaid = new Csla.SmartDate(dr.GetDateTime("DatePaid"));
            // The money columns stay nullable so that a missing figure can be told apart from
            // zero. The Nn properties turn null into 0 when summing.
            _CuHTotal = dr.GetNullableDecimal("CuHTotal");
            _CuHPaid = dr.GetNullableDecimal("CuHPaid");
            _CuHBalance = dr.GetNullableDecimal("CuHBalance");
            _CuHExtra = dr.GetNullableDecimal("CuHExtra");
            _CuFTotal = dr.GetNullableDecimal("CuFTotal");
            _CuFPaid = dr.GetNullableDecimal("CuFPaid");
            _CuFBalance = dr.GetNullableDecimal("CuFBalance");
            _CuFExtra = dr.GetNullableDecimal("CuFExtra");
            _CurrencyId = dr.GetInt32("CurrencyId");
            _ExchangeRate = dr.GetDecimal("ExchangeRate");
            _PoCustom1 = dr.GetString("PoCustom1");
            _PoCustom2 = dr.GetString("PoCustom2");
            _PoCustom3 = dr.GetString("PoCustom3");
            _VendorCustom1 = dr.GetString("VendorCustom1");
            _VendorCustom2 = dr.GetString("VendorCustom2");
            _VendorCustom3 = dr.GetString("VendorCustom3");
            _VendorCustom4 = dr.GetString("VendorCustom4");
            _VendorCustom5 = dr.GetString("VendorCustom5");
            _VendorCustom6 = dr.GetString("VendorCustom6");
            _VendorCustom7 = dr.GetString("VendorCustom7");
            _VendorCustom8 = dr.GetString("VendorCustom8");
            _VendorCustom9 = dr.GetString("VendorCustom9");
            _VendorCustom10 = dr.GetString("VendorCustom10");
            // Flags the row as loaded from storage rather than new. The rules are checked after
            // every field is set so that the ExchangeRate precision rule sees the fetched value.
            MarkOld();
            ValidationRules.CheckRules();
		}

        /// <summary>
        /// Static default value after create the instance.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }
        #endregion
	}
}
