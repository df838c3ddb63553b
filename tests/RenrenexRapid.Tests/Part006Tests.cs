/*
 * Drives dropdown-host boxes and the split button on real forms shown on the UI thread. Input is
 * either set directly on the controls or sent as the user through TestEnv's display, and each test
 * then checks what the box, its Subform and its value end up holding. Each test builds its own
 * Form inside a using block, so the controls are disposed when the test ends. Most tests wait on a
 * condition passed to AsTheUser before asserting, rather than waiting for a fixed time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Xunit;

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// 006: the calendar that drops down under a date box (CtrlDate), the other dropdown lists and
	/// the split button.
	/// </summary>
	public class Part006Tests
	{
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so this setup runs before every
		/// test.
		/// </summary>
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
					// A second focusable control gives the box somewhere to lose focus to, which
					// is how the test hides the calendar before opening it again.
					TextBox elsewhere = new TextBox();
					elsewhere.Location = new Point(10, 60);
					form.Controls.Add(elsewhere);
					form.Controls.Add(box);
					form.Show();
					form.Activate();
					// The cast relies on the date host's Subform being a CtrlDate; it throws if it
					// is anything else.
					CtrlDate calendar = (CtrlDate)box.Subform;

					box.Text = new DateTime(2010, 3, 15).ToShortDateString();
					box.Focus();
					// DoEvents lets the focus change be processed, so the calendar has been shown
					// before the asserts run.
					Application.DoEvents();
					Assert.True(calendar.Visible);
					Assert.Equal(new DateTime(2010, 3, 15), calendar.Date);

					elsewhere.Focus();
					Application.DoEvents();
					Assert.False(calendar.Visible);
					// Text that is not a date leaves the calendar on 15 March 2010, the date it
					// last took from the box.
					box.Text = "no date";
					box.Focus();
					Application.DoEvents();
					Assert.Equal(new DateTime(2010, 3, 15), calendar.Date);

					// The user picks 4 July 2011 on the calendar.
					MonthCalendar month = TestEnv.Find<MonthCalendar>(calendar, "monthCalendar1");
					// OnDateSelected is protected, so reflection raises the selection as a pick
					// would, with a range from 4 July 2011 to itself. The box must then hold that
					// date as short-date text, be dismissed, and have hidden the calendar.
					typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(month, new object[] { new DateRangeEventArgs(new DateTime(2011, 7, 4), new DateTime(2011, 7, 4)) });
					Assert.Equal(new DateTime(2011, 7, 4).ToShortDateString(), box.Text);
					Assert.True(box.Dismissed);
					Assert.False(calendar.Visible);
				}
			});
		}

		[Fact]
		public void LocationList_AClickOnShelfA_PicksIt()
		{
			// Three active locations are put in the location cache while the test runs; WithCached
			// takes the cache, the objects and the code to run with them.
			object[] locations = { new LocationCacheObject { LocationId = 1, Name = "Main store", IsActive = true }, new LocationCacheObject { LocationId = 2, Name = "Back room", IsActive = true }, new LocationCacheObject { LocationId = 3, Name = "Shelf A", IsActive = true } };
			TestEnv.WithCached(LocationCacheListManager.Instance.Cache, locations, () => TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlDropdownHostLocation box = new CtrlDropdownHostLocation();
					box.Location = new Point(10, 10);
					form.Controls.Add(new TextBox { Location = new Point(10, 60) });
					form.Controls.Add(box);
					form.Show();
					box.Focus();
					Application.DoEvents();
					DataGridView list = TestEnv.Find<DataGridView>(box.Subform, "ctrlListingTable");
					// Row index 2 is the third location, so finding Shelf A in its first cell
					// confirms the list's order before the click.
					Assert.Equal("Shelf A", list.Rows[2].Cells[0].Value);

					TestEnv.AsTheUser(display =>
					{
						// The row's rectangle is converted to screen coordinates because the click
						// goes to the display, not to the control. Twenty pixels in and half the
						// row's height down lands inside the row.
						Rectangle row = list.RectangleToScreen(list.GetRowDisplayRectangle(2, false));
						TestEnv.Click(display, new Point(row.X + 20, row.Y + row.Height / 2));
					}, () => box.Text == "Shelf A");

					// Picking the row sets both the value, LocationId 3, and the shown name.
					Assert.Equal(3, box.Value);
					Assert.Equal("Shelf A", box.Text);
				}
			}));
		}

		[Fact]
		public void CustomerList_Escape_ClosesIt_AndLeavesTheBoxAsItWas()
		{
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlDropdownHostCustomer box = new CtrlDropdownHostCustomer();
					box.Location = new Point(10, 10);
					form.Controls.Add(box);
					form.Show();
					// The point 20 px in and 8 px down in the box is turned into screen
					// coordinates for the click.
					Point at = box.PointToScreen(new Point(20, 8));

					// The user clicks into the box, types, and presses Escape.
					TestEnv.AsTheUser(display =>
					{
						TestEnv.Click(display, at);
						// "\x1b" is the Escape character, so the box receives "bra" followed by
						// Escape.
						TestEnv.Type(display, "bra\x1b");
					}, () => box.Dismissed);

					Assert.False(box.Subform.Visible);
					// Escape closes the list but keeps both the typed text and the focus in the
					// box.
					Assert.Equal("bra", box.Text);
					Assert.True(box.ContainsFocus);
				}
			});
		}

		[Fact]
		public void ProductBox_TypedInto_OpensItsListOnTheMatchingProduct()
		{
			InventoryDocumentTests.WithNamesCached(() => TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlDropdownHostProduct box = new CtrlDropdownHostProduct();
					box.Location = new Point(10, 10);
					form.Controls.Add(box);
					form.Show();
					Point at = box.PointToScreen(new Point(20, 8));

					TestEnv.AsTheUser(display =>
					{
						TestEnv.Click(display, at);
						TestEnv.Type(display, "nu");
					}, () => box.Text == "nu");

					// The grid is reached by position, as the first child of the subform's first
					// child, not by name.
					DataGridView list = (DataGridView)box.Subform.Controls[0].Controls[0];
					Assert.True(box.Subform.Visible);
					// Typing "nu" must open the list with the row showing "Nut M6" selected.
					Assert.Equal("Nut M6", list.SelectedRows[0].Cells[0].FormattedValue);
				}
			}));
		}

		[Fact]
		public void SplitButton_AfterAnArrowPressReleasedOffIt_EnterRunsItsAction()
		{
			TestEnv.Ui(() =>
			{
				using (Form form = new Form())
				{
					CtrlSplitButton button = new CtrlSplitButton();
					button.SetBounds(10, 10, 100, 25);
					int clicks = 0;
					button.Click += delegate { clicks++; };
					form.Controls.Add(button);
					form.Show();
					// A point five pixels in from the right edge, at half the height, is taken to
					// be on the arrow. The second point is 40 pixels below the button, outside it.
					Point arrow = button.PointToScreen(new Point(button.Width - 5, button.Height / 2));
					Point off = button.PointToScreen(new Point(button.Width / 2, button.Height + 40));

					// The user presses on the arrow, lets go off the button, then presses Enter.
					TestEnv.AsTheUser(display =>
					{
						// These XTest calls move the pointer, then press and release button 1
						// (true presses, false releases), with the release happening off the
						// button.
						TestEnv.XTestFakeMotionEvent(display, -1, arrow.X, arrow.Y, IntPtr.Zero);
						TestEnv.XTestFakeButtonEvent(display, 1, true, IntPtr.Zero);
						TestEnv.XTestFakeMotionEvent(display, -1, off.X, off.Y, IntPtr.Zero);
						TestEnv.XTestFakeButtonEvent(display, 1, false, IntPtr.Zero);
						TestEnv.Type(display, "\r");
					}, () => clicks > 0);

					// The count must be exactly one: Enter ran the action once, and the press and
					// release off the button did not count as a click.
					Assert.Equal(1, clicks);
				}
			});
		}
	}
}
