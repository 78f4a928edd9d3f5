/*
 * Declares delegate types, small parameter structs and command enums shared by the account row
 * model, row frame, cash-flow form, and data, template and visual row units. Each notification
 * delegate pairs a command value with a data argument: TRowManagerCommand comes with an object,
 * and TVisualRowManagerCommand comes with a visual row. TVisualRowManagerCommands gives each
 * visual command the bit 1 shifted left by its ordinal, so a set of commands fits in one integer.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace AccountRowModelManagerUnit
{
    /// <summary>
    /// Takes no arguments and returns the account list as IMainAccountList.
    /// </summary>
    [TUnitName("AccountRowModelManagerUnit")]
    public delegate MainAccountListUnit.IMainAccountList TGetCashFlowAccountListEvent();
    [TUnitName("AccountRowModelManagerUnit")]
    public delegate string TGetTemplatePathsEvent();
    /// <summary>
    /// Looks up a TCustomSummation from a DataId and a VisualId pair.
    /// </summary>
    [TUnitName("AccountRowModelManagerUnit")]
    public delegate CustomRuntimeVisualRows.TCustomSummation TOnGetSummationObj(string DataId, string VisualId);
    [TUnitName("AccountRowModelManagerUnit")]
    public delegate void TOnRowManagerCreated(TAccountRowModelManager Sender, CustomDataRows.TCustomDataRowManager aRowManager);
    [TUnitName("AccountRowModelManagerUnit")]
    public delegate void TOnVisualRowManagerCreated(TAccountRowModelManager Sender, CustomVisualRows.TCustomVisualRowManager aRowManager);
}

namespace ChooseRowManagerRowFrameUnit
{
    [TUnitName("ChooseRowManagerRowFrameUnit")]
    public delegate bool TValidateSelectionEvent(CustomVisualRows.TCustomVisualRow Row);
}

namespace CashFlowAddRowFormUnit
{
    /// <summary>
    /// Flag set over TCashFlowRow.TCFKind, as named by TSetElementType. Each member is a distinct
    /// power of two, so kinds combine with |; for example, cfHeader | cfAccounts = 2 + 32 = 34. The
    /// seven members use bits 0 to 6, which fits the byte base type.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(CashFlowRows.TCashFlowRow.TCFKind))]
    internal enum TCFKinds : byte
    {
        cfRoot = 1,
        cfHeader = 2,
        cfHeaderSum = 4,
        cfManualEntry = 8,
        cfChange = 16,
        cfAccounts = 32,
        cfAdditional = 64
    }
}

namespace CustomDataRows
{
    /// <summary>
    /// Wraps a single language string. LayoutKind.Auto leaves the field layout to the runtime.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct LanguageParams
    {
        public string aLanguage;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct IncludeChildrenParams
    {
        public bool aIncludeChildren;
    }
    /// <summary>
    /// Values are explicit, from 0 to 16. The aliases share values: rmi_RowManagerChangedByUser is
    /// 11, and ecBeginCalcAtt and ecEndCalcAtt are 7 and 8. A switch therefore cannot tell an alias
    /// from its original, and ToString may return either name.
    /// </summary>
    [TUnitName("CustomDataRows")]
    public enum TRowManagerCommand : byte
    {
        rmcRoundRowChanged = 0,
        rmcYearNetProfitLossRowChanged = 1,
        rmcRowAttributeAdded = 2,
        rmcRowAttributeChanged = 3,
        rmcRowAttributeDeleted = 4,
        rmcUpdateMetadataColumns = 5,
        rmcChartOfAccountsChanged = 6,
        rmcBeginUpdate = 7,
        rmcEndUpdate = 8,
        rmcGetRowManagers = 9,
        rmcReinitialize = 10,
        rmcDataChanged = 11,
        rmcBeforeRead = 12,
        rmcDestroying = 13,
        rmcRowDestroying = 14,
        rmcSummation = 15,
        rmcDoRebuild = 16,
        rmi_RowManagerChangedByUser = rmcDataChanged, // 001 (TAuditStorageUnit)
        ecBeginCalcAtt = rmcBeginUpdate, ecEndCalcAtt = rmcEndUpdate // 048's names
    }
    /// <summary>
    /// Receives a command and an untyped data object that the handler interprets according to the
    /// command.
    /// </summary>
    [TUnitName("CustomDataRows")]
    public delegate void TRowManagerNotification(TRowManagerCommand aCommand, object aData);
}

namespace CustomTemplateRows
{
    [StructLayout(LayoutKind.Auto)]
    internal struct FirstLanguageParams
    {
        public string aLanguage;
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct SecondLanguageParams
    {
        public string aLanguage;
    }
}

namespace CustomVisualRows
{
    /// <summary>
    /// Takes visual row managers in and out through AddRowManager and RemoveRowManager. Syncronize
    /// receives the one manager to treat as the source.
    /// </summary>
    [TUnitName("CustomVisualRows")]
    [Guid("1EC37FA1-0894-4543-B10E-185C9AAAFF42")]
    public interface ISyncronizeVisualRowManagers
    {
        void AddRowManager([In] TCustomVisualRowManager RowManager);
        void RemoveRowManager([In] TCustomVisualRowManager RowManager);
        void Syncronize([In] TCustomVisualRowManager Source);
    }
    [TUnitName("CustomVisualRows")]
    public delegate TCustomVisualRow TGetCurrentRowEvent();
    [TUnitName("CustomVisualRows")]
    public enum TImageKind : byte
    {
        ikNone,
        ikUnchecked,
        ikChecked,
        ikOwnerDefined,
    }
    /// <summary>
    /// Ordinals run from 0 to 16. The aliases reuse them: rmi_RowChangedByUser is 5, and DoAddRow,
    /// DoDeleteRow, DoEnd, DoAddPeriod and DoDeletePeriod are 1, 2, 5, 13 and 16, so at runtime
    /// they cannot be told apart from the originals.
    /// </summary>
    [TUnitName("CustomVisualRows")]
    public enum TVisualRowManagerCommand : byte
    {
        vrmcRowChanged,
        vrmcRowAndChildrenChanged,
        vrmcRowDeleted,
        vrmcDestroying,
        vrmcRowAttributeColumnChanged,
        vrmcUpdateAll,
        vrmcRoundRowChanged,
        vrmcYearNetProfitLossRowChanged,
        vrmcDecimalsChanged,
        vrmcValueScaleChanged,
        vrmcLanguageChanged,
        vrmcShowValuesChanged,
        vrmcAttributeErrorsChanged,
        vrmcReinitialized,
        vrmcRowDblClicked,
        vrmcGetCurrentRow,
        vrmcUpdateMetadataColumns,
        rmi_RowChangedByUser = vrmcUpdateAll, // 001 (TAuditStorageUnit): a change of rows is made inside an update, whose end sends vrmcUpdateAll (the notices held during it are dropped)
        DoAddRow = vrmcRowAndChildrenChanged, DoDeleteRow = vrmcRowDeleted, DoEnd = vrmcUpdateAll, DoAddPeriod = vrmcReinitialized, DoDeletePeriod = vrmcUpdateMetadataColumns, // 001 (TPostAccountList)
    }
    /// <summary>
    /// Each bit is 1 shifted left by the command's ordinal; for example, vrmcDecimalsChanged has
    /// ordinal 8 and gets 256. The 17 commands need bits 0 to 16, beyond 16 bits, which is why the
    /// base type is uint. The aliases have no entries here.
    /// </summary>
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TVisualRowManagerCommand))]
    [TUnitName("CustomVisualRows")]
    public enum TVisualRowManagerCommands : uint
    {
        vrmcRowChanged = 1u,
        vrmcRowAndChildrenChanged = 2u,
        vrmcRowDeleted = 4u,
        vrmcDestroying = 8u,
        vrmcRowAttributeColumnChanged = 16u,
        vrmcUpdateAll = 32u,
        vrmcRoundRowChanged = 64u,
        vrmcYearNetProfitLossRowChanged = 128u,
        vrmcDecimalsChanged = 256u,
        vrmcValueScaleChanged = 512u,
        vrmcLanguageChanged = 1024u,
        vrmcShowValuesChanged = 2048u,
        vrmcAttributeErrorsChanged = 4096u,
        vrmcReinitialized = 8192u,
        vrmcRowDblClicked = 16384u,
        vrmcGetCurrentRow = 32768u,
        vrmcUpdateMetadataColumns = 65536u
    }
    /// <summary>
    /// Unlike TRowManagerNotification, the data argument is typed as a TCustomVisualRow.
    /// </summary>
    [TUnitName("CustomVisualRows")]
    public delegate void TVisualRowManagerNotification(TVisualRowManagerCommand aCommand, TCustomVisualRow aData);
}
