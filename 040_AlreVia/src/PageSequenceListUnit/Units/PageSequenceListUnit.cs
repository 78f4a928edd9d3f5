/*
 * Ensures that five units, ReportTypesUnit among them, finish static setup in the listed order,
 * then calls the empty Initialize. UnitTypes declares private fields for the page sequence item,
 * the page sequence list and the string list helper types, and it has no behaviour.
 */
using Borland.Vcl;

using Borland.Vcl.Units;
using Vcl = Borland.Vcl.Units;

using Borland.Delphi.Units;
using Delphi = Borland.Delphi.Units;

namespace PageSequenceListUnit.Units
{
	#region Classes

	public sealed class PageSequenceListUnit
	{
		#region Entities

		private class UnitTypes 
		{

#region TPageSequenceItem

			private TPageSequenceItem TPageSequenceItem;

#endregion TPageSequenceItem

#region TPageSequenceList

			private TPageSequenceList TPageSequenceList;

#endregion TPageSequenceList

#region TStringListHelper

			private TStringListHelper TStringListHelper;

#endregion TStringListHelper

		}

		#endregion Entities

		#region Unit Initialization

		/// <summary>
		/// RenderOptionsUnit calls RunClassConstructor on this type partway through its own list.
		/// So everything listed here is already initialized before that unit reaches its later
		/// entries, such as Printers and ReportGeneratorStrings.
		/// </summary>
		static PageSequenceListUnit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}

		#endregion Unit Initialization
	}

	#endregion Classes

}
