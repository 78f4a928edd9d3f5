/*
 * Gives the base country-utilities class this variant's settings. These are update-server strings,
 * an enabled instance check and its prompt, key-on-plan default percentages, status line text,
 * three allowed file-name formats with a name-and-year default, and the conversion types with
 * their starting values. Most members return constants. GetStatusLineText asks AuditApp for the
 * open storage unit and tiTigerConnectionUnit for the connection state on every call.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace CountryAppSpecificNorUnit {
  public class TNorAppUtils : CountryAppSpecificBaseUnit.TBaseCountryAppUtils
  {
    /// <summary>
    /// Performs no directory check.
    /// </summary>
    public override void ValidateApplicationDirectory() {
    }
    public override string AuditTemplateExt() {
      return Borland.Delphi.Utils.StrRef("rem");
    }
    public override string UpdateHost() {
      return Borland.Delphi.Utils.StrRef("www.update-server.example");
    }
    /// <summary>
    /// Returned with both a leading and a trailing slash.
    /// </summary>
    public override string UpdateHostPath() {
      string result = null;
      result = Borland.Delphi.Utils.StrRef("/update/revisjon/");
      return result;
    }
    public override string UpdateAppId() {
      return Borland.Delphi.Utils.StrRef("Revisjon");
    }
    /// <summary>
    /// Gives the same result as the base implementation.
    /// </summary>
    public override string UpdateXmlIndex() {
      string result = null;
      result = base.UpdateXmlIndex();
      return result;
    }
    public override bool UseInstanceCheck() {
      return true;
    }
    public override string RunMultipleInstancesMsg() {
      string result = null;
      // CR LF breaks the prompt into lines. The blank line sets the warning about running several
      // copies apart from the question.
      result = Borland.Delphi.Utils.StrRef("Du starter nå Revisjon, men programmet\r\n" + "kjøres allerede. Vil du gå tilbake til det tidligere startede\r\n" + "programmet?\r\n" + "\r\n" + "Dersom du svarer \"Nei\" vil flere\r\n" + "Revisjonsprogram kjøres samtidig.");
      return result;
    }
    /// <summary>
    /// String percentages 5, 2, 2, 2, 4 and 60, the same values as in TDanAppUtils, in a new object
    /// on each call.
    /// </summary>
    public override CountryAppSpecificBaseUnit.TKeyOnPlanDefault KeyOnPlanDefaultValues() {
      CountryAppSpecificBaseUnit.TKeyOnPlanDefault result = new CountryAppSpecificBaseUnit.TKeyOnPlanDefault();
      {result.Percent1 = Borland.Delphi.Utils.StrRef("5"); }
      {result.Percent2 = Borland.Delphi.Utils.StrRef("2"); }
      {result.Percent3 = Borland.Delphi.Utils.StrRef("2"); }
      {result.Percent4 = Borland.Delphi.Utils.StrRef("2"); }
      {result.Percent5 = Borland.Delphi.Utils.StrRef("4"); }
      {result.PercentWO = Borland.Delphi.Utils.StrRef("60"); }
      return result;
    }
    public override string GetStatusLineText(bool IsTemplate) {
      string result = null;
      var AuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      // Evaluated only in the open-storage branch. It returns the whole year for index 1 when that
      // year's start is non-empty, and empty text otherwise.
      Func<string> StartDateString2 = () =>
      {
        if (SysUtils.AnsiCompareStr(CompDataUnit.TCompData.GetStartFinancialYear(AuditStorageUnit, 1), "") != 0)
          return CompDataUnit.TCompData.GetWholeFinancialYear(AuditStorageUnit, 1);
        else
          return "";
      };
      // Read before the null check, so GetFirmName is called even when no storage unit is open.
      string FirmName = CompDataUnit.TCompData.GetFirmName(AuditStorageUnit);
      // Kept only if ServerState matches none of the switch cases.
      result = "Lokal fil";
      if (AuditStorageUnit != null)
      {
        string tmpFileName = AuditStorageUnit.FileName;
        if (SysUtils.AnsiCompareStr(FirmName, "") == 0)
          FirmName = "Inget företagsnamn angivet";
        if (IsTemplate)
        {
          result = SysUtils.Format(Borland.Delphi.Utils.StrRef("Mall: "), new object[] { FirmName, StartDateString2() });
          result = result + "  " + tmpFileName;
        }
        else
        {
          // The index specifiers place the firm name, then the year text, separated by one space.
          result = SysUtils.Format(Borland.Delphi.Utils.StrRef("Klient: %0:S %1:S"), new object[] { FirmName, StartDateString2() });
          // The bureau connection decides the path form: the full path when not connected, only
          // the file name when connected.
          if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() == false)
            result = result + "  " + tmpFileName;
          else
            result = result + "  " + SysUtils.ExtractFileName(AuditStorageUnit.FileName);
        }
      }
      else
      {
        // With no storage open, the bureau text comes first, then a server-state label, then empty
        // text when no server object exists.
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() == true)
        {
          result = Borland.Delphi.Utils.StrRef("Koblet til Byrå");
        }
        else
        {
          if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger != null)
          {
            switch (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState)
            {
              case tiTigerConnectionUnit.TServerState.scOffline:  {result = Borland.Delphi.Utils.StrRef("");  break; }
              case tiTigerConnectionUnit.TServerState.scNetwork:  {result = Borland.Delphi.Utils.StrRef("Nettverk");  break; }
              case tiTigerConnectionUnit.TServerState.scLocal:  {result = Borland.Delphi.Utils.StrRef("Lokalt");  break; }
            }
          }
          else
          {
            result = Borland.Delphi.Utils.StrRef("");
          }
        }
      }
      return result;
    }
    /// <summary>
    /// fnfName_Year is also in the set that UsedFileNameComposers returns.
    /// </summary>
    public override FileNameComposerUnit.TFileNameFormat DefaultFileNameComposer() {
      FileNameComposerUnit.TFileNameFormat result = new FileNameComposerUnit.TFileNameFormat();
      result = FileNameComposerUnit.TFileNameFormat.fnfName_Year;
      return result;
    }
    public override FileNameComposerUnit.TFileNameFormats UsedFileNameComposers() {
      FileNameComposerUnit.TFileNameFormats result = 0;
      // Three flags are OR-ed as ints and cast back to the set type.
      result = (FileNameComposerUnit.TFileNameFormats) ((int) FileNameComposerUnit.TFileNameFormats.fnfName_Year | (int) FileNameComposerUnit.TFileNameFormats.fnfCustNo_Year | (int) FileNameComposerUnit.TFileNameFormats.fnfName_CustNo_Year);
      return result;
    }
    public override OptionsUnit.TConvTypes ConversionIDs() {
      OptionsUnit.TConvTypes result = 0;
      // Seven conversion types. ctUpdCheckL, ctUpdAudStep, ctUpdTempl, ctCreatePDF and ctLockFile
      // are outside this set but still have defaults below.
      result = (OptionsUnit.TConvTypes) ((int) OptionsUnit.TConvTypes.ctEmptSign | (int) OptionsUnit.TConvTypes.ctEmptAccRef | (int) OptionsUnit.TConvTypes.ctEmptCheckL | (int) OptionsUnit.TConvTypes.ctEmptPL5 | (int) OptionsUnit.TConvTypes.ctEmptIRisc | (int) OptionsUnit.TConvTypes.ctRinseExtDoc | (int) OptionsUnit.TConvTypes.ctRinseLYExtDoc);
      return result;
    }
    /// <summary>
    /// Returns true only for ctEmptSign, ctEmptAccRef, ctEmptPL5 and ctCreatePDF. An unlisted value
    /// throws, and the message gives that value as an sbyte number.
    /// </summary>
    public override bool ConversionIDRegistryDefaultV(OptionsUnit.TConvType ConvType) {
      bool result = false;
      switch( ConvType )
      {
        case OptionsUnit.TConvType.ctEmptSign:  {result = true;  break;}
        case OptionsUnit.TConvType.ctEmptAccRef:  {result = true;  break;}
        case OptionsUnit.TConvType.ctEmptCheckL:  {result = false;  break;}
        case OptionsUnit.TConvType.ctUpdCheckL:  {result = false;  break;}
        case OptionsUnit.TConvType.ctUpdAudStep:  {result = false;  break;}
        case OptionsUnit.TConvType.ctUpdTempl:  {result = false;  break;}
        case OptionsUnit.TConvType.ctEmptPL5:  {result = true;  break;}
        case OptionsUnit.TConvType.ctEmptIRisc:  {result = false;  break;}
        case OptionsUnit.TConvType.ctRinseExtDoc:  {result = false;  break;}
        case OptionsUnit.TConvType.ctCreatePDF:  {result = true;  break;}
        case OptionsUnit.TConvType.ctLockFile:  {result = false;  break;}
        case OptionsUnit.TConvType.ctRinseLYExtDoc:  {result = false;  break;}
        default:  {throw new System.Exception(string.Concat(Borland.Delphi.Utils.StrRef("Internal error: ConversionIDRegistryDefaultV called with unknown parameter "), Borland.Vcl.Units.SysUtils.IntToStr((sbyte) ConvType)));}
      }
      return result;
    }
    public TNorAppUtils() {
    }
    static TNorAppUtils() {
      // Ensures the unit class constructor has run before this type is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificNorUnit.Units.CountryAppSpecificNorUnit).TypeHandle);
    }
  }
}
