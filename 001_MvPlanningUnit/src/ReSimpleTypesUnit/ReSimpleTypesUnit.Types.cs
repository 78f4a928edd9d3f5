/*
 * Declares small enums for work paper type, template type and its matching flag set, work paper
 * range and template scope. All of them are byte-based, and the plain enums default to their first
 * member.
 */
using Borland.Delphi;
using System;
namespace ReSimpleTypesUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReSimpleTypesUnit")]
    public enum TReWpType : byte
    {
        wtNormal,
        wtSelectionQueryReport,
        wtTestQueryReport,
        wpWpAudDocAgree,
        wpWpAuditSummary
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReSimpleTypesUnit")]
    public enum TTemplateType : byte
    {
        ttNoType,
        ttBFL,
        ttARL,
        ttARL_RS,
        ttISA
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("ReSimpleTypesUnit")]
    [System.Serializable]
	[TSetElementType(typeof(TTemplateType))]
    [System.Flags()]
    public enum TTemplateTypes : byte
    {
        /// <summary>
        /// Each flag is 1 shifted by its TTemplateType ordinal, so ttISA, at ordinal 4, is 16.
        /// ttNoType has a bit of its own, 1, which differs from the 0 of an empty set.
        /// </summary>
        ttNoType = 1,
        ttBFL = 2,
        ttARL = 4,
        ttARL_RS = 8,
        ttISA = 16
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReSimpleTypesUnit")]
    public enum TWpRange : byte
    {
        wprOpenWpMall,
        wprMall,
        wprNotYearDep,
        wprWithConnect,
        wprYearDependent
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ReSimpleTypesUnit")]
    public enum TWpTemplateScope : byte
    {
        wtsStandard,
        wtsMaster,
        wtsUser
    }
}
