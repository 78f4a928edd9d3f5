/*
 * Unit-level class whose static constructor runs the empty Initialization method once, when the
 * class is first used; it declares nothing else.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DocumentGeneratorViewOptionsUnit.Units;
using DocumentGeneratorTypes.Units;

namespace DocumentGeneratorViewOptionsComponentUnit.Units
{
    public sealed class DocumentGeneratorViewOptionsComponentUnit
    {
        static DocumentGeneratorViewOptionsComponentUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
