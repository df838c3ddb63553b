/*
 * Keeps per-user string settings in a process-wide cache that is loaded from the database as a
 * whole and written back one attribute at a time. Reads go only to the cache. Writes update the
 * cache at once and queue a background save through the data portal, and a failed save is only
 * logged. Typed getters and setters convert ints, bools, enums, int lists and date ranges to and
 * from invariant-culture strings. A stored empty string reads back as no value in the int, bool,
 * enum and date range getters, while the list getter turns it into an empty list. InitAfterLogin
 * reloads the cache for the logged-in user, replacing anything that was read earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Csla;

using log4net;
using System.Reflection;
using System.Globalization;

namespace Renrenex.Rapid.Base
{
    public class UserAttributeStore : IInitializeClass
    {

        /// <summary>
        /// Keys ending in this suffix are the ones ResetAlwaysDoThis sets to "False" in the cache
        /// after the database reset.
        /// </summary>
        public const string USER_ATTRIBUTE_ALWAYS_DO_THIS_SUFFIX = ".alwaysdothis";

        /// <summary>
        /// Used both to write and to parse custom range ends, so changing it makes stored ranges
        /// unreadable: the parse is exact, and an end that does not match becomes an open end.
        /// </summary>
        private const string DATE_RANGE_DATE_FORMATSTRING = "yyyyMMdd";
        
        /// <summary>
        /// Private, so the single shared object comes only from Instance.
        /// </summary>
        private UserAttributeStore()
        {
        }

        private static UserAttributeStore _Instance;
        /// <summary>
        /// Created on first access, and every caller shares one cache for the process.
        /// </summary>
        public static UserAttributeStore Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new UserAttributeStore();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Read on each use, so commands built later pick up whichever user is logged in at that
        /// moment.
        /// </summary>
        public int UserId
        {
            get
            {
                return CurrentSession.LoggedInUserId;
            }
        }

        /// <summary>
        /// Maps attribute names to raw stored strings. It starts empty, so Get before any
        /// initialization finds nothing rather than triggering a load.
        /// </summary>
        private Dictionary<string, string> _CachedAttributes = new Dictionary<string, string>();

        /// <summary>
        /// Runs the load command synchronously and replaces the whole cache with its result. Any
        /// failure from the data portal propagates to the caller.
        /// </summary>
        public void InitializeAttributes()
        {
            CmdUserAttributeInitialize cmd = new CmdUserAttributeInitialize(UserId);
            cmd = DataPortal.Execute<CmdUserAttributeInitialize>(cmd);
            this._CachedAttributes = cmd.Attributes;
        }

        /// <summary>
        /// Does the same load but does not throw: on failure the error is logged and the cache
        /// becomes empty, so later reads return null and the typed getters fall back to their
        /// defaults.
        /// </summary>
        public void ForceInitializeAttributes()
        {
            try
            {
                InitializeAttributes();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // fallback: just set empty hashtable of we couldn't initialize
                this._CachedAttributes = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Lookups use the dictionary's default case-sensitive comparison, so a name must match the
        /// stored spelling exactly. A missing name gives null, which the typed getters treat as no
        /// value.
        /// </summary>
        public string Get(string attribute)
        {
            if (this._CachedAttributes == null)
            {
                ForceInitializeAttributes();
            }
            // not set, return null
            if (!this._CachedAttributes.ContainsKey(attribute))
            {
                return null;
            }
            return this._CachedAttributes[attribute];
        }

        /// <summary>
        /// The comparison is made against the cached value, so writing the value already cached
        /// queues nothing; this includes writing null for a missing name. The cache changes on the
        /// calling thread before the save is queued, so Get sees the new value while the database
        /// write is still pending.
        /// </summary>
        public void Set(string attribute, string value)
        {
            // only save if value has changed
            if (Get(attribute) != value)
            {
                this._CachedAttributes[attribute] = value;
                // save asynchronous, we don't want to hold up the UI waiting for the save to finish
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(
                    this.PersistAttribute),
                    new AttributeValue(attribute, value));
            }
        }

        /// <summary>
        /// Carries one name/value pair to the worker thread and inside CmdUserAttributeSet. It is
        /// marked serializable so it can travel with that command.
        /// </summary>
        [Serializable]
        internal class AttributeValue
        {
            private string _Attribute;
            private string _Value;

            public AttributeValue(string attribute, string value)
            {
                this._Attribute = attribute;
                this._Value = value;
            }

            public string Attribute
            {
                get
                {
                    return this._Attribute;
                }
                set
                {
                    this._Attribute = value;
                }
            }
            public string Value
            {
                get
                {
                    return this._Value;
                }
                set
                {
                    this._Value = value;
                }
            }
            
        }

        /// <summary>
        /// Thread pool callback for Set. It returns quietly for a missing pair or an empty name.
        /// Every exception is caught and logged, because an unhandled exception on a thread pool
        /// thread ends the process. UserId is read when the work item runs, not when Set queued it.
        /// </summary>
        private void PersistAttribute(object attributeValue)
        {
            AttributeValue atval = attributeValue as AttributeValue;
            if (atval == null)
            {
                return; // quit
            }
            if (string.IsNullOrEmpty(atval.Attribute))
            {
                return; // quit
            }
            try
            {
                CmdUserAttributeSet cmd = new CmdUserAttributeSet(UserId, atval);
                DataPortal.Execute<CmdUserAttributeSet>(cmd);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Null is stored as an empty string, which GetInt cannot parse and so reads back as null.
        /// For example, SetInt with 42 stores "42".
        /// </summary>
        public void SetInt(string attribute, int? value)
        {
            if (!value.HasValue)
            {
                Set(attribute, "");
                return;
            }
            Set(attribute, value.Value.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// NumberStyles.Any also accepts forms that SetInt never writes, such as surrounding
        /// whitespace, a sign or group separators. Text that is missing, unparseable or outside the
        /// Int32 range gives null.
        /// </summary>
        public int? GetInt(string attribute)
        {
            string v = Get(attribute);
            int i;
            if (!Int32.TryParse(v, NumberStyles.Any, CultureInfo.InvariantCulture, out i))
            {
                return null;
            }
            return i;
        }
        public int GetIntWithDefault(string attribute, int defaultValue)
        {
            int? i = GetInt(attribute);
            if (!i.HasValue)
            {
                return defaultValue;
            }
            return (int)i;
        }

        /// <summary>
        /// Writes "True" or "False". Null writes an empty string, which GetBool reads back as null.
        /// </summary>
        public void SetBool(string attribute, bool? value)
        {
            if (!value.HasValue)
            {
                Set(attribute, "");
                return;
            }
            Set(attribute, value.Value.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Boolean.TryParse accepts "True" and "False" in any letter case. Any other text,
        /// including "1" or "", gives null.
        /// </summary>
        public bool? GetBool(string attribute)
        {
            string v = Get(attribute);
            bool b;
            if (!Boolean.TryParse(v, out b))
            {
                return null;
            }
            return b;
        }
        public bool GetBoolWithDefault(string attribute, bool defaultValue)
        {
            bool? i = GetBool(attribute);
            if (!i.HasValue)
            {
                return defaultValue;
            }
            return (bool)i;
        }

        /// <summary>
        /// Stores the enum as its integer value. The unboxing cast needs an enum whose underlying
        /// type is int; for any other T it throws InvalidCastException.
        /// </summary>
        public void SetEnum<T>(string attribute, T value) where T : struct
        {
            int? intvalue = (int)(object)value;
            SetInt(attribute, intvalue);
        }

        /// <summary>
        /// A number that is not a declared member of T, such as a combination of flags, reads back
        /// as null instead of an undeclared enum value.
        /// </summary>
        public T? GetEnum<T>(string attribute) where T : struct
        {
            int? i = GetInt(attribute);
            if (!i.HasValue)
            {
                return null;
            }
            if (Enum.IsDefined(typeof(T), i.Value))
            {
                T r = (T)(object)i.Value;
                return r;
            }
            return null;
        }

        public T GetEnumWithDefault<T>(string attribute, T defaultValue) where T : struct
        {
            T? value = this.GetEnum<T>(attribute);
            if (value != null)
            {
                return value.Value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Joins the numbers with commas, so [3, 7, 12] becomes "3,7,12". An empty list becomes "",
        /// which GetListInt reads back as an empty list, not null.
        /// </summary>
        public void SetListInt(string attribute, List<int> value)
        {
            string delim = ",";
            StringBuilder sb = new StringBuilder();
            
            bool first = true;
            foreach (int i in value)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(delim);
                }
                sb.Append(i.ToString(CultureInfo.InvariantCulture));
            }
            Set(attribute, sb.ToString());
        }
        /// <summary>
        /// Returns null only when the attribute is absent. Parts that fail to parse are dropped, so
        /// "3,,x,12" yields [3, 12] and "" yields an empty list.
        /// </summary>
        public List<int> GetListInt(string attribute)
        {
            string value = Get(attribute);
            if (value == null)
            {
                return null;
            }
            string[] values = value.Split(',');
            List<int> result = new List<int>();
            int i;
            foreach (string s in values)
            {
                if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                {
                    result.Add(i);
                }
            }
            return result;
        }
        /// <summary>
        /// Falls back only when the attribute is absent. A stored empty string returns an empty
        /// list, not the default.
        /// </summary>
        public List<int> GetListIntWithDefault(string attribute, List<int> defaultValue)
        {
            List<int> result = GetListInt(attribute);
            if (result == null)
            {
                return defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Uses three encodings. Null becomes "". Custom dates become "from/to" in the yyyyMMdd
        /// format, with a missing end left empty, so an open start looks like "/yyyyMMdd". Every
        /// other range type becomes its enum number. GetDateRange relies on the slash to tell the
        /// custom form apart.
        /// </summary>
        public void SetDateRange(string attribute, DateRange value)
        {
            if (value == null)
            {
                Set(attribute, "");
            }
            else if (value.DateRangeType == EnumDateRanges.Enums.CustomDates)
            {
                StringBuilder sb = new StringBuilder();
                if (value.FromDate != null)
                {
                    sb.Append(value.FromDate.Value.ToString(DATE_RANGE_DATE_FORMATSTRING, CultureInfo.InvariantCulture));
                }
                sb.Append("/");
                if (value.ToDate != null)
                {
                    sb.Append(value.ToDate.Value.ToString(DATE_RANGE_DATE_FORMATSTRING, CultureInfo.InvariantCulture));
                }
                Set(attribute, sb.ToString());
            }
            else
            {
                Set(attribute, ((int)value.DateRangeType).ToString(CultureInfo.InvariantCulture));
            }
        }
        /// <summary>
        /// Reverses SetDateRange. A value with exactly one slash gives a custom range, and an empty
        /// or unparseable end becomes null. More than one slash gives null. Without a slash, the
        /// text must be an integer naming a defined range type; "" and any other text give null.
        /// </summary>
        public DateRange GetDateRange(string attribute)
        {
            string value = Get(attribute);
            if (value == null)
            {
                return null;
            }
            if (value.Contains("/"))
            {
                string[] values = value.Split('/');
                if (values.Length != 2)
                {
                    return null;
                }
                return new DateRange(EnumDateRanges.Enums.CustomDates, MyParseDateTime(values[0]), MyParseDateTime(values[1]));
            }
            else
            {
                int i;
                if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                {
                    return null;
                }
                if (Enum.IsDefined(typeof(EnumDateRanges.Enums), i))
                {
                    return new DateRange((EnumDateRanges.Enums)i);
                }
                return null;
            }
        }

        /// <summary>
        /// Matches the format exactly. An empty string, or any other shape such as a date with
        /// dashes, returns null rather than throwing.
        /// </summary>
        private DateTime? MyParseDateTime(string d)
        {
            if (string.IsNullOrEmpty(d))
            {
                return null;
            }
            DateTime date;
            if (!DateTime.TryParseExact(d, DATE_RANGE_DATE_FORMATSTRING, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return null;
            }
            return date;
        }

        /// <summary>
        /// Falls back alike for a missing, empty or malformed value.
        /// </summary>
        public DateRange GetDateRangeWithDefault(string attribute, DateRange defaultValue)
        {
            DateRange result = GetDateRange(attribute);
            if (result == null)
            {
                return defaultValue;
            }
            return result;
        }

        /// <summary>
        /// The database reset runs synchronously, and if it fails the exception propagates before
        /// the cache is touched. Afterwards only cached keys carrying the suffix are set to
        /// "False", matching what SetBool writes. ToArray copies the matching keys first, so the
        /// loop never enumerates the dictionary it writes to.
        /// </summary>
        public void ResetAlwaysDoThis()
        {
            CmdUserAttributeResetAlwaysDoThis cmd = new CmdUserAttributeResetAlwaysDoThis(CurrentSession.LoggedInUserId);
            cmd = DataPortal.Execute<CmdUserAttributeResetAlwaysDoThis>(cmd);
            // apply locally in the cached attributes
            foreach (string key in this._CachedAttributes.Keys.Where(x => x.EndsWith(USER_ATTRIBUTE_ALWAYS_DO_THIS_SUFFIX)).ToArray())
            {
                this._CachedAttributes[key] = false.ToString();
            }
        }
        /// <summary>
        /// Logger named after this class and used by the error paths in ForceInitializeAttributes
        /// and PersistAttribute.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal class CmdUserAttributeInitialize : RenrenexCommandBase
        {

            private Dictionary<string, string> _Attributes;
            public Dictionary<string, string> Attributes
            {
                get { return this._Attributes; }
            }

            private int _UserId;
            public int UserId
            {
                get { return this._UserId; }
                set { this._UserId = value; }
            }

            public CmdUserAttributeInitialize(int userId)
            {
                this._UserId = userId;
            }

            /// <summary>
            /// Dictionary.Add throws on a repeated attribute name in the result, which aborts the
            /// whole load. When the load is reached through ForceInitializeAttributes, that ends in
            /// an empty cache.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                this._Attributes = new Dictionary<string, string>();

                using (ConnectionManager conman = ConnectionManager.GetManager())
                {
                    SqlConnection conn = conman.Connection;
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_BASE_UserAttributeInitialize";
                        cmd.Parameters.AddWithValue("UserId", _UserId);

                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
                                this._Attributes.Add(dr.GetString("Attribute"), dr.GetString("Value"));
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Saves one attribute for one user through a stored procedure. It is built only by
        /// PersistAttribute.
        /// </summary>
        internal class CmdUserAttributeSet : RenrenexCommandBase
        {

            private int _UserId;
            public int UserId
            {
                get { return this._UserId; }
                set { this._UserId = value; }
            }
            private AttributeValue _ToSave;
            public AttributeValue ToSave
            {
                get { return this._ToSave; }
                set { this._ToSave = value; }
            }

            public CmdUserAttributeSet(int userId, AttributeValue toSave)
            {
                this._UserId = userId;
                this._ToSave = toSave;
            }

            /// <summary>
            /// The override only calls the base. It exists to carry the attribute, whose Manual
            /// setting leaves the call without a transaction opened automatically by CSLA.
            /// </summary>
            [Transactional(TransactionalTypes.Manual)]
            protected override void DataPortal_Execute()
            {
                base.DataPortal_Execute();
            }

            /// <summary>
            /// When reached from Set, the checks in PersistAttribute ensure that _ToSave and its
            /// name are set by this point.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                    using (ConnectionManager conman = ConnectionManager.GetManager())
                    {
                        SqlConnection conn = conman.Connection;
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "_BASE_UserAttributeSet";
                            cmd.Parameters.AddWithValue("UserId", _UserId);
                            cmd.Parameters.AddWithValue("Attribute", _ToSave.Attribute);
                            cmd.Parameters.AddWithValue("Value", _ToSave.Value);
                            cmd.ExecuteNonQuery();
                        }
                    }
            }
        }


        /// <summary>
        /// Clears the "always do this" choices of one user in the database; ResetAlwaysDoThis
        /// mirrors the change in the cache.
        /// </summary>
        internal class CmdUserAttributeResetAlwaysDoThis : RenrenexCommandBase
        {

            private int _UserId;
            public int UserId
            {
                get { return this._UserId; }
                set { this._UserId = value; }
            }

            public CmdUserAttributeResetAlwaysDoThis(int userId)
            {
                this._UserId = userId;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager conman = ConnectionManager.GetManager())
                {
                    SqlConnection conn = conman.Connection;
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_BASE_UserAttributeResetAlwaysDoThis";
                        cmd.Parameters.AddWithValue("UserId", _UserId);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }


        /// <summary>
        /// Nothing is loaded here. The cache is first filled by InitAfterLogin or by an explicit
        /// InitializeAttributes call.
        /// </summary>
        public void InitAtStartupBeforeLogin()
        {
            // nothing
        }

        /// <summary>
        /// Uses the load that does not throw, so a database problem here leaves an empty cache
        /// instead of raising an error to the caller.
        /// </summary>
        public void InitAfterLogin()
        {
            // if some objects got they settings from this class before this time, fetch them once again
            ForceInitializeAttributes();
        }
    }
}
