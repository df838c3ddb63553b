using System;

using Csla;

using Renrenex.Rapid.Base;

using System.Data.SqlClient;
using System.Security;
using System.Security.Permissions;

using Csla.Data;
using Csla.Validation;



namespace Renrenex.Rapid.Module
{
	//Place any customizations you wish to this class.
	[Serializable()]
	public class Service : GenService
	{
		#region Factory Methods

		//Place any factory methods you wish that will replace the default factory methods created.

		protected static Service securityInstance;

		protected Service()
		{
			/* Force use of Factory Methods */
		}

		#endregion


		#region Default Value Method

		/// <summary>
		/// Sets defaults for a new service: purchasable, default category when the category cache
		/// is non-empty, default tax code, today's intro date, and one zero price on the default
		/// pricing scheme.
		/// </summary>
		public override void DoSetDefaultValues()
		{
			base.DoSetDefaultValues();
			_IsPurchaseable = true;

			if (CategoryCacheListManager.Instance.Cache.Count > 0) {
				this._CategoryId = Category.GetDefaultCategoryId();
			}

			if (GlobalDefaults.Instance.DefaultItemTaxCodeId.HasValue) {
				_ItemTaxCodeId = GlobalDefaults.Instance.DefaultItemTaxCodeId.Value;
			}

			this.DateIntroduced = new SmartDate(DateTime.Now);

			if (GlobalDefaults.Instance.DefaultPricingSchemeId != null) {
				ServicePrice item = this.ServicePriceList.AddNew();
				item.PricingSchemeId = GlobalDefaults.Instance.DefaultPricingSchemeId.Value;
				item.UnitPrice = 0;
				// The zero price is marked clean so the defaults alone do not make the new service
				// look edited.
				item.MarkAsClean();
			}
		}
		#endregion


		internal override void DoBeforeSave()
		{
			base.DoBeforeSave();

			// The local record limit is checked only for new records; updates to existing services
			// never count against it.
			if (IsNew) {
				ActivationManager.CheckRecordLimitLocal();
			}

			// Prices left clean (such as the default zero price) are forced dirty on a sellable
			// service so they are written with it; prices with a null unit price are skipped.
			foreach (ServicePrice item in ServicePriceList) {
				if (item.UnitPrice != null && item.IsDirty == false && this.IsSellable == true) {
					item.MarkAsDirty();
				}
			}
        }


        protected override void DoAddCustomBusinessRules()
        {
            this.ValidationRules.AddRule(
                CommonValidationRules.FieldIdRequired
                , new RuleArgs("CategoryId"));



		}


        /// <summary>
        /// A copy keeps most fields but starts with no last purchase price, an empty name and no
        /// attachments.
        /// </summary>
        internal override void DoCustomCloneFrom()
		{
			base.DoCustomCloneFrom();

			_LastPurchasePrice = null;
			Name = "";

			// List change events are off during the clear so bound controls get no per-item
			// notices.
			this.ServiceAttachmentList.RaiseListChangedEvents = false;
			this.ServiceAttachmentList.Clear();
			this.ServiceAttachmentList.RaiseListChangedEvents = true;
		}

        #region Data Access

        #region Update Methods

       protected override void DataPortal_InsertBody(SqlConnection cn)
        {
            // The record limit is checked again against the database on the same connection before
            // the insert.
            ActivationManager.CheckRecordLimitDb(cn);
            base.DataPortal_InsertBody(cn);
        }
        #endregion

        #endregion
        #region Factory Methods

        /// <summary>
        /// Lazily built instance used only to ask permission questions, so checks need no fetched
        /// record.
        /// </summary>
        public static Service SecurityInstance
        {
            get
            {
                if (securityInstance == null) {
                    securityInstance = new Service();
                }
                return securityInstance;
            }
        }

		/// <summary>
		/// Creates a new object if the user is Authorized.
		/// </summary>
		/// <returns>New object.</returns>
		public static Service NewService()
		{
			if (!SecurityInstance.CanAddObject()) {
				throw new System.Security.SecurityException("User not authorized to add Service");
			}

			// Marked clean so a freshly created service is not seen as having unsaved changes.
			Service obj = Csla.DataPortal.Create<Service>();
			obj.MarkClean();

			//Place any object creation tasks that run on the client here.

			return obj;
		}


		/// <summary>
		/// Retrieves an object if the user is Authorized.
		/// </summary>
		/// <param name="id">The object identifier of the object to be retrieved.</param>
		/// <returns>The retrieved object.</returns>
		public static Service GetService(int id)
		{
			if (!SecurityInstance.CanGetObject()) {
				throw new System.Security.SecurityException("User not authorized to view a resource");
			}

			Service obj = Csla.DataPortal.Fetch<Service>(new Criteria(id));

			//Place any fetch tasks that run on the client here.

			return obj;
		}

		/// <summary>
		/// Retrieves an object if the user is Authorized.
		/// </summary>
		/// <param name="id">The object identifier of the object to be retrieved.</param>
		/// <returns>The retrieved object.</returns>
		public static Service GetService(int id, int version, int maxVersion)
		{
			if (!SecurityInstance.CanGetObject()) {
				throw new System.Security.SecurityException("User not authorized to view a resource");
			}

			// Fetches a specific version; MaxVersion is set on the client after the fetch.
			Service obj = Csla.DataPortal.Fetch<Service>(new Criteria(id, version));

			//Place any fetch tasks that run on the client here.

			obj.MaxVersion = maxVersion;

			return obj;
		}

		#endregion


	}


}
