/*
 * Works out a day-limited discount promo for editions other than Premium and builds the line of
 * text that shows it. InitAtStartupBeforeLogin runs InitDiscount. InitDiscount reads five string
 * values from the current user's registry folder. If any of them is missing, it asks the web
 * service for a new promo keyed by the short hardware key and saves all five, so later starts
 * reuse them. It then parses the values into the fields that GetPromoCodeText formats. Instance is
 * created lazily on first access.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Reflection;
    using Renrenex.Rapid.Base;
    using Renrenex.Rapid.LocalWebServices;
    using log4net;
    using Microsoft.Win32;

    public class DayLimitDiscountManager : IInitializeClass
    {
        private static DayLimitDiscountManager _instance;
        private bool _IsPercentage;
        /// <summary>
        /// Set only when a percentage promo has expired but its countdown is still positive;
        /// DiscountValue then holds the countdown figure, not the stored value.
        /// </summary>
        private bool _IsInCountDownPeriod;
        private string _PromoCode;
        private decimal _DiscountValue;
        /// <summary>
        /// Stays zero when there is no promo, the fetch returns null, or any step throws; it goes
        /// to zero or below once the promo has expired.
        /// </summary>
        private int _ValidPeriodDaysLeft;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public const string REG_KEY_PROMO = "PromoCode";
        public const string REG_KEY_GENDATE = "PromoStartDate";
        public const string REG_KEY_DAYS = "PromoValidDaysPeriod";
        public const string REG_KEY_VALUE = "PromoValue";
        public const string REG_KEY_ISPERC = "PromoIsPercent";

        /// <summary>
        /// The constructor does no setup, so every field keeps its default until
        /// InitAtStartupBeforeLogin runs.
        /// </summary>
        public static DayLimitDiscountManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DayLimitDiscountManager();
                }
                return _instance;
            }
        }

        public bool IsPercentage
        {
            get
            {
                return this._IsPercentage;
            }
            set
            {
                this._IsPercentage = value;
            }
        }

        public bool IsInCountDownPeriod
        {
            get
            {
                return this._IsInCountDownPeriod;
            }
            set
            {
                this._IsInCountDownPeriod = value;
            }
        }

        public string PromoCode
        {
            get
            {
                return this._PromoCode;
            }
            set
            {
                this._PromoCode = value;
            }
        }

        public decimal DiscountValue
        {
            get
            {
                return this._DiscountValue;
            }
            set
            {
                this._DiscountValue = value;
            }
        }

        public int ValidPeriodDaysLeft
        {
            get
            {
                return this._ValidPeriodDaysLeft;
            }
            set
            {
                this._ValidPeriodDaysLeft = value;
            }
        }

        public string GetPromoCodeText()
        {
            string message = string.Empty;
            if (this.ValidPeriodDaysLeft > 0)
            {
                // The amount shows as "15%" or "$15" depending on IsPercentage.
                message = LanguageHelper.GetMessage("{0} off discount promo code: {1}  ({2} days left)", new string[0], new string[] { this.IsPercentage ? (this.DiscountValue + "%") : ("$" + this.DiscountValue), this.PromoCode, this.ValidPeriodDaysLeft.ToString() });
                // With exactly one day left, this replaces the text built just above with the
                // last-day wording.
                if (this.ValidPeriodDaysLeft == 1)
                {
                    message = LanguageHelper.GetMessage("{0} off discount promo code: {1}  (Last Day TODAY)", new string[0], new string[] { this.IsPercentage ? (this.DiscountValue + "%") : ("$" + this.DiscountValue), this.PromoCode });
                }
            }
            else if (this.IsInCountDownPeriod)
            {
                // The amount here is the countdown value from InitDiscount, so a percentage promo
                // shows one point less for each day after it expires.
                message = LanguageHelper.GetMessage("{0} off discount promo code: {1}  (Just for TODAY)", new string[0], new string[] { this.IsPercentage ? (this.DiscountValue + "%") : ("$" + this.DiscountValue), this.PromoCode, this.ValidPeriodDaysLeft.ToString() });
            }
            // Returns an empty string when no days are left and no countdown is running.
            return message;
        }

        private void InitDiscount()
        {
            // Premium returns early with all fields at their defaults, so GetPromoCodeText returns
            // an empty string.
            if (CurrentSession.EditionLicensed == EnumEdition.Enums.Premium)
            {
                return;
            }
            try
            {
                string keyPromo = (string) BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_PROMO);
                string keyGenDate = (string) BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_GENDATE);
                string keyDay = (string) BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_DAYS);
                string keyValue = (string) BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_VALUE);
                string keyIsPerc = (string) BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_ISPERC);
                // If any one of the five values is missing, a new promo is fetched and all five
                // are overwritten, so old and new values never mix.
                if (string.IsNullOrEmpty(keyPromo) || string.IsNullOrEmpty(keyGenDate) || string.IsNullOrEmpty(keyDay) || string.IsNullOrEmpty(keyValue) || string.IsNullOrEmpty(keyIsPerc))
                {
                    NewDayLimitDiscountResult discountData = WSProxy.GetNewDayLimitDiscount(HardwareInfo.Instance.GetShortHardwareKey());
                    // Nothing is written to the registry in this case, so the next call asks the
                    // web service again.
                    if (discountData == null)
                    {
                        this._ValidPeriodDaysLeft = 0;
                        return;
                    }
                    keyPromo = discountData.PromoCode;
                    // Only the date part is stored, in the current culture's default format;
                    // DateTime.Parse below reads it back using the current culture.
                    keyGenDate = discountData.GeneratedDate.Date.ToString();
                    keyDay = discountData.ValidDaysPeriod.ToString();
                    keyValue = discountData.DiscountValue.ToString();
                    keyIsPerc = discountData.isPercentage.ToString();
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_PROMO, keyPromo, RegistryValueKind.String);
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_GENDATE, keyGenDate, RegistryValueKind.String);
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_DAYS, keyDay, RegistryValueKind.String);
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_VALUE, keyValue, RegistryValueKind.String);
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_ISPERC, keyIsPerc, RegistryValueKind.String);
                }
                this._PromoCode = keyPromo;
                // A parse failure here or below goes to the catch block, and PromoCode has already
                // been set by then.
                this._IsPercentage = bool.Parse(keyIsPerc);
                this._DiscountValue = decimal.Parse(keyValue);
                this._IsInCountDownPeriod = false;
                DateTime keyGenDateDT = DateTime.Parse(keyGenDate).AddDays(double.Parse(keyDay));
                // Expiry is midnight of the generation date plus the valid days. With 7 valid
                // days, at 10:00 on day 5 the time left is 1.58 days, which rounds up to 2; on day
                // 6 it is 0.58, giving 1. A fraction just past expiry, such as -0.4, rounds up to
                // 0.
                this._ValidPeriodDaysLeft = (int) Math.Ceiling(keyGenDateDT.Subtract(DateTime.Now).TotalDays);
                // The decimal is truncated before adding. For a value of 20 and 0 days left this
                // gives 19, and with -5 days left it gives 14, so it stays positive down to -18
                // days left.
                int countDownDaysForIndefitePeriodPromo = ((int) this._DiscountValue) + this._ValidPeriodDaysLeft - 1;
                // Only expired percentage promos get a countdown; an expired fixed-amount promo
                // shows no text.
                if ((this._IsPercentage && (this._ValidPeriodDaysLeft <= 0)) && (countDownDaysForIndefitePeriodPromo > 0))
                {
                    this._IsInCountDownPeriod = true;
                    this._DiscountValue = countDownDaysForIndefitePeriodPromo;
                }
            }
            catch (Exception ex)
            {
                // Registry, web service and parse errors all end here. Setting days left to zero
                // hides the promo unless the countdown flag was already set.
                log.Error(ex);
                this._ValidPeriodDaysLeft = 0;
            }
        }

        /// <summary>
        /// Does nothing; the discount depends only on the startup call.
        /// </summary>
        public void InitAfterLogin()
        {
        }

        public void InitAtStartupBeforeLogin()
        {
            // Calling this again reuses the stored registry values and only contacts the web
            // service when one of them is missing.
            this.InitDiscount();
        }
    }
}
