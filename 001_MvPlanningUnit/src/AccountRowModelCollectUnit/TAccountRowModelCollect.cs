/*
 * Builds the model behind an account compilation grid for one post: a grid with account,
 * description, period-end, variation, period-start and reference columns, plus three summary
 * values. CreateAccountGridModel sets up the columns and then walks the balance sheet and income
 * statement visual row trees through AddRowsToAccountGrid, depending on the bits of
 * ShowAccountTypes. AddRowsToAccountGrid recurses into data rows and hands each matching row to
 * AddAccountRow. AddAccountRow fills one grid row and adds its closing and opening values to
 * running sums, which are passed by reference through every call. Split account rows also move
 * entries in the shared reference model, using GetAccountRowClosing to search the tree from its
 * start row.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountRowModelCollectUnit {

	[TUnitName("AccountRowModelCollectUnit")]
	public partial class TAccountRowModelCollect
	{
		/// <summary>
		/// Searches the children of Row depth first for an account row whose account id compares
		/// equal to AccountNo, and writes that row's first visual value into Closing. A match sets
		/// Result, but the loop keeps going. A recursive search into a data row ends the loop only
		/// when it returns true; otherwise its false result replaces Result. Closing is left
		/// untouched when nothing matches, so the caller must initialise it.
		/// </summary>
		[TMethod(4u)]
		internal static bool GetAccountRowClosing(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, CustomVisualRows.TCustomVisualRow Row, string AccountNo, ref double Closing)
		{
			CustomVisualRows.TCustomVisualRow childRow;
			bool include;
			int lastIndex, index;
			bool Result = false;
			// The loop visits indices 0 to ChildCount - 1. lastIndex is moved one past the end so
			// the do-while stops there, and a row with no children skips the loop entirely.
			lastIndex = Row.ChildCount - 1;
			index = 0;
			if (lastIndex >= index) {
				lastIndex += 1;
				do {
					childRow = (CustomVisualRows.TCustomVisualRow)(object)Row.get_Children(index);
					include = true;
					// Data rows are always searched. Any other row is skipped when both its first
					// and second visual values are zero.
					if (!(childRow is CustomVisualRows.TCustomVisualDataRow)) {
						include = (childRow.VisualValues[0] != (Borland.Delphi.Currency)0) || (childRow.VisualValues[1] != (Borland.Delphi.Currency)0);
					}
					if (include) {
						if (childRow is AccountVisualRows.TVisualAccountRow && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((AccountVisualRows.TVisualAccountRow)(object)childRow).RowAccount.AccountId, AccountNo) == 0) {
							Closing = (double)childRow.VisualValues[0];
							Result = true;
						}
						else if (childRow is CustomVisualRows.TCustomVisualDataRow) {
							Result = AccountRowModelCollectUnit.TAccountRowModelCollect.GetAccountRowClosing(Self, childRow, AccountNo, ref Closing);
							if (Result)
								break;
						}
					}
					index = index + 1;
				} while (index != lastIndex);
			}
			return Result;
		}
		/// <summary>
		/// Returns the change from StartValue to EndValue as a percentage of the size of
		/// StartValue, rounded to two decimals. For example, start 200 and end 250 give 50 / 200 *
		/// 10000 = 2500, so the result is 25.00. Start -200 and end -250 give -25.00, because the
		/// divisor is the absolute value. A start within 1E-06 of zero returns 0, and a ratio too
		/// large for a long throws OverflowException.
		/// </summary>
		[TMethod(4u)]
		internal static double GetEndStart_Change(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, double StartValue, double EndValue)
		{
			double result = default(double), absStart, rounded;
			if ((absStart = System.Math.Abs(StartValue)) > 1E-06) {
				rounded = System.Math.Round((EndValue - StartValue) / (double)System.Math.Abs(StartValue) * 10000.0);
				result = checked((long)rounded) / 100.0;
			}
			else
			result = 0.0;
			return result;
		}
		/// <summary>
		/// Appends one grid row and fills its first five columns in the order
		/// CreateAccountGridModel created them: account id, description, closing, percentage change
		/// from opening to closing, and opening. It then adds closing and opening to the caller's
		/// running sums.
		/// </summary>
		[TMethod(4u)]
		internal static void AddAccountRow(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, MvModelUnit.TGridMd Grid, string AccountId, string Description, double Closing, double Opening, ref double ClosingSum, ref double OpeningSum)
		{
			Grid.AddRow();
			int rowCount = Grid.RowCount();
			((MvModelUnit.TStrMd)(object)Grid.GetModel(0).GetModel(rowCount - 1)).Value = AccountId;
			((MvModelUnit.TStrMd)(object)Grid.GetModel(1).GetModel(rowCount - 1)).Value = Description;
			((MvModelUnit.TFloatMd)(object)Grid.GetModel(2).GetModel(rowCount - 1)).Value = Closing;
			((MvModelUnit.TFloatMd)(object)Grid.GetModel(3).GetModel(rowCount - 1)).Value = AccountRowModelCollectUnit.TAccountRowModelCollect.GetEndStart_Change(Self, Opening, Closing);
			((MvModelUnit.TFloatMd)(object)Grid.GetModel(4).GetModel(rowCount - 1)).Value = Opening;
			ClosingSum = ClosingSum + Closing;
			OpeningSum = OpeningSum + Opening;
		}
		[TMethod(4u)]
		internal static void AddRowsToAccountGrid(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, CustomVisualRows.TCustomVisualRow Row, CustomVisualRows.TCustomVisualRow StartRow, MvModelUnit.TGridMd Grid, ref double ClosingSum, ref double OpeningSum, string Id)
		{
			CustomVisualRows.TCustomVisualRow childRow;
			bool include;
			int lastIndex = Row.ChildCount - 1;
			int index = 0;
			if (lastIndex >= index) {
				lastIndex += 1;
				do {
					childRow = (CustomVisualRows.TCustomVisualRow)(object)Row.get_Children(index);
					include = true;
					// This is the same filter as in GetAccountRowClosing: a row that is not a data
					// row is dropped when both of its first two visual values are zero.
					if (!(childRow is CustomVisualRows.TCustomVisualDataRow)) {
						include = (childRow.VisualValues[0] != (Borland.Delphi.Currency)0) || (childRow.VisualValues[1] != (Borland.Delphi.Currency)0);
					}
					if (include) {
						MvAccountReferenceModelUnit.TMvAccountReferenceModel referenceModel;
						string reference, accountId;
						if (childRow is AccountVisualRows.TVisualAccountRow && childRow.HasParentRow() && AccountRowModelCollectUnit.TAccountRowModelCollect.IsWorkPageOfPost(Id, (CustomVisualRows.TCustomVisualRow)(object)childRow.Parent)) {
							accountId = ((AccountVisualRows.TVisualAccountRow)(object)childRow).RowAccount.AccountId;
							AccountRowModelCollectUnit.TAccountRowModelCollect.AddAccountRow(Self, Grid, accountId, AccountRowModelCollectUnit.TAccountRowModelCollect.FormatAccountCaption(accountId, childRow.Caption), (double)childRow.VisualValues[0], (double)childRow.VisualValues[1], ref ClosingSum, ref OpeningSum);
						}
						else if (childRow is SplitAccountRowAttributeUnit.TSplitAccountRow && childRow.HasParentRow() && AccountRowModelCollectUnit.TAccountRowModelCollect.IsWorkPageOfPost(Id, (CustomVisualRows.TCustomVisualRow)(object)childRow.Parent)) {
							string markedId;
							double splitClosing = 0.0;
							accountId = ((SplitAccountRowAttributeUnit.TSplitAccountRow)(object)childRow).GetAccountId();
							// The split row is keyed by its account id plus a resource suffix,
							// which keeps it apart from a plain row for the same account.
							markedId = accountId + AuditAppRes.Properties.Resources.AccountRowModelCollect_SplitAccMarkId;
							referenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, AppStorageUnit);
							// This step creates the marked entry itself, so the reference move
							// below runs only the first time a marked id is seen.
							if (referenceModel.FindReference(markedId) == -1) {
								referenceModel.SetReference(markedId, "");
								AccountRowModelCollectUnit.TAccountRowModelCollect.GetAccountRowClosing(Self, StartRow, accountId, ref splitClosing);
								// splitClosing stays 0 when no plain row for this account is
								// found. In that case, if the split row has a closing value, the
								// plain id's reference moves to the marked id and the plain id is
								// cleared.
								if (splitClosing == 0.0f && childRow.VisualValues[0] != (Borland.Delphi.Currency)0) {
									reference = referenceModel.GetReference(accountId);
									referenceModel.SetReference(markedId, reference);
									referenceModel.SetReference(accountId, "");
								}
							}
							AccountRowModelCollectUnit.TAccountRowModelCollect.AddAccountRow(Self, Grid, markedId, AccountRowModelCollectUnit.TAccountRowModelCollect.FormatAccountCaption(accountId, childRow.Caption), (double)childRow.VisualValues[0], (double)childRow.VisualValues[1], ref ClosingSum, ref OpeningSum);
						}
						else if (childRow is SplitRowAttributeUnit.TSplitRow && childRow.HasParentRow() && AccountRowModelCollectUnit.TAccountRowModelCollect.IsWorkPageOfPost(Id, (CustomVisualRows.TCustomVisualRow)(object)childRow.Parent)) {
							// Split rows have no account id, so the account column stays empty and
							// the caption is used unchanged.
							AccountRowModelCollectUnit.TAccountRowModelCollect.AddAccountRow(Self, Grid, "", childRow.Caption, (double)childRow.VisualValues[0], (double)childRow.VisualValues[1], ref ClosingSum, ref OpeningSum);
						}
						else if (childRow is CustomVisualRows.TCustomVisualDataRow)
							AccountRowModelCollectUnit.TAccountRowModelCollect.AddRowsToAccountGrid(Self, AppStorageUnit, childRow, StartRow, Grid, ref ClosingSum, ref OpeningSum, Id);
					}
					index = index + 1;
				} while (index != lastIndex);
			}
		}
		/// <summary>
		/// Builds and returns a new model holding the grid and the three sums. AppStorageUnit is
		/// cast to TAuditStorageUnit, so any other storage type throws InvalidCastException. The 1
		/// bit of ShowAccountTypes adds balance sheet rows. The 2 bit adds income statement rows,
		/// then one row per account collected from the post's processes.
		/// </summary>
		[TMethod(4u)]
		public static MvModelUnit.TMd CreateAccountGridModel(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ReTypes.TPostAccountTypeSet ShowAccountTypes, string Id)
		{
			MvModelUnit.TStrMd refField;
			int lastIndex;
			MvModelUnit.TGridMd grid;
			MvAccountReferenceModelUnit.TMvAccountReferenceModel referenceModel;
			MvModelUnit.TMd result;
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)AppStorageUnit;
			result = new MvModelUnit.TMd("accountcompilation-model");
			double closingSum = 0.0;
			double openingSum = 0.0;
			grid = new MvModelUnit.TGridMd("accountcompilation-model-endless");
			// AddAccountRow fills columns 0 to 4 by index, so these five must keep this order. The
			// reference column, held in refColumn, is filled further down.
			MvModelUnit.TColMd accountColumn = new MvModelUnit.TColMd("account-edit", new MvModelUnit.TStrMd("", ""));
			grid.AddModel(accountColumn, true);
			grid.AddModel(new MvModelUnit.TColMd("term-edit", new MvModelUnit.TStrMd("", "")), true);
			grid.AddModel(new MvModelUnit.TColMd("periodend-floatedit", new MvModelUnit.TFloatMd("", 0.0)), true);
			grid.AddModel(new MvModelUnit.TColMd("variation-floatedit", new MvModelUnit.TFloatMd("", 0.0)), true);
			grid.AddModel(new MvModelUnit.TColMd("periodstart-floatedit", new MvModelUnit.TFloatMd("", 0.0)), true);
			MvModelUnit.TColMd refColumn = new MvModelUnit.TColMd("ref-edit", new MvModelUnit.TStrMd("", ""));
			grid.AddModel(refColumn, true);
			grid.DeleteAllRows();
			TStringList processes;
			TObjectList accountProxies;
			AccountUnit.IAccountList accounts;
			AccountUnit.IAccountYears account;
			CustomVisualRows.TCustomVisualRow rootRow;
			// The root is passed as both Row and StartRow, so split account lookups search the
			// whole tree.
			if (((byte)ShowAccountTypes & 1) != 0) {
				rootRow = (CustomVisualRows.TCustomVisualDataRow)(object)storageUnit.BalanceSheetVisualRowManager.Root;
				AccountRowModelCollectUnit.TAccountRowModelCollect.AddRowsToAccountGrid(Self, storageUnit, rootRow, rootRow, grid, ref closingSum, ref openingSum, Id);
			}
			int index;
			double closing, opening;
			if (((byte)ShowAccountTypes & 2) != 0) {
				rootRow = (CustomVisualRows.TCustomVisualDataRow)(object)storageUnit.IncomeStatementVisualRowManager.Root;
				AccountRowModelCollectUnit.TAccountRowModelCollect.AddRowsToAccountGrid(Self, storageUnit, rootRow, rootRow, grid, ref closingSum, ref openingSum, Id);
				// Both lists are freed in finally blocks, so they are released even when a lookup
				// throws.
				processes = new TStringList();
				try {
					accountProxies = new TObjectList();
					accounts = new AccountUnit.TAccountList("");
					try {
						WorkPageRowAttributeUnit.TWorkPageRowAttribute.GetProcesses(WorkPageRowAttributeUnit.TWorkPageRowAttribute.__n754a6496f36475217b45e842.__nb235c1e93c71e7796b98d39c, storageUnit.BalanceSheetVisualRowManager, Id, processes);
						ProcessRowAttributeUnit.TProcessRowAttribute.GetAccountsFromProcesses(ProcessRowAttributeUnit.TProcessRowAttribute.__n2b9f723229548e9380e3be41.__nb235c1e93c71e7796b98d39c, storageUnit.IncomeStatementDataRowManager, processes, accountProxies);
						AccountUnit.TAccountManager.AccountProxysToAccountYears(AccountUnit.TAccountManager.hp.bov, storageUnit, 1, 2, accountProxies, storageUnit.IncomeStatementVisualRowManager, accounts);
						if (accounts != null) {
							lastIndex = accounts.GetAccountCount() - 1;
							index = 0;
							if (lastIndex >= index) {
								lastIndex += 1;
								do {
									account = accounts.GetAccount(index);
									// Closing and opening are rounded to whole numbers, with
									// halves going to the even neighbour: 2.5 becomes 2 and 3.5
									// becomes 4. A value outside the long range throws
									// OverflowException.
									closing = checked((long)System.Math.Round(account.GetUB(1)));
									opening = checked((long)System.Math.Round(account.GetUB(2)));
									AccountRowModelCollectUnit.TAccountRowModelCollect.AddAccountRow(Self, grid, account.GetAccountNo(), account.GetAccountName(), closing, opening, ref closingSum, ref openingSum);
									index = index + 1;
								} while (index != lastIndex);
							}
						}
					}
					finally {
						accountProxies.Free();
					}
				}
				finally {
					processes.Free();
				}
			}
			// An empty grid gets one blank row, so the result never has a grid without rows.
			if (grid.RowCount() == 0)
				grid.AddRow();
			result.AddModel(grid, true);
			// The column's default value and each existing reference field read and write through
			// the same reference model.
			referenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, storageUnit);
			((MvModelUnit.TStrMd)(object)refColumn.DefaultValue).OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(referenceModel.GetVirtualReferenceEvent);
			((MvModelUnit.TStrMd)(object)refColumn.DefaultValue).OnVirtualSetData += new MvModelUnit.TSetStrValueEvent(referenceModel.SetVirtualReferenceEvent);
			lastIndex = accountColumn.ModelCount() - 1;
			index = 0;
			if (lastIndex >= index) {
				lastIndex += 1;
				do {
					refField = (MvModelUnit.TStrMd)(object)refColumn.GetModel(index);
					// Each reference field takes the row's account id, or its description when the
					// id compares equal to empty, as it does for split rows.
					refField.Value = ((MvModelUnit.TStrMd)(object)accountColumn.GetModel(index)).Value;
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(refField.Value, "") == 0)
						refField.Value = ((MvModelUnit.TStrMd)(object)grid.GetModel(1).GetModel(index)).Value;
					refField.OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(referenceModel.GetVirtualReferenceEvent);
					refField.OnVirtualSetData += new MvModelUnit.TSetStrValueEvent(referenceModel.SetVirtualReferenceEvent);
					index = index + 1;
				} while (index != lastIndex);
			}
			// The summary variation applies the per-row percentage rule to the total opening and
			// closing sums.
			result.AddModel(new MvModelUnit.TFloatMd("periodstartsum-floatedit", openingSum), true);
			result.AddModel(new MvModelUnit.TFloatMd("variationsum-floatedit", AccountRowModelCollectUnit.TAccountRowModelCollect.GetEndStart_Change(Self, openingSum, closingSum)), true);
			result.AddModel(new MvModelUnit.TFloatMd("periodendsum-floatedit", closingSum), true);
			return result;
		}
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		[TMethod(4u)]
		public static string ClassName(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(AccountRowModelCollectUnit.TAccountRowModelCollect.hx Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Running the unit's class constructor first makes sure the unit's initialisation has run
		/// before this class is used.
		/// </summary>
		static TAccountRowModelCollect()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelCollectUnit.Units.AccountRowModelCollectUnit).TypeHandle);
		}
		/// <summary>
		/// Returns true when Row carries the work page attribute with the fixed id and that
		/// attribute's PostId compares equal to PostIdName. An empty PostIdName or a null Row
		/// returns false. A non-null attribute instance of another type throws
		/// InvalidCastException.
		/// </summary>
		private static bool IsWorkPageOfPost(string PostIdName, CustomVisualRows.TCustomVisualRow Row)
		{
			bool result = false;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PostIdName, "") != 0 && Row != null) {
				RowAttributeUnit.IRowAttribute attribute = Row.RowAttributes.ContainsId("{2E18B8B9-020A-41D6-9B21-E5068E55B934}");
				if (attribute != null) {
					string postId = ((WorkPageRowAttributeUnit.TWorkPageRowAttribute)attribute.GetInstance()).PostId;
					result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(postId, PostIdName) == 0;
				}
			}
			return result;
		}
		/// <summary>
		/// When both strings are non-empty, this finds the 1-based position of aAccStr in the
		/// caption with Pos, which gives 0 if it is absent. It passes the caption by reference to
		/// the helper with that position and aAccStr's length, then returns whatever the caption
		/// holds afterwards. Otherwise the caption is returned as given.
		/// </summary>
		private static string FormatAccountCaption(string aAccStr, string aCaption)
		{
			int position, length;
			string resultText = "";
			string caption = aCaption;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(caption, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aAccStr, "") != 0) {
				position = Borland.Delphi.Units.System.Pos(aAccStr, caption);
				length = aAccStr?.Length ?? 0;
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref caption, position, length);
				resultText = caption;
			}
			else
			resultText = caption;
			return resultText;
		}
	}
}
