using System;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Security.Principal;
using System.Security.Permissions;
using System.Collections.Generic;
using System.ServiceProcess;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// ReportHeaderInfo (read only object).<br/>
	/// This is a generated <see cref="GenReportHeaderInfo"/> base class.
	/// </summary>
	/// <remarks>
	/// This class is an editable child object as well as a serializable object.
	/// </remarks>
	[Serializable]
	public class GenReportHeaderInfo : RenrenexBusinessBase<ReportHeaderInfo>, IRenrenexBusinessBase
	{


		#region Variable(s) / Collection(s)

		private int _myId;
		/// <summary>
		/// Holds the value for the <see cref="Name"/> property.
		/// </summary>
		protected string _Name = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Phone"/> property.
		/// </summary>
		protected string _Phone = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Fax"/> property.
		/// </summary>
		protected string _Fax = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="TaxNumber"/> property.
		/// </summary>
		protected string _TaxNumber = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Email"/> property.
		/// </summary>
		protected string _Email = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Website"/> property.
		/// </summary>
		protected string _Website = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Logo"/> property.
		/// </summary>
		protected byte[] _Logo = new byte[0];
		/// <summary>
		/// Holds the value for the <see cref="Address1"/> property.
		/// </summary>
		protected string _Address1 = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Address2"/> property.
		/// </summary>
		protected string _Address2 = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="City"/> property.
		/// </summary>
		protected string _City = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="State"/> property.
		/// </summary>
		protected string _State = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="Country"/> property.
		/// </summary>
		protected string _Country = string.Empty;
		/// <summary>
		/// Holds the value for the <see cref="PostalCode"/> property.
		/// </summary>
		protected string _PostalCode = string.Empty;


		#endregion

		protected virtual Nullable<int> GetDefaultForeignCurrencyId()

		{
			return new Nullable<int>();
		}

		#region Properties

		/// <summary>
		/// Gets or sets the Name.
		/// </summary>
		/// <value>The Name.</value>
		 public virtual string Name
		{
			get
			{
				// Gets the value of the _Name variable.
				// You may ajust the code here as needed.
				return this._Name;
			}
			set
			{
				// Sets the value of the _Name variable.
				this._Name = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Phone.
		/// </summary>
		/// <value>The Phone.</value>
		 public virtual string Phone
		{
			get
			{
				// Gets the value of the _Phone variable.
				// You may ajust the code here as needed.
				return this._Phone;
			}
			set
			{
				// Sets the value of the _Phone variable.
				this._Phone = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Fax.
		/// </summary>
		/// <value>The Fax.</value>
		 public virtual string Fax
		{
			get
			{
				// Gets the value of the _Fax variable.
				// You may ajust the code here as needed.
				return this._Fax;
			}
			set
			{
				// Sets the value of the _Fax variable.
				this._Fax = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Tax Number.
		/// </summary>
		/// <value>The Tax Number.</value>
		 public virtual string TaxNumber
		{
			get
			{
				// Gets the value of the _TaxNumber variable.
				// You may ajust the code here as needed.
				return this._TaxNumber;
			}
			set
			{
				// Sets the value of the _TaxNumber variable.
				this._TaxNumber = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Email.
		/// </summary>
		/// <value>The Email.</value>
		 public virtual string Email
		{
			get
			{
				// Gets the value of the _Email variable.
				// You may ajust the code here as needed.
				return this._Email;
			}
			set
			{
				// Sets the value of the _Email variable.
				this._Email = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Website.
		/// </summary>
		/// <value>The Website.</value>
		 public virtual string Website
		{
			get
			{
				// Gets the value of the _Website variable.
				// You may ajust the code here as needed.
				return this._Website;
			}
			set
			{
				// Sets the value of the _Website variable.
				this._Website = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Logo.
		/// </summary>
		/// <value>The Logo.</value>
		 public virtual byte[] Logo
		{
			get
			{
				// Gets the value of the _Logo variable.
				// You may ajust the code here as needed.
				return this._Logo;
			}
			set
			{
				// Sets the value of the _Logo variable.
				this._Logo = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Address 1.
		/// </summary>
		/// <value>The Address 1.</value>
		 public virtual string Address1
		{
			get
			{
				// Gets the value of the _Address1 variable.
				// You may ajust the code here as needed.
				return this._Address1;
			}
			set
			{
				// Sets the value of the _Address1 variable.
				this._Address1 = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Address 2.
		/// </summary>
		/// <value>The Address 2.</value>
		 public virtual string Address2
		{
			get
			{
				// Gets the value of the _Address2 variable.
				// You may ajust the code here as needed.
				return this._Address2;
			}
			set
			{
				// Sets the value of the _Address2 variable.
				this._Address2 = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		/// <value>The City.</value>
		 public virtual string City
		{
			get
			{
				// Gets the value of the _City variable.
				// You may ajust the code here as needed.
				return this._City;
			}
			set
			{
				// Sets the value of the _City variable.
				this._City = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the State.
		/// </summary>
		/// <value>The State.</value>
		 public virtual string State
		{
			get
			{
				// Gets the value of the _State variable.
				// You may ajust the code here as needed.
				return this._State;
			}
			set
			{
				// Sets the value of the _State variable.
				this._State = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Country.
		/// </summary>
		/// <value>The Country.</value>
		 public virtual string Country
		{
			get
			{
				// Gets the value of the _Country variable.
				// You may ajust the code here as needed.
				return this._Country;
			}
			set
			{
				// Sets the value of the _Country variable.
				this._Country = value;
			}
		}

      

		/// <summary>
		/// Gets or sets the Postal Code.
		/// </summary>
		/// <value>The Postal Code.</value>
		 public virtual string PostalCode
		{
			get
			{
				// Gets the value of the _PostalCode variable.
				// You may ajust the code here as needed.
				return this._PostalCode;
			}
			set
			{
				// Sets the value of the _PostalCode variable.
				this._PostalCode = value;
			}
		}



		#endregion // Properties

		#region Get Broken Rules for Combined List

		/// <summary>
		/// Gets broken rules
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> result = new List<Csla.Validation.BrokenRule>();

			foreach (Csla.Validation.BrokenRule rule in this.BrokenRulesCollection)
			{
				result.Add(rule);
			}

			return result;
		}

		#endregion

		#region Business Rules

		/// <summary>
		/// Add or customize the application's business rules for this object.
		/// <remarks>
		/// ** AUTO NOTE: ** This method should NEVER be changed. If needed, create a new method called DoAddCustomBusinessRules().
		///				 The DoAddCustomBusinessRules() shall be called inside AddBusinessRules(). DoAddCustomBusinessRules() shall be declared as virtual and empty
		///				 in base object.
		/// </remarks>
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Name is the only required field. An empty Name leaves a broken rule, even on objects
			// loaded from the database.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Name");

			DoAddCustomBusinessRules();
		}


		/// <summary>
		/// Customizes the application's business rules for this object to override anything 
		/// provided by AddBusinessRules
		/// <remarks>
		/// This method should call other methods for user to put in specific business rules and override existing 
		/// business rules inherited from AddBusinessRules
		/// </remarks>
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// Not supported on this child object; only implemented in root objects.
		/// </summary>
		/// <returns></returns>
		public bool NoNeedForSaving()
		{
	         // This throws for this child object, so the return value below is never reached.
	         ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
	         return true;
		}


		#endregion

		#region Authorization Rules

		/// <summary>
		/// Add the authorization rules for this business object.
		/// <remarks>
		/// ** AUTO NOTE: ** This method should NEVER be changed. If needed, create a custom AddAuthorizationRules() method to 
		/// override this method.
		/// </remarks>
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Determines whether the current user can create a new object.
		/// </summary>
		public virtual bool CanAddObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanAddObject() method with custom code
			//then call that instead of CanAddObject() in your code.
			bool result;
			result = true;

			return result;
		}

		/// <summary>
		/// Determines whether the current user can retrieve the requested object.
		/// </summary>
		public virtual bool CanGetObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanGetObject() method with custom code
			//then call that instead of CanGetObject() in your code.
			bool result;
			result = true;

			return result;
		}

		/// <summary>
		/// Determines whether the current user can delete the requested object.
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanDeleteObject() method with custom code
			//then call that instead of CanDeleteObject() in your code.
			bool result;
			//--BEGIN CUSTOM CODE--
			//Return true or false only; do not call SecurityTicket.TestForTicket() method
			result = true;
			//--END CUSTOM CODE--

			return result;
		}

		/// <summary>
		/// Determines whether the current user can edit the requested object.
		/// </summary>
		public virtual bool CanEditObject()
		{
			//This is a generated method. It should NEVER be changed. If needed, create a new CanEditObject() method with custom code
			//then call that instead of CanEditObject() in your code.
			bool result;
				//--BEGIN CUSTOM CODE--
				//Return true or false only; do not call SecurityTicket.TestForTicket() method
				result = true;
				//--END CUSTOM CODE--

			return result;
		}

		#endregion // Authorization Rules

		#region object overrides

		protected override object GetIdValue()
		{
			// The id is the temporary negative id from SetNewId, not a database key.
			return _myId;
		}

		#endregion

		#region Cloning
		/// <summary>
		/// Clone this object from another object
		/// </summary>
		/// <param name="source">Source object to clone from</param>
		public void CloneFrom(ReportHeaderInfo source)
		{
			// Simple properties
			this._Name = source._Name;
			this._Phone = source._Phone;
			this._Fax = source._Fax;
			this._TaxNumber = source._TaxNumber;
			this._Email = source._Email;
			this._Website = source._Website;
			// The logo array reference is shared with the source rather than copied.
			this._Logo = source._Logo;
			this._Address1 = source._Address1;
			this._Address2 = source._Address2;
			this._City = source._City;
			this._State = source._State;
			this._Country = source._Country;
			this._PostalCode = source._PostalCode;

			// The clone is marked dirty even when its values match the source.
			MarkDirty();
		}
		#endregion

		#region Constructor

		// Source of temporary negative ids used by SetNewId
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		/// <summary>
		/// This hands out temporary negative ids to objects that are not saved: -1, then -2, -3 and
		/// so on.
		/// </summary>
		private int SetNewId()
		{
			int result;
			using (TimedLock tl = TimedLock.Lock(_lastLockObject))
			{
				// The post-decrement returns the old value. The shared counter is changed only
				// while the lock is held, so concurrent callers never get the same id.
				result = _lastId--;
				// When the counter reaches Int32.MinValue, numbering restarts at -1 instead of
				// overflowing, so ids can repeat after a wrap.
				if (result == Int32.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				_myId = result;
				return result;
			}
		}

		/// <summary>
		/// Initialize object without tracing the object activity
		/// <remarks>This method is not private due to framework limitation! Please DO NOT use it</remarks>
		/// </summary>
		protected GenReportHeaderInfo()
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

        /// <summary>
        /// The order matters: the id and child flag are set first, then the defaults, then the
        /// fetch, so loaded values overwrite the defaults.
        /// </summary>
        protected GenReportHeaderInfo(NullableDataReader dr)
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }

        protected virtual void SetStaticDefaultValues()
        {
        }

		#endregion
	
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Default value setting/assigning routine in Client.
		/// Note:  The object should have its own property/method call in CSLA factory method create
		/// for this call to work
		/// <remarks>
		/// This is run on the client.
		/// </remarks>
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{

		}

        protected virtual void Fetch(NullableDataReader dr)
        {
            this._Name = dr.GetString("Name");
            this._Phone = dr.GetString("Phone");
            this._Fax = dr.GetString("Fax");
            this._TaxNumber = dr.GetString("TaxNumber");
            this._Email = dr.GetString("Email");
            this._Website = dr.GetString("Website");
            // Logo is read as a raw value and cast to a byte array.
            this._Logo = (byte[])dr.GetValue("Logo");
            this._Address1 = dr.GetString("Address1");
            this._Address2 = dr.GetString("Address2");
            this._City = dr.GetString("City");
            this._State = dr.GetString("State");
            this._Country = dr.GetString("Country");
            this._PostalCode = dr.GetString("PostalCode");
            // Marking the object old means loaded rows count as existing records rather than new
            // ones.
            MarkOld();
            ValidationRules.CheckRules();
        }

		[NonSerialized]
		protected static new readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportHeaderInfo));
	}
}
