/*
 * Keeps an in-memory map from table name to column widths, shared through one lazily created
 * instance. A read loads a table's widths from the database the first time that table is asked
 * for. A write replaces the table's cached widths at once and queues a database save on the thread
 * pool, so later reads in this process see the new widths without waiting for that save. Cache
 * reads and writes take a lock on the instance, while the database load in GetColumnWidths runs
 * outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csla;
using System.Data.SqlClient;
using Csla.Data;
using log4net;
using System.Reflection;
using System.Threading;

namespace Renrenex.Rapid.Base
{
    public class PrintedDocumentColumnsCache
    {
        private static PrintedDocumentColumnsCache instance;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static PrintedDocumentColumnsCache Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PrintedDocumentColumnsCache();
                }
                return instance;
            }
        }

        /// <summary>
        /// The outer key is the table name, and the inner map goes from column name to width.
        /// </summary>
        private Dictionary<string, Dictionary<string, int>> entries = new Dictionary<string, Dictionary<string, int>>();

        public Dictionary<string, int> GetColumnWidths(string tableName)
        {
            // Check if table is in cache; reads and writes are both done under the lock.
            lock (this)
            {
                if (entries.ContainsKey(tableName))
                {
                    // The cached dictionary itself is returned, so a later SaveColumnWidths that
                    // clears and refills it changes what earlier callers hold.
                    return entries[tableName];
                }
            }
            // Otherwise read from the DB...
            try
            {
                CmdLoadDocumentWidths cmd = new CmdLoadDocumentWidths(tableName);
                DataPortal.Execute(cmd);

                // Store in cache and return
                lock (this)
                {
                    // This is an indexer assignment rather than Add, so an entry stored in the
                    // meantime by another caller is overwritten instead of throwing.
                    entries[tableName] = cmd.ColumnWidths;
                }
                return cmd.ColumnWidths;
            }
            catch (Exception exx)
            {
                // A failed load is not cached, so the next call for this table tries the database
                // again.
                log.Error(exx);

                // Nothing on empty, so generate an empty table width map
                return new Dictionary<string, int>();
            }
        }

        private void UpdateCache(Dictionary<string, int> cache, PrintedDocumentColumnInfo[] columns)
        {
            // Clearing first makes the cache match the given columns exactly. For example, saving
            // A=80 and B=120 over a cached {A:60, C:40} leaves {A:80, B:120}. If a name appears
            // twice, its last width wins.
            cache.Clear();
            foreach (PrintedDocumentColumnInfo column in columns)
            {
                cache[column.ColumnName] = column.ScreenWidth;
            }
        }

        public void ClearColumnWidths(string tableName)
        {
            // An empty array empties the cached map, and the queued save then deletes every stored
            // row for the table.
            SaveColumnWidths(tableName, new PrintedDocumentColumnInfo[] { });
        }


        /// <summary>
        /// Bundles both arguments into the single object that the thread-pool callback accepts.
        /// </summary>
        private struct SaveColumnStruct
        {
            internal string tableName;
            internal PrintedDocumentColumnInfo[] columns;

            public SaveColumnStruct(string tableName, PrintedDocumentColumnInfo[] columns)
            {
                this.tableName = tableName;
                this.columns = columns;
            }
        }

        public void SaveColumnWidths(string tableName, PrintedDocumentColumnInfo[] columns)
        {
            lock (this)
            {

                if (!entries.ContainsKey(tableName))
                {
                    entries.Add(tableName, new Dictionary<string, int>());
                }

                UpdateCache(entries[tableName], columns);

                SaveColumnStruct _params = new SaveColumnStruct(tableName, columns);

                // Instead of saving immediately, save as soon as convenient.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SaveColumnThread), _params);
            }
        }

        /// <summary>
        /// Runs on a pool thread that no caller waits on, so exceptions are logged here rather than
        /// rethrown.
        /// </summary>
        public void SaveColumnThread(object param)
        {
            try
            {
                SaveColumnStruct ss = (SaveColumnStruct)param;
                
                CmdSaveDocumentWidths cmd = new CmdSaveDocumentWidths(ss.columns, ss.tableName);
                DataPortal.Execute(cmd);
            }
            catch (Exception exx)
            {
                log.Error(exx);
            }
        }
    }

}
