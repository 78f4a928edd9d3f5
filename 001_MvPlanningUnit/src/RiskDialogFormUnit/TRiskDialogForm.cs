/*
 * Shows a modal dialog that hosts a TRisk_Frame for one risk type and view, and turns a "go to
 * audit step" choice into a queued command. ShowDlg fills the form's fields, and Init then builds
 * the frame inside Risk_Panel and sizes the form from the frame's reported height. The frame calls
 * back through GotoAuditSteps, and the button sends an empty step. Both set the same modal result,
 * and ShowDlg then enqueues "AuditStepViewCommand" with FGotoAuditStep. The form is freed in a
 * finally block.
 */
namespace RiskDialogFormUnit
{
    using BaseAppStorageUnit;
    using ColorStyleUnit;
    using HelpSystemUnit;
    using MvModelUnit;
    using MvViewUnit;
    using RiskFrameUnit;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;

    [Borland.Delphi.TUnitNameAttribute("RiskDialogFormUnit")]
    public partial class TRiskDialogForm : TForm
    {
        /// <summary>
        /// The modal result that both navigation paths set and that ShowDlg tests for.
        /// </summary>
        private const int mrYes = 6;

        public TPanel Button_Panel;
        
        public TShape Shape8;
        
        public TButton Close_Button;
        
        public TButton HelpButton;
        
        public TPanel Risk_Panel;
        
        public TButton GotoAuditStepsButton;

        internal TBaseAppStorageUnit FAppStorageUnit;
        
        internal string FGotoAuditStep;
        
        internal Component FOwner;
        
        internal TView FView;
        
        internal TMd FBaseModel;
        
        internal ReTypes.TRiskType FRiskType;
        
        internal TRisk_Frame RiskFrame;
        
        /// <summary>
        /// The help button and plain F1 open the same help topic.
        /// </summary>
        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp("SummaryCompanyDescription_MONITOR");
        }
        
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            const ushort VK_F1 = 112;
            // Only F1 with no modifier keys opens help; Shift+F1 and similar are ignored.
            if (((Key == VK_F1) && (Shift == 0)))
            {
                HelpButtonClick(Sender);
            }
            
        }
        
        public void GotoAuditStepsButtonClick(object Sender)
        {
            // An empty step string is still enqueued as the command argument.
            FGotoAuditStep = "";
            ModalResult = (TModalResult) mrYes;
        }
        
        /// <summary>
        /// Init depends on the fields ShowDlg sets first. The form height is the button panel
        /// height plus the height the frame's Init returns plus 35. For example, 41 + 200 + 35
        /// gives 276, which is then scaled by PixelsPerInch/96 above 96 DPI.
        /// </summary>
        internal void Init()
        {
            // The frame is owned by the caller's FOwner component, not by this form, and is shown
            // by parenting it to Risk_Panel.
            RiskFrame = new TRisk_Frame(FOwner);
            RiskFrame.BoundsRect = Risk_Panel.BoundsRect;
            RiskFrame.Parent = Risk_Panel;
            RiskFrame.Visible = true;
            Height = ((Button_Panel.Height + RiskFrame.Init(FAppStorageUnit, FBaseModel, FRiskType, FView, new TGotoAuditSteps(this.GotoAuditSteps))) + 35);
            if ((Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96))
            {
                this.ChangeScale(Borland.Vcl.Units.Forms.Screen.PixelsPerInch, 96);
            }
            
        }
        
        internal void GotoAuditSteps(string Post)
        {
            FGotoAuditStep = Post;
            ModalResult = (TModalResult) mrYes;
        }
        
        public override void Destroy()
        {
            // The Disposed_ guard makes every Destroy call after the first do nothing.
            if ((! Disposed_))
            {
                base.Destroy();
                Disposed_ = true;
            }
            
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static void ShowDlg(Meta Self, TBaseAppStorageUnit AppStorageUnit, Component AOwner, ReTypes.TRiskType aRiskType, TView aView)
        {
            TRiskDialogForm RiskDialogForm = new TRiskDialogForm(null);
            RiskDialogForm.FAppStorageUnit = AppStorageUnit;
            RiskDialogForm.FOwner = AOwner;
            RiskDialogForm.FView = aView;
            RiskDialogForm.FBaseModel = aView.GetModel("");
            RiskDialogForm.FRiskType = aRiskType;
            RiskDialogForm.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.Meta.Instance);
            try
            {
                if ((RiskDialogForm.FBaseModel != null))
                {
                    RiskDialogForm.Init();
                    if ((RiskDialogForm.ShowModal() == mrYes))
                    {
                        // Runs only when ShowModal returned the Yes result set by one of the
                        // navigation paths. Closing the dialog any other way queues nothing.
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("AuditStepViewCommand", RiskDialogForm.FGotoAuditStep);
                    }
                    
                }
                
            }
            finally
            {
                RiskDialogForm.Free();
            }
        }
        
        static TRiskDialogForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RiskDialogFormUnit.Units.RiskDialogFormUnit).TypeHandle);
        }

        public TRiskDialogForm(Component AOwner) : 
                base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TRiskDialogForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(((TCustomForm.__n0be0df517a220723ab663310)(0)))] TCustomForm.__n0be0df517a220723ab663310 a) : 
                base(AOwner, Dummy, a)
        {
        }
    }
}
