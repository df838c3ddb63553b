/*
 * Defines two exception types for document merging, one for when Word is not installed and one for
 * merge failures.
 */
namespace Renrenex.Rapid.Base.CustomDocument
{
	using System;
    public class WordNotInstalledException : Exception
	{
		public WordNotInstalledException()
			: base()
		{

		}

        public WordNotInstalledException(string message)
			: base(message)
		{
			
		}

	}

	public class MailMergingException : Exception
	{
		public MailMergingException()
			: base()
		{

		}

		public MailMergingException(string message)
			: base(message)
		{

		}

		/// <summary>
		/// Wraps another exception with an empty message, so the cause is carried as
		/// InnerException.
		/// </summary>
		public MailMergingException(Exception innerException)
			: base("", innerException)
		{

		}
	}

}
