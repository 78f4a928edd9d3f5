/*
 * Holds three byte codes and a nine-entry count table for other code to use. Its static
 * constructor forces VCL units and application units, including DateFormUnit, CountFormUnit and
 * AmountOptionFormUnit, to initialize in the listed order before an empty InitializeUnit hook
 * runs. GlobalVariables keeps one private TAmountForm reference.
 */
using System;

using Borland.Vcl;

namespace AmountFormUnit.Units
{
  public sealed class AmountFormUnit
  {
    /// <summary>
    /// These three constants have the distinct values 0, 1 and 2. Because they are const, their
    /// values are copied into calling code when that code compiles, so changing one means
    /// rebuilding those callers.
    /// </summary>
    public const byte ADCCBOIIAmount = 0;
    public const byte ADCCBOIIDebit = 1;
    public const byte ADCCBOIICredit = 2;
    /// <summary>
    /// Maps an index from 0 to 8 to a count: index 0 gives 0, indices 1 through 6 give 1, and 7 and
    /// 8 give 2. Any other index throws IndexOutOfRangeException. readonly stops the array from
    /// being replaced but does not stop its entries from being written. CountFormUnit has its own
    /// array with the same values, so an edit here does not carry over to it.
    /// </summary>
    internal static readonly int[] OperatorComboBoxParameterCount = new int[] {0, 1, 1, 1, 1, 1, 1, 2, 2};
    /// <summary>
    /// Runs once, before the type's first use. Each listed unit is initialized only if it has not
    /// been already, and the call naming AmountFormUnit itself returns at once because that
    /// initializer is already in progress.
    /// </summary>
    static AmountFormUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AmountFormUnit).TypeHandle);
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
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (CountFormUnit.Units.CountFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AmountExpressionUnit.Units.AmountExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Buttons).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Math).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AmountOptionFormUnit.Units.AmountOptionFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (IxreVo.Units.IxreVo).TypeHandle);
      InitializeUnit();
    }

    /// <summary>
    /// Has an empty body, so the constructor's call and any outside call do nothing.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    private static class GlobalVariables
    {
      private static TAmountForm TAmountForm;
    }
  }
}
