using System;
using System.Runtime.InteropServices;
using AccountRowManagerXml;
using Borland.Delphi;
using Borland.Vcl;

namespace RowAttributeUnit
{
	/// <summary>
	/// The Guid gives the interface a fixed identity for interop, so changing it breaks anything
	/// that looks the interface up by that identity.
	/// </summary>
	[Guid("B78113F2-EB70-42E4-A280-0F646418828E"), TUnitName("RowAttributeUnit")]
	public partial interface IRowAttribute
	{
        void AccountAdded(AccountRowManagerTypes.TBaseRowAccount aRowAccount, AccountRowManagerTypes.TBaseRowAccountList aRowAccountList);
        bool CheckAccount([In] AccountRowManagerTypes.TBaseRowAccount Account, AccountRowManagerTypes.TARMValues AdjustValues, object RowManager);
        void CheckAccountCaption([In] AccountRowManagerTypes.TBaseRowAccount Account, ref string Caption, object RowManager);
		string GetAccountId();
		string GetId();
		string GetDescription();
		string GetEqualString();
		object GetInstance();
		TRowAttributeOptions GetOptions();
		TRowAttributeVisualOptions GetVisualOptions();

		IRowAttribute CreateCopy();

        /// <summary>
        /// Equal and GetEqualString describe the same notion of sameness, so a change to one should
        /// be matched in the other.
        /// </summary>
        bool Equal(IRowAttribute CompareInfo);
        void GetDifferenceAsText(TStringList Difference, [In] IRowAttribute DiffAttr);

        /// <summary>
        /// aAccountItemPos is passed by reference so each rebuild stage can move the shared account
        /// position for the stages that follow.
        /// </summary>
        void RebuildRow(RowUnit.TRow aRow, TRowAttributeRebuildState aState, ref int aAccountItemPos);

        void UpdateAttributeObservers(object Sender, [In] string AttributeId, [In] AccountRowManagerTypes.TValueChangedNotification Observer, [In] AccountRowManagerTypes.TARMValues OldValues, [In] AccountRowManagerTypes.TARMValues NewValues);
        
		void SeekErrors(object Sender, AccountRowManagerTypes.TARMTimePoint TimePoint);
        void SetNotifier(TRowAttributeNotifier aNotifier);
        void Valid(TValidManager ValidManager);

        void NewFinancialYear();

        void ReadData(IXMLRowAttributeType XMLNode);
        void WriteData(IXMLRowAttributeType XMLNode, [In] AccountRowManagerTypes.TDataRowManagerStates State);

		TRowAttributeDataKind GetDataKind();
        /// <summary>
        /// The Variant attribute marks the result as a Delphi variant, so its type follows
        /// GetDataKind rather than being fixed.
        /// </summary>
        [return: Variant]
        object GetValue(string aLanguage, object aRow);
        void SetValue(string aLanguage, object aRow, [Variant] object Value);
		TStrings GetListValues(string aLanguage);
		int GetColumnWidth();
		string GetColumnCaption(string aLanguage);

		// -- Button
		void ButtonClicked(object Row);

		// -- Right click menu
		void GetRightClickMenuItems(TList List);
		void UpdateRightClickMenuItems(TPopupMenu PopupMenu, TList Rows, object aRowManager);
		TAction GetTemplateMenuAction(object aRowManager, int Counter);

        void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data);

		IRowAttributeMetaData NewMetaData();
        IRowAttributeMetaData ReadMetaData(IXMLAttributeMetaData aMetaData);

        IRowAttributeSetting ReadSetting(IXMLAttributeSetting aSetting);

