using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Security;
using System.Windows.Forms;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenForumMessage is a class that represent a Forum Message. 
	/// An instance of this class is a CSLA .NET business object
	/// </summary>
		[Serializable()]
	    public class GenForumMessage : RenrenexBusinessBase<ForumMessage>, IRenrenexBusinessBase
	    {
            protected int _ForumMessageId;

            protected int _LastModUserId;
            protected Csla.SmartDate _LastModDttm;
            protected Csla.SmartDate _CreatedDttm;
            protected int _ForumId;
            protected int? _ParentMessageId;
            protected int _Type;

            #region Properties Getters

            [System.ComponentModel.DataObjectField(true,true)] 
            public virtual int ForumMessageId
            {
                get
                {
                    if (CanReadProperty("ForumMessageId"))
                    {
                                                return _ForumMessageId;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ForumMessageId"));
                }
            }

            public virtual byte[] Timestamp
	        {
		        get
		        {
			        if (CanReadProperty("Timestamp"))
			        {
						        return _Timestamp;
			        }
			        throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp"));
		        }
	        }


            /// <summary>
            /// Starts as 8 zero bytes until a fetch or insert fills it.
            /// </summary>
            protected byte[] _Timestamp = new byte[8];

            public virtual int LastModUserId
            {
                get
                {
                    if (CanReadProperty("LastModUserId"))
                    {
                                                return _LastModUserId;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModUserId"));
                }
                set
                {
                    if (CanWriteProperty("LastModUserId"))
                    {
                        if (_LastModUserId != value)
                        {
                            _LastModUserId = value;
                            PropertyHasChanged("LastModUserId");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModUserId"));
                }
            }


            public virtual Csla.SmartDate LastModDttm
            {
                get
                {
                    if (CanReadProperty("LastModDttm"))
                    {
                                                return _LastModDttm;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModDttm"));
                }
                set
                {
                    if (CanWriteProperty("LastModDttm"))
                    {
                        if (_LastModDttm != value)
                        {
                            _LastModDttm = value;
                            PropertyHasChanged("LastModDttm");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModDttm"));
                }
            }


            public virtual Csla.SmartDate CreatedDttm
            {
                get
                {
                    if (CanReadProperty("CreatedDttm"))
                    {
                                                return _CreatedDttm;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CreatedDttm"));
                }
                set
                {
                    if (CanWriteProperty("CreatedDttm"))
                    {
                        if (_CreatedDttm != value)
                        {
                            _CreatedDttm = value;
                            PropertyHasChanged("CreatedDttm");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CreatedDttm"));
                }
            }


            public virtual int ForumId
            {
                get
                {
                    if (CanReadProperty("ForumId"))
                    {
                                                return _ForumId;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ForumId"));
                }
                set
                {
                    if (CanWriteProperty("ForumId"))
                    {
                        if (_ForumId != value)
                        {
                            _ForumId = value;
                            PropertyHasChanged("ForumId");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ForumId"));
                }
            }
            

            public virtual int? ParentMessageId
            {
                get
                {
                    if (CanReadProperty("ParentMessageId"))
                    {
                                                return _ParentMessageId;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ParentMessageId"));
                }
                set
                {
                    if (CanWriteProperty("ParentMessageId"))
                    {
                        if (_ParentMessageId != value)
                        {
                            _ParentMessageId = value;
                            PropertyHasChanged("ParentMessageId");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ParentMessageId"));
                }
            }


            public virtual int Type
            {
                get
                {
                    if (CanReadProperty("Type"))
                    {
                                                return _Type;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Type"));
                }
                set
                {
                    if (CanWriteProperty("Type"))
                    {
                        if (_Type != value)
                        {
                            _Type = value;
                            PropertyHasChanged("Type");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Type"));
                }
            }
            

            public virtual string Subject
            {
                get
                {
                    if (CanReadProperty("Subject"))
                    {
                                                return _Subject;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Subject"));
                }
                set
                {
                    if (CanWriteProperty("Subject"))
                    {
						// Null is stored as an empty string, so the comparison below and the
						// @Subject parameter never see null.
						if (value == null) value = string.Empty;
                        if (_Subject != value)
                        {
                            _Subject = value;
                            PropertyHasChanged("Subject");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Subject"));
                }
            }

            protected string _Subject = string.Empty;

            public virtual string Message
            {
                get
                {
                    if (CanReadProperty("Message"))
                    {
                                                return _Message;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Message"));
                }
                set
                {
                    if (CanWriteProperty("Message"))
                    {
						// Same null-to-empty rule as Subject, so the @Message parameter is never
						// null.
						if (value == null) value = string.Empty;
                        if (_Message != value)
                        {
                            _Message = value;
                            PropertyHasChanged("Message");
                        }
                        return;
                    }
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Message"));
                }
            }

            protected string _Message = string.Empty;

	        #endregion

			/// <summary>
			/// Returns All Broken Rules
			/// </summary>
			public System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
			{
				// Returns a new list, so callers can change it without affecting the object's own
				// broken-rules collection.
				System.Collections.Generic.List<Csla.Validation.BrokenRule> broken = 	new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
					
				foreach (Csla.Validation.BrokenRule b in BrokenRulesCollection)
                {
					broken.Add(b);
                }
				
				return broken;
			}

	        protected override void AddBusinessRules()
	        {
					// A subject longer than 200 characters breaks this rule and the object becomes
					// invalid; the setter itself still accepts the value.
					base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Subject", 200));

					// Do Any Custom Rules
					DoAddCustomBusinessRules();
	        }

			/// <summary>
			/// Implement Any Custom Rules
			/// </summary>
			protected virtual void DoAddCustomBusinessRules()
			{
			}
			
			/// <summary>
			/// Allows one to see if your object needs no saving
			/// </summary>
			public bool NoNeedForSaving()
			{
				// You cannot say this object must be saved if it is a new object
				return (IsNew || !IsDirty);
			}

			// Place here any CanXXXObject methods that do have to do with the currentUser.
			protected override void AddAuthorizationRules()
			{
			}
			
			/// <summary>
			/// Check to see if the current user can Add this object type
			/// </summary>
			/// <returns></returns>
			public virtual bool CanAddObject()
			{
				// Default is to return true to allow the object to be created.  
				// Developer should update this method if they need to control who can add data
				bool CanAdd = true;
				return CanAdd;
			}
			
			/// <summary>
			/// Check to see if the current user can Get this object type
			/// </summary>
			/// <returns></returns>
			public virtual bool CanGetObject()
			{
				// Default is to return true to allow the object to be read.  
				// Developer should update this method if they need to control who can get data
				bool CanGet = true;
				return CanGet;
			}

			/// <summary>
			/// Check to see if the current user can Delete this object type
			/// </summary>
			/// <returns></returns>
			public virtual bool CanDeleteObject()
			{
				// Default is to return true to allow the object to be deleted.  
				// Developer should update this method if they need to control who can delete data
				bool CanDelete = true;
				return CanDelete;
			}

			/// <summary>
			/// Check to see if the current user can Edit this object type
			/// </summary>
			/// <returns></returns>
			public virtual bool CanEditObject()
			{
				// Default is to return true to allow the object to be edited.  
				// Developer should update this method if they need to control who can edit data
				bool CanEdit = true;
				return CanEdit;
			}
				
			/// <summary>
			/// This is a unique id that you can use to compare if 2 object types are the same.  You would use
			/// this typically to compare a ForumMessage object in the database with the current displayed.
			/// If it is the same you do not want to refresh the GUI.
			/// </summary>
			/// <returns></returns>
			protected override object GetIdValue()
			{
								// Returns 0 until an insert assigns the identity, so two unsaved
								// messages have the same id value.
								return _ForumMessageId;
			}
			
            /// <summary>
            /// Deletes  a ForumMessage instance
            /// </summary>
            /// <param name="id">the identity of the entity</param>
            public static void DeleteForumMessage(int id)
            {
                    // The static delete path has no instance, so it checks through
                    // ForumMessage.SecurityInstance, which means subclass overrides of
                    // CanDeleteObject still apply.
                    if (!ForumMessage.SecurityInstance.CanDeleteObject())
                    {
                        throw new System.Security.SecurityException("User not authorized to remove ForumMessage");
                    }
                    // Goes to DataPortal_Delete with a criteria built from the id, with no fetch
                    // first.
                    DataPortal.Delete(new Criteria(id));
            }

	        /// <summary>
			/// Save ForumMessage object
			/// </summary>
			public override ForumMessage Save()
			{
				// A deleted object must pass the delete check and then the add or edit checks
				// below, because the next if is a separate statement.
				if (this.IsDeleted && !this.CanDeleteObject()) 
				{
					throw new System.Security.SecurityException("User not authorized to remove a resource");
				}
				
				if (this.IsNew && !CanAddObject())
				{
					throw new System.Security.SecurityException("User not authorized to add a resource");			
				}
				else if (!this.CanEditObject())
				{
					throw new System.Security.SecurityException("User not authorized to update a resource");							
				}
				this.GenDoBeforeSave();
				// base.Save returns a different instance from this one, so the after-save hook
				// runs on the returned object and callers must use the return value.
				ForumMessage forumMessage = base.Save();
				forumMessage.GenDoAfterSave();

				return forumMessage;
	        }

			/// <summary>
			/// This method is called by save but on the client side.
			/// </summary>
			internal virtual void GenDoBeforeSave()
			{
					// Set the LastModUserId to the user trying to do the save.
					this._LastModUserId = CurrentSession.LoggedInUserId;
					DoBeforeSave();
			}
				
			/// <summary>
			/// This method is called by save after the save but on the client side.
			/// </summary>
			internal virtual void GenDoAfterSave()
			{
				DoAfterSave();
			}

			internal virtual void DoBeforeSave()
			{
			}
				
			internal virtual void DoAfterSave()
			{
			}

            /// <summary>
            /// Copies the values of one object to this object.
            /// calls DoCustomCloneFrom()
            /// 
            /// marks the object as dirty
            /// </summary>
            /// <param name="source"></param>
			public void CloneFrom(ForumMessage source)
			{
				// Always runs the custom copy hook; the protected overload lets a subclass skip
				// it.
				CloneFrom(source, true);	
			}

			/// <summary>
			/// Copies only the editable content. The id, row version and audit fields stay as they
			/// are on this object, so copying into a new object still inserts a new row.
			/// </summary>
			protected void CloneFrom(ForumMessage source, bool doCustomCloneFrom)
			{
						_ForumId = source._ForumId;
						_ParentMessageId = source._ParentMessageId;
						_Type = source._Type;
						_Subject = source._Subject;
						_Message = source._Message;

					// Marked dirty even when no value differs, so the copy is always treated as
					// needing a save.
					MarkDirty();
				
				if (doCustomCloneFrom)
				{
					DoCustomCloneFrom();
				}
				// Rules are checked last so that values set by DoCustomCloneFrom are validated
				// too.
				ValidationRules.CheckRules();
			}
			
			// You can implement logic to copy values from a business object in this override.
			internal virtual void DoCustomCloneFrom()
			{
			}
			
			/// <summary>
			/// This method attaches the <see cref="PropertyChanged">PropertyChanged</see> event handler
			///	</summary>
			protected virtual void AddPropertyChangedHandler()
			{
				// Returns null by default, so nothing is attached unless a subclass supplies a
				// handler.
				PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
				
				// Attach the handler if it is not null.
				if (handler != null)
					this.PropertyChanged += handler;
			}
	
			protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
			{
				return null;
			}
			#region Constructors & Destructors
			
			/// <summary>
			/// Defaults are set before the handler is attached and before the rules run, so setting
			/// them raises no handler calls and the first rule check sees them.
			/// </summary>
			protected GenForumMessage()
			{
				SetStaticDefaultValues();
				AddPropertyChangedHandler();
        		ValidationRules.CheckRules();
			}
	
			/// <summary>
			/// Occurs after an object is serialized/deserialized by binary serialization.
			/// </summary>
			/// <param name="context">The streaming context.</param>
			/// <remarks>
			/// This recreates the handlers since they are not serialized with serialization.
			/// </remarks>
			protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
			{
				// Event handlers are not carried through binary serialization, so they are
				// attached again here; the constructor does not run on deserialization.
				AddPropertyChangedHandler();
			}			
			
			/// <summary>
			/// Called from the constructor, so it also runs for objects that are about to be
			/// fetched; fetched values then overwrite these defaults.
			/// </summary>
			protected virtual void SetStaticDefaultValues()
			{
				
			}

			#endregion
			
			public void MarkAsDirty()
			{
				// Marks the object dirty without changing any value, so IsDirty becomes true and
				// the next save runs the update procedure.
				base.MarkDirty();
			}
			
			public void MarkAsClean()
			{
				// MarkClean raises an unknown-property change; the flag stops
				// OnUnknownPropertyChanged from passing it on. It is reset right after, so later
				// changes are reported again.
				suppressUnknowPropertyChanged = true;
				base.MarkClean();
				suppressUnknowPropertyChanged = false;
			}
			
			private bool suppressUnknowPropertyChanged = false;
			
			protected override void OnUnknownPropertyChanged()
			{
				// Drops the notification only while MarkAsClean is running.
				if (!suppressUnknowPropertyChanged) base.OnUnknownPropertyChanged();
			}

			#region DataPortal Hooks
		
			/// <summary>
			///		Returns the parser used to translate SQL exceptions.
			/// </summary>
			protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
			{
				// A subclass can override this to translate SQL errors differently for all four
				// operations.
				return SqlErrorParser.PublicInstance;
			}

			protected virtual void DoBeforeSaveServer(SqlConnection cn)
			{
			}

			protected virtual void DoAfterSaveServer(SqlConnection cn)
			{
			}

			#region Create

			/// <summary>
			/// Runs on the client without touching the database; defaults are set first and then
			/// the rules are checked against them.
			/// </summary>
			[RunLocal()]
			protected override void DataPortal_Create()
			{
				DoSetDefaultValues();
				ValidationRules.CheckRules();
			}

			/// <summary>
			/// Called only from DataPortal_Create, so defaults set here apply to new objects and
			/// never to fetched ones.
			/// </summary>
			public virtual void DoSetDefaultValues()
			{
			}
			
			#endregion
			
			#region Fetch
			
			protected virtual void DataPortal_Fetch(Criteria criteria)
			{
				try
				{
					DataPortal_FetchBody(criteria);
				}
				catch (Exception dbe)
				{
					// SQL errors are turned into application exceptions by the parser. Exceptions
					// that are already ServerReturnedException pass through unchanged, and
					// anything else is wrapped with its message kept.
					if (dbe is ServerReturnedException)
						throw;
					else if (dbe is SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(dbe as SqlException);
					else
						throw new ServerReturnedException(dbe.Message, dbe);
				}
				// Rules run only after a successful load, so the broken-rule state matches the
				// stored values.
				ValidationRules.CheckRules();
			}
			
			/// <summary>
			/// This method gets the data from the database.  To get data from another source you want to 
			///	override this method 
			/// </summary>
			/// <param name="criteria"></param>
			protected virtual void DataPortal_FetchBody(Criteria criteria)
			{
				// The connection manager is shared for the duration of the using block, so nested
				// calls reuse the same connection.
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					
					DataPortal_FetchBody(criteria, cn);
				}
				
			}
			
			/// <summary>
			/// Load all object properties from the data reader.
			/// </summary>
			/// <param name="dr">The open data reader.</param>
			protected virtual void ReadOwnData(NullableDataReader dr)
			{
				_ForumMessageId = dr.GetInt32("ForumMessageId");
				// Fills the existing 8-byte buffer in place rather than allocating a new one; the
				// row version column is 8 bytes, so the whole value fits.
				dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);								
				_LastModUserId = dr.GetInt32("LastModUserId");
				_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
				_CreatedDttm = new SmartDate(dr.GetDateTime("CreatedDttm"));
				_ForumId = dr.GetInt32("ForumId");
				// ParentMessageId may be null in the row and stays null here; the other integer
				// columns are read as non-null.
				_ParentMessageId = dr.GetNullableInt32("ParentMessageId");
				_Type = dr.GetInt32("Type");
				_Subject = dr.GetString("Subject");
				_Message = dr.GetString("Message");
			
			}
			
			/// <summary>
			/// Load all object properties from using a sql connection
			/// </summary>
			protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
			{
                using (SqlCommand cm = cn.CreateCommand())
                    {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "UI_ForumMessage_Retrieve";
                    // Looks up by the id in the criteria only; the row version is not part of the
                    // lookup.
                    cm.Parameters.AddWithValue("@ForumMessageId", criteria.Id);
                    using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                        {
							dr.Read();
							this.ReadOwnData(dr);
                    }
                }
			}
			
			#endregion Fetch

			#region Insert
			
			/// <summary>
			/// This method inserts a new ForumMessage object into the database.
			/// </summary>
			[Transactional(TransactionalTypes.TransactionScope)]
            protected override void DataPortal_Insert()
            {
				try
				{
					DataPortal_InsertBody();
				}
				catch (Exception dbe)
				{
					// re-throw strongly typed exception for UI code
					if (dbe is ServerReturnedException)
						throw;
					else if (dbe is SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(dbe as SqlException);
					else
						throw new ServerReturnedException(dbe.Message, dbe);
				}
			}
			
			protected virtual void DataPortal_InsertBody()
			{
				// Opens or reuses the managed connection; the overload below does the actual
				// insert on it.
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					
					DataPortal_InsertBody(cn);
				}
			}
			
			protected virtual void DataPortal_InsertBody(SqlConnection cn)
			{
				// Runs before the insert on the same connection, so it can add rows inside the
				// same transaction.
				this.DoBeforeSaveServer(cn);
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "UI_ForumMessage_Create";
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId); 
				cm.Parameters.AddWithValue("@ForumId", _ForumId); 
				cm.Parameters.AddWithValue("@ParentMessageId", (object)_ParentMessageId ?? DBNull.Value); 
				cm.Parameters.AddWithValue("@Type", _Type); 
				cm.Parameters.AddWithValue("@Subject", _Subject); 
				cm.Parameters.AddWithValue("@Message", _Message); 
                SqlParameter param;

                param = new SqlParameter("@newId", SqlDbType.Int);
                        param.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(param);
                        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                        param.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(param);
                        param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                        param.Direction = ParameterDirection.Output;
                        cm.Parameters.Add(param);
                        cm.ExecuteNonQuery();
                        // The casts require the procedure to set all three outputs; a DBNull here
                        // throws and is wrapped by DataPortal_Insert.
                        _ForumMessageId = (int) cm.Parameters["@newId"].Value;
						// Replaces the buffer with the array returned by the procedure. The next
						// update sends this value as @Timestamp, so it has to be the one the
						// database just produced.
						_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
						_LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
						// Both dates come from the same @newLastModDttm output, so a freshly
						// inserted message always has CreatedDttm equal to LastModDttm.
						_CreatedDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
                }
				
				// Runs after the output values have been copied into the fields, so an override
				// can already see the new id and row version.
				this.DoAfterSaveServer(cn);
			}



			#endregion Insert
            #region Update

			/// <summary>
			/// This method updates an existing ForumMessage object in the database.
			/// </summary>
			[Transactional(TransactionalTypes.TransactionScope)]
			protected override void DataPortal_Update()
			{
				try
				{
					DataPortal_UpdateBody();
				}
				catch (Exception dbe)
				{
					// re-throw strongly typed exception for UI code
					if (dbe is ServerReturnedException || dbe is DataPortalException)
						throw;
					else if (dbe is SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(dbe as SqlException);
					else
						throw new ServerReturnedException(dbe.Message, dbe);
				}
			}
			
			protected virtual void DataPortal_UpdateBody()
			{
				// Opens or reuses the managed connection; the overload below does the actual
				// update on it.
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					
					DataPortal_UpdateBody(cn);
				}
			}

			protected virtual void DataPortal_UpdateBody(SqlConnection cn)
			{
			
				// Runs before the update command and on the same connection, so work done here
				// shares the transaction from the Transactional attribute.
				this.DoBeforeSaveServer(cn);
                
				// When nothing changed, no command runs, but both server hooks still run around
				// this block.
				if (this.IsDirty)
				{
					using (SqlCommand cm = cn.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "UI_ForumMessage_Update";
				cm.Parameters.AddWithValue("@ForumMessageId", _ForumMessageId); 
				// Sends the row version from the last fetch or save. The procedure gets the value
				// this object last saw, and the new version comes back through @newTimestamp.
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp); 
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId); 
				cm.Parameters.AddWithValue("@ForumId", _ForumId); 
				cm.Parameters.AddWithValue("@ParentMessageId", (object)_ParentMessageId ?? DBNull.Value); 
				cm.Parameters.AddWithValue("@Type", _Type); 
				cm.Parameters.AddWithValue("@Subject", _Subject); 
				cm.Parameters.AddWithValue("@Message", _Message); 
				        SqlParameter param;

                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                			param.Direction = ParameterDirection.Output;
							cm.Parameters.Add(param);
                			param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                			param.Direction = ParameterDirection.Output;
							cm.Parameters.Add(param);
						cm.ExecuteNonQuery();
						// Storing the returned version lets the same object be saved again without
						// a fresh fetch.
						_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
					}
				}
					
				this.DoAfterSaveServer(cn);
						
			}

			#endregion Update
            #region Delete

			/// <summary>
			///		Delete Self.
			/// </summary>
			[Transactional(TransactionalTypes.TransactionScope)]
			protected override void DataPortal_DeleteSelf()
			{
				// Reuses the criteria delete path, so deleting through the object and deleting by
				// id run the same procedure and the same exception translation.
				DataPortal_Delete(new Criteria(_ForumMessageId));
			}


			/// <summary>
			///		Delete a ForumMessage instance using the Criteria class.  This is generally used for a form on a web page
			///     to create an instance of this class and call its Delete method for handling delete requests from
			///     web pages directly to the DataPortal.
			/// </summary>
			[Transactional(TransactionalTypes.TransactionScope)]
			protected virtual void DataPortal_Delete(Criteria criteria)
			{
				try
				{
					DataPortal_DeleteBody(criteria);
				}
				catch (Exception dbe)
				{
					// re-throw strongly typed exception for UI code
					if (dbe is ServerReturnedException)
						throw;
					else if (dbe is SqlException)
						throw DataPortal_GetSqlErrorParser().ParseSqlException(dbe as SqlException);
					else
						throw new ServerReturnedException(dbe.Message, dbe);
				}
				
			}
			
			protected virtual void DataPortal_DeleteBody(Criteria criteria)
			{
				// Opens or reuses the managed connection; the overload below does the actual
				// delete on it.
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					
					DataPortal_DeleteBody(criteria, cn);
				}
			}
			
			protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
			{
                using (SqlCommand cm = cn.CreateCommand())
                    {
                    cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "UI_ForumMessage_Delete";
                    // Deletes by id only; no row version is sent, so a delete does not check for
                    // changes made since the fetch.
                    cm.Parameters.AddWithValue("@ForumMessageId", criteria.Id);
                    cm.ExecuteNonQuery();
                }
			}

			#endregion Delete
			
			/// <summary>
			/// Logger for the ForumMessage type, shared by all instances.
			/// </summary>
			[NonSerialized()]
			protected static new readonly ILog log = LogManager.GetLogger(typeof(ForumMessage));
			#endregion // Data Access
			
			#region  Criteria 

			/// <summary>
			/// This is an criteria class and is used to lookup one instance of the ForumMessage class.
			/// </summary>
			[Serializable()] 
			protected class Criteria : CriteriaBase
			{
				protected int _id;
				public int Id
				{
					get { return _id;}
				}
				
				/// <summary>
				/// The criteria names ForumMessage, not GenForumMessage, so the data portal creates
				/// and runs the derived type.
				/// </summary>
				public Criteria (int id)
				: base(typeof(ForumMessage))
				{
					_id = id;
				}
		   }
		 
		   #endregion // Criteria
		   
			
  	}		
}
