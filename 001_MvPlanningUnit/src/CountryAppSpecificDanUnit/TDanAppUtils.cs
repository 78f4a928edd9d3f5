/*
 * Supplies the variant-specific answers that TBaseCountryAppUtils asks for. These are fixed
 * update-server strings, an enabled instance check with its prompt, default key-on-plan
 * percentages, status line text, the allowed and default file-name formats, and the conversion
 * types with their starting values. Most members return constants. GetStatusLineText reads live
 * state on every call: it takes the open storage unit from AuditApp and the connection state from
 * tiTigerConnectionUnit.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace CountryAppSpecificDanUnit {
  public class TDanAppUtils : CountryAppSpecificBaseUnit.TBaseCountryAppUtils
  {
    /// <summary>
    /// This override is empty, so no check of the application directory is made.
    /// </summary>
    public override void ValidateApplicationDirectory() {
    }
    public override string AuditTemplateExt() {
      string result = null;
      result = Borland.Delphi.Utils.StrRef("rem");
      return result;
    }
    /// <summary>
    /// UpdateHost, UpdateHostPath and UpdateAppId return fixed strings. The path has both a leading
    /// and a trailing slash.
    /// </summary>
    public override string UpdateHost() {
      return Borland.Delphi.Utils.StrRef("software.example");
    }
    public override string UpdateHostPath() {
      string result = null;
      result = Borland.Delphi.Utils.StrRef("/revision/update/");
      return result;
    }
    public override string UpdateAppId() {
      return Borland.Delphi.Utils.StrRef("Revision");
    }
    /// <summary>
    /// Defers to the base class, so the index is the same as there.
    /// </summary>
    public override string UpdateXmlIndex() {
      string result = null;
      result = base.UpdateXmlIndex();
      return result;
    }
    public override bool UseInstanceCheck() {
      return true;
    }
    /// <summary>
    /// The lines are joined with CR LF. The empty line separates the question about returning to
    /// the running program from the note about running several copies.
    /// </summary>
    public override string RunMultipleInstancesMsg() {
      string result = null;
      result = Borland.Delphi.Utils.StrRef("Du starter nu Revision, men programmet\r\n" + "kører allerede. Vil du vende tilbage til det tidigere startede\r\n" + "program?\r\n" + "\r\n" + "Hvis \"Nej\" kommer du til at køre flere\r\n" + "Revisionsprogrammer samtidigt.");
      return result;
    }
    /// <summary>
    /// The percentages are strings, not numbers: 5, 2, 2, 2 and 4 for Percent1 to Percent5 and 60
    /// for PercentWO. A new object is built on every call.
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
      // Deferred so the financial-year lookup runs only when a storage unit is open. It returns
      // the whole financial year for index 1 when that year has a start value, and an empty string
      // otherwise.
      Func<string> StartDateString2 = () =>
      {
        if (SysUtils.AnsiCompareStr(CompDataUnit.TCompData.GetStartFinancialYear(AuditStorageUnit, 1), "") != 0)
          return CompDataUnit.TCompData.GetWholeFinancialYear(AuditStorageUnit, 1);
        else
          return "";
      };
      string FirmName = CompDataUnit.TCompData.GetFirmName(AuditStorageUnit);
      // Fallback text. Every branch below replaces it, unless ServerState matches none of the
      // three cases handled.
      result = "Lokal fil";
      if (AuditStorageUnit != null)
      {
        string tmpFileName = AuditStorageUnit.FileName;
        // An empty firm name is replaced by placeholder text, so the client line still names
        // something.
        if (SysUtils.AnsiCompareStr(FirmName, "") == 0)
          FirmName = "Inget företagsnamn angivet";
        if (IsTemplate)
        {
          result = SysUtils.Format(Borland.Delphi.Utils.StrRef("Mall: "), new object[] { FirmName, StartDateString2() });
          result = result + "  " + tmpFileName;
        }
        else
        {
          // %0:S and %1:S insert the firm name and then the year text by index. With firm ABC and
          // no start year, the line is "Klient: ABC " with a trailing space.
          result = SysUtils.Format(Borland.Delphi.Utils.StrRef("Klient: %0:S %1:S"), new object[] { FirmName, StartDateString2() });
          // Without a bureau connection the full storage path is appended. With one,
          // ExtractFileName keeps only the name part, so dir\abc.rem becomes abc.rem.
          if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() == false)
            result = result + "  " + tmpFileName;
          else
            result = result + "  " + SysUtils.ExtractFileName(AuditStorageUnit.FileName);
        }
      }
      else
      {
        // When no storage is open, the bureau connection takes precedence. Otherwise the text
        // shows the server state, or is empty when there is no server object.
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() == true)
        {
          result = Borland.Delphi.Utils.StrRef("Forbundet til ClientView");
        }
        else
        {
          if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger != null)
          {
            switch (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState)
            {
              case tiTigerConnectionUnit.TServerState.scOffline:  {result = Borland.Delphi.Utils.StrRef("");  break; }
              case tiTigerConnectionUnit.TServerState.scNetwork:  {result = Borland.Delphi.Utils.StrRef("Netværk");  break; }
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
    /// The default is one of the five formats that UsedFileNameComposers allows.
    /// </summary>
    public override FileNameComposerUnit.TFileNameFormat DefaultFileNameComposer() {
      FileNameComposerUnit.TFileNameFormat result = new FileNameComposerUnit.TFileNameFormat();
      result = FileNameComposerUnit.TFileNameFormat.fnfCustNo_Name_FinancialYear;
      return result;
    }
    public override FileNameComposerUnit.TFileNameFormats UsedFileNameComposers() {
      FileNameComposerUnit.TFileNameFormats result = 0;
      result = (FileNameComposerUnit.TFileNameFormats) ((int) FileNameComposerUnit.TFileNameFormats.fnfCustNo_FinancialYear | (int) FileNameComposerUnit.TFileNameFormats.fnfName_FinancialYear | (int) FileNameComposerUnit.TFileNameFormats.fnfSSN_FinancialYear | (int) FileNameComposerUnit.TFileNameFormats.fnfCustNo_Name_FinancialYear | (int) FileNameComposerUnit.TFileNameFormats.fnfSSN_Name_FinancialYear);
      return result;
    }
    public override OptionsUnit.TConvTypes ConversionIDs() {
      OptionsUnit.TConvTypes result = 0;
      // Seven conversion types are offered here, yet ConversionIDRegistryDefaultV answers for
      // twelve, including some outside this set.
      result = (OptionsUnit.TConvTypes) ((int) OptionsUnit.TConvTypes.ctEmptSign | (int) OptionsUnit.TConvTypes.ctEmptAccRef | (int) OptionsUnit.TConvTypes.ctEmptCheckL | (int) OptionsUnit.TConvTypes.ctEmptPL5 | (int) OptionsUnit.TConvTypes.ctEmptIRisc | (int) OptionsUnit.TConvTypes.ctRinseExtDoc | (int) OptionsUnit.TConvTypes.ctRinseLYExtDoc);
      return result;
    }
    /// <summary>
    /// Only ctEmptSign, ctEmptAccRef, ctEmptPL5 and ctCreatePDF default to true. Any value outside
    /// the twelve listed cases throws.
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
        // The message shows the passed value as a number, after casting it to sbyte.
        default:  {throw new System.Exception(string.Concat(Borland.Delphi.Utils.StrRef("Internal error: ConversionIDRegistryDefaultV called with unknown parameter "), Borland.Vcl.Units.SysUtils.IntToStr((sbyte) ConvType)));}
      }
      return result;
    }
    public TDanAppUtils() {
    }
    static TDanAppUtils() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificDanUnit.Units.CountryAppSpecificDanUnit).TypeHandle);
    }
  }
}
