/*
 * Shows a modeless splash form held in the static Frm and closes it later. The first ShowSplash
 * overload can split the title into two rows and then passes everything to the second overload.
 * That overload builds the form, shows one logo and the title and version labels, and can skip
 * showing anything when Delphi is running. CloseSplash releases the form and clears Frm.
 */
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Forms;

namespace SplashFormUnit
{
[Borland.Delphi.TUnitNameAttribute("SplashFormUnit")]
public partial class TSplashForm : TForm {
  public enum TLogotype : byte {
    lNJ,
    lRalrenor,
    lRallara
  }
  
  public TShape Shape;
  public TImage TelroVoSEImage;
  public TImage TelroVoNOImage;
  public TImage TelroVoDKImage;
  public TShape MiddleShape;
  public TLabel ProgramTitleLabel;
  public TLabel VersionLabel1;
  public TLabel VersionLabel2;
  public TLabel TestVersionLabel;

  public void FormCreate(object Sender)
  {
    // Falls back to Arial on each text label when Calibri is not installed.
    if (Screen.Fonts.IndexOf("Calibri") == -1)
    {
      ProgramTitleLabel.Font.Name = "Arial";
      VersionLabel1.Font.Name = "Arial";
      VersionLabel2.Font.Name = "Arial";
      TestVersionLabel.Font.Name = "Arial";
    }
  }

  public void FormDeactivate(object Sender)
  {
    // Releases the splash as soon as it loses activation.
    Release();
  }

  public static TSplashForm Frm;

  public static void ShowSplash(string AProgramTitle,
                                string AVersion,
                                bool AHideWhenDelphiIsRunning = true,
                                bool AIsTestVersion = false,
                                bool ATitleOnTwoLines = false,
                                TLogotype ALogotype = TLogotype.lNJ)
  {
    string TitleRow1;
    string TitleRow2;
    int SpacePos;

    if (ATitleOnTwoLines)
    {
      // Splits at the first space: "Tax Return Pro" gives "Tax" and "Return Pro". With no space,
      // SpacePos is -1, row 1 is empty and row 2 is the whole title. A null title gives two empty
      // rows.
      SpacePos = (AProgramTitle ?? EmptyStr).IndexOf(' ');
      TitleRow1 = SpacePos >= 0 ? AProgramTitle.Substring(0, SpacePos) : EmptyStr;
      TitleRow2 = (AProgramTitle ?? EmptyStr).Substring(SpacePos + 1);
      ShowSplash(TitleRow1,
                 TitleRow2,
                 AVersion,
                 AHideWhenDelphiIsRunning,
                 AIsTestVersion,
                 ALogotype);
    }
    else
    {
      ShowSplash(AProgramTitle,
                 EmptyStr,
                 AVersion,
                 AHideWhenDelphiIsRunning,
                 AIsTestVersion,
                 ALogotype);
    }
  }

  public static void ShowSplash(string TitleRow1,
                                string TitleRow2,
                                string Version,
                                bool HideWhenDelphiIsRunning = true,
                                bool IsTestVersion = false,
                                TLogotype Logotype = TLogotype.lNJ)
  {
    // With the default settings, nothing is shown and Frm is not replaced while Delphi is running.
    if (!HideWhenDelphiIsRunning || !SplashFormUnit.Units.SplashFormUnit.DelphiIsRunning())
    {
      Frm = new TSplashForm(null);
      // Each logotype value makes exactly one of the three images visible.
      Frm.TelroVoSEImage.Visible = Logotype == TLogotype.lNJ;
      Frm.TelroVoNOImage.Visible = Logotype == TLogotype.lRalrenor;
      Frm.TelroVoDKImage.Visible = Logotype == TLogotype.lRallara;
      Frm.ProgramTitleLabel.Caption = TitleRow1;
      // With no second title row, the version moves up into VersionLabel1 and VersionLabel2 stays
      // as designed.
      if (string.IsNullOrEmpty(TitleRow2))
      {
        Frm.VersionLabel1.Caption = Version;
      }
      else
      {
        Frm.VersionLabel1.Caption = TitleRow2;
        Frm.VersionLabel2.Caption = Version;
        Frm.VersionLabel2.Visible = true;
      }

      if (IsTestVersion)
      {
        if (Logotype == TLogotype.lRalrenor)
        {
          Frm.TestVersionLabel.Caption = "Testversjon";
        }
        else if (Logotype == TLogotype.lRallara)
        {
          Frm.TestVersionLabel.Caption = "Testversjon";
        }
        else
        {
          Frm.TestVersionLabel.Caption = "Testversion";
        }
        Frm.TestVersionLabel.Visible = true;
      }

      Frm.Show();
      // Refresh paints the form at once, so it appears even before the message loop runs.
      Frm.Refresh();
    }
  }

  public static void CloseSplash()
  {
    // Does nothing when no splash has been shown or it was already closed.
    if (!object.ReferenceEquals(Frm, null))
    {
      Frm.Release();
      Frm = null;
    }
  }

  public TSplashForm(System.ComponentModel.Component AOwner) : 
      base(AOwner)
  {
  }
}
}
