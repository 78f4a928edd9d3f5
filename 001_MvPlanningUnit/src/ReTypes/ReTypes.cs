using Borland.Delphi;
using System;
namespace ReTypes
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TAuditStepTempVersion : byte
    {
        /// <summary>
        /// Ordinal n matches flag 1 shl n in TAuditStepTempVersions.
        /// </summary>
        astvVer100,
        astvVer101,
        astvVer99, // a template older than 1.0.0 (MvAuditStepView); GetAuditStepVersion does not return it
        astvNo, // no audit step template yet (TemplateGuideFormUnit)
        astvVer0 = astvNo // the same, as TemplateGuideFormDanUnit names it
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    [System.Serializable]
	[TSetElementType(typeof(TAuditStepTempVersion))]
    [System.Flags()]
    public enum TAuditStepTempVersions : byte
    {
        astvVer100 = 1,
        astvVer101 = 2
    }
    /// <summary>
    /// Methode
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public delegate int TCallBackProc(
        ushort Command,
        ushort wParam,
        int lParam);
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TMvWorkPaperKind : byte
    {
        /// <summary>
        /// pkNormal is 0, the default kind.
        /// </summary>
        pkNormal,
        pkFR,
        pkSK,
        pkRR,
        pkAR
        // The names of the callers' other versions: balance-sheet work papers (10-29) are the normal kind, income-statement
        // ones (30-90) pkRR
        , wpkBalance = pkNormal, wpkNothing = pkNormal, mvwGeneral = pkNormal, wkNone = pkNormal, wpkNull = pkNormal,
        wpkResult = pkRR, wpkTransaction = pkRR, mvwAccount = pkRR
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TPostAccountType : byte
    {
        /// <summary>
        /// Ordinal n matches flag 1 shl n in TPostAccountTypeSet; both types together give 3.
        /// </summary>
        pacBalance,
        pacIncome
    }
    /// <summary>
    /// Set
    /// </summary>
    [System.Serializable]
	[TSetElementType(typeof(TPostAccountType))]
    [Borland.Delphi.TUnitName("ReTypes")]
    [System.Flags()]
    public enum TPostAccountTypeSet : byte
    {
        pacBalance = 1,
        pacIncome = 2
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TReportIncludeNCOption : byte
    {
        /// <summary>
        /// Chooses between notes and conclusions when building report contents.
        /// </summary>
        ncNotes,
        ncConclusion
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TReportIncludeOption : byte
    {
        /// <summary>
        /// Notes options come first, then risks, then conclusion options; the set bits follow this
        /// order.
        /// </summary>
        roNotesMarkedWithAddToPM,
        roNotesMarkedWithAddToLetterForBoardOfDirectors,
        roNotesMarkedWithModification,
        roDefinedRisks,
        roConclusionMarkedWithAddToPM,
        roConclusionMarkedWithAddToLetterForBoardOfDirectors,
        roConclusionMarkedWithModification
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    [System.Serializable]
	[TSetElementType(typeof(TReportIncludeOption))]
    [System.Flags()]
    public enum TReportIncludeOptionSet : byte
    {
        /// <summary>
        /// Flag is 1 shl the TReportIncludeOption ordinal; all seven set gives 127, which still
        /// fits in a byte.
        /// </summary>
        roNotesMarkedWithAddToPM = 1,
        roNotesMarkedWithAddToLetterForBoardOfDirectors = 2,
        roNotesMarkedWithModification = 4,
        roDefinedRisks = 8,
        roConclusionMarkedWithAddToPM = 16,
        roConclusionMarkedWithAddToLetterForBoardOfDirectors = 32,
        roConclusionMarkedWithModification = 64
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TReportIncludePageGroup : byte
    {
        /// <summary>
        /// pgPageGroup5pre sits before pgPageGroup5, so every later group is shifted by one;
        /// pgPageGroup10 is ordinal 10.
        /// </summary>
        pgPageGroup1,
        pgPageGroup2,
        pgPageGroup3,
        pgPageGroup4,
        pgPageGroup5pre,
        pgPageGroup5,
        pgPageGroup6,
        pgPageGroup7,
        pgPageGroup8,
        pgPageGroup9,
        pgPageGroup10
        , pgNotUsed // a caller's name of the value after the page groups, the end of its loop over them (its bit is never set)
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    [System.Serializable]
	[TSetElementType(typeof(TReportIncludePageGroup))]
    [System.Flags()]
    public enum TReportIncludePageSet : ushort
    {
        /// <summary>
        /// Eleven flags need a ushort; pgPageGroup10 is 1 shl 10, which is 1024.
        /// </summary>
        pgPageGroup1 = 1,
        pgPageGroup2 = 2,
        pgPageGroup3 = 4,
        pgPageGroup4 = 8,
        pgPageGroup5pre = 16,
        pgPageGroup5 = 32,
        pgPageGroup6 = 64,
        pgPageGroup7 = 128,
        pgPageGroup8 = 256,
        pgPageGroup9 = 512,
        pgPageGroup10 = 1024
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TRiskType : byte
    {
        /// <summary>
        /// Ordinal n matches flag 1 shl n in TRiskTypes.
        /// </summary>
        rtInherentRisk,
        rtInherentSpecRisk,
        rtControlRisk
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    [System.Serializable]
	[TSetElementType(typeof(TRiskType))]
    [System.Flags()]
    public enum TRiskTypes : byte
    {
        /// <summary>
        /// All three risk types together give 7.
        /// </summary>
        rtInherentRisk = 1,
        rtInherentSpecRisk = 2,
        rtControlRisk = 4
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    public enum TWhenStatus : byte
    {
        /// <summary>
        /// wsNotSet is 0, so a default value means no status is chosen.
        /// </summary>
        wsNotSet,
        wsToAuditMemo,
        wsLetterToBoardOfDirectors,
        wsModification,
        wsNoRemark,
        wsNotApplicable,
        wsNoAuditAction,
        wsRemark,
        wsYes,
        wsNo,
        wsNotApplicableChklst,
        wsNote
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("ReTypes")]
    [System.Serializable]
	[TSetElementType(typeof(TWhenStatus))]
    [System.Flags()]
    public enum TWhenStatusSet : ushort
    {
        /// <summary>
        /// Flag is 1 shl the TWhenStatus ordinal; wsNote is 11, flag 2048, so a ushort is needed.
        /// </summary>
        wsNotSet = 1,
        wsToAuditMemo = 2,
        wsLetterToBoardOfDirectors = 4,
        wsModification = 8,
        wsNoRemark = 16,
        wsNotApplicable = 32,
        wsNoAuditAction = 64,
        wsRemark = 128,
        wsYes = 256,
        wsNo = 512,
        wsNotApplicableChklst = 1024,
        wsNote = 2048
        // the callers' short names: PM (audit memo), RTF (report to the management), RB (note to the audit report)
        , PM = wsToAuditMemo, RTF = wsLetterToBoardOfDirectors, RB = wsModification
    }
}
