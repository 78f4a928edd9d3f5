/*
 * A holder class for TXbrlTaxonomy, whose only UnitTypes field names that type. The static
 * constructor calls InitializeUnit before first use, and a direct outside call to InitializeUnit
 * runs its body a second time.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlElementUnit;
using XbrlElementUnit.Units;
using XbrlLabelUnit;
using XbrlLabelUnit.Units;
using XbrlLinkbaseUnit;
using XbrlLinkbaseUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlSchemaUnit;
using XbrlSchemaUnit.Units;
using XbrlTaxonomyUnit;
using XbrlTaxonomyUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlTaxonomyUnit.Units
{
    public sealed class XbrlTaxonomyUnit
    {
        static XbrlTaxonomyUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlTaxonomy TXbrlTaxonomy;
        }
    }
}
