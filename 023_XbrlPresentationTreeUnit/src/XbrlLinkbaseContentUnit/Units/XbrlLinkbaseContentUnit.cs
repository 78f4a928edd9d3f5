/*
 * A holder class for the linkbase content types, with UnitTypes keeping one field of
 * TXbrlLinkbaseContentList and one of TXbrlLinkbaseContent.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlArcUnit;
using XbrlArcUnit.Units;
using XbrlLabelUnit;
using XbrlLabelUnit.Units;
using XbrlLinkbaseContentUnit;
using XbrlLinkbaseContentUnit.Units;
using XbrlLinkbaseItemUnit;
using XbrlLinkbaseItemUnit.Units;
using XbrlLocatorUnit;
using XbrlLocatorUnit.Units;
using XbrlMiscLinkItemUnit;
using XbrlMiscLinkItemUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlReferenceUnit;
using XbrlReferenceUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlLinkbaseContentUnit.Units
{
    public sealed class XbrlLinkbaseContentUnit
    {
        static XbrlLinkbaseContentUnit()
        {
            InitializeUnit();
        }

        /// <summary>
        /// This runs from the static constructor, and a direct call from elsewhere triggers that
        /// constructor first. Any code placed here must therefore cope with running twice.
        /// </summary>
        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlLinkbaseContentList TXbrlLinkbaseContentList;

            internal TXbrlLinkbaseContent TXbrlLinkbaseContent;
        }
    }
}
