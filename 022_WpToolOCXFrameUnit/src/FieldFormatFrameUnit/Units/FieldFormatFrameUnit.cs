/*
 * Forces a fixed list of types to run their static constructors, in the order written, the first
 * time this class is touched, and then calls an empty Initialize method. Each type initializer
 * runs at most once per application domain, so a type already initialized elsewhere returns at
 * once here.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace FieldFormatFrameUnit.Units
{

    public sealed class FieldFormatFrameUnit
    {
        static FieldFormatFrameUnit()
        {
            // RunClassConstructor on the class being initialized returns at once, because the
            // runtime treats an initializer already running on the same thread as done.
            RunClassConstructor(typeof(FieldFormatFrameUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit.Units.NjXMLFieldFormatManagerUnit).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns this private field, so it keeps its default null.
            /// </summary>
            private static TFieldFormatFrame TFieldFormatFrame;
        }
    }
}
