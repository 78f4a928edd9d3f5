/*
 * Sets TKeyRatioSveUtils.TermsBuffer to null when the type is initialized, and hands Finalization,
 * which frees the buffer, to a System-unit routine.
 */
namespace KeyRatioSveUnit.Units
{
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

public sealed class KeyRatioSveUnit
{
    static KeyRatioSveUnit()
    {
        Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
        ResetTermsBuffer();
    }

    public static void Finalization()
    {
        object buffer = TKeyRatioSveUtils.TermsBuffer;
        // FreeAndNil needs an object passed by ref, so the buffer goes through a local and is then
        // cast back into the field.
        SysUtils.FreeAndNil(ref buffer);
        TKeyRatioSveUtils.TermsBuffer = buffer as TObjectList;
    }
    
    public static void ResetTermsBuffer()
    {
        TKeyRatioSveUtils.TermsBuffer = null;
    }
}
}
