/*
 * Holds display labels for paper size, margin use, page orientation, page numbering, duplex and
 * scaling options as public string arrays. A static constructor first initializes nine units,
 * including PageSequenceListUnit and ReportGeneratorStrings, and then calls the empty Initialize.
 * The arrays sit on the outer class rather than in UnitTypes, so callers reach them as
 * RenderOptionsUnit.cPaperSizeStrings and so on.
 */
using System;
using Borland.Vcl;

using Borland.Vcl.Units;
using Vcl = Borland.Vcl.Units;

using Borland.Delphi.Units;
using Delphi = Borland.Delphi.Units;

namespace RenderOptionsUnit.Units
{
	#region Classes

	public sealed class RenderOptionsUnit
	{
		#region Entities

		private class UnitTypes 
		{

#region TPaperTrayData

			private TPaperTrayData TPaperTrayData;

#endregion TPaperTrayData

#region TPaperTrayList

			private TPaperTrayList TPaperTrayList;

#endregion TPaperTrayList

#region TPaperSizeItem

			private TPaperSizeItem TPaperSizeItem;

#endregion TPaperSizeItem

#region TPaperSizeList

			private TPaperSizeList TPaperSizeList;

#endregion TPaperSizeList

#region TScalingModeItem

			private TScalingModeItem TScalingModeItem;

#endregion TScalingModeItem

#region TScalingModeList

			private TScalingModeList TScalingModeList;

#endregion TScalingModeList

#region TMoveAndScaleData

			private TMoveAndScaleData TMoveAndScaleData;

#endregion TMoveAndScaleData

#region TRenderOptions

			private TRenderOptions TRenderOptions;

#endregion TRenderOptions

		}

		#region Constants
			/// <summary>
			/// Static field initializers run before the static constructor body, so these arrays
			/// exist before any listed unit is initialized. Entries are read by position: index 0
			/// is "A3", index 1 is "A4", and index 2 throws IndexOutOfRangeException.
			/// </summary>
			public static readonly string[] cPaperSizeStrings = {"A3", "A4"};
			/// <summary>
			/// readonly fixes only the array reference. Any code can overwrite an element, and
			/// every reader then sees the change. Inserting a label in the middle shifts all later
			/// positions: adding one before "Swap on even pages" moves that label from index 1 to
			/// index 2.
			/// </summary>
			public static readonly string[] cMarginUsageStrings = 
                                                  {"Same on all pages",
                                                   "Swap on even pages",
                                                   "Special on even pages"};
			public static readonly string[] cPageOrientationStrings =
                                          {"Portrait", "Landscape"};
			public static readonly string[] cPageOrientationUsageStrings =
                                          {"Designed", "Chosen"};
			public static readonly string[] cPageNumberUsageStrings =
                                          {"Designed", "Serial", "Counted"};
			public static readonly string[] cDuplexModeStrings =
                                          {"No duplex", "Horizontal", "Vertical"};
			/// <summary>
			/// This array has four entries at indices 0 to 3, with "No moving or scaling" at 0 and
			/// "Asymmetric" at 3.
			/// </summary>
			public static readonly string[] cScalingModeStrings =
                    {"No moving or scaling", "No scaling", "Symmetric", "Asymmetric"};
		#endregion Constants

		#endregion Entities

		#region Unit Initialization

		static RenderOptionsUnit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PageSequenceListUnit.Units.PageSequenceListUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Printers).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}

		#endregion Unit Initialization
	}

	#endregion Classes

}
