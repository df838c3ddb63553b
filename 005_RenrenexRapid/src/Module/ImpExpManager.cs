/*
 * Routes the import and export of records by entity kind. On export, ExportData wraps
 * TryExportData, which picks an exporter for the entity, gets column names and rows from it and
 * writes them as a UTF-8 CSV file. On import, ParseFile copies the source into the app data
 * directory, locks the copy, dispatches on its extension to HandleIIF or HandleCSV and deletes the
 * copy afterwards. IIF files are parsed and handed to the import commands in that same call. CSV
 * files are only parsed, and the caller must later pass the returned ImportResultCSV with a
 * mapping to ImportCSVDataToDB.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Renrenex.Rapid.Base;
using log4net;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds no instance state besides the shared logger, so the single instance only groups the
    /// operations.
    /// </summary>
    public class ImpExpManager
    {
        /// <summary>
        /// Filled on first access to Instance and reused afterwards.
        /// </summary>
        private static ImpExpManager _instance;
        public static ImpExpManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ImpExpManager();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Throws on any failure; ExportData is the wrapper that turns failures into a result code.
        /// The writer is opened with append set to false, so an existing file at that path is
        /// overwritten.
        /// </summary>
        public void TryExportData(ImpExpEnumEntitiesType.Enums entity, FileInfo file, IEnumerable<int> ids)
        {
            using (TextWriter writer = new StreamWriter(file.FullName, false, Encoding.UTF8))
            {
                // Both outputs stay null if the entity matches no case below, and are passed to
                // the CSV writer as they are.
                IEnumerable<string[]> data = null;
                string[] columnNames = null;

                switch (entity)
                {
                    case ImpExpEnumEntitiesType.Enums.Customer:
                        {
                            ImpExpExportCustomer export = new ImpExpExportCustomer();
                            export.Export(ids, out columnNames, out data);
                            break;
                        }
                    case ImpExpEnumEntitiesType.Enums.Vendor:
                        {
                            ImpExpExportVendor export = new ImpExpExportVendor();
                            export.Export(ids, out columnNames, out data);
                            break;
                        }
                    case ImpExpEnumEntitiesType.Enums.Product:
                        {
                            ImpExpExportItem export = new ImpExpExportItem();
                            export.Export(ids, out columnNames, out data);
                            break;
                        }
                    // The inventory, language and BOM exporters take no ids, so the ids argument
                    // has no effect for these three entities.
                    case ImpExpEnumEntitiesType.Enums.Inventory:
                        {
                            ImpExpExportInventory export = new ImpExpExportInventory();
                            export.Export(out columnNames, out data);
                            break;
                        }
                    case ImpExpEnumEntitiesType.Enums.SalesOrder:
                        {
                            ImpExpExportSalesOrder export = new ImpExpExportSalesOrder();
                            export.Export(ids, out columnNames, out data);
                            break;
                        }
                    case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                        {
                            ImpExpExportPurchaseOrder export = new ImpExpExportPurchaseOrder();
                            export.Export(ids, out columnNames, out data);
                            break;
                        }
                    case ImpExpEnumEntitiesType.Enums.Language:
                        {
                            ImpExpExportLanguage export = new ImpExpExportLanguage();
                            export.Export(out columnNames, out data);
                            break;
                        }
                    case ImpExpEnumEntitiesType.Enums.Bom:
                        {
                            ImpExpExportBOM export = new ImpExpExportBOM();
                            export.Export(out columnNames, out data);
                            break;
                        }
                }

                // Column names and rows go out through the same writer; all writing finishes
                // inside the using block, before the file is closed.
                CSVWriter.WriteToFile(writer, data, columnNames);
                writer.Flush();
            }
        }

        /// <summary>
        /// Never throws for failures inside TryExportData, including a file that cannot be created:
        /// the exception is logged and Failed is returned.
        /// </summary>
        public ExportResultCode ExportData(ImpExpEnumEntitiesType.Enums entity, FileInfo file, IEnumerable<int> ids)
        {
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.DebugFormat("Exporting : {0} to file", entity);
                }

                TryExportData(entity, file, ids);
            }
            catch (Exception e)
            {
                log.Error(e);
                return ExportResultCode.Failed;
            }

            return ExportResultCode.Success;
        }

        /// <summary>
        /// First step of an import. The result's ResultCode tells the caller what happened; for a
        /// CSV file that parsed, the caller still has to call ImportCSVDataToDB.
        /// </summary>
        public IImportResult ParseFile(ImpExpEnumEntitiesType.Enums entity, bool hasHeaderRow, String fileLocation)
        {
            FileInfo file;

            try
            {
                // The FileInfo constructor throws on a malformed path; that case is reported as
                // ErrorOpeningFile on a CSV-typed result, whatever the extension.
                file = new FileInfo(fileLocation);
            }
            catch (Exception e)
            {
                log.Error(e);
                return new ImportResultCSV
                {
                    Entity = entity,
                    ResultCode = ImportResultCode.ErrorOpeningFile
                };
            }
            // Records whether file now points at the copy, so the finally block deletes only the
            // copy and never the caller's original file.
            bool fileWasCopied = false;
            try
            {
                // The file name is appended straight to the directory constant, so that constant
                // must supply any separator. Overwrite is true, so an older copy with the same
                // name is replaced.
                file = file.CopyTo(InFlowConstants.AppDataDirectory + file.Name, true);
                fileWasCopied = true;
            }
            catch
            {
                // Quietly fails. Something else major will happen if we can't copy the file
            }
            // If the copy failed, file still points at the original and the import goes on reading
            // it in place.
            try
            {
                // Opened for writing as well, because locking a range takes write access under
                // Mono.
                using (FileStream fs = file.Open(FileMode.Open, FileAccess.ReadWrite))
                {
                    // Locks the whole file for as long as the stream is open; the lock is released
                    // when the using block disposes the stream.
                    fs.Lock(0, fs.Length);
                    // The extension is lowercased, so ".CSV" and ".Iif" are recognised as well.
                    switch (file.Extension.ToLower())
                    {
                        case ".iif":
                            // Returning from inside the using block disposes the stream before the
                            // finally block runs, so the copy is no longer held open when it is
                            // deleted.
                            return HandleIIF(entity, file, fs);

                        case ".csv":
                            return HandleCSV(entity, file, fs, hasHeaderRow);

                        default:
                            return new ImportResultCSV { Entity = entity, ResultCode = ImportResultCode.FileTypeNotRecognized };
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the copy cannot be opened or locked, and also for any exception
                // that escapes HandleIIF or HandleCSV.
                return new ImportResultCSV { Entity = entity, ResultCode = ImportResultCode.ErrorOpeningFile };
            }
            finally
            {
                if (fileWasCopied)
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception ex)
                    {
                        // A copy that cannot be deleted only produces an info log entry; the
                        // import result is still returned.
                        log.Info("Error deleting the copied import file", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Parses and imports in one call, because the IIF parser supplies its own mapping. Parse
        /// exceptions and any parse code other than Success become ParsingError, and an empty data
        /// array becomes NoProperLinesFound.
        /// </summary>
        private ImportResultIIF HandleIIF(ImpExpEnumEntitiesType.Enums entity, FileInfo file, FileStream fs)
        {
            ImpExpIIFParser.IIFParseResult parseResult;
            try
            {
                parseResult = ImpExpIIFParser.Instance.ParseFile(entity, file, fs);
            }
            catch (Exception e)
            {
                log.Error("Error while importing IIF file.", e);
                return new ImportResultIIF { ResultCode = ImportResultCode.ParsingError, Entity = entity };
            }
            if (parseResult.ResultCode != ParseResultCode.Success)
                return new ImportResultIIF { ResultCode = ImportResultCode.ParsingError, Entity = entity };

            // Only an array of length zero is caught here; a null ResultData passes through to the
            // import step.
            if (parseResult != null && parseResult.ResultData != null && parseResult.ResultData.Length == 0)
                return new ImportResultIIF { ResultCode = ImportResultCode.NoProperLinesFound, Entity = entity };

            try
            {
                // The result object is created before the import so the import commands can record
                // their counts on it. If they throw, a fresh ImportingError result is returned and
                // those counts are lost.
                ImportResultIIF result = new ImportResultIIF
                {
                    ResultCode = ImportResultCode.SuccessForIIF,
                    Entity = entity
                };

                ImportDataToDB(result, parseResult.ResultData, parseResult.Mapping);

                return result;
            }
            catch (Exception e)
            {
                log.Error("Error while importing IIF file.", e);
                return new ImportResultIIF { ResultCode = ImportResultCode.ImportingError, Entity = entity };
            }
        }

        /// <summary>
        /// Only parses, and writes nothing to the database. A parse counts as good only when its
        /// code is SuccessNeedMapping, since the column mapping is chosen later and applied by
        /// ImportCSVDataToDB.
        /// </summary>
        private ImportResultCSV HandleCSV(ImpExpEnumEntitiesType.Enums entity, FileInfo file, FileStream fs, bool hasHeaderRow)
        {
            try
            {
                CSVParseResult parseResult;
                try
                {
                    parseResult = ImpExpCSVParser.Instance.ParseFile(entity, file, hasHeaderRow, fs);
                }
                catch (Exception e)
                {
                    log.Error("Error while importing CSV file.", e);
                    return new ImportResultCSV { ResultCode = ImportResultCode.ParsingError, Entity = entity };
                }
                // A bad parse code still reports NumParseIncomplete, so the caller can show how
                // many lines failed to parse.
                if (parseResult.ResultCode != ParseResultCode.SuccessNeedMapping)
                    return new ImportResultCSV { ResultCode = ImportResultCode.ParsingError, Entity = entity, NumParseIncomplete = parseResult.NumParseIncomplete };

                if (parseResult != null && parseResult.RawData != null && parseResult.RawData.Length == 0)
                    return new ImportResultCSV { ResultCode = ImportResultCode.NoProperLinesFound, Entity = entity, ParseResult = parseResult, NumParseIncomplete = parseResult.NumParseIncomplete };

                // ParseResult is kept on the result because ImportCSVDataToDB later reads it back
                // through the mapping.
                return new ImportResultCSV
                {
                    ResultCode = ImportResultCode.SuccessParsingCSV,
                    Entity = entity,
                    ParseResult = parseResult,
                    NumParseIncomplete = parseResult.NumParseIncomplete
                };
            }
            catch (Exception e)
            {
                log.Error("Error while importing CSV file.", e);
                return new ImportResultCSV { ResultCode = ImportResultCode.ParsingError, Entity = entity };
            }
        }

        /// <summary>
        /// Second step for CSV files. The mapping converts the parse result held by the result into
        /// typed records, and the same result object is filled in and returned. Unlike the other
        /// import paths, exceptions here are not caught and reach the caller.
        /// </summary>
        public IImportResult ImportCSVDataToDB(ImportResultCSV result, IImpExpMapping mapping)
        {
            IImpExpImportData[] data = mapping.GetDataUsingCSVMapping(result);
            ImportDataToDB(result, data, mapping);
            // Set after the import returns, so it replaces whatever code the result held by then.
            result.ResultCode = ImportResultCode.SuccessImportMapping;
            return result;
        }

        /// <summary>
        /// Each case casts the array and mapping to that entity's types, so the runtime array must
        /// really be of that element type or an InvalidCastException is thrown. For customers,
        /// vendors, products and inventory the matching cache is refreshed both before and after
        /// the import command runs. An entity with no case imports nothing.
        /// </summary>
        private void ImportDataToDB(IImportResult result, IImpExpImportData[] data, IImpExpMapping mapping)
        {
            switch (result.Entity)
            {
                case ImpExpEnumEntitiesType.Enums.Customer:
                    {
                        CustomerListCacheListManager.Instance.TryUpdateCache();
                        ImpExpCmdImportCustomer.ImportCustomers(result, (ImpExpImportDataCustomer[])data, (ImpExpMappingCustomer)mapping);
                        CustomerListCacheListManager.Instance.TryUpdateCache();
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.Vendor:
                    {
                        VendorListCacheListManager.Instance.TryUpdateCache();
                        ImpExpCmdImportVendor.ImportVendors(result, (ImpExpImportDataVendor[])data, (ImpExpMappingVendor)mapping);
                        VendorListCacheListManager.Instance.TryUpdateCache();
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.Product:
                    {
                        ItemCacheListManager.Instance.TryUpdateCache();
                        ImpExpCmdImportItem.ImportProducts(result, (ImpExpImportDataItem[])data, (ImpExpMappingItem)mapping);
                        ItemCacheListManager.Instance.TryUpdateCache();
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.Inventory:
                    {
                        ItemCacheListManager.Instance.TryUpdateCache();
                        ImpExpCmdImportInventory.ImportInventory(result, (ImpExpImportDataInventory[])data, (ImpExpMappingInventory)mapping);
                        ItemCacheListManager.Instance.TryUpdateCache();
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.SalesOrder:
                    {
                        ImpExpCmdImportSalesOrder.ImportSalesOrders(result, (ImpExpImportDataSalesOrder[])data, (ImpExpMappingSalesOrder)mapping);
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                    {
                        ImpExpCmdImportPurchaseOrder.ImportPurchaseOrders(result, (ImpExpImportDataPurchaseOrder[])data, (ImpExpMappingPurchaseOrder)mapping);
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.Language:
                    {
                        ImpExpCmdImportLanguageResource.ImportLanguageResources(result, (ImpExpImportDataLanguageResource[])data, (ImpExpMappingLanguageResource)mapping);
                        break;
                    }
                case ImpExpEnumEntitiesType.Enums.Bom:
                    {
                        ImpExpCmdImportBom.ImportBom(result, (ImpExpImportDataBom[])data, (ImpExpMappingBom)mapping);
                        break;
                    }
            }
        }

        #region Result Classes

        /// <summary>
        /// Counters start at zero and FailedImports starts as an empty list, so the import commands
        /// can add to it without a null check.
        /// </summary>
        public class ImportResultIIF : IImportResult
        {
            public ImpExpEnumEntitiesType.Enums Entity { get; set; }
            public ImportResultCode ResultCode { get; set; }
            public int NumNew { get; set; }
            public int NumUpdated { get; set; }
            public int NumUnchanged { get; set; }
            public int NumParseIncomplete { get; set; }
            public int NumMissingRequiredField { get; set; }
            public int NumError { get; set; }
            public string ErrorMessage { get; set; }

            private List<string> _FailedImports = new List<string>();
            public List<string> FailedImports { get { return _FailedImports; } set { _FailedImports = value; } }
        }

        /// <summary>
        /// Same fields as the IIF result plus ParseResult, which links the first and second CSV
        /// steps.
        /// </summary>
        public class ImportResultCSV : IImportResult
        {
            public ImpExpEnumEntitiesType.Enums Entity { get; set; }
            public ImportResultCode ResultCode { get; set; }
            public int NumNew { get; set; }
            public int NumUpdated { get; set; }
            public int NumUnchanged { get; set; }
            public int NumParseIncomplete { get; set; }
            public int NumMissingRequiredField { get; set; }
            public int NumError { get; set; }
            public string ErrorMessage { get; set; }
            public CSVParseResult ParseResult { get; set; }

            private List<string> _FailedImports = new List<string>();
            public List<string> FailedImports { get { return _FailedImports; } set { _FailedImports = value; } }
        }

        /// <summary>
        /// Shared by both result kinds, so ImportDataToDB and the import commands work with either.
        /// </summary>
        public interface IImportResult
        {
            ImpExpEnumEntitiesType.Enums Entity { get; set; }
            ImportResultCode ResultCode { get; set; }
            int NumNew { get; set; }
            int NumUpdated { get; set; }
            int NumUnchanged { get; set; }
            int NumParseIncomplete { get; set; }
            int NumMissingRequiredField { get; set; }
            int NumError { get; set; }
            string ErrorMessage { get; set; }
            List<string> FailedImports { get; set; }
        }

        /// <summary>
        /// Codes 0 to 2 mark success for each path: IIF import, CSV parse and CSV import after
        /// mapping.
        /// </summary>
        public enum ImportResultCode : int
        {
            SuccessForIIF = 0,
            SuccessParsingCSV = 1,
            SuccessImportMapping = 2,

            ErrorOpeningFile = 3,
            FileTypeNotRecognized = 4,
            ParsingError = 5,
            ImportingError = 6,
            DataFormatError = 7,
            HandledError = 8,

            HitRecordLimit = 9,
            NoProperLinesFound = 10
        }

        public enum ExportResultCode : int
        {
            Success = 0,

            Failed = 1,
        }

        #endregion Result Classes

        /// <summary>
        /// Static and shared by every call; static field initialisers run before the class is first
        /// used, so it is set before any method logs.
        /// </summary>
        protected static readonly ILog log = LogManager.GetLogger(typeof(ImpExpManager));
    }
}
