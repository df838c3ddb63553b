/*
 * Keeps a single in-memory cache of sales rep values read from the database, lets callers add new
 * values and list the distinct ones. The Instance property creates the object on first use and
 * calls Load, which runs LoadReferenceTableCommand through the data portal and replaces Entries
 * with its rows. CheckEntry searches the cache and passes an unseen value to AddEntry, which
 * stores it through AddReferenceTableEntry and then appends it. Load and AddEntry hold refLock
 * while they work, swallow failures and raise ReferenceTableUpdatedEvent whether or not they
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Implements the singleton pattern to create
    /// a reference table that can be used to query
    /// for unique combinations of fields.
    /// There's no need to Fetch/Update/Save anything.
    /// Its clients can use CheckEntry() to add
    /// a unique combination. Use GetFilter() to retrieve
    /// all unique values for a column given the existing entries.
    /// </summary>
    public class SalesRepReferenceTable : IReferenceTable
    {
        /// <summary>
        /// Each entry is a one-slot string array holding the sales rep value.
        /// </summary>
        public const int referenceTableSize = 1;

        #region IReferenceTable Members

        public event EventHandler ReferenceTableUpdatedEvent;
        private void RaiseUpdateEvent()
        {
            // The delegate is copied first, so an unsubscribe between the null check and the call
            // cannot cause a null reference.
            EventHandler handler = ReferenceTableUpdatedEvent;
            if (handler != null)
                handler(this, new EventArgs());
        }

        #endregion

        #region Singleton stuff

        private static SalesRepReferenceTable instance;
        private SalesRepReferenceTable()
        {
            Entries = new List<string[]>();
            RaiseUpdateEvent();
        }

        public static SalesRepReferenceTable Instance
        {
            get
            {
                // The object is built and loaded only on the first read. Later reads reuse it
                // without loading again.
                if (instance == null)
                {
                    instance = new SalesRepReferenceTable();
                    instance.Load();
                }
                return instance;
            }
        }

        #endregion

        #region Thread-safety & other stuff

        private object refLock = new object();
        private List<string[]> Entries;

        #endregion

        #region Reference Table implementation

        public int ReferenceTableSize
        {
            get 
            {
                return referenceTableSize;
            }
        }

        /// <summary>
        /// Returns true only when an equal entry is already cached. It returns false both for an
        /// entry with a null or empty slot, which is dropped, and for a new entry, which goes to
        /// AddEntry. The string comparison is ordinal and case-sensitive. Example: with ["R1"]
        /// cached, ["R1"] gives true, ["r1"] is stored and gives false, and [""] gives false with
        /// nothing stored.
        /// </summary>
        public bool CheckEntry(string[] entry)
        {
            CheckEntrySize(entry);
            for (int i = 0; i < referenceTableSize; i++)
            {
                if (entry[i] == null || entry[i] == "")
                    return false;
            }
            foreach (string[] existingEntry in Entries)
            {
                bool found = true;
                for (int i = 0; i < referenceTableSize; i++)
                {
                    if (existingEntry[i] != entry[i])
                    {
                        found = false;
                        break;
                    }
                }
                if (found)
                {
                    // Entry already exists
                    return true;
                }
            }
            // We have a new Entry
            AddEntry(entry);
            return false;
        }

        private void CheckEntrySize(string[] entry)
        {                        
        }

        /// <summary>
        /// Collects the distinct values at slot position. An entry is kept only when each of its
        /// other slots matches existingEntries, or existingEntries has null or empty there. With
        /// one slot, position must be 0 and the other-slot test never applies, so all distinct
        /// values come back. For example, ["R2"], ["R1"], ["R2"] gives ["R1", "R2"].
        /// </summary>
        public List<string> GetFilter(int position, string[] existingEntries)
        {
            CheckEntrySize(existingEntries);

            List<string> filter = new List<string>();
            // We use a Dictionary to keep track of 
            // which entries we have already added.
            Dictionary<string, bool> filterDictionary = new Dictionary<string,bool>();
            foreach (string[] existingEntry in Entries)
            {
                if (!filterDictionary.ContainsKey(existingEntry[position]))
                {
                    bool match = true;
                    for (int i = 0; i < referenceTableSize; i++ )
                    {
                        string x = existingEntries[i];
                        if (i != position && x != null && x != "" && x != existingEntry[i])
                        {
                            // It's not a match - we shouldn't add it to the filter
                            match = false;
                            break;
                        }
                    }
                    if (match)
                    {
                        filterDictionary.Add(existingEntry[position], true);
                        filter.Add(existingEntry[position]);
                    }
                }
            }
            // The default string comparer is used, so the order follows the current culture.
            filter.Sort();
            return filter;
        }

        #endregion

        #region Data handling

        /// <summary>
        /// On any exception Entries becomes empty, so lookups keep working but find nothing until a
        /// later Load succeeds.
        /// </summary>
        public void Load()
        {
            try
            {
                lock (refLock)
                {
                    LoadReferenceTableCommand cmd;
                    cmd = new LoadReferenceTableCommand();
                    // The results come from the command that Execute returns, because that is the
                    // object that ran DataPortal_ExecuteBody.
                    cmd = DataPortal.Execute(cmd);
                    Entries = cmd.Entries;
                }
            }
            catch (Exception)
            {
                // We don't want to bail out
                // The caller can still use other functionality
                Entries = new List<string[]>();
            }
            RaiseUpdateEvent();
        }
                
        #endregion

        #region Commands

        [Serializable]
        private class LoadReferenceTableCommand : RenrenexCommandBase
        {
            internal List<string[]> Entries;

            public LoadReferenceTableCommand()
            {
            }

            /// <summary>
            /// Uses the same stored procedure as SalesRepItemList's fetch and puts each row's
            /// SalesRep column into a one-slot array.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                Entries = new List<string[]>();
                using (var cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "UI_SalesRep_LoadRefEntries";                        
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
														string[] entry = new string[referenceTableSize];
														entry[0] = dr.GetString("SalesRep");
                                Entries.Add(entry);
                            }
                        }
                    }
                }
            }
        }

        [Serializable]
        private class AddReferenceTableEntry : RenrenexCommandBase
        {
            internal string[] entry;

            public AddReferenceTableEntry(string[] entry)
            {
                this.entry = entry;
            }

            /// <summary>
            /// Calls the stored procedure that SalesRepItem.Insert also uses, with the entry's
            /// first slot.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (var cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "UI_SalesRep_AddRefEntry";                        
                        cmd.Parameters.AddWithValue("SalesRep", entry[0]);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The entry is cached only after the database call returns. A failure leaves Entries
        /// unchanged and its exception is swallowed, and the event is raised either way. Duplicates
        /// are not checked here; CheckEntry does that.
        /// </summary>
        internal void AddEntry(string[] entry)
        {
            try
            {
                lock (refLock)
                {
                    AddReferenceTableEntry cmd;
                    cmd = new AddReferenceTableEntry(entry);
                    cmd = DataPortal.Execute(cmd);
                    Entries.Add(entry);
                }
            }
            catch
            {
                // We don't want to bail out
                // The caller can still use other functionality
            }
            RaiseUpdateEvent();
        }
    }
}
