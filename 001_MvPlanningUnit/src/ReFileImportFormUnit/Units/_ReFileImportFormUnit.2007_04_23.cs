/*
 * Pairs a once-per-type initialization hook with a private holder for form and manager references.
 */
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using Borland.Delphi;
using Borland.Vcl;
using System.Timers;
using System.Windows.Forms;

namespace ReFileImportFormUnit.Units
{
    public sealed class ReFileImportFormUnit
    {
        /// <summary>
        /// Runs once before the class is first used; since InitializeUnits is public, it can also
        /// be called again later.
        /// </summary>
        static ReFileImportFormUnit()
        {
            InitializeUnits();
        }

        public static void InitializeUnits()
        {
        }

        private static class FormReferences
        {
            private static TReFileImportManager TReFileImportManager;
            private static TReFileImportForm TReFileImportForm;
        }
    }
}
