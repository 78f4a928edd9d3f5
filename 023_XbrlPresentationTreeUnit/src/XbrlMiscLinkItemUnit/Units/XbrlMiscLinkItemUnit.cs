/*
 * A holder class for TXbrlMiscLinkItem, kept as the lone field of the private UnitTypes class; the
 * static constructor calls InitializeUnit before first use.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlMiscLinkItemUnit;
using XbrlMiscLinkItemUnit.Units;

namespace XbrlMiscLinkItemUnit.Units
{
    public sealed class XbrlMiscLinkItemUnit
    {
        static XbrlMiscLinkItemUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlMiscLinkItem TXbrlMiscLinkItem;
        }
    }
}
