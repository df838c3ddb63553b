#region Using

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


using Renrenex.Rapid.Module;

#endregion


namespace Renrenex.Rapid.Base
{
[DefaultBindingProperty("Value")]
public partial class CtrlDropdownHostLanguage : CtrlDropdownHost, IDropdownDisplayer, IDataGridViewEditingControl
{
    #region Constructors

    
    #endregion

    #region Domain Specific
					
    /// <summary>
    /// Shared by all instances and created on first use; it outlives any one control, so each host
    /// must hide or re-host it rather than own it.
    /// </summary>
    private static CtrlDropdownSubformLanguage mySubform ;

    private static CtrlDropdownSubformLanguage MySubform
    {
        get
        {
            if (mySubform == null)
            {
                mySubform = new CtrlDropdownSubformLanguage();
            }
            return mySubform;
        }
    }

    private IDisplayDataSourceManager displayDataSourceManager;
    protected System.Windows.Forms.DataGridView dataGridView;
    protected int rowIndex;
    protected bool valueChanged;

    private delegate void RefreshItems_Callback();

    public enum RelatedItemSource { DataBindingsBindingSource = 1, DataGridViewDataBoundObject = 2 }
	
    /// <summary>
    /// Name of the property read from the bound object or grid row to get the related item id.
    /// </summary>
    private string _ItemSourceProperty ="ProdId";
    public String ItemSourceProperty
	{
		get { return _ItemSourceProperty; }
		set { _ItemSourceProperty = value; }
	}

    private RelatedItemSource _ItemSource = RelatedItemSource.DataBindingsBindingSource;
    public RelatedItemSource ItemSource
	{
		get { return _ItemSource; }
		set { _ItemSource = value; }
	}


    private int? GetItemIdFromDataSource()
	{
        try
        {
            // Only the first binding counts, and only when its data source is a BindingSource.
            if (ItemSourceProperty == null || DataBindings == null || DataBindings.Count == 0 || ! (DataBindings[0].DataSource is BindingSource))
                return null;

            object sourceDataSource = ((BindingSource)DataBindings[0].DataSource).DataSource;

            if (sourceDataSource == null)
                return null;

            // A property that is missing or throws yields null through the catch; a property that
            // is not an int also yields null because of the as cast.
            int? result =  Csla.Utilities.CallByName(sourceDataSource, ItemSourceProperty, Csla.CallType.Get,new object[0]) as int?;

            return result;
        }
        catch (Exception)
        {
            return null;
        }

    }

    private int? GetItemIdFromDGV()
	{
        try
        {
            if (dataGridView == null || dataGridView.CurrentRow == null || dataGridView.CurrentRow.DataBoundItem == null)
                return null;

            object sourceDataSource = dataGridView.CurrentRow.DataBoundItem;

            int? result = Csla.Utilities.CallByName(sourceDataSource, ItemSourceProperty, Csla.CallType.Get,new object[0]) as int?;

            return result;
        }
        catch (Exception)
        {
            return null;
        }
	}

	/// <summary>
	/// Reads the related item id from either the form binding or the current grid row, as
	/// ItemSource selects; null when neither yields an int.
	/// </summary>
	internal int? AssociatedItem
	{
		get
		{
			switch (this.ItemSource)
			{
				case RelatedItemSource.DataBindingsBindingSource:
					return GetItemIdFromDataSource();
				case RelatedItemSource.DataGridViewDataBoundObject:
					return GetItemIdFromDGV();
				default:
					return null;
			}
		}
	}

    protected virtual string DoCheckDefaultValue(object value)
    {
        int? intVal = value as int?;

        // Only a boxed 0 displays as empty text; anything else returns null so GetDisplay falls
        // back to the number, e.g. 0 gives "" and 42 missing from the cache gives "42".
        if (intVal == 0 && intVal.HasValue)
        {
            return @"";
        }
        else
        {
            return null;
        }
    }    

    private object _NullValue =null;
    [ DefaultValue (null) ]
    public object NullValue
    {
        get {return _NullValue;}
        set {_NullValue = value;}
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        if (! BaseUserControl.DesignMode)
        {
            displayDataSourceManager = EntityTypeInfo.GetDataSourceManager(EnumEntities.Enum.Language);                  
            UpdateDataSource();
        } 
    }

