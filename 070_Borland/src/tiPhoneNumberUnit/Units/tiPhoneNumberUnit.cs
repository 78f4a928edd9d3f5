/*
 * Empty unit class whose Initialization method has an empty body.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace tiPhoneNumberUnit.Units
{
    public sealed class tiPhoneNumberUnit
    {
        public static void Initialization()
        { }
    }
}
