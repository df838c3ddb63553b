/*
 * Translates UI and report strings by looking keys up in per-language resource tables loaded from
 * the database, then in compiled backup resources, and finally returns the key itself.
 * Initialization runs LoadLanguages, then SetUILanguage, then LoadResources, in that order. The
 * lazily created singleton holds the shared state: the language list, the current and default
 * languages, two lookup tables and the culture. The language id comes from personal preferences,
 * then the registry, then English, and the preference and registry copies are kept in step when
 * either one supplies it. Lookups that hit the exact-key table record the value-to-key pair in a
 * static map, so callers can recover a key from displayed text.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Resources;
using System.Threading;
using CrystalDecisions.CrystalReports.Engine;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Singleton reached through Instance; the protected constructor lets subclasses extend it, and
    /// as an IInitializeClass it reloads everything after login.
    /// </summary>
    public class LanguageHelper : IInitializeClass
    {
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Windows locale ids for the four built-in languages; GetCultureShortName and
        /// IsCustomLanguage both treat any other id as a custom language with no .NET culture.
        /// </summary>
        public const int LANGID_ENGLISH = 1033;
        public const int LANGID_FRENCH = 1036;
        public const int LANGID_SPANISH = 1034;
        public const int LANGID_SIMPCHINESE = 2052;

        /// <summary>
        /// Culture names handed to CultureInfo for the matching built-in ids.
        /// </summary>
        private const string SHORTNAME_ENGLISH = "en";
        private const string SHORTNAME_FRENCH = "fr";
        private const string SHORTNAME_SPANISH = "es";
        private const string SHORTNAME_SIMPCHINESE = "zh-cn";

        /// <summary>
        /// Subkey read under both CurrentUser and LocalMachine but written only under CurrentUser;
        /// the language id is stored there as a decimal string.
        /// </summary>
        private const string REGISTRY_KEY_NAME = @"SOFTWARE\inFlow Inventory";
        private const string REGISTRY_LANGUAGE_ID = "LanguageId";
        public const string KEY_ADD_NEW = "< Add New .. >";

        private static LanguageHelper _instance;

        /// <summary>
        /// Exact-key table for the default English language, built lazily the first time a custom
        /// language misses a key.
        /// </summary>
        protected Dictionary<string, LanguageResourceListingObject> _DefaultLanguageResourceTable;
        /// <summary>
        /// Current-language tables: exact-key lookups come first, and the case-insensitive table is
        /// tried only for all-upper or all-lower keys.
        /// </summary>
        protected Dictionary<string, LanguageResourceListingObject> _CaseSensitiveResourceTable;
        protected Dictionary<string, LanguageResourceListingObject> _CaseInsensitiveResourceTable;
        private LanguageCacheList _languageList;
        private static ResourceManager _resourceMgr;
        /// <summary>
        /// Raw rows of the current language as last fetched by GetResourceTable;
        /// InitializeNewLanguage copies from this list.
        /// </summary>
        private LanguageResourceListingList _resourceList;

        private LanguageCacheObject _currentLanguage;
        private LanguageCacheObject _defaultLanguage;
        protected LanguageCacheObject _exportLanguage;

        /// <summary>
        /// Null until set; the CurrentCulture getter rebuilds it on demand.
        /// </summary>
        private System.Globalization.CultureInfo _currentCulture;

        protected LanguageHelper()
        {
            ReinitalizeLanguage();
        }

        /// <summary>
        /// Order matters: SetUILanguage needs the list and default language from LoadLanguages, and
        /// LoadResources needs the current language that SetUILanguage picks. Any failure,
        /// including a missing English row, leaves no current language, so GetResource then serves
        /// only backup resources or the keys themselves.
        /// </summary>
        public void ReinitalizeLanguage()
        {
            try 
            {
                LoadLanguages();

                if (_languageList != null)
                {
                    //set current language and culture
                    SetUILanguage();

                    //load localized string resources
                    LoadResources();
                }
            }
            catch (Exception ex)
            {
                log.Error("Failed to initialize language: " + ex.Message);
                // Passing null falls back to the registry language's culture or else the thread
                // culture.
                SetCurrentCulture(null);
                _currentLanguage = null;
            }
        }

        /// <summary>
        /// Created lazily on first access; every static lookup such as GetResource goes through
        /// here, so the first one triggers the full database load.
        /// </summary>
        public static LanguageHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LanguageHelper();
                    _instance.ReinitalizeLanguage();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Precedence: a language choice in personal preferences, then the registry id, then
        /// English with a culture taken from the registry or the thread.
        /// </summary>
        private void SetUILanguage()
        {
            //check if user has incated the language in the preferences
            if (PersonalPreferences.Instance != null && PersonalPreferences.Instance.LanguageChoice != null)
            {
                _currentLanguage = _languageList.GetCacheObject(PersonalPreferences.Instance.LanguageChoice.Value);
                SetCurrentCulture(_currentLanguage.ShortName);
                // Keeps the registry in step, so a later SetCurrentCulture(null) and the next
                // start read the same id.
                SaveLanguageToRegistry(_currentLanguage.LanguageId);
            }
            else
            {
                // The registry id is resolved against the cached list, so an id that is not in the
                // list yields null and falls through to English.
                _currentLanguage = GetLanguageFromRegistry();

                if (_currentLanguage != null)
                {
                    //make sure the system pref for language setting is set correctly
                    PersonalPreferences.Instance.LanguageChoice = _currentLanguage.LanguageId;

                    SetCurrentCulture(_currentLanguage.ShortName);
                }
                else
                {
                    //use the server's default as backup
                    _currentLanguage = _defaultLanguage;

                    //Try to set current language by system culture
                    SetCurrentCulture(null);
                }
            }
        }

        /// <summary>
        /// Switches language and culture and persists the id, but does not rebuild the tables; call
        /// LoadResources afterwards for lookups to follow. An id that is not in the list leaves the
        /// current language null.
        /// </summary>
        public void SetCurrentLanguage(int languageId)
        {
            if (_languageList != null)
            {
                _currentLanguage = _languageList.GetCacheObject(languageId);

                if (_currentLanguage != null)
                {
                    SetCurrentCulture(_currentLanguage.ShortName);
                    SaveLanguageToRegistry(languageId);
                }
            }
        }

        /// <summary>
        /// Fetches the current language's rows twice, once per table, and the second fetch also
        /// replaces _resourceList. With no current language the previous tables stay in place.
        /// </summary>
        public void LoadResources()
        {
            if (_currentLanguage != null)
            {
                _CaseSensitiveResourceTable = GetResourceTable(_currentLanguage.LanguageId, true);
                _CaseInsensitiveResourceTable = GetResourceTable(_currentLanguage.LanguageId, false);
            }
        }

        public Dictionary<string, LanguageResourceListingObject> GetCaseSensitiveResourceTable(int languageId)
        {
            return GetResourceTable(languageId, true);
        }

        /// <summary>
        /// Builds a key-to-row map from every database row for the language. Escaped pairs such as
        /// backslash-n stored as two characters become real control characters, so keys match
        /// strings that contain real line breaks. On duplicates the first row wins; in the
        /// case-insensitive map, keys differing only in case, such as 'Save' and 'SAVE', also
        /// collapse to the first.
        /// </summary>
        private Dictionary<string, LanguageResourceListingObject> GetResourceTable(int languageId, bool caseSensitive)
        {
            LanguageResourceListingCriteria CriteriaObj = new LanguageResourceListingCriteria();
            CriteriaObj.LanguageId = languageId;
            LanguageResourceListingList LanguageResourceTable = LanguageResourceListingList.GetLanguageResourceListAll(CriteriaObj);

            Dictionary<string, LanguageResourceListingObject> d = null;
            if (caseSensitive) {
                d = new Dictionary<string, LanguageResourceListingObject>();
            } else {
                d = new Dictionary<string, LanguageResourceListingObject>(StringComparer.OrdinalIgnoreCase);
            }
            foreach (LanguageResourceListingObject rObj in LanguageResourceTable)
            {
                // replace spacing values
                string key = rObj.ResourceKey.Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\t", "\t");
                if (!d.ContainsKey(key))
                {
                    d.Add(key, rObj);
                }
            }

            // Keeps the raw list only when it belongs to the current language, so building the
            // English fallback table for a custom language does not replace it.
            if (languageId == _currentLanguage.LanguageId)
            {
                _resourceList = LanguageResourceTable;
            }

            return d;
        }

        public LanguageCacheList CurrentLanguageList
        {
            get
            {
                return _languageList;
            }
        }

        /// <summary>
        /// Reads all languages and requires English (1033) as the default; without it both fields
        /// are cleared and the exception aborts ReinitalizeLanguage.
        /// </summary>
        protected void LoadLanguages()
        {
            _languageList = LanguageCacheList.GetLanguageList();

            _defaultLanguage = _languageList.GetCacheObject(LANGID_ENGLISH);

            if (_defaultLanguage == null)
            {
                _languageList = null;
                _defaultLanguage = null;
                throw new Exception("Database error: no default language exists.");
            }
        }

        /// <returns>retrieved value; or if not found return the key</returns>
        public static string GetResource(string key)
        {
            // Lookup chain: the current-language tables through GetInstanceResource, then the '
            // (Home)' and ' (Foreign)' split, then compiled backup resources, then the key. Any
            // exception returns the key unchanged, so a non-empty key never yields null.
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }

            try
            {
                string localizedValue = Instance.GetInstanceResource(key);

                if (null == localizedValue)
                {
                    //handle (Home) and (Foreign) which are combinations of End and Start (something)
                    if (key.EndsWith(" (Home)"))
                    {
                        // Example: if 'Cost (Home)' is missing, 'Cost' and '(Home)' are translated
                        // separately and joined with a space. Replace removes every occurrence of
                        // the suffix, not only the trailing one.
                        localizedValue = GetResource(key.Replace(" (Home)", ""));
                        if (localizedValue != null)
                        {
                            return localizedValue + " " + GetResource("(Home)");
                        }
                    }
                    else if (key.EndsWith(" (Foreign)"))
                    {
                        localizedValue = GetResource(key.Replace(" (Foreign)", ""));
                        if (localizedValue != null)
                        {
                            return localizedValue + " " + GetResource("(Foreign)");
                        }
                    }

                    return GetBackupResource(key);
                }
                else
                {
                    return localizedValue;
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Failed to get resource '{0}': {1}", key, ex.Message));
                return key;
            }
        }

        /// <summary>
        /// Uses the current culture, which the CurrentCulture getter builds if it is unset.
        /// </summary>
        public static string GetBackupResource(string key)
        {
            return GetBackupResource(key, Instance.CurrentCulture);
        }

        /// <summary>
        /// Only the four built-in ids map to a culture; a null or custom id returns the key
        /// untranslated, as does any failure while building the culture.
        /// </summary>
        public static string GetBackupResource(string key, int? languageId)
        {
            try
            {
                string cultureShortname = (languageId == null) ? null : GetCultureShortName(Convert.ToInt32(languageId));
                if (cultureShortname == null) {
                    return key;
                } else {
                    return GetBackupResource(key, new System.Globalization.CultureInfo(cultureShortname));
                }
            }
            catch (Exception)
            {
                return key;
            }
        }

        public static string GetBackupResource(string key, System.Globalization.CultureInfo culture)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }

            // The manager is created once and shared by every caller of the static overloads.
            if (_resourceMgr == null) {
                _resourceMgr = new ResourceManager("Renrenex.Rapid.Resources.Language.BackupResources", typeof(Renrenex.Rapid.Resources.Language.BackupResources).Assembly);
            }

            string backupKey = GetBackupKey(key);
            // ResourceManager applies its usual culture fallback, so a culture without its own
            // entry can still receive the neutral value.
            string englishValue = _resourceMgr.GetString(backupKey, culture);

            if (englishValue != null)
            {
                return englishValue;
            }

            return key;    // return key instead of backupKey
        }

        /// <summary>
        /// Keeps ASCII letters, digits and spaces, plus characters above 0xFF, and removes
        /// punctuation, symbols, most control characters and Latin-1 characters; spaces then become
        /// underscores and the result is cut to 70 characters. Example: 'Save &amp; Close' becomes
        /// 'Save  Close' and then 'Save__Close'.
        /// </summary>
        public static string GetBackupKey(string key)
        {
            // Remove the invalid xpath charaters from the backup key
            string regexStr = "[\\x00-\\x19\\x21-\\x2F\\x3A-\\x40\\x5B-\\x60\\x7B-\\xFF]";
            string backupKey = Regex.Replace(key, regexStr, "").Replace(" ", "_");
            // the backup key is limited to 70 characters
            return backupKey.Substring(0, Math.Min(backupKey.Length, 70));
        }

        /// <summary>
        /// With no name, the registry id picks the culture; a custom or missing id, or an invalid
        /// name, falls back to the thread's culture, so _currentCulture is set by the time of the
        /// log line.
        /// </summary>
        private void SetCurrentCulture(string shortname)
        {
            _currentCulture = null;

            try
            {
                int? languageId;
                if (shortname == null && TryGetLanguageIdFromRegistry(out languageId))
                {
                    shortname = GetCultureShortName(Convert.ToInt32(languageId));
                }

                _currentCulture = (shortname == null) ? Thread.CurrentThread.CurrentCulture : new System.Globalization.CultureInfo(shortname);
            }
            catch (Exception ex)
            {
                log.Error("Failed to set preferred culture: " + ex.Message);
                _currentCulture = Thread.CurrentThread.CurrentCulture;
            }

            log.Info("Current culture set to: " + _currentCulture.Name);
        }

        /// <summary>
        /// Maps a built-in id to its culture name; any other id gives null, which callers treat as
        /// having no culture.
        /// </summary>
        private static string GetCultureShortName(int languageId)
        {
            switch (languageId)
            {
                case LANGID_ENGLISH:
                    return SHORTNAME_ENGLISH;
                case LANGID_FRENCH:
                    return SHORTNAME_FRENCH;
                case LANGID_SPANISH:
                    return SHORTNAME_SPANISH;
                case LANGID_SIMPCHINESE:
                    return SHORTNAME_SIMPCHINESE;
            }

            return null;
        }

        /// <summary>
        /// Returns null on any miss so GetResource can try its fallbacks. The branches form one
        /// else-if chain, so a key found in the exact-key table with no value does not try the
        /// other branches.
        /// </summary>
        private string GetInstanceResource(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            LanguageResourceListingObject obj;
            // If the key has been used by localized application, return the localized value for this key
            if (_CaseSensitiveResourceTable != null && _CaseSensitiveResourceTable.TryGetValue(key, out obj))
            {
            	string localizedValue = obj.GetResourceValue();
            	if (localizedValue != null)
            	{
            		localizedValue = UpdateResourceValueSpacing(key, localizedValue);
            		// Only exact-key hits are recorded for GetResourceKeyByValue.
            		SaveValueAndKey(localizedValue, key);
                return localizedValue;
            	}
            }
            // If the key don't be used by localized application, return the localized value for it's upper key 
            else if (key.ToUpper() == key && _CaseInsensitiveResourceTable != null && _CaseInsensitiveResourceTable.TryGetValue(key, out obj))
            {
                string localizedValue = obj.GetResourceValue();
            	if (localizedValue != null)
            	{
            		localizedValue = UpdateResourceValueSpacing(key, localizedValue);
                // An all-capital key such as 'SAVE' can match a row stored as 'Save'; unless a
                // custom translation exists, the value is forced to upper case, so 'Enregistrer'
                // becomes 'ENREGISTRER'.
                if (!obj.HasCustomValue())
                {
                    return localizedValue.ToUpper();
                }
                return localizedValue;
            	}
            }
            else if (key.ToLower() == key && _CaseInsensitiveResourceTable != null && _CaseInsensitiveResourceTable.TryGetValue(key, out obj))
            {
                string localizedValue = obj.GetResourceValue();
            	if (localizedValue != null)
            	{
            		localizedValue = UpdateResourceValueSpacing(key, localizedValue);
                // Mirrors the upper-case branch for all-lower-case keys. A key with no letters,
                // such as '123', equals both forms and reaches the upper-case branch first.
                if (!obj.HasCustomValue())
                {
                    return localizedValue.ToLower();
                }
                return localizedValue;
            	}
            }
            // These checks are required for special cases: the resources must exist in the default language file
            else if (_currentLanguage != null && _currentLanguage.IsCustom)
            {
                // Built once and cached; the current language is custom here, so GetResourceTable
                // leaves _resourceList alone.
                if (_DefaultLanguageResourceTable == null)
                {
                    _DefaultLanguageResourceTable = GetResourceTable(_defaultLanguage.LanguageId, true);
                }
                if (_DefaultLanguageResourceTable.TryGetValue(key, out obj))
                {
                    // Adds the missing row for the custom language, but this call still returns
                    // null; the new row is only seen once the tables are reloaded.
                    InitializeNewLanguageResource(_currentLanguage.LanguageId, obj);
                }
            }
            return null;
        }

        private static string UpdateResourceValueSpacing(string key, string resourceValue)
        {
            // replace the spacing characters
            resourceValue = resourceValue.Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\t", "\t");
            return resourceValue;
        }

        /// <returns>a formatted message with the resource values</returns>
        /// <param name="template">a resource key for the template</param>
        public static string GetMessage(string template)
        {
            return GetResource(template);
        }

        /// <returns>a formatted message with the resource values</returns>
        /// <param name="template">a resource key for the template</param>
        public static string GetMessage(string template, string i18NArg, string nonI18NArg = null)
        {
            // A null nonI18NArg becomes a one-element array holding null, which the array overload
            // skips, so the template then receives a single argument.
            return GetMessage(template, new string[] { i18NArg }, new string[] { nonI18NArg });
        }

        /// <returns>a formatted message with the resource values</returns>
        /// <param name="template">a resource key for the template</param>
        public static string GetMessage(string template, string[] i18NArgs, string[] nonI18NArgs)
        {
            // Arguments are ordered translated ones first, then literal ones, and nulls are
            // dropped, which shifts later placeholders. Example: template '{0} has {1} units' with
            // i18NArgs ['Widget'] and nonI18NArgs ['5'] gives the translated 'Widget' as {0} and
            // '5' as {1}.
            List<object> messageArgs = new List<object>();

            if (i18NArgs != null)
            {
                foreach (string key in i18NArgs) 
                {
                    if (key != null)
                    {
                        messageArgs.Add(GetResource(key));
                    }
                }
            }

            if (nonI18NArgs != null)
            {
                foreach (string str in nonI18NArgs) 
                {
                    if (str != null)
                    {
                        messageArgs.Add(str); 
                    }
                }
            }

            // The template itself is translated before formatting; String.Format throws if it has
            // more placeholders than arguments, and nothing here catches that.
            return String.Format(GetResource(template), messageArgs.ToArray());
        }

        /// <summary>
        /// Reads only the current language's exact-key table, which LoadResources must have built;
        /// a missing key returns the key itself.
        /// </summary>
        public string GetResourceDefaultValue(string key)
        {
            LanguageResourceListingObject obj;
            if (_CaseSensitiveResourceTable.TryGetValue(key, out obj))
            {
                return obj.DefaultValue;
            }

            return key;
        }
        
        /// <summary>
        /// Casts the row's stored Type number to the module enum; a key with no row counts as UI.
        /// </summary>
        public EnumLanguageResourceModule.Enums GetResourceType(string key)
        {
            LanguageResourceListingObject tmp = GetResourceObj(key);
            if (tmp != null)
            {
                return (EnumLanguageResourceModule.Enums)tmp.Type;
            }

            return EnumLanguageResourceModule.Enums.UI;
        }

        /// <summary>
        /// Exact-key lookup only; returns null when the key has no row.
        /// </summary>
        public LanguageResourceListingObject GetResourceObj(string key)
        {
            LanguageResourceListingObject tmp;
            _CaseSensitiveResourceTable.TryGetValue(key, out tmp);
            return tmp;
        }

        /// <summary>
        /// Replaces each text object's text with its translation, treating the current text as the
        /// resource key. A top-level report also walks its subreports, passing true so that they do
        /// not recurse further.
        /// </summary>
        public void UpdateReportText(ReportDocument doc, bool isSubReport)
        {
            foreach (ReportObject obj in doc.ReportDefinition.ReportObjects)
            {
                if (obj is TextObject)
                {
                    ((TextObject)obj).Text = GetResource(((TextObject)obj).Text);
                }
            }
            if (!isSubReport)
            {
                foreach (ReportDocument subDoc in doc.Subreports)
                {
                    UpdateReportText(subDoc, true);
                }
            }
        }

        //--------------------------- Language list ---------------------------------
        public LanguageResourceListingList ResourceList
        {
            get
            {
                return _resourceList;
            }
        }


        //--------------------------- Current language ------------------------------

        public LanguageCacheObject CurrentLanguage
        {
            get 
            { 
                return _currentLanguage;
            }
            set
            {
                _currentLanguage = value;
            }
        }

        /// <summary>
        /// If there is no current language, English will be returned
        /// </summary>
        public static int CurrentLanguageId 
        {
            // Reads the static field directly rather than through Instance, so it does not create
            // the helper.
            get 
            { 
                if (_instance._currentLanguage != null)
                {
                    return _instance._currentLanguage.LanguageId;
                }
                else
                {
                    return LANGID_ENGLISH;
                }
            }
        }

        public LanguageCacheObject DefaultLanguage
        {
            get 
            { 
                return _defaultLanguage; 
            }
            set
            {
                _defaultLanguage = value; 
            }
        }

        public LanguageCacheObject ExportLanguage
        {
            get
            {
                return _exportLanguage;
            }
            set
            {
                _exportLanguage = value;
            }
        }

        /// <summary>
        /// Lazily resolved; assigning null makes the next read rebuild it from the registry or the
        /// thread culture.
        /// </summary>
        public System.Globalization.CultureInfo CurrentCulture 
        {
            get 
            {
                if (_currentCulture == null)
                {
                    SetCurrentCulture(null);
                }

                return _currentCulture; 
            }
            set
            {
                _currentCulture = value; 
            }
        }

        /// <returns>return false if there is no value in registry</returns>
        public static bool TryGetLanguageIdFromRegistry(out int? languageId)
        {
            // Tries the user key first, then the machine key. Any failure in the first attempt,
            // such as a missing key, a missing value or text that is not an integer, silently
            // moves on to the second, and only the second failure is logged.
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_NAME);
                string languageIdStr = (string)key.GetValue(REGISTRY_LANGUAGE_ID);
                key.Close();

                languageId = int.Parse(languageIdStr);
                return true;
            }
            catch (Exception) { }

            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_NAME);
                string languageIdStr = (string)key.GetValue(REGISTRY_LANGUAGE_ID);
                key.Close();
                
                languageId = int.Parse(languageIdStr);
                return true;
            }
            catch (Exception)
            {
                log.Info("LanguageId is not set in registry, will use the default language.");
            }

            languageId = null;
            return false;
        }

        /// <summary>
        /// Yields null both when the registry holds no id and when the id is not in the cached
        /// language list.
        /// </summary>
        private LanguageCacheObject GetLanguageFromRegistry()
        {
            int? languageId;
            if (TryGetLanguageIdFromRegistry(out languageId))
            {
                return _languageList.GetCacheObject(Convert.ToInt32(languageId));
            }
            return null;
        }

        /// <summary>
        /// Opens the existing user key for writing without creating it; when it is absent the
        /// failure is only logged and the choice is not persisted.
        /// </summary>
        private void SaveLanguageToRegistry(int languageId)
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_NAME, true);
                key.SetValue(REGISTRY_LANGUAGE_ID, Convert.ToString(languageId));
                key.Close();
            }
            catch (Exception ex)
            {
                log.Error("LanguageId cannot be saved in registry: " + ex.Message);
            }
        }

        /// <summary>
        /// Removes only the user-level value; a machine-level value, if present, is still read by
        /// TryGetLanguageIdFromRegistry afterwards.
        /// </summary>
        public static void ResetLanguageInRegistry()
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_NAME, true);
                key.DeleteValue(REGISTRY_LANGUAGE_ID);
                key.Close();
            }
            catch (Exception ex)
            {
                log.Error("LanguageId cannot be removed in registry: " + ex.Message);
            }
        }

        /// <summary>
        /// True when the current language is English, the default that LoadLanguages insists on.
        /// </summary>
        public bool IsDefaultLanguage()
        {
            return CurrentLanguage.LanguageId == DefaultLanguage.LanguageId;
        }

        /// <summary>
        /// Uses the same four ids as GetCultureShortName; every other id counts as custom.
        /// </summary>
        public bool IsCustomLanguage(int languageId)
        {
            switch (languageId)
            {
                case LANGID_ENGLISH:
                    return false;
                case LANGID_FRENCH:
                    return false;
                case LANGID_SPANISH:
                    return false;
                case LANGID_SIMPCHINESE:
                    return false;
                default:
                    return true;
            }
        }

        /// Initialize language resources for new added custom languages
        public void InitializeNewLanguage(int languageId)
        {
            // Refreshes the cached language list first so the new id is known, then copies every
            // row of the current language's raw list as an untranslated row for the new language.
            // _resourceList comes from the last GetResourceTable call for the current language, so
            // LoadResources must have run.
            bool isUpdated = false;
            _languageList = Instance.CurrentLanguageList.GetUpdatedCache(out isUpdated);
            // Add all the language resources of the current language
            foreach (LanguageResourceListingObject resourceObj in _resourceList)
            {
                InitializeNewLanguageResource(languageId, resourceObj);
            }
        }

        /// <summary>
        /// The new row takes the source key as its default value and has no custom value. Only data
        /// portal failures are caught and logged, so one failed row does not stop the loop in
        /// InitializeNewLanguage.
        /// </summary>
        private void InitializeNewLanguageResource(int languageId, LanguageResourceListingObject resourceObj)
        {
            try
            {
                LanguageResource lang = LanguageResource.NewLanguageResource();
                lang.LanguageId = languageId;
                lang.ResourceKey = resourceObj.ResourceKey;
                lang.DefaultValue = resourceObj.ResourceKey;
                lang.Type = resourceObj.Type;
                lang.Module = resourceObj.Module;
                lang.CustomValue = null;
                lang.Save();
            }
            catch (Csla.DataPortalException ex)
            {
                log.Error(ex);
                log.Error("Cannot add new language resource '" + resourceObj.ResourceKey + "' for language " + languageId);
            }
        }

        #region Map resource value to it's key ----- because we cannot use the key as the string in the XAML file
        /// <summary>
        /// Static and shared by every instance; it is never cleared, so after a language switch
        /// older values still map to their keys.
        /// </summary>
        private static Dictionary<string, string> _oldValueAndKey = new Dictionary<string, string>();
        protected static Dictionary<string, string> OldValueAndKey
        {
            get { return _oldValueAndKey; }
        }

        /// <summary>
        /// Returns null when the text was never produced by an exact-key lookup.
        /// </summary>
        public static string GetResourceKeyByValue(string value)
        {
            if (OldValueAndKey.ContainsKey(value))
            {
                return OldValueAndKey[value];
            }
            return null;
        }

        protected static void SaveValueAndKey(string localizedValue, string resourceKey)
        {
            // First key wins: if two keys translate to the same text, later keys are not recorded.
            if (!OldValueAndKey.ContainsKey(localizedValue))
            {
                OldValueAndKey[localizedValue] = resourceKey;
            }
        }
        #endregion

        #region IInitializeClass Members

        /// <summary>
        /// Nothing needs doing before login.
        /// </summary>
        public virtual void InitAtStartupBeforeLogin()
        {
        }

        /// <summary>
        /// Initialize language helper after login
        /// </summary>
        public virtual void InitAfterLogin()
        {
            // Reruns the full load sequence on the existing instance.
            ReinitalizeLanguage();
        }
        #endregion
    }
}

namespace Renrenex.Rapid.Base
{
    public class EnumLanguageResourceModule
    {
        /// <summary>
        /// Values start at 1, so UI through Inventory are 1 to 5; GetResourceType casts the stored
        /// Type number straight to this enum.
        /// </summary>
        public enum Enums
        {
            UI = 1,
            General,
            Sales,
            Purchase,
            Inventory
        }
    }
}
