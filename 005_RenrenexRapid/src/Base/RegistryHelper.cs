/*
 * Keeps per-user settings in the registry under the current-user folder supplied by
 * BasicRegistryHelper: the last login name with an encrypted password, a last-updated time, the
 * last import and export type and file per entity type, and the last directory for exported
 * documents. Reads go through RegistryCurrentUserFolder and writes through
 * RegistryCurrentUserFolderWriteable. Most readers catch failures and fall back to a default,
 * while several writers let exceptions reach the caller. The value-name constants are the only
 * link between writers and readers, so renaming one leaves values already stored unread.
 */
#region

using System;
using System.Reflection;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Renrenex.Rapid.Module;
using log4net;
using Microsoft.Win32;

#endregion

namespace Renrenex.Rapid.Base
{
    public class RegistryHelper : BasicRegistryHelper
    {
        /// <summary>
        /// Logger for this class, used by the readers that catch exceptions.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private const string REG_KEY_LASTLOGIN_ID = @"LastLogin";
        private const string REG_KEY_LASTLOGIN_PWD = @"LastLoginPwd";
        public const string REG_KEY_TRIAL_KEY = @"TrialKey";
        public const string REG_KEY_TRIAL_INFO = @"TrialInfo";
        public const string REG_KEY_TRIAL_HARDWARE = @"TrialHardware";
        public const string REG_KEY_TRIAL_TARGET_EDITION = @"TrialTargetEdition";

        private const string REG_KEY_LASTUPDATED_DTTM = @"LastUpdatedDttm";

        public const string REG_IACCT_EL = @"inFlowAcctEmail";
        public const string REG_IACCT_PW = @"inFlowAcctPwd";

        public const string REG_KEY_HWI = @"HardwareInfo";
        public const string REG_KEY_LK = @"LicenseKey";
        public const string REG_KEY_AK = @"ActivationKey";

        public const string REG_KEY_IMPORT_LASTTYPE = @"LastImportType";
        public const string REG_KEY_IMPORT_LASTFILE_CUSTOMER = @"LastImportFileCustomer";
        public const string REG_KEY_IMPORT_LASTFILE_VENDOR = @"LastImportFileVendor";
        public const string REG_KEY_IMPORT_LASTFILE_PRODUCT = @"LastImportFileProduct";
        public const string REG_KEY_IMPORT_LASTFILE_INVENTORY = @"LastImportFileInventory";
        public const string REG_KEY_IMPORT_LASTFILE_SALESORDER = @"LastImportFileSalesOrder";
        public const string REG_KEY_IMPORT_LASTFILE_PURCHASEORDER = @"LastImportFilePurchaseOrder";
        public const string REG_KEY_IMPORT_LASTFILE_LANGUAGE = @"LastImportFileLanguage";
        public const string REG_KEY_IMPORT_LASTFILE_BOM = @"LastImportFileBOM";

        public const string REG_KEY_EXPORT_LASTTYPE = @"LastExportType";
        public const string REG_KEY_EXPORT_LASTFILE_CUSTOMER = @"LastExportFileCustomer";
        public const string REG_KEY_EXPORT_LASTFILE_VENDOR = @"LastExportFileVendor";
        public const string REG_KEY_EXPORT_LASTFILE_PRODUCT = @"LastExportFileProduct";
        public const string REG_KEY_EXPORT_LASTFILE_INVENTORY = @"LastExportFileInventory";
        public const string REG_KEY_EXPORT_LASTFILE_SALESORDER = @"LastExportFileSalesOrder";
        public const string REG_KEY_EXPORT_LASTFILE_PURCHASEORDER = @"LastExportFilePurchaseOrder";
        public const string REG_KEY_EXPORT_LASTFILE_LANGUAGE = @"LastExportFileLanguage";
        public const string REG_KEY_EXPORT_LASTFILE_BOM = @"LastExportFileBOM";

