/*
 * Defines a serializable CSLA business object holding one row of document template options: a
 * template id, a font family and size, five RGB colour triples, and two boolean and two integer
 * options. Setters record changes, and Save checks the Can* permissions and runs the before-save
 * and after-save hooks before and after base.Save. The CSLA data portal then routes work to the
 * DataPortal_ methods, which call the GLOBAL_DocTemplateOptions stored procedures over a
 * SqlConnection. Every data-portal entry point translates errors the same way. The id and the
 * 8-byte timestamp are written only by the fetch, insert and update paths, and the empty virtual
 * hooks let a subclass add defaults, rules, cloning, property-changed handling and server-side
 * work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.Security;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// The generic base is closed over DocTemplateOptions, and CloneFrom reads that type's
    /// protected fields, so DocTemplateOptions must derive from this class. That subclass is the
    /// type Save returns, CloneFrom accepts and Criteria names to the data portal.
    /// </summary>
    [Serializable()]
    public class GenDocTemplateOptions : RenrenexBusinessBase<DocTemplateOptions>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        #region Attributes


        protected byte[] _Timestamp = new byte[8];

        // Primary Key
        protected int _DocTemplateOptionsId = 0;

        protected int _TemplateId = 0;
        protected string _FontFamily = string.Empty;
        /// <summary>
        /// Held as a decimal and checked by the DecimalPrecision rule registered in
        /// AddBusinessRules, not by its setter.
        /// </summary>
        protected decimal _FontSize = 0;

        /// <summary>
        /// The three ints of each colour are separate columns and separate parameters. The setters
        /// accept any int, and nothing in this class limits them to a colour range.
        /// </summary>
        protected int _Font1ColorR = 0;
        protected int _Font1ColorG = 0;
        protected int _Font1ColorB = 0;

        protected int _Font2ColorR = 0;
        protected int _Font2ColorG = 0;
        protected int _Font2ColorB = 0;

        protected int _Base1ColorR = 0;
        protected int _Base1ColorG = 0;
        protected int _Base1ColorB = 0;

        protected int _Base2ColorR = 0;
        protected int _Base2ColorG = 0;
        protected int _Base2ColorB = 0;

        protected int _Base3ColorR = 0;
        protected int _Base3ColorG = 0;
        protected int _Base3ColorB = 0;

        protected bool _OptionBool1 = false;
        protected bool _OptionBool2 = false;

        protected int _OptionInt1 = 0;
        protected int _OptionInt2 = 0;


        #endregion

        #region Properties
    
        #region System Properties
        
        /// <summary>
        /// DataObjectField(true, true) marks this as the primary key and identity column for
        /// data-binding designers. It is read-only here because the database assigns it on insert.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int DocTemplateOptionsId
        {
            get { return _DocTemplateOptionsId; }
        }



        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

#endregion

        #region Business Properties

        public virtual int TemplateId
        {
            get { return _TemplateId; }
            // Each setter writes and calls PropertyHasChanged only when the value differs.
            // Assigning an equal value therefore leaves IsDirty, the rules and PropertyChanged
            // untouched. In CSLA, PropertyHasChanged marks the object dirty, rechecks rules for
            // that property and raises PropertyChanged.
            set
            {
                if (_TemplateId != value)
                {
                    _TemplateId = value;
                    PropertyHasChanged("TemplateId");
                }
            }
        }

        public virtual string FontFamily
        {
            get { return _FontFamily; }
            set
            {
				// Null is stored as string.Empty, so FontFamily is never null after a set, and
				// insert and update never send a null @FontFamily from this path. Setting null
				// while the value is already empty counts as no change.
				if (value == null) {value = string.Empty;  }
                if (_FontFamily != value)
                {
                    _FontFamily = value;
                    PropertyHasChanged("FontFamily");
                }
            }
        }

        public virtual decimal FontSize
        {
            get { return _FontSize; }
            set
            {
                if (_FontSize != value)
                {
                    _FontSize = value;
                    PropertyHasChanged("FontSize");
                }
            }
        }

        public virtual int Font1ColorR
        {
            get { return _Font1ColorR; }
            set
            {
                if (_Font1ColorR != value)
                {
                    _Font1ColorR = value;
                    PropertyHasChanged("Font1ColorR");
                }
            }
        }

        public virtual int Font1ColorG
        {
            get { return _Font1ColorG; }
            set
            {
                if (_Font1ColorG != value)
                {
                    _Font1ColorG = value;
                    PropertyHasChanged("Font1ColorG");
                }
            }
        }

        public virtual int Font1ColorB
        {
            get { return _Font1ColorB; }
            set
            {
                if (_Font1ColorB != value)
                {
                    _Font1ColorB = value;
                    PropertyHasChanged("Font1ColorB");
                }
            }
        }

        public virtual int Font2ColorR
        {
            get { return _Font2ColorR; }
            set
            {
                if (_Font2ColorR != value)
                {
                    _Font2ColorR = value;
                    PropertyHasChanged("Font2ColorR");
                }
            }
        }

        public virtual int Font2ColorG
        {
            get { return _Font2ColorG; }
            set
            {
                if (_Font2ColorG != value)
                {
                    _Font2ColorG = value;
                    PropertyHasChanged("Font2ColorG");
                }
            }
        }

        public virtual int Font2ColorB
        {
            get { return _Font2ColorB; }
            set
            {
                if (_Font2ColorB != value)
                {
                    _Font2ColorB = value;
                    PropertyHasChanged("Font2ColorB");
                }
            }
        }

        public virtual int Base1ColorR
        {
            get { return _Base1ColorR; }
            set
            {
                if (_Base1ColorR != value)
                {
                    _Base1ColorR = value;
                    PropertyHasChanged("Base1ColorR");
                }
            }
        }

        public virtual int Base1ColorG
        {
            get { return _Base1ColorG; }
            set
            {
                if (_Base1ColorG != value)
                {
                    _Base1ColorG = value;
                    PropertyHasChanged("Base1ColorG");
                }
            }
        }

        public virtual int Base1ColorB
        {
            get { return _Base1ColorB; }
            set
            {
                if (_Base1ColorB != value)
                {
                    _Base1ColorB = value;
                    PropertyHasChanged("Base1ColorB");
                }
            }
        }

        public virtual int Base2ColorR
        {
            get { return _Base2ColorR; }
            set
            {
                if (_Base2ColorR != value)
                {
                    _Base2ColorR = value;
                    PropertyHasChanged("Base2ColorR");
                }
            }
        }

        public virtual int Base2ColorG
        {
            get { return _Base2ColorG; }
            set
            {
                if (_Base2ColorG != value)
                {
                    _Base2ColorG = value;
                    PropertyHasChanged("Base2ColorG");
                }
            }
        }

        public virtual int Base2ColorB
        {
            get { return _Base2ColorB; }
            set
            {
                if (_Base2ColorB != value)
                {
                    _Base2ColorB = value;
                    PropertyHasChanged("Base2ColorB");
                }
            }
        }

        public virtual int Base3ColorR
        {
            get { return _Base3ColorR; }
            set
            {
                if (_Base3ColorR != value)
                {
                    _Base3ColorR = value;
                    PropertyHasChanged("Base3ColorR");
                }
            }
        }

        public virtual int Base3ColorG
        {
            get { return _Base3ColorG; }
            set
            {
                if (_Base3ColorG != value)
                {
                    _Base3ColorG = value;
                    PropertyHasChanged("Base3ColorG");
                }
            }
        }

        public virtual int Base3ColorB
        {
            get { return _Base3ColorB; }
            set
            {
                if (_Base3ColorB != value)
                {
                    _Base3ColorB = value;
                    PropertyHasChanged("Base3ColorB");
                }
            }
        }

        public virtual bool OptionBool1
        {
            get { return _OptionBool1; }
            set
            {
                if (_OptionBool1 != value)
                {
                    _OptionBool1 = value;
                    PropertyHasChanged("OptionBool1");
                }
            }
        }

        public virtual bool OptionBool2
        {
            get { return _OptionBool2; }
            set
            {
                if (_OptionBool2 != value)
                {
                    _OptionBool2 = value;
                    PropertyHasChanged("OptionBool2");
                }
            }
        }

        public virtual int OptionInt1
        {
            get { return _OptionInt1; }
            set
            {
                if (_OptionInt1 != value)
                {
                    _OptionInt1 = value;
                    PropertyHasChanged("OptionInt1");
                }
            }
        }

        public virtual int OptionInt2
        {
            get { return _OptionInt2; }
            set
            {
                if (_OptionInt2 != value)
                {
                    _OptionInt2 = value;
                    PropertyHasChanged("OptionInt2");
                }
            }
        }

        #endregion

        #endregion

        #region Utilities


        /// <summary>
        /// Copies the broken rules into a new list, so a caller can sort or trim it without
        /// touching the object's own BrokenRulesCollection. An object with no broken rules gives an
        /// empty list, not null.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> ruleList = new List<BrokenRule>();
            foreach (BrokenRule rule in this.BrokenRulesCollection) { ruleList.Add(rule); }
            return ruleList;
        }



        protected override void AddBusinessRules()
        {
            // FontSize gets a decimal-precision rule with the arguments 5 and 2. It is the only
            // rule registered here, and the other fields are validated only by whatever
            // DoAddCustomBusinessRules adds.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("FontSize", 5, 2));

            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Empty hook, called at the end of AddBusinessRules, where a subclass registers extra
        /// ValidationRules entries.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
                    
        }

        public bool NoNeedForSaving()
        {
            // Returns true when the object, new or not, has no unsaved changes.
            return !IsDirty;
        }

        /// <summary>
        /// No authorization rules are set up here. Access is gated only by the Can* methods below,
        /// which Save and DeleteDocTemplateOptions consult.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }


        /// <summary>
        /// Every Can* method returns true here, so every save and delete passes the checks. A
        /// subclass restricts access by overriding them, and Save and the static delete pick up the
        /// override.
        /// </summary>
        public virtual Boolean CanAddObject()
        {
            var result = true;
            return result;
        }

        public virtual Boolean CanGetObject()
        {
            var result = true;
            return result;
        }

        public virtual Boolean CanDeleteObject()
        {
            var result = true;
            return result;
        }

        public virtual Boolean CanEditObject()
        {
            var result = true;
            return result;
        }

        /// <summary>
        /// CSLA uses this value for object identity, so two instances with the same database id
        /// compare as the same object. Unsaved objects all return 0.
        /// </summary>
        protected override object GetIdValue()
        {
            return _DocTemplateOptionsId;
        }

        #region Public Static Methods

        public static void DeleteDocTemplateOptions(Int32 id)
        {
            // Permission is checked on DocTemplateOptions.SecurityInstance rather than on a loaded
            // object, so an override of CanDeleteObject in DocTemplateOptions applies without
            // fetching the row.
            var docTemplateOptions = DocTemplateOptions.SecurityInstance;

            if (!docTemplateOptions.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove DocTemplateOptions");

            // The data portal routes this Criteria to DataPortal_Delete(Criteria), which runs the
            // delete procedure for this id. No object is fetched first.
            DataPortal.Delete(new Criteria(id));
        }

#endregion
        

        /// <summary>
        /// Saves the object to the database. 
        /// </summary>
        /// <returns>A new object containing the saved values.</returns>
        public override DocTemplateOptions Save()
        {
            // We should not be deleted
            if (this.IsDeleted && !CanDeleteObject())
                throw new SecurityException("User not authorized to remove a resource");

            // If we are new we must have permission to create
            if (IsNew && !CanAddObject())
                throw new SecurityException("User not authorized to add a resource");

            // Unlike the two checks above, this one applies to every save, so a new or deleted
            // object also needs edit permission.
            if (!CanEditObject())
                throw new SecurityException("User not authorized to update a resource");            

            // Runs on the client before base.Save, so it runs even if base.Save then throws a
            // ValidationException for broken rules.
            GenDoBeforeSave();

            try
            {
                // CSLA's Save returns a new object that came back from the data portal. The
                // after-save hook is therefore called on that result, not on this instance, and
                // callers must use the returned object.
                var result = base.Save();
                result.GenDoAfterSave();
                return result;
            }
            catch (ValidationException ex)
            {
                // Attaches the object that failed validation to the exception under
                // "BusinessObject", so a handler can read its broken rules. The bare throw keeps
                // the original stack trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        /// <summary>
        /// Save calls these two internal wrappers around the Do* hooks, so a subclass can override
        /// either layer.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            DoBeforeSave();
        }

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
        /// Copies the passed object's values into this object
        /// </summary>
        /// <param name="source"></param>
        public virtual void CloneFrom(DocTemplateOptions source)
        {        
            // Passing true means DoCustomCloneFrom also runs. The protected overload lets a
            // subclass copy only the generated fields.
            CloneFrom(source, true);            
        }

        protected virtual void CloneFrom(DocTemplateOptions source, Boolean doCustomCloneFrom)
        {            

            #region Plain CloneFrom
            // Copies every business field but not the id or the timestamp, so this object keeps
            // its own row identity and concurrency value. Writing the fields directly bypasses the
            // setters, so no per-property rules run and PropertyChanged is not raised for each
            // field.
            _TemplateId = source._TemplateId;
            _FontFamily = source._FontFamily;
            _FontSize = source._FontSize;
            _Font1ColorR = source._Font1ColorR;
            _Font1ColorG = source._Font1ColorG;
            _Font1ColorB = source._Font1ColorB;
            _Font2ColorR = source._Font2ColorR;
            _Font2ColorG = source._Font2ColorG;
            _Font2ColorB = source._Font2ColorB;
            _Base1ColorR = source._Base1ColorR;
            _Base1ColorG = source._Base1ColorG;
            _Base1ColorB = source._Base1ColorB;
            _Base2ColorR = source._Base2ColorR;
            _Base2ColorG = source._Base2ColorG;
            _Base2ColorB = source._Base2ColorB;
            _Base3ColorR = source._Base3ColorR;
            _Base3ColorG = source._Base3ColorG;
            _Base3ColorB = source._Base3ColorB;
            _OptionBool1 = source._OptionBool1;
            _OptionBool2 = source._OptionBool2;
            _OptionInt1 = source._OptionInt1;
            _OptionInt2 = source._OptionInt2;

            // Marks the object dirty even if every copied value equals the old one, so the next
            // Save always writes it.
            MarkDirty();
            #endregion

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            // Runs all rules once after the copy, because the direct field writes skipped the
            // per-property checks that setters would have triggered.
            ValidationRules.CheckRules();
            
        }

        internal virtual void DoCustomCloneFrom(DocTemplateOptions source)
        {
        }

        /// <summary>
        /// Called from the constructor and again from OnDeserialized. A deserialized object is not
        /// built by its constructor, so without the second call its handler would be missing after
        /// a data-portal round trip.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)            
                this.PropertyChanged += handler;            
        }


        /// <summary>
        /// Override this to add your own propertychanged event handler rules
        /// </summary>
        /// <returns>Propertychanged eventhandler. Return null if you don't want to add a handler too.</returns>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // Returning null means no handler is attached. A subclass that returns a handler has
            // it subscribed to PropertyChanged.
            return null;
        }

        #endregion

        #region Constructors
               
		/// <summary>
		/// Protected so instances come from factory methods. Defaults are set before the handler is
		/// attached, so setting them does not reach that handler. CheckRules then runs last, so
		/// broken rules reflect the starting values.
		/// </summary>
		protected GenDocTemplateOptions()
        {
            SetStaticDefaultValues();

             /* force use of factory methods*/
            
            AddPropertyChangedHandler();
                       
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Reattaches the property-changed handler, the one piece of constructor setup that has to
        /// be redone after deserialization.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        #endregion

        #region Static Constructor and Methods

            /// <summary>
            /// Sets Values that should be set to default. Static methods called here
            /// should not depend on the instance of GenDocTemplateOptions.
            /// </summary>
            protected virtual void SetStaticDefaultValues()
            {
            }
        #endregion

        #region Public Set Methods

        /// <summary>
        /// Marks the business object as dirty. Generall used internally on business rules etc.
        /// However, you can use this if you know what you are doing.
        /// </summary>
        public void MarkAsDirty()
        {
            // Gives outside code access to CSLA's protected MarkDirty.
            MarkDirty();
        }
        
        /// <summary>
        /// Marks the business object as clean. Generall used internally on save.
        /// However, you can use this if you know what you are doing.
        /// </summary>
        public void MarkAsClean()
        {
            // MarkClean raises an unknown-property change notification. The flag makes
            // OnUnknownPropertyChanged skip it, so marking clean notifies no listeners. The flag
            // is cleared again right after.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        /// <summary>
        /// True only during MarkAsClean. OnUnknownPropertyChanged reads it.
        /// </summary>
        bool suppressUnknowPropertyChanged = false;

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        #endregion

        #region Protected Overrides (Csla)

        /// <summary>
        /// Every DataPortal_ catch block sends SqlExceptions through this parser, passing this
        /// object as well. A subclass can override it to use a different parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        #region DataPortal_OnDataPortalInvokeComplete

        
        /// <summary>
        /// Called first in both insert and update with the same connection as the command that
        /// follows. Work done here therefore falls inside the TransactionScope that the
        /// Transactional attribute opens on the calling method.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }


        
        /// <summary>
        /// Called last in both insert and update, after the new id and timestamp are stored. Update
        /// calls it even when nothing was written.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        #endregion


        /// <summary>
        /// RunLocal makes the data portal run create on the client, so creating a new object needs
        /// no database call. Defaults are applied first, then all rules are checked.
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



        #region DataPortal_Fetch

        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            // Error translation shared by fetch, insert and delete. A ServerReturnedException
            // passes through unchanged. A SqlException becomes whatever the parser returns.
            // Anything else is wrapped in a ServerReturnedException with the original as the inner
            // exception.
            try                
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }

            // Reached only on success. The loaded fields were written directly, so the rules are
            // checked here to fill the broken-rules list for the loaded values.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Opens a connection manager and disposes it when done. The two-argument overload does the
        /// actual read, so a caller that already holds a connection can call that overload
        /// directly.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {

            using (var ctx = ConnectionManager.GetManager())
            {
                var cn = ctx.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }

        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            // Columns are read by name, so the result set must contain each of these column names.
            _DocTemplateOptionsId = dr.GetInt32("DocTemplateOptionsId");


            // Copies 8 bytes from column offset 0 into the existing _Timestamp buffer at offset 0,
            // matching the 8-byte field size.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);

            _TemplateId = dr.GetInt32("TemplateId");
            _FontFamily = dr.GetString("FontFamily");
            _FontSize = dr.GetDecimal("FontSize");
            _Font1ColorR = dr.GetInt32("Font1ColorR");
            _Font1ColorG = dr.GetInt32("Font1ColorG");
            _Font1ColorB = dr.GetInt32("Font1ColorB");
            _Font2ColorR = dr.GetInt32("Font2ColorR");
            _Font2ColorG = dr.GetInt32("Font2ColorG");
            _Font2ColorB = dr.GetInt32("Font2ColorB");
            _Base1ColorR = dr.GetInt32("Base1ColorR");
            _Base1ColorG = dr.GetInt32("Base1ColorG");
            _Base1ColorB = dr.GetInt32("Base1ColorB");
            _Base2ColorR = dr.GetInt32("Base2ColorR");
            _Base2ColorG = dr.GetInt32("Base2ColorG");
            _Base2ColorB = dr.GetInt32("Base2ColorB");
            _Base3ColorR = dr.GetInt32("Base3ColorR");
            _Base3ColorG = dr.GetInt32("Base3ColorG");
            _Base3ColorB = dr.GetInt32("Base3ColorB");
            _OptionBool1 = dr.GetBoolean("OptionBool1");
            _OptionBool2 = dr.GetBoolean("OptionBool2");
            _OptionInt1 = dr.GetInt32("OptionInt1");
            _OptionInt2 = dr.GetInt32("OptionInt2");

        }


        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                // Sends only the id. The procedure's first row is then read by ReadOwnData.
                cm.CommandText = "GLOBAL_DocTemplateOptions_Retrieve";

                cm.Parameters.AddWithValue("@DocTemplateOptionsId", criteria.Id);

                using (var dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    dr.Read();
                    ReadOwnData(dr);
                }
            }
        }
        #endregion
        
        #region DataPortal_Insert

        /// <summary>
        /// TransactionScope puts the before-save hook, the insert and the after-save hook in one
        /// transaction, since they share the connection.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {            

            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same pattern as the fetch body: gets the connection from the manager and hands it to the
        /// overload that takes a connection.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        {
            using (var ctx = ConnectionManager.GetManager())
            {
                var cn = ctx.Connection;
                DataPortal_InsertBody(cn);
            }
        }

        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {

            DoBeforeSaveServer(cn);

            #region CommandText

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_DocTemplateOptions_Create";

                // Every field is both added as a command parameter and passed to
                // UsageTracker.Instance.QueueUpField with the procedure name and parameter name.
                // The tracker gets the value through the property getter, which returns the same
                // field.
                cm.Parameters.AddWithValue("@TemplateId", _TemplateId);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@TemplateId", TemplateId);

                cm.Parameters.AddWithValue("@FontFamily", _FontFamily);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@FontFamily", FontFamily);

                cm.Parameters.AddWithValue("@FontSize", _FontSize);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@FontSize", FontSize);

                cm.Parameters.AddWithValue("@Font1ColorR", _Font1ColorR);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font1ColorR", Font1ColorR);

                cm.Parameters.AddWithValue("@Font1ColorG", _Font1ColorG);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font1ColorG", Font1ColorG);

                cm.Parameters.AddWithValue("@Font1ColorB", _Font1ColorB);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font1ColorB", Font1ColorB);

                cm.Parameters.AddWithValue("@Font2ColorR", _Font2ColorR);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font2ColorR", Font2ColorR);

                cm.Parameters.AddWithValue("@Font2ColorG", _Font2ColorG);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font2ColorG", Font2ColorG);

                cm.Parameters.AddWithValue("@Font2ColorB", _Font2ColorB);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font2ColorB", Font2ColorB);

                cm.Parameters.AddWithValue("@Base1ColorR", _Base1ColorR);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base1ColorR", Base1ColorR);

                cm.Parameters.AddWithValue("@Base1ColorG", _Base1ColorG);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base1ColorG", Base1ColorG);

                cm.Parameters.AddWithValue("@Base1ColorB", _Base1ColorB);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base1ColorB", Base1ColorB);

                cm.Parameters.AddWithValue("@Base2ColorR", _Base2ColorR);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base2ColorR", Base2ColorR);

                cm.Parameters.AddWithValue("@Base2ColorG", _Base2ColorG);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base2ColorG", Base2ColorG);

                cm.Parameters.AddWithValue("@Base2ColorB", _Base2ColorB);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base2ColorB", Base2ColorB);

                cm.Parameters.AddWithValue("@Base3ColorR", _Base3ColorR);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base3ColorR", Base3ColorR);

                cm.Parameters.AddWithValue("@Base3ColorG", _Base3ColorG);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base3ColorG", Base3ColorG);

                cm.Parameters.AddWithValue("@Base3ColorB", _Base3ColorB);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base3ColorB", Base3ColorB);

                cm.Parameters.AddWithValue("@OptionBool1", _OptionBool1);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionBool1", OptionBool1);

                cm.Parameters.AddWithValue("@OptionBool2", _OptionBool2);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionBool2", OptionBool2);

                cm.Parameters.AddWithValue("@OptionInt1", _OptionInt1);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionInt1", OptionInt1);

                cm.Parameters.AddWithValue("@OptionInt2", _OptionInt2);
                UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionInt2", OptionInt2);


                // The procedure reports the generated key and the new timestamp through these two
                // output parameters. No id or timestamp is sent on insert.
                SqlParameter paramDocTemplateOptionsId = new SqlParameter("@newId", System.Data.SqlDbType.Int);
                paramDocTemplateOptionsId.Direction = System.Data.ParameterDirection.Output;
                cm.Parameters.Add(paramDocTemplateOptionsId);

                SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
                paramTimestamp.Direction = System.Data.ParameterDirection.Output;
                cm.Parameters.Add(paramTimestamp);

                cm.ExecuteNonQuery();
                // The cast to Int32 requires the procedure to assign @newId. If the value were
                // DBNull the cast would throw, and the catch in DataPortal_Insert would wrap the
                // error.
                _DocTemplateOptionsId = (Int32)cm.Parameters["@newId"].Value;

                // After this the object holds the server's timestamp, so its first update sends
                // the current value as @Timestamp.
                _Timestamp = (byte[])(cm.Parameters["@newTimestamp"].Value);
            }            
            #endregion

            DoAfterSaveServer(cn);
        }

        #endregion


        #region DataPortal_Update

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
                        
                try
                {
                    DataPortal_UpdateBody();
                }
                catch (Exception ex)
                {
                    // Unlike fetch, insert and delete, update also lets a DataPortalException
                    // through unchanged. The other branches translate errors the same way as those
                    // paths.
                    if (ex is ServerReturnedException || ex is DataPortalException)
                        throw;

                    if (ex is SqlException)
                        throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                    throw new ServerReturnedException(ex.Message, ex);
                }
        }


        /// <summary>
        /// Same connection hand-off as the fetch and insert bodies.
        /// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            using (var ctx = ConnectionManager.GetManager())
            {
                var cn = ctx.Connection;
                DataPortal_UpdateBody(cn);
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {            

            // The server hooks run on every update call, even when the object is not dirty and no
            // command is sent.
            DoBeforeSaveServer(cn);

            // A clean object sends no command and keeps its timestamp. Only a dirty object reaches
            // the update procedure.
            if (IsDirty)
            {
                #region CommandText
                using (var cm = cn.CreateCommand())
                {
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    cm.CommandText = "GLOBAL_DocTemplateOptions_Update";

                    cm.Parameters.AddWithValue("@DocTemplateOptionsId", _DocTemplateOptionsId);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@DocTemplateOptionsId", DocTemplateOptionsId);

                    // Sends the timestamp from the last fetch or save, together with the id, so
                    // the procedure can match it against the stored row.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Timestamp", Timestamp);

                    cm.Parameters.AddWithValue("@TemplateId", _TemplateId);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@TemplateId", TemplateId);

                    cm.Parameters.AddWithValue("@FontFamily", _FontFamily);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@FontFamily", FontFamily);

                    cm.Parameters.AddWithValue("@FontSize", _FontSize);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@FontSize", FontSize);

                    cm.Parameters.AddWithValue("@Font1ColorR", _Font1ColorR);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font1ColorR", Font1ColorR);

                    cm.Parameters.AddWithValue("@Font1ColorG", _Font1ColorG);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font1ColorG", Font1ColorG);

                    cm.Parameters.AddWithValue("@Font1ColorB", _Font1ColorB);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font1ColorB", Font1ColorB);

                    cm.Parameters.AddWithValue("@Font2ColorR", _Font2ColorR);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font2ColorR", Font2ColorR);

                    cm.Parameters.AddWithValue("@Font2ColorG", _Font2ColorG);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font2ColorG", Font2ColorG);

                    cm.Parameters.AddWithValue("@Font2ColorB", _Font2ColorB);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Font2ColorB", Font2ColorB);

                    cm.Parameters.AddWithValue("@Base1ColorR", _Base1ColorR);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base1ColorR", Base1ColorR);

                    cm.Parameters.AddWithValue("@Base1ColorG", _Base1ColorG);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base1ColorG", Base1ColorG);

                    cm.Parameters.AddWithValue("@Base1ColorB", _Base1ColorB);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base1ColorB", Base1ColorB);

                    cm.Parameters.AddWithValue("@Base2ColorR", _Base2ColorR);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base2ColorR", Base2ColorR);

                    cm.Parameters.AddWithValue("@Base2ColorG", _Base2ColorG);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base2ColorG", Base2ColorG);

                    cm.Parameters.AddWithValue("@Base2ColorB", _Base2ColorB);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base2ColorB", Base2ColorB);

                    cm.Parameters.AddWithValue("@Base3ColorR", _Base3ColorR);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base3ColorR", Base3ColorR);

                    cm.Parameters.AddWithValue("@Base3ColorG", _Base3ColorG);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base3ColorG", Base3ColorG);

                    cm.Parameters.AddWithValue("@Base3ColorB", _Base3ColorB);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@Base3ColorB", Base3ColorB);

                    cm.Parameters.AddWithValue("@OptionBool1", _OptionBool1);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionBool1", OptionBool1);

                    cm.Parameters.AddWithValue("@OptionBool2", _OptionBool2);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionBool2", OptionBool2);

                    cm.Parameters.AddWithValue("@OptionInt1", _OptionInt1);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionInt1", OptionInt1);

                    cm.Parameters.AddWithValue("@OptionInt2", _OptionInt2);
                    UsageTracker.Instance.QueueUpField(cm.CommandText, "@OptionInt2", OptionInt2);


                    SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
                    paramTimestamp.Direction = System.Data.ParameterDirection.Output;
                    cm.Parameters.Add(paramTimestamp);


                    cm.ExecuteNonQuery();

                    // Replaces the timestamp with the server's new value, so the next update sends
                    // the current one.
                    _Timestamp = (byte[])(cm.Parameters["@newTimestamp"].Value);

                }
                #endregion
            }

            DoAfterSaveServer(cn);
        }

        #endregion

        #region DataPortal_DeleteSelf

        /// <summary>
        /// Deleting a loaded object goes through the same DataPortal_Delete path as the static
        /// DeleteDocTemplateOptions, using this object's own id.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(new Criteria(_DocTemplateOptionsId));
        }

        #endregion



        #region DataPortal_Delete

        /// <summary>
        /// Same error translation as fetch and insert. The Transactional attribute puts the delete
        /// procedure in a TransactionScope.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {

            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (var ctx = ConnectionManager.GetManager())
            {
                var cn = ctx.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

        /// <summary>
        /// Deletes by id alone, with no timestamp sent, so the procedure gets no concurrency value
        /// from this path.
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_DocTemplateOptions_Delete";
                cm.Parameters.AddWithValue("@DocTemplateOptionsId", criteria.Id);

                cm.ExecuteNonQuery();
            }
        }
        #endregion


        #endregion

        #region Criteria

        /// <summary>
        /// Serializable because it travels through the data portal. The base is constructed with
        /// typeof(DocTemplateOptions), so the portal knows which concrete type to create for fetch
        /// and delete.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            #region Attributes

            /// <summary>
            /// The database id to fetch or delete. It is set once in the constructor and only read
            /// after that.
            /// </summary>
            protected Int32 _id;

            #endregion

            #region Properties

            public int Id
            {
                get { return _id; }
            }

            #endregion

            #region Constructors

            public Criteria(Int32 id)
                : base(typeof(DocTemplateOptions))
            {
                _id = id;
            }

            #endregion
        }

        #endregion

        #region Log Object

        /// <summary>
        /// One static logger shared by all instances and named after DocTemplateOptions. The new
        /// modifier hides a member named log from the base class.
        /// </summary>
        [NonSerialized()]
        protected static new readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DocTemplateOptions));

        #endregion
    }
}
