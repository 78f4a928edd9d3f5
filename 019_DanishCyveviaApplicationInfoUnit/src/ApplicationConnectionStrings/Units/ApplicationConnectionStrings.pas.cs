using Borland.Delphi;
using static Borland.Delphi.Units.System;

namespace ApplicationConnectionStrings.Units
{
	/// <summary>
	/// Resource keys for user messages; each value names the resource entry, not the displayed
	/// text.
	/// </summary>
	public sealed class ApplicationConnectionStrings
	{
		/// <summary>
		/// Message shown when no server installation is found.
		/// </summary>
		[global::Borland.Delphi.TResourceKeyString()]
		public const string ServerNotInstalledStr = "ApplicationConnectionStrings:ServerNotInstalledStr";

		/// <summary>
		/// Message shown when the installed server version differs from cExpectedServerVersion.
		/// </summary>
		[global::Borland.Delphi.TResourceKeyString()]
		public const string WrongServerVersionStr = "ApplicationConnectionStrings:WrongServerVersionStr";

		/// <summary>
		/// Message shown when the requested command cannot be run by the target application.
		/// </summary>
		[global::Borland.Delphi.TResourceKeyString()]
		public const string rsCommandNotAvailable = "ApplicationConnectionStrings:rsCommandNotAvailable";

		static ApplicationConnectionStrings()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ApplicationConnectionStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
