/*
 * Provides a directory-copy dialog, a recursive control enumerator and a validation check over the
 * company-description model. DlgCopyAll fills both combo boxes from history lists and shows the
 * form modally. On OK it writes the chosen directories back to the caller and to the histories.
 * TEnumControls flattens a control tree into one list when it is built. TCompanyRisksErrorHandler
 * scans risk data and reports two warning states to the shared TRegisterError instance.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using HelpSystemUnit;
using CyveviaSystemUtils;
using CYVEVIAMessagesUnit;
using ShowPathUnit;
using ErrorRegistrationUnit;
using BaseAppStorageUnit;
using AuditStorageUnit;
using MvModelUnit;
using RiskFrameUnit;
using NavigationViewTypesUnit;

namespace AuditBasicUnit
{
  public struct TmUBuffer
  {
    public string PathFrom, PathTo;
    public ushort SIESetZero;
  }
}

namespace CopyAllDlgUnit
{
  public partial class TCopyAllDlg : TForm
  {
    public TComboBox ToComboBox;
    public TLabel FromLabel;
    public TLabel ToLabel;
    public TButton CancelButton;
    public TButton OKButton;
    public TButton HelpButton;
    public TComboBox FromComboBox;
    public TButton FromBrowseButton;
    public TButton ToBrowseButton;
    public TBevel Bevel1;
    internal string HelpKeyStr;

    public TCopyAllDlg(Component AOwner) : base(AOwner)
    {
    }

    public void HelpButtonClick(object Sender)
    {
      THelpSystem.ShowHelp("BackupApp");
    }
    /// <summary>
    /// The From path is checked first, so when both paths are invalid only the From error is shown.
    /// On any error ModalResult is left unchanged and the dialog stays open.
    /// </summary>
    public void OKButtonClick(object Sender)
    {
      string FromDir = this.FromComboBox.Text;
      string ToDir = this.ToComboBox.Text;
      if (!TFileUtils.CorrectPath(ref FromDir))
      {
        TMEPMessages.ErrMsg(TErrMsgKind.ekError, 10242, "Från-katalogen är ogiltig.", "", "");
      }
      else if (!TFileUtils.CorrectPath(ref ToDir))
      {
        TMEPMessages.ErrMsg(TErrMsgKind.ekError, 10243, "Till-katalogen är ogiltig.", "", "");
      }
      else
      {
        ModalResult = TModalResult.mrOk;
      }
    }
    /// <summary>
    /// 112 is the Windows virtual-key code for F1. With no Shift, Ctrl or Alt held, it opens the
    /// same help as the Help button.
    /// </summary>
    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
    {
      if ((Key == 112) && (Shift == 0))
      {
        HelpButtonClick(Sender);
      }
    }
    /// <summary>
    /// The chosen directory is put at the top of the list and selected, and the change handler is
    /// called directly so the OK button state is recomputed. If the browse dialog is cancelled,
    /// nothing changes.
    /// </summary>
    public void FromBrowseButtonClick(object Sender)
    {
      string Dir = FromComboBox.Text;
      if (TShowPath.ShowPathDlgBox(ref Dir, ""))
      {
        FromComboBox.Items.Insert(0, Dir);
        FromComboBox.ItemIndex = 0;
        FromComboBoxChange(FromComboBox);
      }
    }
    public void ToBrowseButtonClick(object Sender)
    {
      string Dir = ToComboBox.Text;
      if (TShowPath.ShowPathDlgBox(ref Dir, ""))
      {
        ToComboBox.Items.Insert(0, Dir);
        ToComboBox.ItemIndex = 0;
        ToComboBoxChange(ToComboBox);
      }
    }
    /// <summary>
    /// Applies the change handlers' rule once when the form appears, so a dialog opened with both
    /// directories prefilled can be confirmed at once.
    /// </summary>
    public void FormShow(object Sender)
    {
      OKButton.Enabled = !string.IsNullOrEmpty(FromComboBox.Text) && !string.IsNullOrEmpty(ToComboBox.Text);
    }
    public void FromComboBoxChange(object Sender)
    {
      OKButton.Enabled = !string.IsNullOrEmpty(FromComboBox.Text) && !string.IsNullOrEmpty(ToComboBox.Text);
    }
    public void ToComboBoxChange(object Sender)
    {
      OKButton.Enabled = !string.IsNullOrEmpty(FromComboBox.Text) && !string.IsNullOrEmpty(ToComboBox.Text);
    }
    /// <summary>
    /// Returns true only when the dialog closes with OK; FromDir and ToDir then take the combo box
    /// texts and are stored with SetHistList. Otherwise both ref arguments keep their input values.
    /// The form is freed in the finally block even if showing it throws.
    /// </summary>
    public static bool DlgCopyAll(ref string FromDir, ref string ToDir, byte FromHistId, byte ToHistId, string KeyStr = "")
    {
      bool Result;
      TCopyAllDlg CopyAllDlg;
      {
        // One HistoryContext, passed by ref, is shared by both loads and both saves. Only
        // FromHistId is stored in it; ToHistId is passed as an argument.
        HistoryContext Obj = new HistoryContext();
        Obj.FromHistId = FromHistId;
        CopyAllDlg = new TCopyAllDlg(null);
        try
        {
          CopyAllDlg.HelpKeyStr = KeyStr;
          GetHistListInTCombobox(ref Obj, Obj.FromHistId, CopyAllDlg.FromComboBox, FromDir);
          GetHistListInTCombobox(ref Obj, ToHistId, CopyAllDlg.ToComboBox, ToDir);

          Result = CopyAllDlg.ShowModal() == (int)TModalResult.mrOk;
          if (Result)
          {
            FromDir = CopyAllDlg.FromComboBox.Text;
            ToDir = CopyAllDlg.ToComboBox.Text;

            SetHistList(ref Obj, Obj.FromHistId, FromDir);
            SetHistList(ref Obj, ToHistId, ToDir);
          }
        }
        finally { CopyAllDlg.Free(); }
      }

      return Result;
    }
  }
}

namespace AuditBasicUnit
{
  /// <summary>
  /// Holds a snapshot of a control and all its descendants in depth-first pre-order. It is built
  /// once and does not follow later changes to the tree.
  /// </summary>
  public class TEnumControls
  {
    internal TObjectList FList;

    internal TControl GetControl(int I)
    {
      return FList.get_Items(I) as TControl;
    }
    internal int GetControlCount()
    {
      return FList.Count;
    }
    /// <summary>
    /// Adds the control before its children, so a form holding a panel with two buttons gives
    /// [form, panel, button1, button2]. Only TWinControl instances are descended into.
    /// </summary>
    internal void AddControls(TControl Control)
    {
      FList.Add(Control);
      if (Control is TWinControl)
      {
        int Idx;
        TWinControl WinControl = Control as TWinControl;
        {
          int stop = WinControl.ControlCount - 1;
          for (Idx = 0; Idx <= stop; Idx++)
            AddControls(WinControl.get_Controls(Idx));
        }
      }
    }
    public TEnumControls(TWinControl WinControl)
    {
      FList = new TObjectList();
      // With OwnsObjects false, freeing or clearing the list does not free the listed controls.
      FList.OwnsObjects = false;
      AddControls(WinControl);
    }

    [BrowsableAttribute(false)]
    public int ControlCount
    {
      get
      {
        return GetControlCount();
      }
    }
    [IndexerNameAttribute("Controls")]
    [BrowsableAttribute(false)]
    public TControl this[int I]
    {
      get
      {
        return GetControl(I);
      }
    }
  }
}

namespace MvCompanyDescriptionUnit
{
  internal class TCompanyRisksErrorHandler : IErrorSeeker
  {
    /// <summary>
    /// Nothing is reported when AppStorageUnit is null. If the company-description model is
    /// missing, both warnings are still sent with false.
    /// </summary>
    public void SeekErrors(TBaseAppStorageUnit AppStorageUnit, TTimePoint TimePoint)
    {
      if (AppStorageUnit != null)
      {
        TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
        bool WarningFoundN = false;
        bool WarningFound1 = false;
        bool WarningFound2 = false;
        TMd CompanyDescription = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/company-description");
        if (CompanyDescription != null)
        {
          int n;
          {
            int stop = CompanyDescription.ModelCount() - 1;
            // Any direct child failing GetAllRisksCheckError sets WarningFoundN, and the loop
            // visits every child.
            for (n = 0; n <= stop; n++)
            {
              TMd ModelN = CompanyDescription.GetModel(n);
              if (TRisk_Frame.GetAllRisksCheckError(ModelN))
              {
                WarningFoundN = true;
              }

            }
          }

          {
            TMd ErrorsModels = ((TAuditStorageUnit)AppStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]//company-description/inregularity-and-errors");
            if (ErrorsModels != null)
            {
              TGridMd InheretnRiskGridMd = (TGridMd)ErrorsModels.GetModelWithAddress("inherentrisk-grid");
              // The grid checks run only when the grid exists and has at least one model;
              // otherwise WarningFound1 and WarningFound2 stay false.
              if (InheretnRiskGridMd != null && InheretnRiskGridMd.ModelCount() >= 1)
              {
                WarningFound1 = TheCompanyRiskClaimHaveErrors(InheretnRiskGridMd);
                WarningFound2 = TheCompanyRiskAccountHaveErrors(InheretnRiskGridMd);
              }
            }
          }
        }
        // The first warning combines child risk errors with risks lacking a claim link. The second
        // reflects only risks lacking a post link.
        TRegisterError.GetInstance().UpdateErrorStatus(AuditStorageUnit, "{79FE2BD9-05C1-4FAF-AE0B-A3675BD8F07D}", "company-description", WarningFoundN || WarningFound1, TValidationControlType.vcWarning, "Betydande risk är noterad som inte är kopplad till räkenskapspåstående", "Välj \"Skapa dokument\" och rapporten \"Registrerade risker\" för att se var post/påstående saknas", new TExecuteMvForm("company-description"));
        TRegisterError.GetInstance().UpdateErrorStatus(AuditStorageUnit, "{4EF44904-223D-4D05-A562-5270AEB34AC4}", "company-description", WarningFound2, TValidationControlType.vcWarning, "Betydande risk är noterad som inte är kopplad till post", "Välj \"Skapa dokument\" och rapporten \"Registrerade risker\" för att se var post/påstående saknas", new TExecuteMvForm("company-description"));
      }
    }
    /// <summary>
    /// Returns false at once when the first row's inherent risk is empty. Otherwise a row counts
    /// when it has an inherent risk but no post: for risks ["A", "B"] and posts ["x", ""], row 1
    /// matches and the result is true.
    /// </summary>
    private static bool TheCompanyRiskAccountHaveErrors(TGridMd GridMd)
    {
      bool Result = false;
      TColMd InherentRiskCol, PostListCol;
      InherentRiskCol = (TColMd)(GridMd.FindModel("inherentrisknot-str", false));
      PostListCol = (TColMd)(GridMd.FindModel("postconnectionlist-str", false));
      if (!string.IsNullOrEmpty(InherentRiskCol.GetModel(0).ValueAsString()))
      {
        int n;
        {
          int stop = PostListCol.RowCount() - 1;
          for (n = 0; n <= stop; n++)
          {
            TMd PostChoosen = PostListCol.GetModel(n);
            if (!string.IsNullOrEmpty(InherentRiskCol.GetModel(n).ValueAsString()) && string.IsNullOrEmpty(PostChoosen.ValueAsString()))
            {
              Result = true;
            }

          }
        }
      }
      return Result;
    }
    /// <summary>
    /// Applies the same rule as TheCompanyRiskAccountHaveErrors to the claim-connection column.
    /// </summary>
    private static bool TheCompanyRiskClaimHaveErrors(TGridMd GridMd)
    {
      bool Result = false;
      TColMd InherentRiskCol, ClaimsCol;
      InherentRiskCol = (TColMd)(GridMd.FindModel("inherentrisknot-str", false));
      ClaimsCol = (TColMd)(GridMd.FindModel("accountclaimconnection-str", false));
      if (!string.IsNullOrEmpty(InherentRiskCol.GetModel(0).ValueAsString()))
      {
        int n;
        {
          int stop = ClaimsCol.RowCount() - 1;
          for (n = 0; n <= stop; n++)
          {
            TMd ClaimChoosen = ClaimsCol.GetModel(n);
            if (!string.IsNullOrEmpty(InherentRiskCol.GetModel(n).ValueAsString()) && string.IsNullOrEmpty(ClaimChoosen.ValueAsString()))
            {
              Result = true;
            }

          }
        }
      }
      return Result;
    }


  }
}
