/*
 * Keeps in-memory, sorted lists of values for named reference tables, each backed by its own
 * stored procedures, so a value can be checked and stored when it is new. ReferenceTableManager
 * hands out one ReferenceTable per name. Each table loads its list on first use through a Csla
 * data-portal command. After every insert, it replaces that list with the one the insert command
 * reloads. Procedure names are built from the table name as UI_{name}_LoadRefEntries and
 * UI_{name}_AddRefEntry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Data.SqlClient;
using Csla;

namespace Renrenex.Rapid.Base
{
    public class ReferenceTableManager
    {
        private static Dictionary<String, ReferenceTable> tables = new Dictionary<string, ReferenceTable>();

        /// <summary>
        /// Creates the table object on first request without loading it; entries load only when
        /// first needed.
        /// </summary>
        public static ReferenceTable Get(String name)
        {
            if (!tables.ContainsKey(name))
                tables[name] = new ReferenceTable(name);
            return tables[name];
        }
    }

    public class ReferenceTable
    {
        private String tableName;
        private List<String> entries;
        /// <summary>
        /// The first read triggers Load, which falls back to an empty list on failure, so this
        /// never returns null.
        /// </summary>
        public List<String> Entries { get { if (entries == null) Load(); return entries; } }

        private object refLock = new object();


        internal ReferenceTable(String tableName) { this.tableName = tableName; }

        /// <summary>
        /// Returns true only when the entry was already present. Otherwise it tries to insert the
        /// entry and reload the list, and still returns false. An insert failure is ignored and
        /// leaves the list unchanged. BinarySearch relies on the list being sorted, which Load and
        /// AddEntry both do with the default string comparer.
        /// </summary>
        public bool CheckEntry(String entry)
        {
            using(TimedLock.Lock(refLock))
            {
                if (entries == null)
                    Load();
                if (entries.BinarySearch(entry) < 0)
                {
                    try
                    {
                        AddEntry(entry);
                    }
                    catch (Exception)
                    {
                        // Silently swallow error.
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Any load error, including a missing procedure, leaves an empty list. Later CheckEntry
        /// calls then treat every value as new and try to insert it.
        /// </summary>
        public void Load()
        {
            using (TimedLock.Lock(refLock))
            {
                try
                {
                    LoadReferenceTableCommand com = new LoadReferenceTableCommand(tableName);
                    DataPortal.Execute(com);
                    this.entries = com.entries;
                    this.entries.Sort();
                }
                catch (Exception)
                {
                    this.entries = new List<string>();
                }
            }
        }

        /// <summary>
        /// Exceptions from the command propagate to the caller. On success the whole list is
        /// replaced by the reloaded one and sorted again.
        /// </summary>
        internal void AddEntry(String entry)
        {
            using (TimedLock.Lock(refLock))
            {
                AddReferenceTableEntry com = new AddReferenceTableEntry(entry, tableName);
                DataPortal.Execute(com);
                this.entries = com.entries;
                this.entries.Sort();
            }
        }
    }

    [Serializable()]
    class LoadReferenceTableCommand : RenrenexCommandBase
    {

        internal List<String> entries;
        String referenceName;

        public LoadReferenceTableCommand(String referenceName) { this.referenceName = referenceName; }

        /// <summary>
        /// Starts from a fresh list on each run, filled from the Value column in the order the
        /// procedure returns; ReferenceTable sorts it afterwards.
        /// </summary>
        protected override void DataPortal_ExecuteBody()
        {
            this.entries = new List<String>();
            using (ConnectionManager cnnMgr = ConnectionManager.GetManager())
            {
                SqlConnection cnn = cnnMgr.Connection;
                using (SqlCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;   
                    cmd.CommandText = String.Format("UI_{0}_LoadRefEntries", referenceName);
                    using (NullableDataReader r = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        while (r.Read())
                        {
                            entries.Add(r.GetString("Value"));
                        }
                    }
                }
            }
        }
    }

    [Serializable()]
    class AddReferenceTableEntry : RenrenexCommandBase
    {

        internal String entry;
        String referenceName;
        internal List<String> entries;

        public AddReferenceTableEntry(String entry, String referenceName) { this.entries = new List<String>(); this.entry = entry; this.referenceName = referenceName; }

        /// <summary>
        /// Inserts the value, then reloads every entry over the same connection, so the returned
        /// list includes the new value along with all existing ones.
        /// </summary>
        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cnnMgr = ConnectionManager.GetManager())
            {
                SqlConnection cnn = cnnMgr.Connection;
                using (SqlCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = String.Format("UI_{0}_AddRefEntry", referenceName);
                    cmd.Parameters.AddWithValue("Value", entry);
                    cmd.ExecuteNonQuery();
                }
                using (SqlCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = String.Format("UI_{0}_LoadRefEntries", referenceName);
                    using (NullableDataReader r = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        while (r.Read())
                        {
                            entries.Add(r.GetString("Value"));
                        }
                    }
                }
            }
        }
    }
}
