/*
 * A borderless, centred start-up window that also shows in the taskbar. After construction its
 * only entry point is Move, which clamps the value and repaints the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The window shown while the program starts; Program.Initialize moves its bar on from 0 to
	/// 95 percent as each start-up step ends.
	/// </summary>
	public class DlgSplashScreen : Form
	{
		private CtrlCustomPanel ctrlCustomPanel1;
		private PictureBox picLogo;
		private Label lblLoading;
		private ProgressBar progressBar;

		public DlgSplashScreen()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// Moves the bar to the given percentage and paints it at once, as the start-up work runs
		/// on this same thread.
		/// </summary>
		public new void Move(int percent)
		{
			// Clamping keeps out-of-range values from making ProgressBar.Value throw; e.g. 120
			// becomes 100 and -5 becomes 0.
			progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, percent));
			Refresh();
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			picLogo = new PictureBox();
			lblLoading = new Label();
			progressBar = new ProgressBar();
			ctrlCustomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ctrlCustomPanel1.BackColor = Color.White;
			ctrlCustomPanel1.BackColor2 = Color.White;
			ctrlCustomPanel1.BorderColor = Color.FromArgb(166, 166, 166);
			ctrlCustomPanel1.BorderWidth = 2;
			ctrlCustomPanel1.Controls.Add(picLogo);
			ctrlCustomPanel1.Controls.Add(lblLoading);
			ctrlCustomPanel1.Controls.Add(progressBar);
			ctrlCustomPanel1.Dock = DockStyle.Fill;
			ctrlCustomPanel1.Location = new Point(0, 0);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			ctrlCustomPanel1.Size = new Size(350, 200);
			ctrlCustomPanel1.TabIndex = 0;
			// 
			// picLogo
			// 
			picLogo.BackColor = Color.White;
			picLogo.Image = Properties.Resources.LogoWithText_200x77;
			picLogo.Location = new Point(75, 30);
			picLogo.Name = "picLogo";
			picLogo.Size = new Size(200, 77);
			picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			picLogo.TabStop = false;
			// 
			// lblLoading
			// 
			lblLoading.BackColor = Color.White;
			lblLoading.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			lblLoading.ForeColor = Color.FromArgb(90, 90, 90);
			lblLoading.Location = new Point(40, 125);
			lblLoading.Name = "lblLoading";
			lblLoading.Size = new Size(270, 15);
			lblLoading.Text = "Loading, please wait...";
			lblLoading.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			progressBar.Location = new Point(40, 148);
			progressBar.Maximum = 100;
			progressBar.Minimum = 0;
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(270, 14);
			progressBar.Style = ProgressBarStyle.Continuous;
			// 
			// DlgSplashScreen
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.White;
			ClientSize = new Size(350, 200);
			Controls.Add(ctrlCustomPanel1);
			FormBorderStyle = FormBorderStyle.None;
			Name = "DlgSplashScreen";
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Starting up";
			ctrlCustomPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
			ResumeLayout(false);
		}
	}
}
