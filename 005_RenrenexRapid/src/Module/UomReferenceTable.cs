/*
 * Keeps an in-memory list of known unit-of-measure values, loaded from the database, and adds new
 * values to both the database and the list as they appear. Instance creates and loads the shared
 * table on first use. CheckEntry says whether a value is already known, and when it is not, stores
 * it through AddEntry. GetFilter returns the sorted distinct values at one position that agree
 * with the other filled-in positions. Load and AddEntry replace or extend Entries under refLock
 * and then raise ReferenceTableUpdatedEvent so listeners can refresh. Each entry is a string array
 * of referenceTableSize fields.
 */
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
    public class UomReferenceTable : IReferenceTable
    {
        public event EventHandler ReferenceTableUpdatedEvent;

        /// <summary>
        /// This is the width of every entry array; with a value of one, the column loops look only
        /// at index 0.
        /// </summary>
        public const int referenceTableSize = 1;

        #region Factory methods

        private static UomReferenceTable instance;

        /// <summary>
        /// The table is loaded on the first read of this property, and later reads return the same
        /// object.
        /// </summary>
        public static UomReferenceTable Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UomReferenceTable();
                    instance.Load();
                }
                return instance;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed between
        /// the check and the call cannot cause a null reference.
        /// </summary>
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
        /// Starts with an empty list, so CheckEntry and GetFilter can run before any load has
        /// succeeded.
        /// </summary>
        private UomReferenceTable()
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
        /// Returns true only when every field matches exactly; a null or empty field returns false
        /// without adding anything, and an unknown entry is added but still returns false. Example:
        /// with "kg" stored, ["kg"] gives true and ["lb"] is added and gives false; if that add
        /// succeeded, a second ["lb"] gives true.
        /// </summary>
        public bool CheckEntry(string[] entry)
        {
            CheckEntrySize(entry);
            // if the fields are empty (null) then return
            for (int j = 0; j < referenceTableSize; j++)
            {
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
        /// Other fields that are null or empty act as wildcards, and a set field must equal the
        /// entry's field for the entry to count. Example: entries "kg", "lb", "kg" at position 0
        /// give ["kg", "lb"].
        /// </summary>
        public List<string> GetFilter(int position, string[] existingEntries)
        {

            CheckEntrySize(existingEntries);
            // sanity check
            List<string> result = new List<string>();

            // hash to eliminate dupes
            Dictionary<string, bool> singleElements = new Dictionary<string, bool>();
            // The dictionary records values already accepted, so an entry that repeats one appears
            // only once in the result.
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
            /// <summary>
            /// Builds a fresh list on each run, and each row fills field 0 of a new entry from the
            /// Uom column.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                Entries = new List<string[]>();

                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cm1 = cn.CreateCommand())
                    {
                        cm1.CommandType = CommandType.StoredProcedure;
                        cm1.CommandText = "UI_Uom_LoadRefEntries";

                        using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
                                string[] tmpEntry = new string[referenceTableSize];
                                tmpEntry[0] = dr.GetString("Uom");
                                Entries.Add(tmpEntry);
                            }
                        }
                    }
                }
            }
        }//end private class LoadReferenceTableCommand 

        /// <summary>
        /// On any failure the table is reset to empty instead of keeping its old entries, and the
        /// update event is still raised after the lock is released.
        /// </summary>
        public void Load()
        {
            object lockObject;
            System.Threading.Monitor.Enter(lockObject = this.refLock);
            try
            {
                LoadReferenceTableCommand Command = new LoadReferenceTableCommand();
                DataPortal.Execute<LoadReferenceTableCommand>(Command);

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
                        cm1.CommandText = "UI_Uom_AddRefEntry";

                        cm1.Parameters.AddWithValue("Uom", entry[0]);

                        cm1.ExecuteNonQuery();
                    }
                }
            }
        }//end private class AddReferenceTableEntry

        /// <summary>
        /// The entry joins the in-memory list only after the database command succeeds; a failed
        /// insert leaves the list unchanged, and the event is raised either way.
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
