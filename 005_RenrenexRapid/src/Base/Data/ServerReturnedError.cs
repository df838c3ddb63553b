using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One error reported by the database server, or raised by the program in the same form. The
	/// screens register their handlers by Number; Data holds the values parsed from the message,
	/// such as "ConstraintName" or the "ItemId", "LocationId" and "Sublocation" of a shortage.
	/// </summary>
	[Serializable]
	public class ServerReturnedError
	{
		/// <summary>
		/// Errors of SQL Server and of the connection carry the SQL Server error number; the
		/// messages 50001-50003 are the ones the database patch adds for the stored procedures.
		/// Several names share a number where screens handle the same error under their own name.
		/// </summary>
		public enum ErrorNumber
		{
			Unknown = 0,

			// SQL Server and connection errors
			Timeout = -2,
			ErrorEstablishingConnection = -1,
			NamedPipesProviderError = 53,
			NoProcessOnPipe = 233,
			TransactionCountMismatch = 266,
			CheckConstraintFailed = 547,
			NameMustBeUnique = 2627,
			StatementHasBeenTerminated = 3621,
			CannotOpenDatabase = 4060,
			DatabaseNotAttached = CannotOpenDatabase,
			FailureReordingSqlServerServiceBroker = 9772,
			DbConnectionLost = 10054,
			DbConnectionCouldNotBeMade = 10061,
			CustomErrorMessageNotSpecified = 18054,
			LoginFailed = 18456,

			// raised by the stored procedures
			RowHasBeenEdited = 50001,
			BusinessObjectHasBeenModifiedFromElsewhere = RowHasBeenEdited,
			DataHasChangedSinceLastRequest = RowHasBeenEdited,
			DeleteOptimisticConcurrencyDetected = RowHasBeenEdited,
			MustBeStockedProduct = 50002,
			NegativeInventory = 50003,
			InventoryUpdatedIsNotEnough = NegativeInventory,
			NonMatchingRowVersion = NegativeInventory,
			ItemHasBeenDeleted = 50004,
			HitRecordLimit = 50005,
			FreeEditionLimitExceeded = HitRecordLimit,
			RealtimeError_MaxRecordsAllowed = HitRecordLimit,
			NeedActiveAdministratorUser = 50006,
			BomCircularReference = 50007,
			CouldNotGetLicenseInformation = 50008,

			// raised by the program
			ListDataEmpty = 60001,
		}

		private ErrorNumber _Number;
		private string _Message;
		private Dictionary<string, object> _Data = new Dictionary<string, object>();

		/// <summary>
		/// An error raised by the program itself; its message is made from the error's name.
		/// </summary>
		public ServerReturnedError(ErrorNumber number)
			: this(number, Util.CodeToHumanReadable(number.ToString()))
		{
		}

		public ServerReturnedError(ErrorNumber number, string message)
		{
			_Number = number;
			_Message = message;
		}

		public ErrorNumber Number
		{
			get { return _Number; }
		}

		public string Message
		{
			get { return _Message; }
		}

		public Dictionary<string, object> Data
		{
			get { return _Data; }
		}
	}

	/// <summary>
	/// Carries the errors the server returned for one call, and the business object that was
	/// being saved when there was one.
	/// </summary>
	[Serializable]
	public class ServerReturnedException : Exception
	{
		private List<ServerReturnedError> _Errors;
		[NonSerialized]
		private IRenrenexBusinessBase _BusinessObject;

		/// <summary>
		/// Wraps an exception that is not a server error; it counts as an unknown error.
		/// </summary>
		public ServerReturnedException(string message, Exception innerException)
			: base(message, innerException)
		{
			_Errors = new List<ServerReturnedError> { new ServerReturnedError(ServerReturnedError.ErrorNumber.Unknown, message) };
		}

		public ServerReturnedException(ServerReturnedError error)
			: base(error.Message)
		{
			_Errors = new List<ServerReturnedError> { error };
		}

		public ServerReturnedException(List<ServerReturnedError> errors, IRenrenexBusinessBase businessObject, Exception innerException)
			: base(errors.Count > 0 ? errors[0].Message : innerException.Message, innerException)
		{
			_Errors = errors;
			_BusinessObject = businessObject;
		}

		protected ServerReturnedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_Errors = (List<ServerReturnedError>)info.GetValue("Errors", typeof(List<ServerReturnedError>));
		}

		public List<ServerReturnedError> Errors
		{
			get { return _Errors; }
		}

		public bool HasUnknownError
		{
			get { return _Errors.Any(x => x.Number == ServerReturnedError.ErrorNumber.Unknown); }
		}

		public IRenrenexBusinessBase BusinessObject
		{
			get { return _BusinessObject; }
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Errors", _Errors);
		}
	}
}
