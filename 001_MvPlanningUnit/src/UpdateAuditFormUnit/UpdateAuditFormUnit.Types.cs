/*
 * Declares which of RR, BR or post an update is forced to and where a selection came from. Three
 * internal records hold two TMd models, a result string list and a storage unit.
 */
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using System;
using System.Runtime.InteropServices;
namespace UpdateAuditFormUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("UpdateAuditFormUnit")]
    public enum TForceRRBR : byte
    {
        foasRR,
        foasBR,
        foasPost
    }
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("UpdateAuditFormUnit")]
    public enum TSelection : byte
    {
        /// <summary>
        /// fromFormShow is ordinal 0, so an unset TSelection reads as fromFormShow; fromMain is the
        /// last value, at ordinal 6.
        /// </summary>
        fromFormShow,
        fromDeleted,
        fromChanged,
        fromAdded,
        fromAllDiffer,
        fromClient,
        fromMain
    }
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TLoadedTemplateLocals
    {
        internal TMd CurrentPostModel_LoadedTemplate;
        internal TMd AuditStepListCurrentPostModel_LoadedTemplate;
    }
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TResultListLocals
    {
        internal TStringList ResultList;
    }
    /// <summary>
    /// Record
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct TAppStorageLocals
    {
        internal TBaseAppStorageUnit AppStorageUnit;
    }
}
