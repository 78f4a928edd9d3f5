/*
 * Holds only an empty _Initialize hook for this unit and declares no imports or other members.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Security;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
    internal sealed class CommCtrl
    {
        #region Metadata

        static void _Initialize() { }

        #endregion
    }
}
