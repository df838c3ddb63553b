/*
 * Creates new ForumMessage objects or loads existing ones through the CSLA data portal, but only
 * after a permission check. The check runs on one shared, lazily built instance that is used only
 * to answer CanAddObject and CanGetObject. If the check fails, the factory throws a
 * SecurityException and never calls the data portal. The protected constructor steers callers to
 * the two factories.
 */
using System;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using System.Reflection;
using Csla.Validation;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security.Cryptography;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// ForumMessage (editable object).<br/>
	/// This is a generated <see cref="ForumMessage"/> class.
	/// </summary>
	[System.Serializable]
	public class ForumMessage : GenForumMessage {
		#region Singleton Model
		/// <summary>
		/// Created on the first read of SecurityInstance and reused after that, so every
		/// authorization check asks the same object.
		/// </summary>
		protected static ForumMessage securityInstance = null;

        public static ForumMessage SecurityInstance { get {
            if (securityInstance == null) {
                securityInstance = new ForumMessage();
            }
            return securityInstance;
        }}

		#endregion

		#region Factory Functions

        public static ForumMessage NewForumMessage() {
            if (!SecurityInstance.CanAddObject()) {
                throw new System.Security.SecurityException("User not authorized to add ForumMessage");
            }

            // The data portal builds and initializes the object, which is then marked clean so it
            // does not count as dirty until a property is edited.
            ForumMessage obj = DataPortal.Create<ForumMessage>();
            obj.MarkClean();
            return obj;
        }

        public static ForumMessage GetForumMessage(int id) {
            if (!SecurityInstance.CanGetObject()) {
                throw new System.Security.SecurityException("User not authorized to view a resource");
            }
            // The id is wrapped in a Criteria object, and the data portal uses it to load the row.
            return DataPortal.Fetch<ForumMessage>(new Criteria(id));
        }

        /// <summary>
        /// Because the constructor is not public, outside code has to go through NewForumMessage or
        /// GetForumMessage, while the data portal can still create instances by reflection.
        /// </summary>
        protected ForumMessage() {  }

        #endregion

    } // ForumMessage (editable object)
} // Renrenex.Rapid.Module namespace