    [Bindable(true)]
    public override object Value 
    {
        get
        {
            return base.Value;
        }

        set
        {
            if (!object.Equals(base.Value, value))
            {
                base.Value = value;
                this.valueChanged = true;

                if (EditingControlDataGridView != null )
                {
                    // Tells the grid the cell has an uncommitted edit so it will pull the new
                    // value when the edit ends.
                    EditingControlDataGridView.NotifyCurrentCellDirty(true);                          
                }
            }
        }
    }

    public string GetDisplay(object value)
    {
        if (base.DesignMode)
            return @"";
            
        // Null and non-int values, such as strings, display as empty text.
        if (!(value as int?).HasValue)
        {
            return @"";
        }

        //  Else, If value in cache, return if from cache
        LanguageCacheObject item =  LanguageCacheListManager.Instance.GetObject((int)value) ;
        if (item != null)
        {
            return item.Name ;
        }

        //  Else, we do not have access to the value so for some UI classes we can 
        //  check that the value is gt 0. For more details check this virtual method.
        string strVal = DoCheckDefaultValue(value);

        if (strVal != null)
        {
            return strVal;
        }
        else
        {
            return value.ToString();
        }

    }

    /// <summary>
    /// Same lookup as GetDisplay, but unknown ids give null instead of their number, so callers can
    /// tell a name from no name.
    /// </summary>
    public string GetDisplayOrNull(object value)
    {
        if (base.DesignMode)
            return null;
            
        if (!(value as int?).HasValue)
        {
            return null;
        }

        //  Else, If value in cache, return if from cache
        LanguageCacheObject item =  LanguageCacheListManager.Instance.GetObject((int)value) ;
        if (item != null)
        {
            return item.Name;
        }

        return null;

    }

    /// <summary>
    /// Unsubscribe first so repeated calls leave a single handler on the manager.
    /// </summary>
    public void UpdateDataSource()
    {
        if (displayDataSourceManager != null)
        {
            displayDataSourceManager.Unsubscribe(displayDataSourceManager_CacheUpdatedEvent);
        }

        displayDataSourceManager = EntityTypeInfo.GetDataSourceManager(EnumEntities.Enum.Language);
        displayDataSourceManager.WeakSubscribe(displayDataSourceManager_CacheUpdatedEvent);
    }

    /// <summary>
    /// Each cache update fetches the manager again and re-subscribes to it.
    /// </summary>
    private void displayDataSourceManager_CacheUpdatedEvent(object sender, EventArgs e)
    {
        UpdateDataSource();
    }

