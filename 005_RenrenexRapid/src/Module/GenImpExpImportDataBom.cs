/*
 * Holds one import row as three plain values, FinishedProdId, ComponentProdId and
 * ComponentQuantity, behind virtual properties with no checks. Construction calls the overridable
 * SetDefaultValues, which is empty here, so a derived class can seed fields.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a generated base class of <see cref="ImpExpImportDataBom"/> business object.
    /// </summary>
    [Serializable()]
    public class GenImpExpImportDataBom : IImpExpImportData
    {
        #region Business Methods
        #region Constructors

        public GenImpExpImportDataBom()
        {
            // Because the call is virtual, an override runs here before any derived constructor
            // body, so it sees only derived field initializers.
            this.SetDefaultValues();
        }

        #endregion

        #region Variables
        /// <summary>
        /// Backing fields are protected so subclasses can set them without going through the
        /// virtual setters.
        /// </summary>
        protected int _FinishedProdId;
        public virtual int FinishedProdId
        {
            get { return _FinishedProdId; }
            set { _FinishedProdId = value; }
        }
        protected int _ComponentProdId;
        public virtual int ComponentProdId
        {
            get { return _ComponentProdId; }
            set { _ComponentProdId = value; }
        }
        /// <summary>
        /// Stays 0 unless SetDefaultValues or a setter assigns it.
        /// </summary>
        protected decimal _ComponentQuantity;
        public virtual decimal ComponentQuantity
        {
            get { return _ComponentQuantity; }
            set { _ComponentQuantity = value; }
        }
        #endregion
        #endregion

        #region Protected Methods
        /// <summary>
        /// Sets the default values by object properties.
        /// </summary>
        protected virtual void SetDefaultValues()
        {

        }
        #endregion

    }
}
