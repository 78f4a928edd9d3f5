// ConsolidatedRows: the step of the group-report import that reads a row's own tags, which TImport calls and no
// file declares.
namespace ConsolidatedRows
{
  partial class TConsolidatedRowManager
  {
    partial class TImport
    {
      /// <summary>Reads the row's own tags (#GUID, #Rowtext in the import language, #ThisYearValue, #LastYearValue) up to
      /// the first other tag, which stays for the caller; false when a value is not a number.</summary>
      internal bool ImportDefault(TConsolidatedRow Row)
      {
        string Tag = "", Data = "";
        while (GetNextImportTag(ref Tag, ref Data))
        {
          if (Tag == icGuid) Row.ID = Data;
          else if (Tag == icRowText) Row.SetCaption(FLanguage, Data);
          else if (Tag == icThisYearValue || Tag == icLastYearValue)
          {
            if (!Borland.Vcl.Units.SysUtils.TryStrToCurr(Data.Replace(',', '.'), out Borland.Delphi.Currency Value, Borland.Vcl.TFormatSettings.FromCulture(System.Globalization.CultureInfo.InvariantCulture))) return false;
            Row.Values[Tag == icThisYearValue ? 0 : 1] = Value;
          }
          else if (Tag != icThisYearScaledValue && Tag != icLastYearScaledValue) { RestoreImportTag(Tag, Data); break; }
        }
        return true;
      }
    }
  }
}
