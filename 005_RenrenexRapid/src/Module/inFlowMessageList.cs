namespace Renrenex.Rapid.Module
{
    using System;
    using System.Data.SqlClient;
    using Csla;

    /// <summary>
    /// inFlowMessageList (read only list).<br/>
    /// This is a generated <see cref="inFlowMessageList"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is a root collection.
    /// </remarks>
    [Serializable]
    #region Code Generation
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.1.0")]
    #endregion Code Generation
    public class inFlowMessageList : GeninFlowMessageList
    {
        #region Security Permissions





        #region SecurityInstance
        protected static inFlowMessageList securityInstance = null;
        
        public static inFlowMessageList SecurityInstance
        {
            get
            {
                if (securityInstance == null )
                    securityInstance = new inFlowMessageList();
                return securityInstance;
            }
        }
        #endregion SecurityInstance





        #endregion Security Permissions


        #region Factory Methods

        #region Public Factory Methods

        #region NewinFlowMessageList
        /// <summary>
        /// Factory method. Creates a new <see cref="inFlowMessageList"/> collection.
        /// </summary>
        /// <returns>A reference to the created <see cref="inFlowMessageList"/> collection.</returns>
        public static inFlowMessageList NewinFlowMessageList()
        {
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add inFlowMessageList");

            inFlowMessageList obj = DataPortal.Create<inFlowMessageList>();
            obj.MarkClean();

            return obj;
        }
        #endregion NewinFlowMessageList


        #region GetinFlowMessageList
        /// <summary>
        /// Factory method. Loads a <see cref="inFlowMessageList"/> collection.
        /// </summary>
        /// <param name="id">A <see cref="System.Int32"/> value.</param>
        /// <returns>A reference to the fetched <see cref="inFlowMessageList"/>.</returns>
        public static inFlowMessageList GetinFlowMessageList(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");

            return DataPortal.Fetch<inFlowMessageList>(new Criteria(id));
        }
        #endregion GetinFlowMessageList


        #endregion Public Factory Methods


        #endregion Factory Methods

        #region Constructors

        #region Code Generation
        /// <summary>
        /// Initializes a new instance of the <see cref="inFlowMessageList"/> class.
        /// </summary>
        /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
        protected inFlowMessageList()
        { /* Use factory methods and do not use direct creation. */ }
        #endregion Code Generation

        #endregion Constructors


        #region LOVEnum convenience method generation

        #region MsgType

        #region Code Generation
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.1.0")]
        #endregion Code Generation
        public EnuminFlowMessageType.Enums MsgTypeEnum
        {
            get
            {
                return (EnuminFlowMessageType.Enums)this.MsgType;
            }
        }

        #endregion MsgType
        #endregion LOVEnum convenience method generation


    }
}
