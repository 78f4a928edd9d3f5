/*
 * Lets the user tick which stored text blocks of a modified audit report apply to one area, and
 * shows each block's original and edited text. ShowDlg builds the form, calls Init and shows it
 * modally. Init stores the storage unit, view, grid row and area, fills the check list and
 * reconnects both memos to the view, so it must run before either list handler. Selecting a block
 * points the memos and label at that block. Ticking or unticking a block rewrites its
 * comma-separated area list in storage and sets the grid's col-hasmod cell for the row.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvViewUnit;
using MvUtilsUnit;
using BaseAppStorageUnit;
using ColorStyleUnit;
using ModifyedAuditReportHandlerUnit;
using MvModelViewControlsUnit;

namespace ModifyedAuditReportEditFormUnit
{
[Borland.Delphi.TUnitNameAttribute("ModifyedAuditReportEditFormUnit")]
public partial class TModifyedAuditReportEditForm : Borland.Vcl.TForm
{
    public Borland.Vcl.TPanel Button_Panel;

    public Borland.Vcl.TButton OKButton;

    public Borland.Vcl.TPanel BodyPanel;

    public Borland.Vcl.TCheckListBox Modifyed_Text_Block_CheckListBox;

    public MvModelViewControlsUnit.TMvMemo ModifyedText_Org_MvMemo;

    public MvModelViewControlsUnit.TMvMemo ModifyedText_Edit_MvMemo;

    public Borland.Vcl.TLabel Aria_Label;

    public Borland.Vcl.TShape Shape8;

    public Borland.Vcl.TLabel Modifyed_Label;

    internal double FScaleRatio;
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal MvModelUnit.TMd FFormModel;
    /// <summary>
    /// Grid row index of the caller; col-hasmod is written at FRow + 1.
    /// </summary>
    internal int FRow;
    internal MvViewUnit.TView FView;
    /// <summary>
    /// Area this dialog edits, with its commas already replaced by spaces in Init.
    /// </summary>
    internal string FAria;
    public void Modifyed_Text_Block_CheckListBoxClick(object Sender)
    {
      MvModelUnit.TGridMd GridModel;
      string vAdress;


      // Nothing happens when no item is selected (ItemIndex -1) or the view has no
      // followup-endless-modified grid model.
      if (Modifyed_Text_Block_CheckListBox.ItemIndex != -1 && FRow + 1 != -1)
      {
        GridModel = (TGridMd) FView.GetModel("followup-endless-modified");
        if (GridModel != null)
        {
          // Each list item carries the TModitem added in FillModifyed_Text_Block_CheckListBox, and
          // its Adress keys the block in storage.
          vAdress = ((TModitem) Modifyed_Text_Block_CheckListBox.Items.get_Objects(Modifyed_Text_Block_CheckListBox.ItemIndex)).Adress;
          {
            string _with1 = "modauditreport/modauditreport-list/";
            // For Adress "b3" the memos bind to modauditreport/modauditreport-list/b3/text-org and
            // .../b3/text-edit.
            ModifyedText_Org_MvMemo.Address = _with1 + vAdress + "/" + "text-org";
            ModifyedText_Edit_MvMemo.Address = _with1 + vAdress + "/" + "text-edit";
            { string _with2 = TModifyedAuditReportHandler.GetTextCategory(FAppStorageUnit, vAdress, false) + ": " + TModifyedAuditReportHandler.GetTextCaption(FAppStorageUnit, vAdress);

              Modifyed_Label.Caption = _with2;
            }
          }
        }
      }
    }

    public void Modifyed_Text_Block_CheckListBoxClickCheck(object Sender)
    {
      Borland.Vcl.TStringList TmpStringList = default;
      MvModelUnit.TGridMd GridModel;
      int vPos;
      string vAdress;
      

      if (Modifyed_Text_Block_CheckListBox.ItemIndex != -1 && FRow + 1 != -1)
      {
        GridModel = (TGridMd) FView.GetModel("followup-endless-modified");
        if (GridModel != null)
        {
          // Selects the block first, so the memos and label show the block whose check just
          // changed.
          Modifyed_Text_Block_CheckListBoxClick(Sender);

          vAdress = ((TModitem) Modifyed_Text_Block_CheckListBox.Items.get_Objects(Modifyed_Text_Block_CheckListBox.ItemIndex)).Adress;

          TmpStringList = new TStringList();
          try
          {
            // The block's stored areas; for example, "North,South" parses to two items.
            TmpStringList.CommaText = TModifyedAuditReportHandler.GetAria(FAppStorageUnit, vAdress);

            vPos = TmpStringList.IndexOf(FAria);
            // A newly ticked area that is not yet listed is appended, and the row is flagged as
            // modified.
            if ((Modifyed_Text_Block_CheckListBox.get_Checked(Modifyed_Text_Block_CheckListBox.ItemIndex)) && vPos == -1)
            {
              TmpStringList.Add(FAria);
              TMvUtil.SetGridCell(GridModel, "col-hasmod", FRow + 1, true);
            }
            else if (vPos > -1)
            {
              TmpStringList.Delete(vPos);
              // After the area is removed, the row stays flagged only while another block in the
              // list is still ticked.
              TMvUtil.SetGridCell(GridModel, "col-hasmod", FRow + 1, AnyOtherBlockChecked());
            }

            // The block counts as selected while any area remains; both writes happen before the
            // list is freed.
            TModifyedAuditReportHandler.SetcSelectedText(FAppStorageUnit, vAdress, (TmpStringList.Count > 0));
            TModifyedAuditReportHandler.SetAria(FAppStorageUnit, vAdress, TmpStringList.CommaText);

          }
          finally
          {
            TmpStringList.Free();
          }
        }
      }
    }

    internal void Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd FormModel, MvViewUnit.TView View, int Row, string Aria)
    {
      FAppStorageUnit = AppStorageUnit;
      FFormModel = FormModel;
      FRow = Row;
      FView = View;

      // Replacing the commas keeps the area a single entry when it is added to a block's
      // comma-separated area list.
      FAria = Borland.Vcl.Units.SysUtils.StringReplace(Aria, ",", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
      Aria_Label.Caption = Aria_Label.Caption + ":  " + Aria;
      FillModifyed_Text_Block_CheckListBox();

      // The memos get their view here, but their addresses are only set once a block is clicked.
      ModifyedText_Org_MvMemo.ReconnectToView(View);
      ModifyedText_Edit_MvMemo.ReconnectToView(View);

    }

    internal void FormShow(object Sender)
    {

      TColorStyle.InitForm(TColorStyle.hg.bom, this);
      ModifyedText_Org_MvMemo.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);

      if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)   // this will scale for higher resolution that is being used during design
        this.ChangeScale(Borland.Vcl.Units.Forms.Screen.PixelsPerInch, 96);
    }
    internal void FillModifyed_Text_Block_CheckListBox()
    {
      Borland.Vcl.TObjectList TmpList;
      object obj;

      Modifyed_Text_Block_CheckListBox.Clear();
      if (TModifyedAuditReportHandler.GetBaseModel(FAppStorageUnit) != null)
      {
        TmpList = TModifyedAuditReportHandler.GetAsObjectList(FAppStorageUnit);
        if (TmpList.Count > 0)
        {
          for (int D = 0, _to = TmpList.Count - 1, _step = +1; D <= _to; D += _step)
          {
            obj = TmpList.get_Items(D);
            {
              // Each item is shown as "Category: Caption", and the TModitem itself is kept as the
              // item's object for the click handlers.
              string _with3 = ((TModitem) TmpList.get_Items(D)).Category + ": " + ((TModitem) TmpList.get_Items(D)).Caption;

              // Items are added in order, so list row D matches TmpList index D for set_Checked
              // below.
              Modifyed_Text_Block_CheckListBox.Items.AddObject(_with3, obj);
              // Exact match against the stored area list, so only an area that is itself
              // listed shows as ticked.
              Modifyed_Text_Block_CheckListBox.set_Checked(D, HasAria(((TModitem) TmpList.get_Items(D)).Aria));
            }
          }
        }
      }
    }

    /// <summary>
    /// Parses a comma-separated area list and returns true only when FAria is one whole entry of
    /// it.
    /// </summary>
    private bool HasAria(string AriaText)
    {
      Borland.Vcl.TStringList vList = new TStringList();
      try
      {
        vList.CommaText = AriaText;
        return vList.IndexOf(FAria) > -1;
      }
      finally
      {
        vList.Free();
      }
    }

    /// <summary>
    /// Scans every row except the selected one; an empty or single-item list yields false.
    /// </summary>
    private bool AnyOtherBlockChecked()
    {
      for (int I = 0; I < Modifyed_Text_Block_CheckListBox.Items.Count; I++)
        if (I != Modifyed_Text_Block_CheckListBox.ItemIndex && Modifyed_Text_Block_CheckListBox.get_Checked(I))
          return true;
      return false;
    }

    protected internal override void ChangeScale(int M, int D)
    {

      FScaleRatio = (double) M / D;
      base.ChangeScale(M, D);


      // At 144 DPI the ratio 144/96 = 1.5 turns an item height of 13 into Ceil(19.5) = 20.
      Modifyed_Text_Block_CheckListBox.ItemHeight = (int) System.Math.Round((double) Borland.Vcl.Units.Math.Ceil(Modifyed_Text_Block_CheckListBox.ItemHeight * FScaleRatio));

    }

    public override void Destroy()
    {
      // The Disposed_ guard lets Destroy run the base teardown only once.
      if (!Disposed_)
      {
        base.Destroy();
        Disposed_ = true;
      }
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static void ShowDlg(TModifyedAuditReportEditForm.xi Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd FormModel, MvViewUnit.TView View, int Row, string Aria)
    {
      TModifyedAuditReportEditForm vAuditReportEditFormDlg;
      // The form is created without an owner, so the finally block frees it even when Init or
      // ShowModal raises.
      vAuditReportEditFormDlg = new TModifyedAuditReportEditForm(null);
      try
      {
        vAuditReportEditFormDlg.Init(AppStorageUnit, FormModel, View, Row, Aria);
        vAuditReportEditFormDlg.ShowModal();
      }
      finally
      {
        vAuditReportEditFormDlg.Free();
      }
    }
}
}
