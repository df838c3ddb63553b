/*
 * A WinForms login dialog that acts as the view for a LoginFormPresenter, created in the
 * constructor. Button clicks, user closing and disposal are passed on to the presenter. Control
 * values, visibility and enabled state are bound to a LoginFormViewModel, which arrives through
 * SetupDataSources. When the password box is hidden, the remember-login, message and error
 * controls move up by the box height plus 13 pixels, and they move back down when it reappears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base {

	/// <summary>
	/// Represents the form that requests user name and password for login.
	/// </summary>
	public class FmLogin : FormWithFormClicked, ILoginForm {

		private LoginFormPresenter _presenter;

		private IContainer components;
		private BindingSource userCacheListBindingSource;
		private CtrlCustomPanel ctrlCustomPanel2;
		private CtrlStyledComboBox txBxUserName;
		private Label lblError;
		private CtrlStyledButton skinButton2;
		private CtrlStyledButton skinButton1;
		private Label label1;
		private Label label2;
		private Label lblMsg;
		private CtrlStyledTextBox txBxPassword;
		private CtrlStyledPictureBox ctrlStyledPictureBox1;
		private CtrlStyledCheckBox ctrlRememberLogin;
		private Label lblRememberLogin;
		private BindingSource loginFormViewModelBindingSource;

		public FmLogin() {
			InitializeComponent();
			_presenter = new LoginFormPresenter(this);
			Shown += FmLogin_Shown;
		}

		private void FmLogin_Shown(object sender, EventArgs e) {
			// With the designer height of 20, the shift is 33 pixels, so lblError would move from
			// 239 to 206.
			int  resize = txBxPassword.Height + 13;

			if (!txBxPassword.Visible) {
				lblRememberLogin.Top -= resize;
				lblMsg.Top           -= resize;
				lblError.Top         -= resize;
				ctrlRememberLogin.Top -= resize;
			}
			// The handler is subscribed only after the first adjustment, so it reacts to later
			// toggles and the offset is not applied twice.
			txBxPassword.VisibleChanged += txBxPassword_VisibleChanged;
		}

		protected override void OnLoad(EventArgs e) {
			// Layout stays suspended while bindings and language updates land. ResumeLayout(false)
			// does not force an immediate layout pass.
			SuspendLayout();
			base.OnLoad(e);
			InitializeVisibleDataBindings();
			Disposed += LoginForm_Disposed;
			_presenter.OnLoad();
			UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);
		}

		/// <summary>
		/// ShowPassword drives both label2 and txBxPassword, so the label and its box always appear
		/// or disappear together.
		/// </summary>
		private void InitializeVisibleDataBindings() {
			ctrlRememberLogin.DataBindings.Add("Visible", 
				loginFormViewModelBindingSource, "ShowRememberLogin", 
				true, DataSourceUpdateMode.OnPropertyChanged);

			lblRememberLogin.DataBindings.Add("Visible", 
				loginFormViewModelBindingSource, "ShowRememberLogin", 
				true, DataSourceUpdateMode.OnPropertyChanged);

			lblError.DataBindings.Add("Visible", 
				loginFormViewModelBindingSource, "ShowError", 
				true, DataSourceUpdateMode.OnPropertyChanged);

			label2.DataBindings.Add("Visible", 
				loginFormViewModelBindingSource, "ShowPassword", 
				true, DataSourceUpdateMode.OnPropertyChanged);

			lblMsg.DataBindings.Add("Visible", 
				loginFormViewModelBindingSource, "ShowStatusMessage", 
				true, DataSourceUpdateMode.OnPropertyChanged);

			txBxPassword.DataBindings.Add("Visible", 
				loginFormViewModelBindingSource, "ShowPassword", 
				true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// This must stay symmetric with FmLogin_Shown, so that a hide followed by a show puts
		/// every control back where it started.
		/// </summary>
		private void txBxPassword_VisibleChanged(object sender, EventArgs e) {
			int resize = txBxPassword.Height + 13;

			if (txBxPassword.Visible) {
				lblRememberLogin.Top  += resize;
				lblMsg.Top            += resize;
				lblError.Top          += resize;
				ctrlRememberLogin.Top += resize;
				return;
			}
			lblRememberLogin.Top  -= resize;
			lblMsg.Top            -= resize;
			lblError.Top          -= resize;
			ctrlRememberLogin.Top -= resize;
		}

		private void ExitButton_Click(object sender, EventArgs e) {
			_presenter.Exit();
		}

		private void LoginButton_Click(object sender, EventArgs e) {
			// The finally block restores the cursor even if Login throws.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try {
				_presenter.Login();
			}
			finally {
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		private void LoginForm_Disposed(object sender, EventArgs e) {
			_presenter.Disposed();
		}

		private void FmLogin_FormClosed(object sender, FormClosedEventArgs e) {
			// Closes for other reasons, such as Windows shutdown, do not notify the presenter.
			if (e.CloseReason == CloseReason.UserClosing) {
				_presenter.FormClosed();
			}
		}

		void ILoginForm.SetupDataSources(LoginFormViewModel viewModel, IEnumerable<UserCacheObject> activeUsers) {
			loginFormViewModelBindingSource.DataSource = viewModel;
			// Mono's bindings do not follow PropertyChanged, so they are all read again at each change.
			// The Enabled ones never write back: Mono disables the form under a modal box, which would lock it.
			viewModel.PropertyChanged += delegate { loginFormViewModelBindingSource.ResetBindings(false); };
			userCacheListBindingSource.DataSource = activeUsers;
		}

		void ILoginForm.PromptToChangeConnection() {
			// Set the cursor back to default.
			System.Windows.Forms.Cursor.Current = Cursors.Default;

			PopupDialogResult result = DlgPopupDialog.ShowDialog(this, PopupDialogType.Question, 
				"Change Connection", "Cancel", "Cannot connect to the database.  Do you want to change connection?");
			// The login form is hidden while the connection dialog is open, and it is shown again
			// after that dialog closes, whatever its result.
			if (result == PopupDialogResult.Proceed) {
				Hide();
				using (ConnectionSettingsForm f = new ConnectionSettingsForm()) {
					f.ShowDialog(this);
				}
				Show();
			}
		}

		void IForm.Show() {
			// Through IForm, showing the form is modal, so the caller blocks until it closes.
			ShowDialog();
		}

		void IForm.Hide() {
			Hide();
		}

		void IForm.Close() {
			Close();
		}

		object IForm.Invoke(Delegate method) {
			return Invoke(method);
		}

		void ILoginForm.NotifyUserThatApplicationIsClosing() {
			// Invoke and BeginInvoke need a live handle, so the notice is dropped if there is
			// none.
			if (IsDisposed || !IsHandleCreated) {
				return;
			}
			Action del = () => {
				DlgPopupDialog.ShowDialog(this, 
					PopupDialogType.Info,
					"The inFlow database was updated by another user. inFlow will now close.");
			};
			if (InvokeRequired) {
				// BeginInvoke queues the popup on the UI thread and does not make the calling
				// thread wait.
				BeginInvoke(del);
			}
			else {
				del();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The binding sources start out typed to LoginFormViewModel and UserCacheList only for
		/// design. The Enabled bindings use Never, and the combo's SelectedValue writes the chosen
		/// user's Name into UserName.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FmLogin));
			ctrlCustomPanel2 = new CtrlCustomPanel();
			ctrlRememberLogin = new CtrlStyledCheckBox();
			loginFormViewModelBindingSource = new BindingSource(components);
			lblRememberLogin = new Label();
			ctrlStyledPictureBox1 = new CtrlStyledPictureBox();
			txBxUserName = new CtrlStyledComboBox();
			userCacheListBindingSource = new BindingSource(components);
			lblError = new Label();
			skinButton2 = new CtrlStyledButton();
			skinButton1 = new CtrlStyledButton();
			label1 = new Label();
			label2 = new Label();
			lblMsg = new Label();
			txBxPassword = new CtrlStyledTextBox();
			ctrlCustomPanel2.SuspendLayout();
			((ISupportInitialize)loginFormViewModelBindingSource).BeginInit();
			((ISupportInitialize)ctrlStyledPictureBox1).BeginInit();
			((ISupportInitialize)userCacheListBindingSource).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel2
			// 
			ctrlCustomPanel2.BackColor = Color.White;
			ctrlCustomPanel2.BackColor2 = Color.White;
			ctrlCustomPanel2.BorderColor = Color.FromArgb(166, 166, 166);
			ctrlCustomPanel2.BorderWidth = 2;
			ctrlCustomPanel2.Controls.Add(ctrlRememberLogin);
			ctrlCustomPanel2.Controls.Add(lblRememberLogin);
			ctrlCustomPanel2.Controls.Add(ctrlStyledPictureBox1);
			ctrlCustomPanel2.Controls.Add(txBxUserName);
			ctrlCustomPanel2.Controls.Add(lblError);
			ctrlCustomPanel2.Controls.Add(skinButton2);
			ctrlCustomPanel2.Controls.Add(skinButton1);
			ctrlCustomPanel2.Controls.Add(label1);
			ctrlCustomPanel2.Controls.Add(label2);
			ctrlCustomPanel2.Controls.Add(lblMsg);
			ctrlCustomPanel2.Controls.Add(txBxPassword);
			ctrlCustomPanel2.Dock = DockStyle.Fill;
			ctrlCustomPanel2.Location = new Point(0, 0);
			ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			ctrlCustomPanel2.Size = new Size(350, 350);
			ctrlCustomPanel2.StickyParent = null;
			ctrlCustomPanel2.TabIndex = 0;
			// 
			// ctrlRememberLogin
			// 
			ctrlRememberLogin.AutoSize = true;
			ctrlRememberLogin.Checked = true;
			ctrlRememberLogin.CheckState = CheckState.Checked;
			ctrlRememberLogin.DataBindings.Add(new Binding("Checked", loginFormViewModelBindingSource, "RememberLogin", true));
			ctrlRememberLogin.FlatStyle = FlatStyle.Flat;
			ctrlRememberLogin.ForeColor = Color.Black;
			ctrlRememberLogin.Location = new Point(147, 212);
			ctrlRememberLogin.Name = "ctrlRememberLogin";
			ctrlRememberLogin.Size = new Size(11, 11);
			ctrlRememberLogin.TabIndex = 2;
			ctrlRememberLogin.UseVisualStyleBackColor = true;
			// 
			// loginFormViewModelBindingSource
			// 
			loginFormViewModelBindingSource.DataSource = typeof(LoginFormViewModel);
			// 
			// lblRememberLogin
			// 
			lblRememberLogin.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblRememberLogin.ForeColor = Color.FromArgb(90, 90, 90);
			lblRememberLogin.Location = new Point(167, 211);
			lblRememberLogin.Name = "lblRememberLogin";
			lblRememberLogin.Size = new Size(171, 28);
			lblRememberLogin.TabIndex = 75;
			lblRememberLogin.Text = "Log in automatically next time";
			// 
			// ctrlStyledPictureBox1
			// 
			ctrlStyledPictureBox1.BorderColor = Color.LightGray;
			ctrlStyledPictureBox1.Image = Properties.Resources.LogoWithText_200x77;
			ctrlStyledPictureBox1.Location = new Point(75, 54);
			ctrlStyledPictureBox1.Name = "ctrlStyledPictureBox1";
			ctrlStyledPictureBox1.Size = new Size(200, 77);
			ctrlStyledPictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			ctrlStyledPictureBox1.TabIndex = 73;
			ctrlStyledPictureBox1.TabStop = false;
			// 
			// txBxUserName
			// 
			txBxUserName.AutoAdjustItemHeight = false;
			txBxUserName.BorderColor = Color.LightGray;
			txBxUserName.ConvertEnterToTabForDialogs = false;
			txBxUserName.DataBindings.Add(new Binding("SelectedValue", loginFormViewModelBindingSource, "UserName", true, DataSourceUpdateMode.OnPropertyChanged));
			txBxUserName.DataBindings.Add(new Binding("Enabled", loginFormViewModelBindingSource, "EnableInteraction", true, DataSourceUpdateMode.Never));
			txBxUserName.DataSource = userCacheListBindingSource;
			txBxUserName.DisplayMember = "Name";
			txBxUserName.DrawMode = DrawMode.OwnerDrawVariable;
			txBxUserName.DropDownStyle = ComboBoxStyle.DropDownList;
			txBxUserName.FlatStyle = FlatStyle.Flat;
			txBxUserName.FormattingEnabled = true;
			txBxUserName.Location = new Point(160, 148);
			txBxUserName.Name = "txBxUserName";
			txBxUserName.SeparatorColor = Color.FromArgb(90, 90, 90);
			txBxUserName.SeparatorMargin = 1;
			txBxUserName.SeparatorStyle = DashStyle.Solid;
			txBxUserName.SeparatorWidth = 1;
			txBxUserName.Size = new Size(154, 21);
			txBxUserName.TabIndex = 0;
			txBxUserName.ValueMember = "Name";
			// 
			// userCacheListBindingSource
			// 
			userCacheListBindingSource.DataSource = typeof(UserCacheList);
			// 
			// lblError
			// 
			lblError.ForeColor = Color.FromArgb(192, 0, 0);
			lblError.Location = new Point(37, 239);
			lblError.Name = "lblError";
			lblError.Size = new Size(277, 36);
			lblError.TabIndex = 69;
			lblError.Text = "Cannot find user name or password.  Please try again.";
			// 
			// skinButton2
			// 
			skinButton2.AutoEllipsis = true;
			skinButton2.BackColor = Color.FromArgb(245, 245, 245);
			skinButton2.BackColor2 = Color.FromArgb(225, 225, 225);
			skinButton2.BackFillMode = LinearGradientMode.ForwardDiagonal;
			skinButton2.BorderColor = Color.FromArgb(200, 200, 200);
			skinButton2.DataBindings.Add(new Binding("Enabled", loginFormViewModelBindingSource, "EnableInteraction", true, DataSourceUpdateMode.Never));
			skinButton2.DialogResult = DialogResult.Cancel;
			skinButton2.FlatStyle = FlatStyle.Flat;
			skinButton2.Font = new Font("Arial", 9f);
			skinButton2.ForeColor = Color.FromArgb(90, 90, 90);
			skinButton2.Location = new Point(239, 278);
			skinButton2.Name = "skinButton2";
			skinButton2.OverriddenSize = new Size(75, 21);
			skinButton2.Size = new Size(75, 21);
			skinButton2.TabIndex = 4;
			skinButton2.Text = "E&xit";
			skinButton2.UseVisualStyleBackColor = true;
			skinButton2.Click += ExitButton_Click;
			// 
			// skinButton1
			// 
			skinButton1.AutoEllipsis = true;
			skinButton1.BackColor = Color.FromArgb(245, 245, 245);
			skinButton1.BackColor2 = Color.FromArgb(225, 225, 225);
			skinButton1.BackFillMode = LinearGradientMode.ForwardDiagonal;
			skinButton1.BorderColor = Color.FromArgb(200, 200, 200);
			skinButton1.DataBindings.Add(new Binding("Enabled", loginFormViewModelBindingSource, "EnableInteraction", true, DataSourceUpdateMode.Never));
			skinButton1.FlatStyle = FlatStyle.Flat;
			skinButton1.Font = new Font("Arial", 9f);
			skinButton1.ForeColor = Color.FromArgb(90, 90, 90);
			skinButton1.Location = new Point(148, 278);
			skinButton1.Name = "skinButton1";
			skinButton1.OverriddenSize = new Size(75, 21);
			skinButton1.Size = new Size(75, 21);
			skinButton1.TabIndex = 3;
			skinButton1.Text = "&Log in";
			skinButton1.UseVisualStyleBackColor = true;
			skinButton1.Click += LoginButton_Click;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			label1.ForeColor = Color.FromArgb(90, 90, 90);
			label1.Location = new Point(37, 154);
			label1.Name = "label1";
			label1.Size = new Size(71, 15);
			label1.TabIndex = 59;
			label1.Text = "User Name";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			label2.ForeColor = Color.FromArgb(90, 90, 90);
			label2.Location = new Point(37, 183);
			label2.Name = "label2";
			label2.Size = new Size(93, 15);
			label2.TabIndex = 60;
			label2.Text = "User Password";
			// 
			// lblMsg
			// 
			lblMsg.AutoSize = true;
			lblMsg.ForeColor = Color.FromArgb(90, 90, 90);
			lblMsg.Location = new Point(38, 239);
			lblMsg.Name = "lblMsg";
			lblMsg.Size = new Size(120, 13);
			lblMsg.TabIndex = 62;
			lblMsg.Text = "Initializing, please wait...";
			// 
			// txBxPassword
			// 
			txBxPassword.BorderColor = Color.LightGray;
			txBxPassword.BorderStyle = BorderStyle.FixedSingle;
			txBxPassword.ConvertEnterToTab = true;
			txBxPassword.ConvertEnterToTabForDialogs = false;
			txBxPassword.DataBindings.Add(new Binding("Text", loginFormViewModelBindingSource, "Password", true, DataSourceUpdateMode.OnPropertyChanged));
			txBxPassword.DataBindings.Add(new Binding("Enabled", loginFormViewModelBindingSource, "EnableInteraction", true, DataSourceUpdateMode.Never));
			txBxPassword.Location = new Point(160, 178);
			txBxPassword.Name = "txBxPassword";
			txBxPassword.Size = new Size(154, 20);
			txBxPassword.TabIndex = 1;
			txBxPassword.Text = "inflow";
			txBxPassword.UseSystemPasswordChar = true;
			// 
			// FmLogin
			// 
			AcceptButton = skinButton1;
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			BackgroundImageLayout = ImageLayout.Center;
			ClientSize = new Size(350, 350);
			Controls.Add(ctrlCustomPanel2);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FmLogin";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "inFlow - Login";
			TransparencyKey = Color.Aquamarine;
			FormClosed += FmLogin_FormClosed;
			ctrlCustomPanel2.ResumeLayout(false);
			ctrlCustomPanel2.PerformLayout();
			((ISupportInitialize)loginFormViewModelBindingSource).EndInit();
			((ISupportInitialize)ctrlStyledPictureBox1).EndInit();
			((ISupportInitialize)userCacheListBindingSource).EndInit();
			ResumeLayout(false);
		}

    }
}
