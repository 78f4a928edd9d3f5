/*
 * Makes sure twelve units have finished static setup, in the listed order, before this unit is
 * used, and then calls the empty Initialize. The nested UnitTypes class declares one private field
 * for each of the eight format-related types. Each field shares its type's name, and the class has
 * no methods.
 */
using Borland.Vcl;

using Borland.Vcl.Units;
using Vcl = Borland.Vcl.Units;

using Borland.Delphi.Units;
using Delphi = Borland.Delphi.Units;

namespace FormatListUnit.Units
{
	#region Classes

	public sealed partial class FormatListUnit
	{
		#region Entities

		/// <summary>
		/// C# allows a field to share its type's name. None of these eight private fields has an
		/// initializer, so an instance of UnitTypes would hold null in all of them.
		/// </summary>
		private class UnitTypes 
		{

#region TFormatFieldData

			private TFormatFieldData TFormatFieldData;

#endregion TFormatFieldData

#region TFormatBoolean

			private TFormatBoolean TFormatBoolean;

#endregion TFormatBoolean

#region TFormatInteger

			private TFormatInteger TFormatInteger;

#endregion TFormatInteger

#region TFormatFloat

			private TFormatFloat TFormatFloat;

#endregion TFormatFloat

#region TFormatString

			private TFormatString TFormatString;

#endregion TFormatString

#region TFormatDateTime

			private TFormatDateTime TFormatDateTime;

#endregion TFormatDateTime

#region TFormatList

			private TFormatList TFormatList;

#endregion TFormatList

#region TFormatListIterator

			private TFormatListIterator TFormatListIterator;

#endregion TFormatListIterator

		}

		#endregion Entities

		#region Unit Initialization

		/// <summary>
		/// The class is partial, so this must remain its only static constructor across all of its
		/// declarations, because C# allows just one per type. It runs once, before the first static
		/// member other than a const is used.
		/// </summary>
		static FormatListUnit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IxreVo.Units.IxreVo).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SortedIdObjectListUnit.Units.SortedIdObjectListUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			Initialize();
		}

		/// <summary>
		/// This body runs after all twelve listed units are ready. If an outside call is the first
		/// use of the class, the body runs twice: once from the static constructor and once for the
		/// call itself.
		/// </summary>
		public static void Initialize()
		{
		}

		#endregion Unit Initialization
	}

	#endregion Classes

}
