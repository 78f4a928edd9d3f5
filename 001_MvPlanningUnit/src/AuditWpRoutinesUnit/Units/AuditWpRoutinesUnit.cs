/*
 * Runs the type initializers of a fixed list of other unit classes, in source order, and then
 * calls an empty Initialize hook; the class has no other state or behavior. Reading any static
 * member, including Initialize, makes the runtime run the static constructor once. That
 * constructor forces each listed dependency to be ready first. Several listed units start this one
 * in turn, but on one thread the runtime does not deadlock on such a cycle. Instead, whichever
 * initializer is entered second sees the first still in progress and carries on without waiting
 * for it.
 */
using System.Runtime.CompilerServices;

namespace AuditWpRoutinesUnit.Units
{
    public sealed class AuditWpRoutinesUnit
    {
        /// <summary>
        /// Empty on purpose of use: calling it from outside is enough to trigger the static
        /// constructor below, and with it the whole dependency chain.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Order matters: a unit listed earlier is fully initialized before a later one starts,
        /// unless a cycle reaches back into a unit whose initializer is already running on this
        /// thread.
        /// </summary>
        static AuditWpRoutinesUnit()
        {
            // Asking for this class's own initializer from inside it returns at once, because the
            // runtime already marks the type as being initialized.
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(AuditWpRoutinesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorAttributes.Units.WordProcessorAttributes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpAttributeUnit.Units.AuditWpAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateAttributeUnit.Units.AuditWpTemplateAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            // AuditWpTemplateArchiveUnit's static constructor also starts this class, so whichever
            // of the two starts first sees the other only partly initialized.
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpSelectionListUnit.Units.WpSelectionListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpFileUnit.Units.WpFileUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RptName.Units.RptName).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionsUnit.Units.OptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExecuteWpItemWithIdCommand.Units.ExecuteWpItemWithIdCommand).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CommandQueueUnit.Units.CommandQueueUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);
            // Runs last, after every dependency above has been started.
            Initialize();
        }
    }
}
