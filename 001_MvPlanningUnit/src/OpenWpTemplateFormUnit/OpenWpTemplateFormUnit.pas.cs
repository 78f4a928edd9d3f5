/*
 * Lets the user choose a template from a list and rename or delete templates in it. Execute builds
 * the form, fills SelectCollection through AddMallToCollection for the requested template types,
 * and on OK returns the file name and MallName of the selected row. UpdateListItems rebuilds the
 * list view in collection order, so a row index and a collection index mean the same item. Rename,
 * delete and Execute all rely on that when they read the collection at ListView.ItemIndex.
 * Standard items can never be renamed or deleted, and master items only under the conditions each
 * handler checks.
 */
namespace OpenWpTemplateFormUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Design;
  using Borland.Vcl.Units;
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using AuditAppUnit;
  using AuditBasicUnit;
  using AuditWpTemplateArchiveUnit;
  using AuditWpTemplateFunctionsUnit;
  using HelpSystemUnit;
  using CYVEVIAMessagesUnit;
  using CyveviaSystemTypes;
  using ReSimpleTypesUnit;
  using SortedObjectListUnit;
  using UiInput;

  [TUnitName("OpenWpTemplateFormUnit")]
  public partial class TOpenWordProcessorTemplateForm : TForm
  {
    public Borland.Vcl.TListView ListView; // TListView
    public Borland.Vcl.TButton OpenButton; // TButton
    public Borland.Vcl.TButton DeleteButton; // TButton
    public Borland.Vcl.TButton RenameButton; // TButton
    public Borland.Vcl.TButton CancelButton; // TButton
    public Borland.Vcl.TButton HelpButton; // TButton

    /// <summary>
    /// Backing field of HelpKeyword. Execute sets it from KeyStr, and the Help button and F1 pass
    /// it to the help system.
    /// </summary>
    internal string FHelpKeyword; // String
    /// <summary>
    /// Collection owned by the form and freed in Destroy. Row i of ListView shows item i.
    /// </summary>
    internal SortedObjectListUnit.TSortedObjectList FSelectCollection; // TSortedObjectList

    public void HelpButtonClick(object Sender)
    {
      HelpSystemUnit.THelpSystem.ShowHelp(HelpKeyword);
    }

    /// <summary>
    /// Rename is refused for standard items with message 3865. A master item can be renamed only
    /// while the network is active and the application user is exactly "MASTER" under an ordinal
    /// compare; otherwise message 3866 is shown. Non-master items pass that check directly.
    /// </summary>
    public void RenameButtonClick(object Sender)
    {
      string lMallName = null;
      int lIndex = 0;
      lIndex = ListView.ItemIndex;
      if (lIndex >= 0)
      {
        if (!((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).System)
        {
          if (!((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).Master || CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive && string.CompareOrdinal(AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, "MASTER") == 0)
          {
            lMallName = ((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).MallName;
            // The archive entry is renamed only after the input box returns 1, with CheckMallName
            // as its validator. The item and the row caption change only when that archive rename
            // also succeeds.
            if (UiInput.Units.UiInput.InputBox(AuditBasicUnit.TAuditBasic.GetMsgText(545), AuditBasicUnit.TAuditBasic.GetMsgText(545), ref lMallName, 80, 0x0, new UiInput.TValidFunc(OpenWpTemplateFormUnit.Units.OpenWpTemplateFormUnit.CheckMallName), 0x0) == 1 && AuditWpTemplateArchiveUnit.TWpTemplateArchive.ChangeTemplateArchiveName(((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).FileName, lMallName))
            {
              ((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).MallName = lMallName;
              // Only the caption is updated in place, so the list is not rebuilt and the selection
              // stays where it was.
              ListView.Items[lIndex].Caption = lMallName;
            }
          }
          else
            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekInformation, 3866, AuditBasicUnit.TAuditBasic.GetMsgText(5), "", "");
        }
        else
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekInformation, 3865, AuditBasicUnit.TAuditBasic.GetMsgText(4), "", "");
      }
    }

    /// <summary>
    /// Checks run in order. Standard items are refused first, then master items while the network
    /// is active and the user is not "MASTER". When the network is inactive a master item may be
    /// deleted. The user must confirm before anything is removed.
    /// </summary>
    public void DeleteButtonClick(object Sender)
    {
      int lIndex = 0;
      CyveviaSystemTypes.TMEPGlobal oCYVEVIAGlobal;
      oCYVEVIAGlobal = CyveviaSystemTypes.TMEPGlobal.GetInstance();
      lIndex = ListView.ItemIndex;
      if (lIndex >= 0)
      {
        if (((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).System)
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 3868, "Du kan inte ta bort en standardmall.", "", "");
        else if (((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).Master && oCYVEVIAGlobal.CustomerInfo.NetWorkActive && string.CompareOrdinal(oCYVEVIAGlobal.UserName, "MASTER") != 0)
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekWarning, 3866, "Du kan inte byta/ta bort en mastermall.", "", "");
        else if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(221, Borland.Vcl.Units.SysUtils.Format("Skall mall %0:S tas bort?", new object[] {((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).MallName}), CYVEVIAMessagesUnit.TAskMsgBtn.amNoBtn) == CYVEVIAMessagesUnit.TAskMsgResult.amYes)
        {
          // The file is deleted before the collection entry is removed. The list is then rebuilt
          // from the collection, so rows and collection stay aligned.
          Borland.Vcl.Units.SysUtils.DeleteFile(((AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(lIndex))).FileName);
          SelectCollection.Delete(lIndex);
          UpdateListItems();
        }
      }
    }

    public void FormKeyDown(object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift)
    {
      if ((Key == 112) && (Shift == default(Borland.Vcl.TShiftState)))
        HelpButtonClick(Sender);
    }

    public void FormShow(object Sender)
    {
      UpdateListItems();
    }

    /// <summary>
    /// Rebuilds every row from the collection between BeginUpdate and EndUpdate. Each row gets a
    /// status tag and the template type text as sub-items. A master item gets the master tag only
    /// under the same network and user test that delete uses; otherwise it is tagged as an own
    /// item.
    /// </summary>
    internal void UpdateListItems()
    {
      int I = 0;
      int lIndex = 0;
      AuditWpTemplateFunctionsUnit.TWpTemplateItem lTWpTemplateItem = null;
      Borland.Vcl.TListItem lNewItem = null;
      CyveviaSystemTypes.TMEPGlobal oCYVEVIAGlobal;
      oCYVEVIAGlobal = CyveviaSystemTypes.TMEPGlobal.GetInstance();
      lIndex = ListView.ItemIndex;
      ListView.Items.BeginUpdate();
      ListView.Clear();
      checked
      {
        int ForEndFormUnit3 = FSelectCollection.Count - 1;
        for (I = 0; I <= ForEndFormUnit3; ++I)
        {
          lTWpTemplateItem = (AuditWpTemplateFunctionsUnit.TWpTemplateItem)(SelectCollection.get_Items(I));
          lNewItem = ListView.Items.Add();
          lNewItem.Caption = lTWpTemplateItem.MallName;
          if (lTWpTemplateItem.System)
            lNewItem.SubItems.Add("[Standardmall]");
          else if (lTWpTemplateItem.Master && oCYVEVIAGlobal.CustomerInfo.NetWorkActive && string.CompareOrdinal(oCYVEVIAGlobal.UserName, "MASTER") != 0)
            lNewItem.SubItems.Add("[Mastermall]");
          else
            lNewItem.SubItems.Add("[Egen]");
          lNewItem.SubItems.Add(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit.TemplateTypeToText(lTWpTemplateItem.TemplateType));
        }
        // The previous selection is restored and clamped. With nothing selected, the first row is
        // chosen, or -1 if the list is empty; an index past the end picks the last row. Example:
        // with five rows and row 4 selected, deleting row 4 leaves four rows and selects row 3.
        if (lIndex < 0)
        {
          if (ListView.Items.Count > 0)
            ListView.ItemIndex = 0;
          else
            ListView.ItemIndex = -1;
        }
        else if (lIndex >= ListView.Items.Count)
          ListView.ItemIndex = ListView.Items.Count - 1;
        else
          ListView.ItemIndex = lIndex;
      }
      ListView.Items.EndUpdate();
    }

    public override void Destroy()
    {
      // Frees the owned collection only once, guarded by Disposed_.
      if (!Disposed_)
      {
        FSelectCollection.Free();
        base.Destroy();
        Disposed_ = true;
      } //if
    }

    [System.ComponentModel.Browsable(false)]
    public string HelpKeyword
    {
      get { return FHelpKeyword; }
      set { FHelpKeyword = value; }
    }

    [System.ComponentModel.Browsable(false)]
    public SortedObjectListUnit.TSortedObjectList SelectCollection
    {
      get { return FSelectCollection; }
    }

    /// <summary>
    /// Returns true only when the dialog closes with mrOk. FileName and MallName are written only
    /// then and keep their old values otherwise. The form is disposed in finally in every case.
    /// </summary>
    public static bool Execute(string Header, ReSimpleTypesUnit.TTemplateTypes TemplateTypes, string KeyStr, ref string MallName, ref string FileName)
    {
      OpenWpTemplateFormUnit.TOpenWordProcessorTemplateForm OpenWordProcessorTemplateForm;
      bool? Execute = false;
      AuditWpTemplateFunctionsUnit.TWpTemplateItem lWpTemplateItem = null;
      OpenWordProcessorTemplateForm = new OpenWpTemplateFormUnit.TOpenWordProcessorTemplateForm(null);
      byte[] TemplateText = null;
      try
      {
        OpenWordProcessorTemplateForm.Caption = Header;
        OpenWordProcessorTemplateForm.HelpKeyword = KeyStr;
        TWpTemplateFunctions.Instance.AddMallToCollection(OpenWordProcessorTemplateForm.SelectCollection, TemplateTypes, ref TemplateText);
        if (OpenWordProcessorTemplateForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
        {
          // The chosen item is the one at the list view's current row, which relies on the rows
          // matching the collection order.
          lWpTemplateItem = (AuditWpTemplateFunctionsUnit.TWpTemplateItem)(OpenWordProcessorTemplateForm.SelectCollection.get_Items(OpenWordProcessorTemplateForm.ListView.ItemIndex));
          FileName = lWpTemplateItem.FileName;
          MallName = lWpTemplateItem.MallName;
          Execute = true;
        }
      }
      finally
      {
        ((System.IDisposable)(OpenWordProcessorTemplateForm)).Dispose();
      } //finally
      return (bool)Execute;
    } //Execute
  } //TOpenWordProcessorTemplateForm
}
