using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;
using Renrenex.Rapid.Base;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// The program is one process with one UI thread and shared singletons; so are the tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("RenrenexRapid.Tests.ByName", "RenrenexRapid.Tests")]
[assembly: TestCaseOrderer("RenrenexRapid.Tests.ByName", "RenrenexRapid.Tests")]

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Marks a method the runtime calls when the assembly is loaded (C# 9; net48 does not hold it).
	/// </summary>
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace RenrenexRapid.Tests
{
	/// <summary>
	/// Runs the test classes, and the tests in each, in the order of their names, wherever the
	/// tests are cloned: xUnit's own order follows a hash that takes in the assembly's path.
	/// </summary>
	public class ByName : ITestCollectionOrderer, ITestCaseOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
		{
			return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
		}

		public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
		{
			return testCases.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
		}
	}

	/// <summary>
	/// What the program's start sets up, for the tests: controls out of design mode, and a saved
	/// server whose name does not resolve, so that each data call fails at once as when the
	/// server cannot be reached. Windows Forms work runs on one STA thread, as in the program.
	/// </summary>
	internal static class TestEnv
	{
		public const string UnreachableServer = "srv-not-here.invalid";

		/// <summary>
		/// The HOME that test.runsettings gives the test run.
		/// </summary>
		private const string TestHome = "/tmp/renrenexrapid-tests-home";

		private static readonly BlockingCollection<Action> uiQueue = new BlockingCollection<Action>();

		/// <summary>
		/// True once a test has not given the UI thread back: the later tests then fail at once.
		/// </summary>
		private static bool held;

		/// <summary>
		/// The first error that reached the UI thread's message loop during the running test.
		/// </summary>
		private static Exception loopError;

		static TestEnv()
		{
			// The web service must be this machine's closed port, as in the program's App.config. It
			// is read here, first: under Mono the test host reads no appSettings once a web service
			// client has read its own setting.
			if (!Constants.WebServiceURL.StartsWith("http://localhost:9/"))
				throw new InvalidOperationException("The tests' App.config must point WebServiceURL at localhost:9.");
			// The tests write the program's registry folder (under Mono it lives in HOME): only in the
			// temporary HOME, and from an empty folder on each run.
			if (Environment.GetFolderPath(Environment.SpecialFolder.Personal) != TestHome)
				throw new InvalidOperationException("Run the tests with test.runsettings, which gives them HOME=" + TestHome + ".");
			Registry.CurrentUser.DeleteSubKeyTree(BasicRegistryHelper.RegistryFolder, false);
			BaseUserControl.SetDesignMode(false);
			ManualResetEventSlim started = new ManualResetEventSlim();
			Thread ui = new Thread(() =>
			{
				// Mono's Windows Forms posts the end of a message loop to the thread that used it
				// first: it must be this one, or Play's and AsTheUser's loops never end.
				Application.DoEvents();
				// An error that reaches the loop fails the test, instead of waiting in Mono's error window.
				Application.ThreadException += RecordLoopError;
				started.Set();
				foreach (Action action in uiQueue.GetConsumingEnumerable()) action();
			});
			ui.IsBackground = true;
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			started.Wait();
		}

		/// <summary>
		/// Keeps the first error that reached the message loop; Ui throws it once the test's action is done.
		/// </summary>
		internal static void RecordLoopError(object sender, ThreadExceptionEventArgs e)
		{
			loopError = loopError ?? e.Exception;
		}

		/// <summary>
		/// Runs when the tests are loaded, before any test makes a control: it sets the tests' UI
		/// thread up (the static constructor does).
		/// </summary>
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void SetUp()
		{
		}

		/// <summary>
		/// Each test class that reaches the program's services calls this first.
		/// </summary>
		public static void UseUnreachableServer()
		{
			ConnectionTarget.Instance.SaveToRegistry(UnreachableServer, "pw", false);
		}

		/// <summary>
		/// Runs the action on the UI thread and waits for it; its exception is thrown here.
		/// </summary>
		public static void Ui(Action action)
		{
			if (held)
				throw new TimeoutException("An earlier test still holds the UI thread.");
			ExceptionDispatchInfo error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				uiQueue.Add(() =>
				{
					loopError = null;
					try
					{
						action();
						if (loopError != null)
							throw new InvalidOperationException("An error reached the message loop.", loopError);
					}
					catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
					finally { done.Set(); }
				});
				if (!done.Wait(TimeSpan.FromSeconds(60)))
				{
					held = true;
					throw new TimeoutException("The UI thread did not finish within a minute.");
				}
			}
			if (error != null)
				error.Throw();
		}

		/// <summary>
		/// The control named name inside parent; the screens' tests reach controls as a user does.
		/// </summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// What a successful login leaves behind, for an administrator with every right; the login
		/// itself needs the database. Tests that call it log out (CurrentSession.Logout) when done.
		/// </summary>
		public static void LogInAdministrator()
		{
			BindingFlags fields = BindingFlags.Instance | BindingFlags.NonPublic;
			object identity = Activator.CreateInstance(typeof(AppIdentity), true);
			typeof(AppIdentity).GetField("_isAuthenticated", fields).SetValue(identity, true);
			typeof(AppIdentity).GetField("_isAdministrator", fields).SetValue(identity, true);
			typeof(AppIdentity).GetField("_userId", fields).SetValue(identity, 1);
			typeof(AppIdentity).GetField("_accessRights", fields).SetValue(identity, Enum.GetValues(typeof(Security.AccessRights)).Cast<Security.AccessRights>().ToList());
			AppPrincipal principal = (AppPrincipal)Activator.CreateInstance(typeof(AppPrincipal), fields, null, new[] { identity }, null);
			typeof(CurrentSession).GetProperty("AppPrincipal").GetSetMethod(true).Invoke(null, new object[] { principal });
			Csla.ApplicationContext.User = principal;
		}

		/// <summary>
		/// Runs the action with the items in the cache (one of the cache list managers' Cache), as
		/// the database gives them, and takes them out after.
		/// </summary>
		public static void WithCached(IList cache, object[] items, Action action)
		{
			Action<bool> change = add =>
			{
				PropertyInfo readOnly = cache.GetType().GetProperty("IsReadOnly");
				readOnly.SetValue(cache, false);
				foreach (object item in items)
				{
					if (add) cache.Add(item); else cache.Remove(item);
				}
				readOnly.SetValue(cache, true);
				// Its lookups by id are built once, from the items it held then.
				foreach (FieldInfo lookup in cache.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.Name.EndsWith("Lookup", StringComparison.OrdinalIgnoreCase)))
					lookup.SetValue(cache, null);
			};
			change(true);
			try
			{
				action();
			}
			finally
			{
				change(false);
			}
		}

		[DllImport("libX11.so.6")]
		internal static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")]
		internal static extern int XCloseDisplay(IntPtr display);
		[DllImport("libX11.so.6")]
		private static extern int XSync(IntPtr display, bool discard);
		[DllImport("libX11.so.6")]
		private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
		[DllImport("libXtst.so.6")]
		public static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, IntPtr delay);
		[DllImport("libXtst.so.6")]
		public static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, IntPtr delay);
		[DllImport("libXtst.so.6")]
		private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);

		/// <summary>
		/// The user at the mouse and keyboard, through the X server: input runs once the program's
		/// message loop runs, and the loop goes on until done is true (or five seconds pass).
		/// </summary>
		public static void AsTheUser(Action<IntPtr> input, Func<bool> done)
		{
			using (ApplicationContext loop = new ApplicationContext())
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				int ticks = -1;
				timer.Interval = 100;
				timer.Tick += delegate
				{
					if (++ticks == 0)
					{
						IntPtr display = XOpenDisplay(IntPtr.Zero);
						input(display);
						XCloseDisplay(display);
					}
					else if (done() || ticks > 50)
						loop.ExitThread();
				};
				timer.Start();
				Application.Run(loop);
			}
		}

		/// <summary>
		/// Presses and releases the keys: each character, or Tab, Enter and Escape for \t, \r and \x1b.
		/// </summary>
		public static void Type(IntPtr display, string keys)
		{
			foreach (char key in keys)
				Press(display, key == '\t' ? 0xff09 : key == '\r' ? 0xff0d : key == '\x1b' ? 0xff1b : key);
		}

		/// <summary>
		/// Presses and releases the key of an X keysym.
		/// </summary>
		public static void Press(IntPtr display, int keysym)
		{
			uint keycode = XKeysymToKeycode(display, (IntPtr)keysym);
			XTestFakeKeyEvent(display, keycode, true, IntPtr.Zero);
			XTestFakeKeyEvent(display, keycode, false, IntPtr.Zero);
		}

		/// <summary>
		/// The time since the X server took the tests' last click.
		/// </summary>
		private static readonly Stopwatch sinceLastClick = new Stopwatch();

		/// <summary>
		/// A click of the left mouse button at the screen point. Mono takes a click for the second
		/// of a double click when it comes within the double-click time of the last one at the same
		/// point of its control, in whichever window; and a double click does not move the focus.
		/// So the click waits until that time has passed since the last one; XSync has the server
		/// take it before its time starts here.
		/// </summary>
		public static void Click(IntPtr display, Point at)
		{
			int wait = SystemInformation.DoubleClickTime + 1 - (int)sinceLastClick.ElapsedMilliseconds;
			if (sinceLastClick.IsRunning && wait > 0)
				Thread.Sleep(wait);
			XTestFakeMotionEvent(display, -1, at.X, at.Y, IntPtr.Zero);
			XTestFakeButtonEvent(display, 1, true, IntPtr.Zero);
			XTestFakeButtonEvent(display, 1, false, IntPtr.Zero);
			XSync(display, false);
			sinceLastClick.Restart();
		}

		/// <summary>
		/// A window with a status bar, as the main window that hosts the screens is; it keeps the
		/// status texts.
		/// </summary>
		public class StatusBarWindow : Form, IFormWithStatusBar
		{
			public readonly List<string> Texts = new List<string>();
			public void StartProgressBar(string statusText) { Texts.Add(statusText); }
			public void EndProgressBar(EnumStatusBarStatusType.StatusType type, string statusText) { Texts.Add(statusText); }
			public void ShowStatusbarText(string text) { Texts.Add(text); }
			public void ShowStatusbarText(EnumStatusBarStatusType.StatusType type, string text) { Texts.Add(text); }
		}
	}
}