        void InitAfterAddNewRow();
	}

	[Guid("ACB2717F-48DD-4AE0-BB61-52B96DD68F9E"), TUnitName("RowAttributeUnit")]
	public interface IRowAttributeMetaData
	{
		object GetInstance();
		string GetId();
		bool GetVisible();

        void WriteData(IXMLAttributeMetaData XMLAttributeMetaData);

        void SetNotifier(TRowAttributeMetaDataNotifier aNotifier);

        void NewFinancialYear();

        void HandleExclusion(AccountRowManagerTypes.TExclusionCommand Command, [In] AccountRowManagerTypes.TExclusionData Data);

        /// <summary>
        /// DataIndex in the methods below should range from 0 to GetDataCount minus 1.
        /// </summary>
        int GetDataCount();
        TRowAttributeDataKind GetDataKind(int DataIndex);
        [return: Variant]
        object GetValue(string aLanguage, object aRow, IRowAttribute RowAttribute, int DataIndex, bool EditMode);
        void SetValue(string aLanguage, object aRow, IRowAttribute RowAttribute, int DataIndex, [Variant] object Value);
        TStrings GetListValues(string aLanguage, int DataIndex);
        int GetColumnWidth(int DataIndex);
        string GetColumnCaption(string aLanguage, int DataIndex);

        // -- Button
        void ButtonClicked(object Row, int DataIndex);

        TRowAttributeVisualOptions GetVisualOptions(int DataIndex);

        bool GetAccountRowVisible(object aRow, object aRowAccount);

        bool DragOver(object DragRow, object DestinationRow);
    }

    [TUnitName("RowAttributeUnit"), Guid("A1673815-C836-4D17-9B7E-FFBBED27F5DB")]
    public interface IRowAttributeSetting
    {
        object GetInstance();
        string GetId();

        bool GetVisible();
        void SetVisible(bool Value);

        void WriteData(IXMLAttributeSetting XMLAttributeSetting);

        void SetNotifier(TRowAttributeSettingNotifier aNotifier);
    }

	[TUnitName("RowAttributeUnit")]
	public enum TRowAttributeDataKind : byte
	{
		radkNothing,
		radkString,
		radkBoolean,
		radkListSelect,
		radkButton,
		radkButtonWithText
	}

	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeOption : byte
	{
		raoAllRows,
		raoRow,
		raoInterval,
		raoAccount,
		raoSum,
		raoDontSave,
		raoDontSaveAsTemplate,
		raoShowInColumns
	}
	
	/// <summary>
	/// Each flag is the bit 1 shifted by the ordinal of the matching TRowAttributeOption, for
	/// example raoSum has ordinal 4 and value 16, so the two enums must keep the same order.
	/// </summary>
	[Flags, TUnitName("RowAttributeUnit"), TSetElementType(typeof(TRowAttributeOption)), Serializable]
	public enum TRowAttributeOptions : byte
	{
		raoAllRows = 1,
		raoRow = 2,
		raoInterval = 4,
		raoAccount = 8,
		raoSum = 16,
		raoDontSave = 32,
		raoDontSaveAsTemplate = 64,
		raoShowInColumns = 128
	}

	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeVisualOption : byte
	{
		ravoAlignLeft,
		ravoAlignRight,
		ravoAlignCenter,
		ravoReadOnly,
		ravoShowRowInSettings
	}
	
	/// <summary>
	/// Each value is the bit 1 shifted by the ordinal of the matching TRowAttributeVisualOption,
	/// for example ravoReadOnly has ordinal 3 and value 8.
	/// </summary>
	[Flags, Serializable, TUnitName("RowAttributeUnit"), TSetElementType(typeof(TRowAttributeVisualOption))]
	public enum TRowAttributeVisualOptions : byte
	{
		ravoAlignLeft = 1,
		ravoAlignRight = 2,
		ravoAlignCenter = 4,
		ravoReadOnly = 8,
		ravoShowRowInSettings = 16
	}

	[TUnitName("RowAttributeUnit")]
	public delegate bool TIterateAttributeCallback(object aOwner, IRowAttribute Attribute, object Data);

	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeCommand : byte
	{
		racGetRowManager,
		racValueChanged,
		racGetDataRow,
		racDestroying,
		racUpdateContents
	}

	/// <summary>
	/// Data is passed by reference so the handler can return a result through it, for example a row
	/// manager for racGetRowManager.
	/// </summary>
	[TUnitName("RowAttributeUnit")]
	public delegate int TRowAttributeNotifier(IRowAttribute Sender, TRowAttributeCommand Command, ref object Data);

	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeSettingCommand : byte
	{
		rascGetRowMananger,
		sncGetOwner = rascGetRowMananger, // 048's name
	}

	[TUnitName("RowAttributeUnit")]
	public delegate int TRowAttributeSettingNotifier(IRowAttributeSetting Sender, TRowAttributeSettingCommand Command, ref object Data);

	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeMetaDataCommand : byte
	{
		ramdcAttributeChanged,
		ramdcGetRowManager,
        ramdcUpdateColumns
    }
	
	[TUnitName("RowAttributeUnit")]
	public delegate int TRowAttributeMetaDataNotifier(IRowAttributeMetaData Sender, TRowAttributeMetaDataCommand Command, ref object Data);

	/// <summary>
	/// The order here is the order of stages in a rebuild, so inserting a value shifts every later
	/// ordinal.
	/// </summary>
	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeRebuildState : byte
	{
		rarsBeforeChildren,
		rarsAfterChildren,
		rarsBeforeAccounts,
		rarsAfterAccounts,
		rarsFinished,
		rarsHidden,
		rarsSumRow
	}
	
	[TUnitName("RowAttributeUnit")] 
	public enum TRowAttributeErrorCommand : byte
	{
		raecGetVisualRowManager,
		raecErrorsChanged
	}

	[TUnitName("RowAttributeUnit")]
	public delegate int TRowAttributeErrorNotifier(TAttributeError Sender, TRowAttributeErrorCommand Command, ref object Data);

#if ROW_ATTRIBUTE_REPEAT // repeat of RowAttributeUnit.cs and RowAttributeUnit.AttributesAndMetaData.cs
	[TUnitName("RowAttributeUnit")]
	public partial class TRowAttributeList : System.IDisposable
	{
    }

    [TUnitName("RowAttributeUnit")]
	public abstract partial class TCustomRowAttribute : IRowAttribute
	{
    }

	[TUnitName("RowAttributeUnit")]
	public class TValidManager
    {
    }

	[TUnitName("RowAttributeUnit")]
	public partial class TRowAttributeMetaDataList : System.IDisposable
    {
    }

    /// <summary>
    /// Used to allow unknown metadata to be stored persistent
    /// </summary>
	internal class TUnknownRowAttributeMetaData : TCustomRowAttributeMetaData
    {
    }

    /// <summary>
    /// Used to allow unknown attributes to be stored persistent
    /// </summary>
	internal class TUnknownRowAttribute : TCustomRowAttribute
    {
    }
#endif
}
