// AuditWpUtilsUnit (001): the Win32 word-processor readings that only the conversion to .NET calls (TAuditConversion.GenerateNET_*).
using U = AuditWpUtilsUnit.Units.AuditWpUtilsUnit;
namespace AuditWpUtilsUnit
{
  public partial class TWpUtils
  {
    /// <summary>The Win32 attribute the document stored under ReWordProcessorAttributeId.</summary>
    public static TReWordProcessorAttribute UseOnlyInCnv_GetAttribute(WordProcessorModelUnit.TWordProcessorModel Model) => (TReWordProcessorAttribute)Model.GetAttribute(U.ReWordProcessorAttributeId);
    /// <summary>Documents numbered from cDocYearDependentStart belong to a financial year.</summary>
    public static bool UseOnlyInCnv_IsConnectedToRYear(WordProcessorModelUnit.TWordProcessorModel Model) => Model.Identifier >= U.cDocYearDependentStart;
    /// <summary>The year a year-dependent document's number stands in (cDocYearOffset numbers per year).</summary>
    public static int UseOnlyInCnv_GetYearNo(WordProcessorModelUnit.TWordProcessorModel Model) => (Model.Identifier - U.cDocYearDependentStart) / U.cDocYearOffset;
    /// <summary>Whether the document's number lies in Range (for year-dependent documents: in year Year's numbers).</summary>
    public static bool UseOnlyInCnv_InRange(WordProcessorModelUnit.TWordProcessorModel Model, ReSimpleTypesUnit.TWpRange Range, int Year)
    {
      int Id = Model.Identifier;
      switch (Range)
      {
        case ReSimpleTypesUnit.TWpRange.wprOpenWpMall: return Id >= U.cOpenWpMallStart && Id <= U.cOpenWpMallEnd;
        case ReSimpleTypesUnit.TWpRange.wprMall: return Id >= U.cDocMallStart && Id <= U.cDocMallEnd;
        case ReSimpleTypesUnit.TWpRange.wprNotYearDep: return Id >= U.cDocNotYearDepStart && Id <= U.cDocNotYearDepEnd;
        case ReSimpleTypesUnit.TWpRange.wprWithConnect: return Id >= U.cDocWithConnectStart && Id <= U.cDocWithConnectEnd;
        default: return Id >= U.cDocYearDependentStart + Year * U.cDocYearOffset && Id < U.cDocYearDependentStart + (Year + 1) * U.cDocYearOffset;
      }
    }
  }
}
