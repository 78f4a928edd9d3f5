/*
 * Several row-model pieces sit together here. An import reader takes "tag data" lines off the
 * front of a string list and keeps only whitelisted tags. Consolidated visual rows wrap
 * consolidated data rows. Storage read entries load the account row model manager, and older row
 * managers, from a stream. Hidden per-year round rows and their proxies rebuild after reloads, and
 * visual account rows handle visibility, attributes and drag-and-drop of accounts. A modal form
 * lets the user pick a drop zone, a drag list tracks whether every dragged row shares one class,
 * and a typed object list holds move accounts.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using ConsolidatedVisualRows;
using RowUnit;
using CustomVisualRows;
using ConsolidatedRows;

namespace CustomConsolidatedImportUnit
{
	/// <summary>
	/// Reads an import as a queue of "tag data" lines held in FImportList. Callers pull pairs with
	/// GetNextImportTag and can push one back with RestoreImportTag, so a reader can look at a tag
	/// and leave it for another reader.
	/// </summary>
	public class TCustomConsolidatedImport
	{
		protected internal const string icBokslutVersion = "#BokslutVersion";
		protected internal const string icVersion = "#Version";
		protected internal const string icIsFirstYear = "#IsFirstYear";
		protected internal const string icValueScale = "#ValueScale";
		protected internal const string icValueScaleNothing = "nothing";
		protected internal const string icValueScaleThousend = "thousend";
		protected internal const string icValueScaleMillion = "million";
		protected internal const string icRoundRow = "#RoundRow";
		protected internal const string icRowtype = "#Rowtype";
		protected internal const string icGuid = "#GUID";
		protected internal const string icRowText = "#Rowtext";
		protected internal const string icLastYearValue = "#LastYearValue";
		protected internal const string icThisYearValue = "#ThisYearValue";
		protected internal const string icChildCount = "#ChildCount";
		protected internal const string icLastYearScaledValue = "#LastYearScaledValue";
		protected internal const string icThisYearScaledValue = "#ThisYearScaledValue";
		protected internal const string icRowKind = "#Rowkind";
		protected internal const string icrkOT = "OT";
		protected internal const string icrkAT = "AT";
		protected internal const string icrkKS = "KS";
		protected internal const string icrkLS = "LS";
		protected internal const string icrkOR = "OR";
		protected internal const string icrkEK = "EK";
		/// <summary>
		/// Each tag is preceded by "|", and a tag is accepted when "|" plus the tag occurs anywhere
		/// in this string. For example, "#GUID" is found as "|#GUID".
		/// </summary>
		protected internal const string AllAllowedTags = "|#BokslutVersion|#Version|#RoundRow|#Rowtype|#GUID|#Rowtext|#LastYearValue|#ThisYearValue|#ChildCount|#Rowkind|#ValueScale|#LastYearScaledValue|#ThisYearScaledValue|#IsFirstYear";

		/// <summary>
		/// Pending import lines; both methods below work only on index 0, so the list is consumed
		/// front to back.
		/// </summary>
		protected internal TStringList FImportList;

		/// <summary>
		/// Removes lines from the front until one has an allowed tag, splitting each at its first
		/// space. For "#Version 3", Pos gives 9, so Data is "3" and Tag is "#Version". Lines with
		/// other tags are dropped for good. Returns false when the list runs out, and then Tag and
		/// Data still hold the last discarded line, or are left unchanged if the list was empty.
		/// </summary>
		protected internal bool GetNextImportTag(ref string Tag, ref string Data)
		{
			int X;
			bool Result = false;
			while (FImportList.Count > 0 && !Result)
			{
				Tag = FImportList.get_Strings(0);
				FImportList.Delete(0);
				// Pos is 1-based and returns 0 when there is no space.
				X = Borland.Delphi.Units.System.Pos(" ", Tag);
				Data = Tag.Substring(X + 1 - 1, Tag.Length - X);
				// Max keeps the length at 0 when there is no space: the tag becomes empty and the
				// whole line becomes Data. The empty tag still passes the check below, because "|"
				// alone occurs in the list.
				Tag = Tag.Substring(1 - 1, System.Math.Max(X - 1, 0));
				Result = Borland.Delphi.Units.System.Pos("|" + Tag, AllAllowedTags) > 0;
			}
			return Result;
		}

		/// <summary>
		/// Rebuilds the line with one space and puts it back at the front, so the next
		/// GetNextImportTag returns this same pair.
		/// </summary>
		protected internal void RestoreImportTag(string Tag, string Data)
		{
			FImportList.Insert(0, Tag + " " + Data);
		}
	}
}

namespace ConsolidatedVisualRows
{
	public partial class TConsolidatedVisualRowManager : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager
	{
		internal partial class TDataEntry : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry
		{
			/// <summary>
			/// aInfo must be a TAccountRowModelManager; it receives the data id first and the id
			/// second.
			/// </summary>
			protected internal override CustomVisualRows.TCustomVisualRowManager CreateRowManager(object aInfo, [In] string aId, [In] string aDataId)
			{
				return ((AccountRowModelManagerUnit.TAccountRowModelManager)aInfo).InsertConsolidatedVisualRowManager(aDataId, aId);
			}

			public TDataEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
				: base(aIndexNode, MetaData)
			{
			}
		}

		/// <summary>
		/// Returned by GetEntryType as the storage entry type of this manager.
		/// </summary>
		internal const string StorageId = "ConsolidatedVisualAccountRowManager";

		protected internal override string GetEntryType()
		{
			return StorageId;
		}

		protected internal override void RowManagerNotification([In] CustomDataRows.TRowManagerCommand aCommand, object aData)
		{
			base.RowManagerNotification(aCommand, aData);
		}

		/// <summary>
		/// Visual rows for ordinary data rows are created visible.
		/// </summary>
		protected internal override TCustomVisualDataRow CreateVisualRow([In] CustomDataRows.TCustomDataRow aDataRow)
		{
			return new TConsolidatedVisualRow(this, aDataRow, true);
		}

		/// <summary>
		/// The root wraps the data manager's root, which must be a TConsolidatedRow, and is created
		/// not visible.
		/// </summary>
		protected internal override TRow CreateRoot()
		{
			return new TConsolidatedVisualRow(this, (TConsolidatedRow)(object)DataRowManager.Root, false);
		}

		/// <summary>
		/// Init binds the data manager before InitAfterConstruction runs.
		/// </summary>
		public TConsolidatedVisualRowManager([In] TConsolidatedRowManager aDataRowManager)
		{
			Init(aDataRowManager);
			InitAfterConstruction();
		}

		/// <summary>
		/// Disposed_ makes repeated calls do nothing. FDestroying is set before base teardown, so
		/// code that checks it during teardown can tell the row manager is going away.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FDestroying = true;
				base.Destroy();
				Disposed_ = true;
			}
		}
	}
}

namespace ConsolidatedVisualRows
{
	/// <summary>
	/// Visual row over a TConsolidatedRow; every cast of DataRow here assumes that type.
	/// </summary>
	public class TConsolidatedVisualRow : CustomRuntimeVisualRows.TCustomRuntimeVisualDataRow
	{
		internal TConsolidatedRow.TKind GetKind()
		{
			return ((TConsolidatedRow)(object)DataRow).Kind;
		}

		public override bool GetShowValues()
		{
			return true;
		}

		/// <summary>
		/// Copies the data row's values into the visual values first, so the base update works on
		/// the current data.
		/// </summary>
		public override void UpdateVisualValues()
		{
			Values.Assign(((TConsolidatedRow)(object)DataRow).Values, -1);
			base.UpdateVisualValues();
		}

		/// <summary>
		/// Picks a placeholder caption by the data row's kind. None and root kinds get an empty
		/// string, header, row and sum get their own text, and other kinds, or a missing data row,
		/// use the base caption.
		/// </summary>
		public override string GetEmptyCaption()
		{
			string Result;
			if (DataRow != null)
			{
				switch (((TConsolidatedRow)(object)DataRow).Kind)
				{
					case TConsolidatedRow.TKind.cdrkNone:
						Result = "";
						break;
					case TConsolidatedRow.TKind.cdrkHeader:
						Result = AccountRowManagerStrings.Units.AccountRowManagerStrings.HeaderWithoutCaption;
						break;
					case TConsolidatedRow.TKind.cdrkRow:
						Result = AccountRowManagerStrings.Units.AccountRowManagerStrings.RowWithoutCaption;
						break;
					case TConsolidatedRow.TKind.cdrkSum:
						Result = AccountRowManagerStrings.Units.AccountRowManagerStrings.SumWithoutCaption;
						break;
					case TConsolidatedRow.TKind.cdrkRoot:
						Result = "";
						break;
					default:
						Result = base.GetEmptyCaption();
						break;
				}
			}
			else
			{
				Result = base.GetEmptyCaption();
			}
			return Result;
		}

		[System.ComponentModel.Browsable(false)]
		public TConsolidatedRow.TKind Kind
		{
			get
			{
				return GetKind();
			}
		}

		public TConsolidatedVisualRow([In] TCustomVisualRowManager aRowmanager, [In] CustomDataRows.TCustomDataRow aRow, [DefaultParameterValue(true)] bool aVisible)
			: base(aRowmanager, aRow, aVisible)
		{
		}
	}
}

namespace AccountRowModelManagerUnit
{
	public partial class TAccountRowModelManagerReadEntry : StorageTypes.TStorageReadEntry
	{
		/// <summary>
		/// Copied into every child read entry before it is read.
		/// </summary>
		internal bool FDontReadVisualRowManager;

		/// <summary>
		/// Only index 0 is handled. The storage unit's model manager is fetched or inserted, its
		/// old template metadata is freed, and a fresh file-kind metadata object is read from the
		/// stream.
		/// </summary>
		public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
		{
			TAccountRowModelManager Lmanager;
			if (aIndex == 0)
			{
				Lmanager = (TAccountRowModelManager)((PelviZo.TMEPStorageUnit)aInfo).InsertModelManager(TAccountRowModelManager.MetaTAccountRowModelManager.Instance);
				Lmanager.FTemplateMetadata.Free();
				Lmanager.FTemplateMetadata = new TemplateMetadataUnit.TTemplateMetadata(TemplateMetadataUnit.TTemplateKind.tkFile, "");
				Lmanager.FTemplateMetadata.Read(aStream, true);
			}
		}

		/// <summary>
		/// Gets the same model manager and reads each child with it as info, after copying the flag
		/// into the child. Every child must be a TCustomReadEntry. UpdateModelsMetadata runs once,
		/// after all children are loaded.
		/// </summary>
		public override bool ReadChildren(StorageTypes.IReadManager aReadManager, object aInfo)
		{
			TAccountRowModelManager Lmanager;
			int i;
			int LastIndex;
			CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry Lee;
			Lmanager = (TAccountRowModelManager)((PelviZo.TMEPStorageUnit)aInfo).InsertModelManager(TAccountRowModelManager.MetaTAccountRowModelManager.Instance);
			LastIndex = ChildCount - 1;
			for (i = 0; i <= LastIndex; i++)
			{
				Lee = (CustomRuntimeRows.TCustomRuntimeDataRowManager.TCustomReadEntry)this[i];
				Lee.DontReadVisualRowManager = DontReadVisualRowManager;
				aReadManager.ReadEntry(this[i], Lmanager);
			}
			Lmanager.UpdateModelsMetadata();
			return true;
		}

		[System.ComponentModel.Browsable(false)]
		public bool DontReadVisualRowManager
		{
			get
			{
				return FDontReadVisualRowManager;
			}
			set
			{
				FDontReadVisualRowManager = value;
			}
		}

		public TAccountRowModelManagerReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
			: base(aIndexNode, MetaData)
		{
		}
	}
}

namespace AccountRows
{
	public partial class TOldDataRowManagerReadEntry : StorageTypes.TStorageReadEntry
	{
		/// <summary>
		/// Set from the index node by ReadFromIndex, which must run before ReadData uses FId.
		/// </summary>
		internal string FId;
		internal string FTemplateFileName;

		protected internal override void ReadFromIndex(IXMLNode aNode)
		{
			FId = aNode.GetChildNodes().GetNode("data-type").GetText();
			FTemplateFileName = aNode.GetChildNodes().GetNode("template-filename").GetText();
		}

		/// <summary>
		/// aIndex is ignored. The row manager for FId is inserted in the model manager and loaded
		/// straight from the stream.
		/// </summary>
		public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
		{
			AccountRowModelManagerUnit.TAccountRowModelManager Manager;
			TDataRowManager DataRowManager;
			Manager = (AccountRowModelManagerUnit.TAccountRowModelManager)((PelviZo.TMEPStorageUnit)aInfo).InsertModelManager(AccountRowModelManagerUnit.TAccountRowModelManager.MetaTAccountRowModelManager.Instance);
			DataRowManager = Manager.InsertRowManager(FId);
			DataRowManager.LoadStream(aStream, false);
		}

		public TOldDataRowManagerReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
			: base(aIndexNode, MetaData)
		{
		}
	}
}

namespace AccountVisualRows
{
	/// <summary>
	/// Hidden row that belongs to one year index of its parent visual data row and passes its value
	/// changes up to that parent.
	/// </summary>
	public class TVisualRoundRow : CustomVisualRows.TCustomVisualRow
	{
		internal int FYearIndex;

		/// <summary>
		/// Applies the change from old to new values to the parent and refreshes it. It does
		/// nothing when there is no parent (the null check yields null, not false) or when the
		/// parent is being destroyed.
		/// </summary>
		internal void ValuesChanged([In] AccountRowManagerTypes.TARMValues OldValues, [In] AccountRowManagerTypes.TARMValues NewValues)
		{
			TCustomVisualDataRow L;
			L = (TCustomVisualDataRow)Parent;
			if (L?.Destroying == false)
			{
				L.Values.SetChanges(OldValues, NewValues);
				L.UpdateVisualValues();
			}
		}

		/// <summary>
		/// Can be dropped as a child onto any other visual data row that allows accounts; all other
		/// targets use the base rule.
		/// </summary>
		protected internal override AccountRowManagerTypes.TRowZones DragOverSourceRow([In] TCustomVisualRow Destination)
		{
			AccountRowManagerTypes.TRowZones Result;
			if (Destination is TCustomVisualDataRow && !object.Equals(Destination, Parent) && ((TCustomVisualDataRow)(object)Destination).DataRow.AccountsAllowed())
			{
				Result = AccountRowManagerTypes.TRowZones.rzAsChild;
			}
			else
			{
				Result = base.DragOverSourceRow(Destination);
			}
			return Result;
		}

		/// <summary>
		/// The caption gets a year suffix only when the data manager does not use the same round
		/// row for all years: 0 adds the closing balance text, 1 the opening balance text, and any
		/// other index, e.g. 2, the balance format filled with "2".
		/// </summary>
		public TVisualRoundRow(TVisualRowManager aRowManager, int aYearIndex)
			: base(aRowManager, true)
		{
			FYearIndex = aYearIndex;
			Caption = AccountRowManagerStrings.Units.AccountRowManagerStrings.RoundRowCaption;
			if (!aRowManager.DataRowManager.SameRoundRow)
			{
				switch (FYearIndex)
				{
					case 0:
						Caption = Caption + " " + AccountRowManagerStrings.Units.AccountRowManagerStrings.ClosingBalanceStr;
						break;
					case 1:
						Caption = Caption + " " + AccountRowManagerStrings.Units.AccountRowManagerStrings.OpeningBalanceStr;
						break;
					default:
						Caption = Caption + " " + SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.BalanceStr, new object[] { SysUtils.IntToStr(FYearIndex) });
						break;
				}
			}
			Visible = false;
			// Every value change now goes through ValuesChanged to the parent.
			Values.OnValuesChanged = new AccountRowManagerTypes.TARMValuesChangedEvent(ValuesChanged);
		}

		/// <summary>
		/// Values are cleared while FDestroying is already set, before the base teardown.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FDestroying = true;
				Values.ClearValues();
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Stores the parent's data row and the year index so the row can be found again later. The
		/// parent must be a visual data row.
		/// </summary>
		public override TCustomVisualRowProxy CreateRowProxy()
		{
			return new TVisualRoundRowProxy(((TCustomVisualDataRow)(object)Parent).DataRow, FYearIndex);
		}
	}
}

namespace AccountVisualRows
{
	public class TVisualRoundRowProxy : CustomVisualRows.TCustomVisualRowProxy
	{
		internal int FYearIndex;

		public TVisualRoundRowProxy(CustomDataRows.TCustomDataRow aDataRow, int aYearIndex)
			: base(aDataRow)
		{
			FYearIndex = aYearIndex;
		}

		/// <summary>
		/// If the stored data row is the data manager's entry at this year index, the round row is
		/// created if needed and returned. Otherwise, if that entry exists, the visual row for that
		/// entry is searched for. Otherwise the result is null.
		/// </summary>
		public override TCustomVisualRow GetRow(TCustomVisualRowManager RowManager)
		{
			TCustomVisualRow Result = null;
			if (object.Equals(FDataRow, RowManager.DataRowManager[FYearIndex]))
			{
				TVisualRowManager LM;
				LM = (TVisualRowManager)(object)RowManager;
				LM.InitVisualRoundRow(FYearIndex);
				Result = (TVisualRoundRow)LM.FVisualRoundRows.get_Items(FYearIndex);
			}
			else if (RowManager.DataRowManager[FYearIndex] != null)
			{
				Result = FindVisualDataRow(RowManager, RowManager.DataRowManager[FYearIndex]);
			}
			return Result;
		}
	}
}

namespace AccountVisualRows
{
	public partial class TVisualAccountRow : CustomRuntimeVisualRows.TRuntimeAccountRow
	{
		/// <summary>
		/// Account rows are hidden whenever the manager's ShowAccounts is off; otherwise the base
		/// visibility decides.
		/// </summary>
		protected internal override bool GetVisible()
		{
			bool Result;
			if (!((TVisualRowManager)(object)RowManager).ShowAccounts || !base.GetVisible())
			{
				Result = false;
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Attributes belong to the account interval that owns this row's account list, not to the
		/// row itself.
		/// </summary>
		protected internal override RowAttributeUnit.TRowAttributeList GetRowAttributes()
		{
			return ((AccountRowIntervalUnit.TRowAccountInterval)RowAccountList.GetRowAccountIntervalOwner().GetInstance()).RowAttributes;
		}

		/// <summary>
		/// Changes are applied through the data row manager, keyed by account id and account list.
		/// </summary>
		protected internal override void SetRowAttributes([In] RowAttributeUnit.TRowAttributeList Value)
		{
			AccountRows.TDataRowManager LDataRowManager;
			LDataRowManager = (AccountRows.TDataRowManager)(object)((TVisualRowManager)(object)RowManager).DataRowManager;
			LDataRowManager.ModifyAccountAttributes(RowAccount.AccountId, RowAccountList, Value);
		}

		/// <summary>
		/// An account row from a different parent may be dropped after this row.
		/// </summary>
		protected internal override AccountRowManagerTypes.TRowZones DragOverRow([In] TCustomVisualRow Source)
		{
			AccountRowManagerTypes.TRowZones Result;
			if (Source is TVisualAccountRow && !object.Equals(Source.Parent, Parent))
			{
				Result = AccountRowManagerTypes.TRowZones.rzAfter;
			}
			else
			{
				Result = base.DragOverRow(Source);
			}
			return Result;
		}

		/// <summary>
		/// For an account row, the account moves under this row's parent data row, or under its
		/// first sub-row when it has sub-rows. RowZone is not used in that case.
		/// </summary>
		protected internal override void DragDropRow([In] TCustomVisualRow Source, AccountRowManagerTypes.TRowZone RowZone)
		{
			AccountRows.TDataRow LDataRow;
			if (Source is TVisualAccountRow)
			{
				TVisualAccountRow L;
				L = (TVisualAccountRow)Source;
				LDataRow = (AccountRows.TDataRow)(object)((TVisualRow)(object)Parent).DataRow;
				if (LDataRow.HasSubRows())
				{
					LDataRow = (AccountRows.TDataRow)(object)LDataRow.FirstSubRow();
				}
				LDataRow.RowManager.MoveAccount(L.RowAccount.AccountId, L.RowAccountList, LDataRow);
			}
			else
			{
				base.DragDropRow(Source, RowZone);
			}
		}

		/// <summary>
		/// After the base handling, attribute observers are told about the change from the old
		/// values to the current visual values, with an empty attribute id.
		/// </summary>
		protected internal override void DoValuesChanged(AccountRowManagerTypes.TARMValues OldValues)
		{
			base.DoValuesChanged(OldValues);
			((AccountRowIntervalUnit.TRowAccountInterval)RowAccountList.GetRowAccountIntervalOwner().GetInstance()).RowAttributes
				.UpdateAttributeObservers(this, "", new AccountRowManagerTypes.TValueChangedNotification(((TVisualRowManager)(object)RowManager).AttributeValueChangedNotification), OldValues, VisualValues);
		}

		protected internal override bool AdjustAccountValues(AccountRowManagerTypes.TARMValues AccountValues)
		{
			return RowAccountList.AdjustValues(RowAccount, AccountValues, RowManager);
		}

		/// <summary>
		/// EmptyValues stands in for the old values, so the observer receives the full current
		/// value.
		/// </summary>
		public override void RefreshAttributeObservers([In] string AttributeId, [In] AccountRowManagerTypes.TValueChangedNotification Observer)
		{
			base.RefreshAttributeObservers(AttributeId, Observer);
			((AccountRowIntervalUnit.TRowAccountInterval)RowAccountList.GetRowAccountIntervalOwner().GetInstance()).RowAttributes
				.UpdateAttributeObservers(this, AttributeId, Observer, AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, VisualValues);
		}

		public TVisualAccountRow([In] CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager aRowmanager, [In] RowAccountUnit.TAccountProxy aAccount)
			: base(aRowmanager, aAccount)
		{
		}
	}
}

namespace ChooseRowZoneFormUnit
{
	public partial class TChooseRowZoneForm : Borland.Vcl.TForm
	{
		public TButton OkButton;
		public TButton CancelButton;
		public TLabel Label1;
		public TRadioButton TopRadioButton;
		public TRadioButton BottomRadioButton;
		public TRadioButton MiddleRadioButton;

		/// <summary>
		/// Hides the radio buttons for zones that are not allowed and moves the visible ones up,
		/// keeping the design spacing between them. With Top at 10 and Bottom at 50 (W = 40), zones
		/// after and as-child hide Top, check Bottom, move Bottom to 10 and put Middle at 50. With
		/// all three zones, Bottom stays at 50 and Middle goes to 90.
		/// </summary>
		internal void Init(AccountRowManagerTypes.TRowZones RowZones)
		{
			int W;
			int Wop;
			Wop = TopRadioButton.Top;
			W = BottomRadioButton.Top - TopRadioButton.Top;
			if ((RowZones & AccountRowManagerTypes.TRowZones.rzBefore) == 0)
			{
				TopRadioButton.Visible = false;
				BottomRadioButton.Checked = true;
			}
			else
			{
				Wop = BottomRadioButton.Top;
			}
			// If Bottom was checked because Top was hidden and Bottom is hidden as well, the check
			// moves to Middle.
			if ((RowZones & AccountRowManagerTypes.TRowZones.rzAfter) == 0)
			{
				BottomRadioButton.Visible = false;
				if (BottomRadioButton.Checked)
				{
					MiddleRadioButton.Checked = true;
				}
			}
			else
			{
				BottomRadioButton.Top = Wop;
				Wop = Wop + W;
			}
			if ((RowZones & AccountRowManagerTypes.TRowZones.rzAsChild) == 0)
			{
				MiddleRadioButton.Visible = false;
			}
			else
			{
				MiddleRadioButton.Top = Wop;
			}
		}

		/// <summary>
		/// Top wins over Bottom; if neither is checked, the zone is as-child.
		/// </summary>
		internal void GetData(out AccountRowManagerTypes.TRowZone Zone)
		{
			if (TopRadioButton.Checked)
			{
				Zone = AccountRowManagerTypes.TRowZone.rzBefore;
			}
			else if (BottomRadioButton.Checked)
			{
				Zone = AccountRowManagerTypes.TRowZone.rzAfter;
			}
			else
			{
				Zone = AccountRowManagerTypes.TRowZone.rzAsChild;
			}
		}

		/// <summary>
		/// The form is created without an owner and freed in finally. OK returns true with the
		/// chosen zone; any other result returns false with the zone set to as-child.
		/// </summary>
		public static bool ShowDialog(TChooseRowZoneForm.MetaTChooseRowZoneForm Self, AccountRowManagerTypes.TRowZones RowZones, out AccountRowManagerTypes.TRowZone Zone)
		{
			TChooseRowZoneForm LChooseRowZoneForm;
			bool Result;
			LChooseRowZoneForm = new TChooseRowZoneForm(null);
			try
			{
				LChooseRowZoneForm.Init(RowZones);
				Result = LChooseRowZoneForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result)
				{
					LChooseRowZoneForm.GetData(out Zone);
				}
				else
				{
					Zone = AccountRowManagerTypes.TRowZone.rzAsChild;
				}
			}
			finally
			{
				LChooseRowZoneForm.Free();
			}
			return Result;
		}

		public TChooseRowZoneForm(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}

namespace CustomVisualRows
{
	/// <summary>
	/// List of dragged visual rows that keeps SameRowClass up to date on every change to its
	/// contents.
	/// </summary>
	public class TCustomVisualRowDragList : Borland.Vcl.TList, IDisposable
	{
		internal bool FDestroying;
		internal bool FSameRowClass;

		internal TCustomVisualRow GetRow(int Index)
		{
			return (TCustomVisualRow)base.get_Items(Index);
		}

		internal void SetRow(int Index, [In] TCustomVisualRow Value)
		{
			base.set_Items(Index, Value);
		}

		/// <summary>
		/// Compares the class name of each item with the first, ordinally, and stops at the first
		/// difference. An empty list counts as the same class. Once Dispose has run, the flag is no
		/// longer updated.
		/// </summary>
		protected override void Notify(object Ptr, TListNotification Action)
		{
			int i;
			int LastIndex;
			string S;
			if (!FDestroying)
			{
				if (Count > 0)
				{
					FSameRowClass = true;
					S = TObjectHelper.ClassName(TObjectHelper.ClassType(base.get_Items(0)));
					LastIndex = Count - 1;
					for (i = 1; i <= LastIndex; i++)
					{
						if (string.CompareOrdinal(S, TObjectHelper.ClassName(TObjectHelper.ClassType(base.get_Items(i)))) != 0)
						{
							FSameRowClass = false;
							break;
						}
					}
				}
				else
				{
					FSameRowClass = true;
				}
			}
			base.Notify(Ptr, Action);
		}

		public TCustomVisualRowDragList()
		{
			FSameRowClass = true;
		}

		/// <summary>
		/// Only stops the recalculation in Notify; the list itself is not cleared.
		/// </summary>
		public void Dispose()
		{
			FDestroying = true;
		}

		[System.Runtime.CompilerServices.IndexerName("Rows")]
		[System.ComponentModel.Browsable(false)]
		public TCustomVisualRow this[int Index]
		{
			get
			{
				return GetRow(Index);
			}
			[param: In]
			set
			{
				SetRow(Index, value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool SameRowClass
		{
			get
			{
				return FSameRowClass;
			}
		}
	}
}

namespace RowAccountUnit
{
	/// <summary>
	/// Typed view over TObjectList; the base ownership setting decides whether removed items are
	/// freed.
	/// </summary>
	public class TMoveAccountList : Borland.Vcl.TObjectList
	{
		internal TMoveAccount GetMoveAccount(int Index)
		{
			return (TMoveAccount)base.get_Items(Index);
		}

		internal void SetMoveAccount(int Index, [In] TMoveAccount Value)
		{
			base.set_Items(Index, Value);
		}

		[System.Runtime.CompilerServices.IndexerName("MoveAccount")]
		[System.ComponentModel.Browsable(false)]
		public TMoveAccount this[int Index]
		{
			get
			{
				return GetMoveAccount(Index);
			}
			[param: In]
			set
			{
				SetMoveAccount(Index, value);
			}
		}

		public TMoveAccountList()
		{
		}

		public TMoveAccountList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
}
