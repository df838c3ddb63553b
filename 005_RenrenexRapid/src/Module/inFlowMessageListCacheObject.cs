#region Using directives

using System;
using System.Linq;
using System.Text;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// inFlowMessageListCacheObject (read only object).<br/>
	/// This is a generated base class of <see cref="inFlowMessageListCacheObject "/> business object.
	/// </summary>
	[Serializable]
  public class inFlowMessageListCacheObject : ReadOnlyBase<inFlowMessageListCacheObject>, IDisplayObject
	{
		#region Business Properties

		/// <summary>
		/// Maintains metadata about <see cref="inFlowMessageId"/> property.
		/// </summary>
		protected int _inFlowMessageId;

		/// <summary>
		/// Gets the In flow message unique identifier.
		/// </summary>
		/// <value>The In flow message unique identifier.</value>
		public int inFlowMessageId
		{
			get {	return _inFlowMessageId; }
      set { _inFlowMessageId = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="WSServerMessageId"/> property.
		/// </summary>
		protected int _WSServerMessageId;

		/// <summary>
		/// Gets the WS server message unique identifier.
		/// </summary>
		/// <value>The WS server message unique identifier.</value>
		public int WSServerMessageId
		{
			get {	return _WSServerMessageId; }
      set { _WSServerMessageId = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="WSServerSynchDttm"/> property.
		/// </summary>
		protected SmartDate _WSServerSynchDttm;

		/// <summary>
		/// Gets the WS server synch DTTM.
		/// </summary>
		/// <value>The WS server synch DTTM.</value>
		public SmartDate WSServerSynchDttm
		{
			get {	return _WSServerSynchDttm; }
      set { _WSServerSynchDttm = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="MsgLanguage"/> property.
		/// </summary>
		protected int _MsgLanguage;

		/// <summary>
		/// Gets the Message language.
		/// </summary>
		/// <value>The Message language.</value>
		public int MsgLanguage
		{
			get {	return _MsgLanguage; }
      set { _MsgLanguage = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="MsgType"/> property.
		/// </summary>
		protected int _MsgType;

		/// <summary>
		/// Gets the Message type.
		/// </summary>
		/// <value>The Message type.</value>
		public int MsgType
		{
			get {	return _MsgType; }
      set { _MsgType = value; }
		}

    /// <summary>
    /// Maintains metadata about <see cref="MsgContent"/> property.
    /// </summary>
    protected string _MsgContent = string.Empty;

    /// <summary>
    /// Gets the Message content.
    /// </summary>
    /// <value>The Message content.</value>
    public string MsgContent
    {
      get { return _MsgContent; }
      set { _MsgContent = value; }
    }

    /// <summary>
		/// Maintains metadata about <see cref="MsgOrder"/> property.
		/// </summary>
		protected int? _MsgOrder;

		/// <summary>
		/// Gets the Message order.
		/// </summary>
		/// <value>The Message order.</value>
		public int? MsgOrder
		{
			get {	return _MsgOrder; }
      set { _MsgOrder = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="MsgDttm"/> property.
		/// </summary>
		protected SmartDate? _MsgDttm;

		/// <summary>
		/// Gets the Message dttm.
		/// </summary>
		/// <value>The Message dttm.</value>
		public SmartDate? MsgDttm
		{
			get {	return _MsgDttm; }
      set { _MsgDttm = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="ExpireDttm"/> property.
		/// </summary>
		protected SmartDate? _ExpireDttm;

		/// <summary>
		/// Gets the Expire dttm.
		/// </summary>
		/// <value>The Expire dttm.</value>
		public SmartDate? ExpireDttm
		{
			get {	return _ExpireDttm; }
      set { _ExpireDttm = value; }
		}

		/// <summary>
		/// Returns the properties of this instance in textual format.
		/// </summary>
		/// <returns>A System.String that represents this instance.</returns>
		public override string ToString() 
		{
			return this.MsgContent;
		}

		#endregion

		/// <summary>
		/// The identity CSLA uses for this object is the message id alone; content and dates play
		/// no part.
		/// </summary>
		protected override object GetIdValue()
		{
			return _inFlowMessageId;
		}

    /// <summary>
    /// The hash is the message id itself, matching Equals, so two cache entries with the same id
    /// collide and compare equal even if their content differs.
    /// </summary>
    public override int GetHashCode()
    {
      return this._inFlowMessageId;
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // The cast goes through object so that any overloaded equality operator is not used for the
      // null check.
      var p = obj as inFlowMessageListCacheObject;
      if ((object)p == null)
        return false;

      // Return true if the fields match:
      return (this._inFlowMessageId == p._inFlowMessageId);
    }

    public bool Equals(inFlowMessageListCacheObject p)
    {
      // If parameter is null return false:
      if ((object)p == null)
        return false;

      // Return true if the fields match:
      return (this._inFlowMessageId == p._inFlowMessageId);
    }

    #region Factory Methods

    /// <summary>
    /// Factory method. Creates a <see cref="inFlowMessageListCacheObject"/> object, based on given parameters.
    /// </summary>
		/// <param name="o">The message list entry to copy the values from.</param>
		public static inFlowMessageListCacheObject GetinFlowMessageListCacheObject(inFlowMessageList o)
		{
			// Copies every field from a list entry, so the cache object does not depend on the
			// list entry after creation.
			inFlowMessageListCacheObject obj = new inFlowMessageListCacheObject();
      obj._inFlowMessageId = o.inFlowMessageId;
      obj._WSServerMessageId = o.WSServerMessageId;
      obj._WSServerSynchDttm = o.WSServerSynchDttm;
      obj._MsgLanguage = o.MsgLanguage;
      obj._MsgType = o.MsgType;
      obj._MsgContent = o.MsgContent;
      obj._MsgOrder = o.MsgOrder;
      obj._MsgDttm = o.MsgDttm;
      obj._ExpireDttm = o.ExpireDttm;
			return obj;
		}

    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="inFlowMessageListCacheObject"/> class.
    /// </summary>
    /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
    public inFlowMessageListCacheObject() { /* Require use of factory method */ }

    /// <summary>
    /// Initializes a new instance of the <see cref="inFlowMessageListCacheObject"/> class.
    /// </summary>
    /// <param name="dr">The dr.</param>
    internal inFlowMessageListCacheObject(NullableDataReader dr)
    {
      _inFlowMessageId = dr.GetInt32("inFlowMessageId");
      _WSServerMessageId = dr.GetInt32("WSServerMessageId");
      // A database NULL in any of these date columns is not handled here; the reader call must
      // return a value for each.
      _WSServerSynchDttm = new SmartDate(dr.GetDateTime("WSServerSynchDttm"));
      _MsgLanguage = dr.GetInt32("MsgLanguage");
      _MsgType = dr.GetInt32("MsgType");
      _MsgContent = dr.GetString("MsgContent");
      // Only MsgOrder is read as nullable, so it may stay null while the other numbers always get
      // a value.
      _MsgOrder = dr.GetNullableInt32("MsgOrder");
      // MsgDttm and ExpireDttm are declared nullable but are always given a value here, so after a
      // load they are never null.
      _MsgDttm = new SmartDate(dr.GetDateTime("MsgDttm"));
      _ExpireDttm = new SmartDate(dr.GetDateTime("ExpireDttm"));
    }

    #endregion

    #region IDisplayObject Members

    /// <summary>
    /// Display name and ToString both show the message content, so lists of these objects show the
    /// text to the user.
    /// </summary>
    string IDisplayObject.Name
    {
      get { return this.MsgContent; }
    }

    #endregion

    #region IDisplayObject Members

    int IDisplayObject.IdObject
    {
      get { return this.inFlowMessageId; }
    }

    #endregion

    #region Convenience methods

    /// <summary>
    /// The cast does not check the value; a MsgType not defined in the enum gives an undefined enum
    /// value, not an error.
    /// </summary>
    public EnuminFlowMessageType.Enums MsgTypeEnum
    {
      get { return (EnuminFlowMessageType.Enums)(this.MsgType); }
    }

    #endregion
  }
}
