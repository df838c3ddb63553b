using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;
using Csla.Data;
#if LINQ
#endif
namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class GenReportVendorProductListList : BusinessListBase<ReportVendorProductListList, ReportVendorProductList>
    {
		public virtual int? GetLineNumber(ReportVendorProductList item)
		{
			for (int i = 0; i < this.Count; i++)
				if (item == this[i])
					return i + 1;
			return null;
		}
	
		public virtual void AddNewReportVendorProductList()
		{
			ReportVendorProductList item = ReportVendorProductList.NewReportVendorProductList();
			Add(item);
			item.DoSetDefaultValues();
		}
		public ReportVendorProductList AddNew()
		{
			ReportVendorProductList item = ReportVendorProductList.NewReportVendorProductList();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		protected override object AddNewCore()
		{
			ReportVendorProductList item = ReportVendorProductList.NewReportVendorProductList();
			Add(item);
			item.DoSetDefaultValues();
			return item;
        }

        protected GenReportVendorProductListList()
        {
            AllowNew = true;
            MarkAsChild();
        }

		public virtual void CloneFrom(ReportVendorProductListList source)
		{
			this.RaiseListChangedEvents = false;
			
			var toremove = new System.Collections.Generic.List<ReportVendorProductList>(this);
			foreach (ReportVendorProductList cloneItem in toremove)
			{
				Remove(cloneItem);
			}
			
			foreach (ReportVendorProductList childItem in ((System.Collections.ObjectModel.Collection<ReportVendorProductList>)source))
			{
				ReportVendorProductList xitem = ReportVendorProductList.NewReportVendorProductList();
				xitem.CloneFrom(childItem);
				this.Add(xitem);
			}
			this.RaiseListChangedEvents = true;
		}

        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
                Add(ReportVendorProductList.GetReportVendorProductList(dr));
            RaiseListChangedEvents = true;
        }
	
		public virtual System.Collections.Generic.List<ReportVendorProductList> ExportToList()
		{
			var items = new System.Collections.Generic.List<ReportVendorProductList>();
			foreach (ReportVendorProductList item in this)
				items.Add(item);
			return items;
		}
        [Serializable]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
	        internal int? CategoryId;
	        internal byte[] ProdId;
	        internal string ProductCustom1;
	        internal string ProductCustom2;
	        internal string ProductCustom3;
	        internal string ProductCustom4;
	        internal string ProductCustom5;
	        internal string ProductCustom6;
	        internal string ProductCustom7;
	        internal string ProductCustom8;
	        internal string ProductCustom9;
	        internal string ProductCustom10;
	        internal string VendorCustom1;
	        internal string VendorCustom2;
	        internal string VendorCustom3;
	        internal string VendorCustom4;
	        internal string VendorCustom5;
	        internal string VendorCustom6;
	        internal string VendorCustom7;
	        internal string VendorCustom8;
	        internal string VendorCustom9;
	        internal string VendorCustom10;
	        internal int? VendorId;
	        internal int? OptionPricingSchemeId;
	        internal ReportVendorProductListList list;

			public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10, int? VendorId, int? OptionPricingSchemeId)
			{
	            this.CategoryId = CategoryId;
	            this.ProdId = ProdId;
	            this.ProductCustom1 = ProductCustom1;
	            this.ProductCustom2 = ProductCustom2;
	            this.ProductCustom3 = ProductCustom3;
	            this.ProductCustom4 = ProductCustom4;
	            this.ProductCustom5 = ProductCustom5;
	            this.ProductCustom6 = ProductCustom6;
	            this.ProductCustom7 = ProductCustom7;
	            this.ProductCustom8 = ProductCustom8;
	            this.ProductCustom9 = ProductCustom9;
	            this.ProductCustom10 = ProductCustom10;
	            this.VendorCustom1 = VendorCustom1;
	            this.VendorCustom2 = VendorCustom2;
	            this.VendorCustom3 = VendorCustom3;
	            this.VendorCustom4 = VendorCustom4;
	            this.VendorCustom5 = VendorCustom5;
	            this.VendorCustom6 = VendorCustom6;
	            this.VendorCustom7 = VendorCustom7;
	            this.VendorCustom8 = VendorCustom8;
	            this.VendorCustom9 = VendorCustom9;
	            this.VendorCustom10 = VendorCustom10;
	            this.VendorId = VendorId;
	            this.OptionPricingSchemeId = OptionPricingSchemeId;
			}

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cn = BulkConnection.GetManager())
                {
                    SqlConnection con = cn.Connection;
                    using (SqlCommand cm = con.CreateCommand())
                    {
                        cm.CommandType = System.Data.CommandType.StoredProcedure;
                        cm.CommandText = "_RPT2_VendorProductList";
						AddParameters(cm);
                        using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
                            this.list = ReportVendorProductListList.GetReportVendorProductListList(dr);
                        }
						ExtractOutputParameters(cm);
                    }
                }
            }

            protected virtual void AddParameters(SqlCommand cm)
            {
				cm.Parameters.AddWithValue("@CategoryId", CategoryId);
				cm.Parameters.AddWithValue("@ProdId", ProdId);
				cm.Parameters.AddWithValue("@ProductCustom1", ProductCustom1);
				cm.Parameters.AddWithValue("@ProductCustom2", ProductCustom2);
				cm.Parameters.AddWithValue("@ProductCustom3", ProductCustom3);
				cm.Parameters.AddWithValue("@ProductCustom4", ProductCustom4);
				cm.Parameters.AddWithValue("@ProductCustom5", ProductCustom5);
				cm.Parameters.AddWithValue("@ProductCustom6", ProductCustom6);
				cm.Parameters.AddWithValue("@ProductCustom7", ProductCustom7);
				cm.Parameters.AddWithValue("@ProductCustom8", ProductCustom8);
				cm.Parameters.AddWithValue("@ProductCustom9", ProductCustom9);
				cm.Parameters.AddWithValue("@ProductCustom10", ProductCustom10);
				cm.Parameters.AddWithValue("@VendorCustom1", VendorCustom1);
				cm.Parameters.AddWithValue("@VendorCustom2", VendorCustom2);
				cm.Parameters.AddWithValue("@VendorCustom3", VendorCustom3);
				cm.Parameters.AddWithValue("@VendorCustom4", VendorCustom4);
				cm.Parameters.AddWithValue("@VendorCustom5", VendorCustom5);
				cm.Parameters.AddWithValue("@VendorCustom6", VendorCustom6);
				cm.Parameters.AddWithValue("@VendorCustom7", VendorCustom7);
				cm.Parameters.AddWithValue("@VendorCustom8", VendorCustom8);
				cm.Parameters.AddWithValue("@VendorCustom9", VendorCustom9);
				cm.Parameters.AddWithValue("@VendorCustom10", VendorCustom10);
				cm.Parameters.AddWithValue("@VendorId", VendorId);
				cm.Parameters.AddWithValue("@OptionPricingSchemeId", OptionPricingSchemeId);
            }

			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
            }
        }
    }
}
