/*
 * Builds and runs a modal About dialog. AboutDlg copies the caller's texts into the form's fields,
 * then InitForm fills the captions through SetLabels, and the dialog is shown modally. Afterwards
 * AboutDlg writes the start-checkbox state back to the caller. The link labels send mail or open a
 * browser. Ctrl plus a key starts a timer that cycles the credit lines with a colour fade.
 * SetLabels runs both at start-up and again after the licence dialog closes, so it must depend
 * only on fields already set and on TMEPGlobal.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Forms;
using static Borland.Vcl.Units.Graphics;
using LicenseInformationFormUnit;
using CyveviaSystemTypes;

namespace AboutFormUnit
{
[Borland.Delphi.TUnitNameAttribute("AboutFormUnit")]
public partial class TAboutForm : TForm {
  public TButton OKButton;
  public TCheckBox ShowStartCheckBox;
  public TPanel ImagePanel;
  public TLabel ApplicationNameLabel;
  public TLabel ClientNameLabel;
  public TLabel GeneralInfoLabel;
  public TLabel UserNameLabel;
  public TLabel CustomerNoLabel;
  public TPanel CustomerNoPanel;
  public TLabel IncomeYearLabel;
  public TLabel TaxYearLabel;
  public TLabel Warning1Label;
  public TLabel CopyrightLabel;
  public TLabel ReservedRightsLabel;
  public TBevel DividerBevel;
  public TShape Shape1;
  public TLabel ServiceHeaderLabel;
  public TBevel ServiceBevel;
  public TLabel TelefonLabel;
  public TLabel FaxLabel;
  public TLabel EMailLabel;
  public TLabel ProgramSupportLabel;
  public TLabel ProgSTfnNumberLabel;
  public TLabel ProgSFaxNumberLabel;
  public TLabel ProgSEMailAddressLabel;
  public TLabel TechnicalSupportLabel;
  public TLabel TechSTfnNumberLabel;
  public TLabel TechSFaxNumberLabel;
  public TLabel TechSEMailAddressLabel;
  public TLabel InternetLabel;
  public TLabel WebAddressLabel;
  public TButton SysInfoButton;
  public TPanel CreditsPanel;
  public TImage Image1;
  public TLabel CreditsLabel;
  public TTimer CreditsTimer;
  public TButton LicenseInfoButton;
  public TImage WkImage;
  /// <summary>
  /// Current index into FCreditText; CreditsTimerTimer wraps it back to 0 once it reaches Count.
  /// </summary>
  internal int FCreditNo;
  /// <summary>
  /// Fade step from 0 to 17 for the credit being shown; step 17 loads the next credit line.
  /// </summary>
  internal int FCreditColorNo;
  internal TStringList FCreditText;
  internal TSysInfoProcedure FSysInfoProcedure;
  internal string FVersionNumber;
  internal string fGeneralInfo;
  internal string fIncomeYear;
  internal string fTaxYear;
  internal string fProgSupportTel;
  internal string FExtendedVersion;

  /// <summary>
  /// Returns whatever the unit's string lookup gives for Ident; the captions, the window title and
  /// the web address all come from here.
  /// </summary>
  internal static string ReadSysString(string Ident)
  {
    return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(
        typeof(AboutFormUnit.Units.AboutFormUnit), Ident);
  }

  public void FormKeyDown(
    object Sender,
    ref ushort Key,
    TShiftState Shift
  )
  {
    // The timer starts only when there is at least one credit, so CreditsTimerTimer never indexes
    // an empty list; the Enabled check keeps a second key press from restarting it.
    if (FCreditText.Count > 0 && Key == Convert.ToUInt16('\x043')
                              && (Shift & TShiftState.ssCtrl) != 0
                              && !CreditsTimer.Enabled)
    {
      // Moves the credits panel into view and repaints it before the first tick changes the label.
      CreditsPanel.Top = 104;
      CreditsPanel.Update();
      CreditsTimer.Enabled = true;
    }
  }

  public void WebAddressLabelClick(object Sender)
  {
    HtmlBrowserUnit.THtmlBrowser.StartHtmlBrowserUsingInternetPolicy(
        "https://" + ReadSysString("AboutFormUnit:c10437"));
  }

  public void SysInfoButtonClick(object Sender)
  {
    // The button is only visible when FSysInfoProcedure is not null, so this call does not run on
    // a null delegate from the UI.
    FSysInfoProcedure("SD05");
  }

  public void CreditsTimerTimer(object Sender)
  {
    // One credit takes 18 ticks: silver, gray, 13 black steps, gray, silver, then white with the
    // next text. Because the constructor sets the step to 17, the first tick shows credit 0 at
    // once.
    switch (FCreditColorNo)
    {
      case 0:
      case 16:
        CreditsLabel.Font.Color = clSilver;
        break;
      case 1:
      case 15:
        CreditsLabel.Font.Color = clGray;
        break;
      case 2:
      case 3:
      case 4:
      case 5:
      case 6:
      case 7:
      case 8:
      case 9:
      case 10:
      case 11:
      case 12:
      case 13:
      case 14:
        CreditsLabel.Font.Color = clBlack;
        break;
      case 17:
        CreditsLabel.Font.Color = clWhite;
        CreditsLabel.Caption = FCreditText[FCreditNo];
        // Set to -1 so the increment below brings it to 0 and the next fade starts over.
        FCreditColorNo = -1;
        FCreditNo++;
        break;
    }
    FCreditColorNo++;

    // Example with 3 credits: after the third line is shown FCreditNo becomes 3, which is reset to
    // 0 so the sequence loops.
    if (FCreditNo >= FCreditText.Count)
      FCreditNo = 0;
  }

  public void ProgSEMailAddressLabelClick(object Sender)
  {
    MailManagerUnit.TMail MailParameter;

    // Freed in finally whether or not SendMail throws.
    MailParameter = new MailManagerUnit.TMail();
    try
    {
      MailParameter.ToMailAddress = ProgSEMailAddressLabel.Caption;
      // The recipient is the caption that SetLabels filled from the string lookup.
      MailManagerUnit.TMailManager.GetInstance().SendMail(MailParameter);
    }
    finally
    {
      MailParameter.Free();
    }
  }

  public void TechSEMailAddressLabelClick(object Sender)
  {
    MailManagerUnit.TMail MailParameter;

    MailParameter = new MailManagerUnit.TMail();
    try
    {
      MailParameter.ToMailAddress = TechSEMailAddressLabel.Caption;
      MailManagerUnit.TMailManager.GetInstance().SendMail(MailParameter);
    }
    finally
    {
      MailParameter.Free();
    }
  }

  public void LinkMouseEnter(object Sender)
  {
    if (Sender is TLabel)
    {
      // Picks a hover colour that contrasts with the form; a blue form gets a different hover
      // colour than any other form.
      if (Graphics.ColorToRGB(Color) != (int)clBlue)
      {
        ((TLabel)Sender).Font.Color = (TColor)0xB00000;
      }
      else
      {
        ((TLabel)Sender).Font.Color = (TColor)0x00C0C0;
      }
    }
  }

  public void LinkMouseLeave(object Sender)
  {
    if (Sender is TLabel)
    {
      // Restores the same colours the constructor assigned, so leaving a link returns it to its
      // first look.
      if (Graphics.ColorToRGB(Color) != (int)clBlue)
      {
        ((TLabel)Sender).Font.Color = clBlue;
      }
      else
      {
        ((TLabel)Sender).Font.Color = clYellow;
      }
    }
  }

  public void LicenseInfoButtonClick(object Sender)
  {
    TLicenseInformationForm.ShowDlg(
        TLicenseInformationForm.ao,
        TMEPGlobal.GetInstance().CustomerInfo);
    // Reads the captions again after the licence dialog, because several of them come from
    // TMEPGlobal's customer info.
    SetLabels();
  }

  internal void SetLabels()
  {
    // FVersionNumber and FExtendedVersion must be set before this runs; AboutDlg and InitForm set
    // them first.
    ApplicationNameLabel.Caption =
      Application.Title + " " + FVersionNumber + FExtendedVersion;
    ClientNameLabel.Caption =
      "Kundnamn: " + TMEPGlobal.GetInstance().CustomerInfo[0];
    GeneralInfoLabel.Caption = fGeneralInfo;
    if (!string.IsNullOrEmpty(TMEPGlobal.GetInstance().UserName))
    {
      // The user-name line is filled in only when a name exists; otherwise it is cleared.
      UserNameLabel.Caption =
        Format(ReadSysString("AboutFormUnit:c10441"), TMEPGlobal.GetInstance().UserName);
    }
    else
    {
      UserNameLabel.Caption = EmptyStr;
    }
    CustomerNoLabel.Caption = ReadSysString("AboutFormUnit:c10442");
    // Runs after the caption is assigned, so the label's current Width is used. With Left 10 and
    // Width 80, the panel goes to Left 94.
    CustomerNoPanel.Left = CustomerNoLabel.Left + CustomerNoLabel.Width + 4;
    CustomerNoPanel.Caption = TMEPGlobal.GetInstance().CustomerInfo.ID;
    IncomeYearLabel.Caption = fIncomeYear;
    TaxYearLabel.Caption = fTaxYear;
    ProgramSupportLabel.Caption = ReadSysString("AboutFormUnit:c10445");
    ProgSTfnNumberLabel.Caption = fProgSupportTel;
    ProgSFaxNumberLabel.Caption = ReadSysString("AboutFormUnit:c10447");
    ProgSEMailAddressLabel.Caption = ReadSysString("AboutFormUnit:c10448");
    TechnicalSupportLabel.Caption = ReadSysString("AboutFormUnit:c10449");
    TechSTfnNumberLabel.Caption = ReadSysString("AboutFormUnit:c10450");
    TechSFaxNumberLabel.Caption = ReadSysString("AboutFormUnit:c10451");
    TechSEMailAddressLabel.Caption = ReadSysString("AboutFormUnit:c10452");
    WebAddressLabel.Caption = ReadSysString("AboutFormUnit:c10437");
  }

  internal void InitForm(string[] CreditText,
                        TSysInfoProcedure SysInfoProcedure,
                        TAboutCheckBoxState CheckBoxState,
                        string ExtendedVersion,
                        bool LicenseInfo,
                        bool IsDcApp)
  {
    int i;

    // Must come before SetLabels, which reads FExtendedVersion into the application-name caption.
    FExtendedVersion = ExtendedVersion;
    Caption = ReadSysString("AboutFormUnit:c10438") + " " + Application.Title;
    SetLabels();
    LicenseInfoButton.Visible = LicenseInfo;
    // The hidden state hides the box; only the checked state ticks it.
    ShowStartCheckBox.Visible = CheckBoxState != TAboutCheckBoxState.acbHidden;
    ShowStartCheckBox.Checked = CheckBoxState == TAboutCheckBoxState.acbChecked;
    FSysInfoProcedure = SysInfoProcedure;
    // Shown only when a procedure was given and the customer's ASPActive flag is false.
    SysInfoButton.Visible = FSysInfoProcedure != null && !TMEPGlobal.GetInstance().CustomerInfo.ASPActive ? true : false;
    // A null array makes the upper bound -1, so nothing is added.
    for (i = 0; i <= (CreditText != null ? CreditText.Length : 0) - 1; i++)
    {
      FCreditText.Add(CreditText[i]);
    }
  }

  public TAboutForm(System.ComponentModel.Component AOwner) : 
      base(AOwner)
  {
    FCreditText = new TStringList();
    // Starting at 17 makes the first timer tick load credit 0 immediately instead of fading first.
    FCreditColorNo = 17;
    // Link labels get blue text on a form that is not blue and yellow text on a blue form,
    // matching LinkMouseLeave.
    if (Graphics.ColorToRGB(Color) != (int)clBlue)
    {
      WebAddressLabel.Font.Color = clBlue;
      ProgSEMailAddressLabel.Font.Color = clBlue;
      TechSEMailAddressLabel.Font.Color = clBlue;
    }
    else
    {
      WebAddressLabel.Font.Color = clYellow;
      ProgSEMailAddressLabel.Font.Color = clYellow;
      TechSEMailAddressLabel.Font.Color = clYellow;
    }
    EMailLabel.Enabled = true;
    EMailLabel.Visible = true;
    ProgSEMailAddressLabel.Enabled = true;
    ProgSEMailAddressLabel.Visible = true;
    TechSEMailAddressLabel.Enabled = true;
    TechSEMailAddressLabel.Visible = true;
  }

  public override void Destroy()
  {
    // Guards against freeing FCreditText twice if Destroy is called again.
    if (!Disposed_)
    {
      FCreditText.Free();
      base.Destroy();
      Disposed_ = true;
    }
  }

  public static void AboutDlg(string[] CreditText,
                             string GeneralInfo,
                             string IncomeYear,
                             string TaxYear,
                             string ProgSupportTel,
                             TSysInfoProcedure SysInfoProcedure,
                             ref TAboutCheckBoxState CheckBoxState,
                             bool LicenseInfo = false,
                             string VersionNumber = "",
                             string ExtendedVersion = "",
                             bool IsDcAPP = false)
  {
    TAboutForm AboutForm;

    // Fails before any form is created when no mail client is registered, since the e-mail links
    // depend on one.
    if (MailManagerUnit.TMailManager.GetInstance().GetMailClientCount() <= 0)
    {
      throw (new Exception("No MailClient is not registred in application"));
    }
    AboutForm = new TAboutForm(null);
    try
    {
      // These fields must be set before InitForm, whose SetLabels call copies them into the
      // captions.
      AboutForm.fGeneralInfo = GeneralInfo;
      AboutForm.fIncomeYear = IncomeYear;
      AboutForm.fTaxYear = TaxYear;
      AboutForm.fProgSupportTel = ProgSupportTel;
      AboutForm.FVersionNumber = VersionNumber;
      AboutForm.InitForm(
          CreditText,
          SysInfoProcedure,
          CheckBoxState,
          ExtendedVersion,
          LicenseInfo,
          IsDcAPP);
      AboutForm.ShowModal();
      // The caller's state is only overwritten when the box was shown; with a hidden box the
      // passed value is returned unchanged.
      if (AboutForm.ShowStartCheckBox.Visible)
      {
        if (AboutForm.ShowStartCheckBox.Checked)
        {
          CheckBoxState = TAboutCheckBoxState.acbChecked;
        }
        else
        {
          CheckBoxState = TAboutCheckBoxState.acbUnchecked;
        }
      }
    }
    finally
    {
      // Frees the form in every case, including when InitForm or ShowModal throws.
      AboutForm.Free();
    }
  }
}
}
