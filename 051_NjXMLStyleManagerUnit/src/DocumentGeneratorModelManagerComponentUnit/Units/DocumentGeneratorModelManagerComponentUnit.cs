/*
 * Unit-level class for the model manager component unit. The static constructor calls
 * Initialization, whose body is empty, the first time the class is used. A private nested class
 * holds one static field of type TDocumentGeneratorModelManagerComponent.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using RalvoTo.Units;
using DocumentGeneratorViewOptionsComponentUnit.Units;
using DocumentGeneratorModelManagerSettingsComponentUnit.Units;
using DocumentGeneratorModelManagerUnit.Units;
using DocumentGeneratorModelUnit.Units;
using DocumentGeneratorModelManagerSettingsUnit.Units;
using DocumentGeneratorViewOptionsUnit.Units;
using ValsaRen.Units;

namespace DocumentGeneratorModelManagerComponentUnit.Units
{
    public sealed class DocumentGeneratorModelManagerComponentUnit
    {
        static DocumentGeneratorModelManagerComponentUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }

        private static class GenericInstanceProxies
        {
            private static TDocumentGeneratorModelManagerComponent TDocumentGeneratorModelManagerComponent;
        }
    }
}
