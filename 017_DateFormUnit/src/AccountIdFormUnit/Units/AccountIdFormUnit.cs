/*
 * Forces a fixed list of Borland VCL units and application units to finish their static
 * initialization before this unit's own, then runs an empty InitializeUnit hook. The static
 * constructor triggers each listed type's class constructor in order, so any static state those
 * types set up is ready by the time InitializeUnit runs. GlobalVariables holds a single
 * TAccountIdForm reference that is private to that nested class.
 */
using System;

using Borland.Vcl;

namespace AccountIdFormUnit.Units
{
  public sealed class AccountIdFormUnit
  {
    /// <summary>
    /// Runs once, before the first access to any static member of this type. Each
    /// RunClassConstructor call runs the named type's static constructor only if it has not already
    /// run, so naming a type that is already initialized costs nothing. The order of this list is
    /// the order in which not-yet-initialized units get set up.
    /// </summary>
    static AccountIdFormUnit()
    {
      // Naming this same type returns at once, because its initializer is already running on this
      // thread and the runtime does not re-enter it.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AccountIdFormUnit).TypeHandle);
      // The base Delphi System unit and the core VCL units come first, so they are initialized
      // before the application units listed after them, unless something touched those units
      // earlier.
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
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Buttons).TypeHandle);
      // From here the list names application units, each initialized in this exact order unless it
      // was already initialized elsewhere.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (LabeledLine.Units.LabeledLine).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (AccountIdsFrameUnit.Units.AccountIdsFrameUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Math).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (BasStandardConstantsNotLocalizableUnit.Units.BasStandardConstantsNotLocalizableUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaSelectAccountsFormUnit.Units.TaSelectAccountsFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SelectAccountsBySelectingSectionsFormUnit.Units.SelectAccountsBySelectingSectionsFormUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaMiscellaneousRoutinesUnit.Units.TaMiscellaneousRoutinesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryConstantsLocalizableUnit.Units.TaQueryConstantsLocalizableUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Types).TypeHandle);
      // Called last, so the hook runs only after every unit above has been initialized.
      InitializeUnit();
    }

    /// <summary>
    /// Public with an empty body, so calling it directly, or again after the static constructor,
    /// has no effect.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    /// <summary>
    /// Private nested static class, so its field is reachable only from code inside GlobalVariables
    /// itself.
    /// </summary>
    private static class GlobalVariables
    {
      /// <summary>
      /// Starts at the default value of TAccountIdForm and changes only if code inside
      /// GlobalVariables assigns it.
      /// </summary>
      private static TAccountIdForm TAccountIdForm;
    }
  }
}
