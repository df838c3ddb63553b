/*
 * Records this workstation as an active user in a shared Global_ActiveUsers table and limits how
 * many machines may share a license. A timer calls CheckInToDatabase every four minutes. Each
 * check-in counts products and customers, deletes rows older than five minutes and counts other
 * active paid users. Then, by the current edition, it either flags paid users while on the free
 * edition, or refuses on a license conflict or at the regular-edition user limit, and otherwise
 * replaces this machine's row with a fresh timestamp. Rows are matched on the license key,
 * activation key and short hardware key from ActivationManager, and CheckOut deletes this
 * machine's row at logoff.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.Runtime.CompilerServices;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Checks this workstation in and out of the active user list.
    /// </summary>
    public class LicenseCheckIn
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used as both the first delay and the period of the check-in timer. It must stay below
        /// NUM_MINS_ALLOWED_LASTCHECK_IN so a running client renews its row before the row counts
        /// as stale.
        /// </summary>
        public const int NUM_MINS_CHECK_IN = 4;
        /// <summary>
        /// Freshness window in minutes: rows whose CheckIn is older are deleted by cleanup and
        /// ignored by every count. With 4 and 5, a client whose timer runs on schedule normally has
        /// a row no more than about four minutes old.
        /// </summary>
        public const int NUM_MINS_ALLOWED_LASTCHECK_IN = 5;
        /// <summary>
        /// The count of other regular-edition users at which a regular-edition check-in is refused:
        /// with 5, a sixth machine sees five others and is turned away.
        /// </summary>
        public const int NUM_MAX_REGULAR_EDITION_USERS = 5;

        // <summary>
        // Event to listen when database checking in resulted in a "license conflict".
        // That is, someone else is using the same key as you are.
        // </summary>
        
        public event System.EventHandler LicenseConflictEvent;

        private void RaiseLicenseConflictEvent()
        {
            // Nothing is queued when no one has subscribed; the handler is read again on the pool
            // thread, because subscribers may change in between.
            if (LicenseConflictEvent != null)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
            }
        }

        private void AsyncRaiseUpdateEvent(object o)
        {
            // Copied to a local so the null check and the call use the same delegate.
            System.EventHandler handler = LicenseConflictEvent;
            if (handler != null) handler(this, new System.EventArgs());
        }

        #region Singleton pattern

        // <summary>
        // LicenseCheckIn always CheckIn/CheckOut at the same key.
        // We want only one instance of LicenseCheckIn.
        // </summary>
        private LicenseCheckIn()
        {}

        private static LicenseCheckIn instance = null;

        /// <summary>
        /// Created on first access; the timer, events and check-ins all go through this one
        /// instance.
        /// </summary>
        public static LicenseCheckIn Instance
        {
            get
            {
                if (instance == null) {
                    instance = new LicenseCheckIn();
                }
                return instance;
            }
        }
        #endregion


        /// <summary>
        /// Null whenever no periodic check-in is scheduled.
        /// </summary>
        private System.Threading.Timer UpdateTimer;

        // <summary>
        // Starts a another thread that periodically check in with the license check in database.
        // </summary>
        public void StartLicenseCheckInTimer()
        {
            StopTimer();
            // Any previous timer is disposed first, so only one schedule exists, and the first
            // check-in fires after NUM_MINS_CHECK_IN minutes, not at once.
            UpdateTimer = new System.Threading.Timer(CheckInThread, null, System.TimeSpan.FromMinutes(NUM_MINS_CHECK_IN), System.TimeSpan.FromMinutes(NUM_MINS_CHECK_IN));
        }

        // <summary>
        // Clean up our timer, so our other thread doesn't try to update something
        // in this class when we are gone.
        // </summary>
        public void StopTimer()
        {
            if (UpdateTimer != null) {
                UpdateTimer.Dispose();
            }
            UpdateTimer = null;
        }

        // <summary>
        // Start checking in with the license checking in database. Raise an event
        // if a license conflict occurred.
        // </summary>
        // <param name="ignoredParam"></param>
        private void CheckInThread(object ignoredParam)
        {
            log.Info("Starting database checkin");
            // TryEnter skips this tick if an earlier check-in still holds the monitor, for example
            // on a slow database, instead of waiting behind it.
            if (System.Threading.Monitor.TryEnter(this)) {
                try {
                    CheckInStatus status = this.CheckInToDatabase();
                    // Only a conflict raises an event here; CheckInToDatabase has already handed
                    // the counts and flags to CurrentSession for every other result.
                    if (status == CheckInStatus.Conflict) {
                        RaiseLicenseConflictEvent();
                    }
                } finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            log.Info("Finished database checkin");
        }


        // <summary>
        // Returns the number of users who are logged in besides yourself
        // with this license key. Returns 0 if you are the only user logged in.
        // The result may change at any time if others login. Therefore, this
        // information should not be used for anything other than informational
        // purposes. Licensing decisions should be based on the outcome of the
        // CheckInToDatabase method call.
        // </summary>
        public int CheckForOtherUsers()
        {
            string AK = ActivationManager.Instance.ActivationKey;
            string LK = ActivationManager.Instance.LicenseKey;
            // These are the same three keys a check-in writes, so the query can exclude rows that
            // are exactly this machine's.
            string HWI = ActivationManager.Instance.HWInfo.GetShortHardwareKey();
            CmdCheckOtherUsers cmd = new CmdCheckOtherUsers(AK, LK, HWI);
            // Results are read from the object that DataPortal.Execute returns, not from the one
            // passed in.
            cmd = DataPortal.Execute(cmd);
            return cmd.NumOtherUsers;
        }

        public class CmdCheckOtherUsers : RenrenexCommandBase
        {
            private string _AK;
            private string _LK;
            private string _HWI;
            private int _NumOtherUsers;

            public string AK {
                get { return _AK;}
                set {_AK = value;}
            }
            public string LK {
                get { return _LK;}
                set {_LK = value;}
            }
            public string HWI {
                get { return _HWI;}
                set {_HWI = value;}
            }
            public int NumOtherUsers {
                get { return _NumOtherUsers;}
                set {_NumOtherUsers = value;}
            }

            public CmdCheckOtherUsers(string AK, string LK, string HWI)
            {
                _AK = AK;
                _LK = LK;
                _HWI = HWI;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cnm = ConnectionManager.GetManager()) {
                    SqlConnection cn = cnm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand()) {
                        cmd.CommandType = CommandType.Text;
                        // A row counts when its license key differs, its activation key differs or
                        // its hardware key differs, and it checked in within the last five
                        // minutes. A null key on this side turns its clause into IS NOT NULL. Rows
                        // holding NULL in a column fail that column's <> test. Example: a row with
                        // the same LK and AK but another hardware key counts as one other user.
                        // Only the minute constant is written into the SQL text; the keys go in as
                        // parameters.
                        cmd.CommandText = String.Format(
                            @"SELECT COUNT(*) FROM Global_ActiveUsers WHERE 
(LicenseKey {0} OR ActivationKey {1} OR HardwareKey <> {2})
AND CheckIn > DATEADD(mi, -{3}, GETDATE())"
                            , LK == null?"IS NOT NULL" : "<> @LK"
                            , AK == null ? "IS NOT NULL" : "<> @AK"
                            , "@HWI"
                            , NUM_MINS_ALLOWED_LASTCHECK_IN
                            );
                        if (LK != null) {
                            cmd.Parameters.AddWithValue("@LK", LK);
                        }
                        if (AK != null) {
                            cmd.Parameters.AddWithValue("@AK", AK);
                        }
                        // @HWI always appears in the text, so a null hardware key is sent as an
                        // empty string so that the parameter is always supplied.
                        cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);
                        object result = cmd.ExecuteScalar();
                        // COUNT(*) comes back as an int; any other result leaves NumOtherUsers at
                        // 0.
                        if (result is int) {
                            this.NumOtherUsers = (int)result;
                        }
                    }
                }
            }
        }

        // <summary>
        // Event raised before the hardware key is read during a check in.
        // </summary>
        public event System.EventHandler CheckInToDatabase1stStepEvent;

        private void RaiseCheckInToDatabase1stStepEvent()
        {
            // Unlike the conflict event, this runs at once on the thread doing the check-in.
            if (CheckInToDatabase1stStepEvent != null) {
                CheckInToDatabase1stStepEvent(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Raised right after the hardware key has been read, so together with the first-step event
        /// it brackets that read.
        /// </summary>
        public event System.EventHandler CheckInToDatabase2ndStepEvent;

        private void RaiseCheckInToDatabase2ndStepEvent()
        {
            if (CheckInToDatabase2ndStepEvent != null) {
                CheckInToDatabase2ndStepEvent(this, new System.EventArgs());
            }
        }


        // <summary>
        // Check in to the license check in database, and find out who else is
        // logged in with the same license key.
        // </summary>
        public CheckInStatus CheckInToDatabase()
        {
            // Any exception from reading keys, from the database or from CurrentSession is logged
            // and turned into Failed.
            try {
                string AK = ActivationManager.Instance.ActivationKey;
                string LK = ActivationManager.Instance.LicenseKey;
                this.RaiseCheckInToDatabase1stStepEvent();
                string HWI = ActivationManager.Instance.HWInfo.GetShortHardwareKey();
                this.RaiseCheckInToDatabase2ndStepEvent();
                string TK = ActivationManager.Instance.TrialKey;
                EnumEdition.Enums? TE = ActivationManager.Instance.TrialTargetEdition;

                // The free-edition flag is taken from CurrentSession here and passed into the
                // command.
                CmdCheckInToDatabase cmd = CmdCheckInToDatabase.DoCheckIn(AK, LK, HWI, TK, TE, CurrentSession.EditionCurrent == EnumEdition.Enums.Free);
                // Read-only state is worked out again on every successful command, conflicting or
                // not, from products plus customers and the two flags. Those counts are filled
                // even after an early return, because the command counts them first.
                CurrentSession.Instance.CheckIsReadOnly(cmd.NumCustomers + cmd.NumProducts, cmd.HasPaidUserWhileFree, cmd.HasTooManyRegularEditionUsers);
                // A conflict comes first; the command returns right after setting either flag, so
                // at most one of the two can be true.
                if (cmd.HasLicenseConflict) {
                    return CheckInStatus.Conflict;
                } else if (cmd.HasTooManyRegularEditionUsers) {
                    return CheckInStatus.HasTooManyRegularEditionUsers;
                } else {
                    return CheckInStatus.Success;
                }
            } catch (Exception ex) {
                log.Error(ex);
            }
            return CheckInStatus.Failed;
        }

        public enum CheckInStatus
        {
            NoNeed,
            Success,
            Failed,
            Conflict,
            HasTooManyRegularEditionUsers
        }

        // <summary>
        // Call when logging off the application. Notifies the database
        // that we are no longer using this product.
        // </summary>
        public void CheckOut()
        {
            string LK = ActivationManager.Instance.LicenseKey;
            string AK = ActivationManager.Instance.ActivationKey;
            // Only the row with exactly these keys and this hardware key is deleted, so other
            // machines on the same license keep their rows.
            string HWI = ActivationManager.Instance.HWInfo.GetShortHardwareKey();
            CmdCheckOut cmd = new CmdCheckOut(AK, LK, HWI);
            DataPortal.Execute(cmd);
        }

        public class CmdCheckOut : RenrenexCommandBase
        {
            private string _AK;
            private string _LK;
            private string _HWI;

            public string AK {
                get { return _AK;}
                set {_AK = value;}
            }
            public string LK {
                get { return _LK;}
                set {_LK = value;}
            }
            public string HWI {
                get { return _HWI;}
                set {_HWI = value;}
            }

            public CmdCheckOut(string AK, string LK, string HWI)
            {
                _AK = AK;
                _LK = LK;
                _HWI = HWI;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cnm = ConnectionManager.GetManager()) {
                    SqlConnection cn = cnm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand()) {
                        cmd.CommandType = CommandType.Text;
                        // Null keys become IS NULL because = NULL never matches in SQL; this lets
                        // rows stored with NULL keys be found, such as the trial rows
                        // DoCheckInHelper inserts.
                        cmd.CommandText = String.Format("DELETE FROM Global_ActiveUsers WHERE LicenseKey {0} AND ActivationKey {1} AND HardwareKey = {2}"
                           , LK == null ? "IS NULL" : "= @LK"
                           , AK == null ? "IS NULL" : "= @AK"
                           , "@HWI"
                           );
                        if (LK != null) {
                            cmd.Parameters.AddWithValue("@LK", LK);
                        }
                        if (AK != null) {
                            cmd.Parameters.AddWithValue("@AK", AK);
                        }
                        cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Inputs are set before DataPortal.Execute; DataPortal_ExecuteBody fills the outputs,
        /// which CheckInToDatabase then reads.
        /// </summary>
        public class CmdCheckInToDatabase : RenrenexCommandBase
        {
            private string _AK;
            private string _LK;
            private string _HWI;
            private string _TK;
            private EnumEdition.Enums? _TE;
            private int _NumCustomers;
            private int _NumProducts;
            private bool _IsFreeEdition;
            private bool _Conflict;
            /// <summary>
            /// Backs HasPaidUserWhileFree.
            /// </summary>
            private bool _HasStandardUserWhileFree;
            private bool _HasTooManyRegularEditionUsers;

            //__constructor___do_not_make_empty_constructor_
            //property_for_inputs
            public string AK {
                set { _AK = value; }
                get { return _AK; }
            }
            public string LK {
                set { _LK = value; }
                get { return _LK; }
            }
            public string HWI {
                set { _HWI = value; }
                get { return _HWI; }
            }
            public string TK {
                set { _TK = value; }
                get { return _TK; }
            }
            public EnumEdition.Enums? TE {
                set { _TE = value; }
                get { return _TE; }
            }

            //property_for_outputs
            public int NumCustomers {
                get { return _NumCustomers; }
                set { _NumCustomers = value; }
            }
            public int NumProducts {
                get { return _NumProducts; }
                set { _NumProducts = value; }
            }
            public bool IsFreeEdition {
                get { return _IsFreeEdition; }
                set { _IsFreeEdition = value; }
            }
            public bool HasLicenseConflict {
                get { return _Conflict; }
                set { _Conflict = value; }
            }
            public bool HasPaidUserWhileFree {
                get { return _HasStandardUserWhileFree; }
                set { _HasStandardUserWhileFree = value; }
            }
            public bool HasTooManyRegularEditionUsers {
                get { return _HasTooManyRegularEditionUsers; }
                set { _HasTooManyRegularEditionUsers = value; }
            }

            public CmdCheckInToDatabase(string AK, string LK, string HWI, string TK, EnumEdition.Enums? TE, bool isFreeEdition)
            {
                _AK = AK;
                _LK = LK;
                _HWI = HWI;
                _TK = TK;
                _TE = TE;
                _IsFreeEdition = isFreeEdition;
            }

            public static CmdCheckInToDatabase DoCheckIn(string AK, string LK, string HWI, string TK, EnumEdition.Enums? TE, bool isFreeEdition)
            {
                // Builds and executes the command in one call and returns the instance it built so
                // the caller can read the outputs.
                CmdCheckInToDatabase cmd = new CmdCheckInToDatabase(AK, LK, HWI, TK, TE, isFreeEdition);
                DataPortal.Execute(cmd);
                return cmd;
            }

            protected override void DataPortal_ExecuteBody()
            {
                // Order matters: counts come first, then stale rows are cleared so every later
                // count sees only rows under five minutes old, then paid users are counted, the
                // edition checks run, and only then is this machine's row replaced.
                using (ConnectionManager cnm = ConnectionManager.GetManager()) {
                    SqlConnection cn = cnm.Connection;
                    // Optimization: Updating the global product and customer count would count the number of products
                    // in use, not just in the system. So query them first. (but only once--not just every thread)
                    this.CountProductsAndCustomers(cn);

                    //Optimization: Clean all orphaned entries before any other cleaning check in procedure is performed.
                    CleanUpOrphanedEntries(cn);

                    // For the free edition, we want to check for paid users.
                    int num_standard_users;
                    int num_premium_users;
                    // Both counts exclude this hardware key, so this machine's own earlier row
                    // never counts against it.
                    GetNumberOfOtherPaidUsers(cn, out num_standard_users, out num_premium_users);
                    

                    // The edition is read straight from the session here, not from the
                    // IsFreeEdition input.
                    if (CurrentSession.EditionCurrent == EnumEdition.Enums.Free) {
                        // On the free edition only this flag is set; no conflict or user-limit
                        // check runs, and the check-in goes on to write its row.
                        HasPaidUserWhileFree = num_standard_users > 0 || num_premium_users > 0;
                    } else {
                        // Do the license conflict check only if we are NOT on trial.
                        if (!ActivationManager.Instance.IsOnTrial()) {
                            // On a conflict the method returns before ClearMyOldCheckIn, so no new
                            // row is written and this machine's old row is left to age out.
                            HasLicenseConflict = GetHasLicenseConflict(cn);
                            if (HasLicenseConflict) {
                                // Do not allow proceed.
                                return;
                            }
                        }

                        // Do the general edition overload check only if we are on or target Regular edition.
                        if (CurrentSession.EditionCurrent == EnumEdition.Enums.Regular) {
                            if (num_standard_users >= NUM_MAX_REGULAR_EDITION_USERS) {
                                // Returning here writes no row, so this machine drops out of other
                                // machines' counts once its old row is more than five minutes old.
                                HasTooManyRegularEditionUsers = true;
                                // Do not allow proceed.
                                return;
                            }
                        }
                    }

                    // Deleting and then inserting keeps one row for each combination of keys and
                    // hardware, with its CheckIn set to now.
                    this.ClearMyOldCheckIn(cn);
                    this.DoCheckInHelper(cn);

                    
                    // record license key, so we have a dumping place (sometimes, users have files with broken license keys)
                    if (this.LK != null) {
                        // Runs only for a non-null license key; IF NOT EXISTS keeps a single
                        // SYS_SavedLicenses row per key across repeated check-ins.
                        using (SqlCommand cmd1 = cn.CreateCommand()) {
                            cmd1.CommandType = CommandType.Text;
                            cmd1.CommandText = String.Format(
                                @"IF NOT EXISTS (SELECT 1 FROM SYS_SavedLicenses WHERE LicenseKey = {0}) INSERT INTO SYS_SavedLicenses (LicenseKey) VALUES ({0})"
                                , "@LK"
                            );
                            cmd1.Parameters.AddWithValue("@LK", LK);
                            cmd1.ExecuteNonQuery();
                        }
                    }
                }
            }

            private void DoCheckInHelper(SqlConnection cn)
            {
                // A trial row stores NULL license and activation keys plus the trial key and a
                // one-character edition code. Any other row stores the license and activation keys
                // with NULL trial columns. GetNumberOfOtherPaidUsers classifies rows by exactly
                // these two columns.
                if (ActivationManager.Instance.IsOnTrial()) {
                    // We are on trial, so we record TrialKey and TargetEdition
                    using (SqlCommand cmd = cn.CreateCommand()) {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = @"INSERT INTO Global_ActiveUsers (LicenseKey, ActivationKey, HardwareKey, CheckIn, TrialKey, TrialEdition) VALUES (NULL, NULL, @HWI, GETDATE(), @TK, @TE)";
                        object trialEdition = EnumEdition.GetOneCharacterText(TE);
                        // Null values are swapped for DBNull.Value, which ADO.NET needs in order
                        // to send SQL NULL.
                        cmd.Parameters.AddWithValue("@TK", TK == null ? (object)DBNull.Value : TK);
                        cmd.Parameters.AddWithValue("@TE", trialEdition == null ? DBNull.Value : trialEdition);
                        cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);
                        cmd.ExecuteNonQuery();
                    }
                } else {
                    using (SqlCommand cmd = cn.CreateCommand()) {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = @"INSERT INTO Global_ActiveUsers (LicenseKey, ActivationKey, HardwareKey, CheckIn, TrialKey, TrialEdition) VALUES (@LK, @AK, @HWI, GETDATE(), NULL, NULL)";
                        cmd.Parameters.AddWithValue("@LK", LK == null ? (object)DBNull.Value : LK);
                        cmd.Parameters.AddWithValue("@AK", AK == null ? (object)DBNull.Value : AK);
                        cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            private void ClearMyOldCheckIn(SqlConnection cn)
            {
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    // This is the same WHERE shape as CmdCheckOut, run on the command's own
                    // connection just before the insert.
                    cmd.CommandText = String.Format("DELETE FROM Global_ActiveUsers WHERE LicenseKey {0} AND ActivationKey {1} AND HardwareKey = {2}"
                        , LK == null ? "IS NULL" : "= @LK"
                        , AK == null ? "IS NULL" : "= @AK"
                        , "@HWI"
                    );
                    if (LK != null) {
                        cmd.Parameters.AddWithValue("@LK", LK);
                    }
                    if (AK != null) {
                        cmd.Parameters.AddWithValue("@AK", AK);
                    }
                    cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }

            private bool GetHasLicenseConflict(SqlConnection cn)
            {
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    // A conflict means another fresh row has the same license key but a different,
                    // non-null activation key, so rows with a NULL activation key, such as trial
                    // rows, never conflict. Null keys are sent as empty strings, so a null LK
                    // matches only rows whose LicenseKey is empty.
                    cmd.CommandText = String.Format(
                        @"SELECT COUNT(*) FROM Global_ActiveUsers WHERE LicenseKey = @LK AND ActivationKey IS NOT NULL AND ActivationKey <> @AK AND CheckIn > DATEADD(mi, -{0}, GETDATE())"
                        , NUM_MINS_ALLOWED_LASTCHECK_IN
                    );
                    cmd.Parameters.AddWithValue("@LK", LK ?? string.Empty);
                    cmd.Parameters.AddWithValue("@AK", AK ?? string.Empty);
                    object res = cmd.ExecuteScalar();
                    // COUNT(*) comes back as an int; any other result is treated as no conflict.
                    if (res is int) {
                        return (int)res > 0;
                    } else {
                        return false;
                    }
                }
            }
            
            private void GetNumberOfOtherPaidUsers(SqlConnection cn, out int numRegular, out int numPremium)
            {
                // Both outputs start at 0 and stay 0 when a query result is not an int.
                numRegular = 0;
                numPremium = 0;
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    // Counts fresh rows from other hardware whose ActivationKey matches this LIKE
                    // prefix or whose TrialEdition is 'R'; the second query does the same with its
                    // own prefix and 'P'.
                    cmd.CommandText = String.Format("SELECT COUNT(*) FROM Global_ActiveUsers WHERE (ActivationKey LIKE '02-L-R%' OR TrialEdition = 'R') AND HardwareKey <> @HWI AND CheckIn > DATEADD(mi, -{0}, GETDATE())"
                        , NUM_MINS_ALLOWED_LASTCHECK_IN
                    );
                    cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);
                    object res = cmd.ExecuteScalar();
                    if (res is int) {
                        numRegular = (int)res;
                    }
                }
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = String.Format("SELECT COUNT(*) FROM Global_ActiveUsers WHERE (ActivationKey LIKE '02-L-P%' OR TrialEdition = 'P') AND HardwareKey <> @HWI AND CheckIn > DATEADD(mi, -{0}, GETDATE())"
                        , NUM_MINS_ALLOWED_LASTCHECK_IN
                    );
                    cmd.Parameters.AddWithValue("@HWI", HWI ?? string.Empty);

                    object res = cmd.ExecuteScalar();
                    if (res is int) {
                        numPremium = (int)res;
                    }
                }
            }

            /// <summary>
            /// Static because it needs none of the keys; it deletes stale rows for every machine,
            /// not just this one. Example: a row checked in six minutes ago is removed, and one
            /// from four minutes ago stays.
            /// </summary>
            private static void CleanUpOrphanedEntries(SqlConnection cn)
            {
                // Clean up any outdated checking users.
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = String.Format(
                        @"DELETE FROM Global_ActiveUsers WHERE CheckIn < DATEADD(mi, -{0}, GETDATE())"
                        , NUM_MINS_ALLOWED_LASTCHECK_IN
                    );
                    cmd.ExecuteNonQuery();
                }
            }

            private void CountProductsAndCustomers(SqlConnection cn)
            {
                // Whole-table counts, left at 0 if a result is not an int; CheckInToDatabase adds
                // the two together for the read-only check.
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "SELECT COUNT(*) FROM BASE_Product";
                    object res = cmd.ExecuteScalar();
                    if (res is int) {
                        NumProducts = (int)res;
                    }
                }
                using (SqlCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "SELECT COUNT(*) FROM BASE_Customer";
                    object res = cmd.ExecuteScalar();
                    if (res is int) {
                        NumCustomers = (int)res;
                    }
                }
            }
        }
    }
}
