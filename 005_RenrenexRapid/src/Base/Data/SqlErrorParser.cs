using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Turns the errors of a SqlException into ServerReturnedErrors, so that the screens can
	/// react to them by number. Numbers that the program does not know become Unknown, keeping
	/// the server's message.
	/// </summary>
	public class SqlErrorParser
	{
		private static readonly SqlErrorParser _PublicInstance = new SqlErrorParser();

		/// <summary>
		/// "Violation of UNIQUE KEY constraint 'UQ_X'." and "Cannot insert duplicate key row in
		/// object 'dbo.T' with unique index 'IX_T'." both give the constraint or index name.
		/// </summary>
		private static readonly Regex ConstraintNamePattern = new Regex("(?:constraint|unique index) ['\"]([^'\"]+)['\"]", RegexOptions.IgnoreCase);

		/// <summary>
		/// Message 50003: "Negative inventory for ItemId %d, ItemType %d, LocationId %d,
		/// Sublocation %s".
		/// </summary>
		private static readonly Regex NegativeInventoryPattern = new Regex(@"ItemId (-?\d+), ItemType (-?\d+), LocationId (-?\d+), Sublocation (.*)$");

		public static SqlErrorParser PublicInstance
		{
			get { return _PublicInstance; }
		}

		public virtual ServerReturnedException ParseSqlException(SqlException ex)
		{
			return ParseSqlException(ex, null);
		}

		/// <summary>
		/// businessObject is the object being saved, if any; handlers use it for their messages.
		/// </summary>
		public virtual ServerReturnedException ParseSqlException(SqlException ex, object businessObject)
		{
			List<ServerReturnedError> errors = new List<ServerReturnedError>();
			foreach (SqlError sqlError in ex.Errors)
			{
				errors.Add(ParseSqlError(sqlError));
			}
			return new ServerReturnedException(errors, businessObject as IRenrenexBusinessBase, ex);
		}

		private static ServerReturnedError ParseSqlError(SqlError sqlError)
		{
			ServerReturnedError.ErrorNumber number = GetErrorNumber(sqlError.Number);
			ServerReturnedError error = new ServerReturnedError(number, sqlError.Message);

			if (number == ServerReturnedError.ErrorNumber.NameMustBeUnique || number == ServerReturnedError.ErrorNumber.CheckConstraintFailed)
			{
				Match match = ConstraintNamePattern.Match(sqlError.Message);
				if (match.Success)
					error.Data["ConstraintName"] = match.Groups[1].Value;
			}
			else if (number == ServerReturnedError.ErrorNumber.NegativeInventory)
			{
				Match match = NegativeInventoryPattern.Match(sqlError.Message);
				if (match.Success)
				{
					error.Data["ItemId"] = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
					error.Data["ItemType"] = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
					error.Data["LocationId"] = int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
					error.Data["Sublocation"] = match.Groups[4].Value.Trim();
				}
			}
			return error;
		}

		/// <summary>
		/// Maps a SQL Server error number to the program's number; the duplicate-key and
		/// connection errors that share a meaning share one number.
		/// </summary>
		private static ServerReturnedError.ErrorNumber GetErrorNumber(int sqlErrorNumber)
		{
			switch (sqlErrorNumber)
			{
				case 2601:
					return ServerReturnedError.ErrorNumber.NameMustBeUnique;
				case 2:
					return ServerReturnedError.ErrorNumber.NamedPipesProviderError;
				case 10060:
					return ServerReturnedError.ErrorNumber.DbConnectionCouldNotBeMade;
			}
			if (Enum.IsDefined(typeof(ServerReturnedError.ErrorNumber), sqlErrorNumber)
				&& sqlErrorNumber != (int)ServerReturnedError.ErrorNumber.ListDataEmpty)
			{
				return (ServerReturnedError.ErrorNumber)sqlErrorNumber;
			}
			return ServerReturnedError.ErrorNumber.Unknown;
		}
	}
}