        public const string REG_KEY_BACKUP_LASTBACKUPPATH = @"LastBackupPath";

        public const string REG_KEY_PRINT_LastExportedDocumentDirectory = @"LastExportedDocumentDirectory";

        /// <summary>
        /// Passphrase handed to PasswordHasher for both Encrypt and Decrypt of the saved login
        /// password; both calls must use the same value for a stored password to be read back.
        /// </summary>
        private static string ENCRYPT_TEXT = "ENCRYPTION_PASSPHRASE_PLACEHOLDER";

        #region Login

        /// <summary>
        /// Always stores the user name; a null password deletes any saved password (DeleteValue
        /// with false does not throw when the value is absent), otherwise the password is stored
        /// encrypted, so an empty password is still saved.
        /// </summary>
        public static void WriteLastLoggedInUserAndPassword(string userName, string password)
        {
            RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_LASTLOGIN_ID, userName);
            if (password == null)
            {
                RegistryCurrentUserFolderWriteable.DeleteValue(REG_KEY_LASTLOGIN_PWD, false);
                return;
            }
            var autoLoginhash = PasswordHasher.Encrypt(password, ENCRYPT_TEXT);
            RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_LASTLOGIN_PWD, autoLoginhash);
        }

        /// <summary>
        /// Returns true only when a non-empty name and a saved password both exist and decryption
        /// succeeds. The out values start as empty strings, userName keeps the stored name even
        /// when false is returned for a missing password, and any exception is logged and gives
        /// false.
        /// </summary>
        public static bool GetLastLoggedInUserAndPassword(out string userName, out string password)
        {
            userName = "";
            password = "";
            try
            {
                RegistryKey key = RegistryCurrentUserFolder;
                if (key == null)
                {
                    return false;
                }

                var idValue = (string)key.GetValue(REG_KEY_LASTLOGIN_ID);
                if (idValue == null || idValue == "")
                {
                    return false;
                }

                userName = idValue;

                var pwHash = (string)key.GetValue(REG_KEY_LASTLOGIN_PWD);
                if (pwHash == null)
                {
                    return false;
                }

                password = PasswordHasher.Decrypt(pwHash, ENCRYPT_TEXT);
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
        #endregion

        #region Last Updated Dttm

        /// <summary>
        /// SetValue with a DateTime stores its string form in the current culture, which is why
        /// GetLastUpdatedDttm casts to string and parses.
        /// </summary>
        public static void WriteLastUpdatedDttm(DateTime time)
        {
            RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_LASTUPDATED_DTTM, time);
        }

        /// <summary>
        /// Same write, but a failure is logged and reported as false instead of thrown.
        /// </summary>
        public static bool TryWriteLastUpdatedDttm(DateTime time)
        {
            try
            {
                WriteLastUpdatedDttm(time);
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Null when the folder, the value or a parsable date is missing; TryParse uses the current
        /// culture, so a value written under another culture can fail to parse and give null, and
        /// any exception also gives null.
        /// </summary>
        public static DateTime? GetLastUpdatedDttm()
        {
            try
            {
                RegistryKey key = RegistryCurrentUserFolder;
                if (key == null)
                {
                    return null;
                }
                var dateStr = (string)key.GetValue(REG_KEY_LASTUPDATED_DTTM);
                if (dateStr == null || dateStr == "")
                {
                    return null;
                }

                DateTime result = DateTime.MinValue;
                if (DateTime.TryParse(dateStr, out result))
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return null;
            }
        }

        #endregion
        #region Import / Export

        #region Import

        /// <summary>
        /// Last chosen import type as an int; when the value is absent, not an int or unreadable,
        /// the unboxing cast or the read throws and the getter returns 3. The setter ignores write
        /// failures.
        /// </summary>
        public static Int32 ImportLastType
        {
            get
            {
                try
                {
                    return (Int32)RegistryCurrentUserFolder.GetValue(REG_KEY_IMPORT_LASTTYPE);
                }
                catch
                {
                    return 3;
                }
            }
            set
            {
                try
                {
                    RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_IMPORT_LASTTYPE, value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same pattern as ImportLastType under its own value name, with the same fallback of 3.
        /// </summary>
        public static Int32 ExportLastType
        {
            get
            {
                try
                {
                    return (Int32)RegistryCurrentUserFolder.GetValue(REG_KEY_EXPORT_LASTTYPE);
                }
                catch (Exception)
                {
                    return 3;
                }
            }
            set
            {
                try
                {
                    RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_EXPORT_LASTTYPE, value);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Looks up the entity's import value name and falls back to the default desktop file when
        /// nothing is stored.
        /// </summary>
        public static string GetImportLastFile(ImpExpEnumEntitiesType.Enums type)
        {
            string registryKey = GetImportRegistryKey(type);
            return GetImportExportLastFile(registryKey, GetDefaultImportExportFile(type));
        }

        public static string GetExportLastFile(ImpExpEnumEntitiesType.Enums type)
        {
            string registryKey = GetExportRegistryKey(type);
            return GetImportExportLastFile(registryKey, GetDefaultImportExportFile(type));
        }

        /// <summary>
        /// Default path is the desktop directory plus a base name for the entity type and a .csv
        /// extension; unlisted types give an empty string.
        /// </summary>
        public static string GetDefaultImportExportFile(ImpExpEnumEntitiesType.Enums type)
        {
            switch (type)
            {
                case ImpExpEnumEntitiesType.Enums.Customer:
                    return AddImportLastFileDirectoryAndExtension("inFlow_Customer");

                case ImpExpEnumEntitiesType.Enums.Vendor:
                    return AddImportLastFileDirectoryAndExtension("inFlow_Vendor");

                case ImpExpEnumEntitiesType.Enums.Product:
                    return AddImportLastFileDirectoryAndExtension("inFlow_Product");

                case ImpExpEnumEntitiesType.Enums.Inventory:
                    return AddImportLastFileDirectoryAndExtension("inFlow_Inventory");

                case ImpExpEnumEntitiesType.Enums.SalesOrder:
                    return AddImportLastFileDirectoryAndExtension("inFlow_SalesOrder");

                case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                    return AddImportLastFileDirectoryAndExtension("inFlow_PurchaseOrder");

                case ImpExpEnumEntitiesType.Enums.Language:
                    return AddImportLastFileDirectoryAndExtension("inFlow_Language");
                case ImpExpEnumEntitiesType.Enums.Bom:
                    return AddImportLastFileDirectoryAndExtension("inFlow_BOM");

                default:
                    return "";
            }
        }

        private static string AddImportLastFileDirectoryAndExtension(string baseString)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), baseString + ".csv");
        }

        /// <summary>
        /// Stores the path under the entity's import value name; write errors are ignored.
        /// </summary>
        public static void SaveImportLastFile(ImpExpEnumEntitiesType.Enums type, string value)
        {
            string registryKey = GetImportRegistryKey(type);
            SaveImportExportLastFile(registryKey, value);
        }

        public static void SaveExportLastFile(ImpExpEnumEntitiesType.Enums type, string value)
        {
            string registryKey = GetExportRegistryKey(type);
            SaveImportExportLastFile(registryKey, value);
        }

        /// <summary>
        /// Maps each entity type to its import value name; an unlisted type yields an empty name,
        /// which is still passed on as the value name for reading and writing.
        /// </summary>
        public static string GetImportRegistryKey(ImpExpEnumEntitiesType.Enums type)
        {
            switch (type)
            {
                case ImpExpEnumEntitiesType.Enums.Customer:
                    return REG_KEY_IMPORT_LASTFILE_CUSTOMER;

                case ImpExpEnumEntitiesType.Enums.Vendor:
                    return REG_KEY_IMPORT_LASTFILE_VENDOR;

                case ImpExpEnumEntitiesType.Enums.Product:
                    return REG_KEY_IMPORT_LASTFILE_PRODUCT;

                case ImpExpEnumEntitiesType.Enums.Inventory:
                    return REG_KEY_IMPORT_LASTFILE_INVENTORY;

                case ImpExpEnumEntitiesType.Enums.SalesOrder:
                    return REG_KEY_IMPORT_LASTFILE_SALESORDER;

                case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                    return REG_KEY_IMPORT_LASTFILE_PURCHASEORDER;

                case ImpExpEnumEntitiesType.Enums.Language:
                    return REG_KEY_IMPORT_LASTFILE_LANGUAGE;
                case ImpExpEnumEntitiesType.Enums.Bom:
                    return REG_KEY_IMPORT_LASTFILE_BOM;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Export counterpart of GetImportRegistryKey, covering the same entity types.
        /// </summary>
        public static string GetExportRegistryKey(ImpExpEnumEntitiesType.Enums type)
        {
            switch (type)
            {
                case ImpExpEnumEntitiesType.Enums.Customer:
                    return REG_KEY_EXPORT_LASTFILE_CUSTOMER;

                case ImpExpEnumEntitiesType.Enums.Vendor:
                    return REG_KEY_EXPORT_LASTFILE_VENDOR;

                case ImpExpEnumEntitiesType.Enums.Product:
                    return REG_KEY_EXPORT_LASTFILE_PRODUCT;

                case ImpExpEnumEntitiesType.Enums.Inventory:
                    return REG_KEY_EXPORT_LASTFILE_INVENTORY;

                case ImpExpEnumEntitiesType.Enums.SalesOrder:
                    return REG_KEY_EXPORT_LASTFILE_SALESORDER;

                case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                    return REG_KEY_EXPORT_LASTFILE_PURCHASEORDER;

                case ImpExpEnumEntitiesType.Enums.Language:
                    return REG_KEY_EXPORT_LASTFILE_LANGUAGE;
                case ImpExpEnumEntitiesType.Enums.Bom:
                    return REG_KEY_EXPORT_LASTFILE_BOM;

                default:
                    return "";
            }
        }

        /// <summary>
        /// GetValue returns the default when the value is absent; any exception, such as a null
        /// folder or a non-string value failing the cast, also yields the default.
        /// </summary>
        private static string GetImportExportLastFile(string keyValue, string defaultValue)
        {
            try
            {
                return (string)RegistryCurrentUserFolder.GetValue(keyValue, defaultValue);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The value is always written as a registry string; failures are swallowed without
        /// logging.
        /// </summary>
        private static void SaveImportExportLastFile(string keyValue, string value)
        {
            try
            {
                RegistryCurrentUserFolderWriteable.SetValue(keyValue, value, RegistryValueKind.String);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Writes the current local time as an invariant-culture string under the caller's value
        /// name; exceptions reach the caller.
        /// </summary>
        public static void WriteCurrentDateToRegistry(string registryKey)
        {
            RegistryCurrentUserFolderWriteable.SetValue(registryKey, DateTime.Now.ToString(global::System.Globalization.CultureInfo.InvariantCulture), RegistryValueKind.String);
        }
        #endregion

        #region Print

        /// <summary>
        /// Defaults to the desktop folder when unset; unlike the import and export readers this
        /// getter has no try/catch, so read failures propagate, and the setter stores the value as
        /// a string.
        /// </summary>
        public static string LastExportedDocumentDirectory
        {
            get { return RegistryCurrentUserFolder.GetValue(REG_KEY_PRINT_LastExportedDocumentDirectory, Environment.GetFolderPath(Environment.SpecialFolder.Desktop)).ToString(); }
            set { RegistryCurrentUserFolderWriteable.SetValue(REG_KEY_PRINT_LastExportedDocumentDirectory, value, RegistryValueKind.String); }
        }

        #endregion
    }
}
