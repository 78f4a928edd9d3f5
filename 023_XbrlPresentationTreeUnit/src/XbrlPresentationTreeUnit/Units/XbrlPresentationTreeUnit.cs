/*
 * Holds the ordering rule for presentation rows. CompareOnOrder takes two rows as plain objects
 * and returns a negative, zero or positive result. UnitTypes keeps one field each of
 * TPresentationBaseRow, TLinkbaseContentRow, TPresentationRow and TXbrlPresentationTree, and the
 * static constructor calls InitializeUnit before first use.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RowUnit;
using RowUnit.Units;
using SortedObjectListUnit;
using SortedObjectListUnit.Units;
using XbrlArcUnit;
using XbrlArcUnit.Units;
using XbrlElementUnit;
using XbrlElementUnit.Units;
using XbrlLabelUnit;
using XbrlLabelUnit.Units;
using XbrlLinkbaseContentUnit;
using XbrlLinkbaseContentUnit.Units;
using XbrlLinkbaseUnit;
using XbrlLinkbaseUnit.Units;
using XbrlLocatorUnit;
using XbrlLocatorUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlPresentationTreeUnit;
using XbrlPresentationTreeUnit.Units;
using XbrlSchemaUnit;
using XbrlSchemaUnit.Units;
using XbrlTaxonomyUnit;
using XbrlTaxonomyUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlPresentationTreeUnit.Units
{
    public sealed class XbrlPresentationTreeUnit
    {
        static XbrlPresentationTreeUnit()
        {
            InitializeUnit();
        }

        /// <summary>
        /// Both arguments must be non-null TPresentationBaseRow instances: any other type throws
        /// InvalidCastException, and null throws NullReferenceException on the field read. Order 1
        /// against order 2 gives -1 whatever the captions are.
        /// </summary>
        internal static int CompareOnOrder(System.Object Item1, System.Object Item2)
        {
            // Orders are compared exactly, so close orders such as 1.0 and 1.4 keep their
            // ascending order, and only equal orders fall through to Caption.
            int Result = ((TPresentationBaseRow)Item1).FOrder < ((TPresentationBaseRow)Item2).FOrder ? -1 : (((TPresentationBaseRow)Item1).FOrder > ((TPresentationBaseRow)Item2).FOrder ? 1 : 0);
            if (Result == 0)
            {
                // AnsiCompareText ignores case, so two rows with order 2 and captions "Assets" and
                // "ASSETS" still tie at 0.
                Result = SysUtils.AnsiCompareText(((TPresentationBaseRow)Item1).Caption, ((TPresentationBaseRow)Item2).Caption);
            }
            return Result;
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TPresentationBaseRow TPresentationBaseRow;

            internal TLinkbaseContentRow TLinkbaseContentRow;

            internal TPresentationRow TPresentationRow;

            internal TXbrlPresentationTree TXbrlPresentationTree;
        }
    }
}
