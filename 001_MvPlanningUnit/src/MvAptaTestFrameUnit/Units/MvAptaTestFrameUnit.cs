/*
 * A unit class for the TMvAptaTestFrame type: a static constructor that runs an empty
 * Initialization hook, and a private nested class that declares a field of the frame type.
 */
namespace MvAptaTestFrameUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using MvModelUnit.Units;
    using MvViewUnit.Units;
    using MvAptaTestUnit.Units;
    using TopPanelFrameUnit.Units;
    using AptaTestTypesUnit.Units;
    using AptaTestReportUnit.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using MvModelViewControlsUnit.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using AuditMvViewUnit.Units;
    using BaseAppStorageUnit.Units;
    using AuditFormMdUnit.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using ColorStyleUnit.Units;
    using MvUtilsUnit.Units;
    using HelpSystemUnit.Units;
    using AptaTestQueryFormUnit.Units;
    using ReportTypesUnit.Units;
    using ExportAsRtfUnit.Units;
    using CyveviaSystemUtils.Units;
    using CountrySpecificBaseUnit.Units;
    using ReportNameFormUnit.Units;
    using TaExpressionUnit.Units;
    using TaStatementUnit.Units;
    using AmountExpressionUnit.Units;
    using DataProviderInterfaceUnit.Units;
    using CyveviaFormattingUnit.Units;
    using NaNorteRen.Units;
    using CompDataUnit.Units;
    using AMUtilitiesUnit.Units;
    using AuditStorageUnit.Units;
    using WordProcessorModelUnit.Units;
    using AuditStrings.Units;
    using CYVEVIAMessagesUnit.Units;
    using CyveviaSystemTypes.Units;
    using LogNetUnit.Units;
    using AuditAppUnit.Units;
    using AuditBasicUnit.Units;
    using Borland.Vcl.Units;
    using AuditWpRoutinesUnit.Units;
    using ReSimpleTypesUnit.Units;
    using ScaleUtilsUnit.Units;
    using ControlUtilsUnit.Units;
    using ServiceProviderUnit.Units;
    using ReportGeneratorManagerUnit.Units;
    using TaQueryManagerUnit.Units;
    using AuditWpAttributeUnit.Units;
    using WordProcessorModelManagerUnit.Units;
    using TorvaVio.Units;
    using PrivaRel.Units;
    using IxreVo.Units;
    using AccountIdExpressionUnit.Units;
    using JournalIdExpressionUnit.Units;
    
    public sealed partial class MvAptaTestFrameUnit
    {
        /// <summary>
        /// C# runs this once, before the first access to any static member of the class, so setup
        /// added to Initialization would run at that point rather than at program start.
        /// </summary>
        static MvAptaTestFrameUnit()
        {
            Initialization();
        }
        
        /// <summary>
        /// Public and parameterless, so it can also be called explicitly; an explicit call runs the
        /// static constructor first, which gives two calls, and that stays harmless only while the
        /// body has no side effects.
        /// </summary>
        public static void Initialization()
        {
        }
        
        /// <summary>
        /// Private and sealed, so code outside the unit class cannot create or extend it; it
        /// carries just the field declaration below.
        /// </summary>
        private sealed class MvAptaTestFrameUnit_GlobalDeclaration
        {
            private TMvAptaTestFrame TMvAptaTestFrame;
        }
    }
}
