/*
 * Shows a routine description head form in a VCL frame bound to the model layer. InitGui must run
 * first: it keeps the storage unit and form data, points RoutineDescriptionView at the storage
 * unit's model manager and the form's address, builds the top-panel and checklist sub-frames and
 * fills the elements box from a form memo list. DoneGui frees the two sub-frames InitGui created.
 * GetLastYearMemoText pulls text from the model stored under "/root/years[1]/" and appends it to a
 * memo.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvRoutineDescriptionHeadFrameUnit {
	[TUnitName("MvRoutineDescriptionHeadFrameUnit")]
	public partial class TMvRoutineDescriptionHeadFrame : TFrame, AuditMvViewUnit.IAuditViewGui {
		public TPanel BasePanel;
		public TPanel FormCheckList_Panel;
		public TScrollBox BottomScrollBox;
		public TPanel Description_Panel;
		public TPanel DescriptionMemo_Panel;
		public TShape Shape1;
		public TLabel Label1;
		public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
		public MvViewUnit.TView RoutineDescriptionView;
		public TPanel MainTopPanel;
		public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
		public TPanel ConsiderPanel;
		public TLabel Label5;
		public TShape Shape7;
		public TLabel Label6;
		public TShape Shape8;
		public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
		public MvModelViewControlsUnit.TMvMemo ConclusionMemo;
		public TRichEdit ElementsRichEdit;
		public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
		public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox2;
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
		/// <summary>
		/// Scale factor M/D from the last ChangeScale; 1.0 after InitGui.
		/// </summary>
		internal double FScaleRatio;
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		internal MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel FFormData;
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
		internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;

		/// <summary>
		/// Sender must be a TRichEdit, or the cast raises InvalidCastException.
		/// </summary>
		public void ElementsRichEditDblClick(object Sender) {
			MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.jd.bqf, (Borland.Vcl.TRichEdit)Sender);
		}

		public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender) {
			this.GetLastYearMemoText(this.ConclusionMemo, "conclusion-last-year");
		}

		/// <summary>
		/// M/D is checked before anything is scaled: D = 0 gives infinity, or NaN when M is also 0,
		/// and raises OverflowException, while M = 144, D = 96 stores 1.5. The rich edit content is
		/// saved before base.ChangeScale and reloaded after it, so these three calls keep their
		/// order.
		/// </summary>
		protected internal override void ChangeScale(int M, int D) {
			double l = M / (double)D;
			if (double.IsInfinity(l) || double.IsNaN(l))
				throw new OverflowException();
			this.FScaleRatio = l;
			Borland.Vcl.TStream @as = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.he.bok, this.ElementsRichEdit);
			base.ChangeScale(M, D);
			ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.he.bok, this.ElementsRichEdit, @as);
		}

		/// <summary>
		/// AuditFormMd must be a TMvRoutineDescriptionHeadModel (direct cast), and AppStorageUnit a
		/// TAuditStorageUnit, since otherwise the as cast yields null and reading ModelManager
		/// throws NullReferenceException.
		/// </summary>
		public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
			AuditFormMdUnit.TAuditFormMd AuditFormMd) {
			this.FScaleRatio = 1.0;
			this.FAppStorageUnit = AppStorageUnit;
			this.FFormData = (MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel)AuditFormMd;
			this.RoutineDescriptionView.ModelManager = (this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
			this.RoutineDescriptionView.BaseAddress = this.FFormData.GetAddress().GetAsString();
			this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
			this.FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this.FormCheckList_Panel);
			this.BasePanel.ParentBackground = false;
			this.BasePanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			this.ElementsRichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
			// The top panel takes its height from what Init returns, after which the frame fills
			// it.
			this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.RoutineDescriptionView.GetModel(""), true);
			this.TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
			this.FormCheckList_Frame.Init(this.FAppStorageUnit, this.FFormData.ItemMd);
			PostConnectionUnit.IFormMemoList a = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionConclusionOfTestsAndObservations(
				MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, this.FAppStorageUnit, "");
			a.FillControl(this.ElementsRichEdit, 8, true);
			// Case-insensitive match on the active storage unit's LocalLanguage; only "NOR" turns
			// on hints for the elements box.
			if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
				this.ElementsRichEdit.ShowHint = true;

			// Both checkbox trios get captions the same way, and each third box shows only when
			// GetShowThirdCBAddToModified allows.
			CompDataUnit.TCompData.SetCbCaption(this.Print_to_PM_Conclusion_MvCheckBox, this.AddToLetterMvCheckBox, this.AddToModifiedMvCheckBox);
			this.AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
			CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox1, this.MvCheckBox2, this.AddToModifiedMvCheckBox2);
			this.AddToModifiedMvCheckBox2.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
		}

		/// <summary>
		/// Both fields are set only in InitGui, which must have run first.
		/// </summary>
		public void DoneGui() {
			this.TopPanel_Frame.Free();
			this.FormCheckList_Frame.Free();
		}

		/// <summary>
		/// The lookup gets the form data and the runtime class name; when it returns false,
		/// "RoutineDescriptionHead_MONITOR" is used instead of the out value.
		/// </summary>
		public string GetHelpId() {
			string @as;
			return ((AuditStorageUnit.TAuditStorageUnit)(object)this.FAppStorageUnit).CountrySpecific
				.GetFormHelpId(this.FFormData, this.GetType().Name, 0, out @as)
				? @as
				: "RoutineDescriptionHead_MONITOR";
		}

		/// <summary>
		/// A missing year model leaves the memo untouched, and a missing address counts as empty
		/// text; a model of another type at aAddress raises InvalidCastException at the TStrMd
		/// cast. The memo is focused and its text replaced by AddTextToMemoText of old and found
		/// text only when __n5c13c701d68c16d38d30a747(l, "") returns non-zero.
		/// </summary>
		public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress) {
			MvModelUnit.TMd @as = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(
				MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
			if (@as != null) {
				@as = @as.GetModelWithAddress(aAddress);
				string l;
				if (@as != null)
					l = ((MvModelUnit.TStrMd)@as).Value;
				else
					l = "";

				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(l, "") != 0) {
					aMemo.SetFocus();
					aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, l);
				}
			}
		}

		static TMvRoutineDescriptionHeadFrame() {
			RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionHeadFrameUnit.Units.MvRoutineDescriptionHeadFrameUnit).TypeHandle);
		}

		public TMvRoutineDescriptionHeadFrame(System.ComponentModel.Component AOwner)
			: base(AOwner) {
		}
	}
}
