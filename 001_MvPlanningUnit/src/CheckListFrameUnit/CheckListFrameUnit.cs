/*
 * Declares lowercase string keys named for checklist columns, notes, conclusions and summaries,
 * and a static constructor that initializes the VCL, XML, view, model, style, template and audit
 * units this class relies on, in the listed order, before calling the empty init. The class is
 * sealed and partial, and all its members here are static or const.
 */
#pragma warning disable 1591

namespace CheckListFrameUnit
{
	namespace Units
	{
		using System.Runtime.CompilerServices;
		using Borland.Delphi;
		using System.Windows.Forms;
		using Borland.Vcl.Units;
		using Borland.Vcl;
		
		public sealed partial class CheckListFrameUnit
		{
			
			#region Constants
			/// <summary>
			/// These are const, so their values are copied into each caller at compile time; a
			/// changed value reaches other assemblies only when they are rebuilt.
			/// </summary>
			public const string CId = "id";
			public const string CHelpText = "help-text";
			public const string CCheckListGrid = "checklist";
			/// <summary>
			/// Same text as CId, so any comparison by value treats CIdCol and CId as equal and
			/// cannot tell them apart.
			/// </summary>
			public const string CIdCol = "id";
			public const string CIsMenu = "menu";
			public const string CCaptionCol = "caption";
			public const string CTextCol = "description";
			/// <summary>
			/// Distinct from CNote: this key carries a col- prefix, so it and the plain note key
			/// never match each other.
			/// </summary>
			public const string CCommentCol = "col-note";
			public const string CAnswerCol = "answer";
			public const string CRefCol = "ref";
			public const string CNote = "note";
			public const string CNoteCaption = "note-caption";
			public const string CConclusion = "conclusion";
			/// <summary>
			/// Starts with the CConclusion text, as does CConclusionCaption, so only a whole-string
			/// comparison keeps the three keys apart.
			/// </summary>
			public const string CConclusion_LastYear = "conclusion-last-year";
			public const string CConclusionCaption = "conclusion-caption";
			public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
			public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
			public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";
			public const string CSummary = "summary";
			public const string CSummaryCaption = "summary-caption";
			public const string CAdd_to_pm_summary = "add-to-pm-summary";
			public const string CDescriptiontext_memo = "descriptiontext-memo";
			public const string CCaptionTextMemo = "caption-textmemo";
			#endregion
			
			#region CheckListFrameUnit static constructor
			
			/// <summary>
			/// Forces the listed units' class constructors to run in this order before init; a unit
			/// added to this class's dependencies needs its own line before init to be initialized
			/// first.
			/// </summary>
			static CheckListFrameUnit()
			{
				RuntimeHelpers.RunClassConstructor(typeof(CheckListFrameUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
				// AuditMessageDlg is initialized here, after AuditStrings, which its own static
				// constructor also initializes.
				RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg.Units.AuditMessageDlg).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
				init();
			}
			
			#endregion
			
			#region CheckListFrameUnit declarations
			
			#region CheckListFrameUnit init
			
			/// <summary>
			/// Empty; called once, as the last step of the static constructor.
			/// </summary>
			public static void init()
			{
				
			}
			#endregion
			#endregion
		}
	}
	#pragma warning restore 1591
}
#pragma warning restore 1591
