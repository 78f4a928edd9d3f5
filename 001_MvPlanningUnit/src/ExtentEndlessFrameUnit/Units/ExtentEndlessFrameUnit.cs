/*
 * Holds string constants and, on first use, makes the runtime initialize the listed library and
 * application units in the given order. The constants are compile-time values, so code that only
 * reads them neither needs nor triggers the static constructor. Touching a non-constant member
 * such as cow does trigger it. Several other description-list units list this class in their own
 * static constructors, so it is usually initialized as a side effect of theirs.
 */
namespace ExtentEndlessFrameUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	
	public sealed class ExtentEndlessFrameUnit
	{
		#region Constant declarations
		/// <summary>
		/// Const values are copied into each calling assembly at build time. A changed value
		/// reaches other assemblies only after they are rebuilt.
		/// </summary>
		public const string CExtent_endless = "extent-endless";
		
		/// <summary>
		/// Same text as CLabeltext_edit in MvDescriptionListUnit, so a comparison against either
		/// name matches the same string.
		/// </summary>
		public const string CCaption_label = "labeltext-edit";
		
		public const string CChkbox = "chkbox";
		
		public const string CExtentLabel = "extent-caption";
		
		public const string CId = "id";
		
		public const string CIsMenu = "menu";
		
		/// <summary>
		/// Same text as CId, so code that uses either constant compares against the identical
		/// string.
		/// </summary>
		public const string CIdCol = "id";
		
		public const string CTextCol = "description";
		
		public const string CCommentCol = "col-note";
		
		public const string CRefCol = "ref";
		#endregion
		
		#region Initialization
		/// <summary>
		/// Any exception from a listed constructor stops this one. After that, each use of the
		/// class fails with TypeInitializationException.
		/// </summary>
		static ExtentEndlessFrameUnit()
		{
			// This constructor is already in progress on the current thread, so the runtime
			// returns immediately rather than recursing.
			RuntimeHelpers.RunClassConstructor(typeof(ExtentEndlessFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
			// MvModelUnit and MvViewUnit come after the control and style units above. Moving them
			// earlier changes which static state exists when their constructors run.
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			// Runs only after every listed constructor has returned.
			cow();
		}
		
		public static void cow()
		{
		}
		#endregion
	}
}
