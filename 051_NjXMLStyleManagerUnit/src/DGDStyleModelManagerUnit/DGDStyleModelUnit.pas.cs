/*
 * Holds one unit-level TObjectList in an auto-layout struct and declares nothing else.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace DGDStyleModelManagerUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct StyleModelGlobals
    {
        public TObjectList MetaDataList;
    }
}
