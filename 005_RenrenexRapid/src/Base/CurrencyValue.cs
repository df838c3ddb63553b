using System;
using System.Reflection;

using Renrenex.Rapid.Module;

using log4net;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// CurrencyValue takes into account negative zeroes (zeroes are always equal to positive zeroes) and Null values  
    /// (Null values are always equal to each other) so that efficient data structures like Dictionaries can be used with
    /// them. 
    /// </summary>
    [Serializable]
    public class CurrencyValue : IComparable, IComparable<CurrencyValue>
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        private int _CurrencyId;
        public int CurrencyId
        {
            get
            {
                return _CurrencyId;
            }
            set
            {
                _CurrencyId = value;
            }
        }
        private decimal? _Value;
        public decimal? Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        #region Constructors

        public CurrencyValue(int currencyId, decimal? value)
        {
            _CurrencyId = currencyId;
            Value = value;
        }
        #endregion

        #region Business Methods

        /// <summary>
        /// Reduce the number of unique values in the object by rounding the value.
        /// </summary>
        public void Round()
        {
            // A null value is left untouched. The rounding rule for each currency comes from
            // CurrencyCacheListManager.
            if (_Value.HasValue)
            {
                Value = CurrencyCacheListManager.Instance.Round(Value, CurrencyId);
            }
        }
        /// <summary>
        /// Display the value in its own currency
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return StringUtil.GetCurrencyFigure(CurrencyId, Value);
        }

        /// <summary>
        /// A null value converts as zero here, whereas ToCurrency passes null through.
        /// </summary>
        public decimal ToHomeCurrency()
        {
            return CurrencyConversion.ToHomeCurrency(Value ?? 0, CurrencyId);
        }
        public decimal FromHomeCurrency()
        {
            return CurrencyConversion.FromHomeCurrency(Value ?? 0, CurrencyId);
        }
        public decimal? ToCurrency(int toCurrencyId)
        {
            return CurrencyConversion.ToCurrency(Value, CurrencyId, toCurrencyId);
        }
        #endregion

        #region Equals and GetHashCode implementation
        /// <summary>
        /// Compare to another CurrencyValue.   Two CurrencyValues are equal if they are in the same 
        /// currency and they have the same number value.  Two Null objects are equal. 
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns>True if they have the same value</returns>
        public static bool operator ==(CurrencyValue l, CurrencyValue r)
        {
            // This also covers both sides being null.
            if (object.ReferenceEquals(l, r))
            {
                return true;
            }
            // The casts to object keep this check from recursing into the operator.
            if ((object)l == null || (object)r == null)
            {
                return false;
            }
            return l.Equals(r);
        }
        /// <summary>
        /// Compare to another CurrencyValue.   Two CurrencyValues are equal if they are in the same 
        /// currency and they have the same number value.  Two Null objects are equal. 
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns>False if they have the same value</returns>
        public static bool operator !=(CurrencyValue l, CurrencyValue r)
        {
            return !(l == r);
        }
        /// <summary>
        /// Check for value equality.  Two CurrencyValues are equal if they are in the same 
        /// currency and they have the same number value.  Two Null objects are equal. 
        /// </summary>
        /// <param name="ob"></param>
        /// <returns>True if the contents are the same, regardless of location in memory</returns>
        public override bool Equals(object ob)
        {
            // if the other object is null, then it's obviously not equal
            if (ob == null)
            {
                return false;
            }
            // Make sure the other object is the same type
            if (!(ob is CurrencyValue))
            {
                return false;
            }
            // Double-check the currency is the same
            var other = (CurrencyValue)ob;
            // Equal amounts in different currencies are never equal.
            if (this.CurrencyId != other.CurrencyId)
            {
                return false;
            }
            // Check the values
            return this.Value == other.Value;
        }
        /// <summary>
        /// If objects are unequal, try to return a different number.  Objects with different hashCodes are definitely
        /// different.  If two objects are the same on all accounts, they'll have the same hashCode.  If they have 
        /// the same hashCodes they might not be the same.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Equal instances share CurrencyId and Value, so their hash codes agree, and a null
            // Value hashes as 0. Changing Value or CurrencyId, Round included, while the object is
            // a dictionary key makes it unfindable.
            return (this.CurrencyId.GetHashCode() & this.Value.GetHashCode());
        }

        #endregion
        #region IComparable<CurrencyValue> Members

        /// <summary>
        /// Orders by currency code first, with currencies lacking a code placed first. Different
        /// ids with the same code fall through to the amount. Null amounts sort before any amount.
        /// other must not be null.
        /// </summary>
        public int CompareTo(CurrencyValue other)
        {
            if (_CurrencyId != other._CurrencyId)
            {
                string current = CurrencyCacheListManager.Instance.GetCurrencyCode(_CurrencyId);
                string comparing = CurrencyCacheListManager.Instance.GetCurrencyCode(other._CurrencyId);

                if (string.IsNullOrEmpty(current) && string.IsNullOrEmpty(comparing))
                {
                    return 0;
                }
                else if (string.IsNullOrEmpty(current))
                {
                    return -1;
                }
                else if (string.IsNullOrEmpty(comparing))
                {
                    return 1;
                }

                int currencyCompare = current.CompareTo(comparing);
                if (currencyCompare != 0)
                {
                    return currencyCompare;
                }
            }

            if (other.Value == null && Value == null)
            {
                return 0;
            }
            else if (Value == null)
            {
                return -1;
            }
            else if (other.Value == null)
            {
                return 1;
            }
            else
            {
                // The sign of other minus this gives the order. With this at 5 and other at 3 the
                // difference is -2, so this sorts after.
                decimal i = (decimal)(other.Value - Value);
                if (i < 0)
                {
                    return 1;
                }
                else if (i == 0)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }

        #endregion
        #region IComparable Members

        /// <summary>
        /// Anything that is not a CurrencyValue, null included, sorts before this instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is CurrencyValue))
            {
                return 1;
            }
            return CompareTo((CurrencyValue)obj);
        }
        #endregion
    }
}
