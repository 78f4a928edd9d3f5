/*
 * Declares four byte-backed interface kinds and their flag-set form, where each kind's bit is 1
 * shifted by its ordinal: iuDC 1, iuDCLong 2, iuFE 4, iuCA 8.
 */
using System;
using Borland.Delphi;

namespace JavaInterfaceTypesUnit
{
    [TUnitName("JavaInterfaceTypesUnit")]
    public enum TInterfaceUsed : byte
    {
        iuDC,
        iuDCLong,
        iuFE,
        iuCA
    }

    [Serializable]
    [FlagsAttribute]
    [TUnitName("JavaInterfaceTypesUnit")]
    [TSetElementType(typeof(TInterfaceUsed))]
    public enum TInterfacesUsed : byte
    {
        iuDC = 1,
        iuDCLong = 2,
        iuFE = 4,
        iuCA = 8
    }
}
