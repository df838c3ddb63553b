/*
 * Holds one product's total quantity on hand as a read-only CSLA object. It is filled either by
 * the public parameterless constructor plus the setters, or by the internal constructor, which
 * reads the ProdId and QuantityOnHand columns of a NullableDataReader. Identity rests on ProdId
 * alone: GetIdValue, GetHashCode and both Equals overloads use it, so two objects for the same
 * product but with different quantities compare equal. Through IDisplayObject, the object shows
 * ProdId as its IdObject.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using log4net;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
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
		/// <summary>
		/// CSLA uses this value as the object's identity, and it is the same ProdId that drives
		/// equality.
		/// </summary>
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
		/// The reader is read by column name, so the query feeding it has to return columns named
		/// ProdId and QuantityOnHand.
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

		int IDisplayObject.IdObject 
			{ 
			get { return this.ProdId;} 
			}
		#endregion
		}
	}
