/*
 * The concrete editable child object for one count-sheet snapshot line; its fields, rules and
 * loading logic all come from GenCountSheetSnapshot. This class adds internal factories for a
 * blank instance and for an instance read from a data reader, plus one shared instance. The
 * constructors are protected, so outside code creates instances through the factories.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using Csla;
    using System.Data.SqlClient;
    using Csla.Data;
    using Renrenex.Rapid.Base;

    /// <summary>
    /// CountSheetSnapshot (editable child object).<br/>
    /// </summary>
    [Serializable]
    public class CountSheetSnapshot : GenCountSheetSnapshot
    {
        #region SecurityInstance

        /// <summary>
        /// For setting properties during serialization
        /// </summary>
        protected static CountSheetSnapshot securityInstance;

        /// <summary>
        /// Created the first time it is read and then shared; building it runs the full base
        /// constructor, which takes a new temporary id and checks the rules.
        /// </summary>
        public static CountSheetSnapshot SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new CountSheetSnapshot();
                }
                return securityInstance;
            }
        }
        #endregion
        
        #region Factory Methods

        internal static CountSheetSnapshot NewCountSheetSnapshot()
        {
            return new CountSheetSnapshot();
        }

        internal static CountSheetSnapshot GetCountSheetSnapshot(NullableDataReader dr)
        {
            return new CountSheetSnapshot(dr);
        }
        #endregion

        #region Constructors

        protected CountSheetSnapshot() : base() { /* require use of factory method */ }
        protected CountSheetSnapshot(NullableDataReader dr) : base(dr) { }

        #endregion
    }
}
