/*
 * Runs the class constructors of the units it depends on, among them the chart-of-accounts XML,
 * zip file and XML interface units, then calls Initialize. Initialize is empty, so this loop is
 * all the startup work.
 */
namespace SiChartOfAccountsTemplateUnit.Units
{
public sealed class SiChartOfAccountsTemplateUnit
{
static SiChartOfAccountsTemplateUnit()
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccountsTemplateUnit).TypeHandle);
System.Type[] usedUnits =
{
typeof(Borland.Delphi.Units.System),
typeof(SiChartOfAccountsXml.Units.SiChartOfAccountsXml),
typeof(Borland.Vcl.Units.Classes),
typeof(StructuredInfoUnit.Units.StructuredInfoUnit),
typeof(Borland.Vcl.Units.SysUtils),
typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit),
typeof(Borland.Vcl.Units.XmlIntf)
};
foreach (System.Type usedUnit in usedUnits)
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
}
Initialize();
}
public static void Initialize()
{
}

}

}
