/*
 * Sets up the unit behind TEditCOANameForm. Its static constructor runs the class constructors of
 * the listed VCL units, among them forms, dialogs, standard controls and application events, then
 * calls Initialize.
 */
namespace SiEditCOANameFormUnit.Units
{
public sealed class SiEditCOANameFormUnit
{
static SiEditCOANameFormUnit()
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiEditCOANameFormUnit).TypeHandle);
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
typeof(Borland.Vcl.Units.StdCtrls),
typeof(Borland.Vcl.Units.ExtCtrls),
typeof(Borland.Vcl.Units.AppEvnts)
};
foreach (System.Type usedUnit in usedUnits)
{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
}
Initialize();
}
/// <summary>
/// Has no body, so the dependency loop is the only startup work.
/// </summary>
public static void Initialize()
{
}

}

}

namespace SiEditCOANameFormUnit
{
[Borland.Delphi.TUnitNameAttribute("SiEditCOANameFormUnit")]
public partial class TEditCOANameForm : Borland.Vcl.TForm
{
}
}
