/*
 * A holder class for the export element setting types. UnitTypes has one field for each of seven
 * types: the element kind, dimension member, dimension, their lists, and the setting and setting
 * list. InitializeUnit runs from the static constructor before the class's first use, so any work
 * placed there happens before a static member is read.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using XbrlArcUnit;
using XbrlArcUnit.Units;
using XbrlComplexTypeUnit;
using XbrlComplexTypeUnit.Units;
using XbrlElementUnit;
using XbrlElementUnit.Units;
using XbrlExportElementSettingUnit;
using XbrlExportElementSettingUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlPresentationTreeUnit;
using XbrlPresentationTreeUnit.Units;
using XbrlTaxonomyUnit;
using XbrlTaxonomyUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlExportElementSettingUnit.Units
{
    public sealed class XbrlExportElementSettingUnit
    {
        static XbrlExportElementSettingUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlExportElementKind TXbrlExportElementKind;

            internal TDimensionMember TDimensionMember;

            internal TDimensionMemberList TDimensionMemberList;

            internal TDimension TDimension;

            internal TDimensionList TDimensionList;

            internal TXbrlExportElementSettingList TXbrlExportElementSettingList;

            internal TXbrlExportElementSetting TXbrlExportElementSetting;
        }
    }
}
