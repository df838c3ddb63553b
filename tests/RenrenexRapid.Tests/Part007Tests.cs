/*
 * Checks that RootWindowPresenter gives FmSwitchToMultiUser the right title, mode and button text
 * for each SetupType. The presenter is created through reflection on the window's assembly, and
 * the window is shown only after that.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using SwitchToMultiUser;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 007: SwitchToMultiUser's window, driven by RootWindowPresenter.
	/// </summary>
	public class Part007Tests
	{
		public Part007Tests()
		{
			TestEnv.UseUnreachableServer();
		}

		private static void Present(FmSwitchToMultiUser form, SetupType setupType)
		{
			// The tool's Program starts the presenter on its window; the class is internal to it.
			Type presenter = typeof(FmSwitchToMultiUser).Assembly.GetType("SwitchToMultiUser.RootWindowPresenter", true);
			// The NonPublic binding flag reaches the presenter's constructor even though it is not
			// public. The arguments are the form and the setup type, in that order; the instance
			// itself is not kept, and the tests only inspect the form afterwards.
			Activator.CreateInstance(presenter, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { form, setupType }, null);
		}

		[Fact]
		public void RootWindowPresenter_GivesTheWindowItsTitle_AndTheSingleUserModeWhenAskedFor()
		{
			TestEnv.Ui(() =>
			{
				// The bool given to the form matches the setup type in each case: true when
				// switching to multi-user, false when switching back.
				using (FmSwitchToMultiUser form = new FmSwitchToMultiUser(true))
				{
					Present(form, SetupType.SwitchToMultiUser);
					form.Show();
					Assert.EndsWith(" - Switch to Multi-User Mode", form.Text);
					Assert.True(form.ToMultiUser);
				}

				using (FmSwitchToMultiUser form = new FmSwitchToMultiUser(false))
				{
					Present(form, SetupType.SwitchToSingleUser);
					form.Show();
					Assert.False(form.ToMultiUser);
					Assert.EndsWith(" - Disabling Multi-User Mode", form.Text);
					Assert.Equal("Change back to single-user mode", TestEnv.Find<Button>(form, "ctrlStyledButton1").Text);
				}
			});
		}
	}
}
