using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// The login form shows what its presenter's view model sets, the view model that Log in reads.
	/// </summary>
	public class LoginFormTests
	{
		public LoginFormTests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void LoginForm_ShowsTheUserWhoWillLogIn_AndTakesATypedPasswordWhole()
		{
			WithLoginForm((login, viewModel) =>
			{
				Assert.Equal("Zed", viewModel("UserName", null));
				Assert.Equal("Zed", TestEnv.Find<ComboBox>(login, "txBxUserName").Text);

				// The user types a password, goes back two characters and types two more.
				TypePassword(login, "pass\uff51\uff51" + "12", () => (string)viewModel("Password", null) == "pa12ss");
				Assert.Equal("pa12ss", TestEnv.Find<TextBox>(login, "txBxPassword").Text);
				Assert.Equal("pa12ss", viewModel("Password", null));
			});
		}

		[Fact]
		public void LoginForm_AfterAWrongPassword_ShowsTheErrorAndStaysForTheRightOne()
		{
			WithLoginForm((login, viewModel) =>
			{
				// Log in's settings while it asks the database, then when the database turns the password down.
				viewModel("ShowError", false);
				viewModel("ShowStatusMessage", true);
				viewModel("EnableInteraction", false);
				Assert.True(TestEnv.Find<Label>(login, "lblMsg").Visible, "status shown");
				Assert.False(TestEnv.Find<TextBox>(login, "txBxPassword").Enabled, "input off");
				viewModel("ShowStatusMessage", false);
				viewModel("ShowError", true);
				viewModel("EnableInteraction", true);
				Assert.True(TestEnv.Find<Label>(login, "lblError").Visible, "error shown");
				Assert.False(TestEnv.Find<Label>(login, "lblMsg").Visible, "status hidden");
				Assert.True(login.Visible, "form kept");

				TypePassword(login, "right", () => (string)viewModel("Password", null) == "right");
				Assert.Equal("right", viewModel("Password", null));
			});
		}

		/// <summary>
		/// Opens the login form for the users Ann and Zed, Zed having logged in last on this machine;
		/// the error boxes of its password check, which asks the database, are closed. The action gets
		/// the form and its view model: a name and null reads a value, a name and a value sets it.
		/// </summary>
		private static void WithLoginForm(Action<FmLogin, Func<string, object, object>> action)
		{
			LanguageHelper.Instance.CurrentLanguage = LanguageHelper.Instance.DefaultLanguage = new LanguageCacheObject();
			RegistryHelper.WriteLastLoggedInUserAndPassword("Zed", "");
			object[] users = { new UserCacheObject { UserId = 2, Name = "Ann", IsActive = true }, new UserCacheObject { UserId = 3, Name = "Zed", IsActive = true } };
			try
			{
				TestEnv.WithCached(UserCacheListManager.Instance.Cache, users, () => TestEnv.Ui(() =>
				{
					using (FmLogin login = new FmLogin())
					using (Timer timer = new Timer { Interval = 50 })
					{
						timer.Tick += delegate
						{
							Form error = Application.OpenForms.OfType<DlgPopupDialog>().LastOrDefault(x => x.Visible);
							if (error != null)
								error.Close();
						};
						timer.Start();
						login.Show();
						BindingFlags fields = BindingFlags.Instance | BindingFlags.NonPublic;
						object presenter = typeof(FmLogin).GetField("_presenter", fields).GetValue(login);
						object viewModel = presenter.GetType().GetField("_viewModel", fields).GetValue(presenter);
						action(login, (name, value) =>
						{
							PropertyInfo property = viewModel.GetType().GetProperty(name);
							if (value != null)
								property.SetValue(viewModel, value);
							return property.GetValue(viewModel);
						});
					}
				}));
			}
			finally
			{
				RegistryHelper.WriteLastLoggedInUserAndPassword("", null);
				LanguageHelper.Instance.CurrentLanguage = LanguageHelper.Instance.DefaultLanguage = null;
			}
		}

		/// <summary>
		/// With the pointer over the form (with no window manager, the keys go to the window under it),
		/// the user presses Tab from the user box into the password box and types the keys (\uff51 is
		/// the left arrow key).
		/// </summary>
		private static void TypePassword(FmLogin login, string keys, Func<bool> done)
		{
			Point over = login.PointToScreen(new Point(login.Width / 2, 10));
			TestEnv.AsTheUser(display =>
			{
				TestEnv.XTestFakeMotionEvent(display, -1, over.X, over.Y, IntPtr.Zero);
				TestEnv.Type(display, "\t");
				foreach (char key in keys)
					TestEnv.Press(display, key);
			}, done);
		}
	}
}
