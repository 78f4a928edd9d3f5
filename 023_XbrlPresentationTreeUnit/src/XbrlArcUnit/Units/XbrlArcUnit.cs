/*
 * A sealed holder class for the arc types: its static constructor calls InitializeUnit before the
 * class is first used, and the private UnitTypes class keeps one field of TXbrlArcList and one of
 * TXbrlArc.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlArcUnit;
using XbrlArcUnit.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;

namespace XbrlArcUnit.Units
{
    public sealed class XbrlArcUnit
    {
        static XbrlArcUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlArcList TXbrlArcList;

            internal TXbrlArc TXbrlArc;
        }
    }
}