    private void CtrlDropdownHostLanguage_Disposed(object sender, EventArgs e)
    {
        if (displayDataSourceManager != null)
        {
            displayDataSourceManager.Unsubscribe(displayDataSourceManager_CacheUpdatedEvent);
        }

        // Hide the shared subform here, since it stays alive after this control is gone.
        if (Subform != null)
        {
            Subform.Visible = false;
        }
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        ((CtrlDropdownSubformLanguage)Subform).OnMouseWheelPublic(e);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {

        // The subform is one static instance shared by every language dropdown, so before any key
        // is handled it is re-pointed at whichever control currently has the keys.
        if (Subform.Host != this)
        {
            Subform.SetHost(this);
        }

        // NB: Delegate to Subform as many key processing events required by it
        //     also need to checked directly textbox (enter etc)

        //     (NB: overriding IsInputKey() would be a more proper way of doing this, but
        //      does not work if the ContainerControl does not process the message in
        //      grid-view edit situations.)

        // Handle cursor up/down with special parameter values

        if (keyData == Keys.Up)
        {
            ((CtrlDropdownSubformLanguage)Subform).HandlerSelectUp();
            // Returning true consumes the key so a grid or form does not also act on it.
            return true;
        }

        if (keyData == Keys.Down)
        {
            ((CtrlDropdownSubformLanguage)Subform).HandlerSelectDown();
            return true;
        }

        // Handle tab move out of the control ...
        // ... reset selected item to on form
        // that then processes the tab key as normal
        if (keyData == Keys.Tab)
        {
            // Empty text clears the selection; otherwise the highlighted row is taken only if no
            // link is already selected, and the tab then proceeds normally.
            if (textBox.Text == "")
            {
                ((CtrlDropdownSubformLanguage)Subform).HandlerSelectNull();
            }
            else if (! ((CtrlDropdownSubformLanguage)Subform).LinkIsSelected)
            {
                ((CtrlDropdownSubformLanguage)Subform).HandlerSelectCurrent();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Enter is not turned into Tab by the text box, because the constructor sets
        // ConvertEnterToTab to false, so a tab is sent here after committing the choice.
        if (keyData == Keys.Enter)
        {
            if (textBox.Text == "")
            {
                ((CtrlDropdownSubformLanguage)Subform).HandlerSelectNull();
            }
            else
            {
                ((CtrlDropdownSubformLanguage)Subform).HandlerSelectCurrent();
            }

            // Emulate tab - move through the controls
            System.Windows.Forms.SendKeys.Send("\t");
            
            // Notify edit control has finished so the grid lies dormant but
            // will accept other mouse events.  (My preference)
            OnEnterPressed ();

            return true;
        }

        // Process page up and down events ...
        if (keyData == Keys.PageUp)
        {
            ((CtrlDropdownSubformLanguage)Subform).HandlerSelectPageUp();
            return true;
        }
        if (keyData == Keys.PageDown)
        {
            ((CtrlDropdownSubformLanguage)Subform).HandlerSelectPageDown();
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }


    // Text change handler....
    // ... would like better handling of the case when user removes text - but the list box looses focus!
    // ... could set subform visible to false when user removes all text (for uncertain situations) or
    //  instead restrict by size ~ 1 or less etc et al...
    private  void textBox_TextChanged(object sender, EventArgs e)
    {
        //  Set Null if no test as some code checks for Value eq Null Value on every change, 
        //  not only at Leave 

        if (textBox.Text == "" )
        {
            value = NullValue;
        }


        Subform.UpdateFromText(textBox.Text);
    }

    // On focus leave ensure that if one of the boundary controls
    // is text selected that take selection -
    //
    // ... changed such that this does not put a value if
    //     the value is changed at the same time elsewhere    
    private  void textBox_FocusLeave(object sender, EventArgs e)
    {
        //  This handles the tricky case of leaving a full/filled but unselected drop down box
        //  So that the system picks the obvious answer

        if (! ((CtrlDropdownSubformLanguage)Subform).HasSelection())
        {
            // Leaving without a selection falls back to the current language, not to NullValue.
            value = LanguageHelper.Instance.CurrentLanguage.LanguageId ;
        }
    }


    #endregion

    #region IDataGridViewEditingControl Members



    #region IDataGridViewEditingControl Members

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
        this.Font = dataGridViewCellStyle.Font;
        this.ForeColor = dataGridViewCellStyle.ForeColor;
        this.BackColor = dataGridViewCellStyle.BackColor;

        //  Note the its the TextBox on the control which we must also propogate these to
        this.textBox.Font = dataGridViewCellStyle.Font;
        this.textBox.ForeColor = dataGridViewCellStyle.ForeColor;
        this.textBox.BackColor = dataGridViewCellStyle.BackColor;
    }

    public System.Windows.Forms.DataGridView EditingControlDataGridView
    {
        get
        {
            return dataGridView;
        }

        set
        {
            dataGridView = value;
        }
    }

    public object EditingControlFormattedValue
    {
        get
        {
            // The formatted value is the raw language id, not the display name.
            return value;
        }

        set
        {
            this.value = value;
        }
    }

    // Passed through from the DataGridView
    public int EditingControlRowIndex
    {
        get
        {
            return rowIndex;
        }

        set
        {
            rowIndex = value;
        }
    }

    public bool EditingControlValueChanged
    {
        get
        {
            return valueChanged;
        }

        set
        {
            valueChanged = value;
        }
    }

    // Special keys not overriden in this class we therefore delegate for special
    // grids treatment ...
    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
        return BaseEditingControlWantsInputKey (keyData, dataGridViewWantsInputKey);   
    }

    public System.Windows.Forms.Cursor EditingPanelCursor
    {
        get
        {
            return base.Cursor;
        }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
        return this.EditingControlFormattedValue;
    }

    // Handle focus events / if the user enters the cell
    // select text when requested.
    public void PrepareEditingControlForEdit(bool selectAll)
    {         
        // Select first, then focus, so the grid's request to select all is kept when editing
        // starts.
        if (selectAll)
        {
            ((TextBoxBase)this.textBox).SelectAll();
        }

        textBox.Focus(); 
    }

    public bool RepositionEditingControlOnValueChange
    {
        get
        {
            // False keeps the grid from moving the control when the value changes.
            return false;
        }
    }

    #endregion


    #endregion


}

}
