/*
 * Modal dialog that edits a key ratio row attribute: a default term plus optional terms, each
 * keyed by an exclusion kind. Init fills the combo boxes, builds a model with a default string and
 * a two-column grid, and loads it from the attribute. GetData writes the edited model back.
 * Execute runs the whole sequence and applies the changes only when the dialog closes with OK.
 */
namespace SelectKeyRatioFormUnit
{
using System;
using System.ComponentModel;
using Borland.Vcl;
using RowAttributeUnit;
using KeyRatioRowAttributeUnit;
using RowExclusionAttributeUnit;
using AccountRowManagerTypes;
using CustomDataRows;
using MvModelUnit;
using MvModelViewControlsUnit;
using System.Runtime.InteropServices;
using MvViewUnit;


using KeyRatioRowAttribute = KeyRatioRowAttributeUnit.TKeyRatioRowAttribute;
using KeyRatioRowAttributeMetaData = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData;
public partial class TSelectKeyRatioForm: Borland.Vcl.TForm
{
  public Borland.Vcl.TButton OkButton;
  public MvViewUnit.TView View;
  public Borland.Vcl.TButton CancelButton;
  public MvEndlessControlUnit.TMvEndless MvEndless;
  public Borland.Vcl.TBevel Bevel1;
  public Borland.Vcl.TLabel Label1;
  public MvModelViewControlsUnit.TStrMvComboBox DefaultTermStrMvComboBox;
  public MvModelViewControlsUnit.TStrMvComboBox OptionalTermStrMvComboBox;
  public Borland.Vcl.TLabel Label2;
  public MvModelUnit.TModelManager ModelManager;
  public MvModelViewControlsUnit.TStrMvComboBox KindStrMvComboBox;
  internal TKeyRatioRowAttribute FAttr;
  /// <summary>
  /// The order matters because FillModel looks up /base/default and /base/grid, which BuildModel
  /// creates.
  /// </summary>
  internal void Init(KeyRatioRowAttribute aAttr)
  {
    FAttr = aAttr;
    InitComboBoxes();
    BuildModel();
    FillModel();
  }
  /// <summary>
  /// Kind combo items are the display values of the exclusion kinds, in list order; GetData relies
  /// on that order to map a display value back to its kind name by index.
  /// </summary>
  internal void InitComboBoxes()
  {
    DefaultTermStrMvComboBox.Items.Assign(FAttr.GetListValues(""));
    OptionalTermStrMvComboBox.Items.Assign(FAttr.GetListValues(""));
    KindStrMvComboBox.Items.Clear();
    {
    int I, iTemp1;
    RowExclusionAttributeUnit.TRowExclusionAttributeMetaData aRM;

    aRM = TRowExclusionAttributeMetaData.GetInstance(TRowExclusionAttributeMetaData.at.pf, (TCustomDataRowManager)FAttr.GetRowManager(), true);
    for (I = 0, iTemp1 = aRM.Kinds.Count - 1; I <= iTemp1; I++)
      KindStrMvComboBox.Items.Add(aRM.Kinds.get_ValueFromIndex(I));
  }
  }
  /// <summary>
  /// Creates the addresses /base/default and /base/grid; grid column 0 holds the kind and column 1
  /// the optional term.
  /// </summary>
  internal void BuildModel()
  {
  TMd aBaseModel;
  TGridMd R1;

  {
    aBaseModel = new TMd("base");
    aBaseModel.AddModel(new TStrMd("default", ""), true);
    R1 = (TGridMd)(aBaseModel.AddModel(new TGridMd("grid", ""), true));
    R1.AddModel(new TColMd("kind", new TStrMd("", "")), true);
    R1.AddModel(new TColMd("optional", new TStrMd("", "")), true);
    ModelManager.Model = aBaseModel;
  }
  }
  /// <summary>
  /// Loads the default term and one grid row per stored optional term, showing the kind's display
  /// value and the key ratio caption instead of the stored names.
  /// </summary>
  internal void FillModel()
  {
    int I;
    TKeyRatioItem aKR;
    int iTemp1;
    RowExclusionAttributeUnit.TRowExclusionAttributeMetaData aRM;
    KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData aMD;
    TStrMd aValue;
    TGridMd aRows;

  {
    aRM = RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.at.pf, (TCustomDataRowManager)FAttr.GetRowManager(), true);
    aMD = (KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData)(FAttr.GetMetaData());
    aValue = (TStrMd)(ModelManager.GetModelWithAddress("/base/default"));
    aValue.Value = Borland.Vcl.VariantHelper.op_Implicit(FAttr.GetValue("", null));
    aRows = (TGridMd)(ModelManager.GetModelWithAddress("/base/grid"));
    aRows.DeleteAllRows();
    // Optional terms with no matching metadata item add no row; cells are addressed by the row
    // just added.
    for (I = 0, iTemp1 = FAttr.OptionalTerms.Count - 1; I <= iTemp1; I++)
    {
      aKR = aMD.GetKeyRatioItem(FAttr.OptionalTerms.get_ValueFromIndex(I));
      if (aKR != null)
      {
        aRows.AddRow();
        aValue = (TStrMd)aRows.GetCell(0, aRows.RowCount() - 1);
        aValue.Value = aRM.Kinds.get_Values(FAttr.OptionalTerms.get_Names(I));
        aValue = (TStrMd)aRows.GetCell(1, aRows.RowCount() - 1);
        aValue.Value = aKR.Caption;
      }
    }
    // The trailing empty row lets the user enter a new pair.
    aRows.AddRow();
  }
  }
  /// <summary>
  /// Writes the default term, then rebuilds the optional term map from the grid rows that have a
  /// kind. A row's text is matched first as a caption and then as a term.
  /// </summary>
  internal void GetData()
  {
    int I;
    KeyRatioRowAttributeUnit.TKeyRatioItem aKR;
    int iTemp1;
    RowExclusionAttributeUnit.TRowExclusionAttributeMetaData aRM;
    KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData aMD;
    TGridMd aRows;
    string strKind, strTerm;

  {
    aRM = RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.at.pf, (TCustomDataRowManager)FAttr.GetRowManager(), true);
    aMD = (KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData)(FAttr.GetMetaData());
    FAttr.SetValueEx(((TStrMd)(ModelManager.GetModelWithAddress("/base/default"))).Value, true);
    aRows = ((TGridMd)(ModelManager.GetModelWithAddress("/base/grid")));
    {
      TStringList aOptionalTerms;

      aOptionalTerms = new TStringList();
      try
      {
        for (I = 0, iTemp1 = aRows.RowCount() - 1; I <= iTemp1; I++)
        {
          strKind = ((TStrMd)(aRows.GetCell(0, I))).Value;
          if (!string.IsNullOrEmpty(strKind))
          {
            // Turns the displayed kind back into its name through its position in the kind combo.
            strKind = aRM.Kinds.get_Names(KindStrMvComboBox.Items.IndexOf(strKind));
            strTerm = ((TStrMd)(aRows.GetCell(1, I))).Value;
            aKR = aMD.GetKeyRatioItemByCaption(strTerm);
            if (aKR == null)
              aKR = aMD.GetKeyRatioItem(strTerm);
            if (aKR != null)
              strTerm = aKR.Term;
            else
              strTerm = "";
            // With VCL TStrings, assigning an empty value removes the name, so an unmatched term
            // drops its kind; a repeated kind keeps the term from the last such row.
            aOptionalTerms.set_Values(strKind, strTerm);
          }
        }
        FAttr.OptionalTerms = aOptionalTerms;
      }
      finally
      {
        // Freed whether or not the assignment succeeds.
        aOptionalTerms.Free();
      }
    }
  }
  }
  /// <summary>
  /// Returns true only when the dialog closes with OK (modal result 1); the form is freed in every
  /// case.
  /// </summary>
  public static bool Execute([In] KeyRatioRowAttribute aAttr)
  {
    const int mrOk = 1;
    bool result;
    TSelectKeyRatioForm Form;

  {
    Form = new TSelectKeyRatioForm(null);
    try
    {
      Form.Init(aAttr);
      result = Form.ShowModal() == mrOk;
      if (result)
        Form.GetData();
    }
    finally
    {
      Form.Free();
    }
    return result;
  }
  }
  public TSelectKeyRatioForm(System.ComponentModel.Component AOwner) : base(AOwner)
  {
  }
  public TSelectKeyRatioForm(System.ComponentModel.Component AOwner, int Dummy = 0, [In] Borland.Vcl.TCustomForm.CreateNewOptions AOptions = default(Borland.Vcl.TCustomForm.CreateNewOptions)) : base(AOwner, Dummy, AOptions)
  {
  }
}
}
