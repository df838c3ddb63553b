/*
 * Pairs a merge field name with a delegate that computes the field's text for a given object and
 * row, and joins field names into a comma-separated list.
 */
namespace Renrenex.Rapid.Base.CustomDocument
{
	using System;
	using System.Collections;
	using System.Text;
	using System.Collections.Generic;

	using log4net;
	
	using Renrenex.Rapid.Module;

	public class MailMergeColumn
	{		
		public delegate string ColumnValueGetter(object bo, int rowNumber);

		private string _ColumnName;

		private ColumnValueGetter getter;

		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		
		public string ColumnName
		{
			get
			{
				return _ColumnName;
			}
			set
			{
				_ColumnName = value;
			}
		}

		public static string GetColumnList(IEnumerable cols)
		{
			StringBuilder sb = new StringBuilder();

			bool isFirst = true;

			// Items that are not MailMergeColumn are skipped without adding a comma, so for
			// columns A and B with a string between them the result is still "A,B".
			foreach (Object o in cols)
			{
				if (o is MailMergeColumn)
				{
					if (!isFirst)
					{
						sb.Append(",");
					}
					else
					{
						isFirst = false;
					}

					sb.Append(((MailMergeColumn)o).ColumnName);
				}
			}

			return sb.ToString();
		}


		public MailMergeColumn(string columnName, ColumnValueGetter getter)
		{
			_ColumnName = columnName;
			this.getter = getter;
		}

		public string GetColumnValue(object bo, int rowNumber)
		{
			try
			{

			if (getter==null)
			{
				return "";
			}

			return getter(bo, rowNumber);

			}
			catch(Exception ex)
			{
				// Any exception from the getter is logged and turned into an empty string, so the
				// caller gets a blank field instead of an exception.
				log.Error(ex);
				return "";
			}
		}
	}
}
