/*
 * Start-up for the PreserveAppJournalEntryInfoUnit unit: its type initializer forces the listed
 * units' type initializers, then calls Initialization, which is empty, so the unit adds no
 * start-up work of its own.
 */
namespace PreserveAppJournalEntryInfoUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class PreserveAppJournalEntryInfoUnit
    {
        static PreserveAppJournalEntryInfoUnit()
        {
            Type[] usedUnits = new Type[]
            {
                typeof(PreserveAppJournalEntryInfoUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Contnrs),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Controls),
                typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
                typeof(Borland.Vcl.Units.Variants),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(AMConstantsUnit.Units.AMConstantsUnit)
            };
            foreach (Type unit in usedUnits)
            {
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Initialization();
        }

        /// <summary>
        /// Runs once, after the dependency loop, so start-up work placed here can assume the listed
        /// units have started.
        /// </summary>
        public static void Initialization()
        {
        }
    }
}
