/*
 * Provides a nine-entry count table. Its static constructor initializes VCL units and application
 * units such as DateFormUnit and CountExpressionUnit in the listed order before an empty
 * InitializeUnit hook runs. GlobalVariables keeps one private TCountForm reference.
 */
using Borland.Vcl;

namespace CountFormUnit.Units
{
  public sealed class CountFormUnit
  {
    /// <summary>
    /// Index 0 yields 0, indices 1 through 6 yield 1, and 7 and 8 yield 2; any index outside 0 to 8
    /// throws IndexOutOfRangeException. The values match AmountFormUnit's table, but the two arrays
    /// are separate, and readonly guards only the reference, not the entries.
    /// </summary>
    internal static readonly int[] OperatorComboBoxParameterCount = new int[] {0, 1, 1, 1, 1, 1, 1, 2, 2};
    /// <summary>
    /// Runs once, before the type's first use. The call for CountFormUnit itself returns at once
    /// because this initializer is already in progress, and types that are already initialized are
    /// skipped.
    /// </summary>
    static CountFormUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (CountFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (DateFormUnit.Units.DateFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (CountExpressionUnit.Units.CountExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
      InitializeUnit();
    }

    /// <summary>
    /// Has an empty body, so calling it has no effect.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    private static class GlobalVariables
    {
      /// <summary>
      /// Starts at its type's default value; only code inside GlobalVariables can change it.
      /// </summary>
      private static TCountForm TCountForm;
    }
  }
}
