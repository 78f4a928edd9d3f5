/*
 * Forces the static initializers of the library units and of the query, analysis-type and help
 * units to run, in the listed order, before ChooseQueryTypeFormUnit's static members are first
 * used, then calls the empty Initialization hook. No data is set up here; the only work is the
 * ordering of those initializers.
 */
namespace ChooseQueryTypeFormUnit.Units
{
    public sealed class ChooseQueryTypeFormUnit
    {
        static  ChooseQueryTypeFormUnit()
        {
            // Asks for this type's own initializer while it is already running on this thread, so
            // the runtime returns without running it a second time.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChooseQueryTypeFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryUnit.Units.TaQueryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisTypes.Units.TransactionAnalysisTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
            // HelpSystemUnit is the last dependency; by the next line every listed unit has either
            // finished initializing or is already in progress higher up the same call chain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// A direct call from outside first triggers the static constructor, which has already
        /// called this method, so the hook then runs once more for that call.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TChooseQueryTypeForm TChooseQueryTypeForm;
        }
    }
}
