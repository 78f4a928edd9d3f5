using Borland.Delphi;
namespace NavigationViewTypesUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("NavigationViewTypesUnit")]
    public enum TActiveStage : byte
    {
        /// <summary>
        /// Order matters: each stage's position is the bit index of the same-named flag in
        /// TActiveStages.
        /// </summary>
        asNone,
        asFundamentalData,
        asPlane,
        asExamening,
        asConclusion,
        asReporting,
        asAnalysis
        , asOrder // a caller's name of the value after the last stage (cLastActiveStage), the end of its walk over the stages
        , None = asNone, Fundamental = asFundamentalData, Planning = asPlane, Examining = asExamening, Conclusion = asConclusion, Report = asReporting, // the shell's (073) names
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("NavigationViewTypesUnit")]
    [System.Serializable]
	[TSetElementType(typeof(TActiveStage))]
    [System.Flags()]
    public enum TActiveStages : byte
    {
        /// <summary>
        /// Flag value is 1 shifted by the TActiveStage ordinal, so asNone is 1, not 0; an empty set
        /// is 0.
        /// </summary>
        asNone = 1,
        asFundamentalData = 2,
        asPlane = 4,
        asExamening = 8,
        asConclusion = 16,
        asReporting = 32,
        asAnalysis = 64
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("NavigationViewTypesUnit")]
    public enum TStageStatus : byte
    {
        /// <summary>
        /// Stored as a byte; keep the order if statuses are persisted or compared by ordinal.
        /// </summary>
        ssNone,
        ssLineNone,
        ssNotAproved,
        ssHasSaldo,
        ssAproved,
        ssError
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("NavigationViewTypesUnit")]
    public enum TWorkPaperFilterOptions : byte
    {
        /// <summary>
        /// wpfoAll is ordinal 0, so a default-initialised filter shows all work papers.
        /// </summary>
        wpfoAll,
        wpfoAccountsOrNotes,
        wpfoHighMateriality,
        wpfoHighCombinedRisk
    }
}
