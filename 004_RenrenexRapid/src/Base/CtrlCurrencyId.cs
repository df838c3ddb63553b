/*
 * Binds a combo box to the currency cache, showing descriptions and yielding currency ids; in
 * nullable mode the list becomes an array that starts with a blank entry followed by active
 * currencies only.
 */
using System;
using System.Linq;
using Renrenex.Rapid.Module;
using System.ComponentModel;



namespace Renrenex.Rapid.Base
{
    public class CtrlCurrencyId : CtrlStyledComboBox
    {

        public CtrlCurrencyId()
        {
            // Same list setup as the currency grid cell's editing control: the cache is wrapped in
            // a filtered list driven by EnumActive.FilterIsActiveShowAll, then sorted by
            // Description in place.
            var thelist = new Csla.FilteredBindingList<CurrencyCacheObject>((((GenCurrencyCacheListManager)CurrencyCacheListManager.Instance).Cache), new Csla.FilterProvider(EnumActive.FilterIsActiveShowAll));
            thelist.ApplyFilter("IsActive", false);
            var item = new InPlaceSortedBindingList<CurrencyCacheObject>(thelist);
            item.ApplySort("Description", ListSortDirection.Ascending);
            DataSource = item;
            DisplayMember = "Description";
            ValueMember = "CurrencyId";
        }

        /// <summary>
        /// Hidden from designer serialization so the bound items are not written into form designer
        /// code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ObjectCollection Items
        {
            get { return base.Items; }
        }


        private bool _Nullable = false;
        [DefaultValue(false)]
        public bool Nullable
        {
            get
            {
                return _Nullable;
            }
            
            set
            {
                // Only a change to true rebuilds the data source; setting it back to false keeps
                // the nullable list.
                if (_Nullable != value)
                {
                    _Nullable = value;
                    if (_Nullable)
                    {
                        InitializeNullableCombobox();
                    }
                }
            }
        }

        public void InitializeNullableCombobox()
        {
            CurrencyCacheObject[] first = new CurrencyCacheObject[] { new CurrencyCacheObject() };
            // The blank object comes first, then active currencies by Description; values are read
            // from NullableCurrencyId instead of CurrencyId.
            this.DataSource = ( first.Concat((((GenCurrencyCacheListManager)CurrencyCacheListManager.Instance).Cache).Where(x => x.IsActive == true).OrderBy(x => x.Description))).ToArray();
            this.ValueMember = "NullableCurrencyId";
        }


    }
}
