/*
 * Language resource business object whose factories check permissions on a lazily created
 * SecurityInstance before going through the data portal. When the check fails, they throw
 * SecurityException. TypeName turns the numeric Type into its display text.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	
	[Serializable]
	public class LanguageResource: GenLanguageResource
	{
		#region Singleton pattern

		protected static LanguageResource securityInstance;
		public static LanguageResource SecurityInstance
		{
			get
			{
				//dont use instance, or it will cause infinite recursion for the user
                if (securityInstance == null) securityInstance = new LanguageResource();
				return securityInstance;
			}
		}
		#endregion
		#region Factory Methods

		public static LanguageResource NewLanguageResource()
		{
			if (!SecurityInstance.CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add LanguageResource");

			LanguageResource resource = DataPortal.Create<LanguageResource>();

			// Marked clean right after creation, so a new resource starts with no pending changes.
			resource.MarkClean();

			return resource;
		}
		
		#region Existing code
		public static LanguageResource GetLanguageResource(string resourceKey, int languageId)
		{
			if (!SecurityInstance.CanGetObject())
				throw new System.Security.SecurityException("User not authorized to view a resource");

			return DataPortal.Fetch<LanguageResource>(new Criteria(resourceKey, languageId));
		}
		#endregion

		/// <summary>
		/// Same permission check as the keyed overload, but the data portal receives the reader
		/// itself as its criteria.
		/// </summary>
		public static LanguageResource GetLanguageResource(NullableDataReader dr)
		{
			if (!SecurityInstance.CanGetObject())
				throw new System.Security.SecurityException("User not authorized to view a resource");

			return DataPortal.Fetch<LanguageResource>(dr);
		}
		
		#endregion
		#region Constructors
		
		protected LanguageResource(): base()
		{
		}
		
		#endregion

		public string TypeName 
		{
			get 
			{
				return EnumLanguageResourceType.GetEnumDisplay(Type);
			}
		}
	}
}
