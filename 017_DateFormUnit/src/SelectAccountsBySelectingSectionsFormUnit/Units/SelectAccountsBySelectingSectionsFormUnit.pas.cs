/*
 * Forces the static initializers of the library units and of the query-manager, string, help,
 * account-expression, constant and miscellaneous-routine units to run in the listed order before
 * SelectAccountsBySelectingSectionsFormUnit's static members are first used. It then calls the
 * empty Initialization hook. An initializer runs only once per application domain, so a unit
 * already initialized through another path is skipped here, and the order below holds only for
 * units first reached from this constructor.
 */
namespace SelectAccountsBySelectingSectionsFormUnit.Units
{
    public sealed class SelectAccountsBySelectingSectionsFormUnit
    {
        static  SelectAccountsBySelectingSectionsFormUnit()
        {
            // The initializer being requested is the one already executing on this thread, so the
            // call comes back without doing anything.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectAccountsBySelectingSectionsFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // Buttons is requested between Dialogs and StdCtrls. Because each initializer runs
            // once, this position matters only when this unit is the first to reach Buttons.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            // SuperAccountIdExpressionUnit comes after the help unit and before the constant and
            // routine units. It also appears in three of the other units shown here, so it is
            // often already initialized by the time this runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            // Types is requested last. If a unit above reads its static members while
            // initializing, its initializer has already run, and this call has nothing left to do.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // Reached only after every request above has returned.
            Initialization();
        }

        /// <summary>
        /// When outside code calls this first, the static constructor that the call triggers
        /// invokes it once, and then the call itself invokes it again.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TSelectAccountsBySelectingSectionsForm TSelectAccountsBySelectingSectionsForm;
        }
    }
}
