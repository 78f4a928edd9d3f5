/*
 * A holder class for TXbrlExportDefaultDimension and its list type, which appear as the two fields
 * of the private UnitTypes class. InitializeUnit is called from the static constructor, which the
 * runtime runs at most once per application domain.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using XbrlExportDefaultDimensionUnit;
using XbrlExportDefaultDimensionUnit.Units;
using XbrlExportElementSettingUnit;
using XbrlExportElementSettingUnit.Units;

namespace XbrlExportDefaultDimensionUnit.Units
{
    public sealed class XbrlExportDefaultDimensionUnit
    {
        static XbrlExportDefaultDimensionUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlExportDefaultDimension TXbrlExportDefaultDimension;

            internal TXbrlExportDefaultDimensionList TXbrlExportDefaultDimensionList;
        }
    }
}
