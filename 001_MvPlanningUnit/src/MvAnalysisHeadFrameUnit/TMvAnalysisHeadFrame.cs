/*
 * Hosts the analysis head form. InitGui binds the frame to a TMvAnalysisHeadModel and points
 * AnalysisView at the storage's model manager and the form's address. It then builds the top panel
 * and check-list subframes inside their panels, colours the panels, and sets the captions and
 * visibility of both checkbox triples. DoneGui frees the two subframes that InitGui created, so it
 * must run after InitGui. GetLastYearMemoText merges text from the matching form in the first
 * years entry into a memo, and GetHelpId resolves the help topic.
 */
using Borland.Delphi;
using Borland.Vcl;
using CompDataUnit;
using AuditBasicUnit;
using AuditFormMdUnit;
using AuditMvViewUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using ColorStyleUnit;
using FormCheckListFrameUnit;
using MvAnalysisHeadUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvRoutineDescriptionUnit;
using MvViewUnit;
using TopPanelFrameUnit;
using System;
using System.Runtime.CompilerServices;

namespace MvAnalysisHeadFrameUnit
{
    [Borland.Delphi.TUnitNameAttribute("MvAnalysisHeadFrameUnit")]
    public partial class TMvAnalysisHeadFrame : TFrame, IAuditViewGui
    {
        public TPanel BasePanel;
        public TScrollBox BottomScrollBox;

        public TPanel Description_Panel;
        public TPanel DescriptionMemo_Panel;
        public TShape Shape1;
        public TLabel Label1;
        public TMvMemo DescriptionTextMvMemo;
        public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public TMvCheckBox AddToLetterMvCheckBox;
        public TMvCheckBox AddToModifiedMvCheckBox;

        public TPanel FormCheckList_Panel;

        public TPanel ConclusionPanel;
        public TLabel Label6;
        public TShape Shape8;
        public TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
        public TMvMemo ConclusionMemo;
        public TMvCheckBox MvCheckBox1;
        public TMvCheckBox MvCheckBox2;
        public TMvCheckBox AddToModifiedMvCheckBox2;

        public TPanel MainTopPanel;

        public TView AnalysisView;

        /// <summary>
        /// Scale factor last applied: InitGui resets it to 1 and ChangeScale replaces it with M/D.
        /// </summary>
        internal double FScaleRatio;
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TMvAnalysisHeadModel FFormData;

        /// <summary>
        /// Subframes owned by this frame: created in InitGui and freed in DoneGui.
        /// </summary>
        internal TTopPanel_Frame TopPanel_Frame;
        internal TFormCheckList_Frame FormCheckList_Frame;

        protected internal override void ChangeScale(int M, int D)
        {
            double NewScaleRatio;
            // With M=144 and D=96 the ratio is 1.5. With D=0 the ratio is infinity, or NaN when M
            // is also 0, so the exception is thrown before the base class rescales anything.
            NewScaleRatio = ((double)M / D);
            if (double.IsInfinity(NewScaleRatio) || double.IsNaN(NewScaleRatio)) throw new OverflowException();
            FScaleRatio = NewScaleRatio;

            base.ChangeScale(M, D);
        }

        /// <summary>
        /// AuditFormMd must be a TMvAnalysisHeadModel and AppStorageUnit a TAuditStorageUnit,
        /// otherwise the casts throw InvalidCastException.
        /// </summary>
        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
        {
            FScaleRatio = 1;
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvAnalysisHeadModel)(object)AuditFormMd;

            // The view needs its model manager and base address before GetModel is called further
            // down.
            AnalysisView.ModelManager = ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
            AnalysisView.BaseAddress = FFormData.GetAddress().GetAsString();

            TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);

            FormCheckList_Frame = new TFormCheckList_Frame(FormCheckList_Panel);

            BasePanel.ParentBackground = false;
            BasePanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
            MainTopPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.hg.bom);

            // The top panel takes whatever height Init returns, and the subframe is then aligned
            // to fill it.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, AnalysisView.GetModel(""), true);
            TopPanel_Frame.Align = TAlign.alClient;

            FormCheckList_Frame.Init(FAppStorageUnit, FFormData.ItemMd);

            // Both checkbox triples take their captions from TCompData. The third box of each
            // triple is shown only when GetShowThirdCBAddToModified returns true.
            TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();

            TCompData.SetCbCaption(MvCheckBox1, MvCheckBox2, AddToModifiedMvCheckBox2);
            AddToModifiedMvCheckBox2.Visible = TCompData.GetShowThirdCBAddToModified();
        } // InitGui

        public void DoneGui()
        {
            TopPanel_Frame.Free();
            FormCheckList_Frame.Free();
        } // DoneGui

        public string GetHelpId()
        {
            string Result = default;
            string S = default;
            // Tries a country-specific topic keyed by the form data and this class's name, and
            // falls back to the fixed topic when none is found.
            if (((TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, TObjectHelper.ClassName(TObjectHelper.ClassType(this)), 0, out S)) Result = S;
            else Result = "RoutineDescriptionHead_MONITOR";
            return Result;
        } // GetHelpId

        public void GetLastYearMemoText(TMvMemo aMemo, string aAddress)
        {
            string s1 = default;

            TMd md;
            // Looks up the routine description model under the first years entry with this form's
            // Id. If the model, the model at aAddress, or its text is missing or empty, the memo
            // is left untouched.
            md = TMvRoutineDescriptionModel.GetRoutineDescriptionModel(TMvRoutineDescriptionModel.jf.bqh, FAppStorageUnit, @"/root/years[1]/", FFormData.Id);
            if (md != null)
            {
                md = md.GetModelWithAddress(aAddress);

                // The found model is cast to TStrMd, so aAddress must name a string model.
                s1 = md != null ? ((TStrMd)md).Value : "";
                if (!System.String.IsNullOrEmpty(s1))
                {
                    // The memo takes focus, and the old text is then combined with the found text
                    // by AddTextToMemoText rather than replaced.
                    aMemo.SetFocus();
                    aMemo.Text = TAuditBasic.AddTextToMemoText(aMemo.Text, s1);
                }
            }
        } // GetLastYearMemoText

        /// <summary>
        /// Runs the unit class's static constructor so that unit-level initialisation is done
        /// before this type is used.
        /// </summary>
        static TMvAnalysisHeadFrame()
        {
            Type SelfType = typeof(MvAnalysisHeadFrameUnit.Units.MvAnalysisHeadFrameUnit);
            RuntimeHelpers.RunClassConstructor(SelfType.TypeHandle);
        }

        public TMvAnalysisHeadFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
