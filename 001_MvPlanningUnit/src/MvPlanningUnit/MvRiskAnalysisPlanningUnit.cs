/*
 * Declares planning and closing-audit checklist models, plus the frames that edit two of them.
 * Each model's PageFactory first runs the base factory and then adds its own named child models.
 * The frames bind to those children through the model's address, and the report methods read them
 * back by the same names. The evaluation-emphasis and selection models create a throwaway instance
 * of their frame only to read its Label1 caption as a note title, so those models depend on their
 * view units. Every class has a static constructor that forces its unit's class constructor to run
 * first.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using MvModelUnit;
using MvModelUnit.Units;
using System;
using MvNavigationTreeUnit;
using MvPlanning_RiskAnalysisViewUnit;
using System.ComponentModel;
using PrintOwnReportUnit;
using MvModelViewControlsUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CustMsgUnit;
using AuditMvViewUnit;
using ColorStyleUnit;
using MvViewUnit;
using MvUtilsUnit;
using AuditReportGeneratorUnit;

namespace MvPlanningUnit
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi.Units;
  using AuditFormMdUnit;

  [TUnitName("MvPlanningUnit")]
  public partial class TMvRiskAnalysisPlanningModel : TMvPlanningModel {
    
		/// <summary>
		/// Builds the model tree for the risk analysis page: the base factory runs first, then a
		/// child container "audit-risk" is added that holds four string models. GetAuditRisk looks
		/// up "auditrisk-text" by these exact names, so renaming a node here also breaks that
		/// lookup.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);

      // The container returned by AddModel is kept so the four string models below are added
      // beneath "audit-risk" rather than directly under the page.
      TMd AuditRisk = AddModel(new TMd("audit-risk"), true);

      // Only the help text gets an initial value, taken from a customer override message; the
      // other three string models start without one.
      AuditRisk.AddModel(
        new TStrMd("analysis-help-text", TCustomerOverrideMsg.GetMsg(TCustomerOverrideMsg.hh.bon, 1197)), 
        true);
      AuditRisk.AddModel(new TStrMd("discloserisk-text"), true);
      AuditRisk.AddModel(new TStrMd("auditrisk-text"), true);
      AuditRisk.AddModel(new TStrMd("auditrisk-text-last-year"), true);
    }
    
		/// <summary>
		/// Reads the saved audit-risk text for this form type from the first year's planning branch
		/// of the given storage, independent of which model instance is loaded in a view.
		/// </summary>
		[TMethod(4)]
		public static string GetAuditRisk(TMvRiskAnalysisPlanningModel Self, TBaseAppStorageUnit AppStorageUnit) {
			TMd Res;
			// Stays empty when the node is not found, so callers get "" rather than null.
			String RetVal="";
			// The address is built from fixed segments plus this form's HardCodedFormId and
			// lowercased as a whole. For a form id "RiskA" this becomes
			// "/root/years[1]/planning/riska/audit-risk/auditrisk-text".
			Res = TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase("/" + "root" + "/" + "years[1]" + "/" + "planning" + "/" + Self.HardCodedFormId() + "/" + "audit-risk" + "/" + "auditrisk-text"));
			// The found node is cast straight to TStrMd, so a node of another model type at that
			// address raises InvalidCastException instead of returning "". Surrounding whitespace
			// is trimmed from the stored value.
			if (Res != null) RetVal = SysUtils.Trim(((TStrMd)Res).Value);
			return RetVal;
		}

    public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
    }
    
		public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings) {
			return new TReportGeneratorData();
		}
    
		/// <summary>
		/// Constructor used when the model is created from an XML node; the attribute marks it
		/// under the identifier "CreateXml", and the last argument defaults to hnUndefined.
		/// </summary>
		[TIdentifierAttribute("CreateXml")]
		public TMvRiskAnalysisPlanningModel(IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined)] TMd.__n61fe8b8c67aa6043a72eb7fa a) 
			: base(ModelElement, FileVersion, a) {
		}

		/// <summary>
		/// Constructor used when the model is built from a form item definition rather than loaded
		/// from XML.
		/// </summary>
		public TMvRiskAnalysisPlanningModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

		static TMvRiskAnalysisPlanningModel() {
			// Runs the unit class's static constructor before this type is used, so unit-level
			// initialisation is in place for any model code.
			RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
		}
	} /* TMvRiskAnalysisPlanningModel */
}
namespace MvPlanningUnit
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi.Units;
  using AuditFormMdUnit;
  using MvPlanning_EvalEmphasisAndMethodViewUnit;

  [TUnitName("MvPlanningUnit")]
  public partial class TMvEvalEmphasisAndMethodPlanningModel : TMvPlanningModel {
    
		/// <summary>
		/// Adds one string model for the note text and two boolean models for the check boxes that
		/// route the note to the PM and to the letter description; the report methods below read
		/// these by name.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			AddModel(new TStrMd("evaluation-emphasis-text"), true);
			AddModel(new TBoolMd("add-to-pm", false, true), true);
			AddModel(new TBoolMd("add-to-letter-description", false, true), true);
    }

    /// <summary>
    /// Writes the evaluation-emphasis note to a report page, titled with the caption of Label1 on
    /// the edit frame.
    /// </summary>
    public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
			// The frame is created without an owner only to read a label caption, so it must be
			// freed explicitly.
			TEvalEmphasisAndMethodPlanningFrame Dummy = new TEvalEmphasisAndMethodPlanningFrame(null);
			try {
        if (Dummy!=null) {
				  string NoteTitle = Dummy.Label1.Caption;
				  // Passes the text model name and three check-box model names; "add-to-modified"
				  // is included in the list even though PageFactory does not create that model
				  // here.
				  ReportPage.AddNoteCb3(NoteTitle, this, "evaluation-emphasis-text", new string[] { "add-to-pm", "add-to-letter-description", "add-to-modified" }, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
        }
      }
			finally {
				// Runs in the finally block, so the throwaway frame is released even when
				// AddNoteCb3 throws.
				TObjectHelper.Free(Dummy);
			}
      
		}

		/// <summary>
		/// Builds report generator data with at most two comment attempts for the note text. The
		/// second attempt is made only when the first returns false.
		/// </summary>
		public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings) {
			TReportGeneratorData RetVal = new TReportGeneratorData();
			TEvalEmphasisAndMethodPlanningFrame Dummy = new TEvalEmphasisAndMethodPlanningFrame(null);
			try {
        if (Dummy!=null) {
				  string NoteTitle = Dummy.Label1.Caption;
				  // The include flag for each call is a bit test on Settings.Statuses. For
				  // example, when Statuses holds rgsToPM but not rgsLetterToBoard, the first call
				  // gets true. The letter-description call runs only if AddComment returns false
				  // for "add-to-pm".
				  if (!RetVal.AddComment(NoteTitle, this, "evaluation-emphasis-text", "add-to-pm", ((int)(Settings.Statuses)&(int)TReportGeneratorStatuses.rgsToPM) != 0)) RetVal.AddComment(NoteTitle, this, "evaluation-emphasis-text", "add-to-letter-description", ((int)(Settings.Statuses)&(int)TReportGeneratorStatuses.rgsLetterToBoard) != 0);
        }
      }
			finally {
				// Frees the label-only frame on every path, including an exception from
				// AddComment.
				TObjectHelper.Free(Dummy);
			}
      
			// Returned even when no comment was added, so callers always receive an object.
			return RetVal;
		}

		[TIdentifierAttribute("CreateXml")]
		public TMvEvalEmphasisAndMethodPlanningModel(IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined)] TMd.__n61fe8b8c67aa6043a72eb7fa a) 
			: base(ModelElement, FileVersion, a) {
		}

		/// <summary>
		/// Constructor used when the model is built from a form item definition.
		/// </summary>
		public TMvEvalEmphasisAndMethodPlanningModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

		static TMvEvalEmphasisAndMethodPlanningModel() {
			// Forces the unit class's static constructor to run before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
		}
	} /* TMvEvalEmphasisAndMethodPlanningModel */
}
namespace MvPlanning_EvalEmphasisAndMethodViewUnit
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi.Units;
  using MvViewUnit;
  using AuditMvViewUnit;
  using BaseAppStorageUnit;
  using MvModelUnit;
  using MvPlanningUnit;
  using MvModelUnit.Units;
  using CustMsgUnit;
  using AuditFormMdUnit;

	/// <summary>
	/// A GUI form for viewing and editing the evaluation emphasis/method planning node.
	/// </summary>
  [TUnitName("MvPlanning_EvalEmphasisAndMethodViewUnit")]
  public partial class TEvalEmphasisAndMethodPlanningFrame : TFrame, IAuditViewGui {

    /// <summary>
    /// The public controls below are the frame's visual components; Label1 is also read by
    /// TMvEvalEmphasisAndMethodPlanningModel for report note titles, so changing its caption
    /// changes those titles.
    /// </summary>
    public TScrollBox BottomScrollBox;
    public TPanel BottomPanel;
    public TScrollBox ScrollBox1;
    public TLabel Label1;
    public TShape Shape1;
    public TMvMemo MvMemo1;
    public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
    public TMvCheckBox AddToLetterMvCheckBox;
    public TPanel MainTopPanel;
    /// <summary>
    /// View whose ModelManager and BaseAddress are set in InitGui; the bound controls resolve their
    /// models relative to that address.
    /// </summary>
    public TView PlanningModelView;
    public TShape Shape2;
		/// <summary>
		/// The model being edited; it is set only in InitGui, and GetHelpId passes it on, so
		/// GetHelpId must not be called before InitGui.
		/// </summary>
		internal TMvEvalEmphasisAndMethodPlanningModel FFormData;
		/// <summary>
		/// Storage unit from InitGui; InitGui and GetHelpId treat it as a TAuditStorageUnit to
		/// reach its model manager and country-specific settings.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Header frame created in InitGui inside MainTopPanel.
		/// </summary>
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    
		/// <summary>
		/// Binds the frame to a model and storage. The order matters: storage and form data are
		/// stored first, then the view gets its manager and base address, and only then is the top
		/// panel initialised with a model taken from that view.
		/// </summary>
		public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd) {
			FAppStorageUnit = AppStorageUnit;
			// A direct cast, so passing a form model of another type raises InvalidCastException
			// here.
			FFormData = (TMvEvalEmphasisAndMethodPlanningModel)(object)AuditFormMd;
			// The "as" cast yields null for a storage unit that is not a TAuditStorageUnit, and
			// reading ModelManager then throws NullReferenceException.
			PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
			// The view's base address is this model's address as a string, which ties the view's
			// relative paths to this model instance.
			PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
			// Init receives the model the view resolves for an empty path, and its return value
			// becomes the height of MainTopPanel.
			MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
			TopPanel_Frame.Align = TAlign.alClient;
			//The two lines below because ShowOnPanel changes alignment of main panels from client
			MainTopPanel.ParentBackground = false;
			// Colours the bottom panel with the main panel colour from the shared colour style.
			BottomPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
		}
    
		public void DoneGui() {
		}
    
		/// <summary>
		/// Returns the help id for this frame, preferring a country-specific override and otherwise
		/// falling back to a fixed id.
		/// </summary>
		public string GetHelpId() {
			string customerOverridePattern;
			// GetFormHelpId gets the form model, this frame's runtime type name and 0. When it
			// returns true, the id it reports through the out parameter is used.
			if ((FAppStorageUnit as TAuditStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out customerOverridePattern))
				return customerOverridePattern;
			else
				return "EvalEmphasisAndMethodPlanning_MONITOR";
		}

		static TEvalEmphasisAndMethodPlanningFrame() {
			// Runs the view unit's class constructor before the frame type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_EvalEmphasisAndMethodViewUnit.Units.MvPlanning_EvalEmphasisAndMethodViewUnit).TypeHandle);
		}

    /// <summary>
    /// The owner is passed to the base frame; the report code in the model passes null and frees
    /// the frame itself.
    /// </summary>
    public TEvalEmphasisAndMethodPlanningFrame(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }
	} /* TEvalEmphasisAndMethodPlanningFrame */
}
namespace MvPlanningUnit
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi.Units;
	using MvModelUnit;
  using AuditFormMdUnit;

  [TUnitName("MvPlanningUnit")]
  public partial class TMvSelectionPlanningModel : TMvPlanningModel {
    
		/// <summary>
		/// Adds the "descript" text model and two boolean models for the check boxes; the report
		/// methods below use the same three names.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			AddModel(new TStrMd("descript"), true);
			AddModel(new TBoolMd("add-to-pm", false, true), true);
			AddModel(new TBoolMd("add-to-letter-description", false, true), true);
    }

    /// <summary>
    /// Writes the selection note to a report page, titled with the caption of Label1 on the
    /// selection frame.
    /// </summary>
    public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, TOwnReportPage ReportPage) {
			// The frame has no owner and exists only to supply a caption, so the finally block
			// frees it.
			MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame Dummy = new MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame(null);
			try {
        if ((Dummy!=null)&&(Dummy is MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame)) {
				  string NoteTitle = Dummy.Label1.Caption;
				  // Uses "descript" as the note text and passes three check-box model names,
				  // including "add-to-modified", which PageFactory here does not create.
				  ReportPage.AddNoteCb3(NoteTitle, this, "descript", new string[] { "add-to-pm", "add-to-letter-description", "add-to-modified" }, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
        }
      }
			finally {
				TObjectHelper.Free(Dummy);
			}
      
		}

		/// <summary>
		/// Tries to add the "descript" note to generator data for the PM, and tries the
		/// letter-description target only if that first AddComment call returns false.
		/// </summary>
		public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings) {
			TReportGeneratorData RetVal = new TReportGeneratorData();
			MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame Dummy = new MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame(null);
			try {
        if (Dummy!=null) {
				  string NoteTitle = Dummy.Label1.Caption;
				  // Each include flag tests one bit of Settings.Statuses: rgsToPM for the first
				  // call and rgsLetterToBoard for the second.
				  if (!RetVal.AddComment(NoteTitle, this, "descript", "add-to-pm", ((int)(Settings.Statuses)&(int)TReportGeneratorStatuses.rgsToPM) != 0)) RetVal.AddComment(NoteTitle, this, "descript", "add-to-letter-description", ((int)(Settings.Statuses)&(int)TReportGeneratorStatuses.rgsLetterToBoard) != 0);
        }
      }
			finally {
				// Frees the caption-only frame whether or not AddComment throws.
				TObjectHelper.Free(Dummy);
			}
      
			return RetVal;
		}

		/// <summary>
		/// XML-loading constructor, marked with the "CreateXml" identifier; the last argument
		/// defaults to hnUndefined.
		/// </summary>
		[TIdentifierAttribute("CreateXml")]
		public TMvSelectionPlanningModel(IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined)] TMd.__n61fe8b8c67aa6043a72eb7fa a) 
			: base(ModelElement, FileVersion, a) {
		}

		public TMvSelectionPlanningModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

		static TMvSelectionPlanningModel() {
			// Forces the unit class's static constructor to run before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
		}
	} /* TMvSelectionPlanningModel */
}
namespace MvPlanning_SelectionViewUnit
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi.Units;
  using MvViewUnit;
  using AuditMvViewUnit;
  using BaseAppStorageUnit;
  using MvModelUnit;
  using MvPlanningUnit;
  using MvModelUnit.Units;
  using AuditFormMdUnit;

	/// <summary>
	/// A GUI form for viewing and editing the selection planning node.
	/// </summary>
  [TUnitName("MvPlanning_SelectionViewUnit")]
  public partial class TMvPlanning_SelectionFrame : TFrame, IAuditViewGui {

    /// <summary>
    /// The public controls below make up the selection edit frame; Label1 also supplies the report
    /// note title for TMvSelectionPlanningModel.
    /// </summary>
    public TScrollBox BottomScrollBox;
    public TPanel BottomPanel;
    public TScrollBox ScrollBox1;
    public TLabel Label1;
    public TShape Shape2;
    public TMvMemo MvMemo3;
    public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
    public TMvCheckBox AddToLetterMvCheckBox;
    public TPanel MainTopPanel;
    /// <summary>
    /// View bound in InitGui to the model manager and to the selection model's address.
    /// </summary>
    public TView PlanningModelView;
		/// <summary>
		/// The selection model being edited; it is set only by InitGui and is then read by
		/// GetHelpId.
		/// </summary>
		internal TMvSelectionPlanningModel FFormData;
		/// <summary>
		/// Storage unit kept from InitGui and treated as a TAuditStorageUnit wherever it is used.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    
		/// <summary>
		/// Binds the selection frame the same way as the evaluation frame: storage and model are
		/// stored, the view is pointed at the model's address, and the top panel is sized from its
		/// Init result. It then styles the bottom panel and moves focus.
		/// </summary>
		public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd) {
			FAppStorageUnit = AppStorageUnit;
			// A direct cast; a form model that is not a TMvSelectionPlanningModel raises
			// InvalidCastException.
			FFormData = (TMvSelectionPlanningModel)(object)AuditFormMd;
			// Throws NullReferenceException if the storage unit is not a TAuditStorageUnit,
			// because the "as" cast then yields null.
			PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
			PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
			// The height returned by the top panel's Init becomes MainTopPanel's height.
			MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
			TopPanel_Frame.Align = TAlign.alClient;
			//The two lines below because ShowOnPanel changes alignment of main panels from client
			MainTopPanel.ParentBackground = false;
			BottomPanel.ParentBackground = false;
			BottomPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
			// Runs after all binding and styling, so focus moves to the first control only once
			// the controls are attached to their models.
			SelectFirst();
		}
    
		public void DoneGui() {
		}
    
		/// <summary>
		/// Uses the country-specific help id when GetFormHelpId returns true, and otherwise returns
		/// the fixed selection id.
		/// </summary>
		public string GetHelpId() {
			string customerOverridePattern;
			if ((FAppStorageUnit as TAuditStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out customerOverridePattern))
				return customerOverridePattern;
			else
				return "SelectionPlanning_MONITOR";
		}

		static TMvPlanning_SelectionFrame() {
			// Runs the selection view unit's class constructor before this frame type is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_SelectionViewUnit.Units.MvPlanning_SelectionViewUnit).TypeHandle);
		}

    /// <summary>
    /// The owner goes to the base frame; the model's report code passes null and frees the instance
    /// itself.
    /// </summary>
    public TMvPlanning_SelectionFrame(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }
	} /* TMvPlanning_SelectionFrame */
}
namespace MvClosingAuditCheckListUnit
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using Borland.Delphi.Units;
  using AuditFormMdUnit;

  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvBookkeepingCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Runs the base page factory and then builds the checklist items for this form's
		/// hard-coded id; the other checklist models below repeat this pattern.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			// The checklist content is chosen by HardCodedFormId, so each subclass differs only in
			// the id it reports.
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvBookkeepingCACheckListModel() {
			// Runs the checklist unit's class constructor before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvBookkeepingCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    /// <summary>
    /// XML-loading constructor marked "CreateXml"; the last argument defaults to hnUndefined.
    /// </summary>
    [TIdentifierAttribute("CreateXml")]
    public TMvBookkeepingCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvBookkeepingCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvMoneyCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist built for this form's hard-coded id.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvMoneyCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvMoneyCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvMoneyCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvMoneyCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvEvaluationCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvEvaluationCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvEvaluationCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvEvaluationCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvEvaluationCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvRelatedCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvRelatedCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvRelatedCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvRelatedCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvRelatedCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvServiceCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvServiceCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvServiceCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvServiceCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvServiceCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvUsingCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvUsingCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvUsingCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvUsingCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvUsingCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvEventCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvEventCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvEventCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvEventCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvEventCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvGoingCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvGoingCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvGoingCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    [TIdentifierAttribute("CreateXml")]
    public TMvGoingCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvGoingCACheckListModel */
  
  [TUnitName("MvClosingAuditCheckListUnit")]
  public partial class TMvStatementCACheckListModel : TMvBaseClosingAuditCheckListModel {
    
		/// <summary>
		/// Base factory first, then the checklist items selected by HardCodedFormId.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.In] string FormCaption) {
      base.PageFactory(ItemMd, FormCaption);
			CheckListPageFactory(ItemMd, HardCodedFormId());
	  }

		static TMvStatementCACheckListModel() {
			RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
		}
    
		/// <summary>
		/// Constructor that accepts the data to initialize the model with (hard coded)
		/// </summary>
		public TMvStatementCACheckListModel(TMvFormItemMd ItemMd) : base(ItemMd) {
		}

    /// <summary>
    /// XML-loading constructor marked "CreateXml"; the last argument defaults to hnUndefined, as in
    /// the other checklist models.
    /// </summary>
    [TIdentifierAttribute("CreateXml")]
    public TMvStatementCACheckListModel(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa a = TMd.__n61fe8b8c67aa6043a72eb7fa.hnUndefined) 
			: base(ModelElement, FileVersion, a) {
		}
	} /* TMvStatementCACheckListModel */
}
