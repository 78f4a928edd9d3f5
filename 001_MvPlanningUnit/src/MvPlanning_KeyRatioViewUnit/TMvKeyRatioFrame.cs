/*
 * Hosts a key-ratio planning view made of three child frames: a top panel, a risk panel and a
 * key-ratio panel. InitGui stores the storage unit and form data, and creates each child frame
 * inside its panel. It then points PlanningModelView at the storage's model manager and at the
 * company description model's address. Finally it sizes each panel from the height returned by
 * that child frame's Init. GetHelpId asks the country-specific settings for a help id and falls
 * back to a fixed one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvPlanning_KeyRatioViewUnit
{   

    [TUnitName("MvPlanning_KeyRatioViewUnit")]
    public partial class TMvKeyRatioFrame: TFrame, AuditMvViewUnit.IAuditViewGui
    {
        /// <summary>
        /// Running the unit's class constructor first makes unit-level initialization happen before
        /// this type is used.
        /// </summary>
        static TMvKeyRatioFrame()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_KeyRatioViewUnit.Units.MvPlanning_KeyRatioViewUnit).TypeHandle);
        }
        
        public TScrollBox BottomScrollBox;
        
        public TPanel BottomPanel;
        
        public TPanel RiskPanel;
        
        public TPanel KeyRatioPanel;

        public TPanel MainTopPanel;

        public MvViewUnit.TView PlanningModelView;
              
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
                
        internal MvCompanyDescriptionUnit.TMvCompanyDescriptionModel FFormData;
                
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
                
        internal RiskPanelFrameUnit.TRiskPanel_Frame RiskPanelFrame;
                
        internal KeyRatioFrameUnit.TKeyRatio_Frame KeyRatioPanelFrame;

        internal void Init()
        {
            // The storage unit is cast to TAuditStorageUnit, so any other storage type raises
            // InvalidCastException here.
            PlanningModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
        }

        internal void InitVisual()
        {
            MainTopPanel.ParentBackground = false;
            BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        }

        public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData=((MvCompanyDescriptionUnit.TMvKeyRatioModel)(AuditFormMd));
            MainTopPanel.ParentBackground = false;
            BottomPanel.ParentBackground = false;

            TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);                

            KeyRatioPanelFrame = new KeyRatioFrameUnit.TKeyRatio_Frame(KeyRatioPanel);
            KeyRatioPanelFrame.Parent=KeyRatioPanel;
            // The panel takes the frame's designed size before the frame is set to fill it; its
            // height is set again later from the frame's Init result.
            KeyRatioPanel.Width=KeyRatioPanelFrame.Width;
            KeyRatioPanel.Height=KeyRatioPanelFrame.Height;
            KeyRatioPanelFrame.Align=TAlign.alClient;

            // Unlike the other two frames, this one is owned by the view frame rather than by its
            // panel, and it gets the panel's bounds before being parented to it.
            RiskPanelFrame = new RiskPanelFrameUnit.TRiskPanel_Frame(this);
            RiskPanelFrame.BoundsRect=RiskPanel.BoundsRect;
            RiskPanelFrame.Parent=RiskPanel;
            RiskPanelFrame.Visible=true;
            RiskPanelFrame.Shape2.Width=726;
            RiskPanel.Align=TAlign.alTop;

            // Init and the base address come before the child frames' Init calls, so the view
            // already has its model manager and address when they receive it.
            Init();

            PlanningModelView.BaseAddress=((MvCompanyDescriptionUnit.TMvKeyRatioModel)(FFormData)).GetCompanyDescriptionModel().GetAddress().GetAsString();

            InitVisual();
            
            MainTopPanel.Height=TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
            TopPanel_Frame.Align=TAlign.alClient;
            
            RiskPanel.Visible=true;
            RiskPanel.Height=RiskPanelFrame.Init(FAppStorageUnit, this, PlanningModelView);
            RiskPanelFrame.Align=TAlign.alClient;

            KeyRatioPanel.Height=KeyRatioPanelFrame.Init(FAppStorageUnit, PlanningModelView, false);

            // The bottom panel height is the sum of both panels' heights, e.g. a risk height of
            // 200 and a key-ratio height of 300 give 500.
            BottomPanel.Height=RiskPanel.Height + KeyRatioPanel.Height;
        }

        public void DoneGui()
        {
        }

        public string GetHelpId()
        {
            string Result;
            // The lookup gets the form data, this class's runtime name and 0; its out value is
            // used only when it returns true.
            if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out Result)) return Result;
            return "KeyRatioCompanyDescription_MONITOR";
        }

        public TMvKeyRatioFrame(Component AOwner)
            : base(AOwner)
        {
        }
    };
}
