/*
 * A holder class with two fixed name tables for linkbases. The static constructor fills both
 * arrays and only then calls InitializeUnit, so code added there can already read them. UnitTypes
 * keeps one field each of TXbrlLinkbaseKind, TXbrlLinkbaseKindSet, TXbrlLinkbaseList and
 * TXbrlLinkbase.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlArcRoleRefUnit;
using XbrlArcRoleRefUnit.Units;
using XbrlArcUnit;
using XbrlArcUnit.Units;
using XbrlLabelUnit;
using XbrlLabelUnit.Units;
using XbrlLinkbaseContentUnit;
using XbrlLinkbaseContentUnit.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlLinkbaseUnit;
using XbrlLinkbaseUnit.Units;
using XbrlLocatorUnit;
using XbrlLocatorUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlReferenceUnit;
using XbrlReferenceUnit.Units;
using XbrlRoleRefUnit;
using XbrlRoleRefUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlLinkbaseUnit.Units
{
    public sealed class XbrlLinkbaseUnit
    {
        /// <summary>
        /// Holds six link element names that match XbrlArcNameStr by position, so an edit to one
        /// array needs the same edit at the same index in the other.
        /// </summary>
        internal static readonly string[] XbrlLinkbaseKindStr;

        internal static readonly string[] XbrlArcNameStr;
        static XbrlLinkbaseUnit()
        {
            XbrlLinkbaseKindStr = new string[] { "presentationLink", "definitionLink", "calculationLink", "labelLink", "referenceLink", "link" };
            // Index 0 pairs "presentationLink" with "presentationArc", and the last index pairs
            // "link" with "arc".
            XbrlArcNameStr = new string[] { "presentationArc", "definitionArc", "calculationArc", "labelArc", "referenceArc", "arc" };
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlLinkbaseKind TXbrlLinkbaseKind;

            internal TXbrlLinkbaseKindSet TXbrlLinkbaseKindSet;

            internal TXbrlLinkbaseList TXbrlLinkbaseList;

            internal TXbrlLinkbase TXbrlLinkbase;
        }
    }
}
