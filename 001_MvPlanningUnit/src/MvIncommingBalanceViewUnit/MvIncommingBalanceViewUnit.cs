/*
 * View frame for TMvIncommingBalanceModel. InitGui receives the storage unit and model, builds the
 * top panel, binds the model view, and then applies colours, parenting and checkbox captions. The
 * link label copies stored text into the conclusion memo, and GetHelpId picks a country-specific
 * help id with a fixed fallback.
 */
using Borland.Delphi;
using static Borland.Delphi.Units.System;
using Borland.Vcl;
using MvNavigationTreeUnit;
using ReTypes;
using static ReTypes.Units.ReTypes;
using System.Runtime.CompilerServices;

namespace MvIncommingBalanceViewUnit
{
    namespace Units
    {
        partial class MvIncommingBalanceViewUnit
        {
        }
    }

    [TUnitName("MvIncommingBalanceViewUnit")]
    public partial class TMvIncommingBalanceFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        public Borland.Vcl.TScrollBox BottomScrollBox;

        public Borland.Vcl.TShape Shape1;

        public Borland.Vcl.TShape Shape2;

        public Borland.Vcl.TLabel Label1;

        public Borland.Vcl.TLabel Label2;

        public MvModelViewControlsUnit.TMvLinkLabel MvLinkLabel2;

        public MvModelViewControlsUnit.TMvMemo DescriptionMvMemo;

        public MvModelViewControlsUnit.TMvMemo ConclusionMvMemo;

        public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;

        public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;

        public MvViewUnit.TView IncommingModelview;

        public Borland.Vcl.TPanel MainTopPanel;

        public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;

        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;

        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;

        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox3;

        /// <summary>
        /// Set only by InitGui; Init, GetLastYearMemoText and GetHelpId read these fields and
        /// depend on InitGui having run.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        internal MvIncommingBalanceUnit.TMvIncommingBalanceModel FFormData;

        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;

        #region unit MvIncommingBalanceViewUnit
        /// <summary>
        /// Appends the stored conclusion-last-year text to ConclusionMvMemo.
        /// </summary>
        public void MvLinkLabel2Click(object Sender) => GetLastYearMemoText(ConclusionMvMemo, "conclusion-last-year");

        internal void GetLastYearMemoText(
            MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            // Uses the fixed year prefix "/root/years[1]/" with this form's Id. The memo is left
            // untouched when no such model or aAddress field exists, or when its text is empty.
            MvModelUnit.TMd Md = MvIncommingBalanceUnit.TMvIncommingBalanceModel.GetIncommingModel(MvIncommingBalanceUnit.TMvIncommingBalanceModel.rq.byo, FAppStorageUnit, "/root/years[1]/", FFormData.Id);
            if (Md != null)
            {
                Md = Md.GetModelWithAddress(aAddress);
                string Text;
                if (Md != null)
                    Text = ((MvModelUnit.TStrMd)(Md)).Value;
                else
                    Text = "";
                if (!string.IsNullOrEmpty(Text))
                {
                    // Focus moves to the memo before its text is replaced with the result of
                    // AddTextToMemoText, which combines the old and new text.
                    aMemo.SetFocus();
                    aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, Text);
                }
            }
        }

        /// <summary>
        /// ModelManager and BaseAddress are assigned before the view's GetModel("") passes the
        /// model to the top panel. The height that the top panel's Init returns sizes MainTopPanel.
        /// </summary>
        internal void Init()
        {
            IncommingModelview.
                ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
            IncommingModelview.
                BaseAddress = FFormData.
                GetIncommingModel().GetAddress().GetAsString();
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, IncommingModelview.
                GetModel(""), true);
            TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
        }

        /// <summary>
        /// The model is cast directly, so AuditFormMd must be a TMvIncommingBalanceModel.
        /// TopPanel_Frame is created before Init because Init calls the top panel's Init method.
        /// </summary>
        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (MvIncommingBalanceUnit.TMvIncommingBalanceModel)AuditFormMd;
            TopPanel_Frame = new TopPanelFrameUnit.
                TTopPanel_Frame(MainTopPanel);
            Init();

            MainTopPanel.Color = ColorStyleUnit.
                TColorStyle.GetTopPanelColor(ColorStyleUnit.
                TColorStyle.hg.bom);
            BottomScrollBox.Color = ColorStyleUnit.
                TColorStyle.GetMainPanelColor(ColorStyleUnit.
                TColorStyle.hg.bom);

            Parent = ParentGui;
            // Captions for both checkbox triples come from company data. Each third checkbox is
            // shown only when GetShowThirdCBAddToModified returns true.
            CompDataUnit.TCompData.SetCbCaption(MvCheckBox1, MvCheckBox2, MvCheckBox3);
            MvCheckBox3.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
            CompDataUnit.TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
            // Focus is set only after Parent has been assigned, once the frame is placed in its
            // parent control.
            DescriptionMvMemo.SetFocus();
        }

        public void DoneGui()
        {
        }

        /// <summary>
        /// Asks the storage unit's country-specific settings for a help id keyed by the form and
        /// this frame's class name. When none is found, it returns a fixed id.
        /// </summary>
        public string GetHelpId()
        {
            string Result;
            if (((AuditStorageUnit.TAuditStorageUnit)((FAppStorageUnit))).CountrySpecific.GetFormHelpId(FFormData, Borland.Vcl.TControl.ClassName(
                Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TMvIncommingBalanceFrame.rr), 0, out Result))
                return Result;
            else
                return "Genomgång_av_ingående_balanser_RS_510_";
        }

        /// <summary>
        /// Runs the unit class's static constructor before this frame type is first used.
        /// </summary>
        static TMvIncommingBalanceFrame() => RuntimeHelpers.RunClassConstructor(typeof(MvIncommingBalanceViewUnit.Units.MvIncommingBalanceViewUnit).TypeHandle);

        public TMvIncommingBalanceFrame(System.ComponentModel.Component AOwner) :
                    base(AOwner)
        {
        }

        #endregion
    }

}
