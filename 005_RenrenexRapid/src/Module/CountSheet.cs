/*
 * Models an inventory count sheet whose status moves from open through snapshot (in progress) to
 * complete, or to cancelled. Static factories check authorization through one shared instance,
 * then load or create the sheet through the CSLA data portal. Lines are added in bulk from
 * stored-procedure results and skip item/location/sublocation keys the sheet already holds.
 * GetSnapshot fills each line's missing SnapshotQty with on-hand stock through GetSnapshotCommand.
 * GetCompletingStockAdjustment then turns counted-minus-snapshot differences into a stock
 * adjustment, and MarkComplete closes the sheet. The Enable* properties derive from status,
 * permissions and line quantities, and the change handlers re-announce them so bound controls
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Csla;
using System.Security;
using Csla.Core;
using Csla.Data;
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Count sheet business object layered on GenCountSheet. Status, the line list and persistence
    /// come from the base class; this class adds workflow, validation and snapshot logic.
    /// </summary>
    [Serializable()]
    public class CountSheet : GenCountSheet
    {
        /// <summary>
        /// Status codes of a sheet: started (open), snapshot taken (in progress), completed and
        /// cancelled.
        /// </summary>
        public const int STATUS_START = (int)EnumCountSheetStatus.Enums.Open;
        public const int STATUS_SNAPSHOT = (int)EnumCountSheetStatus.Enums.InProgress;
        public const int STATUS_COMPLETE = (int)EnumCountSheetStatus.Enums.Complete;
        public const int STATUS_CANCELLED = (int)EnumCountSheetStatus.Enums.Cancelled;

        /// <summary>
        /// Backing field for SecurityInstance. It stays null until the first access and then holds
        /// the one instance that the static factories use for permission checks.
        /// </summary>
        protected static CountSheet securityInstance;

        /// <summary>
        /// Lazily creates a throwaway CountSheet through the protected constructor. Static methods
        /// use it to call the instance permission checks (CanAddObject, CanGetObject) before any
        /// real sheet exists.
        /// </summary>
        public static CountSheet SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new CountSheet();
                }
                return securityInstance;
            }
        }

        /// <summary>
        /// Throws SecurityException before touching the data portal if the user may not add.
        /// Otherwise it returns a freshly created sheet marked clean.
        /// </summary>
        public static CountSheet NewCountSheet()
        {
            if (!SecurityInstance.CanAddObject()) { throw new SecurityException("User not authorized to add CountSheet"); }

            CountSheet Result = DataPortal.Create<CountSheet>();
            Result.MarkClean(); // Don't use a property set because this generates the Property Changed event (MarkNew does!!!)
            return Result;
        }

        /// <summary>
        /// Loads one sheet by id after the view-permission check. An unauthorized caller gets a
        /// SecurityException, not a null.
        /// </summary>
        public static CountSheet GetCountSheet(int id)
        {
            if (!SecurityInstance.CanGetObject())
            {
                throw new System.Security.SecurityException("User not authorized to view a resource");
            }
            return DataPortal.Fetch<CountSheet>(new Criteria(id));
        }

        /// <summary>
        /// Fetches a specific version of the sheet, using the two-argument Criteria. It then stores
        /// the caller-supplied maxVersion on the result, so the caller can compare the loaded
        /// version with the latest one.
        /// </summary>
        public static CountSheet GetCountSheet(int id, int version, int maxVersion)
        {

            if (!SecurityInstance.CanGetObject())
            {
                throw new System.Security.SecurityException("User not authorized to view a resource");
            }
            CountSheet Result = DataPortal.Fetch<CountSheet>(new Criteria(id, version));
            // Set after the fetch returns, so the value comes from the caller rather than from the
            // data read by the fetch.
            Result.MaxVersion = maxVersion;
            return Result;
        }

        protected CountSheet()
        { }

        #region Custom Copy From

        /// <summary>
        /// Prepares a copy to act as a brand-new sheet. Dates, batch link and number are wiped,
        /// status is reset, and attachments are dropped while line data is left as copied.
        /// </summary>
        internal override void DoCustomCloneFrom(CountSheet source)
        {
            _AdjustmentDttm = null;
            _CompletedDate = null;
            _InventoryLogBatchId = null;
            _SnapshotDttm = null;
            // An empty number makes EnsureHasDocNo request a fresh document number when the copy
            // is first inserted.
            _CountSheetNumber = "";
            
            // ALL NEW COPIES ARE IN START STATUS
            _Status = STATUS_START;
            // List-changed events are suppressed while clearing, so bound views and handlers do
            // not react to each removed attachment. They are switched back on straight afterwards.
            CountSheetAttachmentList.RaiseListChangedEvents = false;
            this.CountSheetAttachmentList.Clear();
            CountSheetAttachmentList.RaiseListChangedEvents = true;
            
        }
        #endregion  CUSTOM COPY FROM

        #region ValidationRules

        protected override void DoAddCustomBusinessRules()
        {
            // Attaches the duplicate check to the CountSheetLineList property name. It is re-run
            // whenever a PropertyHasChanged("CountSheetLineList") is raised, as in the line-list
            // change handlers below.
            ValidationRules.AddRule(ValidationNoDuplicateLineItems, "CountSheetLineList");

            base.DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Validation code.
        /// </summary>
        public static bool ValidationNoDuplicateLineItems(object target, RuleArgs e)
        {
            // Reads the property named in the rule arguments by reflection, so the rule works for
            // whatever property it is registered against. Here that is CountSheetLineList.
            CountSheetLineList CountSheetLineList = (CountSheetLineList)Csla.Utilities.CallByName(target, e.PropertyName, CallType.Get);
            // A missing list counts as valid, so the rule never fails on a sheet with no line
            // list.
            if (CountSheetLineList == null) return true;

            // HasDuplicateEntries decides what counts as a duplicate. When it finds one, the
            // description is set and false marks the sheet invalid.
            if (CountSheetLineList.HasDuplicateEntries())
            {
                e.Description = "Cannot have duplicate line items with the same item and full location";
                return false;
            }
            return true;
        }
        #endregion  VALIDATION RULES


        /// <summary>
        /// Cancels the counsheet
        /// </summary>
        /// <returns>True is the status was changed to cancelled, False if it was already completed or cancelled.</returns>
        public Boolean CancelCountSheet()
        {
            // Completed and cancelled are terminal. Open or in-progress sheets move to cancelled,
            // and the method reports whether the status actually changed.
            if (this.Status == CountSheet.STATUS_COMPLETE ||
                this.Status == CountSheet.STATUS_CANCELLED)
            {
                return false;
            }
            else
            {
                this.Status = CountSheet.STATUS_CANCELLED;
                return true;
            }
        }

        #region GenCommonCode
        /// <summary>
        /// Returns the object's own PropertyChanged handler. A change to IsValid or Status
        /// re-raises every Enable* property, because each of them is computed from those values.
        /// </summary>
        protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return delegate(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Only these two property names trigger the cascade. Other property changes leave
                // the Enable* notifications alone.
                if (e.PropertyName == "IsValid" ||
                    e.PropertyName == "Status")
                {
                    PropertyHasChanged("EnableSnapshot");
                    PropertyHasChanged("EnableCancel");
                    PropertyHasChanged("EnableComplete");
                    PropertyHasChanged("EnableAddRemoveLines");
                    PropertyHasChanged("EnableTableCountedQtyColumn");
                    PropertyHasChanged("EnableTableColumns");
                }
            };
        }

        /// <summary>
        /// Returns the handler for the line list's ListChanged events. It maps line-level changes
        /// to the sheet-level properties that depend on them.
        /// </summary>
        protected override ListChangedEventHandler DoCountSheetLineListChangedHandler()
        {
            return delegate(object sender, ListChangedEventArgs e)
            {
                // && binds tighter than ||, so any add or delete fires this. An ItemChanged fires
                // it only when no descriptor is given or CountedQty or SnapshotQty changed, the
                // two quantities EnableComplete inspects.
                if (e.ListChangedType == ListChangedType.ItemDeleted ||
                   e.ListChangedType == ListChangedType.ItemAdded ||
                   e.ListChangedType == ListChangedType.ItemChanged &&
                   (e.PropertyDescriptor == null ||
                   e.PropertyDescriptor.Name == "CountedQty" ||
                   (e.PropertyDescriptor.Name == "SnapshotQty" )))
                {
                    PropertyHasChanged("EnableComplete");
                }
                // EnableSnapshot depends only on whether lines lack a SnapshotQty. So ItemChanged
                // triggers it only for that property or a null descriptor, and every add or delete
                // triggers it too.
                if (e.ListChangedType == ListChangedType.ItemDeleted ||
                    e.ListChangedType == ListChangedType.ItemAdded ||
                    e.ListChangedType == ListChangedType.ItemChanged &&
                   (e.PropertyDescriptor == null ||
                   (e.PropertyDescriptor.Name == "SnapshotQty")))
                {
                    PropertyHasChanged("EnableSnapshot");
                }

                // ItemChanged also appears on its own in this OR chain, so every line edit,
                // whatever the property, raises the list change. That re-checks the duplicate-line
                // rule attached to CountSheetLineList.
                if (e.ListChangedType == ListChangedType.ItemDeleted ||
                    e.ListChangedType == ListChangedType.ItemChanged ||
                    e.ListChangedType == ListChangedType.ItemAdded ||
                    e.ListChangedType == ListChangedType.ItemChanged &&
                   (e.PropertyDescriptor == null ||
                   (e.PropertyDescriptor.Name == "ProdId" ||
                    e.PropertyDescriptor.Name == "LocationId" ||
                    e.PropertyDescriptor.Name == "Sublocation" )))
                {
                    PropertyHasChanged("CountSheetLineList");
                }
            };
        }
        #endregion  GEN COMMON CODE

        #region ObjectFactory Methods

        /// <summary>
        /// New sheets get the current local time as their start date. No other field is defaulted
        /// here.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            this.StartedDate = new SmartDate(DateTime.Now);
        }
        /// <summary>
        /// The document number is obtained on the same connection just before the base insert
        /// writes the row, so the inserted row already carries it.
        /// </summary>
        protected override void DataPortal_InsertBody(SqlConnection cn)
        {
            // Populate the Document No from a unique system wide DOC field in the DBase (Care with concurrency)
            EnsureHasDocNo(cn);

            base.DataPortal_InsertBody(cn);
        }

        /// <summary>
        /// Also runs on update, so a sheet saved earlier without a number receives one on its next
        /// save.
        /// </summary>
        protected override void DataPortal_UpdateBody(SqlConnection cn)
        {
            // Populate the Document No from a unique system wide DOC field in the DBase (Care with concurrency)
            EnsureHasDocNo(cn);

            base.DataPortal_UpdateBody(cn);
        }

        /// <summary>
        /// Calls a stored procedure that hands out the next document number through an output
        /// parameter. It runs only when the sheet has no number yet, so an existing number is never
        /// replaced.
        /// </summary>
        private void EnsureHasDocNo(SqlConnection cn)
        {
            if (CountSheetNumber == null || CountSheetNumber == String.Empty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "_INV_CountSheet_GetDocNo";
                    // The output parameter needs an explicit size because it is variable length.
                    // 20 characters is the most this read accepts back.
                    SqlParameter p = new SqlParameter("@DocNo", SqlDbType.VarChar);
                    p.Direction = ParameterDirection.Output;
                    p.Size = 20;
                    cm.Parameters.Add(p);
                    cm.ExecuteNonQuery();
                    // Written to the backing field instead of the property, so no PropertyChanged
                    // event fires mid-save.
                    _CountSheetNumber = (String)cm.Parameters["@DocNo"].Value;
                }
            }
        }
        #endregion  FACTORY METHODS

        #region Business Methods and Properties
        /// <summary>
        /// Takes a stock snapshot for lines without one. The checks run in order: edit permission,
        /// then validity, then EnableSnapshot, and each failure throws. Lines that already have a
        /// SnapshotQty keep it.
        /// </summary>
        public void GetSnapshot()
        {
            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource"); // User can not update this Count Sheet line Item
            }

            if (!IsValid)
            {
                throw new ValidationException("Cannot get a snapshot when the Count Sheet is invalid");
            }

            if (!EnableSnapshot)
            {
                throw new ValidationException("Snapshot is currently disabled");
            }

            // Only lines still lacking a snapshot are sent to the server. With three lines, one
            // already snapshotted, the query list has two entries.
            List<ItemAndLocation> queryItemAndLocation = new List<ItemAndLocation>();
            foreach (CountSheetLine line in CountSheetLineList)
            {
                if (line.SnapshotQty == null)
                {
                    queryItemAndLocation.Add(new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation));
                }
            }

            // Execute returns a new command instance carrying the results, so the returned object
            // must be reassigned before its quantities are read.
            GetSnapshotCommand cmd = new GetSnapshotCommand(queryItemAndLocation);
            cmd = DataPortal.Execute(cmd);

            // Each returned key is matched against every line with ItemAndLocation.Equals. Lines
            // sharing the same item, location and sublocation all receive the same quantity.
            foreach (ItemAndLocation location in cmd.quantities.Keys)
            {
                foreach (CountSheetLine line in CountSheetLineList)
                {
                    if (new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation).Equals(location))
                    {
                        // Re-checked so a line given a snapshot earlier is never overwritten.
                        if (line.SnapshotQty == null)
                        {
                            line.SnapshotQty = cmd.quantities[location];
                        }
                    }
                }
            }

            // The timestamp and status move to in progress even if no line received a quantity.
            this.SnapshotDttm = new SmartDate(DateTime.Now);
            this.Status = CountSheet.STATUS_SNAPSHOT;
        }

        /// <summary>
        /// True only when the user may edit (and add, for a new sheet), the status is open or in
        /// progress, and at least one valid line has no SnapshotQty. Invalid lines are ignored.
        /// </summary>
        public bool EnableSnapshot
        {
            get
            {
                if (IsNew && !CanAddObject())
                {
                    return false;
                }

                if (!CanEditObject())
                {
                    return false;
                }

                if (Status != CountSheet.STATUS_START && Status != CountSheet.STATUS_SNAPSHOT)
                {
                    return false;
                }

                // Returns on the first valid line without a snapshot. An empty list, or one where
                // every valid line is snapshotted, falls through to false.
                foreach (CountSheetLine line in CountSheetLineList)
                {
                    if (line.IsValid)
                    {
                        if ((line.SnapshotQty == null))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns a stock adjustment that can be used to complete the count sheet.
        /// </summary>
        public StockAdjustment GetCompletingStockAdjustment()
        {
            if (IsNew && !CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add a resource"); // User can not add this Count Sheet cause EDIT Forms are limited to only single Add Object
            }

            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource"); // User can not update this Count Sheet cause EDIT Forms are limited to only single Edit Object
            }

            if (!IsValid)
            {
                throw new ValidationException("Cannot complete the Count Sheet when it's invalid");
            }

            if (!EnableComplete)
            {
                throw new ValidationException("Snapshot is currently disabled");
            }

            // Builds a new adjustment without saving it. The caller decides what to do with the
            // returned object.
            StockAdjustment Result = StockAdjustment.NewStockAdjustment();

            foreach (CountSheetLine line in CountSheetLineList)
            {
                // Lifted decimal subtraction yields null when either quantity is null. For
                // example, counted 12 and snapshot 10 give 2, while counted null gives null.
                decimal? difference = line.CountedQty - line.SnapshotQty;
                // The net effect is that only lines with a non-null, non-zero difference become
                // adjustment lines. For example, 10 counted against 10 snapshotted adds nothing.
                if (difference != null && (difference != 0 || difference == null))
                {
                    StockAdjustmentLine adjLine = Result.StockAdjustmentLineList.AddNew();
                    adjLine.ProdId = line.ProdId;
                    adjLine.LocationId = line.LocationId;
                    adjLine.Sublocation = line.Sublocation;
                    // Called after the item and location are set, so the adjustment line can look
                    // up the quantity before for that exact position.
                    adjLine.UpdateQuantityBefore();
                    // A positive difference means more stock was counted than the snapshot
                    // recorded, and a negative one means less.
                    adjLine.Difference = line.CountedQty - line.SnapshotQty;
                }
            }

            // The sheet number and id are copied as reason and record link only when the sheet has
            // a non-empty number, which it has once it has been saved.
            if (this.CountSheetNumber != null && this.CountSheetNumber.Length > 0)
            {
                Result.Reason = this.CountSheetNumber;
                Result.RecordId = this.CountSheetId;
            }
            return Result;
        }

        /// <summary>
        /// Uses the same permission, validity and EnableComplete gate as
        /// GetCompletingStockAdjustment, then sets the completed status. It does not create or save
        /// the adjustment itself.
        /// </summary>
        public void MarkComplete()
        {
            if (IsNew && !CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add a resource"); // User can not add this Count Sheet cause EDIT Forms are limited to only single Add Object
            }

            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource"); // User can not update this Count Sheet cause EDIT Forms are limited to only single Edit Object
            }

            if (!IsValid)
            {
                throw new ValidationException("Cannot complete the Count Sheet when it's invalid");
            }

            if (!EnableComplete)
            {
                throw new ValidationException("Snapshot is currently disabled");
            }

            this.Status = CountSheet.STATUS_COMPLETE;
            // A completed date that already holds a value is kept. Only a null or empty SmartDate
            // is replaced with the current time.
            if (this.CompletedDate == null || this.CompletedDate.Value.IsEmpty)
            {
                this.CompletedDate = new SmartDate(DateTime.Now);
            }
        }

        /// <summary>
        /// True only when the user may edit, the status is in progress, and every valid line has
        /// both a snapshot and a counted quantity.
        /// </summary>
        public bool EnableComplete
        {
            get
            {
                if (IsNew && !CanAddObject())
                {
                    return false;
                }

                if (!CanEditObject())
                {
                    return false;
                }

                // Completion requires a snapshot to have been taken first, so open sheets can
                // never be completed.
                if (Status != CountSheet.STATUS_SNAPSHOT)
                {
                    return false;
                }

                 // Invalid lines are skipped here as well. A sheet with no lines, or only invalid
                 // ones, passes this loop and returns true.
                 foreach (CountSheetLine line in CountSheetLineList)
                {
                    if (line.IsValid)
                    {
                        if  (line.SnapshotQty == null || line.CountedQty == null)
                        {
                            return false;
                        }
                    }
                }

                return true;

            }
        }
        /// <summary>
        /// A sheet that has never been saved cannot be cancelled. Open or in-progress sheets can be
        /// cancelled by users with edit rights.
        /// </summary>
        public bool EnableCancel
        {
            get
            {

                if (IsNew )
                {
                    return false;
                }

                if (!CanEditObject())
                {
                    return false;
                }

                if (Status != CountSheet.STATUS_START && Status != CountSheet.STATUS_SNAPSHOT)
                {
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// Saves the Count Sheet
        /// </summary>
        protected void SaveServerSide(SqlConnection cn)
        {
            // Performs the save on a connection the caller supplies. It runs the delete, add and
            // edit permission checks in that order before any database work.
            if (IsDeleted && !CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            }

            if (IsNew && !CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add a resource");
            }
            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource");
            }

            // The before-save hook runs before the dirty check, so a change it makes counts toward
            // deciding whether to write.
            GenDoBeforeSave();
            // A clean sheet skips the insert or update, but the before and after hooks still run.
            if (IsDirty)
            {
                if (this.IsNew)
                    DataPortal_InsertBody(cn);
                else
                    DataPortal_UpdateBody(cn);
            }
            GenDoAfterSave();
        }


        /// <summary>
        /// Runs the base preparation first, then drops lines that never had a product chosen.
        /// </summary>
        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();

            RemoveNonAssignedLineItems();
        }

        /// <summary>
        /// Removes every line whose ProdId is zero or negative, meaning no product was assigned.
        /// </summary>
        private void RemoveNonAssignedLineItems()
        {
            // ToArray copies the matches first, so the list is not changed while the Where query
            // is still enumerating it.
            foreach (var line in
                CountSheetLineList.Where(x => x.ProdId <= 0).ToArray())
            {
                    CountSheetLineList.Remove(line);
            }
        }

        /// <summary>
        /// Lines may be added or removed only while the sheet is open, before any snapshot.
        /// </summary>
        public bool EnableAddRemoveLines
        {
            get
            {
                return Status == CountSheet.STATUS_START;
            }
        }

        /// <summary>
        /// Same rule as EnableAddRemoveLines, exposed under a separate name for binding the table's
        /// columns.
        /// </summary>
        public bool EnableTableColumns
        {
            get
            {
                return Status == CountSheet.STATUS_START;
            }
        }


        /// <summary>
        /// Overridden only to add Browsable(true), so property grids and binding tools list
        /// IsValid. The value is unchanged from the base.
        /// </summary>
        [Browsable(true)]
        public override bool IsValid
        {
            get
            {
                return base.IsValid;
            }
        }

        /// <summary>
        /// Counted quantities stay editable while the sheet is open or in progress, and become
        /// read-only once it is completed or cancelled.
        /// </summary>
        public bool EnableTableCountedQtyColumn
        {
            get
            {
                return Status == CountSheet.STATUS_START || Status == CountSheet.STATUS_SNAPSHOT;
            }
        }

        /// <summary>
        /// Collects the key of every current line into a set, so bulk adds can test for an existing
        /// key without rescanning the list.
        /// </summary>
        private HashedSet<ItemAndLocation> GetExistingItemAndLocations()
        {
            HashedSet<ItemAndLocation> existing = new HashedSet<ItemAndLocation>();
            ItemAndLocation location;
            foreach (CountSheetLine line in CountSheetLineList)
            {
                location = new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation);
                existing.Add(location);
            }
            return existing;
        }

        /// <summary>
        /// Adds a line for every item/location/sublocation the stored procedure returns for the
        /// given products, skipping keys already on the sheet. It returns how many lines were
        /// added.
        /// </summary>
        public int AddByProducts(List<int> items)
        {
            // Runs a server round trip through the data portal. The results come back sorted by
            // item name, location name and sublocation.
            List<ItemAndLocation> toAdd = GetAddCountSheetEntriesCommand.AddByItem(items);
            int result = 0;

            //this is tested with a data entry grid, each new addnew invokes a list changed event that causes StackOverflowException
            CountSheetLineList.RaiseListChangedEvents = false;

            // Built from the lines present before this call and extended as lines are added, so a
            // key returned twice adds only one line. For example, keys A, B, A with A already
            // present add one line and return 1.
            HashedSet<ItemAndLocation> existing = GetExistingItemAndLocations();
            foreach (ItemAndLocation location in toAdd)
            {
                if (!existing.Contains(location))
                {
                    existing.Add(location);
                    CountSheetLine line = CountSheetLineList.AddNew();
                    line.ProdId = location.ProdId;
                    line.LocationId = location.LocationId;
                    line.Sublocation = location.Sublocation;
                    result++;
                }
            }
            // Events are restored before ResetBindings, so bound views receive one full refresh
            // rather than one event per added line.
            CountSheetLineList.RaiseListChangedEvents = true;
            // The list-change handler did not run during the suppressed adds, and this reset is
            // the single notification that follows them.
            CountSheetLineList.ResetBindings();
            return result;
        }

        /// <summary>
        /// Same flow as AddByProducts, but the candidate lines come from the given location ids.
        /// They are sorted by location name, sublocation and then item name.
        /// </summary>
        public int AddByLocations(IEnumerable<int> locationIds)
        {
            List<ItemAndLocation> toAdd = GetAddCountSheetEntriesCommand.AddByLocations(locationIds);
            int result = 0;

            //this is tested with a data entry grid, each new addnew invokes a list changed event that causes StackOverflowException
            CountSheetLineList.RaiseListChangedEvents = false;

            HashedSet<ItemAndLocation> existing = GetExistingItemAndLocations();
            foreach (ItemAndLocation location in toAdd)
            {
                if (!existing.Contains(location))
                {
                    existing.Add(location);
                    CountSheetLine line = CountSheetLineList.AddNew();
                    line.ProdId = location.ProdId;
                    line.LocationId = location.LocationId;
                    line.Sublocation = location.Sublocation;
                    result++;
                }
            }
            CountSheetLineList.RaiseListChangedEvents = true;
            CountSheetLineList.ResetBindings();
            return result;
        }

        #endregion


        #region Csla 3.6 Begins

        #region GenCommonCode
        /// <summary>
        /// Method form of the handler returned by DoGetPropertyChangedEventHandler. It makes the
        /// same IsValid/Status-to-Enable* notifications.
        /// </summary>
        private void OnMyPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid" ||
                e.PropertyName == "Status")
            {
                PropertyHasChanged("EnableSnapshot");
                PropertyHasChanged("EnableCancel");
                PropertyHasChanged("EnableComplete");
                PropertyHasChanged("EnableAddRemoveLines");
                PropertyHasChanged("EnableTableCountedQtyColumn");
                PropertyHasChanged("EnableTableColumns");
            }
        }

        /// <summary>
        /// Method form of the handler returned by DoCountSheetLineListChangedHandler, with the same
        /// conditions. Because ItemChanged is also listed on its own in the last test, any item
        /// edit raises the CountSheetLineList change.
        /// </summary>
        private void OnCountSheetLineListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemDeleted ||
                e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.ItemChanged &&
               (e.PropertyDescriptor == null ||
               e.PropertyDescriptor.Name == "CountedQty" ||
               (e.PropertyDescriptor.Name == "SnapshotQty")))
            {
                PropertyHasChanged("EnableComplete");
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted ||
                e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.ItemChanged &&
               (e.PropertyDescriptor == null ||
               (e.PropertyDescriptor.Name == "SnapshotQty")))
            {
                PropertyHasChanged("EnableSnapshot");
            }

            if (e.ListChangedType == ListChangedType.ItemDeleted ||
                e.ListChangedType == ListChangedType.ItemChanged ||
                e.ListChangedType == ListChangedType.ItemAdded ||
                e.ListChangedType == ListChangedType.ItemChanged &&
               (e.PropertyDescriptor == null ||
               (e.PropertyDescriptor.Name == "ProdId" ||
                e.PropertyDescriptor.Name == "LocationId" ||
                e.PropertyDescriptor.Name == "Sublocation")))
            {
                PropertyHasChanged("CountSheetLineList");
            }
        }
        #endregion  GEN COMMON CODE

        #endregion  CSLA 3.6 COMMON CODE

        #region inner classes
        
        /// <summary>
        /// Data-portal command that asks a stored procedure for item/location/sublocation
        /// combinations. The filter is either product ids or location ids, and the other list is
        /// passed as null.
        /// </summary>
        [Serializable]
        public class GetAddCountSheetEntriesCommand : RenrenexCommandBase
        {
            /// <summary>
            /// Product id filter. It is null when the command runs by location.
            /// </summary>
            private IEnumerable<int> items;
            private IEnumerable<int> locations;
            /// <summary>
            /// Filled by DataPortal_ExecuteBody and read by the static helpers once Execute has
            /// returned the populated copy.
            /// </summary>
            internal List<ItemAndLocation> results;

            public GetAddCountSheetEntriesCommand(IEnumerable<int> items, IEnumerable<int> locations)
            {
                this.items = items;
                this.locations = locations;
            }

            /// <summary>
            /// Runs the command with products only, then sorts the returned list in place so items
            /// are grouped together.
            /// </summary>
            public static List<ItemAndLocation> AddByItem(IEnumerable<int> items)
            {
                var command = new GetAddCountSheetEntriesCommand(items, null);
                command = DataPortal.Execute(command);
                command.results.Sort(SortByItemNameLocationNameSublocation);
                return command.results;
            }

            /// <summary>
            /// Runs the command with locations only, then sorts so entries are grouped by location.
            /// </summary>
            public static List<ItemAndLocation> AddByLocations(IEnumerable<int> locations)
            {
                var command = new GetAddCountSheetEntriesCommand(null, locations);
                command = DataPortal.Execute(command);
                command.results.Sort(SortByLocationNameSublocationItemName);
                return command.results;
            }

            /// <summary>
            /// Comparison for List.Sort that orders by item name, then location name, then
            /// sublocation. For example, (Bolt, A-1) sorts before (Bolt, B-2), which sorts before
            /// (Nut, A-1).
            /// </summary>
            internal static int SortByItemNameLocationNameSublocation(ItemAndLocation l1, ItemAndLocation l2)
            {
                int d = string.Compare(l1.GetItemName(), l2.GetItemName());
                if (d != 0)
                {
                    return d;
                }

                // Location names come from a cache keyed by LocationId. string.Compare is
                // culture-sensitive and sorts null before any string.
                d = string.Compare(LocationCacheListManager.Instance.GetLocationName(l1.LocationId), LocationCacheListManager.Instance.GetLocationName(l2.LocationId));
                if (d != 0)
                {
                    return d;
                }

                // Sublocation is the last tie-breaker, compared directly as strings.
                return string.Compare(l1.Sublocation, l2.Sublocation);
            }

            /// <summary>
            /// Location-first ordering: location name, then sublocation, then item name, so all
            /// entries for one bin sit together.
            /// </summary>
            internal static int SortByLocationNameSublocationItemName(ItemAndLocation l1, ItemAndLocation l2)
            {
                int d = string.Compare(LocationCacheListManager.Instance.GetLocationName(l1.LocationId), LocationCacheListManager.Instance.GetLocationName(l2.LocationId));
                if (d != 0)
                {
                    return d;
                }

                d = string.Compare(l1.Sublocation, l2.Sublocation);
                if (d != 0)
                {
                    return d;
                }

                return string.Compare(l1.GetItemName(), l2.GetItemName());
            }

            /// <summary>
            /// Runs on the data-portal side. It opens a managed connection and reads one
            /// ItemAndLocation per row returned by the stored procedure.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                results = new List<ItemAndLocation>();

                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_INV_CountSheet_AddCountSheetEntries";
                        // Both id lists are passed as formatted parameters. One of them is null,
                        // depending on whether the command runs by item or by location.
                        cmd.Parameters.AddWithValue("@ProdIds", SQLIntListCreator.GetList(items));
                        cmd.Parameters.AddWithValue("@LocationIds", SQLIntListCreator.GetList(locations));

                        using (NullableDataReader reader = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            while (reader.Read())
                            {
                                // ItemAndLocation is a value type, so default gives a fresh zeroed
                                // value and its fields can be assigned directly before it is
                                // added.
                                ItemAndLocation location = default(ItemAndLocation);
                                location.ProdId = reader.GetInt32("ProdId");
                                location.LocationId = reader.GetInt32("LocationId");
                                location.Sublocation = reader.GetString("Sublocation");
                                results.Add(location);
                            }
                        }
                    }
                }
            }
        }

        //Note this is a public type because we need to be able to use it in a DataPortal_Execute
        [Serializable()]
        public class GetSnapshotCommand : RenrenexCommandBase
        {
            /// <summary>
            /// Snapshot quantities keyed by position, filled on the server side and read by
            /// GetSnapshot and GetQuantity after Execute returns.
            /// </summary>
            internal Dictionary<ItemAndLocation, Decimal> quantities;
            /// <summary>
            /// Positions to look up. Cleared at the end of the server-side execution.
            /// </summary>
            internal List<ItemAndLocation> queryItemAndLocation;

            public GetSnapshotCommand(List<ItemAndLocation> queryItemAndLocation)
            {
                this.queryItemAndLocation = queryItemAndLocation;
            }

            /// <summary>
            /// Looks up the stock of a single position through the same command, passing 0m as the
            /// default when the position is not in the returned dictionary.
            /// </summary>
            public static decimal GetQuantity(ItemAndLocation location)
            {
                GetSnapshotCommand cmd = new GetSnapshotCommand(new List<ItemAndLocation>() { location });
                cmd = Csla.DataPortal.Execute(cmd);
                return cmd.quantities.GetWithDefault(location, 0m);
            }

            /// <summary>
            /// Issues one stored-procedure call per requested position on a shared connection. For
            /// n positions that means n round trips to the database.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                quantities = new Dictionary<ItemAndLocation, decimal>();
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    // Duplicate positions in the query list simply overwrite the same dictionary
                    // key with the same lookup result.
                    foreach (ItemAndLocation queryLocation in queryItemAndLocation)
                    {
                        using (SqlCommand cmd = cn.CreateCommand())
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "_BASE_Inventory_GetByItemAndLocation";
                            cmd.Parameters.AddWithValue("@ProdId", queryLocation.ProdId);
                            cmd.Parameters.AddWithValue("@LocationId", queryLocation.LocationId);
                            cmd.Parameters.AddWithValue("@Sublocation", queryLocation.Sublocation);
                            // Output parameter declared as decimal(18,4), so returned quantities
                            // keep up to four decimal places.
                            SqlParameter rp = new SqlParameter("@Quantity", SqlDbType.Decimal);
                            rp.Scale = 4;
                            rp.Precision = 18;
                            rp.Direction = ParameterDirection.Output;
                            cmd.Parameters.Add(rp);
                            cmd.ExecuteNonQuery();
                            // A database NULL quantity is stored as 0, so every queried position
                            // gets an entry in the dictionary.
                            quantities[queryLocation] = cmd.Parameters["@Quantity"].Value == DBNull.Value ? 0 : (decimal)cmd.Parameters["@Quantity"].Value;
                        }
                    }
                }
                // Drops the query list once it is no longer needed, so the command returned to the
                // client carries only the quantities.
                queryItemAndLocation = null;
            }
        }
        #endregion inner classes
    }
}
