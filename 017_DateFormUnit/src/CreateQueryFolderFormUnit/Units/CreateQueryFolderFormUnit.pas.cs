/*
 * Forces the static initializers of the library units and of the tree-node, query-manager,
 * message, help, constant and UI-string units to run in the listed order before
 * CreateQueryFolderFormUnit's static members are first used. It then calls the empty
 * Initialization hook. A unit already initialized elsewhere is skipped, so the sequence below
 * holds only for units this constructor reaches first.
 */
namespace CreateQueryFolderFormUnit.Units
{
    public sealed class CreateQueryFolderFormUnit
    {
        static  CreateQueryFolderFormUnit()
        {
            // Requesting its own initializer from inside that initializer is a no-op, because the
            // runtime sees the initializer already running on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CreateQueryFolderFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryTreeNodeUnit.Units.TaQueryTreeNodeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
            // The message, help, constant and UI-string units are initialized after the tree-node
            // and query-manager units, in exactly this sequence when this unit is the first to
            // reach them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
            // Types is requested last. If a unit above reads its static members while
            // initializing, its initializer has already run by this point, and this call has
            // nothing left to do.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // Runs after every dependency request has returned.
            Initialization();
        }

        /// <summary>
        /// Being public, the hook runs twice when code outside calls it first: once from the static
        /// constructor that the call triggers, and once for the call itself.
        /// </summary>
        public static void Initialization()
        {
        }

        private static class UnitTypes
        {
            private static TCreateQueryFolderForm TCreateQueryFolderForm;
        }
    }
}
