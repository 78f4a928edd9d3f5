/*
 * Holds the startup code and the list sort comparer for a chart-of-accounts list form, plus two
 * callback delegate types. The static constructor runs the class constructors of the listed
 * dependency units in array order and then calls Initialize, so those units are set up before
 * anything here is used.
 */
namespace SiChartOfAccountListsFormUnit.Units
{
public sealed class SiChartOfAccountListsFormUnit
{
static SiChartOfAccountListsFormUnit()
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccountListsFormUnit).TypeHandle);
System.Type[] usedUnits =
{
typeof(Borland.Delphi.Units.System),
typeof(Borland.Vcl.Units.Windows),
typeof(Borland.Vcl.Units.Messages),
typeof(Borland.Vcl.Units.SysUtils),
typeof(Borland.Vcl.Units.Variants),
typeof(Borland.Vcl.Units.Classes),
typeof(Borland.Vcl.Units.Graphics),
typeof(Borland.Vcl.Units.Controls),
typeof(Borland.Vcl.Units.Forms),
typeof(Borland.Vcl.Units.Dialogs),
typeof(Borland.Vcl.Units.ComCtrls),
typeof(Borland.Vcl.Units.StdCtrls),
typeof(Borland.Vcl.Units.ExtCtrls),
typeof(Borland.Vcl.Units.Contnrs),
typeof(StructuredInfoUnit.Units.StructuredInfoUnit),
typeof(SiChartOfAccountsXml.Units.SiChartOfAccountsXml),
typeof(Borland.Vcl.Units.Grids),
typeof(Borland.Vcl.Units.XmlDom),
typeof(Borland.Vcl.Units.XmlDoc),
typeof(Borland.Vcl.Units.XmlIntf),
typeof(Borland.Vcl.Units.Math),
typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
typeof(StructuredInfo_sveStrings.Units.StructuredInfo_sveStrings),
typeof(SiEditCOANameFormUnit.Units.SiEditCOANameFormUnit),
typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit),
typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit),
typeof(HelpSystemUnit.Units.HelpSystemUnit)
};
foreach (System.Type usedUnit in usedUnits)
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
}
Initialize();
}
/// <summary>
/// Orders two TCOAInfodata entries so that standard entries come first and the rest sort by
/// caption, ignoring case. Both arguments must be TCOAInfodata. Example: if Item1 is standard and
/// Item2 is not, the result is 0 - 1 = -1, so Item1 sorts first.
/// </summary>
internal static int CompareDataList(object Item1, object Item2)
{
    int ar = ((Item2 as TCOAInfodata).FIsStandard ? 1 : 0) - ((Item1 as TCOAInfodata).FIsStandard ? 1 : 0);
    if (ar == 0)
    {
        // This is reached only when both entries have the same standard flag. AnsiCompareText
        // ignores case, so the captions 'Bank' and 'bank' compare as 0.
        ar = Borland.Vcl.Units.SysUtils.AnsiCompareText((Item1 as TCOAInfodata).FSI.Caption, (Item2 as TCOAInfodata).FSI.Caption);
    }
    return ar;
}

/// <summary>
/// Called last from the static constructor. It has no body.
/// </summary>
public static void Initialize()
{
}

}

}

namespace SiChartOfAccountListsFormUnit
{
/// <summary>
/// Callback type that receives a chart's caption and file name and returns a yes or no answer.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountListsFormUnit")]
public delegate bool TOkToRemoveCOA(System.String Caption, System.String FileName);

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountListsFormUnit")]
public delegate void TSetDefaultCOA(System.String Caption, System.String FileName);

[Borland.Delphi.TUnitNameAttribute("SiChartOfAccountListsFormUnit")]
public partial class TCOAInfodata : System.IDisposable
{
}
}
