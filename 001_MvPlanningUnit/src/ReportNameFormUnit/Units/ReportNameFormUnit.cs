/*
 * Brings a list of VCL, storage, help, word-processing and message types to an initialized state,
 * in a fixed order, the first time ReportNameFormUnit is touched. The static constructor is the
 * only member, and each RunClassConstructor call runs one type's class constructor unless it has
 * already run. The list overlaps with MvErrorOnPostFormUnit's list, for example
 * BaseAppStorageUnit, HelpSystemUnit and AuditStorageUnit. Whichever class is touched first does
 * that shared work, and the other finds it done.
 */
namespace ReportNameFormUnit.Units {
    using System;
    
    
    public sealed class ReportNameFormUnit {
        
        /// <summary>
        /// A failure in any listed class constructor surfaces here as TypeInitializationException
        /// and leaves ReportNameFormUnit unusable for the rest of the process. The types listed
        /// before the failing line stay initialized.
        /// </summary>
        static ReportNameFormUnit() {
            // This self-reference returns immediately, because the type is already being
            // initialized on the current thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportNameFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            // Math sits among the application types rather than with the other VCL types, so it is
            // initialized only after CompDataUnit and AuditStorageUnit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditWpAttributeUnit.Units.AuditWpAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
            // TorvaVio comes last. If one of the earlier class constructors has already touched
            // it, this call does nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
        }
    }
}
