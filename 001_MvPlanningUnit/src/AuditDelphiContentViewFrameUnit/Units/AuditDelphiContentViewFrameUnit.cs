/*
 * Forces the static initializers that the content view frame unit depends on when this class is
 * first touched. The runtime System unit goes first, then a run of VCL units from Windows through
 * ComCtrls, then the endless control, sentence menu builder, application, basic, main form
 * interface and data model type units. Requests run strictly in list order, and a request for a
 * type that is already initialized returns without running it again. Afterwards it calls an
 * initialization method with an empty body.
 */
namespace AuditDelphiContentViewFrameUnit.Units
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MvEndlessControlUnit.Units;
    using SentenceMenuBuilderUnit.Units;
    using AuditAppUnit.Units;
    using AuditBasicUnit.Units;
    using MainFormInterface.Units;
    using DataModelTypes.Units;

    public sealed partial class AuditDelphiContentViewFrameUnit
    {
        /// <summary>
        /// Runs once per application domain, before the first access to a static member of this
        /// class or the first creation of an instance of it.
        /// </summary>
        static AuditDelphiContentViewFrameUnit()
        {
            // Names this class itself. Its initializer is the one currently executing, so the
            // request returns immediately rather than recursing.
            RuntimeHelpers.RunClassConstructor(typeof(AuditDelphiContentViewFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.AppEvnts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            // The application units start only here, after the framework units listed above have
            // each been initialized or at least begun on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(global::MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SentenceMenuBuilderUnit.Units.SentenceMenuBuilderUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MainFormInterface.Units.MainFormInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DataModelTypes.Units.DataModelTypes).TypeHandle);
            // Called once all requests above return. Because a static constructor runs only once,
            // this call happens once from here, though as a public method it can also be called
            // directly.
            RunDelphiContentViewInitialization();
        }
        
        public static void RunDelphiContentViewInitialization()
        {
        }
        
        private static class ViewFrameReferences
        {
            private static TLastScrolledControl TLastScrolledControl;
            private static TAuditDelphiContentViewFrame TAuditDelphiContentViewFrame;
        }
    }
}
