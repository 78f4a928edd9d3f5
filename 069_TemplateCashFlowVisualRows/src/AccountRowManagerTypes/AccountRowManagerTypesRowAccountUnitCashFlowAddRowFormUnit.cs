using System;
using Borland.Delphi;

namespace AccountRowManagerTypes
{
    /// <summary>
    /// Kind of row offered when choosing a row; TChooseRowKinds is the flag set built over it.
    /// </summary>
    [TUnitName("AccountRowManagerTypes")]
    public enum TChooseRowKind : byte
    {
        rkSumRow,
        rkRoundRow,
        rkSplitRow,
        rkSplitAccountRow
    }
    /// <summary>
    /// Each flag is 1 shifted left by the matching TChooseRowKind ordinal, so rkSplitRow, ordinal
    /// 2, becomes 4.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TChooseRowKind))]
    [TUnitName("AccountRowManagerTypes")]
    [Flags]
    public enum TChooseRowKinds : byte
    {
        rkSumRow =           1,
        rkRoundRow =         2,
        rkSplitRow =         4,
        rkSplitAccountRow =  8
    }
    [TUnitName("AccountRowManagerTypes")]
    public enum TChooseRowMultiSelection : byte
    {
        /// <summary>
        /// Single selection only.
        /// </summary>
        msNone,        
        /// <summary>
        /// Multi selection using check boxes.
        /// </summary>
        msCheckBoxSelection,
        /// <summary>
        /// Multi selection using multi rows.
        /// </summary>
        msRowSelection
    }
    [TUnitName("AccountRowManagerTypes")]
    public enum TDataRowManagerState : byte
    {
        drmsDestroying,
        drmsSaveAsTemplate
    }
    /// <summary>
    /// Set of TDataRowManagerState.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TDataRowManagerState))]
    [TUnitName("AccountRowManagerTypes")]
    [Flags]
    public enum TDataRowManagerStates : byte
    {
        drmsDestroying = 1,
        drmsSaveAsTemplate = 2,
        dsStandardChartOfAccountsCompress = 4
    }
    /// <summary>
    /// Values are the negative number of decimals, so dTwo is -2, read as a power of ten: 10^-2
    /// means hundredths.
    /// </summary>
    [TUnitName("AccountRowManagerTypes")]
    public enum TDecimals : sbyte
    {
        /// <summary>
        /// No decimals.
        /// </summary>
        dNone = 0,
        /// <summary>
        /// One decimals.
        /// </summary>
        dOne = -1,
        /// <summary>
        /// Two decimals.
        /// </summary>
        dTwo = -2
    }
    [TUnitName("AccountRowManagerTypes")]
    public enum TExclusionCommand : byte
    {
        ecExclude,
        ecSyncronize
    }
    /// <summary>
    /// What kind of account this row attribute is defined as. 
    /// </summary>
    [TUnitName("AccountRowManagerTypes")]
    public enum TRowAttributeKind : byte
    {
        rakUnknown = 0,
        rakRow,
        rakInterval,
        rakAccount,
        rakSum,
        araDynamicNavigation = rakUnknown // 048's name
    }
    /// <summary>
    /// Set of TRowAttributeKind.
    /// </summary>
    [Serializable]
    [TSetElementType(typeof(TRowAttributeKind))]
    [Flags]
    [TUnitName("AccountRowManagerTypes")]
    public enum TRowAttributeKinds : byte
    {
        rakUnknown = 1,
        rakRow = 2,
        rakInterval = 4,
        rakAccount = 8,
        rakSum = 16
    }
    [TUnitName("AccountRowManagerTypes")]
    public enum TRowZone : byte
    {
        /// <summary>
        /// Move to before row.
        /// </summary>
        rzBefore,
        /// <summary>
        /// Move to after row.
        /// </summary>
        rzAfter,
        /// <summary>
        /// Move to row as child to row.
        /// </summary>
        rzAsChild
    }
    [Serializable]
    [TSetElementType(typeof(TRowZone))]
    [TUnitName("AccountRowManagerTypes")]
    [Flags]
    public enum TRowZones : byte
    {
        /// <summary>
        /// Move to before row.
        /// </summary>
        rzBefore = 1,
        /// <summary>
        /// Move to after row.
        /// </summary>
        rzAfter = 2,
        /// <summary>
        /// Move to row as child to row.
        /// </summary>
        rzAsChild = 4
    }
    /// <summary>
    /// Passes both the old and the new values so a handler can compare them.
    /// </summary>
    [TUnitName("AccountRowManagerTypes")]
    public delegate void TValueChangedNotification(object Sender, TARMValues OldValues, TARMValues NewValues);
    [TUnitName("AccountRowManagerTypes")]
    public enum TValueScale : byte
    {
        /// <summary>
        /// Show the values as they are.
        /// </summary>
        vsNothing = 0,
        /// <summary>
        /// Devide the values by 1000 before showing.
        /// </summary>
        vsThousend = 1,
        /// <summary>
        /// Devide the values by 1000000 before showing.
        /// </summary>
        vsMillion = 2
    }
}
