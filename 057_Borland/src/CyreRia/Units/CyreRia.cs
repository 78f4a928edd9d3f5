/*
 * The CyreRia unit's class constructor forces the System, Windows, Messages, SysUtils, Variants,
 * Classes, Graphics, Controls, Forms, Dialogs, DataModelTypes and ValsaRen initializers to run in
 * that order. It then calls its empty __Module__Initialize. A private TypeDeclarations class names
 * TMEPModalViewForm.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
using DataModelTypes.Units;
using ValsaRen.Units;

namespace CyreRia.Units
{
    public sealed class CyreRia
    {
        static CyreRia()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CyreRia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Windows pulls in Types during its own constructor, so Types is ready even though it
            // is not listed here.
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ValsaRen.Units.ValsaRen).TypeHandle);
            __Module__Initialize();
        }

        /// <summary>
        /// Lists TMEPModalViewForm as a private field named after the type itself.
        /// </summary>
        private sealed class TypeDeclarations
        {
            private TMEPModalViewForm TMEPModalViewForm;
        }

        public static void __Module__Initialize()
        {
        }
    }
}
