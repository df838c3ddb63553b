using System;
using System.IO;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The program's version and its folders. Both folder paths end with a path separator, so
	/// file names can be appended to them directly.
	/// </summary>
	public static class InFlowConstants
	{
		/// <summary>
		/// The version of the program assembly, as "major.minor.build.revision"; the database and
		/// its server components are compared against it.
		/// </summary>
		public static string SoftwareVersion
		{
			get { return typeof(InFlowConstants).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>
		/// The folder the program is installed in.
		/// </summary>
		public static string InstalledDirectory
		{
			get { return WithSeparator(AppDomain.CurrentDomain.BaseDirectory); }
		}

		/// <summary>
		/// The program's folder of data shared by all users of the computer (database files,
		/// backups, temporary files); it is created when missing.
		/// </summary>
		public static string AppDataDirectory
		{
			get
			{
				string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					typeof(InFlowConstants).Assembly.GetName().Name);
				Directory.CreateDirectory(directory);
				return WithSeparator(directory);
			}
		}

		private static string WithSeparator(string directory)
		{
			if (directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
				return directory;
			return directory + Path.DirectorySeparatorChar;
		}
	}
}
