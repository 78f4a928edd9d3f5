/*
 * A holder class whose static constructor calls InitializeUnit, with UnitTypes holding one field
 * of TXbrlNameSpace and one of TXbrlNameSpaceList, each named after its type.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using XbrlNameSpaceUnit;
using XbrlNameSpaceUnit.Units;

namespace XbrlNameSpaceUnit.Units
{
    public sealed class XbrlNameSpaceUnit
    {
        static XbrlNameSpaceUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlNameSpace TXbrlNameSpace;

            internal TXbrlNameSpaceList TXbrlNameSpaceList;
        }
    }
}
