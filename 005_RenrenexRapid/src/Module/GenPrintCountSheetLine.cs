/*
 * Holds one count-sheet line as a read-only CSLA object for printing. It is filled by copying
 * field values from a CountSheetLine, either through the copying constructor or by calling
 * CopyFromCountSheetLine later. The item name and description are not stored here: each read looks
 * them up in the shared item cache by ProdId. Derived classes can add work after the copy by
 * overriding DoAfterCopyFromCountSheetLine.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using Csla;
using Csla.Validation;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Marked serializable because CSLA business objects are passed between layers by
	/// serialization.
	/// </summary>
	[Serializable()]
    public class GenPrintCountSheetLine : ReadOnlyBase<PrintCountSheetLine>
	{
    #region Business Properties and Methods

        #region Properties

        /// <summary>
        /// Back-reference to the owning list. Nothing in this class sets it, so it stays null until
        /// the caller assigns it.
        /// </summary>
        private PrintCountSheetLineList _Parent;

        public PrintCountSheetLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        protected int _CountSheetLineId = 0;
        public virtual int CountSheetLineId
        {
            get
            {
                return _CountSheetLineId;
            }
            set
            {
                _CountSheetLineId = value;
            }
        }

        /// <summary>
        /// CSLA's base class uses this value to identify the object, so two lines with the same
        /// CountSheetLineId are treated as the same line.
        /// </summary>
        protected override object GetIdValue()
        {
            return _CountSheetLineId;
        }

        /// <summary>
        /// Starts as eight zero bytes. The copy step replaces it with the source's array reference,
        /// so the two objects share one array.
        /// </summary>
        protected byte[] _Timestamp = new Byte[8];
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
			set
			{	
				_Timestamp = value;
			}
		}

        protected int _Version = 0;
        public virtual int Version
        {
            get
            {
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }

        protected int _CountSheetId = 0;
        public virtual int CountSheetId
        {
            get
            {
                return _CountSheetId;
            }
            set
            {
                _CountSheetId = value;
            }
        }

        protected string _Description = string.Empty;
        public virtual string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        protected int _LocationId = 0;
        public virtual int LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                _LocationId = value;
            }
        }

        protected string _Sublocation = string.Empty;
        public virtual string Sublocation
        {
            get
            {
                return _Sublocation;
            }
            set
            {
                _Sublocation = value;
            }
        }

        /// <summary>
        /// Nullable, so a missing quantity stays null rather than becoming zero. Both quantities
        /// are protected and can only be read by derived classes.
        /// </summary>
        protected decimal? _SnapshotQty;
        protected virtual decimal? SnapshotQty
        {
            get
            {
                return _SnapshotQty;
            }
            set
            {
                _SnapshotQty = value;
            }
        }

        protected decimal? _CountedQty;
        protected virtual decimal? CountedQty
        {
            get
            {
                return _CountedQty;
            }
            set
            {
                _CountedQty = value;
            }
        }

        protected int _ProdId = 0;
        public virtual int ProdId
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

        /// <summary>
        /// Returns null here, meaning no default currency. Derived classes may override it.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return null;
        }
                
        /// <summary>
        /// Looked up on every read, so it shows what is in the cache now. With ProdId still 0
        /// before a copy, the lookup uses id 0.
        /// </summary>
        public string ItemName
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemName(this.ProdId);
            }
        }

        public virtual string ItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(this.ProdId);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Fills every field from the source line. The override hook runs at the end of that copy.
        /// </summary>
        public GenPrintCountSheetLine(CountSheetLine o)
        {
            CopyFromCountSheetLine(o);
        }

        /// <summary>
        /// Leaves all fields at their defaults: ids 0, empty strings, null quantities.
        /// </summary>
        public GenPrintCountSheetLine()
        {
        }

        #endregion

        #region Generated methods

            /// <summary>
            /// All fields are assigned before the hook is called, so an override sees a fully
            /// populated line.
            /// </summary>
            public virtual void CopyFromCountSheetLine(CountSheetLine o)
            {
                this._CountSheetLineId = o.CountSheetLineId;
				this._Timestamp = o.Timestamp;
                this._Version = o.Version;
                this._CountSheetId = o.CountSheetId;
                this._Description = o.Description;
                this._LocationId = o.LocationId;
                this._Sublocation = o.Sublocation;
                this._SnapshotQty = o.SnapshotQty;
                this._CountedQty = o.CountedQty;
                this._ProdId = o.ProdId;
                DoAfterCopyFromCountSheetLine(o);
            }

            /// <summary>
            /// Empty by default. Derived classes override it to copy or derive extra values from
            /// the source.
            /// </summary>
            public virtual void DoAfterCopyFromCountSheetLine(CountSheetLine o)
            {
            }
        #endregion
    #endregion
	}
}
