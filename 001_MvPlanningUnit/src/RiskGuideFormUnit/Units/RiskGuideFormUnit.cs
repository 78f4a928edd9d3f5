/*
 * Wraps the risk-guide options and form types in a class initializer. The static constructor calls
 * the empty Initialize once, and a private nested class declares one typed static field for each
 * of the two types.
 */
namespace RiskGuideFormUnit.Units
{
    using AuditFormMdUnit.Units;
    using AuditStorageUnit.Units;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Consts;
    using Borland.Delphi.Dialogs;
    using Borland.Delphi.ExtCtrls;
    using Borland.Delphi.Graphics;
    using Borland.Delphi.StdCtrls;
    using Borland.Delphi.StrConst;
    using Borland.Delphi.SysInit;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.Variants;
    using Borland.Delphi.Windows;
    using Borland.Vcl.Units;
    using HelpSystemUnit.Units;
    using CyveviaSystemTypes.Units;
    using MvAuditStepModelsUnit.Units;
    using MvModelUnit.Units;
    
    
    public sealed class RiskGuideFormUnit
    {
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// This runs at most once, before the first static member access, and only calls
        /// Initialize, whose body is empty.
        /// </summary>
        static RiskGuideFormUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// Both fields are private to this nested class, which declares nothing that assigns them,
        /// so other code cannot reach either field.
        /// </summary>
        private static class UnitTypes
        {
            private static TRiskGuideOptions riskGuideOptions;
            
            private static TRiskGuideForm riskGuideForm;
        }
    }
}
