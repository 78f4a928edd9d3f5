/*
 * Holds one unit-level TStringList in an auto-layout struct; nothing else is declared.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FieldSettingFrameUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldSettingFrameGlobals
    {
        public TStringList TempStrList;
    }
}
