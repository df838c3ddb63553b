using System;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// ProductBomList (<see cref="GenProductBomList"/>).<br />
	/// This is a generated <see cref="ProductBomList"/> business object. This class is BusinessListBase.
	/// </summary>
    [Serializable()]
	public class ProductBomList : GenProductBomList
	{		    
		/// <summary>
		/// Gets or sets the parent <see cref="Product"/> object pointer.
		/// </summary>
        [NotUndoable]
        [NonSerialized]
        private Product _ParentProduct;
		#region Constructors and Factories
		/// <summary>
		/// Creates an empty BOM list; ParentProduct must be set before any line's TotalCost is
		/// read.
		/// </summary>
		internal static ProductBomList NewProductBomList()
		{
			return new ProductBomList();
		}
		
		/// <summary>
		/// Reads all remaining rows of the reader as BOM lines.
		/// </summary>
		internal static ProductBomList GetProductBomList(NullableDataReader dr)
		{
			ProductBomList returnObject = new ProductBomList();
			returnObject.Fetch(dr);
			return returnObject;
		}
		
		/// <summary>
		/// Gets or sets the parent product list object.
		/// </summary>
        public Product ParentProduct
        {
			// Not serialized and not part of undo, so after crossing the data portal the owner has
			// to set it again.
			get { return _ParentProduct; }
			internal set { _ParentProduct = value; }
        }
		
		public ProductBomList()
		{
			/* Use factory methods and do not use direct creation. */
		}
        #endregion
	}
}
