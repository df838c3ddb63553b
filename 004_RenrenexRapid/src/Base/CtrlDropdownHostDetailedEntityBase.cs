using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A dumb dropdown that interacts with a CtrlDropdownSubformDetailedEntityBase. All behaviours are implemented at the subform level.
    /// This dropdown also implements the DataGridView editing control interface, so it can be used in a grid
	/// </summary>
	public class CtrlDropdownHostDetailedEntityBase<T> : CtrlDropdownHost, IDropdownDisplayer, IDataGridViewEditingControl
        where T : class, IDisplayObject
	{

		#region members

		private object _NullValue = 0;	// placeholder
		protected ISearchDialogCriteria _SearchCriteria = null;

		private IDisplayDataSourceManager displayDataSourceManager;

        #endregion

		#region constructors

		public CtrlDropdownHostDetailedEntityBase()
		{
			InitializeComponent();

            // For dispose
            this.Disposed += new EventHandler(CtrlDropdownHostDetailedEntityBase_Disposed);
			this.textBox.TextChanged += new EventHandler(textBox_TextChanged);
			this.textBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);

            // Allows us to call virtuals
            this.Displayer = this;

			// Do it here for design mode
			this.textBox.ConvertEnterToTab = false;
		}

		/// <summary>
		/// Returns the EntityType for the selected dropdown
		/// </summary>
		/// <returns></returns>
		protected virtual EnumEntities.Enum DoGetEntityType()
		{
			return EnumEntities.Enum.Product;
		}

		/// <summary>
		/// Returns string description for default values (such as -2, -3 for root and leaf nodes etc), or null if no valid mapping was found.
		/// Should be overriden by descendant classes.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected virtual string DoCheckDefaultValue(object value)
		{
            // Only a boxed int of 0 maps to an empty display. Any other value returns null so the
            // caller falls back to ToString.
            if (value is int? && (int)value == 0 && ((int?)value != null))
			{
				return "";
			}

			return null;
		}

        protected virtual string DoGetTextFromValue()
        {
            throw new NotImplementedException();
        }
		#endregion

		#region event handling

		/// <summary>
		/// Null representation.
		/// </summary>
		[DefaultValue(0)]
		public object NullValue
		{
			get
			{
				return this._NullValue;
			}
			set
			{
				this._NullValue = value;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			if (!BaseUserControl.DesignMode)
			{
				displayDataSourceManager = EntityTypeInfo.GetDataSourceManager(this.DoGetEntityType());
				this.UpdateDataSource();
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ]
		public ISearchDialogCriteria SearchCriteria
		{
			get { return _SearchCriteria; }
			set { _SearchCriteria = value; }
		}

		public void ResetTextFromValue ()
		{
			this.textBox.Text = DoGetTextFromValue ();
		}

		#endregion

		#region IDropdownDisplayer Members

		public override object Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// This is your average generic EditingControl smell.  Check the logic with me:
				// 1. If you have a grid padded with empty rows, you cannot have NullValue (i.e. integer.MinValue) in the grid
				//    this is because DataGridView performs a very similar check to ours, decides the value has not
				//    changed. ignores the op, and fails to revert the grid if the control is invalid, thereby sucking
				//    evil data back into the base entity. VBG!
				//
				// 2. If the value has not changed, we do nothing.  Sometimes PrepareEditingControlForEdit is
				//    called multiple times which clears the modification flag
				//
				// 3. If the value has changed but we have switched between two different NullValue representations,
				//    which are the business object in placeholder mode and the DataGridView prerender event,
				//    we don't inform DataGridView because no changes have really taken place
				//
				// 4. In all other cases a change has taken place and we inform DataGridView that the current cell is dirty
				if (!object.Equals(base.Value, value))
				{
					// A change between two null representations updates the stored value but does
					// not mark the cell dirty, so the grid sees no edit.
					bool switchingBetweenNullRepresentations =
						SwitchingBetweenNullRepresentations(value, this.NullValue);

					// The value is stored before the grid is notified, so a grid reading the value
					// during NotifyCurrentCellDirty gets the new one.
					base.Value = value;

					if (!switchingBetweenNullRepresentations)
					{
						this.editingControlValueChanged = true;

						if (EditingControlDataGridView != null)
						{
							EditingControlDataGridView.NotifyCurrentCellDirty(true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Override to return specific display string for the value. For example map -2 to (Root).
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual string GetDisplay(object value)
		{
            if (this.DesignMode)
            {
                return "";
            }

			if (this.displayDataSourceManager == null)
			{
				// Before OnLoad has fetched the data source manager, the raw value is shown as
				// text.
				return value.ToString ();
			}

			IDisplayDataSource list = displayDataSourceManager.DataSource;

			// This is a linear scan of the whole cached list on every display call. Null entries
			// are skipped here but not in GetDisplayOrNull.
			foreach (IDisplayObject o in list)
			{
				if (o != null)
				{
					if (o.IdObject.Equals (value))
					{
						return o.Name;
					}
				}
			}

			string defaultValue = DoCheckDefaultValue (value);

			if (defaultValue != null)
			{
				return defaultValue;
			}

			return Convert.ToString (value);
		}
		
		/// <summary>
		/// Returns null and expects caller to do business logic. Has performance advantages over GetDisplay if returning null has business meaning
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public virtual string GetDisplayOrNull(object value)
		{
            if (this.DesignMode)
            {
                return null;
            }

			if (this.displayDataSourceManager == null)
			{
				return null;
			}

			IDisplayDataSource list = displayDataSourceManager.DataSource;

			foreach (IDisplayObject o in list)
			{
				if (o.IdObject.Equals (value))
				{
					return o.Name;
				}
			}

			return null;
		}
		#endregion

		/// <summary>
		/// The old subscription is removed before a new one is added. Because the cache-updated
		/// handler calls this method, it would otherwise pile up handlers on every cache update.
		/// </summary>
		public void UpdateDataSource()
		{
			if (this.displayDataSourceManager != null)
			{
				displayDataSourceManager.Unsubscribe (new EventHandler (displayDataSourceManager_CacheUpdatedEvent));
			}

            displayDataSourceManager = EntityTypeInfo.GetDataSourceManager(DoGetEntityType());
            displayDataSourceManager.WeakSubscribe(new EventHandler(displayDataSourceManager_CacheUpdatedEvent));
        }

        void displayDataSourceManager_CacheUpdatedEvent(object sender, EventArgs e)
		{
			this.UpdateDataSource ();
		}

        /// <summary>
        /// Hiding the shared subform keeps it from staying open over other controls after this host
        /// goes away.
        /// </summary>
        void CtrlDropdownHostDetailedEntityBase_Disposed(object sender, EventArgs e)
        {
            if (this.Subform != null)
            {
                this.Subform.Visible = false;
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ((CtrlDropdownSubformDetailedEntityBase<T>)Subform).OnMouseWheelPublic(e);
        }
		/// <summary>
		/// Every key must check the host first, because the subform is shared and may still point
		/// at another host.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// If this happens after a save with new object, we need to point the host and the subform to the new class.
			if (Subform.Host != this)
				Subform.SetHost(this);

			CtrlDropdownSubformDetailedEntityBase<T> subform = (CtrlDropdownSubformDetailedEntityBase<T>)Subform;

			if (keyData == Keys.Up)
			{
				Subform.UpdateVisibility ();
				subform.HandlerSelectUp ();
				return true;
			}

			if (keyData == Keys.Down)
			{
				Subform.UpdateVisibility ();
				subform.HandlerSelectDown ();
				return true;
			}

			if (keyData == Keys.Tab)
			{
				if (Subform.Visible)
				{
					if (textBox.Text == "")
					{
						subform.HandlerSelectNull ();
					} 
					else
					{
						// With text typed but nothing highlighted, Tab moves focus to the
						// subform's add button rather than leaving the control.
						if (!(subform.DoAnythingSelected ()))
						{
							subform.DoFocusAddButton();
							return true;
						}

                        subform.HandlerSelectCurrent();
					}
                }

                return base.ProcessCmdKey(ref msg, keyData);
			}

			if (keyData == Keys.Return)
            {
                if (this.Subform.Visible)
                {
                    var currentSubform = (CtrlDropdownSubformDetailedEntityBase<T>)Subform;

                    if (textBox.Text == "")
					{
						currentSubform.HandlerSelectNull ();
					} 
					else
					{
                        // A barcode match is tried before a plain text match. In a
                        // RenrenexDataGridView either match raises the barcode event and consumes
                        // the key. In other hosts it falls through to the tab below.
                        if (currentSubform.HandlerTrySelectCurrentFromBarcode())
                        {
                            if (this.EditingControlDataGridView is RenrenexDataGridView)
                            {
                                HandleBarcodeSent();
                                return true;
                            }
                        }
                        else if (currentSubform.HandlerSelectCurrent())
                        {
                            if (this.EditingControlDataGridView is RenrenexDataGridView)
                            {
                                HandleBarcodeSent();
                                return true;
                            }
                        }

                        // Nothing matched the typed text, so the text is cleared and Enter is
                        // swallowed, leaving focus in the control.
                        if (!(currentSubform.DoAnythingSelected()))
                        {
                            textBox.Text = "";
                            return true;
                        }
                    }
				}

                // Enter moves focus on like Tab, because ConvertEnterToTab is off for this text
                // box. Binding is then forced so the value is written to the source.
                SendKeys.Send("\t");
                OnEnterPressedForceDatabinding();
                return true;
			}

			if (keyData == Keys.PageUp)
			{
				Subform.UpdateVisibility ();
				((CtrlDropdownSubformDetailedEntityBase<T>)Subform).HandlerSelectPageUp ();
				return true;
			}

			if (keyData == Keys.PageDown)
			{
				Subform.UpdateVisibility ();
				((CtrlDropdownSubformDetailedEntityBase<T>)Subform).HandlerSelectPageDown ();
				return true;
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

        private void HandleBarcodeSent()
        {
            ((RenrenexDataGridView)EditingControlDataGridView).RaiseBarcodeScanned(this,EventArgs.Empty);
            OnEnterPressedForceDatabinding();
        }
	
		/// <summary>
		/// Clearing the text resets the value field directly to NullValue, bypassing the Value
		/// setter, so the grid is not told the cell is dirty.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if (textBox.Text == "")
			{
				this.value = this.NullValue;
			}

			Subform.UpdateFromText (textBox.Text);
        }

		#region datagridview editing control interface
		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
			this.ForeColor = dataGridViewCellStyle.ForeColor;
			this.BackColor = dataGridViewCellStyle.BackColor;

			textBox.Font = dataGridViewCellStyle.Font;
			textBox.ForeColor = dataGridViewCellStyle.ForeColor;
			textBox.BackColor = dataGridViewCellStyle.BackColor;
		}

		protected DataGridView dataGridView;

		public DataGridView EditingControlDataGridView
		{
			get { return dataGridView; }
			set { dataGridView = value; }
		}

		/// <summary>
		/// The formatted value is the raw value, not display text, so the grid receives the id.
		/// </summary>
		public object EditingControlFormattedValue
		{
			get { return this.value; }
			set { this.value = value; }
		}

		protected int rowIndex;

		public int EditingControlRowIndex
		{
			get { return rowIndex; }
			set { rowIndex = value; }
		}

		protected bool editingControlValueChanged;

		public bool EditingControlValueChanged
		{
			get { return editingControlValueChanged; }
			set { editingControlValueChanged = value; }
		}

		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			return base.BaseEditingControlWantsInputKey (keyData, dataGridViewWantsInputKey);
		}

		public Cursor EditingPanelCursor
		{
			get { return this.Cursor; }
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return EditingControlFormattedValue;
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
			if (selectAll)
			{
				textBox.SelectAll ();
			}

			textBox.Focus ();
		}

		public bool RepositionEditingControlOnValueChange
		{
			get { return false; }
		}

		#endregion

		#region Save with New Object
		public void HandleSavedWithNewObject(ISavedWithNewObject saver)
		{
			// Outside a grid the control itself takes the new id. In a grid, the bound row object
			// and the column's property are captured now, because the editing control will move to
			// other cells.
			if (EditingControlDataGridView == null)
			{
				saver.AddManagedOnSavedWithNewObject(this, this.NonDgvSavedWithNewObjectHandler);
				return;
			}

            if (EditingControlDataGridView.CurrentRow == null)
            {
                return;
            }
			object ro = EditingControlDataGridView.CurrentRow.DataBoundItem;
			int index = EditingControlDataGridView.CurrentCell.ColumnIndex;

			// A current cell with an out-of-range column index registers nothing.
			if (index < 0 || index >= EditingControlDataGridView.Columns.Count)
			{
				return;
			}
			string property = EditingControlDataGridView.Columns[index].DataPropertyName;

			saver.AddManagedOnSavedWithNewObject(this, this.CreateDgvSavedWithNewObjectHandler(ro, property));
		}

		private delegate void RefreshItems_Callback ();

		public void NonDgvSavedWithNewObjectHandler (object sender, int newObjectId)
		{
			// A saved record is picked up only when the dropdown is disposed or holds no real
			// selection: null, 0 or -1. Any other chosen id is left in place.
			if (this.IsDisposed || this.Value == null || ((this.Value as int?) != null && ((int)this.Value == 0 || (int)this.Value == -1)))
			{
				this.Value = newObjectId;
			}
		}

		public SavedWithNewObjectHandler CreateDgvSavedWithNewObjectHandler (object o, string property)
		{
			return new SavedWithNewObjectHandler(new DgvSavedWithNewObjectHandler(o, property).SavedWithNewObject);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CtrlDropdownHostDetailedEntityBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "CtrlDropdownHostDetailedEntityBase";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}

    public class CtrlDropdownHostVendor
        : CtrlDropdownHostDetailedEntityBase<VendorListCacheObject>
    {
        /// <summary>
        /// One subform is shared by all vendor dropdowns. It is created on first use and never
        /// released, which is why ProcessCmdKey has to re-point its host.
        /// </summary>
        private static CtrlDropdownSubformVendor mySubform = null;

        public CtrlDropdownHostVendor()
            : base()
        {
            if (!BaseUserControl.DesignMode)
            {
                // In design mode no subform is assigned, so key handling and mouse wheel, which
                // cast Subform, need runtime mode.
                this.Subform = (CtrlDropdownSubform)MySubform;
            }

            this.SearchCriteria = new DlgSearchVendor_SearchCriteria ();
        }

        private static CtrlDropdownSubformVendor MySubform
        {
            get
            {
                if (mySubform == null)
                {
                    mySubform = new CtrlDropdownSubformVendor();
                }
                return mySubform;
            }
        }
      
        protected override EnumEntities.Enum DoGetEntityType()
        {
            return EnumEntities.Enum.Vendor;
        }
        
        protected override string DoGetTextFromValue()
        {
            if (!(this.value is int?))
            {
                return "";
            }
            return VendorListCacheListManager.Instance.GetVendorName((int?)value);
        }

        protected override string DoCheckDefaultValue(object value)
        {
            if (!(value is int?))
            {
                return null;
            }

            // This unboxing succeeds because a null value fails the int? type test above.
            int intValue = (int)value;

            if (intValue == 0)
            {
                return "";
            }

            return null;
        }

        public override string GetDisplay(object value)
        {
            if (this.DesignMode)
            {
                return "";
            }

            // Non-int values, null included, show as empty for vendors, unlike the base class,
            // which shows their ToString.
            if (!(value is int?))
            {
                return "";
            }
            VendorListCacheObject o = VendorListCacheListManager.Instance.GetObject((int)value);

            if (o != null)
            {
                return o.Name;
            }

            string defaultValue = DoCheckDefaultValue(value);

            if (defaultValue != null)
            {
                return defaultValue;
            }

            return value.ToString();
        }

        public override string GetDisplayOrNull(object value)
        {
            if (this.DesignMode)
            {
                return null;
            }

            if (!(value is int?))
            {
                return null;
            }

            VendorListCacheObject o = VendorListCacheListManager.Instance.GetObject((int)value);

            if (o != null)
            {
                return o.Name;
            }

            return null;
        }

        public static void Generic_BarcodeScanned(object sender, EventArgs e)
        {
            var thisDropdown = sender as CtrlDropdownHostVendor;

            if (thisDropdown == null)
            {
                return;
            }

            DataGridView dgv = thisDropdown.EditingControlDataGridView;

            // Rows.Count - 2 is the last data row when the grid shows a trailing new row, e.g.
            // with 5 rows the scanned row has index 3 and the search starts at index 2.
            if (dgv.CurrentRow.Index == dgv.Rows.Count-2)
            {
                // We are in the second to last row, let's see if there's anything above us to scan another of

                if (thisDropdown.Value is int)
                {
                    // What's in the cell, make sure it's a number

                    for (int i = dgv.Rows.Count-3; i >= 0; i--)
                    {
                        if (dgv.Rows[i].DataBoundItem is IObjectWithItem)
                        {
                            IObjectWithItem ioi = (IObjectWithItem)dgv.Rows[i].DataBoundItem;
                            // The match has to both carry the same product id and accept a repeat
                            // scan; the first such row from the bottom wins and the loop stops
                            // there.
                            if ((int)thisDropdown.Value == ioi.ProdId && ioi is IBarcodeScanAnother)
                            {
                                ((IBarcodeScanAnother)ioi).BarcodeScanAnother(sender, e);
                                // Bit of a hack, throw away the current edit, better than displaying elsewhere
                                dgv.CancelEdit();
                                break;
                            }

                        }
                        
                    }
                }
            }

            // Every scan, matched or not, ends with the cursor on the first column of the last
            // row, ready for the next scan.
            dgv.CurrentCell = dgv[0, dgv.Rows.Count - 1];
        }

        

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtrlDropdownHostVendor
            // 
            this.Name = "CtrlDropdownHostVendor";
            this.ResumeLayout(false);

        }
    }



    public class CtrlDropdownReportParamColumns : CtrlDropdownHostMultiCheckboxes
    {

        #region members

        protected ReportParamColumn[] _Columns;

        #endregion

        #region event handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            RefreshChoices();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportParamColumn[] Columns
        {
            get
            {
                return _Columns;
            }
            set
            {
                _Columns = value;
                RefreshChoices();
            }
        }

        /// <summary>
        /// This runs on load and on every Columns assignment, so setting Columns before load
        /// rebuilds the labels twice.
        /// </summary>
        protected void RefreshChoices()
        {
            ReportParamColumn[] columns = GetColumnList();
            List<EnumDisplay> displayList = new List<EnumDisplay>();

            foreach (ReportParamColumn column in columns)
            {
                displayList.Add(new EnumDisplay(column.Value, column.DisplayText, column.PropertyName));
            }
            Labels = displayList;
        }

        /// <summary>
        /// A null Columns array yields an empty list, so RefreshChoices never sees null.
        /// </summary>
        protected virtual ReportParamColumn[] GetColumnList()
        {
            if (_Columns == null)
            {
                return new ReportParamColumn[0];
            }
            return _Columns;
        }

        [Bindable(true)]
        public List<int> SelectedValues
        {
            get
            {
                return GetSelectedValues();
            }
            set
            {
                SynchSelectedValues(value);
            }
        }

        private void SynchSelectedValues(List<int> values)
        {
            Dictionary<int, bool> knownValues = new Dictionary<int, bool>();

            // A duplicate id in the list makes Dictionary.Add throw, and a null list throws too.
            foreach (int value in values)
            {
                knownValues.Add(value, true);
            }

            // Every given id is marked checked. Ids left out are absent from the map, not mapped
            // to false.
            this.Values = knownValues;
        }

        private List<int> GetSelectedValues()
        {
            List<int> vals = new List<int>();

            // Only ids whose flag is true are returned, in the dictionary's enumeration order.
            foreach (int value in Values.Keys)
            {
                if (Values[value])
                {
                    vals.Add(value);
                }
            }

            return vals;
        }

        #endregion

        #region component iniitalization code generated by the VB gods
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtrlDropdownReportParamColumns
            // 
            this.Name = "CtrlDropdownReportParamColumns";
            this.ResumeLayout(false);

        }
        #endregion
    }

}
