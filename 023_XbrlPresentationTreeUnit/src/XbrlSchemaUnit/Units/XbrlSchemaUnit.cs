/*
 * A holder class for the schema types: UnitTypes keeps one field of TXbrlSchemaList and one of
 * TXbrlSchema. The static constructor calls InitializeUnit, and the runtime runs it before the
 * first static member access or instance creation.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlComplexTypeUnit;
using XbrlComplexTypeUnit.Units;
using XbrlElementUnit;
using XbrlElementUnit.Units;
using XbrlLinkbaseUnit;
using XbrlLinkbaseUnit.Units;
using XbrlPackageTypes;
using XbrlPackageTypes.Units;
using XbrlRoleTypeUnit;
using XbrlRoleTypeUnit.Units;
using XbrlSchemaUnit;
using XbrlSchemaUnit.Units;
using XbrlUtilsUnit;
using XbrlUtilsUnit.Units;

namespace XbrlSchemaUnit.Units
{
    public sealed class XbrlSchemaUnit
    {
        static XbrlSchemaUnit()
        {
            InitializeUnit();
        }

        public static void InitializeUnit()
        {
        }

        private sealed class UnitTypes : System.Object
        {
            internal TXbrlSchemaList TXbrlSchemaList;

            internal TXbrlSchema TXbrlSchema;
        }
    }
}
