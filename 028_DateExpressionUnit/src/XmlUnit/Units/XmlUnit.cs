/*
 * Initialises, in the listed order, the Borland.Delphi System unit, the VCL XML, Variants,
 * Controls, SysUtils, StrUtils and Windows units and the query-constant and query-routine units,
 * then calls Initialize. The nested TypeReferences class holds a field of type TXml.
 */
namespace XmlUnit.Units {
    public sealed class XmlUnit {
        /// <summary>
        /// The runtime runs this once before the class is first used. Each listed static
        /// constructor runs here only if it has not run before, in the order written.
        /// </summary>
        static XmlUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            Initialize();
        }
        public static void Initialize() {
        }
        /// <summary>
        /// Refers to TXml through one private field of the same name.
        /// </summary>
        private sealed class TypeReferences {
            private TXml TXml;
        }
    }
}
