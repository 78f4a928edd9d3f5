/*
 * Readies the unit behind the external document reference form, whose type
 * TExternalDocumentReferenceForm the nested UnitTypes class references. Its static constructor
 * forces the RTL System unit and the VCL windowing, dialog and control units up to ExtCtrls to
 * initialize. It then forces ExternalDocumentUnit, AttachedFileExtenderUnit, AuditStorageUnit,
 * HelpSystemUnit and AuditAppUnit, in that order, before calling the empty dcd.
 */
namespace ExternalDocRefFormUnit.Units {
    using System.Drawing;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReSimpleTypesUnit.Units;
    using ExternalDocumentUnit.Units;
    using AuditConstUnit.Units;
    using AuditBasicUnit.Units;
    using AuditExceptionUnit.Units;
    using AuditStrings.Units;
    using AuditStorageUnit.Units;
    using HelpSystemUnit.Units;
    using AuditAppUnit.Units;
    
    
    public sealed class ExternalDocRefFormUnit {
        
        class UnitTypes {
            
            private TExternalDocumentReferenceForm TExternalDocumentReferenceForm;
        }
        
        static ExternalDocRefFormUnit() {
            // The request for this class's own constructor, made while that constructor is
            // running, returns without re-entering it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocRefFormUnit).TypeHandle);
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
            // ExtCtrls is the last framework unit; every unit after it belongs to the application
            // and is initialized only once the VCL units above have run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
            // This unit is named by its full type name because no using directive imports
            // AttachedFileExtenderUnit.Units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            // Runs only after every listed constructor has completed; its body is empty.
            dcd();
        }
        
        public static void dcd() {
        }
    }
}
