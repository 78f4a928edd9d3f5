using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DelfModelManagerStrings.Units
{
	/// <summary>
	/// Unit DelfModelManagerStrings
	/// </summary>
	public sealed class DelfModelManagerStrings
	{
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.PasteInvalidCharsStr
		/// </summary>
		[TResourceKeyString()]
		public const String PasteInvalidCharsStr = "DelfModelManagerStrings:PasteInvalidCharsStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.ToHighCurrencyStr
		/// </summary>
		[TResourceKeyString()]
		public const String ToHighCurrencyStr = "DelfModelManagerStrings:ToHighCurrencyStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.MaxEndlessCountReachedStr
		/// </summary>
		[TResourceKeyString()]
		public const String MaxEndlessCountReachedStr = "DelfModelManagerStrings:MaxEndlessCountReachedStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.CantDeleteEndlessRowStr
		/// </summary>
		[TResourceKeyString()]
		public const String CantDeleteEndlessRowStr = "DelfModelManagerStrings:CantDeleteEndlessRowStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.LastFormPrintWarningStr
		/// </summary>
		[TResourceKeyString()]
		public const String LastFormPrintWarningStr = "DelfModelManagerStrings:LastFormPrintWarningStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.NoFieldNotesForMemoStr
		/// </summary>
		[TResourceKeyString()]
		public const String NoFieldNotesForMemoStr = "DelfModelManagerStrings:NoFieldNotesForMemoStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.NoFieldNotesForCheckBoxStr
		/// </summary>
		[TResourceKeyString()]
		public const String NoFieldNotesForCheckBoxStr = "DelfModelManagerStrings:NoFieldNotesForCheckBoxStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.DelfPackageDataReadErrorStr
		/// </summary>
		[TResourceKeyString()]
		public const String DelfPackageDataReadErrorStr = "DelfModelManagerStrings:DelfPackageDataReadErrorStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.ViewTitleStr
		/// </summary>
		[TResourceKeyString()]
		public const String ViewTitleStr = "DelfModelManagerStrings:ViewTitleStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.DraftPrintNoPrinterErrorStr
		/// </summary>
		[TResourceKeyString()]
		public const String DraftPrintNoPrinterErrorStr = "DelfModelManagerStrings:DraftPrintNoPrinterErrorStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.DraftPrintDlgCaptionStr
		/// </summary>
		[TResourceKeyString()]
		public const String DraftPrintDlgCaptionStr = "DelfModelManagerStrings:DraftPrintDlgCaptionStr";
		
		/// <summary>
		/// Delphi resource string DelfModelManagerStrings.BadSSNFormatStr
		/// </summary>
		[TResourceKeyString()]
		public const String BadSSNFormatStr = "DelfModelManagerStrings:BadSSNFormatStr";
		
		
		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static DelfModelManagerStrings()
		{
			// Only the System unit must be ready; the constants are compile-time keys and need no
			// setup.
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			initialization_section();
		}

		/// <summary>
		/// Resource strings are looked up by key at use, so no initialization is needed here.
		/// </summary>
		public static void initialization_section()
		{
		}
	}
}
