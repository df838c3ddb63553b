using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using log4net;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
	/// <summary>
	/// On-hand total for one product, read once and then read-only. Equality and hash rest on
	/// ProdId alone, so quantity never affects lookups.
	/// </summary>
	[Serializable()]
	public class InventoryTotalCacheObject : ReadOnlyBase<InventoryTotalCacheObject>, IDisplayObject
		{
		#region Variables and Constants
		#region Static Variables
		#endregion
		#region Variables
		protected	int		_ProdId;
		protected	decimal	_QuantityOnHand;
		#endregion
		#endregion
		
		#region Static Properties
		#endregion
		#region Instance Properties
		public	int						ProdId
			{
			get
				{
				return _ProdId;
				}
			set
				{
				_ProdId = value;
				}
			}
		public	decimal					QuantityOnHand
			{
			get
				{
				return _QuantityOnHand;
				}
			set
				{
				_QuantityOnHand = value;
				}
			}	
		#endregion
		#region Events
		#endregion
		#region Static Methods
		#endregion
		#region Instance Methods
		protected override object GetIdValue()
			{
			return _ProdId;
			}
        
		public override int GetHashCode()
			{
			return _ProdId;
			}
		
        public override bool Equals(Object obj)
			{
			if (obj == null )
				return false;
			
			InventoryTotalCacheObject p = obj as InventoryTotalCacheObject;
			// The cast to object keeps this a plain reference null check.
			if ((object) p == null)
				return false;
			
			return (_ProdId == p._ProdId);
			}
        
		public bool Equals(InventoryTotalCacheObject p)
			{
			if ((object) p == null)
				return false;
			
			return (_ProdId == p._ProdId) ;
			}
       
		public InventoryTotalCacheObject() 
			{
			}

		/// <summary>
		/// Expects ProdId and QuantityOnHand columns in the current reader row.
		/// </summary>
		internal InventoryTotalCacheObject(NullableDataReader dr)
			{
			_ProdId						= dr.GetInt32 ("ProdId");
			_QuantityOnHand				= dr.GetDecimal ("QuantityOnHand");
			}
		#endregion
		#region IDisplayObject Members
		string IDisplayObject.Name 
			{ 
			get { return null; } 
			}

		public override string ToString() {
			return null;
			}

		/// <summary>
		/// Display id and ProdId are the same value.
		/// </summary>
		int IDisplayObject.IdObject 
			{ 
			get { return this.ProdId;} 
			}
		#endregion
		}
	}
