using System;
using System.Reflection;
using log4net;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Keeps the controls whose state depends on the company or personal options, and reapplies
	/// the options to them after login and whenever the options are saved. Controls are held
	/// weakly, so registering does not keep a closed screen alive.
	/// </summary>
	public class OptionControlsManager : IInitializeClass
	{
		private WeakReferenceList<IControlByOptions> controls = new WeakReferenceList<IControlByOptions>();
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private static OptionControlsManager _Instance;

		public static OptionControlsManager Instance
		{
			get
			{
				if (_Instance == null)
					_Instance = new OptionControlsManager();
				return _Instance;
			}
		}

		public void RegisterOptionControls(IControlByOptions c)
		{
			lock (controls)
			{
				controls.Add(c);
			}
		}

		public void RefreshAllUIFromOptionControlsRights()
		{
			lock (controls)
			{
				foreach (IControlByOptions c in controls)
				{
					// A control that throws is logged and skipped, so the rest still refresh.
					try
					{
						if (!c.IsDisposed)
						{
							c.RefreshUIFromCompanyOrPersonalOptions();
						}
					}
					catch (Exception exc)
					{
						log.Error("Error updating UI from options change", exc);
					}
				}
			}
		}

		#region IInitializeClass Members

		public void InitAtStartupBeforeLogin()
		{
		}

		public void InitAfterLogin()
		{
			RefreshAllUIFromOptionControlsRights();
		}

		#endregion
	}
}
