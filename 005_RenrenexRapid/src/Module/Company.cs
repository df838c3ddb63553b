/*
 * Represents the company record as a business object that adds an optional logo attachment and a
 * weak-reference "logo changed" notification to its inherited data fields. Two lazily created
 * shared instances are exposed, and a constructor builds a company from a data reader row. The
 * update methods compare row timestamps and the logo's id and timestamp against incoming values,
 * then refresh data and logo in place under a lock while keeping the caller's edit level. On save
 * the logo is saved first so its id can be written to the company row. After a save, the last
 * email is recorded and, when usage tracking is allowed, location details are sent asynchronously.
 */
using System;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Net;
using System.Threading;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class Company : GenCompany
    {
        /// <summary>
        /// Keys for CompanyAttributeStore entries; of these, only the last-email key is written in
        /// this class, in DoAfterSave.
        /// </summary>
        public const string COMPANY_ATTRIBUTE_SKIP_REGISTRATION = "company.registration.skip";
        public const string COMPANY_ATTRIBUTE_LAST_EMAIL = "company.last.email";
        public const string COMPANY_ATTRIBUTE_AUTO_INVOICE = "company.auto.invoice";

        /// <summary>
        /// Lazily created on first read and never replaced, separate from Instance; it is built by
        /// the private constructor, not from a database row.
        /// </summary>
        protected static Company securityInstance;
        public static Company SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new Company();
                }

                return securityInstance;
            }
        }

        private Company()
           : base()
        {
            DisableIEditableObject = true;
        }

		/// <summary>
		/// Lazily creates an empty Company on first read when none has been assigned; the setter
		/// replaces the shared instance for every later reader.
		/// </summary>
		public static Company Instance
		{
			get
			{
				if (instance == null)
					instance = new Company();
				return instance;
			}
			set
			{
				instance = value;
			}
		}
		private static Company instance = null;

		/// <summary>
		/// Not serialized, so a deserialized copy has a null event field because field initializers
		/// do not run on deserialization; the reader constructor assigns it again.
		/// </summary>
		[NonSerialized]
        [Csla.NotUndoable]
        private WeakEvent<EventArgs> companyLogoChanged = new WeakEvent<EventArgs>();
        FileAttachment _CompanyLogo;

		/// <summary>
		/// A logo change alone makes the company dirty, so saving still runs and
		/// UpdatePictureBeforeSave can save the logo.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				return base.IsDirty || _CompanyLogo != null && _CompanyLogo.IsDirty;
			}
		}

		public void WeakSubscribe(EventHandler handler)
		{
			this.companyLogoChanged.AddHandler(handler);
		}
		public void Unsubscribe(EventHandler handler)
		{
			this.companyLogoChanged.RemoveHandler(handler);
		}

		private void RaiseUpdateEvent()
		{
			this.companyLogoChanged.Invoke(this, EventArgs.Empty);
		}

		public FileAttachment CompanyLogo
		{
			get { return _CompanyLogo; }
			// Compares by reference, so assigning a different FileAttachment object with equal
			// content still marks the property changed.
			set
			{
				if (this._CompanyLogo != value)
				{
					this._CompanyLogo = value;
					PropertyHasChanged("CompanyLogo");
				}
			}
		}
		/// <summary>
		/// Raises companyLogoChanged only when the helper reports that the logo field was changed.
		/// </summary>
		private bool UpdateCompanyLogo(int? logoId, Byte[] timestamp)
		{
			if (UpdateCompanyLogoHelper(logoId, timestamp))
			{
				RaiseUpdateEvent();
				return true;
			}
			return false;
		}
		private bool UpdateCompanyLogoHelper(int? logoId, Byte[] timestamp)
		{
			// A missing id or timestamp means no logo: an existing logo is dropped (true), and
			// with none already there nothing changes (false).
			if (!logoId.HasValue || timestamp == null)
			{
				if (this._CompanyLogo == null)
					return false;
				else
				{
					this._CompanyLogo = null;
					return true;
				}
			}

			// Reloads only when there is no logo yet, the id differs, or the stored timestamp
			// bytes differ; for example, an id of 5 with the same timestamp returns false without
			// a fetch.
			if (this._CompanyLogo == null || this._CompanyLogo.FileAttachmentId != logoId.Value || !Util.ArrayEquals(this._CompanyLogo.Timestamp, timestamp))
			{
				if (this._CompanyLogo == null)
				{
					this._CompanyLogo = FileAttachment.GetFileAttachment(logoId.Value);
					this._CompanyLogo.MarkManualIEditableObject();
				}
				else
				{
					// Copies the freshly fetched attachment into the existing object instead of
					// replacing it, so anything holding the current CompanyLogo reference sees the
					// new content and timestamp.
					FileAttachment fa = FileAttachment.GetFileAttachment(logoId.Value);
					this._CompanyLogo.CloneFrom(fa);
					this._CompanyLogo.CopyTimestamp(fa.Timestamp);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads fields from the current reader row, then MarkOld flags the object as existing and
		/// clean before rules are checked.
		/// </summary>
		public Company(NullableDataReader dr)
		{
			companyLogoChanged = new WeakEvent<EventArgs>();

			ReadOwnData(dr);
			MarkOld();
			this.ValidationRules.CheckRules();
		}

        #region Update Combined
        /// <summary>
        /// Check if user's object's logo needs update
        /// </summary>
        /// <param name="logoId"></param>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public bool NeedToUpdateLogo(int? logoId, Byte[] timestamp)
        {
            // Makes the same decision as UpdateCompanyLogoHelper but has no side effects, so
            // callers can test before taking the lock.
            if (!logoId.HasValue || timestamp == null)
            {
                if (this._CompanyLogo == null)
                    return false;
                else
                    return true;
            }
            else
            {
                if (this._CompanyLogo == null || this._CompanyLogo.FileAttachmentId != logoId.Value || !Util.ArrayEquals(this._CompanyLogo.Timestamp, timestamp))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Compares this user's object with another.  If the record or the logo is newer, updates this record and its logo.
        /// </summary>
        /// <param name="other">Record used to update /for match</param>
        /// <param name="logoId">Id of the logo attachment</param>
        /// <param name="timestamp">Timestamp of the logo attachment</param>
        /// <returns>Whether the record was updated</returns>
		public bool UpdateFromCopyAndUpdateLogo(Company other, int? logoId, Byte[] timestamp)
		{
			// Either a changed row timestamp or a logo that needs refreshing is enough to trigger
			// the update.
			if (!Util.ArrayEquals(this.Timestamp, other.Timestamp) || this.NeedToUpdateLogo(logoId, timestamp))
			{
				lock (this)
				{
                    // Undoes every open edit level so the copied data is not rolled back by a
                    // later CancelEdit, then reopens the same number of levels afterwards; for
                    // example, level 2 gives two CancelEdit calls and then two BeginEdit calls.
                    int oldLevel = this.EditLevel;
                    while (EditLevel > 0) CancelEdit();

					this.UpdateAllDataFrom(other);
					this.UpdateCompanyLogo(logoId, timestamp);
					MarkOld();

                    while(this.EditLevel < oldLevel) this.BeginEdit(); 
				}

				// Raised outside the lock so bindings refresh for all properties once the copy is
				// complete.
				this.OnUnknownPropertyChanged();
				return true;
			}
			return false;
		}
		#endregion

		#region Update
		/// <summary>
		/// Compares this user's object with another.  If record is newer updates this record.
		/// </summary>
		/// <param name="other">Record used to update /for match</param>
		/// <returns>Whether the record was updated</returns>
		public bool UpdateFromCopy(Company other)
		{
			// When the other copy has a logo, its attachment id and timestamp drive the combined
			// update; when it has none, this object's logo is left as it is.
			if(other.CompanyLogo != null)
				return UpdateFromCopyAndUpdateLogo(other,other.CompanyLogo.FileAttachmentId, other.CompanyLogo.Timestamp);

			// Only the row timestamps are compared here, so a changed timestamp is what triggers
			// copying.
			if (!Util.ArrayEquals(this.Timestamp, other.Timestamp))
			{
				lock (this)
				{
                    int oldLevel = this.EditLevel;
                    while (EditLevel > 0) CancelEdit();

					this.UpdateAllDataFrom(other);
					MarkOld();

                    while(this.EditLevel < oldLevel) this.BeginEdit(); 
				}

				this.OnUnknownPropertyChanged();
				return true;
			}
			return false;
		}
		#endregion

		#region Save override
        private void UpdatePictureBeforeSave(SqlConnection cn)
        {
            if (CompanyLogo == null)
                return;
            // The logo is saved before the company row so its possibly new FileAttachmentId can be
            // written into PictureFileAttachmentId in the same insert or update.
            this.CompanyLogo = CompanyLogo.Save();
            PictureFileAttachmentId = CompanyLogo.FileAttachmentId;
        }
        protected override void DataPortal_InsertBody(SqlConnection cn)
		{
            UpdatePictureBeforeSave(cn);

			base.DataPortal_InsertBody(cn);
		}

		protected override void DataPortal_UpdateBody(SqlConnection cn)
		{
            UpdatePictureBeforeSave(cn);
			base.DataPortal_UpdateBody(cn);
		}

		#region DoAfterSave
		/// <summary>
		/// Runs on the object returned by Save, after the base hook.
		/// </summary>
		internal override void DoAfterSave()
        {
            base.DoAfterSave();

            // Store the last email address as the last.email company attribute
            CompanyAttributeStore.Instance.Set(COMPANY_ATTRIBUTE_LAST_EMAIL, this.Email);

            // Call web service to record company's location information
            if (PersonalPreferences.Instance.AllowUsageTracking)
            {
                // Stays empty when the host resolves no addresses; otherwise only the first
                // address returned by DNS is sent.
                string ip = "";
                System.Net.IPAddress[] adds = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                if (adds.Length > 0) ip = adds[0].ToString();
                
                string language = Thread.CurrentThread.CurrentUICulture.EnglishName;                

                // Sends the stored database GUID, a short hardware key, the company's city, state,
                // country and postal code, the IP address and the UI language name.
                WSProxy.SaveLocationInfoAsync(CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID,HardwareInfo.Instance.GetShortHardwareKey(), this._City,this._State,this._Country,this._PostalCode,ip,language);
            }
        }
		#endregion

		#endregion
	}
}
