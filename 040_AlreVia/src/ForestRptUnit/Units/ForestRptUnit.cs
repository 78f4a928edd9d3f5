/*
 * Registers the report component on the "Forest" palette page and prints a chosen section of a
 * report.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ForestSecUnit;

namespace ForestRptUnit.Units
{
public sealed class ForestRptUnit
{
  public static void Register()
  {
    TClass o23 = TForeReport.MetaTForeReport.Instance;
    Classes.RegisterComponents("Forest", new TClass[] { o23 });
  }

  internal static void PrintBlock(TForeReport ForeReport, TForeCustomSection.MetaTForeCustomSection Block)
  {
    if (ForeReport != null) 
    {
      for (int I = 0; I <= ForeReport.ControlCount - 1; I++)
      {
        // Only the first child control whose type is Block's type or a subtype is printed. A null
        // report or no match prints nothing.
        if (Block.InstanceType.IsInstanceOfType(ForeReport.get_Controls(I)) ) 
        {
          ((TForeCustomSection) (ForeReport.get_Controls(I))).Print();
          break;
        }
      }
    }
  }
}
}
