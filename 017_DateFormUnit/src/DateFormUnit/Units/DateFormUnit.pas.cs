/*
 * Declares resource keys for three label-text parts and three integer tables of per-position
 * parameter counts. It then forces the static initializers of the library, expression, date,
 * query, message and accounts-manager units to run in the listed order before DateFormUnit's
 * static members are first used. The tables are filled at the very start of the static
 * constructor, ahead of all dependency initializers. The constructor ends with the empty
 * Initialization hook.
 */
namespace DateFormUnit.Units
{
    public sealed class DateFormUnit
    {
        /// <summary>
        /// Each key is the unit name and the entry name joined by a colon. Because it is a const,
        /// the string is copied into any code compiled against it, so renaming a key means
        /// rebuilding that code too.
        /// </summary>
        [Borland.Delphi.TResourceKeyString()]
        public const string DayNumberLabelTextPart2 = "DateFormUnit:DayNumberLabelTextPart2";
        [Borland.Delphi.TResourceKeyString()]
        public const string PeriodLabelTextPart2WhenCurrentFinancialYearDoesNotExist = "DateFormUnit:PeriodLabelTextPart2WhenCurrentFinancialYearDoesNotExist";
        [Borland.Delphi.TResourceKeyString()]
        public const string PeriodLabelTextPart2WhenCurrentFinancialYearExists = "DateFormUnit:PeriodLabelTextPart2WhenCurrentFinancialYearExists";
        /// <summary>
        /// Named as the parameter count for each position of the matching combo box; every entry in
        /// the three tables is 0, 1 or 2. Readonly fixes only the array reference, not its
        /// elements, so code in the same assembly can still overwrite entries.
        /// </summary>
        internal static readonly int[] DateOperatorComboBoxParameterCount;
        /// <summary>
        /// Has one entry fewer than the date table, so the same position can be valid there and out
        /// of range here.
        /// </summary>
        internal static readonly int[] DayNumberOperatorComboBoxParameterCount;
        internal static readonly int[] PeriodOperatorComboBoxParameterCount;
        static  DateFormUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateFormUnit).TypeHandle);
            // Ten entries: position 0 gives 0, positions 1 to 6 give 1, positions 7 and 8 give 2,
            // and position 9 gives 0. Reading position 10 or a negative position throws
            // IndexOutOfRangeException.
            DateOperatorComboBoxParameterCount = new int[]{0, 1, 1, 1, 1, 1, 1, 2, 2, 0};
            // Nine entries matching the first nine of the date table, so the last valid position
            // is 8. The period table on the next line matches it entry for entry.
            DayNumberOperatorComboBoxParameterCount = new int[]{0, 1, 1, 1, 1, 1, 1, 2, 2};
            PeriodOperatorComboBoxParameterCount = new int[]{0, 1, 1, 1, 1, 1, 1, 2, 2};
            // The three tables are already filled before any dependency initializer starts, so a
            // dependency that reads them during its own initialization sees the final values.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            // Reached only after every dependency request has returned.
            Initialization();
        }

        /// <summary>
        /// A direct call from outside triggers the static constructor first, which already calls
        /// this hook, so the hook runs twice in that case.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TDateUiHandler TDateUiHandler;
            private static TDateForm TDateForm;
        }
    }
}
