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
        /// Sort comparer for presentation rows: FOrder ascending, then Caption case-insensitively.
        /// Arguments must be TPresentationBaseRow or the cast throws.
        /// </summary>
        internal static int CompareOnOrder(System.Object Item1, System.Object Item2)
        {
            // The difference is rounded, so close orders can tie or flip: 1.0 vs 1.4 gives 0 and
            // falls through to Caption, while 1.0 vs 1.5 gives -2 because Math.Round rounds -0.5
            // to even.
            int Result = (int)System.Math.Round(((TPresentationBaseRow)Item1).FOrder - ((TPresentationBaseRow)Item2).FOrder);
            if (Result == 0)
            {
                // Breaks ties by caption so equal orders still give a stable alphabetical
                // sequence.
                Result = SysUtils.AnsiCompareText(((TPresentationBaseRow)Item1).Caption, ((TPresentationBaseRow)Item2).Caption);
            }
            return Result;
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            /// <summary>
            /// Fields only name the row and tree types.
            /// </summary>
            internal TPresentationBaseRow TPresentationBaseRow;

            internal TLinkbaseContentRow TLinkbaseContentRow;

            internal TPresentationRow TPresentationRow;

            internal TXbrlPresentationTree TXbrlPresentationTree;
        }
    }
}
