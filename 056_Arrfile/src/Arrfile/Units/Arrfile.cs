/*
 * Initializes the unit behind the archive classes. Its static constructor forces the static
 * constructors of the runtime, library and helper units this code calls, then runs InitializeUnit,
 * which does nothing.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Arrfile;

namespace Arrfile.Units {
	/// <remarks>Uses: [CYVEVIAMessagesUnit], [SortedObjectListUnit], [CyveviaSystemUtils]</remarks>
	public sealed class Arrfile
	{
		static Arrfile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::Arrfile.Units.Arrfile).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			InitializeUnit();
		}
		
		#region Resourcestring declarations
		/// <summary>
		/// Key that OpenFileForRead passes to LoadResString; the loaded text is formatted with the
		/// archive path for message 2701.
		/// </summary>
		[TResourceKeyString()]
		public const string OpenArrFileErrorStr = "Arrfile:OpenArrFileErrorStr";
		#endregion
		
		public static void InitializeUnit()
		{
		}
	}
}
