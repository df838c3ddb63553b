namespace Renrenex.Rapid.Module
{
	using Renrenex.Rapid.Base;
	using System.Collections.Generic;

	///<summary>
	/// This class implements the IDisplayDataSource interface to allow the 
	/// LanguageCacheList to be used in a list control
	///</summary>
	public class LanguageCacheDisplayDataSource:List<LanguageCacheDisplayObject>, IDisplayDataSource
	{
		public LanguageCacheDisplayDataSource(): base()
		{
			Initialize();
		}

		//Initializes the data source by using all the items in the cache
		private void Initialize()
		{
			int id = 0;
			bool VALUE_UNKNOWN = false;

			foreach (LanguageCacheObject obj in LanguageCacheListManager.Instance.Cache)
			{
				if (obj.LanguageId == id)
				{
					VALUE_UNKNOWN = true;
				}
				this.Add(new LanguageCacheDisplayObject(obj.LanguageId, obj.Name));
			}

			if (!VALUE_UNKNOWN)
			{
				Add(new LanguageCacheDisplayObject(id));
			}
		}

		#region IDisplayDataSource methods

		///<summary>
		/// Adds an unknown item to this list's data source by the specified id
		///</summary>
		public void AddUnknownItem(object id)
		{
			// The id must be a boxed int. Any other type throws InvalidCastException.
			Add(new LanguageCacheDisplayObject((int)id));
		}

		#endregion
	}
}
