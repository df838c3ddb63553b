using System;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// ProductAttachmentList (<see cref="GenProductAttachmentList"/>).<br />
	/// This is a generated <see cref="ProductAttachmentList"/> business object. This class is BusinessListBase.
	/// </summary>
    [Serializable()]
	public class ProductAttachmentList : GenProductAttachmentList
	{		    
		/// <summary>
		/// Gets or sets the parent <see cref="Product"/> object pointer.
		/// </summary>
        [NotUndoable]
        [NonSerialized]
        private Product _ParentProduct;
		#region Constructors and Factories
		/// <summary>
		/// Creates an empty child list for a product with no attachments loaded yet.
		/// </summary>
		internal static ProductAttachmentList NewProductAttachmentList()
		{
			return new ProductAttachmentList();
		}
		
		/// <summary>
		/// Fetch reads every remaining row of the reader into this list, so the reader must be
		/// positioned at the attachment result set.
		/// </summary>
		internal static ProductAttachmentList GetProductAttachmentList(NullableDataReader dr)
		{
			ProductAttachmentList returnObject = new ProductAttachmentList();
			returnObject.Fetch(dr);
			return returnObject;
		}
		
		/// <summary>
		/// Gets or sets the parent product list object.
		/// </summary>
        public Product ParentProduct
        {
			get { return _ParentProduct; }
			internal set { _ParentProduct = value; }
        }
		
		public ProductAttachmentList()
		{
			/* Use factory methods and do not use direct creation. */
		}
        #endregion
	}
}
