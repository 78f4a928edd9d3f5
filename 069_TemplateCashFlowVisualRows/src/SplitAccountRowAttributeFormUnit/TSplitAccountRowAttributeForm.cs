/*
 * Runs a modal dialog that splits part of one account's per-year balances off into another row.
 * Init fills a combo box with the rows that can receive the split. It also builds a grid model at
 * "/base/endless" with a label, the account's current value, the amount to move and an "all" flag
 * for each year, taken from an existing split attribute when there is one. On OK, GetModelValues
 * reads the grid back into arrays, and DoSplit removes any split the account already has before it
 * creates a new one. ShowDlg is the entry point, and BuildModel must run before FillModel and
 * GetModelValues because both find the grid by its address.
 */
namespace SplitAccountRowAttributeFormUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using AccountRowManagerStrings = AccountRowManagerStrings.Units.AccountRowManagerStrings;
	
	public partial class TSplitAccountRowAttributeForm : TForm
	{
		/// <summary>
		/// Its design-time caption is a format template; Init fills in the account id and name.
		/// </summary>
		public TLabel SplitAccountLabel;
		
		public TButton OkButton;
		
		public TButton CancelButton;
		
		public TLabel Label1;
		
		public MvModelViewControlsUnit.TStrMvComboBox RowComboBox;
		
		public TCheckBox ShowIfShiftCheckBox;

		public MvEndlessControlUnit.TMvEndless MvEndless;
		
		public MvModelViewControlsUnit.TFloatMvEdit CurrentFloatMvEdit;
		
		public MvModelViewControlsUnit.TStrMvEdit YearStrMvEdit;
		
		public MvModelViewControlsUnit.TFloatMvEdit MovedFloatMvEdit;
		
		public MvModelUnit.TModelManager ModelManager;
		
		public MvViewUnit.TView View;
		
		public MvModelViewControlsUnit.TMvCheckBox AllMvCheckBox;
		
		public TButton HelpButton;
		
		/// <summary>
		/// FRowAccounts and FRowAccount hold the account list and the account being split; Init
		/// sets them and OK passes them on to DoSplit.
		/// </summary>
		internal RowAccountUnit.TRowAccountList FRowAccounts;
		
		internal RowAccountUnit.TRowAccount FRowAccount;
		
		/// <summary>
		/// Unique id of the split attribute being edited, or empty for a new split; DoSplit
		/// receives it as KeepUniqueId.
		/// </summary>
		internal string FCurrentUniqueId;
		
		/// <summary>
		/// Copied from the row manager. When true, each value is negated on its way into the grid
		/// and negated again on its way out, so stored values keep their sign. Example: a stored
		/// 100 shows as -100, and an entered -100 is stored as 100.
		/// </summary>
		internal bool FChangeSign;
		
		public void OkButtonClick(object Sender)
		{
			// SplitValues is created here and freed at the end; GetModelValues allocates SplitAll.
			AccountRowManagerTypes.TARMValues vSplitValues = new AccountRowManagerTypes.TARMValues();
			bool[] vSplitAll = null;
			GetModelValues(vSplitValues, ref vSplitAll) ;
			// The combo item's object is the visual row that Init added. Init and
			// RowComboBoxChange keep OK disabled while ItemIndex is -1.
			DoSplit(this, ((CustomVisualRows.TCustomVisualDataRow)RowComboBox.Items.get_Objects(RowComboBox.ItemIndex)), FRowAccounts, FRowAccount, vSplitValues, vSplitAll, FCurrentUniqueId) ;
			SetShowThisIfShiftDownDlg(this, ShowIfShiftCheckBox.Checked) ;
			vSplitValues.Free() ;
		}
		
		public void MvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			// Looks up the "all" flag of the grid row being selected; if that row has no model,
			// the lookup gives null and both editors are disabled.
			MvModelUnit.TBoolMd vrow = (MvModelUnit.TBoolMd)((MvModelUnit.TGridMd)(ModelManager.GetModelWithAddress("/base/endless"))).GetModelWithAddress(string.Concat("all[", SysUtils.IntToStr(ARow), "]"));
			// The moved amount can be edited only while the year's "all" flag is off.
			MovedFloatMvEdit.Enabled = vrow != null && vrow.Value == false;
			AllMvCheckBox.Enabled = vrow != null;
		}
		
		public void AllMvCheckBoxClick(object Sender)
		{
			MvModelUnit.TFloatMd vrow = (MvModelUnit.TFloatMd)((MvModelUnit.TGridMd)(ModelManager.GetModelWithAddress("/base/endless"))).GetModelWithAddress(string.Concat("moved[", SysUtils.IntToStr(MvEndless.Row), "]"));
			// Checking "all" resets the current row's moved amount to zero, so that year keeps no
			// separate amount beside the flag.
			if (vrow != null && AllMvCheckBox.Checked)
				vrow.Value = 0.0;
		}
		
		public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			// Help opens only for this key pressed with no modifier; every other key or
			// combination is ignored.
			if (Key == 112 && Shift == default(Borland.Vcl.TShiftState))
				HelpButtonClick(Sender) ;
		}
		
		public void HelpButtonClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("RowManagerSplitAccount_DLG") ;
		}
		
		public void RowComboBoxChange(object Sender)
		{
			// Choosing a row enables the grid and OK and restores the highlight colours that Init
			// flattens when no row is preselected.
			MvEndless.Enabled = (RowComboBox.ItemIndex > -1);
			OkButton.Enabled = (RowComboBox.ItemIndex > -1);
			MvEndless.ColorActiveCell = (Borland.Vcl.TColor)(0xBFFFFF);
			MvEndless.ColorActiveRow = (Borland.Vcl.TColor)(0x808080);
			MvEndless.ColorOddRow = Borland.Vcl.TColor.clWhite;
		}
		
		internal void Init(AccountVisualRows.TVisualRowManager aRowManager, RowAccountUnit.TRowAccountList aRowAccountList, RowAccountUnit.TRowAccount aRowAccount, SplitAccountRowAttributeUnit.TSplitAccountRowAttribute aFromAttribute)
		{
			int i = 0;
			int n = 0;
			
			FRowAccounts = aRowAccountList;
			FRowAccount = aRowAccount;
			ShowIfShiftCheckBox.Checked = GetShowThisIfShiftDownDlg(this);
			FChangeSign = aRowManager.ChangeSign;
			// Order matters: FillModel needs the grid that BuildModel creates, and it also needs
			// FRowAccount and FChangeSign, which are set above.
			BuildModel() ;
			// With an existing attribute, the grid is pre-filled from it and its unique id is
			// kept. Otherwise the grid starts with zero moved amounts and unchecked flags.
			if (aFromAttribute != null)
			{
				FillModel(((SplitAccountRowAttributeUnit.TSplitAccountRowAttribute)(aFromAttribute.GetInstance())));
				FCurrentUniqueId = ((SplitAccountRowAttributeUnit.TSplitAccountRowAttribute)(aFromAttribute.GetInstance())).UniqueId;
			}
			else
			{
				FillModel(null);
				FCurrentUniqueId = "";
			}
			SplitAccountLabel.Caption = SysUtils.Format(SplitAccountLabel.Caption, new object[] { FRowAccount.AccountId + " " + FRowAccount.AccountName });
			// n ends as the combo index of the row that carries the edited attribute. It stays -1
			// when there is no attribute or no row carries it, and if several rows carry it, the
			// last one wins.
			n = -1;
			RowUnit.TRow vRow = aRowManager.GetNextRow(null);
			if (vRow != null)
				do
				{
					// Only visual rows with a non-empty caption whose data row allows accounts are
					// offered as targets; the row itself is stored as the item's object.
					if (vRow is AccountVisualRows.TVisualRow && !string.IsNullOrEmpty(((AccountVisualRows.TVisualRow)vRow).Caption) && ((AccountVisualRows.TVisualRow)vRow).DataRow.AccountsAllowed())
					{
						RowComboBox.Items.AddObject(((AccountVisualRows.TVisualRow)vRow).Caption, vRow);
						if (!string.IsNullOrEmpty(FCurrentUniqueId))
						{
							RowAttributeUnit.IRowAttribute vAttribute = SplitAccountRowAttributeUnit.TSplitAccountRowAttribute.FindAttribute(((AccountVisualRows.TVisualRow)vRow).RowAttributes, FCurrentUniqueId);
							if (vAttribute != null)
								n = RowComboBox.Items.Count - 1;
						}
					}
					vRow = vRow.GetNextRow();
				}
				while (vRow != null);
			// Captions that match while ignoring case are both rewritten as "caption (parent
			// caption)". Example: two rows named "Cash" under "Assets" and "Bank" become "Cash
			// (Assets)" and "Cash (Bank)". caption keeps item i's text from before its rewrite, so
			// an item with several duplicates gets the same new text each time.
			i = 0;
			for (
			var vLastOuter = RowComboBox.Items.Count - 2; i <= vLastOuter; i++)
			{
				string caption = RowComboBox.Items.get_Strings(i);
				var vLastInner = RowComboBox.Items.Count - 1;
				for (
				int j = i + 1; j <= vLastInner; j++)
				{
					if (SysUtils.SameText(caption, RowComboBox.Items.get_Strings(j)))
					{
						RowComboBox.Items.set_Strings(i, NewCaption((CustomVisualRows.TCustomVisualRow)((AccountVisualRows.TVisualRow)(RowComboBox.Items.get_Objects(i))).Parent, caption)) ;
						RowComboBox.Items.set_Strings(j, NewCaption((CustomVisualRows.TCustomVisualRow)((AccountVisualRows.TVisualRow)(RowComboBox.Items.get_Objects(j))).Parent, caption)) ;
					}
				}
			}
			// With no preselected row, the grid is disabled and its highlight colours are set to
			// the even-row colour, so nothing looks selected until RowComboBoxChange runs.
			if (n == -1)
			{
				MvEndless.Enabled = false;
				MvEndless.ColorActiveCell = MvEndless.ColorEvenRow;
				MvEndless.ColorActiveRow = MvEndless.ColorEvenRow;
				MvEndless.ColorOddRow = MvEndless.ColorEvenRow;
				OkButton.Enabled = false;
			}
			else
				if (RowComboBox.Items.Count > 0)
					RowComboBox.ItemIndex = n;

			// A row with no parent gets empty parentheses, for example "Cash ()".
			string NewCaption(CustomVisualRows.TCustomVisualRow ParentRow, string Original)
			{
				string vParentCaption = ParentRow != null?ParentRow.Caption:"";
				return SysUtils.Format("%s (%s)", new object[] { Original, vParentCaption });
			}
		}
		
		/// <summary>
		/// Builds the model tree. "base" holds a "combo" string and the "endless" grid, whose
		/// columns are year (text), current and moved (floats) and all (boolean). The tree is
		/// assigned to ModelManager.Model, and the other methods look up its addresses there.
		/// </summary>
		internal void BuildModel()
		{
			MvModelUnit.TMd vModel1 = null;
			vModel1 = new MvModelUnit.TMd("base", "");
			vModel1.AddModel(new MvModelUnit.TStrMd("combo", ""), true);
			MvModelUnit.TGridMd vGridModel = null;
			vGridModel = new MvModelUnit.TGridMd("endless");
			vGridModel.AddModel(new MvModelUnit.TColMd("year", new MvModelUnit.TStrMd("", "")), true);
			vGridModel.AddModel(new MvModelUnit.TColMd("current", new MvModelUnit.TFloatMd("", 0.0)), true);
			vGridModel.AddModel(new MvModelUnit.TColMd("moved", new MvModelUnit.TFloatMd("", 0.0)), true);
			vGridModel.AddModel(new MvModelUnit.TColMd("all", new MvModelUnit.TBoolMd("", false, true)), true);
			vModel1.AddModel(vGridModel, true);
			ModelManager.Model = vModel1;
		}
		
		internal void FillModel(SplitAccountRowAttributeUnit.TSplitAccountRowAttribute Attr)
		{
			MvModelUnit.TGridMd vModel = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/base/endless");
			// The grid gets one row per year from 1 to MaxYears. Grid addresses are 1-based, but
			// Values and the attribute's arrays are 0-based, hence vYear - 1.
			vModel.DeleteAllRows();
			var vMaxYears = FRowAccount.Values.MaxYears;
			for (int vYear = 1; vYear <= vMaxYears; vYear++)
			{
				// Year 1 is labelled with the closing balance text and year 2 with the opening
				// balance text. Any later year k uses the balance text formatted with k - 1, so
				// year 3 shows 2.
				vModel.AddRow();
				((MvModelUnit.TStrMd)vModel.GetModelWithAddress(string.Concat("year[", SysUtils.IntToStr(vYear), "]"))).Value = vYear switch
				{
					1 => AccountRowManagerStrings.ClosingBalanceStr,
					2 => AccountRowManagerStrings.OpeningBalanceStr,
					_ => SysUtils.Format(AccountRowManagerStrings.BalanceStr, new object[] { SysUtils.IntToStr(vYear - 1) })
				};
				Borland.Delphi.Currency vValue = FRowAccount.Values[vYear - 1];
				if (FChangeSign)
					vValue = -vValue;
				((MvModelUnit.TFloatMd)vModel.GetModelWithAddress(string.Concat("current[", SysUtils.IntToStr(vYear), "]"))).Value = (double)vValue;
				bool vAll;
				// Moved amounts and flags come from the attribute being edited, or are zero and
				// false for a new split.
				if (Attr != null)
				{
					vValue = Attr.SplitValues[vYear - 1];
					if (FChangeSign)
						vValue = -vValue;
					vAll = Attr[vYear - 1];
				}
				else
				{
					vValue = (Borland.Delphi.Currency)(0.0);
					vAll = false;
				}
				((MvModelUnit.TFloatMd)vModel.GetModelWithAddress(string.Concat("moved[", SysUtils.IntToStr(vYear), "]"))).Value = (double)vValue;
				((MvModelUnit.TBoolMd)vModel.GetModelWithAddress(string.Concat("all[", SysUtils.IntToStr(vYear), "]"))).Value = vAll;
			}
			// When MaxYears is 0 or less, one empty row is still added so the grid has a row to
			// show.
			if (vModel.RowCount() == 0)
				vModel.AddRow() ;
		}
		
		internal void GetModelValues(AccountRowManagerTypes.TARMValues SplitValues, ref bool[] SplitAll)
		{
			MvModelUnit.TGridMd vModel = (MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/base/endless");
			// SplitAll is reallocated to MaxYears entries (0 if MaxYears is negative) and keeps
			// whatever prefix the caller passed in; the loop below then sets each entry from the
			// grid.
			int vArraySize = FRowAccount.Values.MaxYears;
			bool[] vOldSplitAll = SplitAll;
			SplitAll = new bool[vArraySize < 0 ? 0 : vArraySize];
			if (vArraySize > 0 && vOldSplitAll != null)
				System.Array.Copy(vOldSplitAll, SplitAll, System.Math.Min(vOldSplitAll.Length, vArraySize));
			// SplitValues is cleared before it is refilled year by year.
			SplitValues.ClearValues() ;
			var vMaxYears = FRowAccount.Values.MaxYears;
			for (int vYear = 1; vYear <= vMaxYears; vYear++)
			{
				Borland.Delphi.Currency vValue = (Borland.Delphi.Currency)((MvModelUnit.TFloatMd)vModel.GetModelWithAddress(string.Concat("moved[", SysUtils.IntToStr(vYear), "]"))).Value;
				// Undoes the display negation, so SplitValues holds values with their stored sign.
				if (FChangeSign)
					vValue = -vValue;
				SplitValues[vYear - 1] = vValue;
				SplitAll[vYear - 1] = ((MvModelUnit.TBoolMd)vModel.GetModelWithAddress(string.Concat("all[", SysUtils.IntToStr(vYear), "]"))).Value;
			}
		}

		internal static void DoSplit(TSplitAccountRowAttributeForm Self, CustomVisualRows.TCustomVisualDataRow VisualRow, RowAccountUnit.TRowAccountList aRowAccounts, RowAccountUnit.TRowAccount aRowAccount, AccountRowManagerTypes.TARMValues SplitValues, bool[] SplitAll, string KeepUniqueId)
		{
			bool vHasSplitAll;
			// The account's existing split is removed first, so saving always replaces it rather
			// than adding to it.
			AccountRows.TDataRow vDataRow = (AccountRows.TDataRow)(VisualRow.DataRow);
			SplitAccountRowAttributeUnit.TSplitAccountRowAttribute.RemoveSplit(aRowAccounts, aRowAccount.AccountId);
			// A new split is created only if SplitValues.HasValues() is true or at least one
			// year's all flag is set; otherwise the account is left unsplit. The loop stops at the
			// first true flag and treats a null SplitAll as empty.
			vHasSplitAll = SplitValues.HasValues();
			for (int i = 0; !vHasSplitAll && i < (SplitAll != null?SplitAll.Length:0); i++)
				vHasSplitAll = SplitAll[i];
			if (vHasSplitAll)
				SplitAccountRowAttributeUnit.TSplitAccountRowAttribute.Split(aRowAccounts, aRowAccount, vDataRow, SplitValues, SplitAll, KeepUniqueId) ;
		}
		
		public static void ShowDlg(TSplitAccountRowAttributeForm Self, AccountVisualRows.TVisualRowManager aRowManager, RowAccountUnit.TRowAccountList aRowAccountList, RowAccountUnit.TRowAccount aRowAccount, CustomVisualRows.TCustomVisualDataRow DefaultDataRow)
		{
			SplitAccountRowAttributeUnit.TSplitAccountRowAttribute vSplitAttribute = null;
			TSplitAccountRowAttributeForm vForm = null;
			// Looks up any existing split attribute for this account among the row attributes of
			// the interval that owns the account list.
			var vAttribute = SplitAccountRowAttributeUnit.TSplitAccountRowAttribute.FindAccountAttribute(((AccountRowIntervalUnit.TRowAccountInterval)aRowAccountList.GetRowAccountIntervalOwner().GetInstance()).RowAttributes, aRowAccount.AccountId);
			if (vAttribute != null)
				vSplitAttribute = (SplitAccountRowAttributeUnit.TSplitAccountRowAttribute)(vAttribute.GetInstance());
			
			else
				vSplitAttribute = null;
			// The dialog opens when GetShowThisIfShiftDownDlg returns false, when the key state
			// test passes, or when a split already exists, so an existing split is always opened
			// for editing.
			if (!GetShowThisIfShiftDownDlg(Self) || (Windows.GetKeyState(16) & 0x80) > 0 || vSplitAttribute != null)
			{
				vForm = new TSplitAccountRowAttributeForm(null);
				// The form is freed in finally even if Init or ShowModal raises.
				try
				{
					vForm.Init(aRowManager, aRowAccountList, aRowAccount, vSplitAttribute);
					vForm.ShowModal() ;
				}
				finally
				{
					vForm.Free() ;
				}
			}
			else
			{
				// Otherwise, the account is split directly into DefaultDataRow with empty values
				// and a one-element all array set to true, with no unique id to keep.
				bool[] vSplitAllElements = new bool[] {true};
				DoSplit(Self, DefaultDataRow, aRowAccountList, aRowAccount, AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, vSplitAllElements, "") ;
			}
		}
		
		public static bool GetShowThisIfShiftDownDlg(TSplitAccountRowAttributeForm Self)
		{
			return false;
		}
		
		public static void SetShowThisIfShiftDownDlg(TSplitAccountRowAttributeForm Self, bool Value)
		{
		}

		public TSplitAccountRowAttributeForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
