/*
 * Drives a modal dialog that takes a percentage and shows that share of a transferred amount.
 * ShowDlg builds the form, binds its three float edits to the given view, colours the transferred
 * and calculated edits as disabled, and shows the form modally. The key, spin and update handlers
 * keep the percent within bounds, and each ends by recomputing the calculated value.
 * EstablishBasicMd separately adds the percent model, starting at 50, to a caller's model.
 */
using KeyOnPlanDlg2.Units;
using Borland.Vcl;
using MvViewUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using Borland.Delphi;
using System.ComponentModel;
using ColorStyleUnit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BaseAppStorageUnit;
namespace KeyOnPlanDlg2
{
  [TUnitNameAttribute("KeyOnPlanDlg2")]
  public partial class TKeyOnPlanDlgForm2 : TForm
  {
    public TLabel PercentLabel;
    public TLabel Label1;
    public TLabel Label2;
    public TButton CloseButton;
    public TButton EscButton;
    public MvModelViewControlsUnit.TFloatMvEdit PercentFloatMvEdit;
    public TSpinButton PrcSpinButton;
    public TShape Shape2;
    public TLabel Label3;
    public TShape Shape1;
    public MvModelViewControlsUnit.TFloatMvEdit CalculatedFloatMvEdit;
    public MvModelViewControlsUnit.TFloatMvEdit TransferredFloatMvEdit;
    internal TBaseAppStorageUnit FAppStorageUnit;
    internal TView FKeyDlgView;
    internal TMd FBaseModel;
    
    /// <summary>
    /// Key code 38 raises the percent by one and key code 40 lowers it by one, wrapping at the
    /// ends. Going up from 100, or from any value above 99, gives -1 + 1 = 0. Going down from 0, or
    /// from any value below 1, gives 101 - 1 = 100. Sender must be a TFloatMvEdit, because the cast
    /// result is used without a null check.
    /// </summary>
    public void PercentFloatMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
    {
      MvModelViewControlsUnit.TFloatMvEdit SelfControlViewReference;
      SelfControlViewReference = Sender as MvModelViewControlsUnit.TFloatMvEdit;
      if (Key == 38) {
        if (SelfControlViewReference.Value > 99)
          SelfControlViewReference.Value =  - 1;
        SelfControlViewReference.Value = SelfControlViewReference.Value + 1;
      }else
      if (Key == 40) {
        if (SelfControlViewReference.Value < 1)
          SelfControlViewReference.Value = 101;
        SelfControlViewReference.Value = SelfControlViewReference.Value - 1;
      }
      UpdateCalculated(Sender);
    }
    
    /// <summary>
    /// Uses the same upward wrap as the key handler, but always on PercentFloatMvEdit, so 99.5
    /// steps to 0 rather than 100.5.
    /// </summary>
    public void PrcSpinButtonUpClick(object Sender)
    {
      if (PercentFloatMvEdit.Value > 99)
        PercentFloatMvEdit.Value =  - 1;
      PercentFloatMvEdit.Value = PercentFloatMvEdit.Value + 1;
      UpdateCalculated(Sender);
    }
    
    /// <summary>
    /// Downward counterpart of the up click: 0.4 is below 1, so it becomes 101 and then 100.
    /// </summary>
    public void PrcSpinButtonDownClick(object Sender)
    {
      if (PercentFloatMvEdit.Value < 1)
        PercentFloatMvEdit.Value = 101;
      PercentFloatMvEdit.Value = PercentFloatMvEdit.Value - 1;
      UpdateCalculated(Sender);
    }
    
    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
    {
    }
    
    /// <summary>
    /// Clamps the edited value into 0..100 and tells the user which bound was hit. A value already
    /// in range only triggers the recompute.
    /// </summary>
    public void PercentUpdate(object Sender)
    {
      if ((Sender as MvModelViewControlsUnit.TFloatMvEdit).Value < 0) {
        AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Minimumsverdi er 0", TMsgDlgType.mtInformation, new TMsgDlgBtn[]{TMsgDlgBtn.mbYes}, 0);
        (Sender as MvModelViewControlsUnit.TFloatMvEdit).Value = 0;
      }else
      if ((Sender as MvModelViewControlsUnit.TFloatMvEdit).Value > 100) {
        AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Maks verdi er 100", TMsgDlgType.mtInformation, new TMsgDlgBtn[]{TMsgDlgBtn.mbYes}, 0);
        (Sender as MvModelViewControlsUnit.TFloatMvEdit).Value = 100;
      }
      UpdateCalculated(Sender);
    }
    
