/*
 * Holds one row of a sales-by-product summary as a serializable CSLA child object: item text, unit
 * of measure, category, sales and purchase quantities, several currency amounts and ten custom
 * product strings. A row is built either empty by the parameterless constructor or from a
 * NullableDataReader, whose named columns Fetch copies into the protected fields before marking
 * the row old. Each decimal amount is exposed three ways: a protected nullable property, an Nn
 * property that turns null into 0, and a Str property formatted through StringUtil. Each instance
 * takes a negative id from a static counter shared by all instances and guarded by a lock, and
 * GetIdValue hands that id to CSLA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using System.Linq;

using Csla;


using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using log4net;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
 
 
 
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;



namespace Renrenex.Rapid.Module
{
	/// <summary> 
	/// This is the generated base class for <see cref="ReportSalesByProductSummary"/> business object.
	/// </summary>
	/// <remarks>
	/// Refer to <see cref="ReportSalesByProductSummary" /> class for the properties information.</remarks>
	[Serializable]
	public class GenReportSalesByProductSummary : RenrenexBusinessBase<ReportSalesByProductSummary>, IRenrenexBusinessBase
	{	
		#region Ignored
		/// <summary>
		/// One logger shared by all instances, named after the ReportSalesByProductSummary type.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesByProductSummary));
		#endregion
		#region Constructor
		
		

		#region Fields
		
		/// <summary>
		/// The text fields start as string.Empty, so a row that was never fetched reads as empty
		/// text rather than null.
		/// </summary>
		protected string _ItemName = string.Empty;
		protected string _ItemDescription = string.Empty;
		protected string _Uom = string.Empty;
		/// <summary>
		/// The nullable fields keep a database null as null; the Nn properties read it as 0, and
		/// the Str properties pass the null on to StringUtil.
		/// </summary>
		protected System.Nullable<int> _CategoryId;
		protected System.Nullable<decimal> _SalesQuantity;
		protected System.Nullable<decimal> _CuHSalesRevenue;
		protected System.Nullable<decimal> _CuHCostOfGoodsSold;
		protected System.Nullable<decimal> _CuHSalesProfit;
		protected System.Nullable<decimal> _PurchaseQuantity;
		protected System.Nullable<decimal> _CuHPurchaseSubtotal;
		protected System.Nullable<decimal> _CuHTotalProfit;
		#endregion
		/// <summary>
		/// A counter shared by every instance, starting at -1 and moving downward. _lastLockObject
		/// guards it, and _myId keeps the value given to this instance.
		/// </summary>
		private static int _lastId=-1;
		private static object _lastLockObject=new object();
		private int _myId;
		
		/// <summary>
		/// A virtual hook that returns null here.
		/// </summary>
		protected virtual System.Nullable<int> GetDefaultForeignCurrencyId()
		{
		    return null;
		}
		 
		public virtual string ItemName
		{
			get
			{
				return _ItemName;
			}
			
			set
			{
				_ItemName = value;
			}
		}
		
		public virtual string ItemDescription
		{
			get
			{
				return _ItemDescription;
			}
			
			set
			{
				_ItemDescription = value;
			}
		}
		
		public virtual string Uom
		{
			get
			{
				return _Uom;
			}
			
			set
			{
				_Uom = value;
			}
		}
		/// <summary>
		/// CategoryId is protected; outside code sees the category only through CategoryName and
		/// CategoryOrder.
		/// </summary>
		protected virtual System.Nullable<int> CategoryId
		{
			get
			{
				return _CategoryId;
			}
			
			set
			{
				_CategoryId = value;
			}
		}
		public string CategoryName
		{
			get
			{
				// The nullable id goes unchanged to the category cache, which resolves the display
				// name.
				return CategoryCacheListManager.Instance.GetCategoryName(CategoryId);
			}
		}

		public int CategoryOrder
		{
			get
			{
				// A null CategoryId is replaced by 0 before the lookup, and 0 is also the fallback
				// argument given for ids the mapping does not hold.
				return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId??0, 0);
			}
		}

		public string StrCategoryOrder
		{
			get
			{
				// Pads the order to eight digits, e.g. 42 becomes "00000042". For non-negative
				// orders, text sorting then matches numeric sorting.
				return this.CategoryOrder.ToString("D8");
			}
		}
		protected virtual System.Nullable<decimal> SalesQuantity
		{
			get
			{
				return _SalesQuantity;
			}
			
			set
			{
				_SalesQuantity = value;
			}
		}
		public decimal NnSalesQuantity
		{
			get
			{
				// Null becomes 0, so totals over many rows can add this value without null checks.
				return SalesQuantity ?? 0;
			}
		} 
		public virtual string StrSalesQuantity
		{
			get
			{
				// Reads the backing field rather than the virtual property, so an override of
				// SalesQuantity does not change this text. The Uom is passed along with the
				// quantity to the formatter.
				return StringUtil.GetUomQuantity(this.Uom,_SalesQuantity);
			}
		}
		protected virtual System.Nullable<decimal> CuHSalesRevenue
		{
			get
			{
				return _CuHSalesRevenue;
			}
			
			set
			{
				_CuHSalesRevenue = value;
			}
		}
		public decimal NnCuHSalesRevenue
		{
			get
			{
				return CuHSalesRevenue ?? 0;
			}
		} 
		public virtual string StrCuHSalesRevenue
		{
			get
			{
				// Formats the raw field as a rounded currency figure. Like the other Str
				// properties, it bypasses the virtual getter.
				return StringUtil.GetCurrencyFigureAndRound(_CuHSalesRevenue);
			}
		}
		protected virtual System.Nullable<decimal> CuHCostOfGoodsSold
		{
			get
			{
				return _CuHCostOfGoodsSold;
			}
			
			set
			{
				_CuHCostOfGoodsSold = value;
			}
		}
		public decimal NnCuHCostOfGoodsSold
		{
			get
			{
				return CuHCostOfGoodsSold ?? 0;
			}
		} 
		public virtual string StrCuHCostOfGoodsSold
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHCostOfGoodsSold);
			}
		}
		protected virtual System.Nullable<decimal> CuHSalesProfit
		{
			get
			{
				return _CuHSalesProfit;
			}
			
			set
			{
				_CuHSalesProfit = value;
			}
		}
		public decimal NnCuHSalesProfit
		{
			get
			{
				return CuHSalesProfit ?? 0;
			}
		} 
		public virtual string StrCuHSalesProfit
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHSalesProfit);
			}
		}
		protected virtual System.Nullable<decimal> PurchaseQuantity
		{
			get
			{
				return _PurchaseQuantity;
			}
			
			set
			{
				_PurchaseQuantity = value;
			}
		}
		public decimal NnPurchaseQuantity
		{
			get
			{
				return PurchaseQuantity ?? 0;
			}
		} 
		public virtual string StrPurchaseQuantity
		{
			get
			{
				// Purchase quantity is formatted with the same Uom as the sales quantity.
				return StringUtil.GetUomQuantity(this.Uom,_PurchaseQuantity);
			}
		}
		protected virtual System.Nullable<decimal> CuHPurchaseSubtotal
		{
			get
			{
				return _CuHPurchaseSubtotal;
			}
			
			set
			{
				_CuHPurchaseSubtotal = value;
			}
		}
		public decimal NnCuHPurchaseSubtotal
		{
			get
			{
				return CuHPurchaseSubtotal ?? 0;
			}
		} 
		public virtual string StrCuHPurchaseSubtotal
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHPurchaseSubtotal);
			}
		}
		protected virtual System.Nullable<decimal> CuHTotalProfit
		{
			get
			{
				return _CuHTotalProfit;
			}
			
			set
			{
				_CuHTotalProfit = value;
			}
		}
		public decimal NnCuHTotalProfit
		{
			get
			{
				return CuHTotalProfit ?? 0;
			}
		} 
		public virtual string StrCuHTotalProfit
		{
			get
			{
				return StringUtil.GetCurrencyFigureAndRound(_CuHTotalProfit);
			}
		}
		protected string _ProductCustom1 = string.Empty;
		public virtual string ProductCustom1
		{
			get
			{
				return _ProductCustom1;
			}
			
			set
			{
				_ProductCustom1 = value;
			}
		}
		
		protected string _ProductCustom2 = string.Empty;
		public virtual string ProductCustom2
		{
			get
			{
				return _ProductCustom2;
			}
			
			set
			{
				_ProductCustom2 = value;
			}
		}
		
		protected string _ProductCustom3 = string.Empty;
		public virtual string ProductCustom3
		{
			get
			{
				return _ProductCustom3;
			}
			
			set
			{
				_ProductCustom3 = value;
			}
		}
		
		protected string _ProductCustom4 = string.Empty;
		public virtual string ProductCustom4
		{
			get
			{
				return _ProductCustom4;
			}
			
			set
			{
				_ProductCustom4 = value;
			}
		}
		
		protected string _ProductCustom5 = string.Empty;
		public virtual string ProductCustom5
		{
			get
			{
				return _ProductCustom5;
			}
			
			set
			{
				_ProductCustom5 = value;
			}
		}
		
		protected string _ProductCustom6 = string.Empty;
		public virtual string ProductCustom6
		{
			get
			{
				return _ProductCustom6;
			}
			
			set
			{
				_ProductCustom6 = value;
			}
		}
		
		protected string _ProductCustom7 = string.Empty;
		public virtual string ProductCustom7
		{
			get
			{
				return _ProductCustom7;
			}
			
			set
			{
				_ProductCustom7 = value;
			}
		}
		
		protected string _ProductCustom8 = string.Empty;
		public virtual string ProductCustom8
		{
			get
			{
				return _ProductCustom8;
			}
			
			set
			{
				_ProductCustom8 = value;
			}
		}
		
		protected string _ProductCustom9 = string.Empty;
		public virtual string ProductCustom9
		{
			get
			{
				return _ProductCustom9;
			}
			
			set
			{
				_ProductCustom9 = value;
			}
		}
		
		protected string _ProductCustom10 = string.Empty;
		public virtual string ProductCustom10
		{
			get
			{
				return _ProductCustom10;
			}
			
			set
			{
				_ProductCustom10 = value;
			}
		}
		
		
		/// <summary>
		/// Copies the current broken rules into a new list. Later rule checks change the collection
		/// but not a list already returned.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> brokenRules = new List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule brokenRule in this.BrokenRulesCollection)
			{
				brokenRules.Add(brokenRule);
			}
			return brokenRules;
		}
		
		#region  Validation Rules
		
		/// <summary>
		/// CSLA calls this when it sets up validation. The work is forwarded to
		/// DoAddCustomBusinessRules, which is empty here, so the CheckRules calls in the
		/// constructors and Fetch find no rules unless a subclass adds them.
		/// </summary>
		protected override void AddBusinessRules()
		{
			DoAddCustomBusinessRules();
		}
		
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		#endregion
		
		/// <summary>
		/// Check whether we have changes to save.
		/// </summary>
		public bool NoNeedForSaving()
		{
			// A child row has no save state of its own, so the call goes to the application-flow
			// helper with a message pointing to the root object.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object."); //this should has been handled by the override method
			return true;
		}
		protected override void AddAuthorizationRules() {
		}
		
		/// <summary>
		/// No permission checks apply: this and the other Can methods return true, and
		/// AddAuthorizationRules adds nothing.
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
			bool result = true;
		    return result;
	    }
		public virtual bool CanEditObject()
	    {
			bool result = true;
		    return result;
	    }
		
		#endregion
		#region IRenrenexBusinessBase implementation
		
		/// <summary>
		/// CSLA uses this id for object identity, so two rows holding identical data still count as
		/// distinct objects.
		/// </summary>
		protected override object GetIdValue()
	    {
		    return _myId;
	    }

		/// <summary>
		/// Copies every data field except _myId, so the copy keeps its own identity. Strings are
		/// shared by reference, and nullable decimals and ints are copied by value.
		/// </summary>
		public void CloneFrom(ReportSalesByProductSummary source)
	   {
			this._ItemName=source._ItemName;
			this._ItemDescription=source._ItemDescription;
			this._Uom=source._Uom;
			this._CategoryId=source._CategoryId;
			this._SalesQuantity=source._SalesQuantity;
			this._CuHSalesRevenue=source._CuHSalesRevenue;
			this._CuHCostOfGoodsSold=source._CuHCostOfGoodsSold;
			this._CuHSalesProfit=source._CuHSalesProfit;
			this._PurchaseQuantity=source._PurchaseQuantity;
			this._CuHPurchaseSubtotal=source._CuHPurchaseSubtotal;
			this._CuHTotalProfit=source._CuHTotalProfit;
			this._ProductCustom1=source._ProductCustom1;
			this._ProductCustom2=source._ProductCustom2;
			this._ProductCustom3=source._ProductCustom3;
			this._ProductCustom4=source._ProductCustom4;
			this._ProductCustom5=source._ProductCustom5;
			this._ProductCustom6=source._ProductCustom6;
			this._ProductCustom7=source._ProductCustom7;
			this._ProductCustom8=source._ProductCustom8;
			this._ProductCustom9=source._ProductCustom9;
			this._ProductCustom10=source._ProductCustom10;
			// Flags the target as changed, since its contents were replaced from outside its own
			// setters.
			MarkDirty();
		}
		
		
		
	    #endregion
		
		
		
		#region Utility functions
		/// <summary>
		/// Set new id of itself. Called in constructor. This class has no rights to acquire id.
		/// </summary>
		private int SetNewId()
		{
			int result;
			// The lock keeps two constructors on different threads from reading the same counter
			// value.
			using (TimedLock.Lock(_lastLockObject))
			{
				// Post-decrement: the current value becomes this row's id and the counter moves
				// down. The first call gives -1 and leaves the counter at -2, the second call
				// gives -2.
				result = _lastId--;
				// When the counter reaches int.MinValue, both the result and the counter go back
				// to -1 instead of decrementing past the lowest int.
				if( result == int.MinValue) 
				{
					result = -1;
					_lastId = -1;
				}
				_myId = result;
				result = _myId;
			}
			return result;
		}
		#endregion
		#region Factory Methods
		/// <summary>
		/// Creates an uninitialized <see cref="ReportSalesByProductSummary" /> child object.
		/// </summary>
		protected GenReportSalesByProductSummary()
		{
			// The id is set before MarkAsChild and CheckRules, so the object already has its
			// identity when CSLA first uses it.
			SetNewId(); //Do this firstly.
			/* DO NOT SET ANY DEFAULT VALUES BESIDES PRIMITIVE TYPES HERE. */
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		} 
		
		/// <summary>
		/// Loads a <see cref="ReportSalesByProductSummary" /> object from the given SafeDataReader.
		/// </summary>
		/// <param name="dr">A SafeDataReader object pointing to a ReportSalesByProductSummary.</param>
		protected GenReportSalesByProductSummary(NullableDataReader dr)
		{
			// Same order as the parameterless constructor, with Fetch placed after the static
			// defaults so values read from the reader overwrite them.
			SetNewId();//Do this firstly.
			/* DO NOT SET ANY DEFAULT VALUES BESIDES PRIMITIVE TYPES HERE. */
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			// Runs the rules a second time, since Fetch has already called CheckRules.
			ValidationRules.CheckRules();
		}
		
		#endregion
		#region Root Data Access
		/// <summary>
		/// An empty hook that both constructors call before any data is loaded.
		/// </summary>
		protected virtual void SetStaticDefaultValues() {}
		/// <summary>
        /// Override this method for a new <see cref="ReportSalesByProductSummary"/> object. 
        /// Implements self default value setting logic during insertion.
        /// If a parent object is needed, then it has be given in the constructor.
		/// Setting default values that has to do with internal id's.
        /// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Returns the shared parser instance rather than creating a new one per call.
			return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
		}
		/// <summary>
		/// Loads default values for the <see cref="ReportSalesByProductSummary"/> collection item.	  
		/// </summary>
		[RunLocal]  //used this to run locally, reacting to different instantiations.  no database so it's all local. 
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		#region Data Access - Fetch
			
		/// <summary>
		/// Loads a <see cref="ReportSalesByProductSummary" /> object from the given data reader.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// Each column name must exist in the reader's result set. Text columns are read with
			// GetString, and numeric columns with the nullable getters so nulls survive.
			this._ItemName = dr.GetString("ItemName");
			this._ItemDescription = dr.GetString("ItemDescription");
			this._Uom = dr.GetString("Uom");
			this._CategoryId = dr.GetNullableInt32("CategoryId");
			this._SalesQuantity = dr.GetNullableDecimal("SalesQuantity");
			this._CuHSalesRevenue = dr.GetNullableDecimal("CuHSalesRevenue");
			this._CuHCostOfGoodsSold = dr.GetNullableDecimal("CuHCostOfGoodsSold");
			this._CuHSalesProfit = dr.GetNullableDecimal("CuHSalesProfit");
			this._PurchaseQuantity = dr.GetNullableDecimal("PurchaseQuantity");
			this._CuHPurchaseSubtotal = dr.GetNullableDecimal("CuHPurchaseSubtotal");
			this._CuHTotalProfit = dr.GetNullableDecimal("CuHTotalProfit");
			this._ProductCustom1 = dr.GetString("ProductCustom1");
			this._ProductCustom2 = dr.GetString("ProductCustom2");
			this._ProductCustom3 = dr.GetString("ProductCustom3");
			this._ProductCustom4 = dr.GetString("ProductCustom4");
			this._ProductCustom5 = dr.GetString("ProductCustom5");
			this._ProductCustom6 = dr.GetString("ProductCustom6");
			this._ProductCustom7 = dr.GetString("ProductCustom7");
			this._ProductCustom8 = dr.GetString("ProductCustom8");
			this._ProductCustom9 = dr.GetString("ProductCustom9");
			this._ProductCustom10 = dr.GetString("ProductCustom10");
			// Marks the row as already existing, not new, since its values came from the data
			// source.
			MarkOld();
			ValidationRules.CheckRules();
		}
		
		#endregion
		


		#endregion
	}

}
