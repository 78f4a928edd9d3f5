/*
 * Forces VCL units, including Variants and ExtCtrls, and application units such as
 * AmountExpressionUnit, IxreVo and JalreRix to finish their static initialization in the listed
 * order before an empty InitializeUnit hook runs. GlobalVariables holds one TAmountOptionForm
 * reference that only code inside that nested class can reach.
 */
using Borland.Vcl;

namespace AmountOptionFormUnit.Units
{
  public sealed class AmountOptionFormUnit
  {
    /// <summary>
    /// Runs once, before the type's first use. The first call names this same type and returns at
    /// once because its initializer is already running, and each other type is initialized only if
    /// it has not been already.
    /// </summary>
    static AmountOptionFormUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AmountOptionFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Variants).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AmountExpressionUnit.Units.AmountExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (IxreVo.Units.IxreVo).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AppRegisterFieldUnit.Units.AppRegisterFieldUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (JalreRix.Units.JalreRix).TypeHandle);
      InitializeUnit();
    }

    /// <summary>
    /// Has an empty body, so it does nothing however often it is called.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    private static class GlobalVariables
    {
      /// <summary>
      /// Holds its type's default value until code within GlobalVariables assigns it.
      /// </summary>
      private static TAmountOptionForm TAmountOptionForm;
    }
  }
}
