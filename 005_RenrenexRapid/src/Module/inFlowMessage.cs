namespace Renrenex.Rapid.Module
{
    using System;
    using Csla;
    using Renrenex.Rapid.Base;
    using System.Windows.Forms;

    /// <summary>
    /// inFlowMessage (read only object).<br/>
    /// This is a generated <see cref="inFlowMessage"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is an item of <see cref="inFlowMessageList"/> collection.
    /// </remarks>
    [Serializable]
    #region Code Generation
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CslaGenFork", "3.8.1.0")]
    #endregion Code Generation
    public class inFlowMessage : GeninFlowMessage
    {
        #region Security Permissions





        #region SecurityInstance
        protected static inFlowMessage securityInstance = null;
        
        public static inFlowMessage SecurityInstance
        {
            get
            {
                if (securityInstance == null )
                    securityInstance = new inFlowMessage();
                return securityInstance;
            }
        }
        #endregion SecurityInstance





        #endregion Security Permissions


        #region Factory Methods

        #region Public Factory Methods

        #region NewinFlowMessage
        /// <summary>
        /// Factory method. Creates a new <see cref="inFlowMessage"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="inFlowMessage"/>.</returns>
        public static inFlowMessage NewinFlowMessage()
        {
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add inFlowMessage");
            inFlowMessage obj = DataPortal.Create<inFlowMessage>();
            obj.MarkClean();

            return obj;
        }
        #endregion NewinFlowMessage


        #region GetinFlowMessage
        /// <summary>
        /// Factory method. Loads a <see cref="inFlowMessage"/> object, based on given parameters.
        /// </summary>
        /// <param name="id">A <see cref="System.Int32"/> value.</param>
        /// <returns>A <see cref="inFlowMessage"/> object.</returns>
        public static inFlowMessage GetinFlowMessage(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");

            return DataPortal.Fetch<inFlowMessage>(new Criteria(id));
        }
        #endregion GetinFlowMessage

        #endregion Public Factory Methods
        #endregion Factory Methods


        #region Constructors
        protected inFlowMessage() {/* require use of factory methods */}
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
