/*
 * Declares two empty modifier classes, one public and one internal, each marked with byte as set
 * element type.
 */
using Borland.Delphi;

namespace AccountsDbUnit
{
    [Borland.Delphi.TSetElementTypeAttribute(typeof(byte))]
    public class TByteSetModifier : Borland.Delphi.TUniqueTypeModifier
    {
    }

    [Borland.Delphi.TSetElementTypeAttribute(typeof(byte))]
    internal class TInternalByteSetModifier : Borland.Delphi.TUniqueTypeModifier
    {
    }

}
