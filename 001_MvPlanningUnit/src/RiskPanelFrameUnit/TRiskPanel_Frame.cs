/*
 * Shows a small panel with two link labels that open the risk dialog, one for inherent risk and
 * one for control risk. Init must run first: it stores the storage unit, owner and view, takes the
 * base model from the view, and colours each label by whether its risk data exists. After a dialog
 * closes, the matching label's colour is refreshed and the OnRiskDialogClosed handler is invoked.
 * The event holds at most one handler, kept in FOnRiskDialogClosed.
 */
namespace RiskPanelFrameUnit
{
    using BaseAppStorageUnit;
    using ColorStyleUnit;
    using MvModelUnit;
    using MvViewUnit;
    using MvModelViewControlsUnit;
    using RiskDialogFormUnit;
    using RiskFrameUnit;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;

    [Borland.Delphi.TUnitNameAttribute("RiskPanelFrameUnit")]
    public partial class TRiskPanel_Frame : TFrame
    {
        public TPanel Panel;

        public TLabel Label1;

        public TShape Shape2;

        public MvModelViewControlsUnit.TMvLinkLabel Inherent_risk_MvLinkLabel;

        public MvModelViewControlsUnit.TMvLinkLabel Control_risk_MvLinkLabel;

        internal TView FView;

        internal TMd FBaseModel;

        internal Component FOwner;

        internal TBaseAppStorageUnit FAppStorageUnit;

        internal TRiskDialogClosedEvent FOnRiskDialogClosed;

        /// <summary>
        /// The dialog is modal, so the label colour is refreshed only after it closes, and then the
        /// handler is invoked if one is set.
        /// </summary>
        public void Control_risk_MvLinkLabelClick(object Sender)
        {
            RiskDialogFormUnit.TRiskDialogForm.ShowDlg(RiskDialogFormUnit.TRiskDialogForm.Meta.Instance, FAppStorageUnit, FOwner, ReTypes.TRiskType.rtControlRisk, FView);
            UpdateControl_risk_MvLinkLabel();
            if ((FOnRiskDialogClosed != null))
            {
                FOnRiskDialogClosed(this);
            }

        }

        public void Inherent_risk_MvLinkLabelClick(object Sender)
        {
            RiskDialogFormUnit.TRiskDialogForm.ShowDlg(RiskDialogFormUnit.TRiskDialogForm.Meta.Instance, FAppStorageUnit, FOwner, ReTypes.TRiskType.rtInherentRisk, FView);
            UpdateInherent_risk_MvLinkLabel();
            if ((FOnRiskDialogClosed != null))
            {
                FOnRiskDialogClosed(this);
            }

        }

        /// <summary>
        /// The inactive font shows the has-data link colour when the base model holds inherent risk
        /// data, and the plain link colour otherwise.
        /// </summary>
        internal void UpdateInherent_risk_MvLinkLabel()
        {
            if (RiskFrameUnit.TRisk_Frame.HasData_InherentRisk(FBaseModel))
            {
                Inherent_risk_MvLinkLabel.InActiveFont.Color = ColorStyleUnit.TColorStyle.GetLink_HasData_Color(ColorStyleUnit.TColorStyle.Meta.Instance);
            }

            else
            {
                Inherent_risk_MvLinkLabel.InActiveFont.Color = ColorStyleUnit.TColorStyle.GetLinkColor(ColorStyleUnit.TColorStyle.Meta.Instance);
            }

        }

        internal void UpdateControl_risk_MvLinkLabel()
        {
            if (RiskFrameUnit.TRisk_Frame.HasData_ControlRisk(FBaseModel))
            {
                Control_risk_MvLinkLabel.InActiveFont.Color = ColorStyleUnit.TColorStyle.GetLink_HasData_Color(ColorStyleUnit.TColorStyle.Meta.Instance);
            }

            else
            {
                Control_risk_MvLinkLabel.InActiveFont.Color = ColorStyleUnit.TColorStyle.GetLinkColor(ColorStyleUnit.TColorStyle.Meta.Instance);
            }

        }

        /// <summary>
        /// Returns 63 when at least one label is visible and 0 when both are hidden, so the host
        /// can give the frame no space.
        /// </summary>
        public int Init(TBaseAppStorageUnit AppStorageUnit, Component aOwner, TView aView)
        {
            FAppStorageUnit = AppStorageUnit;
            FView = aView;
            FBaseModel = FView.GetModel("");
            FOwner = aOwner;
            // Height is set before the return below, so the returned value is this fixed height.
            Height = 63;
            UpdateInherent_risk_MvLinkLabel();
            UpdateControl_risk_MvLinkLabel();
            Panel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.Meta.Instance);
            if ((Control_risk_MvLinkLabel.Visible || Inherent_risk_MvLinkLabel.Visible))
            {
                return Height;
            }

            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Synchronized locks on the instance while the field is read or written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TRiskDialogClosedEvent get_OnRiskDialogClosed()
        {
            return FOnRiskDialogClosed;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRiskDialogClosed(TRiskDialogClosedEvent Value)
        {
            FOnRiskDialogClosed = Value;
        }

        [System.ComponentModel.Browsable(false)]
        public event TRiskDialogClosedEvent OnRiskDialogClosed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnRiskDialogClosed(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnRiskDialogClosed == value)
                {
                    set_OnRiskDialogClosed(null);
                }
            }
        }

        static TRiskPanel_Frame()
        {
            // Runs the unit's class constructor before this frame type is used.
            RuntimeHelpers.RunClassConstructor(typeof(RiskPanelFrameUnit.Units.RiskPanelFrameUnit).TypeHandle);
        }

        public TRiskPanel_Frame(Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
