/*
 * Shows a postal address, held in bindable properties, as read-only multi-line text and edits it
 * through a modal FmAddress dialog. Each property setter stores its value, pushes it to any data
 * binding of the same name, and rebuilds the text, which raises AddressChangedEvent. A left mouse
 * press, any key but Tab, or the "Edit" link opens the dialog. When the dialog closes, its result
 * is written back through the setters with refreshing paused, so the text is rebuilt once.
 * Disabling swaps the box's back color for SystemColors.Control and remembers the old color so it
 * can be restored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Renrenex.Rapid.Base
{
	public class CtrlAddress : BaseUserControl
	{
        /// <summary>
        /// Passed to the FmAddress dialog so it opens with this theme.
        /// </summary>
        private ModuleTheme _Theme = ColorSchemeConstants.SettingsModuleTheme;
        public ModuleTheme Theme
        {
            get { return _Theme; }
            set { _Theme = value; }
        }

		private string _AddressName;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string AddressName {
			get { return _AddressName; } 
			set {
				_AddressName=value;
				// WriteValue pushes the new value into the bound source, so values set in code (as
				// the dialog result is) reach the data source too, not only changes made through
				// the binding.
				var b = DataBindings["AddressName"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _Address1;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string Address1 {
			get { return _Address1; } 
			set {
				_Address1=value;
				var b = DataBindings["Address1"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _Address2;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string Address2 {
			get { return _Address2; } 
			set {
				_Address2=value;
				var b = DataBindings["Address2"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _City;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string City {
			get { return _City; } 
			set {
				_City=value;
				var b = DataBindings["City"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _State;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string State {
			get { return _State; } 
			set {
				_State=value;
				var b = DataBindings["State"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _Country;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string Country {
			get { return _Country; } 
			set {
				_Country=value;
				var b = DataBindings["Country"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _PostalCode;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string PostalCode {
			get { return _PostalCode; } 
			set {
				_PostalCode=value;
				var b = DataBindings["PostalCode"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private string _AddressRemarks;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public string AddressRemarks {
			get { return _AddressRemarks; } 
			set {
				_AddressRemarks=value;
				var b = DataBindings["AddressRemarks"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private int? _AddressType;
		[System.ComponentModel.Category("Data")]
		[System.ComponentModel.Bindable(true)]
		public int? AddressType
		{
			get { return _AddressType; }
			set
			{
				_AddressType = value;
				var b = DataBindings["AddressType"];
				// An empty type goes back as null, not DBNull, which the int? property cannot take.
				if (b != null) { b.DataSourceNullValue = null; b.WriteValue(); }
				RefreshTextBox();
			}
		}
		/// <summary>
		/// The name line is hidden by default, while the remarks and type lines are shown by
		/// default.
		/// </summary>
		private bool _HasAddressName=false;
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool HasAddressName 
		{
			get { return _HasAddressName; } 
			set {
				_HasAddressName=value;
				var b = DataBindings["HasAddressName"];
				if(b!=null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private bool _HasAddressRemarks = true;
		[System.ComponentModel.Category("Behavior")]
		public bool HasAddressRemarks
		{
			get { return _HasAddressRemarks; }
			set
			{
				_HasAddressRemarks = value;
				var b = DataBindings["HasAddressRemarks"];
				if (b != null) b.WriteValue();
				RefreshTextBox();
			}
		}
		private bool _HasAddressType = true;
		[System.ComponentModel.Category("Behavior")]
		public bool HasAddressType
		{
			get { return _HasAddressType; }
			set
			{
				_HasAddressType = value;
				var b = DataBindings["HasAddressType"];
				if (b != null) b.WriteValue();
				RefreshTextBox();
			}
		}

		public event EventHandler AddressChangedEvent;
		private void RaiseAddressChangedEvent()
		{
			var h = AddressChangedEvent;
			if(h!=null) h(this,new EventArgs());
		}


		/// <summary>
		/// The color to restore on re-enable; it is never set to SystemColors.Control, so disabling
		/// twice keeps the real color.
		/// </summary>
		private System.Drawing.Color originalBackColor = System.Drawing.Color.White;

		private System.ComponentModel.IContainer components = null;
		private CtrlStyledTextBox ctrlStyledTextBox;
		private System.Windows.Forms.LinkLabel label1;

		public CtrlAddress()
		{
			InitializeComponent();
			
			// ReadOnly keeps typing from changing the text; KeyPress opens the dialog instead.
			ctrlStyledTextBox.Multiline=true;
			ctrlStyledTextBox.AcceptsReturn=true;
			ctrlStyledTextBox.ReadOnly=true;
			ctrlStyledTextBox.BorderColor = System.Drawing.Color.LightGray;
			ctrlStyledTextBox.BorderStyle = BorderStyle.FixedSingle;

			// Re-adding the link first keeps it in front of the fill-docked text box, so it draws
			// on top of it.
			Controls.Clear();
			Controls.Add(this.label1);
			Controls.Add(ctrlStyledTextBox);
			ctrlStyledTextBox.EnabledChanged += ctrlStyledTextBox_EnabledChanged;
			
			this.label1.TabStop=false;
		}	

		/// <summary>
		/// Keeps the link in the bottom-right corner: a 150x150 control with a 25x13 link puts it
		/// at (120, 130).
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			System.Drawing.Point p = this.label1.Location;
			p.X = this.Size.Width-this.label1.Width-5;
			p.Y = this.Size.Height-this.label1.Height-7;
			this.label1.Location=p;
		}

		public BorderStyle BorderStyle
		{
			get { return ctrlStyledTextBox.BorderStyle; }
			set { ctrlStyledTextBox.BorderStyle = value; }
		}

		/// <summary>
		/// Mirrors the back color onto the box and remembers it unless it is the disabled gray.
		/// </summary>
		protected override void OnBackColorChanged (EventArgs e)
		{
			ctrlStyledTextBox.BackColor = this.BackColor;
			if(ctrlStyledTextBox.BackColor!=SystemColors.Control)
				originalBackColor = ctrlStyledTextBox.BackColor;
		}

		/// <summary>
		/// Disabling the whole control also disables the box (setTextBoxEnable is true).
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			ChangeUIFromEnabled(this.Enabled,true);
		}

		/// <summary>
		/// The box changed itself, so only the colors follow, and its Enabled value is not set
		/// again from its own handler.
		/// </summary>
		private void ctrlStyledTextBox_EnabledChanged(object sender, EventArgs e)
		{
			ChangeUIFromEnabled(ctrlStyledTextBox.Enabled,false);
		}

		/// <summary>
		/// Disabling saves the current color and shows gray; enabling restores the saved color.
		/// </summary>
		private void ChangeUIFromEnabled(bool enable,bool setTextBoxEnable)
		{
			if (!enable)
			{
				if(ctrlStyledTextBox.BackColor!=SystemColors.Control)
					originalBackColor = ctrlStyledTextBox.BackColor;
				
				ctrlStyledTextBox.BackColor = SystemColors.Control;
			}
			else
			{
				ctrlStyledTextBox.BackColor = originalBackColor;
			}
			// The link is only hidden here; enabling does not show it again.
			if(!enable)
				label1.Visible=false;
			if(setTextBoxEnable)
				ctrlStyledTextBox.Enabled = enable;
			this.Refresh();
		}

		/// <summary>
		/// Set while the dialog result is copied in, so the nine setters don't each rebuild the
		/// text and raise the event.
		/// </summary>
		bool dontRefreshTextBox=false;
		/// <summary>
		/// Adds each part only when it is non-empty (name and remarks also need their Has flag),
		/// each part followed by a line break. City and state share one line built by
		/// StringUtil.CityState. The event is raised on every rebuild, even if the text did not
		/// change.
		/// </summary>
		private void RefreshTextBox()
		{
			if(dontRefreshTextBox) return;
		
			string newText = "";
			if(_HasAddressName && !string.IsNullOrEmpty(_AddressName))
			{
				newText += _AddressName + Environment.NewLine;
			}
			if(!string.IsNullOrEmpty(_Address1))
			{
				newText += _Address1 + Environment.NewLine;
			}
			if(!string.IsNullOrEmpty(_Address2))
			{
				newText += _Address2 + Environment.NewLine;
			}
			var cityState = Renrenex.Rapid.Base.StringUtil.CityState(_City, _State);
			if (!string.IsNullOrEmpty(cityState))
			{
				newText += cityState + Environment.NewLine;
			}
			if(!string.IsNullOrEmpty(_Country))
			{
				newText += _Country + Environment.NewLine;
			}
			if(!string.IsNullOrEmpty(_PostalCode))
			{
				newText += _PostalCode + Environment.NewLine;
			}
			if(_HasAddressRemarks && !string.IsNullOrEmpty(_AddressRemarks))
			{
				newText += _AddressRemarks + Environment.NewLine;
			}
			if(_HasAddressType && _AddressType != null)
			{
				// The type line comes last and has no trailing line break.
				newText += "(" + EnumAddressType.GetEnumDisplay(_AddressType) + " Address)";
			}
			ctrlStyledTextBox.Text = newText;
			RaiseAddressChangedEvent();
		}

		/// <summary>
		/// Builds the dialog input from the backing fields and shows it modally over the parent
		/// form. The FormClosing handler copies the result in before the dialog is disposed. The
		/// returned Address may be null.
		/// </summary>
		public FmAddress_Address OpenAddressForm()
		{
			FmAddress_Address fmAddressObject = CreateAddressObjectFromProperties();
            using (FmAddress fmAddress = new FmAddress(true,fmAddressObject, this.Theme))
            {
                fmAddress.FormClosing += new FormClosingEventHandler(form_FormClosing);
                fmAddress.ShowDialog(this.ParentForm);
                return fmAddress.Address;
            }
		}

		private void form_FormClosing(object sender, FormClosingEventArgs e)
		{
			FmAddress fmAddress = (FmAddress)sender;
			// A null result leaves every property unchanged.
			if(fmAddress.Address!=null)
				WriteAddressObjectToProperties(fmAddress.Address);
		}

		/// <summary>
		/// The Has flags are not copied back, and each setter still calls WriteValue on its
		/// binding.
		/// </summary>
		private void WriteAddressObjectToProperties(FmAddress_Address address)
		{
			dontRefreshTextBox=true;
			this.AddressName=address.AddressName;
			this.Address1=address.Address1;
			this.Address2=address.Address2;
			this.City=address.City;
			this.State=address.State;
			this.Country=address.Country;
			this.PostalCode=address.PostalCode;
			this.AddressRemarks=address.AddressRemarks;
			this.AddressType=address.AddressType;
			dontRefreshTextBox=false;
			RefreshTextBox();
		}

		/// <summary>
		/// The Has flags go along so the dialog knows which optional fields are in use.
		/// </summary>
		private FmAddress_Address CreateAddressObjectFromProperties()
		{
			FmAddress_Address fmAddressObject = new FmAddress_Address();
			fmAddressObject.AddressName=this._AddressName;
			fmAddressObject.Address1=this._Address1;
			fmAddressObject.Address2=this._Address2;
			fmAddressObject.City=this._City;
			fmAddressObject.State=this._State;
			fmAddressObject.Country=this._Country;
			fmAddressObject.PostalCode=this._PostalCode;
			fmAddressObject.AddressRemarks=this._AddressRemarks;
			fmAddressObject.AddressType=this._AddressType;
			fmAddressObject.HasAddressName=this._HasAddressName;
			fmAddressObject.HasAddressRemarks=this._HasAddressRemarks;
			fmAddressObject.HasAddressType=this._HasAddressType;
			return fmAddressObject;
		}

		private void label1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OpenAddressForm();
		}

		/// <summary>
		/// The link shows only while the control is enabled and focus is on the control, the box or
		/// the link.
		/// </summary>
		private void ToggleEditLabelFromFocus()
		{
			if(!this.Enabled)
			{
				label1.Visible=false;
				return;
			}
			if(this.Focused || ctrlStyledTextBox.Focused || label1.Focused)
			{
				label1.Visible=true;
				return;
			}
			else
			{
				label1.Visible=false;
				return;
			}
		}
		
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
		}

		private void ctrlStyledTextBox_Enter(object sender, System.EventArgs e)
		{
		}

		private void ctrlStyledTextBox_Leave(object sender, System.EventArgs e)
		{
		}

		private void ctrlStyledTextBox_MouseEnter(object sender, System.EventArgs e)
		{
		}

		private void ctrlStyledTextBox_MouseLeave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// When focus is elsewhere, the link stays visible only while the cursor is still inside
		/// the control's screen rectangle. For example, a control at screen (100, 200) sized
		/// 150x150 keeps the link for a cursor at (250, 350), since both edges are inclusive.
		/// </summary>
		private void label1_MouseLeave(object sender, System.EventArgs e)
		{
			if(!this.Enabled)
			{
				label1.Visible=false;
				return;
			}
			if(this.Focused || ctrlStyledTextBox.Focused || label1.Focused)
			{
				label1.Visible=true;
				return;
			}
			int mx = Cursor.Position.X;
			int my = Cursor.Position.Y;
			System.Drawing.Point Loc = this.PointToScreen(System.Drawing.Point.Empty);
			if(mx>=Loc.X && my>=Loc.Y && mx<=Loc.X+this.Width && my<=Loc.Y+this.Height)
				label1.Visible=true;
			else
				label1.Visible=false;
		}

		/// <summary>
		/// Tab is let through so focus can move on without opening the dialog.
		/// </summary>
		private void ctrlStyledTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar!='\t' && this.Enabled)
				OpenAddressForm();
		}

		/// <summary>
		/// Only the left button opens the dialog.
		/// </summary>
		private void ctrlStyledTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.Enabled && e.Button==System.Windows.Forms.MouseButtons.Left)
				OpenAddressForm();
		}

		/// <summary>
		/// Releases the designer container, if any, before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.LinkLabel();
			this.ctrlStyledTextBox = new CtrlStyledTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ActiveLinkColor = System.Drawing.Color.DimGray;
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.DisabledLinkColor = System.Drawing.Color.DimGray;
			this.label1.ForeColor = System.Drawing.Color.DimGray;
			this.label1.LinkColor = System.Drawing.Color.DimGray;
			this.label1.Location = new System.Drawing.Point(116, 128);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 1;
			this.label1.TabStop = true;
			this.label1.Text = "Edit";
			this.label1.Visible = false;
			this.label1.VisitedLinkColor = System.Drawing.Color.DimGray;
			this.label1.MouseLeave += new System.EventHandler(this.label1_MouseLeave);
			this.label1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label1_LinkClicked);
			this.label1.Leave += new System.EventHandler(this.ctrlStyledTextBox_Leave);
			this.label1.Enter += new System.EventHandler(this.ctrlStyledTextBox_Enter);
			// 
			// ctrlStyledTextBox
			// 
			this.ctrlStyledTextBox.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlStyledTextBox.ConvertEnterToTab = true;
			this.ctrlStyledTextBox.ConvertEnterToTabForDialogs = false;
			this.ctrlStyledTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlStyledTextBox.Location = new System.Drawing.Point(0, 0);
			this.ctrlStyledTextBox.Multiline = true;
			this.ctrlStyledTextBox.Name = "ctrlStyledTextBox";
			this.ctrlStyledTextBox.Size = new System.Drawing.Size(150, 150);
			this.ctrlStyledTextBox.TabIndex = 0;
			this.ctrlStyledTextBox.MouseLeave += new System.EventHandler(this.ctrlStyledTextBox_MouseLeave);
			this.ctrlStyledTextBox.Leave += new System.EventHandler(this.ctrlStyledTextBox_Leave);
			this.ctrlStyledTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlStyledTextBox_MouseDown);
			this.ctrlStyledTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlStyledTextBox_KeyPress);
			this.ctrlStyledTextBox.Enter += new System.EventHandler(this.ctrlStyledTextBox_Enter);
			this.ctrlStyledTextBox.MouseEnter += new System.EventHandler(this.ctrlStyledTextBox_MouseEnter);
			// 
			// CtrlAddress
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ctrlStyledTextBox);
			this.Name = "CtrlAddress";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
