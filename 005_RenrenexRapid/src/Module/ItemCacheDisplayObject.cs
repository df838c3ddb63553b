/*
 * Pairs an item id with a display name for combo box lists. Equality and hashing look only at the
 * id, so entries with the same id but different names are equal, and the one-argument constructor
 * gives an empty name.
 */
using System;
using Renrenex.Rapid.Base;

//http://www.openwinforms.net/archive/index.php/t-3630.html

namespace Renrenex.Rapid.Module
	{
	public struct ItemCacheDisplayObject : IDisplayObject
		{
		private int		id;
		private string	name;
		public int		Id
			{
			get { return id;}
			set { id = value;}
			}
		public int		IdObject
			{
			get { return id;}
			}
		public string	Name
			{
			get { return name; }
			set { name = value; }
			}

		public ItemCacheDisplayObject(int id, string name)
			{
			this.id = id;
			this.name = name;
			}

		public ItemCacheDisplayObject(int id)
			{
			this.id = id;
			name = "";
			}

		public override bool Equals( Object obj )
			{
			if( obj == null )
				return false;
			// Requires this exact struct type, so any other IDisplayObject with the same id is not
			// equal.
			if( !obj.GetType().Equals( typeof( ItemCacheDisplayObject ) ) )
				return false;
			return( this.id.Equals( ( ( ItemCacheDisplayObject )obj ).id ) );		// compare on id
			}
		
		public override int GetHashCode()
			{
			return this.id.GetHashCode();
			}
		}
	}
