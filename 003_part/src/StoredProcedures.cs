/*
 * Runs inside SQL Server over the context connection to save a byte blob to disk, take and prune
 * file backups of the database, list those backup files, stream a day-by-day inventory value
 * series, and pack a comma-separated integer list into a byte blob. Each backup procedure reads
 * its directory from the preferences table and falls back to a folder under the common
 * application-data path when that value is empty. It then passes the target path to BACKUP
 * DATABASE as a parameter. The inventory procedure switches the connection's database and then
 * hands that same open connection to the helper.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

public class StoredProcedures
{
    [Microsoft.SqlServer.Server.SqlProcedure]
    public static void CLR_SaveFile([Microsoft.SqlServer.Server.SqlFacet(MaxSize = -1)] byte[] data, string fileName)
    {
        // FileMode.Create overwrites any existing file, and disposing the writer closes the
        // underlying stream.
        using (BinaryWriter bw = new BinaryWriter(new FileStream(fileName, FileMode.Create)))
        {
            bw.Write(data);
        }
    }

	[Microsoft.SqlServer.Server.SqlProcedure]
	public static void CLR_DeleteTempRestoreFile(string backupDirectory)
	{
		// Only this fixed file name in the given directory is removed; if it is absent, nothing
		// happens.
		string tempRestoreFileName = "inFlowRestore.temp";
		string tempRestorePath = Path.Combine(backupDirectory, tempRestoreFileName);
		if (File.Exists(tempRestorePath))
		{
			File.Delete(tempRestorePath);
		}
	}

    private static bool ShouldShrinkDatabase()
    {
        // Next(100) yields 0 to 99, so only 95 to 99 return true, roughly 5 calls in 100.
        return (new Random()).Next(100) >= 95;
    }

    [Microsoft.SqlServer.Server.SqlProcedure]
    public static void CLR_AutoBackupNOW()
    {
        // Unlike CLR_AutoBackup, this always backs up, with no schedule check; any shrink finishes
        // before the backup starts.
        MaybeShrinkDatabase();

        string backupPath = "";
        using (SqlConnection conn = new SqlConnection("context connection=true;"))
        {
            conn.Open();
            using (SqlCommand sql_cmd = conn.CreateCommand())
            {
                sql_cmd.CommandText = "SELECT AutoBackupDirectory FROM inFlow.dbo.GLOBAL_CompanyPreferences";
                sql_cmd.CommandType = CommandType.Text;

                SqlDataReader rdr = sql_cmd.ExecuteReader();
                if (rdr.Read())
                {
                    // If the table has no row, backupPath stays empty and the default folder below
                    // is used.
                    backupPath = rdr.GetString(0);
                }
            }
        }

		string backupDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "inFlow Inventory\\Backup\\");
		if (!String.IsNullOrEmpty(backupPath))
		{
			backupDir = backupPath;
		}
		if (!Directory.Exists(backupDir))
		{
			Directory.CreateDirectory(backupDir);
		}

		// The name is precise only to the minute, so a second backup in the same minute reuses the
		// name; the old file is deleted first so the new one replaces it.
		string backupName = String.Format("inFlow_autobak_{0}.ifi", DateTime.Now.ToString("yyyy_MM_dd__HH_mm", CultureInfo.InvariantCulture));
		string backupPathAndName = Path.Combine(backupDir, backupName);
		if (File.Exists(backupPathAndName))
		{
			File.Delete(backupPathAndName);
		}

        SqlConnection conn2 = new SqlConnection("context connection=true;");
        using (conn2)
        {
            conn2.Open();
            using (SqlCommand sql_cmd2 = conn2.CreateCommand())
            {
                sql_cmd2.CommandText = "BACKUP DATABASE inFlow TO DISK = @BackupPath";
                sql_cmd2.CommandType = CommandType.Text;
                sql_cmd2.Parameters.AddWithValue("@BackupPath", backupPathAndName);
                sql_cmd2.ExecuteNonQuery();
            }
        }
    }

    private static void MaybeShrinkDatabase()
    {
        if (ShouldShrinkDatabase())
        {
            using (SqlConnection conn = new SqlConnection("context connection=true;"))
            {
                conn.Open();
                using (SqlCommand sql_cmd = conn.CreateCommand())
                {
                    sql_cmd.CommandText = "DBCC SHRINKDATABASE(inFlow)";
                    sql_cmd.CommandType = CommandType.Text;
                    sql_cmd.ExecuteNonQuery();
                }
            }
        }
    }

    [Microsoft.SqlServer.Server.SqlProcedure]
    public static void CLR_AutoBackup()
	{
        // These defaults apply only when the preferences table returns no row.
        int everyXDays = 1;
        int keepXDays = 30;
        string backupPath = "";
		using (SqlConnection conn = new SqlConnection("context connection=true;"))
		{
			conn.Open();
			using (SqlCommand sql_cmd = conn.CreateCommand())
			{
                sql_cmd.CommandText = "SELECT AutoBackupEveryXDays, AutoBackupKeepUpToXDays, AutoBackupDirectory FROM inFlow.dbo.GLOBAL_CompanyPreferences";
				sql_cmd.CommandType = CommandType.Text;

				SqlDataReader rdr = sql_cmd.ExecuteReader();
				if (rdr.Read())
				{
                    everyXDays = rdr.GetInt32(0);
                    keepXDays = rdr.GetInt32(1);
                    backupPath = rdr.GetString(2);
				}
			}
		}

        // A zero or negative setting turns automatic backups off entirely.
        if (everyXDays <= 0 || keepXDays <= 0)
        {
            return;
        }

		string backupDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "inFlow Inventory\\Backup\\");
		if (!String.IsNullOrEmpty(backupPath))
		{
			backupDir = backupPath;
		}
		if (!Directory.Exists(backupDir))
		{
			Directory.CreateDirectory(backupDir);
		}

		DirectoryInfo di = new DirectoryInfo(backupDir);
		// The file list is taken before the backup, so the new file is never in it and the pruning
		// loop below cannot delete it.
		FileInfo[] fileList = di.GetFiles("*.ifi");

		// With no .ifi files, newest stays MinValue, so the elapsed time is huge and a backup is
		// always due.
		DateTime newestBackupDateTime = DateTime.MinValue;
		foreach (FileInfo fi in fileList)
		{
			if (fi.LastWriteTime > newestBackupDateTime)
			{
				newestBackupDateTime = fi.LastWriteTime;
			}
		}

		if (DateTime.Now - newestBackupDateTime < new TimeSpan(1, 0, 0, 0))
		{
			return;
		}
		// Example: with everyXDays 3, a newest file 2 days old returns here, while one 4 days old
		// lets the backup proceed.
		if (DateTime.Now - newestBackupDateTime < new TimeSpan(everyXDays, 0, 0, 0))
		{
			return;
		}

		string backupName = String.Format("inFlow_autobak_{0}.ifi", DateTime.Now.ToString("yyyy_MM_dd__HH_mm", CultureInfo.InvariantCulture));
		string backupPathAndName = Path.Combine(backupDir, backupName);

		if (File.Exists(backupPathAndName))
		{
			File.Delete(backupPathAndName);
		}

        // Shrinking is attempted only when a backup is actually due.
        MaybeShrinkDatabase();

        SqlConnection conn2 = new SqlConnection("context connection=true;");
        using (conn2)
        {
            conn2.Open();
            using (SqlCommand sql_cmd2 = conn2.CreateCommand())
            {
                sql_cmd2.CommandText = "BACKUP DATABASE inFlow TO DISK = @BackupPath";
                sql_cmd2.CommandType = CommandType.Text;
                sql_cmd2.Parameters.AddWithValue("@BackupPath", backupPathAndName);
                sql_cmd2.ExecuteNonQuery();
            }
        }

		// Old files are pruned only after BACKUP returns; if it throws, the method ends and
		// nothing is deleted. With keepXDays 30, a file 31 days old is removed but one exactly 30
		// days old is kept.
		foreach (FileInfo fi in fileList)
		{
			if (DateTime.Now - fi.LastWriteTime > new TimeSpan(keepXDays, 0, 0, 0))
			{
				fi.Delete();
			}
		}
    }

	[Microsoft.SqlServer.Server.SqlProcedure]
	public static void CLR_GetAutoBackupList()
	{
		string backupPath = "";
		using (SqlConnection conn = new SqlConnection("context connection=true;"))
		{
			conn.Open();
			using (SqlCommand sql_cmd = conn.CreateCommand())
			{
				sql_cmd.CommandText = "SELECT AutoBackupDirectory FROM inFlow.dbo.GLOBAL_CompanyPreferences";
				sql_cmd.CommandType = CommandType.Text;

				SqlDataReader rdr = sql_cmd.ExecuteReader();
				if (rdr.Read())
				{
					backupPath = rdr.GetString(0);
				}
			}
		}

		string backupDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "inFlow Inventory\\Backup\\");
		if (!String.IsNullOrEmpty(backupPath))
		{
			backupDir = backupPath;
		}
		// A missing folder sends no result set at all.
		if (!Directory.Exists(backupDir))
		{
			return;
		}

		DirectoryInfo di = new DirectoryInfo(backupDir);
		FileInfo[] fileList = di.GetFiles("*.ifi");

		SqlMetaData[] col = new SqlMetaData[2];
		col[0] = new SqlMetaData("FileName", SqlDbType.NVarChar, 2000);
        col[1] = new SqlMetaData("Date", SqlDbType.DateTime);
		// SendResultsStart must be called once, with the first record, before any rows. When the
		// folder has no .ifi files, neither start nor end is sent, so the caller gets no result
		// set.
		bool firstRow = true;
		foreach (FileInfo fi in fileList)
		{
			SqlDataRecord rec = new SqlDataRecord(col);
			rec.SetValue(0, fi.Name);
            rec.SetValue(1, fi.LastWriteTime);

			if (firstRow)
			{
				SqlContext.Pipe.SendResultsStart(rec);
				firstRow = false;
			}

			SqlContext.Pipe.SendResultsRow(rec);
		}
		if (firstRow == false)
		{
			SqlContext.Pipe.SendResultsEnd();
		}
	}

    [Microsoft.SqlServer.Server.SqlProcedure]
    public static void CLR_GetHistoricalInventoryCost(string databaseName, DateTime fromDate, DateTime toDate, bool useCurrentCost)
    {
        using (SqlConnection conn = new SqlConnection("context connection=true;"))
        {
            conn.Open();
            using (SqlCommand sql_cmd = conn.CreateCommand())
            {
                // Closing brackets are doubled so the name stays inside the brackets, and null
                // becomes an empty name. The database switch persists on this connection, so the
                // helper's unqualified view and procedure names resolve there.
                sql_cmd.CommandText = String.Format("use [{0}]", (databaseName ?? "").Replace("]", "]]"));
                sql_cmd.CommandType = CommandType.Text;
                sql_cmd.ExecuteNonQuery();
            }
            CLR_GetHistoricalInventoryHelper(conn, fromDate, toDate, useCurrentCost);
        }
    }

    /// <summary>
    /// Builds the opening value at fromDate as quantity times cost per product and sends it as the
    /// first row. It then applies history rows in the order the reader returns them, emitting one
    /// row per day through toDate that carries the running sum forward. Days are only ever
    /// advanced, so rows are assumed to arrive in ascending CreatedDttm order.
    /// </summary>
    private static void CLR_GetHistoricalInventoryHelper(SqlConnection cn, DateTime fromDate, DateTime toDate, bool useCurrentCost)
    {
        // oldQty maps product id to its last known quantity; costMap maps product id to the unit
        // cost used in the sum.
        Dictionary<int, decimal> oldQty = new Dictionary<int, decimal>();
        Dictionary<int, decimal> costMap = new Dictionary<int, decimal>();
        if (useCurrentCost)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT ProdId, Cost FROM VIEW_InventoryCost";
                cmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // A row whose ProdId cannot be cast is skipped, so that product has no
                        // cost entry and adds nothing to the sum.
                        try
                        {
                            int prodId = (int)rdr["ProdId"];
                            costMap[prodId] = ReadDecimalDefaultZero(rdr, "Cost");
                        }
                        catch (System.Exception)
                        {
                            // keep the costMap default (which is zero)
                        }
                    }
                }
            }
        }
        // Get the starting inventory
        using (SqlCommand cmd = cn.CreateCommand())
        {
            cmd.CommandText = "_INV_GetHistoricalInventoryCost";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@ToDate", fromDate.Date);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    int prodId = (int)rdr["ProdId"];
                    decimal qty = ReadDecimalDefaultZero(rdr, "Quantity");
                    decimal cost = ReadDecimalDefaultZero(rdr, "Cost");
                    oldQty[prodId] = qty;
                    // In current-cost mode, the cost column of the starting inventory is ignored
                    // in favour of the view's cost.
                    if (!useCurrentCost)
                    {
                        costMap[prodId] = cost;
                    }
                }
            }
        }
        // Products without a cost entry are left out. Example: quantity 10 at cost 2.5 contributes
        // 25.
        decimal sum = 0;
        foreach (int prodId in oldQty.Keys)
        {
            if (costMap.ContainsKey(prodId))
            {
                sum += oldQty[prodId] * costMap[prodId];
            }
        }
        SqlPipe pipe = SqlContext.Pipe;
        SqlMetaData[] col = new SqlMetaData[2];
        col[0] = new SqlMetaData("Date", SqlDbType.DateTime);
        col[1] = new SqlMetaData("Cost", SqlDbType.Decimal, 22, 8);
        // One record is reused for every row, and its fields are overwritten before each send.
        SqlDataRecord rec = new SqlDataRecord(col);
        pipe.SendResultsStart(rec);
        rec.SetDateTime(0, fromDate.Date);
        rec.SetDecimal(1, sum);
        pipe.SendResultsRow(rec);
        // The fromDate row has already been sent, so day filling starts on the next day.
        DateTime curDate = fromDate.AddDays(1).Date;
        using (SqlCommand cmd = cn.CreateCommand())
        {
            cmd.CommandText = "_INV_GetInventoryHistoryRange";
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@DateFrom", fromDate.AddDays(1).Date);
            cmd.Parameters.AddWithValue("@DateTo", toDate.Date);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    DateTime histDate = (DateTime)rdr["CreatedDttm"];
                    // Days with no history repeat the current sum. Example: curDate is day 2 and a
                    // row is dated day 4, so days 2 and 3 are sent and curDate becomes day 4. Day
                    // 4 itself is sent only once a later date or the final loop passes it, so all
                    // of that day's changes are summed first.
                    while (curDate.Date < histDate.Date)
                    {
                        rec.SetDateTime(0, curDate);
                        rec.SetDecimal(1, sum);
                        pipe.SendResultsRow(rec);
                        curDate = curDate.AddDays(1).Date;
                    }
                    int prodId = (int)rdr["ProdId"];
                    decimal qty = (decimal)rdr["Quantity"];
                    // Here Quantity is treated as a change valued at the current cost. Example: -3
                    // at cost 4 lowers the sum by 12.
                    if (useCurrentCost)
                    {
                        if (costMap.ContainsKey(prodId))
                        {
                            sum += qty * costMap[prodId];
                        }
                        oldQty[prodId] = ReadDecimalDefaultZero(rdr, "QuantityAfter");
                    }
                    else
                    {
                        // The product's previous contribution is swapped for its new one. Example:
                        // an old 10 at 2 (20) becoming 12 at 2.5 (30) raises the sum by 10.
                        decimal qtyAfter = ReadDecimalDefaultZero(rdr, "QuantityAfter");
                        decimal newCost = ReadDecimalDefaultZero(rdr, "Cost");
                        decimal oldQuantity = 0;
                        oldQty.TryGetValue(prodId, out oldQuantity);
                        decimal oldCost = 0;
                        costMap.TryGetValue(prodId, out oldCost);
                        sum += qtyAfter * newCost - oldQuantity * oldCost;
                        oldQty[prodId] = qtyAfter;
                        costMap[prodId] = newCost;
                    }
                }
            }
        }
        // Sends the remaining days through toDate inclusive. If toDate is not after fromDate, only
        // the opening row is sent.
        while (curDate.Date <= toDate.Date)
        {
            rec.SetDateTime(0, curDate);
            rec.SetDecimal(1, sum);
            pipe.SendResultsRow(rec);
            curDate = curDate.AddDays(1).Date;
        }
        pipe.SendResultsEnd();
    }

    /// <summary>
    /// Returns 0 for DBNull or a non-decimal value, because the as-cast yields null for these. It
    /// also returns 0 for a missing column, since the lookup throws and the catch returns 0.
    /// </summary>
    private static decimal ReadDecimalDefaultZero(SqlDataReader rdr, string propName)
    {
        try
        {
            decimal d = 0;
            decimal? nullableDecFromRow = rdr[propName] as decimal?;
            if (nullableDecFromRow != null)
            {
                d = nullableDecFromRow.HasValue ? nullableDecFromRow.GetValueOrDefault() : 0;
            }
            return d;
        }
        catch
        {
            return 0;
        }
    }

	[Microsoft.SqlServer.Server.SqlFunction(DataAccess = DataAccessKind.None, IsDeterministic = true, IsPrecise = true, SystemDataAccess = SystemDataAccessKind.None)]
	public static byte[] CLR_ConvertCommaDelimitedIntegersToImage(string numberString)
	{
		int[] numbers = ParseNumbers(numberString);
		return EncodeIntArrayToImage(numbers);
	}

	private static int[] ParseNumbers(string numbers)
	{
		// Entries that fail to parse, whether empty, non-numeric or out of range, become 0.
		// Example: "1,,x,3" gives [1,0,0,3].
		string[] numberStrings = numbers.Split(new[] { ',' });

		int[] results = new int[numberStrings.Length];
		for (int i = 0; i < numberStrings.Length; ++i)
		{
			int number = 0;
			Int32.TryParse(numberStrings[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
			results[i] = number;
		}
		return results;
	}

	// takes an array of 32-bit integers and encodes it in a single BLOB
	// this format is used to return multiple integers through a BLOB
	private static byte[] EncodeIntArrayToImage(int[] numbers)
	{
		// One flag byte plus four bytes per number. Example: three numbers give 13 bytes.
		byte[] results = new byte[numbers.Length * 4 + 1];

		int nextByte = 0;

		//this is the flag that indicates an integer rowlist
		results[nextByte++] = (byte)('e');

		foreach (int number in numbers)
		{
			// Bytes are written most significant first. Example: 258 becomes 00 00 01 02, and -1
			// becomes FF FF FF FF through two's complement.
			results[nextByte++] = (byte)(number >> 24);
			results[nextByte++] = (byte)(number >> 16);
			results[nextByte++] = (byte)(number >> 8);
			results[nextByte++] = (byte)(number);
		}

		return results;
	}
};
