/*
 * A holder class whose static constructor calls InitializeUnit and whose private UnitTypes class
 * has a single field of type TXbrlLabel.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using XbrlLabelUnit;
using XbrlLabelUnit.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlLabelUnit.Units
{
    public sealed class XbrlLabelUnit
    {
        static XbrlLabelUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlLabel TXbrlLabel;
        }
    }
}
