/*
 * Lightweight id and name pair for list controls. Equality and hashing use the id alone, so two
 * items with the same id and different names compare equal.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;

	public struct LanguageCacheDisplayObject : IDisplayObject
	{
		private int id;
		private string name;

		#region IDisplayObject Members

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public int IdObject
		{
			get { return id; }
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}


		#endregion

		public LanguageCacheDisplayObject(int id, string name)
		{
			this.id = id;
			this.name = name;
		}

		public LanguageCacheDisplayObject(int id)
		{
			this.id = id;
			// Items made from an id alone get an empty name rather than null.
			this.name = "";
		}

		public override bool Equals(object obj)
		{			
			if (obj == null)
			{
				return false;
			}

			// Requires this exact type, so a LanguageCacheObject with the same id is not equal.
			if (!obj.GetType().Equals(typeof(LanguageCacheDisplayObject)))
			{
				return false;
			}		

			return id.Equals(((LanguageCacheDisplayObject)(obj)).id);
		}

		public override int GetHashCode()
		{
			return id.GetHashCode();
		}
	}
}
