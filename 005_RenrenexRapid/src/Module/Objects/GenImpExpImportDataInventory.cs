using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds one imported stock level: an item, a location and its quantity. This is a generated base class of <see cref="ImpExpImportDataInventory"/>.
    /// Setters store values without checking them.
    /// </summary>
    [Serializable()]
    public class GenImpExpImportDataInventory : IImpExpImportData
    {
        #region Constructors

        public GenImpExpImportDataInventory()
        {
            this.SetDefaultValues();
        }

        #endregion

        #region Variables
        protected int _ProdId;
        public virtual int ProdId
        {
            get { return _ProdId; }
            set { _ProdId = value; }
        }
        protected int _LocationId;
        public virtual int LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        protected string _Sublocation = string.Empty;
        public virtual string Sublocation
        {
            get { return _Sublocation; }
            set { _Sublocation = value; }
        }
        protected decimal _Quantity;
        public virtual decimal Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Sets the default values of a new record.
        /// </summary>
        protected virtual void SetDefaultValues()
        {
        }
        #endregion
    }
}
