/*
 * Holds a read-only snapshot of one currency's display and formatting settings for use in cache
 * lists. An instance is filled in one of two ways: GetCurrencyCacheObject copies every field from
 * a Currency, and the internal constructor reads same-named columns from a NullableDataReader.
 * Identity rests only on CurrencyId, because GetIdValue, GetHashCode and both Equals overloads use
 * nothing else. Two snapshots of the same currency therefore compare equal even when their text
 * differs. Description serves as both the display name and the string form, and CurrencyId serves
 * as the display id.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using System.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    
    public class CurrencyCacheObject : ReadOnlyBase<CurrencyCacheObject>, IDisplayObject
    {
        #region Persistent Properties

        /// <summary>
        /// Stays 0 until filled, and NullableCurrencyId below reads 0 as no currency.
        /// </summary>
        protected Int32 _CurrencyId = 0;

        public Int32 CurrencyId
        {
          get{ return _CurrencyId;}
          set{ _CurrencyId = value;}
        }

        protected string _Description = string.Empty;

        public string Description
        {
          get{ return _Description;}
          set{ _Description = value;}
        }

        protected Boolean _IsActive = false;

        public Boolean IsActive
        {
          get{ return _IsActive;}
          set{ _IsActive = value;}
        }

        protected string _Code = string.Empty;

        public string Code
        {
          get{ return _Code;}
          set{ _Code = value;}
        }

        protected string _Symbol = string.Empty;

        public string Symbol
        {
          get{ return _Symbol;}
          set{ _Symbol = value;}
        }

        protected System.Int16 _DecimalPlaces = 0;

        public System.Int16 DecimalPlaces
        {
          get{ return _DecimalPlaces;}
          set{ _DecimalPlaces = value;}
        }

        protected string _DecimalSeparator = string.Empty;

        public string DecimalSeparator
        {
          get{ return _DecimalSeparator;}
          set{ _DecimalSeparator = value;}
        }

        protected string _ThousandsSeparator = string.Empty;

        public string ThousandsSeparator
        {
          get{ return _ThousandsSeparator;}
          set{ _ThousandsSeparator = value;}
        }

        protected System.Int16 _CRCurrencyPositionType = 0;

        public System.Int16 CRCurrencyPositionType
        {
          get{ return _CRCurrencyPositionType;}
          set{ _CRCurrencyPositionType = value;}
        }

        protected System.Int16 _CRNegativeType = 0;

        public System.Int16 CRNegativeType
        {
          get{ return _CRNegativeType;}
          set{ _CRNegativeType = value;}
        }


        #endregion //Persistent Properties

        #region Overrides

        /// <summary>
        /// Returns a value indicating the ID of this object
        /// </summary>
        protected override object GetIdValue()
        {
          // Returning the id keeps CSLA's identity handling consistent with Equals and GetHashCode
          // below.
          return _CurrencyId;
        }

        /// <summary>
        /// Override to be able to test for further
        /// equality beyond the default behaviour.
        /// </summary>
        public override int GetHashCode()
        {
          // The hash is the id itself, so CurrencyId 7 hashes to 7 and objects that Equals treats
          // as equal always hash alike.
          return _CurrencyId;
        }

        /// <summary>
        /// Override to be able to test for further
        /// equality beyond the default behaviour.
        /// </summary>
        public override bool Equals(object obj)
        {
          if (obj == null)
            return false;

          // The as-cast yields null for any other type, so comparing with a non-currency object
          // returns false instead of throwing; the object cast keeps any overloaded == operator
          // out of the null test.
          var p = obj as CurrencyCacheObject;
          if ((object)p == null)
            return false;

          // Return true if the fields match:
          return _CurrencyId.Equals(p._CurrencyId);
        }

        /// <summary>
        /// Used to compare if the current object is equal to another of the same type
        /// </summary>
        /// <param name="p">The object to compare to</param>
        public bool Equals(CurrencyCacheObject p)
        {
            // If parameter is null return false:
            if ((object)p == null)
                return false;

            return _CurrencyId.Equals(p._CurrencyId);
        }

        #endregion //Overrides

        #region Constructors

    
        public CurrencyCacheObject() { }

        public static CurrencyCacheObject GetCurrencyCacheObject(Currency o)
        {
            // Copies all ten values field by field from the Currency, and a null o throws
            // NullReferenceException at the first read.
            CurrencyCacheObject returnValue = new CurrencyCacheObject();
            returnValue._CurrencyId = o.CurrencyId;
            returnValue._Description = o.Description;
            returnValue._IsActive = o.IsActive;
            returnValue._Code = o.Code;
            returnValue._Symbol = o.Symbol;
            returnValue._DecimalPlaces = o.DecimalPlaces;
            returnValue._DecimalSeparator = o.DecimalSeparator;
            returnValue._ThousandsSeparator = o.ThousandsSeparator;
            returnValue._CRCurrencyPositionType = o.CRCurrencyPositionType;
            returnValue._CRNegativeType = o.CRNegativeType;
            return returnValue;
        }

        // used to load a cache object from a datareader
        internal CurrencyCacheObject(NullableDataReader dr)
        {
            // Column names must match these strings exactly, and how a database null in any column
            // becomes a value is left to the NullableDataReader getters.
            _CurrencyId = dr.GetInt32("CurrencyId");
            _Description = dr.GetString("Description");
            _IsActive = dr.GetBoolean("IsActive");
            _Code = dr.GetString("Code");
            _Symbol = dr.GetString("Symbol");
            _DecimalPlaces = dr.GetInt16("DecimalPlaces");
            _DecimalSeparator = dr.GetString("DecimalSeparator");
            _ThousandsSeparator = dr.GetString("ThousandsSeparator");
            _CRCurrencyPositionType = dr.GetInt16("CRCurrencyPositionType");
            _CRNegativeType = dr.GetInt16("CRNegativeType");
        }
            #region IDisplayObject Members

        /// <summary>
        /// Explicit interface members give display code the Description and CurrencyId without
        /// adding public names.
        /// </summary>
        String IDisplayObject.Name
        {
            get { return this.Description; }
        }

        /// <summary>
        /// Bound lists and combo boxes that call ToString show the Description.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }

        int IDisplayObject.IdObject
        {
            get { return this.CurrencyId; }
        }

        #endregion


        #endregion //Constructors


          #region Convenient properties

      public int? NullableCurrencyId
      {
          get
          {
              // Ids of zero or below mean no currency, including the default 0 of an unfilled
              // object: 0 or -3 give null, while 12 gives 12.
              if (CurrencyId <= 0)
                  return null;
              return CurrencyId;
          }
      }

      #endregion
    }

}
