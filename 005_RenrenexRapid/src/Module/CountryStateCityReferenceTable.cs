using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{

	/// <summary>
	/// Helper class to handle the reference table.
	/// Singleton
	/// </summary>
	public class CountryStateCityReferenceTable : IReferenceTable
	{
        /// <summary>
        /// size of country state city reference table
        /// </summary>
        public const int referenceTableSize = 3;

		/// <summary>
		/// The instance is created lazily without a lock, so two threads that start at once could
		/// each build and load their own copy.
		/// </summary>
		private static CountryStateCityReferenceTable instance;

        /// <summary>
        /// Singleton Instance accessor and constructor.
        /// </summary>
		public static CountryStateCityReferenceTable Instance
		{
			get
			{
				if (instance == null)
				{                    
					instance = new CountryStateCityReferenceTable();                    
                    // Load runs as the instance is first read, so the first caller waits on the
                    // database query.
                    instance.Load();
				}
				return instance;
			}
		}

        public event EventHandler ReferenceTableUpdatedEvent;

        private object refLock = new object();

        private CountryStateCityReferenceTable()
		{
			Entries = new List<string[]>();
            // Subscribers can only attach after the instance exists, so this early event reaches
            // no one.
            RaiseUpdateEvent();
		}

        public int ReferenceTableSize { get { return referenceTableSize; } }

		/// <summary>
		/// Localized way of checking if a 3-element reference string array is in the reference table.
		/// </summary>
		/// <param name="entry">a size 3 string array</param>
		/// <returns>true if in the table, false if not in the table.</returns>
		public bool CheckEntry(string[] entry)
		{
			CheckEntrySize(entry);
			for (int i = 0; i < ReferenceTableSize; i++)
			{
				// An entry with any blank or null part is reported as missing, and nothing is
				// written to the table.
				if (entry[i] == null || entry[i] == "")
				{
					return false;
				}
			}

			foreach (string[] dbEntry in Entries)
			{
				bool entryFound = true;
				for (int j = 0; j < ReferenceTableSize; j++)
				{
					if (dbEntry[j] != entry[j])
					{
						entryFound = false;
						break;
					}
				}
				if (entryFound)
				{
					return true;
				}
			}

			// does not exist in the db, so add entry                        
			AddEntry(entry);
			return false;
		}

		private void CheckEntrySize(string[] entry)
		{
			// array element count already checked at the control level.
		}

		/// <summary>
		/// Localized way of getting a filter based on one catergory.
		/// </summary>
		/// <param name="position">index to the element in the reference string array.</param>
		/// <param name="existingEntries">the known elements of the reference string array.</param>
		/// <returns>an ordered list of filter(elements) that a column from the reference table and optionally the index of set values in the existingEntries.</returns>
		public List<string> GetFilter(int position, string[] existingEntries)
		{
			CheckEntrySize(existingEntries);
			List<string> filter = new List<string>();
			Dictionary<string, bool> ht = new Dictionary<string, bool>();
			foreach (string[] entry in Entries)
			{
				// Keeps each value only once; for example, two rows with the same state in
				// different cities give that state once.
				if (!ht.ContainsKey(entry[position]))
				{
					bool entryFound = true;
					for (int index = 0; index < ReferenceTableSize; index++)
					{
						string obj = existingEntries[index];
						// Positions left blank in existingEntries match anything, and the position
						// being asked for is never compared.
						if (index != position && obj != null && obj != "" && obj != entry[index])
						{
							entryFound = false;
							break;
						}
					}
					if (entryFound)
					{
						ht.Add(entry[position], true);
						filter.Add(entry[position]);
					}
				}
			}
			filter.Sort();
            return filter;
		}

		/// <summary>
		/// Load reference table from db.
		/// </summary>
		public void Load()
		{
            lock (refLock)
            {
                try
                {
                    LoadReferenceTableCommand command = new LoadReferenceTableCommand();
                    DataPortal.Execute(command);
                    // Entries are replaced only after the load succeeds; if it fails the table is
                    // cleared, not left as it was.
                    Entries = command.Entries;
                }
                catch (Exception)
                {
                    // A failed load leaves an empty table, so every lookup then says missing and
                    // tries to add the entry.
                    Entries = new List<string[]>();
                }
            }
            RaiseUpdateEvent();
		}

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
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        const string funcname = "UI_CountryStateCity_LoadRefEntries";
                        cmd.CommandText = funcname;
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (dr.Read())
                            {
							    string[] result = new string[referenceTableSize];
							    result[0] = dr.GetString("Country");
							    result[1] = dr.GetString("State");
							    result[2] = dr.GetString("City");
							    Entries.Add(result);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Add a reference entry to the reference table.
		/// </summary>
		/// <param name="entry">a size 3 string array for a reference entry</param>
        internal void AddEntry(string[] entry)
        {
            lock (refLock)
            {
                try
                {
					AddReferenceTableEntry command = new AddReferenceTableEntry(entry);
					DataPortal.Execute(command);
                    // The entry is cached only after the database insert succeeds; a failure is
                    // swallowed and leaves the cache as it was.
                    Entries.Add(entry);

                }
                catch
                {
                }
            }
            // The update event is raised even when the insert failed.
            RaiseUpdateEvent();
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
                    using (SqlCommand cmd = cn.CreateCommand())
					{
						cmd.CommandType = System.Data.CommandType.StoredProcedure;
						const string funcname = "UI_CountryStateCity_AddRefEntry";
						cmd.CommandText = funcname;
						cmd.Parameters.AddWithValue("Country", entry[0]);
						cmd.Parameters.AddWithValue("State", entry[1]);
						cmd.Parameters.AddWithValue("City", entry[2]);
						cmd.ExecuteNonQuery();
					}
				}
            }
        }

        /// <summary>
        /// Loaded list of entries from database
        /// </summary>
        private List<string[]> Entries;

        private void RaiseUpdateEvent()
        {
            // Copies the handler first, so a subscriber leaving at the same moment cannot turn it
            // into null between the check and the call.
            EventHandler handler = ReferenceTableUpdatedEvent;
            if (handler != null)
                handler(this, new EventArgs());
        }
    }
}
