using System;
using System.Runtime.Serialization;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Thrown when the program reaches a state its own flow should never reach.
	/// </summary>
	[Serializable]
	public class ApplicationFlowException : ApplicationException
	{
		public ApplicationFlowException(string message)
			: base(message)
		{
		}

		protected ApplicationFlowException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public static void ThrowNewApplicationFlowException(string message)
		{
			throw new ApplicationFlowException(message);
		}
	}

	/// <summary>
	/// An operation the user asked for could not be done; Title and Description are shown to the
	/// user as they are.
	/// </summary>
	[Serializable]
	public class OperationException : ApplicationException
	{
		private string _Title;
		private string _Description;

		public OperationException(string title, string description)
			: base(description)
		{
			_Title = title;
			_Description = description;
		}

		protected OperationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_Title = info.GetString("Title");
			_Description = info.GetString("Description");
		}

		public string Title
		{
			get { return _Title; }
		}

		public string Description
		{
			get { return _Description; }
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Title", _Title);
			info.AddValue("Description", _Description);
		}
	}

	/// <summary>
	/// Text that should hold encoded data does not.
	/// </summary>
	[Serializable]
	public class DecodingException : ApplicationException
	{
		public DecodingException(string message)
			: base(message)
		{
		}

		protected DecodingException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
