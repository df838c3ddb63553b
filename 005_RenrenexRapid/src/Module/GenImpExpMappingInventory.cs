/*
 * Turns parsed CSV rows into inventory import records, using four nullable 1-based column
 * positions for product, location, sublocation and quantity. FetchMappings fills those positions
 * from the logged-in user's saved mapping, which it reads through CmdFetchImportMappings and a
 * stored procedure. GetDataUsingCSVMapping then reads each row through those positions.
 * SaveCSVMappings writes the current positions, plus header names when the file has headers, back
 * through CmdSaveImportMappings. Protected virtual hooks let subclasses add per-row mapping,
 * currency candidates for quantity parsing, and a pass over all rows at the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

using log4net;

using Csla;
using Csla.Data;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingInventory : IImpExpMapping
	{
		#region Variables

		/// <summary>
		/// One logger for the declaring type. SaveCSVMappings and FetchMappings write to it instead
		/// of rethrowing, so database failures reach the log and not the caller.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Positions are 1-based. Position 3 reads row[2]. Null means the column is unmapped and
		/// its setter is skipped for every row.
		/// </summary>
		protected int? _ProdIdHeaderIndex;
		protected int? _LocationIdHeaderIndex;
		protected int? _SublocationHeaderIndex;
		protected int? _QuantityHeaderIndex;

		#endregion

		#region Properties

		/// <summary>
		/// Virtual, so subclasses can intercept it. FetchMappings and SaveCSVMappings both go
		/// through these properties, not the fields.
		/// </summary>
		public virtual int? ProdIdHeaderIndex
		{
			get { return _ProdIdHeaderIndex; }
			set { _ProdIdHeaderIndex = value; }
		}

		public virtual int? LocationIdHeaderIndex
		{
			get { return _LocationIdHeaderIndex; }
			set { _LocationIdHeaderIndex = value; }
		}

		public virtual int? SublocationHeaderIndex
		{
			get { return _SublocationHeaderIndex; }
			set { _SublocationHeaderIndex = value; }
		}

		public virtual int? QuantityHeaderIndex
		{
			get { return _QuantityHeaderIndex; }
			set { _QuantityHeaderIndex = value; }
		}

		#endregion

        #region Implementation

		/// <summary>
		/// Makes one record per raw row, in file order. Each setter gets the record built for the
		/// previous row, so overrides can carry values forward. A non-null position must lie
		/// between 1 and the row's length, or the array index throws and the whole call fails. An
		/// empty RawData gives an empty array, and the end-of-rows hook still runs.
		/// </summary>
		public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
		{
			List<ImpExpImportDataInventory> entityList = new List<ImpExpImportDataInventory>();

			// Null while the first row is processed. After that it holds the record from the row
			// before.
			ImpExpImportDataInventory oldEntity = null;

			foreach (string[] row in import.ParseResult.RawData)
			{
				ImpExpImportDataInventory newEntity = new ImpExpImportDataInventory();

				// Subtracting 1 converts the stored 1-based position into a 0-based array index.
				if (ProdIdHeaderIndex != null)
					SetProdId(import, newEntity, row[ProdIdHeaderIndex.Value - 1], oldEntity);

				if (LocationIdHeaderIndex != null)
					SetLocationId(import, newEntity, row[LocationIdHeaderIndex.Value - 1], oldEntity);

				if (SublocationHeaderIndex != null)
					SetSublocation(import, newEntity, row[SublocationHeaderIndex.Value - 1], oldEntity);

				if (QuantityHeaderIndex != null)
					SetQuantity(import, newEntity, row[QuantityHeaderIndex.Value - 1], oldEntity);

                // Runs after the standard setters and before the record is added, so the list it
                // receives does not yet contain newEntity.
                DoCustomMapping(import, newEntity, row, entityList);

                entityList.Add(newEntity);
                // Set only after the add, so the next row's setters see this fully mapped record.
                oldEntity = newEntity;
			}

			// Called once, after the loop, with every record built. Changes made here are included
			// in the returned array.
			UpdateMappingsAfterFinishEachRow(entityList);

			return entityList.ToArray();
		}

		/// <summary>
		/// Does nothing by default. Subclasses get the whole raw row for columns outside the four
		/// mapped ones.
		/// </summary>
		protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string[] row, List<ImpExpImportDataInventory> entityList) { }

		/// <summary>
		/// Stores the cell exactly as read, with no trimming or parsing. An empty cell gives an
		/// empty string, not null.
		/// </summary>
		protected virtual void SetSublocation(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string rawData, ImpExpImportDataInventory oldEntity)
		{
			newEntity.Sublocation = rawData;
		}

		/// <summary>
		/// If ImpExpHelper.TryParseDecimal fails, Quantity is left unassigned and no error is
		/// recorded. The candidate currency list comes from the overridable hook below.
		/// </summary>
		protected virtual void SetQuantity(ImpExpManager.IImportResult import, ImpExpImportDataInventory newEntity, string rawData, ImpExpImportDataInventory oldEntity)
		{
			decimal quantity;
			if (ImpExpHelper.TryParseDecimal(rawData, out quantity, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.Quantity = quantity;
		}

        /// <summary>
        /// Returns an empty sequence by default. Overrides can use the new or previous record to
        /// pick currencies.
        /// </summary>
        protected virtual IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataInventory newEntity, ImpExpImportDataInventory oldEntity)
        {
		    return new int[] { };
        }

		/// <summary>
		/// Does nothing by default.
		/// </summary>
		protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataInventory> entityList) { }

		/// <summary>
		/// Copies each non-null position into a save command. A header name goes with a position
		/// only when the parsed file has headers. A null position leaves both its index and name
		/// unset, and those are then left out of the stored procedure call.
		/// </summary>
		public virtual void SaveCSVMappings(CSVParseResult parseResult)
		{
			List<CSVParseResult.CSVFieldMapping> headers = parseResult.Mappings;

			CmdSaveImportMappings command = new CmdSaveImportMappings();

			if (ProdIdHeaderIndex != null)
			{
				command.ProdIdHeaderIndex = ProdIdHeaderIndex;

				// Looks the name up by position. If no mapping has that position, the saved name
				// is null.
				if (parseResult.HasHeaders)
					command.ProdIdHeaderName = GetHeadingFromIndex(headers, ProdIdHeaderIndex.Value);
			}

			if (LocationIdHeaderIndex != null)
			{
				command.LocationIdHeaderIndex = LocationIdHeaderIndex;

				if (parseResult.HasHeaders)
					command.LocationIdHeaderName = GetHeadingFromIndex(headers, LocationIdHeaderIndex.Value);
			}

			if (SublocationHeaderIndex != null)
			{
				command.SublocationHeaderIndex = SublocationHeaderIndex;

				if (parseResult.HasHeaders)
					command.SublocationHeaderName = GetHeadingFromIndex(headers, SublocationHeaderIndex.Value);
			}

			if (QuantityHeaderIndex != null)
			{
				command.QuantityHeaderIndex = QuantityHeaderIndex;

				if (parseResult.HasHeaders)
					command.QuantityHeaderName = GetHeadingFromIndex(headers, QuantityHeaderIndex.Value);
			}

			// Runs the command's DataPortal_ExecuteBody. Any exception is logged and swallowed, so
			// the caller cannot tell whether the save succeeded.
			try { Csla.DataPortal.Execute(command); }
			catch (Exception ex) { log.Error("Error saving import mapping", ex); }
		}

		/// <summary>
		/// With headers, each position is resolved by name: first the saved header name, then a
		/// default heading derived from the property name. The saved index is ignored in that case.
		/// Without headers, the saved indexes are used directly. If the fetch throws, the
		/// properties keep their earlier values and the error is only logged.
		/// </summary>
		public virtual void FetchMappings(CSVParseResult parseResult)
		{
			try
			{
				CmdFetchImportMappings data = CmdFetchImportMappings.FetchImportMappings();

				if (parseResult.HasHeaders)
				{
					// Example: the saved name is "Item" but the file has no such column.
					// GetDefaultHeading("ProdId") gives "Prod". If a "Prod" column sits at
					// position 1, ProdIdHeaderIndex becomes 1. If neither name matches, it becomes
					// null.
					ProdIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.ProdIdHeaderName, GetDefaultHeading("ProdId"));

					LocationIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.LocationIdHeaderName, GetDefaultHeading("LocationId"));

					SublocationHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.SublocationHeaderName, GetDefaultHeading("Sublocation"));

					QuantityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.QuantityHeaderName, GetDefaultHeading("Quantity"));
				}
				else
				{
					ProdIdHeaderIndex = data.ProdIdHeaderIndex;

					LocationIdHeaderIndex = data.LocationIdHeaderIndex;

					SublocationHeaderIndex = data.SublocationHeaderIndex;

					QuantityHeaderIndex = data.QuantityHeaderIndex;
				}
			}
			catch (Exception ex) { log.Error("Error fetching import mappings from database", ex); }
		}

		/// <summary>
		/// Drops a trailing "Id", compared case-sensitively with the invariant culture.
		/// "LocationId" becomes "Location", while "Quantity" and "Sublocation" are returned
		/// unchanged. A name ending in "ID" keeps its suffix.
		/// </summary>
		protected virtual string GetDefaultHeading(string propertyName)
		{
			if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
				return propertyName.Substring(0, propertyName.Length - 2);
			else
				return propertyName;
		}

		/// <summary>
		/// Returns the first non-null result: saved header, then default heading. When both lookups
		/// fail, idx is still null and null is returned.
		/// </summary>
		protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
		{
			int? idx = GetIndexFromHeading(headers, savedHeader);
			if (idx != null)
				return idx;

			idx = GetIndexFromHeading(headers, defaultHeader);
			if (idx != null)
				return idx;

			return idx;
		}

		/// <summary>
		/// Linear scan using an exact == match. With duplicate headers, the first mapping in the
		/// list wins. Returns null when nothing matches.
		/// </summary>
		protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
		{
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
				if (mapping.ImportHeader == header)
					return mapping.ImportIndex;

			return null;
		}

		/// <summary>
		/// The reverse of GetIndexFromHeading. It returns the header of the first mapping whose
		/// ImportIndex equals index, or null.
		/// </summary>
		protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
		{
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
				if (mapping.ImportIndex == index)
					return mapping.ImportHeader;

			return null;
		}

        #endregion

        #region Server-side code

		#region CmdSaveImportMappings

		/// <summary>
		/// Carries a name and a position for each of the four columns to the save procedure. It is
		/// private, so only SaveCSVMappings creates and fills it.
		/// </summary>
		private class CmdSaveImportMappings : RenrenexCommandBase
		{
			#region Variables

			private string _ProdIdHeaderName;
			private int? _ProdIdHeaderIndex = default(int?);
			private string _LocationIdHeaderName;
			private int? _LocationIdHeaderIndex = default(int?);
			private string _SublocationHeaderName;
			private int? _SublocationHeaderIndex = default(int?);
			private string _QuantityHeaderName;
			private int? _QuantityHeaderIndex = default(int?);

			#endregion

			#region Properties

			public string ProdIdHeaderName
			{
				get { return _ProdIdHeaderName; }
				set { _ProdIdHeaderName = value; }
			}

			public int? ProdIdHeaderIndex
			{
				get { return _ProdIdHeaderIndex; }
				set { _ProdIdHeaderIndex = value; }
			}

			public string LocationIdHeaderName
			{
				get { return _LocationIdHeaderName; }
				set { _LocationIdHeaderName = value; }
			}

			public int? LocationIdHeaderIndex
			{
				get { return _LocationIdHeaderIndex; }
				set { _LocationIdHeaderIndex = value; }
			}

			public string SublocationHeaderName
			{
				get { return _SublocationHeaderName; }
				set { _SublocationHeaderName = value; }
			}

			public int? SublocationHeaderIndex
			{
				get { return _SublocationHeaderIndex; }
				set { _SublocationHeaderIndex = value; }
			}

			public string QuantityHeaderName
			{
				get { return _QuantityHeaderName; }
				set { _QuantityHeaderName = value; }
			}

			public int? QuantityHeaderIndex
			{
				get { return _QuantityHeaderIndex; }
				set { _QuantityHeaderIndex = value; }
			}

			#endregion

			#region Implementation

			/// <summary>
			/// Gets a connection from ConnectionManager and calls the save procedure with the
			/// logged-in user's id. The mapping is therefore stored per user.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "IMPORT_InventorySaveMapping";

                        cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

                        // A null property is left out rather than added. The procedure then
                        // receives no value for that parameter, so a null ever reaches it only
                        // through the procedure's own handling.
                        if (ProdIdHeaderName != null)
                            cmd.Parameters.AddWithValue("@ProdIdHeaderName", ProdIdHeaderName);

                        if (ProdIdHeaderIndex != null)
                            cmd.Parameters.AddWithValue("@ProdIdHeaderIndex", ProdIdHeaderIndex);

                        if (LocationIdHeaderName != null)
                            cmd.Parameters.AddWithValue("@LocationIdHeaderName", LocationIdHeaderName);

                        if (LocationIdHeaderIndex != null)
                            cmd.Parameters.AddWithValue("@LocationIdHeaderIndex", LocationIdHeaderIndex);

                        if (SublocationHeaderName != null)
                            cmd.Parameters.AddWithValue("@SublocationHeaderName", SublocationHeaderName);

                        if (SublocationHeaderIndex != null)
                            cmd.Parameters.AddWithValue("@SublocationHeaderIndex", SublocationHeaderIndex);

                        if (QuantityHeaderName != null)
                            cmd.Parameters.AddWithValue("@QuantityHeaderName", QuantityHeaderName);

                        if (QuantityHeaderIndex != null)
                            cmd.Parameters.AddWithValue("@QuantityHeaderIndex", QuantityHeaderIndex);

                        // The procedure returns no result set; only its side effect on the
                        // database matters here.
                        cmd.ExecuteNonQuery();
                    }
                }
			}

			#endregion
		}

		#endregion

        #region CmdFetchImportMappings

        /// <summary>
        /// Public command that FetchMappings uses to read the saved mapping for the logged-in user.
        /// Its values are filled only by DataPortal_ExecuteBody.
        /// </summary>
        public class CmdFetchImportMappings : RenrenexCommandBase
        {
            #region Variables

            private string _ProdIdHeaderName;
            private int? _ProdIdHeaderIndex = default(int?);
            private string _LocationIdHeaderName;
            private int? _LocationIdHeaderIndex = default(int?);
            private string _SublocationHeaderName;
            private int? _SublocationHeaderIndex = default(int?);
            private string _QuantityHeaderName;
            private int? _QuantityHeaderIndex = default(int?);

            #endregion

            #region Client-server Interaction

            #region Factory Methods

            /// <summary>
            /// The instance returned by DataPortal.Execute is kept in place of the one passed in,
            /// because the returned object is the one that holds the fetched values.
            /// </summary>
            public static CmdFetchImportMappings FetchImportMappings()
            {
                CmdFetchImportMappings cmd = new CmdFetchImportMappings();
                cmd = DataPortal.Execute<CmdFetchImportMappings>(cmd);
                return cmd;
            }

            #endregion

            #endregion

            #region Properties

            #region Header names

            public string ProdIdHeaderName
            {
                get { return _ProdIdHeaderName; }
                set { _ProdIdHeaderName = value; }
            }

            public int? ProdIdHeaderIndex
            {
                get { return _ProdIdHeaderIndex; }
                set { _ProdIdHeaderIndex = value; }
            }

            public string LocationIdHeaderName
            {
                get { return _LocationIdHeaderName; }
                set { _LocationIdHeaderName = value; }
            }

            public int? LocationIdHeaderIndex
            {
                get { return _LocationIdHeaderIndex; }
                set { _LocationIdHeaderIndex = value; }
            }

            public string SublocationHeaderName
            {
                get { return _SublocationHeaderName; }
                set { _SublocationHeaderName = value; }
            }

            public int? SublocationHeaderIndex
            {
                get { return _SublocationHeaderIndex; }
                set { _SublocationHeaderIndex = value; }
            }

            public string QuantityHeaderName
            {
                get { return _QuantityHeaderName; }
                set { _QuantityHeaderName = value; }
            }

            public int? QuantityHeaderIndex
            {
                get { return _QuantityHeaderIndex; }
                set { _QuantityHeaderIndex = value; }
            }

            #endregion

            #endregion

            #region Server-side code

            /// <summary>
            /// Declares all eight values as output parameters of the fetch procedure and reads them
            /// back after execution. The string outputs need an explicit Size; SqlClient rejects
            /// variable-length output parameters of size 0. A saved name longer than 200 characters
            /// comes back truncated.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "IMPORT_InventoryFetchMapping";

                        cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

                        SqlParameter outputParameter;

                        outputParameter = new SqlParameter("@ProdIdHeaderName", SqlDbType.NVarChar);
                        outputParameter.Direction = ParameterDirection.Output;
                        outputParameter.Size = 200;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@ProdIdHeaderIndex", SqlDbType.Int);
                        outputParameter.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@LocationIdHeaderName", SqlDbType.NVarChar);
                        outputParameter.Direction = ParameterDirection.Output;
                        outputParameter.Size = 200;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@LocationIdHeaderIndex", SqlDbType.Int);
                        outputParameter.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@SublocationHeaderName", SqlDbType.NVarChar);
                        outputParameter.Direction = ParameterDirection.Output;
                        outputParameter.Size = 200;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@SublocationHeaderIndex", SqlDbType.Int);
                        outputParameter.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@QuantityHeaderName", SqlDbType.NVarChar);
                        outputParameter.Direction = ParameterDirection.Output;
                        outputParameter.Size = 200;
                        cmd.Parameters.Add(outputParameter);

                        outputParameter = new SqlParameter("@QuantityHeaderIndex", SqlDbType.Int);
                        outputParameter.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(outputParameter);

                        cmd.ExecuteNonQuery();

                        // A DBNull output becomes null. A column with no saved mapping therefore
                        // reads as null, and FetchMappings treats that as "nothing saved" and
                        // falls back to the default heading.
                        _ProdIdHeaderName = cmd.Parameters["@ProdIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@ProdIdHeaderName"].Value;
                        _ProdIdHeaderIndex = cmd.Parameters["@ProdIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int?)cmd.Parameters["@ProdIdHeaderIndex"].Value;

                        _LocationIdHeaderName = cmd.Parameters["@LocationIdHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@LocationIdHeaderName"].Value;
                        _LocationIdHeaderIndex = cmd.Parameters["@LocationIdHeaderIndex"].Value == DBNull.Value ? (int?)null : (int?)cmd.Parameters["@LocationIdHeaderIndex"].Value;

                        _SublocationHeaderName = cmd.Parameters["@SublocationHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@SublocationHeaderName"].Value;
                        _SublocationHeaderIndex = cmd.Parameters["@SublocationHeaderIndex"].Value == DBNull.Value ? (int?)null : (int?)cmd.Parameters["@SublocationHeaderIndex"].Value;

                        _QuantityHeaderName = cmd.Parameters["@QuantityHeaderName"].Value == DBNull.Value ? null : (string)cmd.Parameters["@QuantityHeaderName"].Value;
                        _QuantityHeaderIndex = cmd.Parameters["@QuantityHeaderIndex"].Value == DBNull.Value ? (int?)null : (int?)cmd.Parameters["@QuantityHeaderIndex"].Value;
                    }
                }
            }

            #endregion
        }

        #endregion

		#endregion
	}
}
