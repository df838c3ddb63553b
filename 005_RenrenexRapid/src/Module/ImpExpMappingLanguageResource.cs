/*
 * Maps the rows of a parsed CSV import into ImpExpImportDataLanguageResource objects. It also
 * remembers, for the logged-in user, which CSV columns feed which fields. Six nullable column
 * positions drive all of it. FetchMappings fills them from the database through
 * CmdFetchImportMappings, GetDataUsingCSVMapping reads each row's cells at those positions and
 * passes them to overridable Set methods, and SaveCSVMappings writes them back through
 * CmdSaveImportMappings. When the file has a header row, mappings are saved and recovered by
 * header text as well as by position. Both database paths log failures instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using log4net;
using Renrenex.Rapid.Base;
using Csla;
using Inlite.ClearImpexFramework;
using static Renrenex.Rapid.Module.ImpExpManager;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingLanguageResource : IImpExpMapping
    {
        #region Fields
        /// <summary>
        /// Each of these six fields holds a 1-based column position in a CSV row, since
        /// GetDataUsingCSVMapping reads row[index - 1]. Null means the column is not mapped, and
        /// its setter is skipped. A successful FetchMappings overwrites all six, so any position
        /// that must override the saved layout has to be set after fetching.
        /// </summary>
        protected int? _LanguageIdHeaderIndex = null;
        protected int? _ResourceKeyHeaderIndex = null;
        protected int? _DefaultValueHeaderIndex = null;
        protected int? _CustomValueHeaderIndex = null;
        protected int? _ModuleHeaderIndex = null;
        protected int? _TypeHeaderIndex = null;
        #endregion
        #region Properties
        /// <summary>
        /// The mapping and saving paths read the positions through these virtual properties, not
        /// through the fields, so a subclass override of a getter changes which column is used
        /// everywhere.
        /// </summary>
        public virtual int? LanguageIdHeaderIndex
        {
            get { return _LanguageIdHeaderIndex; }
            set { _LanguageIdHeaderIndex = value; }
        }
        public virtual int? ResourceKeyHeaderIndex
        {
            get { return _ResourceKeyHeaderIndex; }
            set { _ResourceKeyHeaderIndex = value; }
        }
        public virtual int? DefaultValueHeaderIndex
        {
            get { return _DefaultValueHeaderIndex; }
            set { _DefaultValueHeaderIndex = value; }
        }
        public virtual int? CustomValueHeaderIndex
        {
            get { return _CustomValueHeaderIndex; }
            set { _CustomValueHeaderIndex = value; }
        }
        public virtual int? ModuleHeaderIndex
        {
            get { return _ModuleHeaderIndex; }
            set { _ModuleHeaderIndex = value; }
        }
        public virtual int? TypeHeaderIndex
        {
            get { return _TypeHeaderIndex; }
            set { _TypeHeaderIndex = value; }
        }
        #endregion
        /// <summary>
        ///  This is the main method that will map raw data from CSV into the import objects.
        ///  It is not recommended to override it. Instead each column type has a method with the name 'Set(ColumnName)'
        ///  that holds the core logic for that column. It is recommended to override this one only.
        /// </summary>
        /// <param name="import">The current import holding the raw data from the source file as arrays of field values</param>
        /// <returns>Collection of mapping data. Each element should be of the same type</returns>
        public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
        {
            // Entities are added in row order, and the returned array keeps that order.
            List<ImpExpImportDataLanguageResource> oArrayList = new List<ImpExpImportDataLanguageResource>();
            // This is null while the first row is mapped, so setters get a null oldEntity only on
            // that row. After that it is the entity built from the row just before.
            ImpExpImportDataLanguageResource previousEntity = null;
            // An empty RawData gives an empty array, but UpdateMappingsAfterFinishEachRow is still
            // called once with the empty list.
            foreach (string[] row in import.ParseResult.RawData)
            {
                ImpExpImportDataLanguageResource newEntity = new ImpExpImportDataLanguageResource();
                // Positions are 1-based: with LanguageIdHeaderIndex = 3 the cell row[2] is passed.
                // A position of 0, or one larger than the row's length, throws
                // IndexOutOfRangeException, and that ends the whole mapping because nothing here
                // catches it. The setters run in this fixed order, so a later setter can read
                // values an earlier one already put on newEntity.
                if (LanguageIdHeaderIndex != null) SetLanguageId(import, newEntity, row[LanguageIdHeaderIndex.Value - 1], previousEntity);
                if (ResourceKeyHeaderIndex != null) SetResourceKey(import, newEntity, row[ResourceKeyHeaderIndex.Value - 1], previousEntity);
                if (DefaultValueHeaderIndex != null) SetDefaultValue(import, newEntity, row[DefaultValueHeaderIndex.Value - 1], previousEntity);
                if (CustomValueHeaderIndex != null) SetCustomValue(import, newEntity, row[CustomValueHeaderIndex.Value - 1], previousEntity);
                if (ModuleHeaderIndex != null) SetModule(import, newEntity, row[ModuleHeaderIndex.Value - 1], previousEntity);
                if (TypeHeaderIndex != null) SetType(import, newEntity, row[TypeHeaderIndex.Value - 1], previousEntity);
                // This runs after the column setters and before newEntity is added, so at this
                // point entityList holds only the entities from earlier rows. The hook also
                // receives the whole raw row, so it can read columns that have no mapped position.
                DoCustomMapping(import, newEntity, row, oArrayList);
                // Every row yields one entity, even when no column was mapped; no row is filtered
                // out here.
                oArrayList.Add(newEntity);
                previousEntity = newEntity;
            }
            // Despite its name, this is called once after the loop, with the complete list, so an
            // override can adjust entities across rows before the array is built.
            UpdateMappingsAfterFinishEachRow(oArrayList);
            return oArrayList.ToArray();
        }
        /// <summary>
        /// This function is to be overriden to add extended fields to the core import mapping above. It is not recommended to override the original function
        /// </summary>
        protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string[] row, List<ImpExpImportDataLanguageResource> entityList)
        {
        }

        /// <summary>
        /// Map value from CSV file (passed as rawData) to .ResourceKey property in the IImpExpImportData entity object. Leave empty or do not override to skip the mapping
        /// </summary>
        /// <param name="import">The current import. Used for access to validation message collection and index lookups</param>
        /// <param name="newEntity">The IImpExpImportData entity object to populate</param>
        /// <param name="rawData">The string content from the CSV file for this field</param>
        /// <param name="oldEntity">The previous IImpExpImportData entity to make comparison on staying values. Should never be null on the 2nd iteration and onwards</param>
        protected virtual void SetResourceKey(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string rawData, ImpExpImportDataLanguageResource oldEntity)
        {
            // The cell text is copied unchanged, empty strings included; the base mapping does no
            // trimming, conversion or validation, and it ignores import and oldEntity.
            newEntity.ResourceKey = rawData;
        }

        /// <summary>
        /// Map value from CSV file (passed as rawData) to .DefaultValue property in the IImpExpImportData entity object. Leave empty or do not override to skip the mapping
        /// </summary>
        /// <param name="import">The current import. Used for access to validation message collection and index lookups</param>
        /// <param name="newEntity">The IImpExpImportData entity object to populate</param>
        /// <param name="rawData">The string content from the CSV file for this field</param>
        /// <param name="oldEntity">The previous IImpExpImportData entity to make comparison on staying values. Should never be null on the 2nd iteration and onwards</param>
        protected virtual void SetDefaultValue(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string rawData, ImpExpImportDataLanguageResource oldEntity)
        {
            // This is the same plain copy as SetResourceKey. An override can use oldEntity, which
            // is null only on the first row, to compare against the previous row's value.
            newEntity.DefaultValue = rawData;
        }

        /// <summary>
        /// Map value from CSV file (passed as rawData) to .CustomValue property in the IImpExpImportData entity object. Leave empty or do not override to skip the mapping
        /// </summary>
        /// <param name="import">The current import. Used for access to validation message collection and index lookups</param>
        /// <param name="newEntity">The IImpExpImportData entity object to populate</param>
        /// <param name="rawData">The string content from the CSV file for this field</param>
        /// <param name="oldEntity">The previous IImpExpImportData entity to make comparison on staying values. Should never be null on the 2nd iteration and onwards</param>
        protected virtual void SetCustomValue(ImpExpManager.IImportResult import, ImpExpImportDataLanguageResource newEntity, string rawData, ImpExpImportDataLanguageResource oldEntity)
        {
            // This is a plain copy of the cell text; override it to parse or check the value.
            newEntity.CustomValue = rawData;
        }

        /// <summary>
        /// The base version ignores both entities and always returns an empty sequence; a subclass
        /// has to supply the values.
        /// </summary>
        protected virtual IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataLanguageResource newEntity, ImpExpImportDataLanguageResource oldEntity)
        {
            return new int[] { };
        }

		/// <summary>
		/// Call from the GetDataUsingCSVMapping() method after all rows have been processed and stored in entity list. This ensures that we perform
		/// a few adjustment
		/// </summary>
		/// <param name="entityList"></param>
		protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataLanguageResource> entityList)
        { }

        /// <summary>
        /// Persists the current six positions for the logged-in user, and also their header texts
        /// when the file has a header row. FetchMappings can then restore them for a later import.
        /// </summary>
        public virtual void SaveCSVMappings(CSVParseResult parseResult)
        {
            // This is the header list of the parsed file; GetHeadingFromIndex scans it for the
            // field whose ImportIndex equals a mapped position.
            List<CSVParseResult.CSVFieldMapping> fields = parseResult.Mappings;
            var cmd = new CmdSaveImportMappings();

            // Only mapped columns are copied, so an unmapped column leaves both its index and its
            // name null on the command, and no parameter is sent for it. The name is looked up
            // only for files with headers. If no field has that position, the name stays null and
            // is likewise not sent.
            if (LanguageIdHeaderIndex != null) 
            { 
                cmd.LanguageIdHeaderIndex = LanguageIdHeaderIndex;
                if (parseResult.HasHeaders) cmd.LanguageIdHeaderName = GetHeadingFromIndex(fields, LanguageIdHeaderIndex.Value);        
            }

            if (ResourceKeyHeaderIndex != null) 
            { 
                cmd.ResourceKeyHeaderIndex = ResourceKeyHeaderIndex;
                if (parseResult.HasHeaders) cmd.ResourceKeyHeaderName = GetHeadingFromIndex(fields, ResourceKeyHeaderIndex.Value);        
            }

            if (DefaultValueHeaderIndex != null) 
            { 
                cmd.DefaultValueHeaderIndex = DefaultValueHeaderIndex;
                if (parseResult.HasHeaders) cmd.DefaultValueHeaderName = GetHeadingFromIndex(fields, DefaultValueHeaderIndex.Value);        
            }

            if (CustomValueHeaderIndex != null) 
            { 
                cmd.CustomValueHeaderIndex = CustomValueHeaderIndex;
                if (parseResult.HasHeaders) cmd.CustomValueHeaderName = GetHeadingFromIndex(fields, CustomValueHeaderIndex.Value);        
            }

            if (ModuleHeaderIndex != null) 
            { 
                cmd.ModuleHeaderIndex = ModuleHeaderIndex;
                if (parseResult.HasHeaders) cmd.ModuleHeaderName = GetHeadingFromIndex(fields, ModuleHeaderIndex.Value);        
            }

            if (TypeHeaderIndex != null) 
            { 
                cmd.TypeHeaderIndex = TypeHeaderIndex;
                if (parseResult.HasHeaders) cmd.TypeHeaderName = GetHeadingFromIndex(fields, TypeHeaderIndex.Value);        
            }
            // Failures of the database call are logged and swallowed, so the caller gets no
            // exception and cannot tell whether the save worked.
            try
            {
                cmd = DataPortal.Execute<CmdSaveImportMappings>(cmd);
            }
            catch (Exception ex)
            {
                // The exception object is passed to log4net, so its message and stack trace go to
                // the log along with this text.
                log.Error("Error saving import mapping", ex);
            }
        }
        /// <summary>
        /// A private CSLA command that carries positions and header names to the database. It is
        /// built and run only by SaveCSVMappings.
        /// </summary>
        private class CmdSaveImportMappings : RenrenexCommandBase
        {
            #region Fields
            /// <summary>
            /// Header names are filled only for files with headers, and indexes are filled for
            /// every mapped column. A null in either one means its parameter is left off the call.
            /// </summary>
            private string _LanguageIdHeaderName;
            private string _ResourceKeyHeaderName;
            private string _DefaultValueHeaderName;
            private string _CustomValueHeaderName;
            private string _ModuleHeaderName;
            private string _TypeHeaderName;
            private int? _LanguageIdHeaderIndex = null;
            private int? _ResourceKeyHeaderIndex = null;
            private int? _DefaultValueHeaderIndex = null;
            private int? _CustomValueHeaderIndex = null;
            private int? _ModuleHeaderIndex = null;
            private int? _TypeHeaderIndex = null;

            #endregion
            #region properties
            public string LanguageIdHeaderName
            {
                get { return _LanguageIdHeaderName; }
                set { _LanguageIdHeaderName = value; }
            }
            public int? LanguageIdHeaderIndex
            {
                get { return _LanguageIdHeaderIndex; }
                set { _LanguageIdHeaderIndex = value; }
            }
            public string ResourceKeyHeaderName
            {
                get { return _ResourceKeyHeaderName; }
                set { _ResourceKeyHeaderName = value; }
            }
            public int? ResourceKeyHeaderIndex
            {
                get { return _ResourceKeyHeaderIndex; }
                set { _ResourceKeyHeaderIndex = value; }
            }
            public string DefaultValueHeaderName
            {
                get { return _DefaultValueHeaderName; }
                set { _DefaultValueHeaderName = value; }
            }
            public int? DefaultValueHeaderIndex
            {
                get { return _DefaultValueHeaderIndex; }
                set { _DefaultValueHeaderIndex = value; }
            }
            public string CustomValueHeaderName
            {
                get { return _CustomValueHeaderName; }
                set { _CustomValueHeaderName = value; }
            }
            public int? CustomValueHeaderIndex
            {
                get { return _CustomValueHeaderIndex; }
                set { _CustomValueHeaderIndex = value; }
            }
            public string ModuleHeaderName
            {
                get { return _ModuleHeaderName; }
                set { _ModuleHeaderName = value; }
            }
            public int? ModuleHeaderIndex
            {
                get { return _ModuleHeaderIndex; }
                set { _ModuleHeaderIndex = value; }
            }
            public string TypeHeaderName
            {
                get { return _TypeHeaderName; }
                set { _TypeHeaderName = value; }
            }
            public int? TypeHeaderIndex
            {
                get { return _TypeHeaderIndex; }
                set { _TypeHeaderIndex = value; }
            }
            #endregion

            /// <summary>
            /// Runs when the data portal executes the command, and calls the save procedure on the
            /// connection that ConnectionManager provides.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager mgr = ConnectionManager.GetManager())
                {
                    SqlConnection conn = mgr.Connection;
                    using (SqlCommand command = conn.CreateCommand())
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "IMPORT_LanguageResourceSaveMapping";
                        // The logged-in user's id is sent on every save; the fetch command sends
                        // the same id.
                        command.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);
                        
                        // Each parameter is added only when its value is non-null. For an omitted
                        // one the procedure gets no argument at all, not an explicit NULL.
                        if (LanguageIdHeaderName != null) command.Parameters.AddWithValue("@LanguageIdHeaderName", LanguageIdHeaderName);
                        if (LanguageIdHeaderIndex != null) command.Parameters.AddWithValue("@LanguageIdHeaderIndex", LanguageIdHeaderIndex);
                        if (ResourceKeyHeaderName != null) command.Parameters.AddWithValue("@ResourceKeyHeaderName", ResourceKeyHeaderName);
                        if (ResourceKeyHeaderIndex != null) command.Parameters.AddWithValue("@ResourceKeyHeaderIndex", ResourceKeyHeaderIndex);
                        if (DefaultValueHeaderName != null) command.Parameters.AddWithValue("@DefaultValueHeaderName", DefaultValueHeaderName);
                        if (DefaultValueHeaderIndex != null) command.Parameters.AddWithValue("@DefaultValueHeaderIndex", DefaultValueHeaderIndex);
                        if (CustomValueHeaderName != null) command.Parameters.AddWithValue("@CustomValueHeaderName", CustomValueHeaderName);
                        if (CustomValueHeaderIndex != null) command.Parameters.AddWithValue("@CustomValueHeaderIndex", CustomValueHeaderIndex);
                        if (ModuleHeaderName != null) command.Parameters.AddWithValue("@ModuleHeaderName", ModuleHeaderName);
                        if (ModuleHeaderIndex != null) command.Parameters.AddWithValue("@ModuleHeaderIndex", ModuleHeaderIndex);
                        if (TypeHeaderName != null) command.Parameters.AddWithValue("@TypeHeaderName", TypeHeaderName);
                        if (TypeHeaderIndex != null) command.Parameters.AddWithValue("@TypeHeaderIndex", TypeHeaderIndex);

                        // Nothing is read back; the procedure is only expected to write.
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Sets the six positions from the user's saved mapping, so it must run before
        /// GetDataUsingCSVMapping if the saved layout is to apply.
        /// </summary>
        public virtual void FetchMappings(CSVParseResult parseResult)
        {
            try
            {
                // The fetch runs through the data portal. If it throws, the catch below logs the
                // error and none of the six positions change.
                CmdFetchImportMappings cmd = CmdFetchImportMappings.FetchImportMappings();
                // With a header row, the saved header text is tried before any position, so a
                // column that moved to a new place is still found by its heading. Without headers,
                // only the saved positions can be used.
                if (parseResult.HasHeaders) // The headers are include in the CSV file
                {
                    // Worked example: no name is saved and the file has a column headed
                    // "Language". GetDefaultHeading("LanguageId") gives "Language", and that
                    // field's ImportIndex becomes LanguageIdHeaderIndex. If neither heading is
                    // found, the position becomes null, which clears any earlier value.
                    LanguageIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.LanguageIdHeaderName, GetDefaultHeading("LanguageId"));
                    ResourceKeyHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ResourceKeyHeaderName, GetDefaultHeading("ResourceKey"));
                    DefaultValueHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DefaultValueHeaderName, GetDefaultHeading("DefaultValue"));
                    CustomValueHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.CustomValueHeaderName, GetDefaultHeading("CustomValue"));
                    ModuleHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ModuleHeaderName, GetDefaultHeading("Module"));
                    TypeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.TypeHeaderName, GetDefaultHeading("Type"));
                }
                else // the headers are NOT included in teh file - use indexes instead
                {
                    // Saved positions are taken as they are, null included, and are not checked
                    // against this file's column count. A position that is out of range fails only
                    // later, when rows are mapped.
                    LanguageIdHeaderIndex = cmd.LanguageIdHeaderIndex;
                    ResourceKeyHeaderIndex = cmd.ResourceKeyHeaderIndex;
                    DefaultValueHeaderIndex = cmd.DefaultValueHeaderIndex;
                    CustomValueHeaderIndex = cmd.CustomValueHeaderIndex;
                    ModuleHeaderIndex = cmd.ModuleHeaderIndex;
                    TypeHeaderIndex = cmd.TypeHeaderIndex;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed. Positions assigned before the failure keep
                // their new values, and the rest keep their old ones.
                log.Error("Error fetching import mappings from database", ex);
            }
        }

        /// <summary>
        /// Builds the heading to look for when nothing is saved, by removing a trailing "Id". The
        /// match is case-sensitive.
        /// </summary>
        protected virtual string GetDefaultHeading(string propertyName)
        {
            // "LanguageId" becomes "Language", while "ResourceKey", "DefaultValue", "CustomValue",
            // "Module" and "Type" come back unchanged because they do not end in "Id".
            return propertyName.EndsWith("Id", StringComparison.InvariantCulture) ? propertyName.Substring(0, propertyName.Length - 2) : propertyName;
        }
        /// <summary>
        /// Tries the saved header text first and then the default heading, and returns null when
        /// neither matches. A null savedHeader, meaning nothing was stored, matches only a field
        /// whose ImportHeader is itself null, so in most cases the default heading decides.
        /// </summary>
        protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
        {
            int? index;

            index = GetIndexFromHeading(headers, savedHeader);
            if (index != null) return index;
            // See if we can find the default header in the list of headers for the parsed CSV file
            index = GetIndexFromHeading(headers, defaultHeader);
            if (index != null) return index;
            return index;
        }
        /// <summary>
        /// A linear scan that returns the ImportIndex of the first field whose header equals the
        /// text exactly. C# string == is ordinal and case-sensitive, so "language" does not match
        /// "Language", and leading or trailing spaces count. With duplicate headings, the one first
        /// in the list wins.
        /// </summary>
        protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
        {
            foreach (CSVParseResult.CSVFieldMapping field in headers)
            {
                if (field.ImportHeader == header) return field.ImportIndex;
            }
            return null;
        }

        /// <summary>
        /// The reverse lookup, used when saving: it returns the header of the first field with that
        /// position, or null when no field has it, for example a position past the file's last
        /// column.
        /// </summary>
        protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
        {
            foreach (CSVParseResult.CSVFieldMapping field in headers)
            {
                if (field.ImportIndex == index) return field.ImportHeader;
            }
            return null;
        }

        /// <summary>
        /// A public CSLA command that loads the current user's saved mapping through output
        /// parameters. Use the FetchImportMappings factory, which runs it on the data portal and
        /// returns the filled instance.
        /// </summary>
        public class CmdFetchImportMappings : RenrenexCommandBase
        {
            #region Fields
            /// <summary>
            /// These are set only by DataPortal_ExecuteBody. Null means the database returned NULL
            /// for that value.
            /// </summary>
            private string _LanguageIdHeaderName;
            private string _ResourceKeyHeaderName;
            private string _DefaultValueHeaderName;
            private string _CustomValueHeaderName;
            private string _ModuleHeaderName;
            private string _TypeHeaderName;
            private int? _LanguageIdHeaderIndex = null;
            private int? _ResourceKeyHeaderIndex = null;
            private int? _DefaultValueHeaderIndex = null;
            private int? _CustomValueHeaderIndex = null;
            private int? _ModuleHeaderIndex = null;
            private int? _TypeHeaderIndex = null;
            #endregion
            #region CSLA.NET Factory Method
            /// <summary>
            /// This call fetches the saved import mappings of the current user from the database
            /// </summary>
            public static CmdFetchImportMappings FetchImportMappings()
            {
                // A fresh command has every value null until the data portal executes it.
                CmdFetchImportMappings cmd = new CmdFetchImportMappings();
                // DataPortal.Execute returns the executed command, which may be a different
                // instance than the one passed in, so the result is reassigned instead of reading
                // the original object.
                cmd = DataPortal.Execute<CmdFetchImportMappings>(cmd);
                return cmd;
            }
            #endregion

            #region properties
            public string LanguageIdHeaderName
            {
                get { return _LanguageIdHeaderName; }
                set { _LanguageIdHeaderName = value; }
            }
            public int? LanguageIdHeaderIndex
            {
                get { return _LanguageIdHeaderIndex; }
                set { _LanguageIdHeaderIndex = value; }
            }
            public string ResourceKeyHeaderName
            {
                get { return _ResourceKeyHeaderName; }
                set { _ResourceKeyHeaderName = value; }
            }
            public int? ResourceKeyHeaderIndex
            {
                get { return _ResourceKeyHeaderIndex; }
                set { _ResourceKeyHeaderIndex = value; }
            }
            public string DefaultValueHeaderName
            {
                get { return _DefaultValueHeaderName; }
                set { _DefaultValueHeaderName = value; }
            }
            public int? DefaultValueHeaderIndex
            {
                get { return _DefaultValueHeaderIndex; }
                set { _DefaultValueHeaderIndex = value; }
            }
            public string CustomValueHeaderName
            {
                get { return _CustomValueHeaderName; }
                set { _CustomValueHeaderName = value; }
            }
            public int? CustomValueHeaderIndex
            {
                get { return _CustomValueHeaderIndex; }
                set { _CustomValueHeaderIndex = value; }
            }
            public string ModuleHeaderName
            {
                get { return _ModuleHeaderName; }
                set { _ModuleHeaderName = value; }
            }
            public int? ModuleHeaderIndex
            {
                get { return _ModuleHeaderIndex; }
                set { _ModuleHeaderIndex = value; }
            }
            public string TypeHeaderName
            {
                get { return _TypeHeaderName; }
                set { _TypeHeaderName = value; }
            }
            public int? TypeHeaderIndex
            {
                get { return _TypeHeaderIndex; }
                set { _TypeHeaderIndex = value; }
            }
            #endregion
            protected override void DataPortal_ExecuteBody()
            {
                // The following code is generic stub for all factory methods in this CSLA.NET Command class
                // we establish a database connection first and then we create a database command object
                // from the connection
                using (ConnectionManager mgr = ConnectionManager.GetManager())
                {
                    SqlConnection conn = mgr.Connection;
                    using (SqlCommand command = conn.CreateCommand())
                    {
                        // set the command type and stored procedure name to execute
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "IMPORT_LanguageResourceFetchMapping";

                        // This is the same user id that CmdSaveImportMappings sends with each
                        // save.
                        command.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);
                        // All twelve values come back as output parameters. They are declared
                        // before ExecuteNonQuery and read only after it.
                        SqlParameter param;
                        param = new SqlParameter("@LanguageIdHeaderName", SqlDbType.NVarChar);
                        param.Direction = ParameterDirection.Output;
                        // String output parameters need a Size. 200 characters is the most a
                        // returned header name can hold here; longer stored text comes back
                        // truncated.
                        param.Size = 200;
                        command.Parameters.Add(param);
                        // Int output parameters need no Size.
                        param = new SqlParameter("@LanguageIdHeaderIndex", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@ResourceKeyHeaderName", SqlDbType.NVarChar);
                        param.Direction = ParameterDirection.Output;
                        param.Size = 200;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@ResourceKeyHeaderIndex", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@DefaultValueHeaderName", SqlDbType.NVarChar);
                        param.Direction = ParameterDirection.Output;
                        param.Size = 200;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@DefaultValueHeaderIndex", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@CustomValueHeaderName", SqlDbType.NVarChar);
                        param.Direction = ParameterDirection.Output;
                        param.Size = 200;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@CustomValueHeaderIndex", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@ModuleHeaderName", SqlDbType.NVarChar);
                        param.Direction = ParameterDirection.Output;
                        param.Size = 200;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@ModuleHeaderIndex", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@TypeHeaderName", SqlDbType.NVarChar);
                        param.Direction = ParameterDirection.Output;
                        param.Size = 200;
                        command.Parameters.Add(param);
                        param = new SqlParameter("@TypeHeaderIndex", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        command.Parameters.Add(param);
                        // Execute the stored procedure
                        command.ExecuteNonQuery();
                        // return out parameters back into object property
                        _LanguageIdHeaderName = command.Parameters["@LanguageIdHeaderName"].Value == DBNull.Value ? null : (string)command.Parameters["@LanguageIdHeaderName"].Value;
                        // DBNull becomes null. Any other value is cast directly to int, so a value
                        // of another type would throw InvalidCastException, which FetchMappings
                        // catches and logs.
                        _LanguageIdHeaderIndex = command.Parameters["@LanguageIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)command.Parameters["@LanguageIdHeaderIndex"].Value;
                        _ResourceKeyHeaderName = command.Parameters["@ResourceKeyHeaderName"].Value == DBNull.Value ? null : (string)command.Parameters["@ResourceKeyHeaderName"].Value;
                        _ResourceKeyHeaderIndex = command.Parameters["@ResourceKeyHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)command.Parameters["@ResourceKeyHeaderIndex"].Value;
                        _DefaultValueHeaderName = command.Parameters["@DefaultValueHeaderName"].Value == DBNull.Value ? null : (string)command.Parameters["@DefaultValueHeaderName"].Value;
                        _DefaultValueHeaderIndex = command.Parameters["@DefaultValueHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)command.Parameters["@DefaultValueHeaderIndex"].Value;
                        _CustomValueHeaderName = command.Parameters["@CustomValueHeaderName"].Value == DBNull.Value ? null : (string)command.Parameters["@CustomValueHeaderName"].Value;
                        _CustomValueHeaderIndex = command.Parameters["@CustomValueHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)command.Parameters["@CustomValueHeaderIndex"].Value;
                        _ModuleHeaderName = command.Parameters["@ModuleHeaderName"].Value == DBNull.Value ? null : (string)command.Parameters["@ModuleHeaderName"].Value;
                        _ModuleHeaderIndex = command.Parameters["@ModuleHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)command.Parameters["@ModuleHeaderIndex"].Value;
                        _TypeHeaderName = command.Parameters["@TypeHeaderName"].Value == DBNull.Value ? null : (string)command.Parameters["@TypeHeaderName"].Value;
                        _TypeHeaderIndex = command.Parameters["@TypeHeaderIndex"].Value == DBNull.Value ? (int?)null : (int)command.Parameters["@TypeHeaderIndex"].Value;
                    }
                }
            }
        }
        #region Implicit logger variable
        /// <summary>
        /// One static logger shared by all instances and subclasses, named after
        /// GenImpExpMappingLanguageResource through the declaring type of the static initializer
        /// that runs this line.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
	}

    /// <summary>
    /// The concrete mapping class to create. It inherits all mapping, saving and fetching behaviour
    /// unchanged and adds a LanguageId value.
    /// </summary>
    public class ImpExpMappingLanguageResource : GenImpExpMappingLanguageResource
    {
        #region Fields
        /// <summary>
        /// A single nullable value kept on the mapping object itself. It is separate from
        /// LanguageIdHeaderIndex, which holds a column position rather than a value.
        /// </summary>
        protected int? _LanguageId;
        #endregion
        #region Properties
        public virtual int? LanguageId
        {
            get { return _LanguageId; }
            set { _LanguageId = value; }
        }
        #endregion
    }
}
