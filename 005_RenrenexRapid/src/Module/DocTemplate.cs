using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// A <see cref="DocTemplate"/> object.
	/// </summary>
	/// <remarks>
	/// This is a generated <see cref="DocTemplate"/> class.<br/>
	/// </remarks>
	[Serializable()]
	public class DocTemplate : GenDocTemplate {
		#region Class methods

		#region Security Factories
		/// <summary>
		/// Shared instance used only to answer permission checks in the static factories.
		/// </summary>
		protected static DocTemplate securityInstance;
		/// <summary>
		/// Used to access the static methods of this class, if not an instance method
		/// </summary>
		static public DocTemplate SecurityInstance {
			get {
				// Not locked; two threads may each build one on first use, which gives the same
				// permission answers.
				if (securityInstance == null) {
					securityInstance = new DocTemplate();
				}
				return securityInstance;
			}
		}
		#endregion

		#region Factories

		/// <summary>
		/// Factory method to create new instance of <see cref="DocTemplate"/> object
		/// </summary>
		public static DocTemplate NewDocTemplate() {
			if (!SecurityInstance.CanAddObject()) {
				throw new System.Security.SecurityException("User not authorized to add DocTemplate");
			}
			// Goes through DataPortal_Create, which applies default values and checks rules.
			DocTemplate obj = DataPortal.Create<DocTemplate>();
			// Marked clean so a new template the user has not touched does not count as having
			// unsaved changes.
			obj.MarkClean();
			return obj;
		}

		/// <summary>
		/// Factory method to get an instance of <see cref="DocTemplate"/> object 
		/// via a primary key.
		/// </summary>
		/// <param name="id">The Id of the DocTemplate.</param>
		public static DocTemplate GetDocTemplate(int id) {
			if (!SecurityInstance.CanGetObject()) {
				throw new System.Security.SecurityException("User not authorized to view a resource");
			}
			// Fails with a wrapped exception when no template has that id.
			return DataPortal.Fetch<DocTemplate>(new Criteria(id));
		}

		#endregion
		#endregion // class methods

		#region Constructors

		/// <summary>
		/// Instances of this class can only be created via DataPortal methods.
		/// </summary>
		protected DocTemplate()
			: base() {
		}

		#endregion
	}
}
