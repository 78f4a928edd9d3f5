/*
 * Marks a data row as asset, debt or neither, and checks the signs of its child account rows' two
 * values at set points of the row manager's edit cycle. It raises one attribute error per row and
 * account whose sign does not fit the kind. SeekErrors runs this as mark-and-sweep: it clears
 * FUsed on every error of this class, CheckValue and UpdateError set it again for problems still
 * found, and a later pass deletes the errors left unmarked. Shared metadata, found in the row
 * manager under Id, keeps the errors marked as ignored and the intervals of excluded accounts per
 * chart-of-accounts id, and reads and writes both as XML. A singleton constructor holds the shared
 * list of choices and the settings action, which finds its template row manager through a static
 * field set by GetTemplateMenuAction.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SplitAccountRowAttributeUnit;
using AssetOrDebtRowAttributeUnit;
using AssetOrDebtSettingsFormUnit;
using RowAttributeUnit;
using RowAttributeFactoryUnit;
using AccountVisualRows;
using AccountRowManagerXml;
using IXMLAttributeMetaData = AccountRowManagerXml.IXMLAttributeMetaData;
using Borland.Vcl;
using CustomVisualRows;
using IXMLRowAttributeType = AccountRowManagerXml.IXMLRowAttributeType;
using AccountRowManagerTypes;
using AccountRows;
using AccountIntervalUnit;
using CustomTemplateRows;
using CustomRuntimeVisualRows;
using AssetOrDebtRowAttributeStrings.Units;
using AssetOrDebtStrings = AssetOrDebtRowAttributeStrings.Units.AssetOrDebtRowAttributeStrings;
using SysUtils = Borland.Vcl.Units.SysUtils;
using CustomDataRows;

namespace AssetOrDebtRowAttributeUnit
{
	/// <summary>
	/// The attribute itself: FADKind is its asset/debt setting, and FMetaData caches the shared
	/// metadata once GetAssetDebtMetaData has looked it up.
	/// </summary>
	[TUnitName("AssetOrDebtRowAttributeUnit")]
	public class TAssetOrDebtRowAttribute : TCustomRowAttribute
    {
		/// <summary>
		/// String list keyed by chart-of-accounts id whose objects are the interval lists it owns;
		/// ReadData fills it and TMetaData.Dispose clears it so each list is freed.
		/// </summary>
		public class TExcludedAccountList : Borland.Vcl.TStringList
        {
			/// <summary>
			/// Frees every attached object before the base class drops the entries, and nils each
			/// slot so no freed object stays reachable through the list.
			/// </summary>
			public override void Clear()
            {
				for (int I = 0; I <= Count - 1; I++)
                {
					TObjectHelper.Free(get_Objects(I));
					set_Objects(I, null);
                }
				base.Clear();
            }

			/// <summary>
			/// Deleting one entry frees only that entry's object, then nils the slot before the
			/// base delete removes it.
			/// </summary>
			public override void Delete(int Index)
            {
				TObjectHelper.Free(get_Objects(Index));
				set_Objects(Index, null);
				base.Delete(Index);
            }

			/// <summary>
			/// Forces the unit's class constructor to run before this type is first used, so
			/// unit-level initialization is in place; every nested type here repeats this.
			/// </summary>
			static TExcludedAccountList()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.AssetOrDebtRowAttributeUnit).TypeHandle);
            }
        }

		/// <summary>
		/// Which side of an account row breaks the sign rule; CheckValue maps a bad value at index
		/// 0 to adsClosing, at index 1 to adsOpening, and both bad to adsBoth.
		/// </summary>
		internal enum TAssetOrDebtState : byte { adsNothing, adsOpening, adsClosing, adsBoth }

		/// <summary>
		/// One reported sign problem, keyed by the data row id and the account id so FindError and
		/// the ignore settings can match it again across checks.
		/// </summary>
		internal class TError : TAttributeError, IDisposable
        {
			/// <summary>
			/// Mark flag for SeekErrors: cleared at the start of a pass, set by UpdateError while
			/// the problem is still present; errors left false are deleted.
			/// </summary>
			internal bool FUsed;
			internal string FRowId;
			/// <summary>
			/// Proxy to the account row, freed in Dispose; DragDrop resolves it against the dragged
			/// row's manager to find the account row again.
			/// </summary>
			internal TCustomVisualRowProxy FRowProxy;
			internal TAssetOrDebtKind FKind;
			internal TAssetOrDebtState FState;
			internal string FAccountId;
			protected internal bool Disposed_;
			/// <summary>
			/// Reports Id, the key under which the ignore metadata is stored in the row manager.
			/// </summary>
			protected internal override string GetAttributeId()
            {
				return Id;
            }

			/// <summary>
			/// Ignored means the metadata holds a setting with the same row and account id; with no
			/// metadata registered under Id for the manager, nothing is ignored.
			/// </summary>
			protected internal override bool GetIgnore()
            {
				bool Result;
				IRowAttributeMetaData MetaData;
				MetaData = ((TCustomVisualRowManager)GetRowManager()).DataRowManager.RowAttributesMetaData[Id];
				if (MetaData != null)
                {
					Result = ((TMetaData)MetaData.GetInstance()).GetIgnore(this);
                }
				else
                {
					Result = false;
                }
				return Result;
            }

			/// <summary>
			/// Unlike GetIgnore, creates and registers an empty TMetaData when the manager has
			/// none, so marking an error ignored always has somewhere to be stored.
			/// </summary>
			protected internal override void SetIgnore( [In] bool Value)
            {
				IRowAttributeMetaData MetaData;
				MetaData = ((TCustomVisualRowManager)GetRowManager()).DataRowManager.RowAttributesMetaData[Id];
				if (MetaData == null)
                {
					MetaData = new TMetaData();
					((TCustomVisualRowManager)GetRowManager()).DataRowManager.RowAttributesMetaData.AddMetaData(MetaData);
                }
				((TMetaData)MetaData.GetInstance()).SetIgnore(this, Value);
            }

			/// <summary>
			/// Copies the ids out of the row at creation, so later lookups match by value;
			/// Row.Parent must be a TCustomVisualDataRow or the cast throws.
			/// </summary>
			public TError(TAssetOrDebtKind aKind, TVisualAccountRow Row, TAssetOrDebtState aState)
                : base()
            {
				FKind = aKind;
				FState = aState;
				FAccountId = Row.RowAccount.AccountId;
				// FRowId is the id of the owning data row, not of the account row itself.
				FRowId = ((TCustomVisualDataRow)Row.Parent).DataRow.ID;
				FRowProxy = Row.CreateRowProxy();
				UpdateCaption(Row);
            }

			/// <summary>
			/// Disposed_ keeps the proxy from being freed twice.
			/// </summary>
			public virtual void Dispose()
            {
				if (!Disposed_)
                {
					FRowProxy.Free();
					Disposed_ = true;
                }
            }

			/// <summary>
			/// The format is picked from kind and state and receives the account id, then the
			/// account name; with adkNothing or adsNothing the format is empty, so the caption is
			/// empty too.
			/// </summary>
			public void UpdateCaption(TVisualAccountRow Row)
            {
				string Caption;
				Caption = GetCaptionFormat(FKind, FState);
				Caption = Borland.Vcl.Units.SysUtils.Format(Caption, new object[] { Row.RowAccount.AccountId, Row.RowAccount.AccountName });
				base.Caption = Caption;
            }

			/// <summary>
			/// Linear scan for the first error of this class whose row id and account id both
			/// compare equal; other error types in the list are skipped, and null is returned when
			/// none match.
			/// </summary>
			public static TError FindError(TAttributeErrorList AttributeErrors, [In] string aRowId, [In] string aAccountId)
            {
				TError Result;
				Result = null;
				for (int I = 0; I <= AttributeErrors.Count - 1; I++)
                {
					if ((AttributeErrors[I] is TError) && System.String.Compare(((TError)AttributeErrors[I]).FRowId, aRowId) == 0 && System.String.Compare(((TError)AttributeErrors[I]).FAccountId, aAccountId) == 0)
                    {
						Result = (TError)AttributeErrors[I];
						break;
                    }
                }
				return Result;
            }

			/// <summary>
			/// Dropping a data row on the error splits the flagged values of the account out of
			/// that row: only the sides the state marks are filled and flagged in ShouldSplit. Any
			/// other source falls back to the base behaviour.
			/// </summary>
			public override void DragDrop( [In] object Source, TRowZone RowZone)
            {
				bool[] ShouldSplit;
				if (Source is TCustomVisualDataRow)
                {
					TVisualAccountRow SourceAccountRow;
					TCustomVisualDataRow SourceAssetOrDebtRow;
					SourceAssetOrDebtRow = (TCustomVisualDataRow)Source;
					// The proxy is resolved in the manager of the dragged row; when it yields no
					// row, nothing happens.
					SourceAccountRow = (TVisualAccountRow)FRowProxy.GetRow(SourceAssetOrDebtRow.RowManager);
					if (SourceAccountRow != null)
                    {
						TARMValues Values;
						Values = new TARMValues();
						try
                        {
							// Example: with adsClosing, ShouldSplit is {true, false} and only
							// Values[0] is taken from the account row; with adsBoth both values
							// are copied.
							ShouldSplit = new bool[2];
							ShouldSplit[0] = (FState == TAssetOrDebtState.adsClosing) || (FState == TAssetOrDebtState.adsBoth);
							if (ShouldSplit[0])
                            {
								Values[0] = SourceAccountRow.VisualValues[0];
                            }
							ShouldSplit[1] = (FState == TAssetOrDebtState.adsOpening) || (FState == TAssetOrDebtState.adsBoth);
							if (ShouldSplit[1])
                            {
								Values[1] = SourceAccountRow.VisualValues[1];
                            }
							TSplitAccountRowAttribute.Split(SourceAccountRow.RowAccountList, SourceAccountRow.RowAccount, (AccountRows.TDataRow)SourceAssetOrDebtRow.DataRow, Values, ShouldSplit, "");
                        }
						finally
                        {
							// Values is freed even if Split throws.
							Values.Free();
                        }
                    }
                }
				else
                {
					base.DragDrop(Source, RowZone);
                }
            }

			/// <summary>
			/// Keeps the base drop zones unless the dragged data row accepts accounts and carries
			/// this attribute with a kind other than the error's; then zero zones are returned and
			/// the drop is refused. Example: an asset row dragged onto a debt error gets 0, while a
			/// row without the attribute keeps the base result.
			/// </summary>
			public override TRowZones DragOver( [In] object Source)
            {
				TRowZones Result;
				TCustomVisualDataRow SourceRow;
				Result = base.DragOver(Source);
				if (Source is TCustomVisualDataRow)
                {
					SourceRow = (TCustomVisualDataRow)Source;
					if (SourceRow.DataRow.AccountsAllowed())
                    {
						TAssetOrDebtRowAttribute SourceAssetOrDebtRowAttribute;
						IRowAttribute attribute;
						attribute = SourceRow.RowAttributes.ContainsId(Id);
						if (attribute != null)
                        {
							SourceAssetOrDebtRowAttribute = (TAssetOrDebtRowAttribute)attribute.GetInstance();
							if (SourceAssetOrDebtRowAttribute.ADKind != FKind)
                            {
								Result = 0;
                            }
                        }
                    }
                }
				return Result;
            }

			static TError()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.AssetOrDebtRowAttributeUnit).TypeHandle);
            }

			/// <summary>
			/// Chooses one of six caption formats from kind and state; adkNothing or adsNothing
			/// leaves the empty string.
			/// </summary>
			private static string GetCaptionFormat(TAssetOrDebtKind AssetOrDebtKind, TAssetOrDebtState AssetOrDebtState)
            {
				string Result;
				Result = "";
				switch (AssetOrDebtKind)
                {
					case TAssetOrDebtKind.adkAsset:
						switch (AssetOrDebtState)
                        {
							case TAssetOrDebtState.adsOpening:
								Result = AssetOrDebtStrings.AssetErrorOpeningStr;
								break;
							case TAssetOrDebtState.adsClosing:
								Result = AssetOrDebtStrings.AssetErrorClosingStr;
								break;
							case TAssetOrDebtState.adsBoth:
								Result = AssetOrDebtStrings.AssetErrorBothStr;
								break;
                        }
						break;
					case TAssetOrDebtKind.adkDebt:
						switch (AssetOrDebtState)
                        {
							case TAssetOrDebtState.adsOpening:
								Result = AssetOrDebtStrings.DebtErrorOpeningStr;
								break;
							case TAssetOrDebtState.adsClosing:
								Result = AssetOrDebtStrings.DebtErrorClosingStr;
								break;
							case TAssetOrDebtState.adsBoth:
								Result = AssetOrDebtStrings.DebtErrorBothStr;
								break;
                        }
						break;
                }
				return Result;
            }
        }

		/// <summary>
		/// Shared metadata for this attribute in a row manager: ignored-error settings in FErrors,
		/// and the excluded-accounts table together with the interval list chosen for the current
		/// chart of accounts.
		/// </summary>
		internal class TMetaData : TCustomRowAttributeMetaData, IDisposable
        {
			/// <summary>
			/// Row id and account id pair of an ignored error, as kept in FErrors and written under
			/// the "errors" XML node.
			/// </summary>
			internal class TErrorSetting
            {
				public string RowId;

				public string AccountId;

				/// <summary>
				/// Delphi-style object members that only forward to TObjectHelper.
				/// </summary>
				public void Free()
                {
					TObjectHelper.Free(this);
                }

				public TClass ClassType()
                {
					return TObjectHelper.ClassType(this);
                }

				[TMethod(4u)]
				public static string ClassName(TClass Self)
                {
					return TObjectHelper.ClassName(Self);
                }

				[TMethod(4u)]
				public static bool ClassNameIs(TClass Self, [In] string Name)
                {
					return TObjectHelper.ClassNameIs(Self, Name);
                }

				[TMethod(4u)]
				public static TClass ClassParent(TClass Self)
                {
					return TObjectHelper.ClassParent(Self);
                }

				[TMethod(4u)]
				public static System.Type ClassInfo(TClass Self)
                {
					return TObjectHelper.ClassInfo(Self);
                }

				[TMethod(4u)]
				public static bool InheritsFrom(TClass Self, TClass AClass)
                {
					return TObjectHelper.InheritsFrom(Self, AClass);
                }

				[TMethod(4u)]
				public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
                {
					return TObjectHelper.MethodAddress(Self, AName);
                }

				[TMethod(4u)]
				public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
                {
					return TObjectHelper.MethodName(Self, ACode);
                }

				public System.Object FieldAddress([In] string AName)
                {
					return TObjectHelper.FieldAddress(this, AName);
                }

				public void Dispatch( ref System.Object Message)
                {
					TObjectHelper.Dispatch(this, ref Message);
                }

				static TErrorSetting()
                {
                    RuntimeHelpers.RunClassConstructor(typeof(Units.AssetOrDebtRowAttributeUnit).TypeHandle);
                }
            }

			/// <summary>
			/// Owned table from chart-of-accounts id to its excluded-interval list; the settings
			/// form edits it.
			/// </summary>
			internal TExcludedAccountList FExcludedAccounts;
			/// <summary>
			/// Borrowed from FExcludedAccounts by SetCurrentExcludedIntervals and not freed on its
			/// own; null when the chart has no entry.
			/// </summary>
			internal TIntervalInfoList FCurrentExcludedIntervals;
			/// <summary>
			/// List of TErrorSetting that FindError searches.
			/// </summary>
			internal TObjectList FErrors;
			protected internal bool Disposed_;
			/// <summary>
			/// Matches by account id and row id, the same pair TError.FindError uses, so an error
			/// recreated for the same row and account stays ignored.
			/// </summary>
			internal TErrorSetting FindError(TError Error)
            {
				TErrorSetting Result;
				Result = null;
				for (int I = 0; I <= FErrors.Count - 1; I++)
                {
					if ((string.Compare(((TErrorSetting)FErrors.get_Items(I)).AccountId, Error.FAccountId) == 0) && (string.Compare(((TErrorSetting)FErrors.get_Items(I)).RowId, Error.FRowId) == 0))
                    {
						Result = (TErrorSetting)FErrors.get_Items(I);
						break;
                    }
                }
				return Result;
            }

			/// <summary>
			/// Picks the interval list stored for the given chart-of-accounts id, or null when the
			/// id is not in the table, which makes AccountExcluded false for every account.
			/// </summary>
			internal void SetCurrentExcludedIntervals(string COA)
            {
				int I;
				I = FExcludedAccounts.IndexOf(COA);
				if (I != -1)
                {
					FCurrentExcludedIntervals = (TIntervalInfoList)FExcludedAccounts.get_Objects(I);
                }
				else
                {
					FCurrentExcludedIntervals = null;
                }
            }

			/// <summary>
			/// True only when a current interval list exists and contains the account; the second
			/// argument to ContainsAccount is passed as true.
			/// </summary>
			internal bool AccountExcluded(string AccountId)
            {
				bool Result;
				if (FCurrentExcludedIntervals != null)
                {
					Result = FCurrentExcludedIntervals.ContainsAccount(AccountId, true);
                }
				else
                {
					Result = false;
                }
				return Result;
            }

			/// <summary>
			/// Registers under the attribute's Id, the key that GetIgnore, SetIgnore and
			/// EditSettingsExecute use to find it.
			/// </summary>
			public TMetaData()
                : base(TAssetOrDebtRowAttribute.Id)
            {
				FExcludedAccounts = new TExcludedAccountList();
				FErrors = new TObjectList();
            }

			/// <summary>
			/// FreeAndNil takes a ref object, so each field goes through a temporary and is
			/// assigned back as null; FExcludedAccounts is cleared first so its interval lists are
			/// freed before the list itself.
			/// </summary>
			public virtual void Dispose()
            {
				if (!Disposed_)
                {
					System.Object tempObject = FErrors;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempObject);
					FErrors = tempObject as Borland.Vcl.TObjectList;
					FExcludedAccounts.Clear();
					System.Object temp3 = FExcludedAccounts;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp3);
					FExcludedAccounts = temp3 as TExcludedAccountList;
					Disposed_ = true;
                }
            }

			/// <summary>
			/// Replaces both tables from XML. Each child of "errors" becomes a TErrorSetting from
			/// its "account" and "row-id" texts, and each child of "excluded" maps its "coa" text
			/// to an interval list read from its "int" node. A missing node leaves that table
			/// empty.
			/// </summary>
			public override void ReadData( IXMLAttributeMetaData XMLAttributeMetaData)
            {
				int I;
				TErrorSetting Error;
				IXMLNode ErrorsNode;
				TIntervalInfoList IntervalInfoList;
				IXMLNode ExcludedNode;
				IXMLNode ErrorNode;
				base.ReadData(XMLAttributeMetaData);
				// Clearing first keeps a repeated read from adding the same settings again.
				FErrors.Clear();
				ErrorsNode = XMLAttributeMetaData.GetChildNodes().FindNode("errors");
				if (ErrorsNode != null)
                {
					for (I = 0; I <= ErrorsNode.GetChildNodes().GetCount() - 1; I++)
                    {
						ErrorNode = ErrorsNode.GetChildNodes().GetNode(I);
						Error = new TErrorSetting();
						Error.AccountId = ErrorNode.GetChildNodes().GetNode("account").GetText();
						Error.RowId = ErrorNode.GetChildNodes().GetNode("row-id").GetText();
						FErrors.Add(Error);
                    }
                }
				// Clear frees the old interval lists through TExcludedAccountList.
				FExcludedAccounts.Clear();
				ExcludedNode = XMLAttributeMetaData.GetChildNodes().FindNode("excluded");
				if (ExcludedNode != null)
                {
					for (I = 0; I <= ExcludedNode.GetChildNodes().GetCount() - 1; I++)
                    {
						ErrorNode = ExcludedNode.GetChildNodes().GetNode(I);
						IntervalInfoList = new TIntervalInfoList(true);
						IntervalInfoList.Read(ErrorNode.GetChildNodes().GetNode("int"));
						FExcludedAccounts.AddObject(ErrorNode.GetChildNodes().GetNode("coa").GetText(), IntervalInfoList);
                    }
                }
            }

			/// <summary>
			/// Writes the shape ReadData expects; an empty table writes no node at all, which
			/// ReadData reads back as empty.
			/// </summary>
			public override void WriteData( IXMLAttributeMetaData XMLAttributeMetaData)
            {
				int I;
				IXMLNode ErrorsNode;
				IXMLNode ExcludedNode;
				IXMLNode ChildNode;
				base.WriteData(XMLAttributeMetaData);
				if (FErrors.Count > 0)
                {
					ErrorsNode = XMLAttributeMetaData.AddChild("errors", -1);
					for (I = 0; I <= FErrors.Count - 1; I++)
                    {
						ChildNode = ErrorsNode.AddChild("error", -1);
						ChildNode.GetChildNodes().GetNode("account").SetText(((TErrorSetting)FErrors.get_Items(I)).AccountId);
						ChildNode.GetChildNodes().GetNode("row-id").SetText(((TErrorSetting)FErrors.get_Items(I)).RowId);
                    }
                }
				if (FExcludedAccounts.Count > 0)
                {
					ExcludedNode = XMLAttributeMetaData.AddChild("excluded", -1);
					for (I = 0; I <= FExcludedAccounts.Count - 1; I++)
                    {
						ChildNode = ExcludedNode.AddChild("item", -1);
						ChildNode.GetChildNodes().GetNode("coa").SetText(FExcludedAccounts.get_Strings(I));
						((TIntervalInfoList)FExcludedAccounts.get_Objects(I)).Write(ChildNode.AddChild("int", -1));
                    }
                }
            }

			/// <summary>
			/// An error is ignored exactly when a matching setting exists.
			/// </summary>
			public bool GetIgnore(TError Error)
            {
				return FindError(Error) != null;
            }

			/// <summary>
			/// Setting true adds a setting only when none matches, so repeated calls do not
			/// duplicate it; setting false removes the match if there is one.
			/// </summary>
			public void SetIgnore(TError Error, bool Value)
            {
				TErrorSetting ErrorSetting;
				ErrorSetting = FindError(Error);
				if (Value)
                {
					if (ErrorSetting == null)
                    {
						ErrorSetting = new TErrorSetting();
						ErrorSetting.AccountId = Error.FAccountId;
						ErrorSetting.RowId = Error.FRowId;
						FErrors.Add(ErrorSetting);
                    }
                }
				else
                {
					if (ErrorSetting != null)
                    {
						FErrors.Remove(ErrorSetting);
                    }
                }
            }

			static TMetaData()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.AssetOrDebtRowAttributeUnit).TypeHandle);
            }
        }

		/// <summary>
		/// Singleton registered as the attribute's constructor; its static fields are shared by
		/// every attribute instance.
		/// </summary>
		internal class TConstructor : IRowAttributeConstructor, IDisposable
        {
			internal static TAssetOrDebtRowAttribute.TConstructor FInstance;
			/// <summary>
			/// Last template manager passed to GetTemplateMenuAction; the settings action works on
			/// it.
			/// </summary>
			internal static TCustomTemplateDataRowManager FTemplateRowManager;
			internal static Borland.Vcl.TAction FEditSettingsAction;
			internal static Borland.Vcl.TStringList FListValues;
			protected internal bool Disposed_;
			/// <summary>
			/// Opens the settings form on the excluded-accounts table of the template manager's
			/// metadata; EditSettingsUpdate keeps the action disabled while that metadata is
			/// missing.
			/// </summary>
			internal void EditSettingsExecute(object Sender)
            {
				TMetaData MetaData;
				MetaData = (TMetaData)FTemplateRowManager.RowAttributesMetaData[Id].GetInstance();
				TAssetOrDebtSettingsForm.Execute(MetaData.FExcludedAccounts, FTemplateRowManager);
            }

			/// <summary>
			/// Enabled only after GetTemplateMenuAction has stored a manager that already has
			/// metadata under Id.
			/// </summary>
			internal void EditSettingsUpdate(object Sender)
            {
				FEditSettingsAction.Enabled = (FTemplateRowManager != null) && (FTemplateRowManager.RowAttributesMetaData[Id] != null);
            }

			/// <summary>
			/// Fills the static fields that GetListValues and GetTemplateMenuAction read, so this
			/// must run before either is used.
			/// </summary>
			public TConstructor()
                : base()
            {
				FInstance = this;
				FEditSettingsAction = new Borland.Vcl.TAction(null);
				FEditSettingsAction.Caption = "Edit Asset or Debt";
				FEditSettingsAction.OnExecute = EditSettingsExecute;
				FEditSettingsAction.OnUpdate = EditSettingsUpdate;
				FListValues = new Borland.Vcl.TStringList();
				// The empty entry maps to adkNothing in SetValue; the asset and debt entries are
				// the same display strings GetValue returns.
				FListValues.Add("");
				FListValues.Add(AssetOrDebtStrings.AssetValueStr);
				FListValues.Add(AssetOrDebtStrings.DebtValueStr);
            }

			/// <summary>
			/// Disposed_ keeps the list and the action from being freed twice.
			/// </summary>
			public virtual void Dispose()
            {
				if (!Disposed_)
                {
					FListValues.Free();
					FEditSettingsAction.Free();
					Disposed_ = true;
                }
            }

			/// <summary>
			/// Only the attribute's own Id produces an attribute, starting with kind adkNothing;
			/// any other id gives null.
			/// </summary>
			public IRowAttribute CreateRowAttribute( string aId, TRowAttributeKind aKind)
            {
				IRowAttribute Result;
				if (System.String.Compare(aId, Id) == 0)
                {
					Result = new TAssetOrDebtRowAttribute(aKind, TAssetOrDebtKind.adkNothing);
                }
				else
                {
					Result = null;
                }
				return Result;
            }

			public static TAssetOrDebtRowAttribute.TConstructor GetInstance()
            {
				return FInstance;
            }
			/// <summary>
			/// Delphi-style object members that only forward to TObjectHelper.
			/// </summary>
			public void Free()
            {
                TObjectHelper.Free(this);
            }

            public TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(4u)]
            public static string ClassName(TClass Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            [TMethod(4u)]
            public static bool ClassNameIs(TClass Self, [In] string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(4u)]
            public static TClass ClassParent(TClass Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(4u)]
            public static System.Type ClassInfo(TClass Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(4u)]
            public static bool InheritsFrom(TClass Self, TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(4u)]
            public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(4u)]
            public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public System.Object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref System.Object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }

            static TConstructor()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.AssetOrDebtRowAttributeUnit).TypeHandle);
            }
        }

		/// <summary>
		/// XML attribute name and its three values, shared by ReadData and WriteData.
		/// </summary>
		internal const string KindAttr = "ad_kind";
		internal const string KindStateNothing = "nothing";
		internal const string KindStateAsset = "asset";
		internal const string KindStateDebt = "debt";
		internal TAssetOrDebtKind FADKind;
		internal TMetaData FMetaData;
        /// <summary>
        /// Key of this attribute in row attribute lists, in the metadata table and in error
        /// lookups.
        /// </summary>
        public const string Id = "{48151808-DE67-4847-A73C-DA2BA23075B8}";
        #region Private methods
        /// <summary>
        /// Creates or updates the error for this row and account when the state is not adsNothing
        /// and the account is not excluded, and marks it used. Otherwise it removes any existing
        /// error, so an excluded account or a corrected value clears its report.
        /// </summary>
        internal void UpdateError(TVisualAccountRow Row, TAssetOrDebtState State)
        {
            TError Error;
            if ((State != TAssetOrDebtState.adsNothing) && !GetAssetDebtMetaData().AccountExcluded(Row.RowAccount.AccountId))
            {
                // The lookup by data row id and account id keeps one error per pair; a changed
                // state updates it in place and refreshes the caption.
                Error = TError.FindError(Row.RowManager.AttributeErrors, ((TCustomVisualDataRow)Row.Parent).DataRow.ID, Row.RowAccount.AccountId);
                if (Error == null)
                {
                    Error = new TError(ADKind, Row, State);
                    Row.RowManager.AttributeErrors.Add(Error);
                }
                else
                {
                    Error.FState = State;
                    Error.UpdateCaption(Row);
                }
                Error.FUsed = true;
            }
            else
            {
                Error = TError.FindError(Row.RowManager.AttributeErrors, ((TCustomVisualDataRow)Row.Parent).DataRow.ID, Row.RowAccount.AccountId);
                if (Error != null)
                {
                    Row.RowManager.AttributeErrors.Remove(Error);
                }
            }
        }

        /// <summary>
        /// Asset rows flag negative values and debt rows flag positive ones; zero never flags.
        /// Example: an asset with values -50 and 20 flags index 0 only, giving adsClosing; a debt
        /// with 0 and 10 flags index 1, giving adsOpening; both flagged gives adsBoth.
        /// </summary>
        internal void CheckValue(TVisualAccountRow Row)
        {
            bool Opening;
            bool Closing;
            TAssetOrDebtKind kind = ADKind;
            switch (kind)
            {
                case TAssetOrDebtKind.adkAsset:
                    {
                        Opening = Row.VisualValues[0] < 0;
                        Closing = Row.VisualValues[1] < 0;
                    }
                    break;
                case TAssetOrDebtKind.adkDebt:
                    {
                        Opening = Row.VisualValues[0] > 0;
                        Closing = Row.VisualValues[1] > 0;
                    }
                    break;
                default:
                    {
                        Opening = false;
                        Closing = false;
                    }
                    break;
            }
            // With adkNothing both flags are false anyway, so the state stays adsNothing and
            // UpdateError removes any old error.
            TAssetOrDebtState AssetDebtState = TAssetOrDebtState.adsNothing;
            if (ADKind != TAssetOrDebtKind.adkNothing)
            {
                if (Opening == true && Closing == true)
                {
                    AssetDebtState = TAssetOrDebtState.adsBoth;
                }
                else
                {
                    if (Opening == true)
                    {
                        AssetDebtState = TAssetOrDebtState.adsClosing;
                    }
                    else
                    {
                        if (Closing == true)
                        {
                            AssetDebtState = TAssetOrDebtState.adsOpening;
                        }
                    }
                }
            }
            UpdateError(Row, AssetDebtState);
        }
		
		/// <summary>
		/// Looks the metadata up on the first call only and selects the excluded intervals for the
		/// manager's chart of accounts at that moment; later calls return the cached object. A
		/// manager that is not a TDataRowManager gets no selection, so no account counts as
		/// excluded.
		/// </summary>
		internal TMetaData GetAssetDebtMetaData()
        {
			TMetaData Result;
			TCustomDataRowManager DataRowManager;
			if (FMetaData == null)
            {
				FMetaData = (TMetaData)base.GetMetaData();
				DataRowManager = (TCustomDataRowManager)base.GetRowManager();
				if (DataRowManager is TDataRowManager)
                {
					FMetaData.SetCurrentExcludedIntervals(((TDataRowManager)DataRowManager).UsedChartOfAccountsId);
                }
            }
			Result = FMetaData;
			return Result;
		}
		#endregion
		
		#region TAssetOrDebtRowAttribute
		public TAssetOrDebtRowAttribute(TRowAttributeKind aKind, TAssetOrDebtKind aADKind)
            : base(aKind)
        {
			FADKind = aADKind;
        }
		#region Overrides
		public override string GetId()
        {
			return Id;
		}
		
		public override string GetDescription()
        {
			return "Asset or debt attribute";
		}
		
		/// <summary>
		/// The numeric value of the kind as text, so two attributes of the same kind give the same
		/// string, in line with Equal.
		/// </summary>
		public override string GetEqualString()
        {
			return SysUtils.IntToStr((sbyte)(byte)FADKind);
		}
		
		public override TRowAttributeOptions GetOptions()
        {
			TRowAttributeOptions Result;
			Result = TRowAttributeOptions.raoRow | TRowAttributeOptions.raoShowInColumns; // rakFunctionOpen | rakValueClose: not among the declared options
			return Result;
		}
		
		public override TRowAttributeVisualOptions GetVisualOptions()
        {
			TRowAttributeVisualOptions Result;
			Result = TRowAttributeVisualOptions.ravoAlignLeft; // ravDrag: not among the declared visual options
			return Result;
		}
		
		/// <summary>
		/// The copy keeps the row attribute kind and the asset/debt setting but not the cached
		/// metadata.
		/// </summary>
		public override IRowAttribute CreateCopy()
        {
			return new TAssetOrDebtRowAttribute(Kind, FADKind);
		}
		
		public override bool Equal(IRowAttribute CompareInfo)
        {
			return (CompareInfo.GetInstance() is TAssetOrDebtRowAttribute) && ((CompareInfo.GetInstance() as TAssetOrDebtRowAttribute).ADKind == ADKind);
		}
		
		/// <summary>
		/// Only the exact values written by WriteData are accepted; anything else throws, so
		/// unknown data is never read as some kind.
		/// </summary>
		public override void ReadData( IXMLRowAttributeType XMLNode)
        {
			string Value;
			Value = Convert.ToString(XMLNode.GetAttribute(KindAttr));
			if (string.CompareOrdinal(Value, KindStateNothing) == 0)
            {
				FADKind = TAssetOrDebtKind.adkNothing;
            }
			else
            {
				if (string.CompareOrdinal(Value, KindStateAsset) == 0)
                {
					FADKind = TAssetOrDebtKind.adkAsset;
                }
				else
                {
					if (string.CompareOrdinal(Value, KindStateDebt) == 0)
                    {
						FADKind = TAssetOrDebtKind.adkDebt;
                    }
					else
                    {
						throw new Exception("TAssetOrDebtRowAttribute.ReadData: Unknown kind \"" + Value + "\"");
                    }
                }
            }
        }
		
		/// <summary>
		/// State is not used; the kind alone decides the written value.
		/// </summary>
		public override void WriteData( IXMLRowAttributeType XMLNode, [In] TDataRowManagerStates State)
        {
			TAssetOrDebtKind kind = FADKind;
			switch (kind)
            {
				case TAssetOrDebtKind.adkNothing:
                    XMLNode.SetAttribute(KindAttr, KindStateNothing);
					break;
				case TAssetOrDebtKind.adkAsset:
                    XMLNode.SetAttribute(KindAttr, KindStateAsset);
					break;
				case TAssetOrDebtKind.adkDebt:
                    XMLNode.SetAttribute(KindAttr, KindStateDebt);
					break;
				default:
					throw new Exception("TAssetOrDebtRowAttribute.WriteData: Unknown kind");
            }
        }
		
		public override TRowAttributeDataKind GetDataKind()
        {
			return TRowAttributeDataKind.radkString;
		}
		
		/// <summary>
		/// Returns the same display strings FListValues offers, so the shown value matches an entry
		/// of GetListValues.
		/// </summary>
		[return: Borland.Vcl.Variant]
		public override System.Object GetValue(string aLanguage, System.Object aRow)
        {
			System.Object Result;
			TAssetOrDebtKind kind = FADKind;
			switch (kind)
            {
				case TAssetOrDebtKind.adkNothing:
					Result = "";
					break;
				case TAssetOrDebtKind.adkAsset:
					Result = AssetOrDebtStrings.AssetValueStr;
					break;
				case TAssetOrDebtKind.adkDebt:
					Result = AssetOrDebtStrings.DebtValueStr;
					break;
				default:
					throw new Exception("TAssetOrDebtRowAttribute.GetValue: Unknown kind.");
            }
			return Result;
		}
		
		/// <summary>
		/// Reverse of GetValue: the text must equal one of the list entries exactly, or it throws.
		/// </summary>
		public override void SetValue(string aLanguage, System.Object aRow, [Borland.Vcl.Variant] System.Object Value)
        {
			string StrValue;
			StrValue = Value.ToString();
			if (string.CompareOrdinal(StrValue, "") == 0)
            {
				FADKind = TAssetOrDebtKind.adkNothing;
            }
			else
            {
				if (string.CompareOrdinal(StrValue, AssetOrDebtStrings.AssetValueStr) == 0)
                {
					FADKind = TAssetOrDebtKind.adkAsset;
                }
				else
                {
					if (string.CompareOrdinal(StrValue, AssetOrDebtStrings.DebtValueStr) == 0)
                    {
						FADKind = TAssetOrDebtKind.adkDebt;
                    }
					else
                    {
						throw new Exception("TAssetOrDebtRowAttribute.SetValue: Unknown kind value \"" + StrValue + "\"");
                    }
                }
            }
		}
		
		/// <summary>
		/// Returns the shared list held by TConstructor rather than a new one; it stays null until
		/// the constructor has run.
		/// </summary>
		public override Borland.Vcl.TStrings GetListValues(string aLanguage)
        {
			return TConstructor.FListValues;
		}
		
		public override int GetColumnWidth()
        {
			return 100;
		}
		
		public override string GetColumnCaption(string aLanguage)
        {
			return AssetOrDebtStrings.AttributeColumnCaption;
		}
		
		/// <summary>
		/// Works in three phases keyed by time point. Begin-edit or after-load unmarks every
		/// TError. Read-only or end-edit checks each account child of Sender and marks what is
		/// still wrong. Value or structure change deletes the TErrors still unmarked. Only errors
		/// of this class are touched.
		/// </summary>
		public override void SeekErrors(System.Object Sender, TARMTimePoint TimePoint)
        {
			int I;
			TAttributeErrorList AttributeErrors;
			if ((TimePoint == TARMTimePoint.rtpDoEdit) || (TimePoint == TARMTimePoint.rtpAfterDataLoad))
            {
				AttributeErrors = ((TCustomVisualRow)Sender).RowManager.AttributeErrors;
				for (I = 0; I <= AttributeErrors.Count - 1; I++)
                {
					if (AttributeErrors[I] is TError)
                    {
						((TError)AttributeErrors[I]).FUsed = false;
                    }
                }
            }
			else
            {
				if ((TimePoint == TARMTimePoint.rtpValueChanged) || (TimePoint == TARMTimePoint.rtpStructureChanged))
                {
					AttributeErrors = ((TCustomVisualRow)Sender).RowManager.AttributeErrors;
					// Runs backward so that deleting an entry does not shift the next one past the
					// loop index.
					for (I = AttributeErrors.Count - 1; I >= 0; I--)
                    {
						if ((AttributeErrors[I] is TError) && !((TError)AttributeErrors[I]).FUsed)
                        {
							AttributeErrors.Delete(I);
                        }
                    }
                }
				else
                {
					if ((TimePoint == TARMTimePoint.rtpReadOnly) || (TimePoint == TARMTimePoint.rtpEndEdit))
                    {
						// Children that are not account rows are skipped.
						for (I = 0; I <= ((TCustomVisualRow)Sender).ChildCount - 1; I++)
                        {
							if (((TCustomVisualRow)Sender).get_Children(I) is TVisualAccountRow)
                            {
								CheckValue((TVisualAccountRow)((TCustomVisualRow)Sender).get_Children(I));
                            }
                        }
                    }
                }
            }
		}
		
		/// <summary>
		/// Offers one menu item, the shared settings action, for Counter 0, and records the manager
		/// so the action's handlers know which template to edit; higher counters end the list with
		/// null.
		/// </summary>
		public override Borland.Vcl.TAction GetTemplateMenuAction( System.Object aRowManager, int Counter)
        {
			Borland.Vcl.TAction Result;
			if (Counter == 0)
            {
				Result = TConstructor.FEditSettingsAction;
				TConstructor.FTemplateRowManager = (TCustomTemplateDataRowManager)aRowManager;
            }
			else
            {
				Result = null;
            }
			return Result;
		}
		
		/// <summary>
		/// A fresh, empty metadata object; ReadMetaData instead builds one and fills it from XML.
		/// </summary>
		public override IRowAttributeMetaData NewMetaData()
        {
			return new TMetaData();
		}
		
		public override IRowAttributeMetaData ReadMetaData( IXMLAttributeMetaData aMetaData)
        {
			IRowAttributeMetaData Result;
			Result = new TMetaData();
			((TMetaData)Result.GetInstance()).ReadData(aMetaData);
			return Result;
		}
		#endregion

		/// <summary>
		/// Exposes the template manager last stored by GetTemplateMenuAction, or null before any
		/// call.
		/// </summary>
		public object GetTContructorFTemplateRowManager()
        {
		    return TConstructor.FTemplateRowManager;
		}
        #endregion
		
		#region Properties
		/// <summary>
		/// Reads and writes FADKind directly, with no check and no new error check.
		/// </summary>
		[Browsable(false)]
		public TAssetOrDebtKind ADKind
        {
			get
            {
				return FADKind;
			}
			set
            {
				FADKind = value;
			}
        }
		
		[Browsable(false)]
		public object TContructorFTemplateRowManager
		{
		    get
            {
                return GetTContructorFTemplateRowManager();
            }
		}
		#endregion
		static TAssetOrDebtRowAttribute()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.AssetOrDebtRowAttributeUnit).TypeHandle);
        }
    }
}
