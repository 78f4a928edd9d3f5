/*
 * Declares the conversion kinds, a ushort flag set for combining them, and a callback that returns
 * a folder path string for a bool Expand argument.
 */
using Borland.Delphi;
using System;
namespace OptionsUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("OptionsUnit")]
    public enum TConvType : byte
    {
        ctEmptSign,
        ctEmptAccRef,
        ctEmptCheckL,
        ctUpdCheckL,
        ctUpdAudStep,
        ctUpdTempl,
        ctEmptPL5,
        ctEmptIRisc,
        ctRinseExtDoc,
        ctCreatePDF,
        ctLockFile,
        ctRinseLYExtDoc,
        ctAccountListSorting // the last conversion the options dialog lists
    }
    /// <summary>
    /// Set
    /// </summary>
    [Borland.Delphi.TUnitName("OptionsUnit")]
    [System.Serializable]
	[TSetElementType(typeof(TConvType))]
    [System.Flags()]
    public enum TConvTypes : ushort
    {
        /// <summary>
        /// Each flag is 1 shifted by the ordinal of the same name in TConvType. ctLockFile is
        /// ordinal 10, so its flag is 1 &lt;&lt; 10 = 1024; the named flags stop at
        /// ctRinseLYExtDoc, 2048.
        /// </summary>
        ctEmptSign = 1,
        ctEmptAccRef = 2,
        ctEmptCheckL = 4,
        ctUpdCheckL = 8,
        ctUpdAudStep = 16,
        ctUpdTempl = 32,
        ctEmptPL5 = 64,
        ctEmptIRisc = 128,
        ctRinseExtDoc = 256,
        ctCreatePDF = 512,
        ctLockFile = 1024,
        ctRinseLYExtDoc = 2048
    }
    /// <summary>
    /// Methode
    /// </summary>
    [Borland.Delphi.TUnitName("OptionsUnit")]
    public delegate string TGetFolderPathCallBack(bool Expand);
}
