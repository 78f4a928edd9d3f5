/*
 * A holder class for the context types: the static constructor runs InitializeUnit before any
 * static member is first reached, and UnitTypes carries one field of TXbrlContext and one of
 * TXbrlContextList, each named after its type.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIADateUnit;
using CYVEVIADateUnit.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using XbrlContextUnit;
using XbrlContextUnit.Units;
using XbrlExportDefaultDimensionUnit;
using XbrlExportDefaultDimensionUnit.Units;
using XbrlExportElementSettingUnit;
using XbrlExportElementSettingUnit.Units;
using XbrlExportSettingsUnit;
using XbrlExportSettingsUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;

namespace XbrlContextUnit.Units
{
    public sealed class XbrlContextUnit
    {
        static XbrlContextUnit()
        {
            InitializeUnit();
        }

        /// <summary>
        /// A call from outside triggers the static constructor first, so in that case this body
        /// runs twice.
        /// </summary>
        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlContext TXbrlContext;

            internal TXbrlContextList TXbrlContextList;
        }
    }
}
