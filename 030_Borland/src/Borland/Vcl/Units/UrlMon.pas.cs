/*
 * Supplies only an empty _Initialize hook and declares no other members.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class UrlMon
    {
        internal static void _Initialize() { }
    }
}