    /// <summary>
    /// Ignores Sender and always reads PercentFloatMvEdit. Example: percent 25 and transferred
    /// 80000 give 25 * 0.01 * 80000 = 20000.
    /// </summary>
    public void UpdateCalculated(object Sender)
    {
      CalculatedFloatMvEdit.Value = PercentFloatMvEdit.Value * 0.01 * TransferredFloatMvEdit.Value;
    }
    
    public void FormShow(object Sender)
    {
      PercentFloatMvEdit.SetFocus();
    }
    
    /// <summary>
    /// Sets the starting calculated value before the form is shown, using the same formula as
    /// UpdateCalculated.
    /// </summary>
    internal void Init()
    {
      CalculatedFloatMvEdit.Value = PercentFloatMvEdit.Value * 0.01 * TransferredFloatMvEdit.Value;
    }
    
    /// <summary>
    /// Binds all three edits to FKeyDlgView, so that field must be assigned first, as ShowDlg does.
    /// </summary>
    internal void ReconnectToView()
    {
      TransferredFloatMvEdit.ReconnectToView(FKeyDlgView);
      PercentFloatMvEdit.ReconnectToView(FKeyDlgView);
      CalculatedFloatMvEdit.ReconnectToView(FKeyDlgView);
    }
    
    /// <summary>
    /// The form is created with no owner, so the Free in the finally block is its only release,
    /// even when setup or ShowModal throws.
    /// </summary>
    [TMethodAttribute(4)]
    public static void ShowDlg(MetaTKeyOnPlanDlgForm2 Self, TBaseAppStorageUnit AppStorageUnit, TMd aBaseModel, TView aView)
    {
      TKeyOnPlanDlgForm2 TermfctDlgForm;
      TermfctDlgForm = new TKeyOnPlanDlgForm2(null);
      try {
        TermfctDlgForm.FBaseModel = aBaseModel;
        TermfctDlgForm.FKeyDlgView = aView;
        TermfctDlgForm.FAppStorageUnit = AppStorageUnit;
        TermfctDlgForm.ReconnectToView();
        TermfctDlgForm.Color = TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.TColorContext.ccDialog);
        TermfctDlgForm.TransferredFloatMvEdit.Color = TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TColorContext.ccDialog);
        TermfctDlgForm.CalculatedFloatMvEdit.Color = TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TColorContext.ccDialog);
        int ModalResultVariable;
        double SavedValue;
        // The percent is saved after the edits are reconnected to aView. Any modal result other
        // than 1 then writes this value back, which undoes changes made in the dialog.
        SavedValue = TermfctDlgForm.PercentFloatMvEdit.Value;
        TermfctDlgForm.Init();
        ModalResultVariable = TermfctDlgForm.ShowModal();
        if (ModalResultVariable != 1)
          TermfctDlgForm.PercentFloatMvEdit.Value = SavedValue;
      }finally {
        TermfctDlgForm.Free();
      }
    }
    
    /// <summary>
    /// Does nothing when the model is null.
    /// </summary>
    [TMethodAttribute(4)]
    public static void EstablishBasicMd(MetaTKeyOnPlanDlgForm2 Self, TMd Basemodel)
    {
      if (Basemodel != null)
        Basemodel.AddModel(new TFloatMd("percent-float-edit", 50), true);
    }
    /// <summary>
    /// Runs the unit's class constructor before this type's static members are used.
    /// </summary>
    static TKeyOnPlanDlgForm2()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Units.KeyOnPlanDlg2).TypeHandle);
    }
    
    public TKeyOnPlanDlgForm2(Component AOwner) : 
            base(AOwner)
    {
    }
    
    [TIdentifierAttribute("CreateNew")]
    public TKeyOnPlanDlgForm2(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In()][DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.ctNew)]TCustomForm.__n0be0df517a220723ab663310 CreateNew) : 
            base(AOwner, Dummy, CreateNew)
    {
    }
  }
}
