/*
 * A holder class whose static constructor calls InitializeUnit, with TXbrlReference kept as the
 * only field of the private UnitTypes class.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlReferenceUnit;
using XbrlReferenceUnit.Units;

namespace XbrlReferenceUnit.Units
{
    public sealed class XbrlReferenceUnit
    {
        static XbrlReferenceUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlReference TXbrlReference;
        }
    }
}
