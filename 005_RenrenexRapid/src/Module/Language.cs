/*
 * Language business object with a lazily created instance for permission checks and internal
 * factories for new and reader-loaded objects. Inserting a language also prepares it through
 * LanguageHelper.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	using System.Reflection;
	
	[Serializable]
	public class Language: GenLanguage
	{
		#region Singleton pattern

		protected static Language securityInstance;
		public static Language SecurityInstance
		{
			get
			{
				//dont use instance, or it will cause infinite recursion for the user
				if (securityInstance == null) securityInstance = new Language();
				return securityInstance;
			}
		}

		#endregion
		
		#region Factory methods
		
		internal static Language NewLanguage()
		{
			return new Language();
		}

		internal static Language GetLanguage(NullableDataReader dr)
		{
			return new Language(dr);
		}
		
		#endregion

		#region Constructors

		internal Language(): base()
		{
		}

		protected Language( NullableDataReader dr ): base( dr )
		{
		}

		#endregion

		internal override void Insert(SqlConnection cn)
		{
			base.Insert (cn);

			// Runs after base.Insert so it receives the id value held once the row has been
			// written.
			LanguageHelper.Instance.InitializeNewLanguage(_LanguageId);
		}
	}
}
