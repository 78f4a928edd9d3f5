/*
 * Frees the shared TRanmar.FInstance in Finalization, which the static constructor passes to a
 * System routine.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;

namespace RanmarUnit.Units
{
    public sealed class RanmarUnit
    {
        static RanmarUnit()
        {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(@Finalization);
        }
        
        public static void Finalization()
        {
            object c = TRanmar.FInstance;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
            // Writes back the nil left by FreeAndNil, clearing the field.
            TRanmar.FInstance = c as TRanmar;
        }
    }
}
