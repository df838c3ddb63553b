using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 006: the calendar that drops down under a date box (CtrlDate).
	/// </summary>
	public class Part006Tests
	{
		public Part006Tests()
		{
			TestEnv.UseUnreachableServer();
		}

		[Fact]
		public void CtrlDate_OpensOnTheBoxesDate_KeepsItForTextThatIsNoDate_AndWritesThePickedDateBack()
		{
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlDropdownHostDate box = new CtrlDropdownHostDate();
					box.Location = new Point(10, 10);
					TextBox elsewhere = new TextBox();
					elsewhere.Location = new Point(10, 60);
					form.Controls.Add(elsewhere);
					form.Controls.Add(box);
					form.Show();
					form.Activate();
					CtrlDate calendar = (CtrlDate)box.Subform;

					box.Text = new DateTime(2010, 3, 15).ToShortDateString();
					box.Focus();
					Application.DoEvents();
					Assert.True(calendar.Visible);
					Assert.Equal(new DateTime(2010, 3, 15), calendar.Date);

					elsewhere.Focus();
					Application.DoEvents();
					Assert.False(calendar.Visible);
					box.Text = "no date";
					box.Focus();
					Application.DoEvents();
					Assert.Equal(new DateTime(2010, 3, 15), calendar.Date);

					// The user picks 4 July 2011 on the calendar.
					MonthCalendar month = TestEnv.Find<MonthCalendar>(calendar, "monthCalendar1");
					typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(month, new object[] { new DateRangeEventArgs(new DateTime(2011, 7, 4), new DateTime(2011, 7, 4)) });
					Assert.Equal(new DateTime(2011, 7, 4).ToShortDateString(), box.Text);
					Assert.True(box.Dismissed);
					Assert.False(calendar.Visible);
				}
			});
		}
	}
}
