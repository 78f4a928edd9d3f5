/*
 * A holder class whose static constructor calls InitializeUnit before first use, with UnitTypes
 * naming the TXbrlLinkbaseItemList and TXbrlLinkbaseItem types through one field each.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlLinkbaseItemUnit.Units
{
    public sealed class XbrlLinkbaseItemUnit
    {
        static XbrlLinkbaseItemUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlLinkbaseItemList TXbrlLinkbaseItemList;

            internal TXbrlLinkbaseItem TXbrlLinkbaseItem;
        }
    }
}
