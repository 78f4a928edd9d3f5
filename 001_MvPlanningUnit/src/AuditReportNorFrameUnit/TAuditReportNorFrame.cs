/*
 * Implements a VCL frame that edits an audit report form through model bindings: controls read and
 * write models that View looks up by address, and the signer list is a grid model filled from a
 * staff dialog or edited with insert and delete buttons. InitGui must run first, because it stores
 * the storage unit and form data that the signer dialog and help lookup read later. It also points
 * View at the form's address, fills the statement-type combo, builds the nested top and
 * modification panels, and copies model values into radio buttons and date fields. Statement types
 * map to and from display strings by walking the enum, and every type maps to the same template
 * id.
 */
namespace AuditReportNorFrameUnit {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;
	using GetStaffForSigningFormUnit;
	[Borland.Delphi.TUnitNameAttribute("AuditReportNorFrameUnit")]
	public partial class TAuditReportNorFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui {
		public Borland.Vcl.TPanel MainTopPanel;
		public Borland.Vcl.TScrollBox BottomScrollBox;
		public Borland.Vcl.TGridPanel BottomGridPanel;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TPanel Panel2;
		/// <summary>
		/// Bound to the app's model manager and the form's address in InitGui, so every GetModel
		/// address used in this frame is looked up through it.
		/// </summary>
		public MvViewUnit.TView View;
		public Borland.Vcl.TLabel CompanyTypeLabel;
		public Borland.Vcl.TLabel AdjustmentToContentLabel;
		public Borland.Vcl.TRadioButton WeRadioButton;
		public Borland.Vcl.TRadioButton IRadioButton;
		public Borland.Vcl.TPanel Panel10;
		public Borland.Vcl.TLabel Label5;
		public Borland.Vcl.TLabel Label6;
		public Borland.Vcl.TLabel Label7;
		public MvModelViewControlsUnit.TStrMvEdit SignPlaceStrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit SignDateStrMvEdit;
		public MvEndlessControlUnit.TMvEndless SignerListMvEndless;
		public Borland.Vcl.TLabel Label8;
		public Borland.Vcl.TSpeedButton GetSigersSpeedButton;
		public MvModelViewControlsUnit.TStrMvEdit FistNameStrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit LastNameStrMvEdit;
		public MvModelViewControlsUnit.TStrMvComboBox AuditorsTitleStrMvComboBox;
		public MvModelViewControlsUnit.TStrMvComboBox StatementTypeStrMvComboBox;
		public Borland.Vcl.TPanel TheBoardPanel;
		public Borland.Vcl.TRadioButton SurplusRadioButton;
		public Borland.Vcl.TRadioButton DeficitRadioButton;
		public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit1;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TPanel Panel3;
		public MvModelViewControlsUnit.TMvCheckBox CeoMvCheckBox;
		public Borland.Vcl.TPanel Panel4;
		public MvModelViewControlsUnit.TMvCheckBox OneMemberMvCheckBox;
		public Borland.Vcl.TPanel Panel7;
		public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
		public Borland.Vcl.TPanel Panel8;
		public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
		public Borland.Vcl.TPanel Panel9;
		public MvModelViewControlsUnit.TMvCheckBox ListAbl21_10MvCheckBox;
		public Borland.Vcl.TPanel Panel13;
		public MvModelViewControlsUnit.TMvCheckBox AnnualReportIncludedInPrintedVersionMvCheckBox;
		public MvModelViewControlsUnit.TStrMvEdit StrMvEdit1;
		public MvModelViewControlsUnit.TMvCheckBox MvCheckBox3;
		public MvModelViewControlsUnit.TMvButton MvButtonDelete;
		public MvModelViewControlsUnit.TMvButton MvButtonInsertBefore;
		public MvModelViewControlsUnit.TMvButton MvButtonInsertAfter;
		public Borland.Vcl.TPanel Small_AS_Panel;
		public MvModelViewControlsUnit.TMvCheckBox Small_AS_MvCheckBox;
		public Borland.Vcl.TPanel Modifyed_Panel;
		/// <summary>
		/// Writes the radio state straight into the boolean "author-singular" model. InitGui
		/// performs the reverse step, checking IRadioButton or WeRadioButton from that model.
		/// </summary>
		public void IRadioButtonClick(object Sender) {
			((MvModelUnit.TBoolMd)(object)View.GetModel("author-singular")).Value = IRadioButton.Checked;
		}
		/// <summary>
		/// Copies the typed or picked text into the bound value so the model holds exactly the
		/// displayed string, which GetStatementType later matches against the enum strings.
		/// </summary>
		public void StatementTypeStrMvComboBoxChange(object Sender) {
			StatementTypeStrMvComboBox.Value = StatementTypeStrMvComboBox.Text;
			UpdateVisibleData();
		}
		/// <summary>
		/// Appends one signer-grid row per person chosen in the staff dialog, putting first name in
		/// column 0 and last name in column 1. Nothing happens if the dialog returns false. Relies
		/// on FAppStorageUnit having been set by InitGui.
		/// </summary>
		public void GetSigersSpeedButtonClick(object Sender) {
			MvModelUnit.TGridMd lTable;
			int lRowNo;
			GetStaffForSigningFormUnit.TSigner lSigner;
			int ListSkipLoopVariable;
			int ListCounter;
			GetStaffForSigningFormUnit.ISignerList lSelectedSigners;
			if (GetStaffForSigningFormUnit.TSigningStaffForm.ShowDlg(GetStaffForSigningFormUnit.TSigningStaffForm.lg.bsi, FAppStorageUnit, out lSelectedSigners)) {
				lTable = GetSignerGridMd();
				ListSkipLoopVariable = lSelectedSigners.Count - 1;
				ListCounter = 0;
				// Count - 1 below 0 means an empty selection, so no rows are added. Otherwise the
				// bound is raised by one so the do-while visits indexes 0 to Count - 1.
				if (ListSkipLoopVariable >= ListCounter) {
					ListSkipLoopVariable = ListSkipLoopVariable + 1;
					do {
						lSigner = lSelectedSigners[ListCounter];
						lTable.AddRow();
						lRowNo = lTable.RowCount() - 1;
						((MvModelUnit.TStrMd)((object)lTable.GetModel(0) as MvModelUnit.TColMd)[lRowNo]).Value = lSigner.FirstName;
						((MvModelUnit.TStrMd)((object)lTable.GetModel(1) as MvModelUnit.TColMd)[lRowNo]).Value = lSigner.LastName;
						++ListCounter;
					} while (!(ListCounter == ListSkipLoopVariable));
				}
				;
				// Drops a blank first row once real rows exist. Example: one empty row plus 2
				// selected signers gives 3 rows, so row 0 is deleted and 2 remain. A lone empty
				// row is kept.
				if (lTable.RowCount() > 1 && lTable.EmptyRow(0)) {
					lTable.DeleteRow(0);
				}
				;
			}
			;
		}
		/// <summary>
		/// Mirrors the surplus radio state into the "profit-loos" boolean model, which InitGui
		/// reads back to choose between SurplusRadioButton and DeficitRadioButton.
		/// </summary>
		public void SurplusRadioButtonClick(object Sender) {
			((MvModelUnit.TBoolMd)(object)View.GetModel("profit-loos")).Value = SurplusRadioButton.Checked;
		}
		public void FloatMvEdit1Exit(object Sender) {
			string AmountStr;
			// "#,##0" rounds to a whole number and adds group separators. For example, 1234567.4
			// becomes "1,234,567" when the separator is a comma.
			AmountStr = Borland.Vcl.Units.SysUtils.FormatFloat("#,##0", FloatMvEdit1.Value);
			((MvModelUnit.TStrMd)(object)View.GetModel("amount-str")).Value = AmountStr;
			UpdateVisibleData();
		}
		/// <summary>
		/// Removes the signer-grid row under the cursor. Grid Row is one ahead of the model row
		/// index, hence Row - 1. A negative index does nothing.
		/// </summary>
		public void MvButtonDeleteClick(object Sender) {
			int x;
			MvModelUnit.TGridMd Tbl;
			Tbl = GetSignerGridMd();
			x = SignerListMvEndless.Row - 1;
			// The first model row is deleted only when Rows exceeds 2. Otherwise it is blanked
			// instead, so the grid never loses its last row.
			if (x > 0 || x == 0 && SignerListMvEndless.Rows > 2) {
				Tbl.DeleteRow(x);
			}
			else {
				// Clears first name, last name and title (columns 0 to 2) of the single remaining
				// row rather than deleting it.
				if (x == 0) {
					((MvModelUnit.TStrMd)((object)Tbl.GetModel(0) as MvModelUnit.TColMd)[0]).Value = "";
					((MvModelUnit.TStrMd)((object)Tbl.GetModel(1) as MvModelUnit.TColMd)[0]).Value = "";
					((MvModelUnit.TStrMd)((object)Tbl.GetModel(2) as MvModelUnit.TColMd)[0]).Value = "";
				}
				;
			}
			;
		}
		/// <summary>
		/// Row - 1 is the model index of the current grid row, so the new row goes in front of it.
		/// MvButtonInsertAfterClick passes Row, placing the new row after it.
		/// </summary>
		public void MvButtonInsertBeforeClick(object Sender) {
			MvModelUnit.TGridMd Tbl;
			Tbl = GetSignerGridMd();
			Tbl.InsertRow(SignerListMvEndless.Row - 1);
		}
		public void MvButtonInsertAfterClick(object Sender) {
			MvModelUnit.TGridMd Tbl;
			Tbl = GetSignerGridMd();
			Tbl.InsertRow(SignerListMvEndless.Row);
		}
		/// <summary>
		/// Hard cast: this assumes the "signer-list" address resolves to a grid model.
		/// </summary>
		internal MvModelUnit.TGridMd GetSignerGridMd() {
			return ((MvModelUnit.TGridMd)(object)View.GetModel("signer-list"));
		}
		internal void UpdateVisibleData() {
		}
		/// <summary>
		/// Scales every grid-panel row value by M / D. For example, M = 120 and D = 96 give a ratio
		/// of 1.25, so a row value of 40 becomes 50. The ratio is kept in FScaleRatio.
		/// </summary>
		protected internal override void ChangeScale(int M, int D) {
			int i;
			int ListSkipLoopVariable;
			FScaleRatio = ((M) / (double) D);
			base.ChangeScale(M, D);
			ListSkipLoopVariable = BottomGridPanel.RowCollection.Count - 1;
			for (i = 0; i <= ListSkipLoopVariable; i++) {
				BottomGridPanel.RowCollection[i].Value = System.Math.Round(BottomGridPanel.RowCollection[i].Value * FScaleRatio);
			}
			;
		}
		/// <summary>
		/// Reads the form's StatementType string and resolves it through the string overload.
		/// </summary>
		[TMethodAttribute(4)]
		public static AuditReportNorDocumentUnit.TRbStatementType GetStatementType(AuditReportNorFrameUnit.TAuditReportNorFrame.sd Self, AuditReportNorDocumentUnit.TMvAuditReportNorModel FromMd) {
			AuditReportNorDocumentUnit.TRbStatementType result = default(AuditReportNorDocumentUnit.TRbStatementType);
			string StatementTypeStr;
			StatementTypeStr = FromMd.StatementType;
			result = GetStatementType(Self, StatementTypeStr);
			return result;
		}
		/// <summary>
		/// Walks the enum from stNotSet upward until IsDefined fails, comparing each value's string
		/// from StatementTypeToStr with the input. The first value for which
		/// __n5c13c701d68c16d38d30a747 returns 0 wins. With no match the result stays stNotSet. The
		/// walk assumes the enum values are consecutive.
		/// </summary>
		[TMethodAttribute(4)]
		public static AuditReportNorDocumentUnit.TRbStatementType GetStatementType(AuditReportNorFrameUnit.TAuditReportNorFrame.sd Self, string StatementTypeStr) {
			AuditReportNorDocumentUnit.TRbStatementType result = default(AuditReportNorDocumentUnit.TRbStatementType);
			AuditReportNorDocumentUnit.TRbStatementType i;
			result = AuditReportNorDocumentUnit.TRbStatementType.stNotSet;
			i = AuditReportNorDocumentUnit.TRbStatementType.stNotSet;
			do {
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AuditReportNorDocumentUnit.TMvAuditReportNorModel.StatementTypeToStr(AuditReportNorDocumentUnit.TMvAuditReportNorModel.sc.bza, i), StatementTypeStr) == 0) {
					result = i;
					break;
				}
				;
				++i;
			} while (System.Enum.IsDefined(typeof(AuditReportNorDocumentUnit.TRbStatementType), i));
			return result;
		}
		/// <summary>
		/// AppStorageUnit is not read; the form's statement type is resolved and passed to the enum
		/// overload.
		/// </summary>
		[TMethodAttribute(4)]
		public static string TemplateGuidFromStatementType(AuditReportNorFrameUnit.TAuditReportNorFrame.sd Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditReportNorDocumentUnit.TMvAuditReportNorModel FormMd) {
			return TemplateGuidFromStatementType(Self, GetStatementType(Self, FormMd.StatementType));
		}
		/// <summary>
		/// Returns one fixed GUID string whatever StatementType is.
		/// </summary>
		[TMethodAttribute(4)]
		public static string TemplateGuidFromStatementType(AuditReportNorFrameUnit.TAuditReportNorFrame.sd Self, AuditReportNorDocumentUnit.TRbStatementType StatementType) {
			return "{94AFEFBC-D2CF-462D-A951-ABF92493BD66}";
		}
		/// <summary>
		/// Call order matters here: storage and form data are stored first, and View's ModelManager
		/// and BaseAddress are set before this method's first View.GetModel call.
		/// </summary>
		public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
			int i;
			int ListSkipLoopVariable;
			MvModelUnit.TMd model;
			AuditReportNorDocumentUnit.TRbStatementType x;
			int ListCounter;
			int n;
			MvModelUnit.TMd DateModel;
			Borland.Delphi.TDateTime FYDateStart;
			Borland.Delphi.TDateTime FYDateEnd;
			FAppStorageUnit = AppStorageUnit;
			FFormData = (AuditReportNorDocumentUnit.TMvAuditReportNorModel)(object)AuditFormMd;
			// Rounds each current grid-row value into FSaveRowHeights, which holds 12 entries.
			ListSkipLoopVariable = BottomGridPanel.RowCollection.Count - 1;
			for (i = 0; i <= ListSkipLoopVariable; i++) {
				FSaveRowHeights[i] = ((int)((System.Math.Round(BottomGridPanel.RowCollection[i].Value))));
			}
			;
			StatementTypeStrMvComboBox.Clear();
			// Uses the same enum walk as GetStatementType, so combo items appear in enum order and
			// each item maps back to its value.
			x = AuditReportNorDocumentUnit.TRbStatementType.stNotSet;
			do {
				StatementTypeStrMvComboBox.Items.Add(AuditReportNorDocumentUnit.TMvAuditReportNorModel.StatementTypeToStr(AuditReportNorDocumentUnit.TMvAuditReportNorModel.sc.bza, x));
				++x;
			} while (System.Enum.IsDefined(typeof(AuditReportNorDocumentUnit.TRbStatementType), x));
			View.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).ModelManager;
			View.BaseAddress = FFormData.GetAddress().GetAsString();
			BottomScrollBox.ParentBackground = false;
			BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			BottomGridPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ListCounter = 0;
			// Casts every grid-panel cell control to TPanel, so any other control type placed in a
			// cell would make this cast fail.
			ListSkipLoopVariable = BottomGridPanel.ControlCollection.Count - 1;
			for (n = ListCounter; n <= ListSkipLoopVariable; n++) {
				((Borland.Vcl.TPanel)(object)(BottomGridPanel.ControlCollection[n].Control)).Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			}
			;
			MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, SignerListMvEndless);
			FTopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
			FTopPanel_Frame.Parent = MainTopPanel;
			FTopPanel_Frame.Visible = true;
			// Init returns the height the top panel frame needs, and MainTopPanel is resized to
			// that height.
			MainTopPanel.Height = FTopPanel_Frame.Init(FAppStorageUnit, View.GetModel(""), true);
			FTopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
			FModifyedAuditReportPanel_Frame = new ModifyedAuditReporFrameUnit.TModifyedAuditReportPanel_Frame(this);
			FModifyedAuditReportPanel_Frame.Parent = Modifyed_Panel;
			Modifyed_Panel.Visible = true;
			FModifyedAuditReportPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
			FModifyedAuditReportPanel_Frame.Init(FAppStorageUnit, null, null, null);
			if (((MvModelUnit.TBoolMd)(object)View.GetModel("author-singular")).Value) {
				IRadioButton.Checked = true;
			}
			else {
				WeRadioButton.Checked = true;
			}
			;
			if (((MvModelUnit.TBoolMd)(object)View.GetModel("profit-loos")).Value) {
				SurplusRadioButton.Checked = true;
			}
			else {
				DeficitRadioButton.Checked = true;
			}
			;
			// Signer titles are addressed 1-based. The loop stops at the first index whose model
			// is null, replacing the two listed titles with their alternative spellings.
			n = 1;
			model = View.GetModel("signer-list/auditor-title[" + Borland.Vcl.Units.SysUtils.IntToStr(n) + "]");
			if (model != null) {
				do {
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)(object)model).Value, "Statsautoriseret revisor") == 0) {
						((MvModelUnit.TStrMd)(object)model).Value = "Statsautorisert revisor";
					}
					else {
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)(object)model).Value, "Registreret revisor") == 0) {
							((MvModelUnit.TStrMd)(object)model).Value = "Registrert revisor";
						}
						;
					}
					;
					++n;
					model = View.GetModel("signer-list/auditor-title[" + Borland.Vcl.Units.SysUtils.IntToStr(n) + "]");
				} while (!(model == null));
			}
			;
			model = ((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).ModelManager.GetModelWithAddress("/root/years");
			// Only the first year entry, /root/years[1], is read. A missing or empty date model
			// leaves its date at 0 before formatting.
			n = 0;
			FYDateStart = (Borland.Delphi.TDateTime)0;
			FYDateEnd = (Borland.Delphi.TDateTime)0;
			DateModel = ((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).ModelManager.GetModelWithAddress("/root/years[" + Borland.Vcl.Units.SysUtils.IntToStr(n + 1) + "]/" + "financial-year-start-edit");
			if (DateModel != null && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)(object)DateModel).Value, "") != 0) {
				FYDateStart = CYVEVIADateUnit.TCyveviaDate.ISO8601StrToDateTime(((MvModelUnit.TStrMd)(object)DateModel).Value);
			}
			;
			DateModel = ((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).ModelManager.GetModelWithAddress("/root/years[" + Borland.Vcl.Units.SysUtils.IntToStr(n + 1) + "]/" + "financial-year-end-edit");
			if (DateModel != null && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)(object)DateModel).Value, "") != 0) {
				FYDateEnd = CYVEVIADateUnit.TCyveviaDate.ISO8601StrToDateTime(((MvModelUnit.TStrMd)(object)DateModel).Value);
			}
			;
			((MvModelUnit.TStrMd)(object)View.GetModel("begin-date")).Value = CyveviaFormattingUnit.TCyveviaFormatting.GetDateTimeString(FYDateStart, "%D. %LM %C%Y");
			((MvModelUnit.TStrMd)(object)View.GetModel("end-date")).Value = CyveviaFormattingUnit.TCyveviaFormatting.GetDateTimeString(FYDateEnd, "%D. %LM %C%Y");
		}
		public void DoneGui() {
		}
		/// <summary>
		/// Asks CountrySpecific for a help id keyed by the form data and this frame's runtime type
		/// name, falling back to a fixed id when it returns false.
		/// </summary>
		public string GetHelpId() {
			string result = default(string);
			string HelpId;
			if (((AuditStorageUnit.TAuditStorageUnit)(object)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out HelpId)) {
				result = HelpId;
			}
			else {
				result = "Revisionsberättelse";
			}
			;
			return result;
		}
		/// <summary>
		/// Runs the unit class constructor so unit-level initialisation happens before this frame
		/// type is first used.
		/// </summary>
		static TAuditReportNorFrame() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportNorFrameUnit.Units.AuditReportNorFrameUnit).TypeHandle);
		}
		internal int[] FSaveRowHeights = new int[12];
		internal ModifyedAuditReporFrameUnit.TModifyedAuditReportPanel_Frame FModifyedAuditReportPanel_Frame;
		/// <summary>
		/// Set only in InitGui. GetSigersSpeedButtonClick and GetHelpId cast and use it, so both
		/// depend on InitGui having run.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		internal AuditReportNorDocumentUnit.TMvAuditReportNorModel FFormData;
		/// <summary>
		/// M / D from the latest ChangeScale call.
		/// </summary>
		internal double FScaleRatio;
		internal TopPanelFrameUnit.TTopPanel_Frame FTopPanel_Frame;
		public TAuditReportNorFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	}
}
