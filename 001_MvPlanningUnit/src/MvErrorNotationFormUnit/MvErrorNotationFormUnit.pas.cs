/*
 * Shows a modal dialog with the error sums of one error model next to the totals for one year and
 * the acceptable limits taken from the materiality model. ShowDlg creates the form and calls Init.
 * Init builds a private model manager and view, computes this model's sum and the year totals,
 * reads the limits and fills the private float models through UpdateSums. When the shared error
 * model changes, ErrorNotationModelViewUpdated recomputes this model's sum, swaps it inside the
 * year total and calls UpdateSums again. The estimated deviation error is recomputed from the grid
 * rows only when the user presses UpdateEstimatedErrorButton.
 */
namespace MvErrorNotationFormUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Design;
  using Borland.Vcl.Units;
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using BaseAppStorageUnit;
  using AuditStorageUnit;
  using ColorStyleUnit;
  using HelpSystemUnit;
  using CYVEVIAMessagesUnit;
  using CyveviaSystemTypes;
  using MvCompanyDescriptionUnit;
  using MvEndlessControlUnit;
  using MvModelUnit;
  using MvModelViewControlsUnit;
  using MvUtilsUnit;
  using MvViewUnit;
  using MvWorkPaperUnit;

  [TUnitName("MvErrorNotationFormUnit")]
  public partial class TMvErrorNotationForm : TForm
  {
    /// <summary>
    /// Designed view that Init binds to the storage's shared model manager, with the error model's
    /// address as its base address.
    /// </summary>
    public MvViewUnit.TView ErrorNotationModelView; // TView
    public Borland.Vcl.TPanel PresentItem_Panel; // TPanel
    public Borland.Vcl.TShape Shape2; // TShape
    public Borland.Vcl.TLabel Summary_confirmed_error_Label; // TLabel
    public Borland.Vcl.TLabel Corrected_error_Label; // TLabel
    public Borland.Vcl.TLabel Remaning_error_after_corr_Label; // TLabel
    public Borland.Vcl.TLabel Amount_estimated_error_Label; // TLabel
    public Borland.Vcl.TLabel Total_error_Label; // TLabel
    public Borland.Vcl.TPanel Realized_Error_Endless_Panel; // TPanel
    public Borland.Vcl.TShape Shape11; // TShape
    public Borland.Vcl.TLabel Label2; // TLabel
    public MvEndlessControlUnit.TMvEndless ConfirmedErrorList_MvEndless; // TMvEndless
    public MvModelViewControlsUnit.TStrMvEdit ConfirmedErrorList_ConfirmedError_StrMvEdit; // TStrMvEdit
    public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_SizeOfSelection_IntMvEdit; // TIntMvEdit
    public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_Population_IntMvEdit; // TIntMvEdit
    public MvModelViewControlsUnit.TMvCheckBox ConfirmedErrorList_Corrected_MvCheckBox; // TMvCheckBox
    public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_Deviation_IntMvEdit; // TIntMvEdit
    public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_ClassifyingError_IntMvEdit; // TIntMvEdit
    public Borland.Vcl.TPanel Button_Panel; // TPanel
    public Borland.Vcl.TButton OKButton; // TButton
    public Borland.Vcl.TButton HelpButton; // TButton
    public Borland.Vcl.TLabel Label4; // TLabel
    public Borland.Vcl.TLabel Label3; // TLabel
    public Borland.Vcl.TLabel Label1; // TLabel
    public Borland.Vcl.TLabel Label5; // TLabel
    public Borland.Vcl.TLabel Label8; // TLabel
    public Borland.Vcl.TLabel Label7; // TLabel
    public Borland.Vcl.TLabel MarginLabel; // TLabel
    public Borland.Vcl.TShape Shape1; // TShape
    /// <summary>
    /// Of the float edits declared from here on, CreateErrorView reattaches all but
    /// EstimatedDevErrorFloatMvEdit, TotalDevErrorFloatMvEdit and TotalClassErrorFloatMvEdit to
    /// FErrorView, where they show the values that UpdateSums writes.
    /// </summary>
    public MvModelViewControlsUnit.TFloatMvEdit ConfirmedDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit CorrectedDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit RemainingDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit EstimatedDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit ConfirmedClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit CorrectedClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit RemainingClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalClassErrorFloatMvEdit; // TFloatMvEdit
    public Borland.Vcl.TButton UpdateEstimatedErrorButton; // TButton
    public MvModelViewControlsUnit.TFloatMvEdit TotalConfirmedDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalCorrectedDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalRemainingDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalEstimatedDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalTotalDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalConfirmedClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalCorrectedClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalRemainingClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit TotalTotalClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit AcceptableDevErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit AcceptableClassErrorFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit DevErrorDifferenceFloatMvEdit; // TFloatMvEdit
    public MvModelViewControlsUnit.TFloatMvEdit ClassErrorDifferenceFloatMvEdit; // TFloatMvEdit
    public Borland.Vcl.TLabel PresentItemLabel; // TLabel
    public Borland.Vcl.TLabel AllItemsLabel; // TLabel

    /// <summary>
    /// Storage passed to Init. It is used again for the year totals and for looking up the
    /// materiality model.
    /// </summary>
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit; // TBaseAppStorageUnit
    /// <summary>
    /// The error model being shown. Its grid rows are read here, and its total-dev-error,
    /// total-class-error and estimated-dev-error models are written here.
    /// </summary>
    internal MvModelUnit.TMd FErrorModel; // TMd
    internal string FYear; // String
    /// <summary>
    /// Sum of this error model alone. The form owns it and replaces it on every successful model
    /// update.
    /// </summary>
    internal MvWorkPaperUnit.TErrorNotationSum FErrorSum; // TErrorNotationSum
    /// <summary>
    /// Totals for FYear. The update handler treats them as already containing FErrorSum and swaps
    /// that share out.
    /// </summary>
    internal MvWorkPaperUnit.TErrorNotationSum FTotalErrorSum; // TErrorNotationSum
    /// <summary>
    /// Private view and model manager, kept apart from the storage's manager and freed in Destroy.
    /// </summary>
    internal MvViewUnit.TView FErrorView; // TView
    internal MvModelUnit.TModelManager FErrorModelManager; // TModelManager
    /// <summary>
    /// Acceptable limits as whole numbers, read from the materiality model, or 0 when there is
    /// none.
    /// </summary>
    internal int FAcceptableDeviationError; // Integer
    internal int FAcceptableClassificationError; // Integer

    public TMvErrorNotationForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    public void FormShow(object Sender)
    {
      // Applies the error colour style each time the form is shown, to the form and separately to
      // the endless grid.
      TColorStyle.InitForm(TColorStyle.THandlingGroup.hgError, this);
      TColorStyle.InitEndless(TColorStyle.THandlingGroup.hgError, ConfirmedErrorList_MvEndless);
    }

    public void FormKeyDown(object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift)
    {
      // 112 is the virtual-key code of F1. Pressed with no Shift, Ctrl or Alt held, it opens the
      // same help as the Help button.
      if ((Key == 112) && (Shift == default(Borland.Vcl.TShiftState)))
        HelpButtonClick(Sender);
    }

    public void HelpButtonClick(object Sender)
    {
      THelpSystem.ShowHelp("Felnot");
    }

    public void ErrorNotationModelViewUpdated(MvViewUnit.TView View, MvModelUnit.IObserverMessage Msg)
    {
      // A fresh sum is built first so the current one stays intact if GetErrorSum returns false.
      // In that case the new object is freed and nothing on screen changes.
      MvWorkPaperUnit.TErrorNotationSum oNewErrorSum = new MvWorkPaperUnit.TErrorNotationSum();
      if (MvWorkPaperUnit.TMvWorkPaperModel.GetErrorSum(FErrorModel, oNewErrorSum))
      {
        // The old sum is taken out of the year total before it is freed, and the new one is added
        // back, so the share of the other models stays as it was. Example: a total of 100 with
        // this model at 30 and a new value of 40 gives 100 - 30 + 40 = 110.
        FTotalErrorSum.Sub(FErrorSum);
        FErrorSum.Free();
        FErrorSum = (MvWorkPaperUnit.TErrorNotationSum)(object)oNewErrorSum;
        FTotalErrorSum.Add(FErrorSum);
        UpdateSums();
      } //if
      else
        oNewErrorSum.Free();
    } //ErrorNotationModelViewUpdated

    public void UpdateEstimatedErrorButtonClick(object Sender)
    {
      UpdateEstimatedError();
    }

    public void ValidateSelection_Population(object Sender)
    {
      // The addresses pick cells in the grid's current row by index. For example, row 2 gives
      // "realized-error-model-endless/sizeofsel-intedit[2]".
      var oSelection = (MvModelUnit.TIntMd)FErrorModel.GetModelWithAddress(string.Concat("realized-error-model-endless/sizeofsel-intedit[", Borland.Vcl.Units.SysUtils.IntToStr(ConfirmedErrorList_MvEndless.Row), "]"));
      var oPopulation = (MvModelUnit.TIntMd)FErrorModel.GetModelWithAddress(string.Concat("realized-error-model-endless/population-intedit[", Borland.Vcl.Units.SysUtils.IntToStr(ConfirmedErrorList_MvEndless.Row), "]"));
      // A population of 0 is not checked. When the selection exceeds a positive population,
      // message 1291 is shown and the population is raised to the selection size. Example:
      // selection 120 and population 100 leave both at 120.
      if ((oPopulation.Value > 0) &&
          (oSelection.Value > oPopulation.Value))
      {
        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 1291, AuditBasicUnit.TAuditBasic.GetMsgText(1137), "", "");
        oPopulation.Value = oSelection.Value;
      } //if
    }

    internal void Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aErrorModel, [System.Runtime.InteropServices.InAttribute]string aYear)
    {
      FAppStorageUnit = AppStorageUnit;
      // The private manager must exist before CreateErrorView runs, because that method reads its
      // root model's address.
      CreateErrorModelManager();
      CreateErrorView();

      FErrorModel = aErrorModel;
      FYear = aYear;
      // The explicit cast throws InvalidCastException unless the storage is a TAuditStorageUnit at
      // runtime.
      ErrorNotationModelView.ModelManager = ((TAuditStorageUnit)(object)AppStorageUnit).ModelManager;
      ErrorNotationModelView.BaseAddress = FErrorModel.GetAddress().GetAsString();

      // Both sums are created here, before UpdateSums and the model update handler read and change
      // them.
      FErrorSum = new MvWorkPaperUnit.TErrorNotationSum();
      FTotalErrorSum = new MvWorkPaperUnit.TErrorNotationSum();
      MvWorkPaperUnit.TMvWorkPaperModel.GetErrorSum(FErrorModel, FErrorSum);
      MvWorkPaperUnit.TMvWorkPaperModel.GetErrorTotals(FAppStorageUnit, FYear, FTotalErrorSum);

      MvModelUnit.TMd oMaterialityNumberModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetMaterialityNumberModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit, FYear);
      // Without a materiality model both limits are 0, so each margin is worked out against zero.
      if (oMaterialityNumberModel != null)
      {
        FAcceptableDeviationError = MvUtilsUnit.TMvUtil.GetIntModelValue(oMaterialityNumberModel, "total-result-error-in-qualified-opinion");
        FAcceptableClassificationError = MvUtilsUnit.TMvUtil.GetIntModelValue(oMaterialityNumberModel, "classification-error");
      } //if
      else
      {
        FAcceptableDeviationError = 0;
        FAcceptableClassificationError = 0;
      } //else

      UpdateSums();
      // Set only after the first UpdateSums has filled every private model.
      ErrorNotationModelView.CallUpdatedForAllAddresses = true;
    } //Init

    /// <summary>
    /// Copies this model's sum and the year totals into the private float models shown by the
    /// reattached edits. This model's two total values go instead into FErrorModel's own
    /// total-dev-error and total-class-error models, so they are kept with the error model rather
    /// than in the private tree.
    /// </summary>
    internal void UpdateSums()
    {
      double lDeviationMargin;
      double lClassificationMargin;

      SetModelValue(this, "confirmed-dev-error", FErrorSum.ConfirmedErrorDeviation);
      SetModelValue(this, "corrected-dev-error", FErrorSum.CorrectedErrorDeviation);
      SetModelValue(this, "remaining-dev-error", FErrorSum.DeviationErrorsAfterCorrection);
      ((MvModelUnit.TFloatMd)FErrorModel.GetModelWithAddress("total-dev-error")).Value = FErrorSum.DeviationTotalError;

      SetModelValue(this, "confirmed-class-error", FErrorSum.ConfirmedErrorClassification);
      SetModelValue(this, "corrected-class-error", FErrorSum.CorrectedErrorClassification);
      SetModelValue(this, "remaining-class-error", FErrorSum.ClassificationErrorsAfterCorrection);
      ((MvModelUnit.TFloatMd)FErrorModel.GetModelWithAddress("total-class-error")).Value = FErrorSum.ClassificationTotalError;

      SetModelValue(this, "total-confirmed-dev-error", FTotalErrorSum.ConfirmedErrorDeviation);
      SetModelValue(this, "total-corrected-dev-error", FTotalErrorSum.CorrectedErrorDeviation);
      SetModelValue(this, "total-remaining-dev-error", FTotalErrorSum.DeviationErrorsAfterCorrection);
      SetModelValue(this, "total-estimated-dev-error", FTotalErrorSum.EstimatedErrorDeviation);
      SetModelValue(this, "total-total-dev-error", FTotalErrorSum.DeviationTotalError);

      SetModelValue(this, "total-confirmed-class-error", FTotalErrorSum.ConfirmedErrorClassification);
      SetModelValue(this, "total-corrected-class-error", FTotalErrorSum.CorrectedErrorClassification);
      SetModelValue(this, "total-remaining-class-error", FTotalErrorSum.ClassificationErrorsAfterCorrection);
      SetModelValue(this, "total-total-class-error", FTotalErrorSum.ClassificationTotalError);

      // The integer limits widen to double here. Each margin is taken from the year totals, not
      // from this model's sum.
      SetModelValue(this, "acceptable-dev-error", FAcceptableDeviationError);
      lDeviationMargin = FTotalErrorSum.GetDeviationMargin(FAcceptableDeviationError);
      SetModelValue(this, "dev-error-difference", lDeviationMargin);

      SetModelValue(this, "acceptable-class-error", FAcceptableClassificationError);
      lClassificationMargin = FTotalErrorSum.GetClassificationMargin(FAcceptableClassificationError);
      SetModelValue(this, "class-error-difference", lClassificationMargin);

      // The label text is chosen from both margins together.
      MarginLabel.Caption = MvWorkPaperUnit.TErrorNotationSum.GetMarginText(lDeviationMargin, lClassificationMargin);
    } //UpdateSums

    /// <summary>
    /// Sums CalcEstimatedError over every grid row, taking selection, population and deviation from
    /// the same row index of three columns. The result goes to estimated-dev-error in FErrorModel.
    /// Example: rows (50, 200, 3) and (10, 10, 1) give 9 + 0 = 9.
    /// </summary>
    internal void UpdateEstimatedError()
    {
      int I = 0;
      double lEstimatedError = 0.0;
      MvModelUnit.TGridMd oGrid = (MvModelUnit.TGridMd)FErrorModel.GetModelWithAddress("realized-error-model-endless");
      MvModelUnit.TColMd oSelectionCol = (MvModelUnit.TColMd)oGrid.GetModelWithAddress("sizeofsel-intedit");
      MvModelUnit.TColMd oPopulationCol = (MvModelUnit.TColMd)oGrid.GetModelWithAddress("population-intedit");
      MvModelUnit.TColMd oDeviationCol = (MvModelUnit.TColMd)oGrid.GetModelWithAddress("deviation-intedit");
      // Integer overflow inside this block throws OverflowException instead of wrapping.
      checked
      {
        // An empty grid gives a RowCount of 0, so the loop does not run and the estimate is 0.
        int ForEndRows = oGrid.RowCount() - 1;
        for (I = 0; I <= ForEndRows; ++I)
        {
          lEstimatedError = lEstimatedError + CalcEstimatedError(
            (oSelectionCol.GetModel(I) as MvModelUnit.TIntMd).Value,
            (oPopulationCol.GetModel(I) as MvModelUnit.TIntMd).Value,
            (oDeviationCol.GetModel(I) as MvModelUnit.TIntMd).Value);
        } //for
      }
      ((MvModelUnit.TFloatMd)FErrorModel.GetModelWithAddress("estimated-dev-error")).Value = lEstimatedError;
    } //UpdateEstimatedError

    /// <summary>
    /// Builds a standalone model tree: a manager with no owner whose root, "base-model", holds one
    /// float model per listed address, each starting at 0.0. SetModelValue resolves addresses under
    /// this root, so every address that UpdateSums writes through it has to appear in this list.
    /// </summary>
    internal void CreateErrorModelManager()
    {
      string[] lAddresses = new string[] {
        "confirmed-dev-error", "corrected-dev-error", "remaining-dev-error",
        "confirmed-class-error", "corrected-class-error", "remaining-class-error",
        "total-confirmed-dev-error", "total-corrected-dev-error", "total-remaining-dev-error",
        "total-estimated-dev-error", "total-total-dev-error",
        "total-confirmed-class-error", "total-corrected-class-error", "total-remaining-class-error",
        "total-total-class-error",
        "acceptable-dev-error", "dev-error-difference",
        "acceptable-class-error", "class-error-difference" };
      MvModelUnit.TMd oBaseModel;

      FErrorModelManager = new MvModelUnit.TModelManager(null);
      oBaseModel = new MvModelUnit.TMd("base-model");
      FErrorModelManager.Model = oBaseModel;
      foreach (string lAddress in lAddresses)
        oBaseModel.AddModel(new MvModelUnit.TFloatMd(lAddress, 0.0), true);
    } //CreateErrorModelManager

    /// <summary>
    /// Gives the form a second view over the private manager, with the private root as its base
    /// address. The listed edits are moved onto this view so their values come from the private
    /// float models.
    /// </summary>
    internal void CreateErrorView()
    {
      MvModelViewControlsUnit.TFloatMvEdit[] lEdits;

      FErrorView = new MvViewUnit.TView(null);
      FErrorView.ModelManager = FErrorModelManager;
      FErrorView.BaseAddress = FErrorModelManager.Model.GetAddress().GetAsString();

      lEdits = new MvModelViewControlsUnit.TFloatMvEdit[] {
        ConfirmedDevErrorFloatMvEdit, CorrectedDevErrorFloatMvEdit, RemainingDevErrorFloatMvEdit,
        ConfirmedClassErrorFloatMvEdit, CorrectedClassErrorFloatMvEdit, RemainingClassErrorFloatMvEdit,
        TotalConfirmedDevErrorFloatMvEdit, TotalCorrectedDevErrorFloatMvEdit, TotalRemainingDevErrorFloatMvEdit,
        TotalEstimatedDevErrorFloatMvEdit, TotalTotalDevErrorFloatMvEdit,
        TotalConfirmedClassErrorFloatMvEdit, TotalCorrectedClassErrorFloatMvEdit, TotalRemainingClassErrorFloatMvEdit,
        TotalTotalClassErrorFloatMvEdit,
        AcceptableDevErrorFloatMvEdit, DevErrorDifferenceFloatMvEdit,
        AcceptableClassErrorFloatMvEdit, ClassErrorDifferenceFloatMvEdit };
      foreach (MvModelViewControlsUnit.TFloatMvEdit lEdit in lEdits)
        lEdit.ReconnectToView(FErrorView);
    } //CreateErrorView

    public override void Destroy()
    {
      // Disposed_ makes the teardown run only once. The two sums belong to the form and are freed
      // here, and the private view is freed before the model manager it was bound to.
      if (!Disposed_)
      {
        FErrorSum.Free();
        FTotalErrorSum.Free();
        base.Destroy();
        FErrorView.Free();
        FErrorModelManager.Free();
        Disposed_ = true;
      } //if
    } //Destroy

    [TMethod(4)]
    public static void ShowDlg(TMvErrorNotationForm.MetaTMvErrorNotationForm Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd aErrorModel, [System.Runtime.InteropServices.InAttribute]string aYear)
    {
      MvErrorNotationFormUnit.TMvErrorNotationForm ErrorNotationForm;
      // Init and ShowModal run inside try, so the form is disposed whether the dialog closes
      // normally or Init throws.
      ErrorNotationForm = new MvErrorNotationFormUnit.TMvErrorNotationForm(null);
      try
      {
        ErrorNotationForm.Init(AppStorageUnit, aErrorModel, aYear);
        ErrorNotationForm.ShowModal();
      }
      finally
      {
        ((System.IDisposable)(ErrorNotationForm)).Dispose();
      } //finally
    } //ShowDlg

    /// <summary>
    /// Static helper that takes the form as Self. It looks aAddress up under the private root model
    /// and stores aValue in it as a float model.
    /// </summary>
    private static void SetModelValue([System.Runtime.InteropServices.InAttribute]MvErrorNotationFormUnit.TMvErrorNotationForm Self, string aAddress, double aValue)
    {
      MvModelUnit.TMd oModel = null;
      oModel = Self.FErrorModelManager.Model.GetModelWithAddress(aAddress);
      ((TFloatMd)oModel).Value = (double)(aValue);
    } //SetModelValue

    /// <summary>
    /// Extrapolates the errors found in a sample to the whole population and returns the errors
    /// beyond those found: population / selection × errors − errors, with the division done in
    /// double. Example: 3 errors in a sample of 50 from 200 give 200 / 50 × 3 − 3 = 9. A selection
    /// of 0, or one larger than the population, yields 0.
    /// </summary>
    private static double CalcEstimatedError(int aSelection, int aPopulation, int aErrors)
    {
      double? CalcEstimatedError = 0.0;
      if (aSelection != 0 && aSelection <= aPopulation)
        checked { CalcEstimatedError = aPopulation / (double)aSelection * aErrors - aErrors; }
      return (double)CalcEstimatedError;
    } //CalcEstimatedError
  } //TMvErrorNotationForm
}
