using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Csla;
using Renrenex.Rapid.Base;
using System.Threading;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Process-wide cache of sales rep names that grows as users enter new values. Each entry is a
    /// one-element array, so position 0 is the only valid field index.
    /// </summary>
    public class SalesRepReferenceTable : IReferenceTable
    {
        public event EventHandler ReferenceTableUpdatedEvent;

        public const int referenceTableSize = 1;

        #region Factory methods

        private static SalesRepReferenceTable instance;

        /// <summary>
        /// The first access builds the table and loads it from the database. The null check is not
        /// locked, so two threads arriving at the same time can each build and load their own
        /// table.
        /// </summary>
        public static SalesRepReferenceTable Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SalesRepReferenceTable();
                    instance.Load();
                }
                return instance;
            }
        }

        #endregion

        #region Event Handlers

        private void RaiseUpdateEvent()
        {
            EventHandler handler = ReferenceTableUpdatedEvent;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Nothing can subscribe before construction finishes, so this raise never reaches a
        /// handler. Only raises from Load and AddEntry reach listeners.
        /// </summary>
        private SalesRepReferenceTable()
        {
            Entries = new List<string[]>();
            this.RaiseUpdateEvent();
        }

        #endregion

        private List<string[]> Entries;

        private object refLock = new object();

        #region Reference Table Manipulations


        public int ReferenceTableSize
        {
            get
            {
                return referenceTableSize;
            }
        }

        /// <summary>
        /// Returns true only when the value is already present. Null or empty input returns false
        /// and nothing is stored. An unknown value is persisted and cached, and still returns
        /// false.
        /// </summary>
        public bool CheckEntry(string[] entry)
        {
            CheckEntrySize(entry);
            // if the fields are empty (null) then return
            for (int j = 0; j < referenceTableSize; j++)
            {
                // Blank values are rejected so that empty strings never become stored sales reps.
                if (entry[j] == null || entry[j] == "")
                {
                    return false;
                }
            }

            // linearly search through each of the entries, to see if one is an exact match
            foreach (string[] tmpEntry in Entries)
            {
                bool fullMatch = true;
                for (int j = 0; j < referenceTableSize; j++)
                {
                    if (tmpEntry[j] != entry[j])
                    {
                        // at least one field does not match,
                        // so the whole entry does not match
                        fullMatch = false;
                        break;
                    }
                }
                if (fullMatch)
                {
                    // found an entry that is an exact match
                    return true;
                }
            }
            // did not find an entry that was an exact match, so add it
            AddEntry(entry);
            return false;
        }

        private void CheckEntrySize(string[] entry)
        {
            return;
        }

        /// <summary>
        /// Returns the distinct, sorted values at the given position, keeping only entries that
        /// agree with every non-blank field the caller has already filled. The caller's array must
        /// hold at least referenceTableSize elements.
        /// </summary>
        public List<string> GetFilter(int position, string[] existingEntries)
        {

            CheckEntrySize(existingEntries);
            // sanity check
            List<string> result = new List<string>();

            // hash to eliminate dupes
            Dictionary<string, bool> singleElements = new Dictionary<string, bool>();
            foreach (string[] tmpEntry in Entries)
            {
                // keep track of any duplicates
                if (!singleElements.ContainsKey(tmpEntry[position]))
                {
                    // check for a match between what has been entered and the table
                    bool match = true;
                    for (int j = 0; j < referenceTableSize; j++)
                    {
                        string tmpExisting = existingEntries[j];

                        // don't check the field we're going to fill our
                        if (j != position &&
                            tmpExisting != null && tmpExisting != "" &&
                            tmpExisting != tmpEntry[j])
                        {
                            // entry does not match table, do not add to list
                            match = false;
                            break;
                        }
                    }
                    if (match)
                    {
                        singleElements.Add(tmpEntry[position], true);
                        result.Add(tmpEntry[position]);
                    }
                }
            }

            // sort
            result.Sort();

            return result;
        }

        #endregion

        #region Database access

        [Serializable()]
        private class LoadReferenceTableCommand : RenrenexCommandBase
        {
            internal List<string[]> Entries;

            public LoadReferenceTableCommand()
            {
            }
            protected override void DataPortal_ExecuteBody()
            {
                Entries = new List<string[]>();

                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cm1 = cn.CreateCommand())
                    {
                        cm1.CommandType = CommandType.StoredProcedure;
                        cm1.CommandText = "UI_SalesRep_LoadRefEntries";

                        using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
                                string[] tmpEntry = new string[referenceTableSize];
                                tmpEntry[0] = dr.GetString("SalesRep");
                                Entries.Add(tmpEntry);
                            }
                        }
                    }
                }
            }
        }//end private class LoadReferenceTableCommand 

        /// <summary>
        /// Replaces the whole list under the lock. If the load fails for any reason, the table
        /// becomes empty rather than keeping stale data, and listeners are still notified.
        /// </summary>
        public void Load()
        {
            object lockObject;
            System.Threading.Monitor.Enter(lockObject = this.refLock);
            try
            {
                LoadReferenceTableCommand Command = new LoadReferenceTableCommand();
                DataPortal.Execute<LoadReferenceTableCommand>(Command);

                // The list is swapped in one assignment, so readers that have already enumerated
                // the old list keep a consistent snapshot.
                Entries = Command.Entries;
            }
            catch (Exception)
            {
            	Entries = new List<string[]>();
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
            this.RaiseUpdateEvent();
        }

        [Serializable()]
        private class AddReferenceTableEntry : RenrenexCommandBase
        {
            internal string[] entry;

            public AddReferenceTableEntry(string[] entry)
            {
                this.entry = entry;
            }
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cm1 = cn.CreateCommand())
                    {
                        cm1.CommandType = CommandType.StoredProcedure;
                        cm1.CommandText = "UI_SalesRep_AddRefEntry";

                        cm1.Parameters.AddWithValue("SalesRep", entry[0]);

                        cm1.ExecuteNonQuery();
                    }
                }
            }
        }//end private class AddReferenceTableEntry

        /// <summary>
        /// The value is cached in memory only after the database insert succeeds. On failure the
        /// error is swallowed and the entry is not cached, but the update event is raised anyway.
        /// </summary>
        internal void AddEntry(string[] entry)
        {
            object lockObject;
            System.Threading.Monitor.Enter(lockObject = this.refLock);
            try
            {
                AddReferenceTableEntry Command = new AddReferenceTableEntry(entry);
                DataPortal.Execute<AddReferenceTableEntry>(Command);

                Entries.Add(entry);
            }
            catch
            {
                // suppress errors; don't want to bring down this function if there was a failure
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
            this.RaiseUpdateEvent();
        }

        #endregion
    }
}
