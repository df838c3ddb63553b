// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// Marks a data portal method that runs on the client. This data portal always runs locally.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RunLocalAttribute : Attribute
	{
	}

	/// <summary>
	/// How the data portal wraps a DataPortal_XYZ method in a transaction.
	/// </summary>
	public enum TransactionalTypes
	{
		/// <summary>Runs in a COM+ transaction in the original; here it runs in a TransactionScope as well.</summary>
		EnterpriseServices,
		/// <summary>Runs inside a System.Transactions.TransactionScope.</summary>
		TransactionScope,
		/// <summary>The method handles its own transactions.</summary>
		Manual
	}

	/// <summary>
	/// Marks a DataPortal_XYZ method to be run by the data portal inside a transaction.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class TransactionalAttribute : Attribute
	{
		private readonly TransactionalTypes _type;

		public TransactionalAttribute(TransactionalTypes transactionType)
		{
			_type = transactionType;
		}

		public TransactionalTypes TransactionType
		{
			get { return _type; }
		}
	}

	/// <summary>
	/// Marks a field that BeginEdit/CancelEdit leave alone.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class NotUndoableAttribute : Attribute
	{
	}
}
