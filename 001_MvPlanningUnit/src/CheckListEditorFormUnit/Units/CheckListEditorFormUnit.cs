/*
 * Prepares the unit that owns the check-list editor form. Its static constructor forces the class
 * constructors of the RTL System unit and a broad set of VCL units, covering windowing, grids,
 * menus, XML, COM and string helpers. It then does the same for the application units
 * TemplatesUnit, MvModelUnit, ColorStyleUnit, AuditBasicUnit, AuditAppUnit and VersionUnit, and
 * calls the empty dca. The public static CheckListEditorForm field is the shared handle to the
 * form, and UnitTypes references the TCheckListEditorForm type.
 */
namespace CheckListEditorFormUnit.Units {
    using System.Drawing;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using ReSimpleTypesUnit.Units;
    using AuditConstUnit.Units;
    using AuditBasicUnit.Units;
    using StorageTypes.Units;
    using AuditStorageUnit.Units;
    using AuditExceptionUnit.Units;
    using AuditStrings.Units;
    using Borland.Vcl.Samples;
    using MvModelUnit.Units;
    using ColorStyleUnit.Units;
    using AuditAppUnit.Units;
    using VersionUnit.Units;
    
    
    public sealed class CheckListEditorFormUnit {
        
        /// <summary>
        /// Nothing in this class assigns it, so it holds null until other code stores a form in it.
        /// Readers must check for null before using it.
        /// </summary>
        public static TCheckListEditorForm CheckListEditorForm;
        
        class UnitTypes {
            
            private TCheckListEditorForm TCheckListEditorForm;
        }
        
        /// <summary>
        /// Each RunClassConstructor call runs the named type's static constructor at most once per
        /// application domain, so repeated requests from other units have no further effect. The
        /// sequence guarantees that these units are ready, in this order, before dca runs.
        /// </summary>
        static CheckListEditorFormUnit() {
            // Asking for this class's own constructor while it is already running on this thread
            // returns at once instead of recursing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckListEditorFormUnit).TypeHandle);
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
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            // TemplatesUnit is named by its full type name because the file has no using directive
            // for its namespace.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            // The application units follow after the framework units. Some units imported with
            // using, such as AuditStorageUnit and AuditExceptionUnit, are not forced here and only
            // initialize when something first touches them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::VersionUnit.Units.VersionUnit).TypeHandle);
            dca();
        }
        
        public static void dca() {
        }
    }
}
