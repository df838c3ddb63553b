using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using log4net;

using Csla;

using Renrenex.Rapid.Base;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Import mapping for bills of materials: which column of the file holds which field.
	/// </summary>
	public class GenImpExpMappingBom : IImpExpMapping
	{
		#region Variables

		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Header indexes are 1-based column positions. Null means the field is not mapped, and its
		/// setter is skipped for every row.
		/// </summary>
		protected int? _FinishedProdIdHeaderIndex;
		protected int? _ComponentProdIdHeaderIndex;
		protected int? _ComponentQuantityHeaderIndex;

		#endregion

		#region Properties

		public virtual int? FinishedProdIdHeaderIndex
		{
			get { return _FinishedProdIdHeaderIndex; }
			set { _FinishedProdIdHeaderIndex = value; }
		}

		public virtual int? ComponentProdIdHeaderIndex
		{
			get { return _ComponentProdIdHeaderIndex; }
			set { _ComponentProdIdHeaderIndex = value; }
		}

		public virtual int? ComponentQuantityHeaderIndex
		{
			get { return _ComponentQuantityHeaderIndex; }
			set { _ComponentQuantityHeaderIndex = value; }
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Builds one entity per raw row. A mapped index is shifted down by one before it is used
		/// on the row array, so index 1 reads row[0]. Rows are processed in file order because each
		/// setter also gets the previous row's entity.
		/// </summary>
		public virtual IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import)
		{
			List<ImpExpImportDataBom> entityList = new List<ImpExpImportDataBom>();
			ImpExpImportDataBom oldEntity = null;

			foreach (string[] row in import.ParseResult.RawData)
			{
				ImpExpImportDataBom newEntity = new ImpExpImportDataBom();

				if (FinishedProdIdHeaderIndex != null)
					SetFinishedProdId(import, newEntity, row[FinishedProdIdHeaderIndex.Value - 1], oldEntity);
				if (ComponentProdIdHeaderIndex != null)
					SetComponentProdId(import, newEntity, row[ComponentProdIdHeaderIndex.Value - 1], oldEntity);
				if (ComponentQuantityHeaderIndex != null)
					SetComponentQuantity(import, newEntity, row[ComponentQuantityHeaderIndex.Value - 1], oldEntity);

				DoCustomMapping(import, newEntity, row, entityList);

				entityList.Add(newEntity);
				oldEntity = newEntity;
			}

			UpdateMappingsAfterFinishEachRow(entityList);

			return entityList.ToArray();
		}

		/// <summary>
		/// Hook for subclasses to map extra columns from the raw row. It does nothing by default.
		/// </summary>
		protected virtual void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataBom newEntity, string[] row, List<ImpExpImportDataBom> entityList) { }

		/// <summary>
		/// The text names another record; resolving it is left to the subclass.
		/// </summary>
		protected virtual void SetFinishedProdId(ImpExpManager.IImportResult import, ImpExpImportDataBom newEntity, string rawData, ImpExpImportDataBom oldEntity)
		{
		}

		/// <summary>
		/// The text names another record; resolving it is left to the subclass.
		/// </summary>
		protected virtual void SetComponentProdId(ImpExpManager.IImportResult import, ImpExpImportDataBom newEntity, string rawData, ImpExpImportDataBom oldEntity)
		{
		}

		/// <summary>
		/// When parsing fails, the value keeps its default and no error is raised.
		/// </summary>
		protected virtual void SetComponentQuantity(ImpExpManager.IImportResult import, ImpExpImportDataBom newEntity, string rawData, ImpExpImportDataBom oldEntity)
		{
			decimal value;
			if (ImpExpHelper.TryParseDecimal(rawData, out value, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.ComponentQuantity = value;
		}

		/// <summary>
		/// By default no candidate currencies are supplied to the decimal parser.
		/// </summary>
		protected virtual IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataBom newEntity, ImpExpImportDataBom oldEntity)
		{
			return new int[] { };
		}

		/// <summary>
		/// Called once, after every row has been read, with the complete list.
		/// </summary>
		protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataBom> entityList) { }

		/// <summary>
		/// Saves the column position of every mapped field, and its heading when the file has a
		/// header row. A failure is logged and swallowed, so a save error does not stop the import.
		/// </summary>
		public virtual void SaveCSVMappings(CSVParseResult parseResult)
		{
			List<CSVParseResult.CSVFieldMapping> headers = parseResult.Mappings;

			CmdSaveImportMappings command = new CmdSaveImportMappings();

			if (FinishedProdIdHeaderIndex != null)
			{
				command.Indexes["FinishedProdId"] = FinishedProdIdHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["FinishedProdId"] = GetHeadingFromIndex(headers, FinishedProdIdHeaderIndex.Value);
			}

			if (ComponentProdIdHeaderIndex != null)
			{
				command.Indexes["ComponentProdId"] = ComponentProdIdHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["ComponentProdId"] = GetHeadingFromIndex(headers, ComponentProdIdHeaderIndex.Value);
			}

			if (ComponentQuantityHeaderIndex != null)
			{
				command.Indexes["ComponentQuantity"] = ComponentQuantityHeaderIndex;
				if (parseResult.HasHeaders)
					command.Names["ComponentQuantity"] = GetHeadingFromIndex(headers, ComponentQuantityHeaderIndex.Value);
			}

			try { Csla.DataPortal.Execute(command); }
			catch (Exception ex) { log.Error("Error saving import mapping", ex); }
		}

		/// <summary>
		/// With a header row, saved headings are matched against the current file, so a column that
		/// has moved is still found. Without headers, the saved positions are used as they are.
		/// </summary>
		public virtual void FetchMappings(CSVParseResult parseResult)
		{
			try
			{
				CmdFetchImportMappings data = CmdFetchImportMappings.FetchImportMappings();

				if (parseResult.HasHeaders)
				{
					FinishedProdIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("FinishedProdId"), GetDefaultHeading("FinishedProdId"));
					ComponentProdIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("ComponentProdId"), GetDefaultHeading("ComponentProdId"));
					ComponentQuantityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, data.GetName("ComponentQuantity"), GetDefaultHeading("ComponentQuantity"));
				}
				else
				{
					FinishedProdIdHeaderIndex = data.GetIndex("FinishedProdId");
					ComponentProdIdHeaderIndex = data.GetIndex("ComponentProdId");
					ComponentQuantityHeaderIndex = data.GetIndex("ComponentQuantity");
				}
			}
			catch (Exception ex) { log.Error("Error fetching import mappings from database", ex); }
		}

		/// <summary>
		/// Drops a trailing "Id" to form the heading tried when nothing was saved.
		/// </summary>
		protected virtual string GetDefaultHeading(string propertyName)
		{
			if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
				return propertyName.Substring(0, propertyName.Length - 2);
			else
				return propertyName;
		}

		/// <summary>
		/// Tries the saved heading first, then the default heading. Returns null when neither is
		/// present in the file.
		/// </summary>
		protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
		{
			int? idx = GetIndexFromHeading(headers, savedHeader);
			if (idx != null)
				return idx;
			return GetIndexFromHeading(headers, defaultHeader);
		}

		protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
		{
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
				if (mapping.ImportHeader == header)
					return mapping.ImportIndex;

			return null;
		}

		protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
		{
			foreach (CSVParseResult.CSVFieldMapping mapping in headers)
				if (mapping.ImportIndex == index)
					return mapping.ImportHeader;

			return null;
		}

		#endregion

		#region Server-side code

		/// <summary>
		/// The mapped fields, in the order the mapping procedures take them.
		/// </summary>
		private static readonly string[] MappedFields = new string[] { "FinishedProdId", "ComponentProdId", "ComponentQuantity" };

		/// <summary>
		/// Persists the current user's mapping. Mappings are stored per logged-in user.
		/// </summary>
		[Serializable]
		private class CmdSaveImportMappings : RenrenexCommandBase
		{
			public readonly Dictionary<string, string> Names = new Dictionary<string, string>();
			public readonly Dictionary<string, int?> Indexes = new Dictionary<string, int?>();

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					using (SqlCommand cmd = cm.Connection.CreateCommand())
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "IMPORT_BomSaveMapping";
						cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

						// An unmapped field adds no parameter, so the procedure's default applies.
						foreach (string field in MappedFields)
						{
							if (Names.ContainsKey(field) && Names[field] != null)
								cmd.Parameters.AddWithValue("@" + field + "HeaderName", Names[field]);
							if (Indexes.ContainsKey(field) && Indexes[field] != null)
								cmd.Parameters.AddWithValue("@" + field + "HeaderIndex", Indexes[field]);
						}

						cmd.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Reads the current user's saved headings and positions.
		/// </summary>
		[Serializable]
		public class CmdFetchImportMappings : RenrenexCommandBase
		{
			private readonly Dictionary<string, string> _Names = new Dictionary<string, string>();
			private readonly Dictionary<string, int?> _Indexes = new Dictionary<string, int?>();

			/// <summary>
			/// Use the returned object. The portal may hand back a different instance that carries
			/// the fetched values.
			/// </summary>
			public static CmdFetchImportMappings FetchImportMappings()
			{
				CmdFetchImportMappings cmd = new CmdFetchImportMappings();
				cmd = DataPortal.Execute<CmdFetchImportMappings>(cmd);
				return cmd;
			}

			public string GetName(string field)
			{
				string name;
				return _Names.TryGetValue(field, out name) ? name : null;
			}

			public int? GetIndex(string field)
			{
				int? index;
				return _Indexes.TryGetValue(field, out index) ? index : null;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					using (SqlCommand cmd = cm.Connection.CreateCommand())
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.CommandText = "IMPORT_BomFetchMapping";
						cmd.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);

						foreach (string field in MappedFields)
						{
							SqlParameter nameParameter = new SqlParameter("@" + field + "HeaderName", SqlDbType.NVarChar);
							nameParameter.Direction = ParameterDirection.Output;
							nameParameter.Size = 200;
							cmd.Parameters.Add(nameParameter);

							SqlParameter indexParameter = new SqlParameter("@" + field + "HeaderIndex", SqlDbType.Int);
							indexParameter.Direction = ParameterDirection.Output;
							cmd.Parameters.Add(indexParameter);
						}

						cmd.ExecuteNonQuery();

						// A database NULL means nothing was saved for that field.
						foreach (string field in MappedFields)
						{
							object name = cmd.Parameters["@" + field + "HeaderName"].Value;
							object index = cmd.Parameters["@" + field + "HeaderIndex"].Value;
							_Names[field] = name == DBNull.Value ? null : (string)name;
							_Indexes[field] = index == DBNull.Value ? (int?)null : (int)index;
						}
					}
				}
			}
		}

		#endregion
	}
}
