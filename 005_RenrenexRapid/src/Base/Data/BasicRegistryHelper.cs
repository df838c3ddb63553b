using Microsoft.Win32;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The program's own registry folder. Its name is taken from the program assembly, so the
	/// main program and the tools that load it share one folder.
	/// </summary>
	public class BasicRegistryHelper
	{
		public static readonly string RegistryFolder = @"Software\" + typeof(BasicRegistryHelper).Assembly.GetName().Name;

		private static readonly object registryLock = new object();
		private static RegistryKey _CurrentUserFolder;

		/// <summary>
		/// The folder under the current user. It is created on first use, so reading never finds
		/// it missing.
		/// </summary>
		public static RegistryKey RegistryCurrentUserFolder
		{
			get { return RegistryCurrentUserFolderWriteable; }
		}

		public static RegistryKey RegistryCurrentUserFolderWriteable
		{
			get
			{
				lock (registryLock)
				{
					if (_CurrentUserFolder == null)
					{
						_CurrentUserFolder = Registry.CurrentUser.CreateSubKey(RegistryFolder);
					}
					return _CurrentUserFolder;
				}
			}
		}
	}
}
