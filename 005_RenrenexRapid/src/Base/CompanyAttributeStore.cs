/*
 * Keeps an in-memory cache of company-wide string attributes that is loaded from the database
 * through CSLA data portal commands, with typed wrappers (int, bool, enum, int list, date range)
 * that encode to and decode from those strings. InitializeAttributes loads every row together with
 * a SQL timestamp (rowversion) value. UpdateAttributes sends that timestamp back, merges the
 * returned rows over the cache and stores the new timestamp, so initialization has to come first.
 * Get initializes lazily on first use. Set changes the cache at once and writes to the database on
 * a thread-pool thread. UpdateCache lets one caller at a time run an update and raises the updated
 * event in the background only when rows came back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;

using Csla;
using Csla.Data;

using log4net;


namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// The constructor is protected, so instances come from Instance or from a subclass, which can
    /// override the virtual load, read, write and persist methods.
    /// </summary>
    public class CompanyAttributeStore : ICacheUpdater
    {
        #region Inner
        /// <summary>
        /// Serializable because it travels inside CmdCompanyAttributeSet through the data portal,
        /// after being handed to the thread pool by Set.
        /// </summary>
        [Serializable]
        internal class AttributeValue
        {
            #region Private Members
            private string _Attribute;
            private string _Value;
            #endregion

            #region Constructors
            public AttributeValue(string attribute, string value)
            {
                _Attribute = attribute;
                _Value = value;
            }
            #endregion

            #region Properties
            public string Attribute
            {
                get
                {
                    return _Attribute;
                }
                set
                {
                    _Attribute = value;
                }
            }
            public string Value
            {
                get
                {
                    return _Value;
                }
                set
                {
                    _Value = value;
                }
            }
            #endregion

        }
        #endregion

        #region Static
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Custom date ranges are stored as two eight-digit dates joined by "/", and either side
        /// may be empty; an open start gives "/" followed by the end date's digits.
        /// </summary>
        private const string DATE_RANGE_DATE_FORMATSTRING = @"yyyyMMdd";

        private static CompanyAttributeStore _Instance;
        public static CompanyAttributeStore Instance
        {
            get
            {
                // The instance is created on first access and reused after that; there is no
                // locking around creation.
                if (_Instance == null)
                {
                    _Instance = new CompanyAttributeStore();
                }
                return _Instance;
            }
        }
        #endregion

        /// <summary>
        /// Holds the rowversion bytes from the last initialize or update; UpdateAttributes sends
        /// them to the next update command.
        /// </summary>
        private byte[] _Timestamp;
        public byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        /// <summary>
        /// Stays null until initialization; InitializeAttributes and ForceInitializeAttributes
        /// replace the whole reference, while reads, merges and single-entry writes take
        /// _AttributesLock.
        /// </summary>
        protected Dictionary<string, string> _Attributes;
        private readonly object _AttributesLock = new object();

        protected CompanyAttributeStore()
        {
        }

        /// <summary>
        /// DataPortal.Execute returns the executed command, which may be a different instance from
        /// the one passed in, so the results are read from the returned object. The cache is
        /// replaced wholesale, and any exception propagates to the caller.
        /// </summary>
        public virtual void InitializeAttributes()
        {
            var cmd = new CmdCompanyAttributeInitialize();
            cmd = DataPortal.Execute(cmd);
            _Attributes = cmd.Attributes;
            _Timestamp = cmd.Timestamp;
        }

        /// <summary>
        /// Requires a prior initialization, because merging rows into a null dictionary throws. It
        /// returns true whenever the command returned any row, even if the values equal the cached
        /// ones.
        /// </summary>
        public virtual bool UpdateAttributes()
        {
            var cmd = new CmdCompanyAttributeUpdate(_Timestamp);
            cmd = DataPortal.Execute(cmd);
            bool changes;
            lock (_AttributesLock)
            {
                changes = MergeAttributes(_Attributes, cmd.Attributes);
            }
            // The timestamp advances only after a successful merge, so if the command throws, the
            // next update resends the old timestamp.
            _Timestamp = cmd.NewCacheTime;
            return changes;
        }

        /// <summary>
        /// Adds or overwrites entries and never removes keys. Example: cache {a:"1"} merged with
        /// {a:"1", b:"2"} becomes {a:"1", b:"2"} and returns true; an empty or null change set
        /// returns false.
        /// </summary>
        private static bool MergeAttributes(Dictionary<string, string> original, Dictionary<string, string> changed)
        {
            if (changed == null)
            {
                return false;
            }
            foreach (var tuple in changed)
            {
                original[tuple.Key] = tuple.Value;
            }
            return changed != null && changed.Count > 0;
        }

        /// <summary>
        /// Never lets a load error escape. On failure it logs the error and falls back to an empty
        /// cache and an eight-byte zero timestamp, so Get still works and UpdateAttributes has a
        /// timestamp to send.
        /// </summary>
        public void ForceInitializeAttributes()
        {
            try
            {
                InitializeAttributes();
            }
            catch (Exception e)
            {
                log.Error(e);
                _Attributes = new Dictionary<string, string>();
                _Timestamp = new byte[8];
            }
        }

        /// <summary>
        /// Returns null for an unknown attribute and the stored string otherwise, so an attribute
        /// saved as "" is told apart from a missing one.
        /// </summary>
        public virtual string Get(string attribute)
        {
            if (_Attributes == null)
            {
                // This is mostly in case an error occurs during initialization.
                // We would not want to do this when there was no error.
                ForceInitializeAttributes();
            }
            lock (_AttributesLock)
            {
                if (!_Attributes.ContainsKey(attribute))
                {
                    // No 'null's in the dictionary (only 'empty')
                    return null;
                }
                return _Attributes[attribute];
            }
        }

        /// <summary>
        /// Uses ordinal string comparison against the current value, so an unchanged value causes
        /// no database write. The cache is updated under the lock before persistence is queued, so
        /// readers see the new value at once. If the background write fails, the error is only
        /// logged and the cache keeps the new value.
        /// </summary>
        public virtual void Set(string attribute, string value)
        {
            if (Get(attribute) != value)
            {
                lock (_AttributesLock)
                {
                    _Attributes[attribute] = value;
                }
                ThreadPool.QueueUserWorkItem(PersistAttribute, new AttributeValue(attribute, value));
            }
        }
        /// <summary>
        /// Has the object-parameter signature that a thread-pool callback requires. It ignores
        /// anything that isn't an AttributeValue or has an empty name, and logs failures without
        /// retrying.
        /// </summary>
        protected virtual void PersistAttribute(object attributeValue)
        {
            var av = attributeValue as AttributeValue;
            if (av == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(av.Attribute))
            {
                return;
            }
            try
            {
                var cmd = new CmdCompanyAttributeSet(av);
                DataPortal.Execute(cmd);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        // NOTE: There are two layers in use here
        // layer 1: The string Get/Set
        // layer 2: Wrappers here to manage layer1
        public void SetInt(string attribute, int? value)
        {
            if (value == null)
            {
                // A null is stored as "", which GetInt reads back as null because "" does not
                // parse.
                Set(attribute, "");
            }
            else
            {
                // The invariant culture keeps the text free of culture-specific signs, so -5 is
                // stored as "-5" on any machine.
                Set(attribute, value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        /// <summary>
        /// Missing keys and unparsable text both give null. NumberStyles.Any also accepts group
        /// separators and parentheses, so "1,000" gives 1000 and "(5)" gives -5.
        /// </summary>
        public int? GetInt(string attribute)
        {
            var value = Get(attribute);
            int parsedValue;
            // NOTE: We might not actually want the whitespace flags
            if (!int.TryParse(
                value,
                System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture,
                out parsedValue))
            {
                return null;
            }
            return parsedValue;
        }
        public int GetIntWithDefault(string attribute, int defaultValue)
        {
            var value = GetInt(attribute);
            if (value == null)
            {
                return defaultValue;
            }
            // The null case is handled above, so this only unwraps the value.
            return value.GetValueOrDefault();
        }
        public void SetBool(string attribute, bool? value)
        {
            if (value == null)
            {
                Set(attribute, "");
            }
            else
            {
                // Booleans are stored as "True" or "False"; bool.TryParse reads these
                // case-insensitively, while text such as "1" or "yes" makes GetBool return null.
                Set(attribute, value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        public bool? GetBool(string attribute)
        {
            var value = Get(attribute);
            bool parsedValue;
            if (!bool.TryParse(
                value, out parsedValue))
            {
                return null;
            }
            return parsedValue;
        }
        public bool GetBoolWithDefault(string attribute, bool defaultValue)
        {
            var value = GetBool(attribute);
            if (value == null)
            {
                return defaultValue;
            }
            return value.GetValueOrDefault();
        }
        public void SetEnum<T>(string attribute, T value) where T : struct
        {
            // Unboxing to int works only for enums whose underlying type is int; any other T
            // throws InvalidCastException.
            var intValue = (int)(object)value;
            SetInt(attribute, intValue);
        }
        /// <summary>
        /// Returns null when the stored number is not a defined member of T. For example, a stored
        /// "7" for an enum with members 0 to 3 gives null instead of an undefined enum value.
        /// </summary>
        public T? GetEnum<T>(string attribute) where T : struct
        {
            var intValue = GetInt(attribute);
            if (intValue == null)
            {
                return null;
            }
            if (Enum.IsDefined(typeof(T), intValue.Value))
            {
                // The boxed int? carries a plain int here, and that int unboxes to the int-backed
                // enum T.
                return (T)(object)intValue;
            }
            return null;
        }
        public T GetEnumWithDefault<T>(string attribute, T defaultValue) where T : struct
        {
            var value = GetEnum<T>(attribute);
            if (value != null)
            {
                return (T)value;
            }
            return defaultValue;
        }
        /// <summary>
        /// Joins the values with commas without spaces: [3, -1, 10] becomes "3,-1,10", and an empty
        /// list becomes "". The counter i only marks the first item so that no leading comma is
        /// written.
        /// </summary>
        public void SetListInt(string attribute, List<int> value)
        {
            const string listseparator = ",";
            var sb = new System.Text.StringBuilder();
            int i = 0;
            foreach (var intvalue in value)
            {
                if (i == 0)
                {
                    i++;
                }
                else
                {
                    sb.Append(listseparator);
                }
                sb.Append(intvalue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            Set(attribute, sb.ToString());
        }
        /// <summary>
        /// Returns null only when the attribute is missing. A stored "" splits into one empty item
        /// that fails to parse, so it comes back as an empty list. Bad items are dropped silently,
        /// so "3,x,5" gives [3, 5], and surrounding spaces such as " 4" are allowed.
        /// </summary>
        public List<int> GetListInt(string attribute)
        {
            var value = Get(attribute);
            if (value == null)
            {
                return null;
            }
            var items = value.Split(',');
            var retValue = new List<int>();
            foreach (var item in items)
            {
                int parsedValue;
                // NOTE: We might not actually want the whitespace flags
                if (!int.TryParse(
                    item,
                    System.Globalization.NumberStyles.AllowLeadingWhite |
                        System.Globalization.NumberStyles.AllowTrailingWhite |
                        System.Globalization.NumberStyles.AllowLeadingSign,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out parsedValue))
                {
                    continue;
                }
                retValue.Add(parsedValue);
            }
            return retValue;
        }
        public List<int> GetListIntWithDefault(string attribute, List<int> defaultValue)
        {
            // The default applies only to a missing attribute; an attribute stored as "" yields an
            // empty list instead.
            return GetListInt(attribute) ?? defaultValue;
        }
        /// <summary>
        /// Uses three encodings: "" for null, "from/to" for Custom ranges, and the enum's integer
        /// for preset ranges. A Custom range with neither date set is stored as "/".
        /// </summary>
        public void SetDateRange(string attribute, DateRange value)
        {
            if (value == null)
            {
                Set(attribute, "");
            }
            else if (value.DateRangeType == EnumDateRanges.Enums.Custom)
            {
                var sb = new System.Text.StringBuilder();
                if (value.FromDate != null)
                {
                    sb.Append(value.FromDate.Value.ToString(DATE_RANGE_DATE_FORMATSTRING, System.Globalization.CultureInfo.InvariantCulture));
                }
                sb.Append(@"/");
                if (value.ToDate != null)
                {
                    sb.Append(value.ToDate.Value.ToString(DATE_RANGE_DATE_FORMATSTRING, System.Globalization.CultureInfo.InvariantCulture));
                }
                Set(attribute, sb.ToString());
            }
            else
            {
                Set(attribute,
                    ((int)value.DateRangeType).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        public DateRange GetDateRange(string attribute)
        {
            var value = Get(attribute);
            if (value == null)
            {
                return null;
            }
            // Only Custom ranges contain a slash, so the slash decides which encoding to decode. A
            // lone "/" becomes a Custom range with both dates null.
            if (value.Contains(@"/"))
            {
                var parts = value.Split('/');
                // For example, "a/b/c" splits into three parts and gives null.
                if (parts.Length != 2)// Ignore strange strings
                {
                    return null;
                }
                return new DateRange(EnumDateRanges.Enums.Custom, MyParseDateTime(parts[0]), MyParseDateTime(parts[1]));
            }
            int parsedValue;
            if (!int.TryParse(
                value,
                System.Globalization.NumberStyles.AllowLeadingWhite |
                    System.Globalization.NumberStyles.AllowTrailingWhite |
                    System.Globalization.NumberStyles.AllowLeadingSign,
                System.Globalization.CultureInfo.InvariantCulture,
                out parsedValue))
            {
                // A "" written for a null range ends up here, because it has no slash and does not
                // parse, so null round-trips as null.
                return null;
            }
            if (Enum.IsDefined(typeof(EnumDateRanges.Enums), parsedValue))
            {
                return new DateRange((EnumDateRanges.Enums)parsedValue);
            }
            return null;
        }
        /// <summary>
        /// Accepts exactly the eight-digit format. Empty or malformed text gives null instead of an
        /// exception, so a bad side of a Custom range becomes open-ended while the other side is
        /// kept.
        /// </summary>
        private DateTime? MyParseDateTime(string d)
        {
            if (string.IsNullOrEmpty(d))
            {
                return null;
            }
            DateTime ret;
            if (!DateTime.TryParseExact(d,
                DATE_RANGE_DATE_FORMATSTRING,
                System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out ret))
            {
                return null;
            }
            return ret;
        }
        public DateRange GetDateRangeWithDefault(string attribute, DateRange defaultValue)
        {
            return GetDateRange(attribute) ?? defaultValue;
        }

        #region ICacheUpdater implementation

        /// <summary>
        /// Separate from _AttributesLock so that only UpdateCache runs are serialized, and readers
        /// are not blocked while the database command runs.
        /// </summary>
        private object updateLock = new object();
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        /// <summary>
        /// The first caller runs the update and releases the lock in finally, so an exception from
        /// UpdateAttributes propagates without leaving the lock held. A caller that arrives while
        /// an update is running does no update of its own and only waits for the running one. The
        /// method returns false on every path.
        /// </summary>
        public bool UpdateCache()
        {
            bool incomplete = false;
            if (System.Threading.Monitor.TryEnter(updateLock))
            {
                bool cacheUpdated = false;
                try
                {
                    cacheUpdated = UpdateAttributes();
                }
                finally
                {
                    System.Threading.Monitor.Exit(updateLock);
                }
                if (cacheUpdated)
                {
                    // Raised after the lock is released, so event handlers cannot hold up the next
                    // update.
                    this.RaiseUpdateEvent();
                }
            }
            else
            {
                // Wait for the other thread to complete its work
                using (TimedLock.Lock(updateLock)) { }
            }
            return incomplete;
        }

        public bool TryInitializeCache()
        {
            try
            {
                // ForceInitializeAttributes already catches load failures, so this returns true
                // even after it has fallen back to an empty cache.
                ForceInitializeAttributes();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
            return true;
        }

        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }

        private void RaiseUpdateEvent()
        {
            // Queued to the thread pool so that UpdateCache returns without waiting for
            // subscribers.
            ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
        }
        private void AsyncRaiseUpdateEvent(object o)
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Command objects
        internal class CmdCompanyAttributeUpdate : RenrenexCommandBase
        {
            private byte[] _OriginalCacheTime;
            public byte[] OriginalCacheTime
            {
                get
                {
                    return _OriginalCacheTime;
                }
                set
                {
                    _OriginalCacheTime = value;
                }
            }
            private byte[] _NewCacheTime;
            public byte[] NewCacheTime
            {
                get
                {
                    return _NewCacheTime;
                }
                set
                {
                    _NewCacheTime = value;
                }
            }
            private Dictionary<string, string> _Attributes;
            public Dictionary<string, string> Attributes
            {
                get
                {
                    return _Attributes;
                }
            }

            public CmdCompanyAttributeUpdate(byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }

            protected override void DataPortal_ExecuteBody()
            {
                // A new dictionary is built on each run; Add throws if the result set repeats an
                // attribute name.
                _Attributes = new Dictionary<string, string>();

                using (var manager = ConnectionManager.GetManager())
                {
                    var conn = manager.Connection;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = @"_BASE_CompanyAttributeUpdate";
                        cmd.Parameters.AddWithValue(@"@CacheTime", _OriginalCacheTime);
                        var newCacheTimeParam = new SqlParameter(@"@NewCacheTime", SqlDbType.Timestamp)
                        {
                            Direction = ParameterDirection.Output
                        };
                        cmd.Parameters.Add(newCacheTimeParam);
                        using (var dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
                                _Attributes.Add(
                                    dr.GetString("Attribute"),
                                    dr.GetString("Value"));
                            }
                        }
                        // The output parameter is read after the reader has been disposed, because
                        // ADO.NET fills output parameters only once the reader is closed.
                        _NewCacheTime = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Like the update command, but it sends no timestamp and its rows replace the cache
        /// instead of being merged into it.
        /// </summary>
        internal class CmdCompanyAttributeInitialize : RenrenexCommandBase
        {
            private Dictionary<string, string> _Attributes;
            public Dictionary<string, string> Attributes
            {
                get
                {
                    return _Attributes;
                }
            }
            private byte[] _Timestamp;
            public byte[] Timestamp
            {
                get { return _Timestamp; }
                set { _Timestamp = value; }
            }

            public CmdCompanyAttributeInitialize()
            {
            }

            protected override void DataPortal_ExecuteBody()
            {
                _Attributes = new Dictionary<string, string>();

                using (var manager = ConnectionManager.GetManager())
                {
                    var conn = manager.Connection;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = @"_BASE_CompanyAttributeInitialize";
                        var newCacheTimeParam = new SqlParameter(@"@NewCacheTime", SqlDbType.Timestamp)
                        {
                            Direction = ParameterDirection.Output
                        };
                        cmd.Parameters.Add(newCacheTimeParam);
                        using (var dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
                                _Attributes.Add(
                                    dr.GetString("Attribute"),
                                    dr.GetString("Value"));
                            }
                        }
                        // Read only after the reader is disposed, for the same reason as in the
                        // update command.
                        Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one attribute and its value; PersistAttribute runs it on a thread-pool thread.
        /// </summary>
        internal class CmdCompanyAttributeSet : RenrenexCommandBase
        {
            private CompanyAttributeStore.AttributeValue _ToSave;
            public CompanyAttributeStore.AttributeValue ToSave
            {
                get { return _ToSave; }
                set { _ToSave = value; }
            }

            public CmdCompanyAttributeSet(CompanyAttributeStore.AttributeValue toSave)
            {
                _ToSave = toSave;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (var manager = ConnectionManager.GetManager())
                {
                    var conn = manager.Connection;
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = @"_BASE_CompanyAttributeSet";
                        cmd.Parameters.AddWithValue("Attribute", _ToSave.Attribute);
                        cmd.Parameters.AddWithValue("Value", _ToSave.Value);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion
    }
}
