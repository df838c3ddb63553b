/*
 * Adds a lazily created shared instance and internal factory methods on top of the
 * GenWorkOrderAttachment base. New attachments come from NewWorkOrderAttachment. Fetched ones come
 * from GetWorkOrderAttachment, which passes the reader to the base constructor to fill the fields.
 * Protected constructors keep outside code on these factories.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class WorkOrderAttachment : GenWorkOrderAttachment
    {
        #region Security

        protected static WorkOrderAttachment securityInstance = null;

        public static WorkOrderAttachment SecurityInstance
        {
            get
            {
                // Created on first read and then returned by every later read.
                if (securityInstance == null)
                    securityInstance = new WorkOrderAttachment();

                return securityInstance;
            }
        }

        #endregion

        #region Factory Methods

        internal static WorkOrderAttachment NewWorkOrderAttachment()
        {
            return new WorkOrderAttachment();
        }

        internal static WorkOrderAttachment GetWorkOrderAttachment(NullableDataReader dr)
        {
            return new WorkOrderAttachment(dr);
        }

        protected WorkOrderAttachment()
        {
            // Use factory methods and do not use direct creation.
        }

        /// <summary>
        /// Field values come from the current row of dr, read by the base constructor.
        /// </summary>
        protected WorkOrderAttachment(NullableDataReader dr)
            : base(dr)
        {

        }

        #endregion

    }
}
