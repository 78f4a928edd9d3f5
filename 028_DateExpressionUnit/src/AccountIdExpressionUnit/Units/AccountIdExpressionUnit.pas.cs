/*
 * Holds one public string constant, "{%s}", a format template whose %s placeholder is replaced by
 * a value that ends up wrapped in curly braces; the class itself has no other members.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using AccountsManagerInterfaceUnit;
using DataProviderInterfaceUnit.Units;
using SortedObjectListUnit.Units;
using EventUnit.Units;
using CydeLia.Units;
using TaExpressionUnit.Units;
using XmlUnit.Units;
using TransactionAnalysisTypes.Units;
using TaStatementUnit.Units;
using JournalEntryTestUnit.Units;
using IxreVo.Units;
using TaQueryMiscellaneousRoutinesUnit.Units;
using TaQueryConstantsNotLocalizableUnit.Units;
using NorvaTor.Units;

namespace AccountIdExpressionUnit.Units
{
    public sealed class AccountIdExpressionUnit
    {
        /// <summary>
        /// Used as a format pattern, so a value of Amount gives "{Amount}"; literal braces stay
        /// around whatever text is formatted in.
        /// </summary>
        public const string cFieldCaptionText = "{%s}";
    }
}
