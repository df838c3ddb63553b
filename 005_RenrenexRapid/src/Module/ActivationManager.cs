using System;
using System.Collections.Generic;
using System.Text;
using Csla.Core;
using System.Diagnostics;
using Csla.Security;
using Org.BouncyCastle.Math;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Renrenex.Rapid.Base;
using System.IO;
using System.Reflection;
using System.Data;
using log4net;
using System.Data.SqlClient;
using System.Globalization;
using Csla.Data;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Module
{
    public class ActivationManager : IInitializeClass
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const int SHA1_HASH_BYTE_LENGTH = 20;

        public const int ECDSA_POINT_BASE_32_LENGTH = 32;

        public const int MaxCombinedItemsAndCustomers = 100;

        static ActivationManager _instance;  // singleton

        private bool _inFlowAcctEmailInit = false;
        private string _inFlowAcctEmail;
        private bool _inFlowAcctPwdInit = false;
        private string _inFlowAcctPwd;
        private bool _LicenseKeyInit = false;
        private string _LicenseKey;
        private bool _ActivationKeyInit = false;
        private string _ActivationKey;
        private bool _TrialKeyInit = false;
        private string _TrialKey;
        private HardwareInfo _HWInfo;
        private bool? _HasValidTrial;
        // saved result from asking web service for license keys
        V2WebAccountLicensesResult acctResult;

        // public key for the ECDSA algorithm
        public static BigInteger PublicKeyX = new BigInteger("919291401153434938246310352491533947822234049391");
        public static BigInteger PublicKeyY = new BigInteger("1321458681475880775128510370477502205073698043046");

        public static ActivationManager Instance
        { get { if (_instance == null) { _instance = new ActivationManager(); } return _instance; } }

        private static string ENCRYPT_TEXT = "ENCRYPTION_KEY_PLACEHOLDER";

        public string inFlowAcctEmail
        {
            get
            {
                // The init flag caches a null registry value as well, so the registry is read at
                // most once per run.
                if (!_inFlowAcctEmailInit)
                {
                    _inFlowAcctEmail = (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("inFlowAcctEmail");
                    _inFlowAcctEmailInit = true;
                }
                return _inFlowAcctEmail;
            }
            set
            {
                _inFlowAcctEmail = value;
            }
        }

        public string inFlowAcctPwd
        {
            get
            {
                if (!_inFlowAcctPwdInit)
                {
                    // A failed decryption yields an empty string, not an exception.
                    _inFlowAcctPwd = GetinFlowAcctPwdFromRegistry();
                    _inFlowAcctPwdInit = true;
                }
                return _inFlowAcctPwd;
            }
            set
            {
                _inFlowAcctPwd = value;
            }
        }

        /// <summary>
        /// Gets the license key that was used with inFlow v1 on this computer.
        /// v1 wrote the license key in the local machine registry (though it did
        /// not have a trial).
        /// </summary>
        /// <returns></returns>
        public string GetV1LicenseKey()
        {
            try
            {
                // A missing registry key makes OpenSubKey return null. The resulting exception is
                // caught and null is returned.
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"Software\inFlow Inventory", false);
                return RK.GetValue("LicenseKey") as string;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Gets the activation key that was used with inFlow v1 on this computer.
        /// v1 wrote the activation key in the local machine registry (though it did
        /// not have a trial).
        /// </summary>
        /// <returns></returns>
        public string GetV1ActivationKey()
        {
            try
            {
                RegistryKey RK = Registry.LocalMachine.OpenSubKey(@"Software\inFlow Inventory", false);
                return RK.GetValue("ActivationKey") as string;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Checks to see whether inFlow v1 is activated.  This means that we
        /// are using v1 because the person purchased before the v2 rollout, but
        /// they are using the v2 application.  They should be given a license key
        /// and allowed to migrate the data to v2 and get onto the normnal upgrade path
        /// </summary>
        /// <returns></returns>
        public bool HasV1Activation()
        {
            string v1LicenseKey = GetV1LicenseKey();
            // Only the shape is checked, 32 and 64 base-32 characters. No signature is verified
            // for v1 keys.
            if (!Base32.IsBase32String(v1LicenseKey, 32))
                return false;

            string v1ActivationKey = GetV1ActivationKey();
            if (!Base32.IsBase32String(v1ActivationKey, 64))
                return false;

            return true;
        }

        /// <summary>
        /// Gets the trial start date, or null if there is not a trial key
        /// saved.
        /// </summary>
        public DateTime? TrialStartDate
        {
            get
            {
                // Reads the registry directly rather than the cached TrialKey. Only the layout is
                // checked, so an unsigned or expired key still yields a date.
                string TK = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialKey") as string;
                if (string.IsNullOrEmpty(TK))
                    return null;

                string[] A = TK.Split('-');
                if (A.Length != 7)
                    return null;
                if (A[0].Trim() != "02")
                    return null;
                if (A[1].Trim() != "T")
                    return null;

                DateTime StartDate;
                if (!DateTime.TryParseExact(A[3].Trim(), "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out StartDate))
                    return null;
                return StartDate;
            }
        }

        /// <summary>
        /// Gets the trial end date, or null if there is not a trial key
        /// saved.
        /// </summary>
        public DateTime? TrialEndDate
        {
            get
            {
                // Same format-only parsing as TrialStartDate, taking part 4 instead of part 3.
                string TK = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialKey") as string;
                if (string.IsNullOrEmpty(TK))
                    return null;

                string[] A = TK.Split('-');
                if (A.Length != 7)
                    return null;
                if (A[0].Trim() != "02")
                    return null;
                if (A[1].Trim() != "T")
                    return null;

                DateTime EndDate;
                if (!DateTime.TryParseExact(A[4].Trim(), "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out EndDate))
                    return null;
                return EndDate;
            }
        }

        /// <summary>
        /// Gets the number of trial days left, or null if there is not a
        /// trial key.  This number may be negative if the trial is expired.
        /// It will not be a number bigger than the total possible trial days.
        /// </summary>
        public int? TrialDaysLeft
        {
            get
            {
                DateTime? trialEndDate = TrialEndDate;
                if (!trialEndDate.HasValue) return null;

                DateTime? trialStartDate = TrialStartDate;
                if (!trialStartDate.HasValue) return null;

                DateTime start = trialStartDate.Value;
                DateTime end = trialEndDate.Value;

                // Both counts are whole days and TimeSpan.Days truncates toward zero. With a
                // 30-day trial and now 2 days before the start, forwards is 32 and is clamped to
                // 30. At 3.5 days past the end, the result is -3.
                int totalTrial = end.Subtract(start).Days;
                int forwards = end.Subtract(DateTime.UtcNow).Days;
                if (forwards > totalTrial)
                {
                    return totalTrial;
                }
                return forwards;
            }
        }

        /// <summary>
        /// The edition that the user has asked to trial.  This will return null
        /// if it cannot determine something.
        /// </summary>
        public EnumEdition.Enums? TrialTargetEdition
        {
            get
            {
                try
                {
                    object o = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialTargetEdition", null);
                    if (o == null) return null;
                    // Stored as a single letter. Unknown letters or unreadable values give null,
                    // which SetSoftwareEditionFromRegistry treats as Premium.
                    switch (o.ToString().Trim().ToUpper())
                    {
                        case "R":
                            return EnumEdition.Enums.Regular;
                        case "P":
                            return EnumEdition.Enums.Premium;
                        case "F":
                            return EnumEdition.Enums.Free;
                    }
                }
                catch (Exception)
                {
                }

                return null;
            }
            set
            {
                string asString = null;
                if (value.HasValue)
                {
                    switch (value.Value)
                    {
                        case EnumEdition.Enums.Free:
                            asString = "F";
                            break;
                        case EnumEdition.Enums.Regular:
                            asString = "R";
                            break;
                        case EnumEdition.Enums.Premium:
                            asString = "P";
                            break;
                    }
                }

                // A null value, or an edition without a letter, removes the value, and a missing
                // value does not throw.
                if (asString == null)
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.DeleteValue("TrialTargetEdition", false);
                else
                    BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("TrialTargetEdition", asString, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// LicenseKey String
        /// </summary>
        public string LicenseKey
        {
            get
            {
                if (!_LicenseKeyInit)
                {
                    _LicenseKey = GetLicenseKeyFromRegistry();
                    _LicenseKeyInit = true;
                }
                return _LicenseKey;
            }
            set
            {
                _LicenseKey = value;
            }
        }

        public string GetLicenseKey()
        {
            try
            {
                return LicenseKey;
            }
            catch (Exception)
            {
                // A failing registry read becomes an empty string, while a missing value stays
                // null.
                return string.Empty;
            }
        }

        /// <summary>
        /// ActivationKey String
        /// </summary>
        public string ActivationKey
        {
            get
            {
                if (!_ActivationKeyInit)
                {
                    _ActivationKey = GetActivationKeyFromRegistry();
                    _ActivationKeyInit = true;
                }
                return _ActivationKey;
            }
            set
            {
                _ActivationKey = value;
            }
        }

        public string GetActivationKey()
        {
            try
            {
                return ActivationKey;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// TrialKey String
        /// </summary>
        public string TrialKey
        {
            get
            {
                if (!_TrialKeyInit)
                {
                    _TrialKey = GetTrialKeyFromRegistry();
                    _TrialKeyInit = true;
                }
                return _TrialKey;
            }
            set
            {
                _TrialKey = value;
            }
        }

        public HardwareInfo HWInfo
        {
            get
            {
                if (_HWInfo == null)
                {
                    _HWInfo = HardwareInfo.Instance;
                }
                return _HWInfo;
            }
            set
            {
                _HWInfo = value;
            }
        }

        /// <summary>
        /// Checks to see if the computer has a valid, unexpired trial.  Does
        /// not check to see if the computer is activated full.
        /// This property caches the result of validation so that the checksum
        /// need not be recomputed.
        /// </summary>
        public bool HasValidTrial
        {
            get
            {
                // Verified only once per cached value. SetTrialKey and
                // SetSoftwareEditionFromRegistry refresh the cache through VerifyTrialKey.
                if (!_HasValidTrial.HasValue)
                {
                    try
                    {
                        _HasValidTrial = VerifyTrialKey();
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                        _HasValidTrial = false;
                    }
                }
                return _HasValidTrial.Value;
            }
        }

        /// <summary>
        /// Checks if the software is currently setup as a trial.  The software
        /// is on a trial when it can start a trial, but is not currently using
        /// a paid-for license.  Invalid trials are not counted.
        /// </summary>
        /// <returns>True if software is on a valid trial</returns>
        public bool IsOnTrial()
        {
            EnumEdition.Enums thisSessionEdition = CurrentSession.EditionCurrent;
            EnumEdition.Enums fullEdition = CurrentSession.EditionLicensed;
            // Relies on the enum values ranking editions. The session runs above the licensed
            // level only while a trial raised EditionCurrent in SetSoftwareEditionFromRegistry.
            return thisSessionEdition > fullEdition;
        }  

        /// <summary>
        /// Checks to see if the passed in string has the correct form for a
        /// V2 trial key.  This is based on the length of the parts, but does
        /// not do much checking.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool TrialKeyFormatIsValid(string s)
        {
            // Only edition P is accepted, matching the edition check in VerifyTrialKeyHelper.
            // Base-32 here means uppercase A–Z and 2–7 only: 32 characters encode 20 bytes and 64
            // characters encode r and s.
            Regex R = new Regex(@"^02-T-P-[0-9]{8}-[0-9]{8}-[A-Z234567]{32}-[A-Z234567]{64}$");
            return R.IsMatch(s);
        }

        /// <summary>
        /// Checks to see if the passed in string has the correct form for a
        /// V2 activation key.  This is based on the length of the parts, but does
        /// not do much checking.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ActivationKeyFormatIsValid(string s)
        {
            Regex R = new Regex(@"^02-L-[PR]-[0-9]{8}-[A-Z234567]{32}-[A-Z234567]{32}-[A-Z234567]{64}$");
            return R.IsMatch(s);
        }

        /// <summary>
        /// Checks to see if the passed in string has the correct form for a
        /// license key: 32 base 32 characters.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool LicenseKeyFormatIsValid(string s)
        {
            Regex R = new Regex(@"^[A-Z234567]{32}$");
            return R.IsMatch(s);
        }

        /// <summary>
        /// Checks to see if the given license key in string form is valid.  If
        /// so, it parses out the edition from the key and returns it.  If not,
        /// this returns null.
        /// </summary>
        /// <param name="AK"></param>
        /// <returns></returns>
        public static EnumEdition.Enums? GetEdition(string AK)
        {
            if (!ActivationKeyFormatIsValid(AK))
                return null;
            // "02-L-" is five characters, so index 5 is the edition letter. The regex check above
            // guarantees it exists.
            switch (AK[5])
            {
                case 'P':
                    return EnumEdition.Enums.Premium;

                case 'R':
                    return EnumEdition.Enums.Regular;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets a V2 trial key.  This does NOT check if it is correct.  It
        /// updates cached data and looks at the registry to see how the software
        /// should proceed.
        /// </summary>
        /// <param name="trialKey"></param>
        public void SetTrialKey(string trialKey)
        {
            // Order matters: the key and hardware info are written first, then the timestamp, and
            // only then is the edition recomputed. Recomputing reads all three back from the
            // registry. No validation happens before the write; an invalid key is stored and
            // simply fails verification, leaving the licensed edition in place.
            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("TrialKey", trialKey);
            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("TrialHardware", HWInfo.EncodeFullHardwareInfo());
            TrialKey = TrialKey; // sets nothing, but tells us that it's set from external
            UpdateTrialTimestamp(trialKey);
            SetSoftwareEditionFromRegistry();
        }

        /// <summary>
        /// Verifies whether the trial key stored in the registry is correct,
        /// based on the current trial key.  
        /// </summary>
        public bool VerifyTrialKey()
        {
            try
            {
                // The cache is refreshed on both outcomes. On failure, false is cached before the
                // exception is rethrown, so HasValidTrial stays consistent with the last check.
                bool rv = VerifyTrialKeyHelper();
                _HasValidTrial = rv;
                return rv;
            }
            catch (Exception)
            {
                _HasValidTrial = false;
                throw;
            }
        }

        private bool VerifyTrialKeyHelper()
        {
            string trialKey = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialKey") as string;
            string trialInfo = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialInfo") as string;
            string trialHardware = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialHardware") as string;

            if (string.IsNullOrEmpty(trialKey))
                return false;
            if (string.IsNullOrEmpty(trialInfo))
                return false;
            // Without a stored TrialHardware value, the current machine's info is used instead.
            // The hardware check then reduces to comparing this computer's short key with the
            // key's hardware part.
            if (string.IsNullOrEmpty(trialHardware))
                trialHardware = HWInfo.EncodeFullHardwareInfo();

            // Expected layout: "02-T-P-<start yyyyMMdd>-<end yyyyMMdd>-<32-char hardware
            // key>-<64-char signature>". Each failed check throws, and VerifyTrialKey turns that
            // into a cached false.
            string[] parts = trialKey.Split('-');
            if (parts.Length != 7)
                throw new InvalidTrialException("Format of trial key is invalid");
            if (parts[0].Trim() != "02")
                throw new InvalidTrialException("Version of trial key is invalid");
            if (parts[1].Trim() != "T")
                throw new InvalidTrialException("Key is not specified properly as a trial key");
            if (parts[2].Trim() != "P")
                throw new InvalidTrialException("Key is not specified to the proper software edition");

            DateTime StartDate;
            if (!DateTime.TryParseExact(parts[3].Trim(), "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out StartDate))
                throw new InvalidTrialException("Start date is not specified properly in trial key");
            // The key becomes usable one day before its start date. The parsed date is midnight of
            // that day and is compared directly with UTC now.
            if (DateTime.UtcNow < StartDate.AddDays(-1))
                throw new InvalidTrialException("Trial key is not valid right now");

            DateTime EndDate;
            if (!DateTime.TryParseExact(parts[4].Trim(), "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out EndDate))
                throw new InvalidTrialException("End date is not specified properly in trial key");
            // The end date parses to midnight at the start of that day, so the trial stops as that
            // day begins, measured against UTC now.
            if (DateTime.UtcNow > EndDate)
                throw new InvalidTrialException("Trial key is not valid right now");

            // check the hardware info
            string expectedHardwareInfo = parts[5];

            HardwareInfo hwi = new HardwareInfo();
            try
            {
                hwi.DecodeFullHardwareInfo(trialHardware);
            }
            catch (Exception ex)
            {
                throw new InvalidTrialException("Trial hardware information has a syntax error", ex);
            }

            // The short hardware key must come from the stored full hardware info
            // (case-insensitive). Separately, the live machine must still match that stored info,
            // so the key is bound both to the record and to the current computer.
            if (hwi.GetShortHardwareKey().ToLowerInvariant() != expectedHardwareInfo.ToLowerInvariant())
                throw new InvalidTrialException("Trial key does not match the specified hardware info");
            if (!HWInfo.HardwareMatches(hwi))
                throw new InvalidTrialException("Hardware has changed too much from the trial key hardware info");

            // verify the signature
            string signature = parts[6];
            if (signature.Length != ECDSA_POINT_BASE_32_LENGTH * 2)
                throw new InvalidTrialException("The trial key signature is not the right length");
            // Same rule as for activation keys: the signature covers the untrimmed parts 0–5
            // joined by '-'.
            string message = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", 
                parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
            if (!VerifySignature(Encoding.UTF8.GetBytes(message), signature))
                throw new InvalidTrialException("Could not verify the signature on the trial key");

            // verify the trialInfo
            string tiDec = PasswordHasher.Decrypt(trialInfo, ENCRYPT_TEXT);
            string[] subParts = tiDec.Split('#');
            if (subParts.Length != 2)
                throw new InvalidTrialException("Trial info has a syntax error");
            if (subParts[0] != trialKey)
                throw new InvalidTrialException("Trial info is not for the right trial key");
            DateTime ti;
            if (!DateTime.TryParseExact(subParts[1].Trim(), "yyyyMMddHHmm",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out ti))
                throw new InvalidTrialException("Trial info has a syntax error in the date");
            // The stored timestamp was UTC now when the key was set. If it lies more than an hour
            // ahead of the current clock, the clock has been moved back since then. The hour
            // allows small clock corrections.
            if (ti > DateTime.UtcNow.AddHours(1))
                throw new InvalidTrialException("inFlow Inventory has detected tampering with the trial time");

            return true;
        }

        /// <summary>
        /// Sets the current type time in the trial information.  This should be
        /// done when a valid trial has been entered in.
        /// </summary>
        /// <param name="trialKey"></param>
        private void UpdateTrialTimestamp(string trialKey)
        {
            // Minute resolution in UTC. VerifyTrialKeyHelper parses this exact "yyyyMMddHHmm" form
            // and requires exactly one '#'.
            string tiSub = trialKey + "#" + DateTime.UtcNow.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
            string tiEnc = PasswordHasher.Encrypt(tiSub, ENCRYPT_TEXT);
            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("TrialInfo", tiEnc);
        }

        public void DeactivateinFlow()
        {
            RegistryKey RK = null;
            try
            {
                RK = BasicRegistryHelper.RegistryCurrentUserFolderWriteable;
            }
            catch (Exception)
            {
            }

            // If the registry folder exists
            if (RK != null)
            {
                // Trial values are left alone, so a valid trial keeps working after deactivation.
                // Missing values are ignored.
                RK.DeleteValue("LicenseKey", false);
                RK.DeleteValue("HardwareInfo", false);
                RK.DeleteValue("ActivationKey", false);
            }

            _LicenseKeyInit = false;
            _LicenseKey = null;

            // Cleared so the next HWInfo access reloads HardwareInfo.Instance.
            _HWInfo = null;

            _ActivationKeyInit = false;
            _ActivationKey = null;

            // Recomputes both editions from the now-empty activation values.
            SetSoftwareEditionFromRegistry();
        }

        /// <summary>
        /// This field is the result of asking the web service for licenses.
        /// It may contain multiple accounts.  If it is null, then the command
        /// has not been sent to the web service or the command failed.
        /// </summary>
        public V2WebAccountLicensesResult AcctResult
        {
            get { return acctResult; }
        }

        private List<string> GetSavedLicenses()
        {
            // Returns an empty list when the connection is not listening or any error occurs. The
            // web call then proceeds without saved licenses.
            List<string> rv = new List<string>();

            try
            {
                if (!ConnectionMonitor.Instance.IsListening)
                    return rv;

                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "SELECT LicenseKey FROM SYS_SavedLicenses";
                        using (NullableDataReader reader = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (reader.Read())
                            {
                                rv.Add(reader.GetString("LicenseKey"));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return rv;
        }
    
        public WebAccountResultCode ActivateWithWebAccount()
        {
            // Pass the saved license keys to the web service, so it can verify if the
            // account is the same as the one that was used to activate this computer
            List<string> savedLicenses = GetSavedLicenses();
            var email = inFlowAcctEmail;
            var pass = inFlowAcctPwd;

            // The result is kept in acctResult so the caller can list its licenses when the user
            // picks one.
            acctResult = WSProxy.V2GetWebAccountLicenses(
                email, pass, savedLicenses.ToArray(), HWInfo.GetShortHardwareKey());
            // Checks run in priority order. An account with other linked accounts reports
            // CanMergeAccts even when activations would be allowed.
            if (acctResult == null || acctResult.Licenses == null || acctResult.Licenses.Length == 0)
                return WebAccountResultCode.NoLicenses;
            if (acctResult.OtherAccountsEmail != null && acctResult.OtherAccountsEmail.Length > 0)
                return WebAccountResultCode.CanMergeAccts;
            if (!AllowAnotherV2Activation(acctResult))
                return WebAccountResultCode.NoActivationsAllowed;
            // The user must choose a license key, then call V2TryActivateOnline with
            // the key.
            return WebAccountResultCode.ChooseLicenseKey;
        }

        private bool AllowAnotherV2Activation(V2WebAccountLicensesResult result)
        {
            foreach (var info in result.Licenses)
            {
                if (AllowsV2RActivation(info) || AllowsV2PActivation(info))
                    return true;
            }
            return false;
        }

        public static bool AllowsV2RActivation(V2LicenseInfo info)
        {
            // A limit of zero or less disables this edition. A machine that already holds an
            // activation may activate again even when the used count has reached the limit.
            if (info.MaxActivationV2R <= 0)
                return false;
            if (info.V2RHardwareHasActivation)
                return true;
            return info.V2RActivationsUsed < info.MaxActivationV2R;
        }

        public static bool AllowsV2PActivation(V2LicenseInfo info)
        {
            if (info.MaxActivationV2P <= 0)
                return false;
            if (info.V2PHardwareHasActivation)
                return true;
            return info.V2PActivationsUsed < info.MaxActivationV2P;
        }

        /// <summary>
        /// Tries to activate inFlow with the given license key.  Activation may fail,
        /// because the computer may already be activated.  On success, the activation
        /// key will be set in the registry.
        /// </summary>
        /// <exception cref="InvalidActivationException">Thrown if the activation is blocked for any reason -- null reference exception if reason is unknown</exception>
        public void V2TryActivateOnline(int? edition)
        {
            string lk = LicenseKey;

            // The key must be exactly 32 base-32 characters. This check runs before any web call.
            if (!ValidateLicenseKeyOffline(lk))
            {
                log.Error("Could not activate inFlow -- license key is formatted improperly.");
                throw new InvalidActivationException("License key is not the proper format.  Please make sure it is 32 characters.");
            }

            // One HardwareInfo instance supplies both the short key sent to the service and the
            // full info saved later, so the two always describe the same machine.
            HardwareInfo hardwareInfo = HWInfo;

            string ak = WSProxy.V22ActivateProductWithNotes(
                    ref edition, lk, hardwareInfo.GetShortHardwareKey(), Environment.MachineName);

            V2UseActivationKey(ak, hardwareInfo);
            SetSoftwareEditionFromRegistry();
        }

        public void ActivateOffline(string AK)
        {
            V2UseActivationKey(AK, HWInfo);
            SetSoftwareEditionFromRegistry();
        }

        private void V2UseActivationKey(string AK, HardwareInfo HWI)
        {
            if (string.IsNullOrEmpty(AK))
            {
                throw new InvalidActivationException("No activation key was given");
            }

            // Activations should get migrated on activation
            try
            {
                LicenseCheckIn.Instance.CheckOut();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            // Validation throws before anything is written, so an invalid key leaves the registry
            // and the cached key unchanged.
            V2ValidateActivationKey(AK, HWI.EncodeFullHardwareInfo());

            RegistryKey RK = BasicRegistryHelper.RegistryCurrentUserFolderWriteable;
            RK.SetValue("ActivationKey", AK, RegistryValueKind.String);
            ActivationKey = AK;

            SaveFullHardwareInfoInRegistry(HWI.EncodeFullHardwareInfo());

            // By this point the key and hardware info are already saved in the registry. A
            // conflict is reported by the exception only.
            if (LicenseCheckIn.Instance.CheckInToDatabase() == LicenseCheckIn.CheckInStatus.Conflict)
            {
                throw new LicenseConflictException();
            }
        }

        /// <summary>
        /// Sets the editions in the CurrentSession object according to the current
        /// registry values.  The editionLicenced and editionCurrent may change.
        /// This method also checks the license key in the database and may un-
        /// fetch the edition from the database.
        /// </summary>
        public void SetSoftwareEditionFromRegistry()
        {
            // The trial and the activation are evaluated independently. A failure in either is
            // logged and treated as "no trial" or "Free" rather than stopping startup.
            bool hasTrialKey = false;
            EnumEdition.Enums editionLicensed = EnumEdition.Enums.Free;

            // check the trial key..
            try
            {
                if (VerifyTrialKey())
                    hasTrialKey = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            try
            {
                editionLicensed = V2ValidateActivationKey(
                        GetActivationKeyFromRegistry(),
                        GetFullHardwareInfoFromRegistry());
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            finally
            {
                // In finally, so EditionLicensed is reset to Free whenever the activation key
                // fails validation. It never keeps a stale higher edition.
                CurrentSession.EditionLicensed = editionLicensed;
            }

            EnumEdition.Enums? trialTargetEdition = TrialTargetEdition;
            // This relies on the enum order ranking editions. A trial applies only when no target
            // edition is stored, which defaults to Premium, or when the target is at least the
            // licensed edition. A trial for a lower edition than the one purchased is ignored.
            if (hasTrialKey &&
                (!trialTargetEdition.HasValue ||
                (int)trialTargetEdition.Value >= (int)editionLicensed))
            {
                // If there is no target edition or the target is greater than what it is, then start the trial
                CurrentSession.EditionCurrent = trialTargetEdition ?? EnumEdition.Enums.Premium;
            }
            else
            {
                // Unfortunately that means that the trial failed and we need to go back
                CurrentSession.EditionCurrent = editionLicensed;
            }

            // This may change the CurrentSession edition
            LicenseCheckIn.Instance.CheckInToDatabase();
        }

        /// <summary>
        /// Checks the activation key against the hardware info and verifies its
        /// signature.  Returns the edition named in the key.
        /// This method does not set the CurrentSession edition.
        /// </summary>
        /// <param name="activationKey"></param>
        /// <param name="hardwareFullInfo"></param>
        /// <returns></returns>
        private EnumEdition.Enums V2ValidateActivationKey(string activationKey, string hardwareFullInfo)
        {
            // A missing key means nothing was purchased. This returns Free without throwing, so a
            // machine with no activation is not logged as an error.
            if (string.IsNullOrEmpty(activationKey))
                return EnumEdition.Enums.Free; // A null value means there is no activation key, and thus no edition purchased - means Free edition

            // Without stored hardware info, the current machine's info is substituted. The check
            // then compares the key against this computer alone.
            if (string.IsNullOrEmpty(hardwareFullInfo))
                hardwareFullInfo = HWInfo.EncodeFullHardwareInfo();  // This should never happen normally, but if there's been a corruption that could happen

            // Expected layout: "02-L-<R|P>-<yyyyMMdd>-<32-char license key>-<32-char hardware
            // key>-<64-char signature>". Only the date's format is checked, not its value.
            string[] parts = activationKey.Split('-');

            if (parts.Length != 7)
                throw new InvalidActivationException("Format of activation key is invalid");
            if (parts[0].Trim() != "02")
                throw new InvalidActivationException("Version of activation key is invalid");
            if (parts[1].Trim() != "L")
                throw new InvalidActivationException("Key is not specified properly as an activation key");
            EnumEdition.Enums editionTmp = EnumEdition.Enums.Free;
            switch (parts[2].Trim())
            {
                case "R":
                    editionTmp = EnumEdition.Enums.Regular;
                    break;
                case "P":
                    editionTmp = EnumEdition.Enums.Premium;
                    break;
                default:
                    throw new InvalidActivationException("Key is not specified to a proper software edition");
            }

            DateTime startDate;
            if (!DateTime.TryParseExact(parts[3].Trim(), "yyyyMMdd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
                throw new InvalidActivationException("Start date is not specified properly in activation key");

            string licenseKey = parts[4];
            if (!ValidateLicenseKeyOffline(licenseKey))
                throw new InvalidActivationException("License key specified in activation key is not formatted properly");

            string expectedHardwareInfo = parts[5];

            HardwareInfo hwi = new HardwareInfo();
            try
            {
                hwi.DecodeFullHardwareInfo(hardwareFullInfo);
            }
            catch (Exception ex)
            {
                throw new InvalidActivationException("Activation hardware information has a syntax error", ex);
            }

            if (hwi.GetShortHardwareKey().ToLowerInvariant() != expectedHardwareInfo.ToLowerInvariant())
                throw new InvalidActivationException("Activation key does not match the specified hardware info");
            if (!HWInfo.HardwareMatches(hwi))
                throw new InvalidActivationException("Hardware has changed too much from the activation key hardware info");


            // verify the message
            string signature = parts[6];
            if (signature.Length != ECDSA_POINT_BASE_32_LENGTH * 2)
                throw new InvalidActivationException("The activation key signature is not the right length");
            // The signed text is parts 0–5 rejoined with '-', with no trimming. The earlier checks
            // trim, but the signature covers the raw parts, so the text must match byte for byte
            // what was signed.
            string message = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", 
                parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
            if (!VerifySignature(Encoding.UTF8.GetBytes(message), signature))
                throw new InvalidActivationException("Could not verify the signature on the activation key");

            return editionTmp;
        }

        private bool VerifySignature(byte[] message, string signature)
        {
            if (message == null)
                return false;
            if (signature == null)
                return false;
            if (signature.Length != ECDSA_POINT_BASE_32_LENGTH * 2)
                return false;

            BigInteger r;
            BigInteger s;
            try
            {
                // The first 32 characters of the signature are r and the last 32 are s. A decoding
                // error returns false instead of throwing, so callers only ever see "not
                // verified".
                byte[] rBytes = Base32.FromBase32String(signature.Substring(0, ECDSA_POINT_BASE_32_LENGTH));
                byte[] sBytes = Base32.FromBase32String(signature.Substring(ECDSA_POINT_BASE_32_LENGTH, ECDSA_POINT_BASE_32_LENGTH));
                // Sign 1 reads the bytes as an unsigned big-endian number, so a leading byte of
                // 0x80 or above never yields a negative r or s.
                r = new BigInteger(1, rBytes);
                s = new BigInteger(1, sBytes);
            }
            catch (DecodingException)
            {
                return false;
            }

            // verify the message
            Org.BouncyCastle.Asn1.X9.X9ECParameters curve = Org.BouncyCastle.Asn1.Sec.SecNamedCurves.GetByName("secp160r1");
            // The curve is secp160r1, so r and s are 160-bit numbers: 32 base-32 characters carry
            // 32 × 5 = 160 bits, which is 20 bytes (SHA1_HASH_BYTE_LENGTH). The public key point
            // must lie on this curve.
            Org.BouncyCastle.Crypto.Parameters.ECDomainParameters dp = new Org.BouncyCastle.Crypto.Parameters.ECDomainParameters(
                    curve.Curve, curve.G, curve.N, curve.H, curve.GetSeed());
            Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters K = new Org.BouncyCastle.Crypto.Parameters.ECPublicKeyParameters(
                     "ECDSA", dp.Curve.CreatePoint(ActivationManager.PublicKeyX,
                     ActivationManager.PublicKeyY), dp);
            // verify it..
            Org.BouncyCastle.Crypto.Signers.ECDsaSigner signer = new Org.BouncyCastle.Crypto.Signers.ECDsaSigner();
            signer.Init(false, K);
            // The message bytes go to the signer exactly as built by the caller. Any change to how
            // the message is assembled or encoded makes every key issued so far fail to verify.
            bool verified = signer.VerifySignature(message, r, s);
            return verified;
        }

        /// <summary>
        /// This saves to a textfile all of the license information so that
        /// it can be used by activating on another computer.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        public bool SaveKeyFileForOffline(FileInfo fileInfo)
        {
            try
            {
                string licenseKey = LicenseKey;
                // Only null aborts; an empty key is written as is.
                if (licenseKey == null)
                {
                    log.Info("License key not found in registry when saving key file for offline");
                    return false;
                }
                string hardwareKey = HWInfo.GetShortHardwareKey();

                // WriteLine
                using (StreamWriter txtWriter = new StreamWriter(fileInfo.FullName))
                {
                    txtWriter.Write("LicenseKey:  ");
                    txtWriter.WriteLine(licenseKey);

                    txtWriter.Write("HardwareKey:  ");
                    txtWriter.WriteLine(hardwareKey);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This saves to a textfile the trial request information so that
        /// it can be used to request a trial from another computer.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="email"></param>
        /// <returns></returns>
        public bool SaveTrialRequestFileForOffline(FileInfo fileInfo, string email)
        {
            try
            {
                string hardwareKey = this.HWInfo.GetShortHardwareKey();

                // WriteLine
                using (StreamWriter txtWriter = new StreamWriter(fileInfo.FullName))
                {
                    // Both values are fixed; the email is written as given, even when empty.
                    txtWriter.Write("Version:  ");
                    txtWriter.WriteLine("2");

                    txtWriter.Write("Edition:  ");
                    txtWriter.WriteLine("2");

                    txtWriter.Write("HardwareKey:  ");
                    txtWriter.WriteLine(hardwareKey);

                    txtWriter.Write("Email:  ");
                    txtWriter.WriteLine(email);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }

            return true;
        }

        public bool HasLicenseKeyInRegistry()
        {
            try
            {
                // An empty string stored in the registry still counts as present.
                return (GetLicenseKeyFromRegistry() != null);
            }
            catch (Exception ex)
            {
                log.Error("Error checking for license key in registry", ex);
            }
            return false;
        }

        public void SaveinFlowAccountInRegistry(string email, string pwd)
        {
            // The email is logged in plain text; the password never is.
            log.Info("Saving inFlow Acct in registry. Email : " + email);

            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("inFlowAcctEmail", email, RegistryValueKind.String);
            _inFlowAcctEmail = email;

            // Only the encrypted form reaches the registry, while the plain password stays in
            // memory for later web calls.
            string encryptedPwd = PasswordHasher.Encrypt(pwd, ENCRYPT_TEXT);

            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("inFlowAcctPwd", encryptedPwd, RegistryValueKind.String);
            _inFlowAcctPwd = pwd;
        }

        public void SaveLicenseKeyInRegistry(string licenseKey)
        {
            log.Info("Saving license key in registry.");

            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("LicenseKey", licenseKey, RegistryValueKind.String);
            _LicenseKey = licenseKey;
        }

        public void SaveFullHardwareInfoInRegistry(string hardwareInfo)
        {
            log.Info("Saving hardware info in registry. Key : " + hardwareInfo);

            BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue("HardwareInfo", hardwareInfo, RegistryValueKind.String);
        }

        private string GetinFlowAcctPwdFromRegistry()
        {
            string encryptedPwd = (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("inFlowAcctPwd");

            if (string.IsNullOrEmpty(encryptedPwd))
            {
                return string.Empty;
            }
            try
            {
                return PasswordHasher.Decrypt(encryptedPwd, ENCRYPT_TEXT);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return string.Empty;
        }

        private string GetLicenseKeyFromRegistry()
        {
            return (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("LicenseKey");
        }

        private string GetFullHardwareInfoFromRegistry()
        {
            return (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("HardwareInfo");
        }

        private string GetActivationKeyFromRegistry()
        {
            return (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("ActivationKey");
        }

        private string GetTrialKeyFromRegistry()
        {
            return (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue("TrialKey");
        }

        public bool ValidateWebAccount(string email, string pwd)
        {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(pwd))
                return false;

            return WSProxy.ValidateinFlowAccountAsCustomer(email, pwd);
        }

        public bool ValidateLicenseKeyOffline(string key)
        {
            // The length reuses the 32-character signature-half constant, which is the same as the
            // license key length.
            if (key == null || key == String.Empty || key.Length != ActivationManager.ECDSA_POINT_BASE_32_LENGTH)
            {
                log.Debug("License Key is not valid.");
                return false;
            }

            // Also check each of the characters in the activation key.. must be valid chars
            foreach (char c in key)
            {
                // The check is case-sensitive against Base32.CharValue, so a lowercase key fails
                // here.
                if (!Base32.CharValue.ContainsKey(c))
                {
                    return false;
                }
            }

            return true;
        }

        public static void CheckRecordLimitDb(SqlConnection cn)
        {
            // Only the Free edition is limited, and a running trial counts by its current edition.
            if (CurrentSession.EditionCurrent != EnumEdition.Enums.Free)
                return;

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_BASE_CountTotalItemCustomerRecords";
                SqlParameter param = new SqlParameter("@NumItemRecords", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@NumCustomerRecords", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);

                cmd.ExecuteNonQuery();

                // Both output parameters must be set by the procedure. A NULL comes back as DBNull
                // and the cast throws.
                int items = (int)cmd.Parameters["@NumItemRecords"].Value;
                int customers = (int)cmd.Parameters["@NumCustomerRecords"].Value;

                // Up to 100 combined records are allowed. For example, 60 items plus 41 customers
                // is 101, which raises the error.
                if (items + customers > MaxCombinedItemsAndCustomers)
                {
                    throw new ServerReturnedException(new ServerReturnedError(
                            ServerReturnedError.ErrorNumber.RealtimeError_MaxRecordsAllowed));
                }
            }
        }

        public static void CheckRecordLimitLocal()
        {
            if (CurrentSession.EditionCurrent != EnumEdition.Enums.Free)
                return;

            // Same limit as CheckRecordLimitDb, counted from the cached lists instead of the
            // database.
            if (CustomerListCacheListManager.Instance.Cache.Count + 
                ItemCacheListManager.Instance.Cache.Count > MaxCombinedItemsAndCustomers)
            {
                throw new ServerReturnedException(new ServerReturnedError(
                        ServerReturnedError.ErrorNumber.RealtimeError_MaxRecordsAllowed));
            }
        }

        public enum WebAccountResultCode
        {
            NoLicenses = 1,  // There are no licenses in this acct
            CanMergeAccts = 2,  // There are other accts to merge!
            ChooseLicenseKey = 3,  // This is the case in which you CAN use it
            NoActivationsAllowed = 4  // There are licenses, but they're not allowed for v2
        }

        public void InitAtStartupBeforeLogin()
        {
            // Runs before login so the edition is known before any data is opened.
            SetSoftwareEditionFromRegistry();
        }

        public void InitAfterLogin()
        {
        }

        /// <summary>
        /// This gets an array of bytes (orig) and left pads it with zeros so that the answer
        /// is exactly the length targetLengthBytes
        /// </summary>
        /// <param name="orig"></param>
        /// <param name="targetLengthBytes"></param>
        /// <returns></returns>
        public static byte[] PrePadByteArray(byte[] orig, int targetLengthBytes)
        {
            // Longer or equal arrays are returned unchanged, as the same instance, and never
            // truncated. An 18-byte value padded to 20 gains 2 leading zero bytes, which keeps its
            // numeric value.
            if (orig.Length >= targetLengthBytes)
            {
                return orig;
            }
            byte[] answer = new byte[targetLengthBytes];
            orig.CopyTo(answer, targetLengthBytes - orig.Length);
            // that should leave the leading space as zero
            return answer;
        }

        public static bool TestRandomRoundTrip()
        {
            // create random number generator
            Random rng = new Random();

            // pick random numbers.  They are of length SHA1_HASH_BYTE_LENGTH * 8 because
            // each byte is 8 bits
            BigInteger r1 = new BigInteger(SHA1_HASH_BYTE_LENGTH * 8, rng);
            BigInteger s1 = new BigInteger(SHA1_HASH_BYTE_LENGTH * 8, rng);

            // convert the random numbers to byte arrays
            byte[] rBytes = PrePadByteArray(r1.ToByteArrayUnsigned(), SHA1_HASH_BYTE_LENGTH);
            byte[] sBytes = PrePadByteArray(s1.ToByteArrayUnsigned(), SHA1_HASH_BYTE_LENGTH);

            // convert them to base 32 fixed length
            string rEncoded = Base32.ToBase32String(rBytes, ECDSA_POINT_BASE_32_LENGTH);
            string sEncoded = Base32.ToBase32String(sBytes, ECDSA_POINT_BASE_32_LENGTH);

            // now that they are encoded, concatenate them
            string encodedSig = rEncoded + sEncoded;

            // parse the encoded signature
            byte[] pRBytes = Base32.FromBase32String(encodedSig.Substring(0, ECDSA_POINT_BASE_32_LENGTH));
            byte[] pSBytes = Base32.FromBase32String(encodedSig.Substring(ECDSA_POINT_BASE_32_LENGTH, ECDSA_POINT_BASE_32_LENGTH));

            // turn the parsed bytes back into big integers
            BigInteger r2 = new BigInteger(1, pRBytes);
            BigInteger s2 = new BigInteger(1, pSBytes);

            // check to see if everything went OK!
            if (!Util.ArrayEquals(rBytes, pRBytes))
            {
                return false;
            }

            if (!Util.ArrayEquals(sBytes, pSBytes))
            {
                return false;
            }

            if (!r2.Equals(r1))
            {
                return false;
            }

            if (!s2.Equals(s1))
            {
                return false;
            }

            return true;
        }

        public static bool TestRandomRoundTrips(int number)
        {
            for (int i = 0; i < number; i++)
            {
                if (!TestRandomRoundTrip())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
