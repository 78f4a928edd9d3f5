/*
 * Defines string constants and forces a long, ordered list of units to initialize when the class
 * is first used. Two of those units, PrintDescriptionListUnit and MvDescriptionListViewUnit, list
 * this class in turn. Whichever of the three is touched first decides the order in which they
 * finish. Reading the constants alone does not trigger any of this, because const values are fixed
 * at compile time.
 */
namespace MvDescriptionListUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	
	public sealed class MvDescriptionListUnit
	{
		#region Constant declarations
		/// <summary>
		/// Like every constant here, this is compiled into its callers, so a changed value needs
		/// those callers rebuilt.
		/// </summary>
		public const string cDescriptionListBaseModel = "description-list";
		
		public const string CDescriptiontext_memo = "descriptiontext-memo";
		
		public const string CNotetext_memo = "notetext-memo";
		
		public const string CToplist_endless = "toplist-endless";
		
		public const string CBottomlist_endless = "bottomlist-endless";
		
		public const string CLabeltext_edit = "labeltext-edit";
		
		public const string CValue_chkbox = "YNchkbox";
		
		/// <summary>
		/// The six add-description/add-note constants pair each of the two sources with the same
		/// three targets: PM, letter and modified.
		/// </summary>
		public const string cDescriptionToPM = "add-description-to-pm";
		
		public const string cDescriptionToLetter = "add-description-to-letter";
		
		public const string cDescriptionToModified = "add-description-to-modified";
		
		public const string cNoteToPM = "add-note-to-pm";
		
		public const string cNoteToLetter = "add-note-to-letter";
		
		public const string cNoteToModified = "add-note-to-modified";
		
		public const string CAuditRelatedEdit = "auditrelated_intedit";
		
		public const string CNonAuditEdit = "nonaudit_intedit";
		#endregion
		
		#region Initialization
		/// <summary>
		/// Runs once. A throw from any listed constructor leaves this class unusable, failing with
		/// TypeInitializationException on every later access.
		/// </summary>
		static MvDescriptionListUnit()
		{
			// Already running on this thread, so the call returns without doing anything.
			RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ExtentEndlessFrameUnit.Units.ExtentEndlessFrameUnit).TypeHandle);
			// PrintDescriptionListUnit's own constructor asks for this class again. Because this
			// constructor is in progress on the same thread, that request returns at once.
			// PrintDescriptionListUnit therefore finishes first, while this class's static state
			// is still partly set.
			RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
			// The same happens with MvDescriptionListViewUnit: its request for this class returns
			// immediately, so it completes before this constructor does.
			RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListViewUnit.Units.MvDescriptionListViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			// Reached only after all listed constructors, including those in the cycles above,
			// have returned.
			cpb();
		}
		
		/// <summary>
		/// Empty. A call from other code forces the static constructor to finish first.
		/// </summary>
		public static void cpb()
		{
		}
		#endregion
	}
}
