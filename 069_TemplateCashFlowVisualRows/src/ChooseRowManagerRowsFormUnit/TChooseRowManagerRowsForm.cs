/*
 * Shows a modal dialog with one tab per row manager, lets the user pick rows on each tab, and
 * writes the picks back into the caller's string list. Execute drives the sequence. Init takes the
 * options and the current selection, may load managers from stored file names, and builds a tab
 * for each manager. ShowModal runs the dialog, and GetData collects the picks only when the user
 * confirms. In template mode the user can also add and remove managers, which updates the options
 * and the tabs together. Removal relies on a tab's index matching the position of its manager,
 * file name and visual manager in their lists.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ChooseRowManagerRowsFormUnit
{
	// -------------------------
	// TChooseRowManagerRowsForm
	// -------------------------
	[TUnitName("ChooseRowManagerRowsFormUnit")]
	public class TChooseRowManagerRowsForm : TForm
	{

		public TButton OkButton;
		public TButton CancelButton;
		public TButton AddButton;
		public TButton RemoveButton;
		public TOpenDialog OpenDialog;
		public TPageControl PageControl;
		public TCheckBox ChangeSignCheckBox;

		/// <summary>
		/// Holds one visual manager per tab. AddRowManagerToTabs adds them in tab order, and
		/// RemoveButtonClick deletes them by tab index.
		/// </summary>
		internal TObjectList FVisualRowManagers = null!;
		internal TOptions FOptions = null!;
		internal TStringList FSelectedRows = null!;
		/// <summary>
		/// The tab to open first: the last tab whose component returned true from SetSelectedRows,
		/// or null when none did.
		/// </summary>
		internal TTabSheet FSelectPage = null!;
		#region Event Handlers
		/// <summary>
		/// A file of unrecognised kind gives null and is ignored, so neither the options nor the
		/// tabs change. The path is stored beside the manager because template mode reloads
		/// managers from these names. When the new tab is the only one, it is made active.
		/// </summary>
		public void AddButtonClick(object Sender)	// line: 253
		{
			if (OpenDialog.Execute())
			{
				CustomDataRows.TCustomDataRowManager RowManager = LoadRowManager(OpenDialog.FileName);
				if (RowManager != null)
				{
					FOptions.AddRowManager(RowManager);
					FOptions.AddRowManagerFileName(OpenDialog.FileName);
					AddRowManagerToTabs(RowManager);
					if (PageControl.PageCount == 1)
						PageControl.ActivePageIndex = 0;
				}
			}
		}	// AddButtonClick

		/// <summary>
		/// Nothing happens without an active tab or when the user answers No. The same index is
		/// removed from the visual managers, the options' managers and file names, and the pages.
		/// The manager is freed explicitly because the options list is created with
		/// TObjectList(false) and does not own its items.
		/// </summary>
		public void RemoveButtonClick(object Sender)	// line: 267
		{
			TTabSheet Page = PageControl.ActivePage;
			if (Page != null && Dialogs.MessageDlg(SysUtils.Format("Remove rowmanager %s", new object[] { Page.Caption }), TMsgDlgType.mtConfirmation, Dialogs.mbYesNo, 0) == Controls.mrYes)
			{
				int Index = PageControl.ActivePageIndex;
				FVisualRowManagers.Delete(Index);
				TObjectHelper.Free(FOptions.FRowManagers.get_Items(Index));
				FOptions.FRowManagers.Delete(Index);
				FOptions.FRowManagerFileNames.Delete(Index);
				PageControl.get_Pages(Index).Free();
			}
		}	// RemoveButtonClick
		#endregion Event Handlers


		/// <summary>
		/// In template mode the managers are loaded from the stored file names. Otherwise the
		/// caller supplies them in the options, and the add and remove buttons are hidden.
		/// FSelectPage is reset before the tabs are built because AddRowManagerToTabs may set it
		/// for any tab; when no tab sets it, the first tab opens. With no managers, no tab is built
		/// and InitTabLayout is not called.
		/// </summary>
		internal void Init(TStringList aSelectedRows, TOptions aOptions)	// line: 201
		{
			FOptions = aOptions;
			FSelectedRows = aSelectedRows;
			if (aOptions.TemplateMode)
				LoadRowManagers(aOptions);
			else
			{
				AddButton.Visible = false;
				RemoveButton.Visible = false;
			}
			if (aOptions.FRowManagers.Count > 0)
			{
				FSelectPage = null;
				for (int i = 0; i <= aOptions.FRowManagers.Count - 1; i++)
					AddRowManagerToTabs((CustomDataRows.TCustomDataRowManager)aOptions.FRowManagers.get_Items(i));
				if (FSelectPage == null && PageControl.PageCount > 0)
					FSelectPage = PageControl.get_Pages(0);
				PageControl.ActivePage = FSelectPage;
				InitTabLayout();
			}
			ChangeSignCheckBox.Visible = FOptions.ShowChangeSign;
			ChangeSignCheckBox.Checked = FOptions.ChangeSignValue;
		}	// Init

		/// <summary>
		/// With a single tab, flat-button style and an invisible tab hide the tab strip, so the
		/// dialog looks like one plain page. With more tabs, the normal tab style is used.
		/// </summary>
		internal void InitTabLayout()	// line: 227
		{
			if (PageControl.PageCount == 1)
			{
				PageControl.Style = TTabStyle.tsFlatButtons;
				PageControl.get_Pages(0).TabVisible = false;
				PageControl.ActivePage = PageControl.get_Pages(0);
			}
			else
			{
				PageControl.Style = TTabStyle.tsTabs;
				for (int i = 0; i <= PageControl.PageCount - 1; i++)
					PageControl.get_Pages(0).TabVisible = true;
			}
		}	// InitTabLayout

		/// <summary>
		/// The list is cleared first so none of the earlier selection remains, and then each tab
		/// adds its picks in tab order. The first control of each page is taken to be the choose
		/// component, which matches AddRowManagerToTabs inserting only that control. The
		/// change-sign value goes back into the options only when the box was shown.
		/// </summary>
		internal void GetData(TStringList aSelectedRows)	// line: 243
		{
			aSelectedRows.Clear();
			if (FOptions.ShowChangeSign)
				FOptions.ChangeSignValue = ChangeSignCheckBox.Checked;
			for (int i = 0; i <= PageControl.PageCount - 1; i++)
				((AccountRowManagerFrameComponents.TChooseRowManagerRowComponent)PageControl.get_Pages(i).get_Controls(0)).GetSelectedRows(aSelectedRows);
		}	// GetData

		/// <summary>
		/// The XML is read only to learn the manager kind, and the chosen manager then loads the
		/// same file itself. A kind that matches none of the three template managers gives null
		/// without loading anything, and callers check for that.
		/// </summary>
		internal CustomDataRows.TCustomDataRowManager LoadRowManager([In] string FileName)	// line: 274
		{
			AccountRowManagerXml.IXMLDataRowManagerType RowManager = AccountRowManagerXml.Units.AccountRowManagerXml.LoadDataRowManager(FileName);
			CustomDataRows.TCustomDataRowManager Result;
			if (RowManager.Kind == TemplateAccountRows.TTemplateDataRowManager.GetRMKind())
				Result = new TemplateAccountRows.TTemplateDataRowManager();
			else if (RowManager.Kind == TemplateCashFlowRows.TTemplateCashFlowRowManager.GetRMKind())
				Result = new TemplateCashFlowRows.TTemplateCashFlowRowManager();
			else if (RowManager.Kind == TemplateConsolidatedRows.TTemplateConsolidatedRowManager.GetRMKind())
				Result = new TemplateConsolidatedRows.TTemplateConsolidatedRowManager();
			else
				Result = null;

			Result?.LoadFile(FileName, false);
			return Result;
		}	// LoadRowManager

		internal void LoadRowManagers(TOptions aOptions)	// line: 292
		{
			// The loop runs forwards so managers keep the order of the file names. After the name
			// of a missing file is deleted, the index steps back so the next entry is not skipped.
			for (int i = 0; i < aOptions.FRowManagerFileNames.Count; i++)
			{
				if (SysUtils.FileExists(aOptions.FRowManagerFileNames.get_Strings(i)))
				{
					CustomDataRows.TCustomDataRowManager RowManager = LoadRowManager(aOptions.FRowManagerFileNames.get_Strings(i));
					if (RowManager != null)
						aOptions.AddRowManager(RowManager);
				}
				else
				{
					aOptions.FRowManagerFileNames.Delete(i);
					i--;
				}
			}
		}	// LoadRowManagers

		/// <summary>
		/// Builds one tab for the manager and fills it with a choose component configured from the
		/// options. The component is inserted into the page before Align is set to alClient, so it
		/// fills that page. FocusFirstSelectedRow runs for every tab, not only for the tab that
		/// opens first.
		/// </summary>
		internal void AddRowManagerToTabs(CustomDataRows.TCustomDataRowManager RowManager)	// line: 307
		{
			TTabSheet Page = new TTabSheet(PageControl);
			Page.PageControl = PageControl;
			Page.Caption = RowManager.Caption;
			AccountRowManagerFrameComponents.TChooseRowManagerRowComponent ChooseRowComponent = new AccountRowManagerFrameComponents.TChooseRowManagerRowComponent(Page);
			Page.InsertControl(ChooseRowComponent);
			ChooseRowComponent.Align = TAlign.alClient;
			ChooseRowComponent.ShowRowKinds = FOptions.ShowRowKinds;
			ChooseRowComponent.MultiSelection = FOptions.MultiSelection;
			ChooseRowComponent.set_OnValidateSelection(FOptions.get_OnValidateSelection());
			CustomVisualRows.TCustomVisualRowManager visualRowManager = CreateVisualRowManager(RowManager);
			ChooseRowComponent.SetRowManager(visualRowManager);
			FVisualRowManagers.Add(visualRowManager);
			// With three tabs where the first and third components return true, FSelectPage ends
			// on the third tab.
			if (ChooseRowComponent.SetSelectedRows(FSelectedRows))
				FSelectPage = Page;
			ChooseRowComponent.FocusFirstSelectedRow();
		}	// AddRowManagerToTabs

		/// <summary>
		/// The type tests run in order, so an object that passes more than one test takes the
		/// earliest branch. The plain account view hides accounts, and both cash-flow views hide
		/// content rows. A type that matches no branch gives null.
		/// </summary>
		internal CustomVisualRows.TCustomVisualRowManager CreateVisualRowManager(CustomDataRows.TCustomDataRowManager RowManager)	// line: 327
		{
			CustomVisualRows.TCustomVisualRowManager Result;
			if (RowManager is TemplateAccountRows.TTemplateDataRowManager)
				Result = new TemplateAccountVisualRows.TTemplateVisualRowManager((TemplateAccountRows.TTemplateDataRowManager)RowManager);
			else if (RowManager is AccountRows.TDataRowManager)
			{
				Result = new AccountVisualRows.TVisualRowManager((AccountRows.TDataRowManager)RowManager, null);
				((AccountVisualRows.TVisualRowManager)Result).ShowAccounts = false;
			}
			else if (RowManager is CashFlowRows.TCashFlowRowManager)
			{
				Result = new CashFlowVisualRows.TCashFlowVisualRowManager((CashFlowRows.TCashFlowRowManager)RowManager, null);
				((CashFlowVisualRows.TCashFlowVisualRowManager)Result).ShowContentRows = false;
			}
			else if (RowManager is TemplateCashFlowRows.TTemplateCashFlowRowManager)
			{
				Result = new TemplateCashFlowVisualRows.TTemplateCashFlowVisualRowManager((TemplateCashFlowRows.TTemplateCashFlowRowManager)RowManager);
				((TemplateCashFlowVisualRows.TTemplateCashFlowVisualRowManager)Result).ShowContentRows = false;
			}
			else if (RowManager is ConsolidatedRows.TConsolidatedRowManager)
				Result = new ConsolidatedVisualRows.TConsolidatedVisualRowManager((ConsolidatedRows.TConsolidatedRowManager)RowManager);
			else
				Result = null;

			return Result;
		}	// CreateVisualRowManager

		public TChooseRowManagerRowsForm(Component AOwner)
			: base(AOwner)	// line: 35
		{
			FVisualRowManagers = new TObjectList();
		}	// Create

		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing. The page control, and with it every
		/// choose component, is freed before the list of visual managers that those components were
		/// given.
		/// </summary>
		public override void Destroy()	// line: 41, 61
		{
			if (!Disposed_)
			{
				{
					object tempAux0 = PageControl;
					SysUtils.FreeAndNil(ref tempAux0);
					PageControl = (TPageControl)tempAux0;
					FVisualRowManagers.Free();
					base.Destroy();
				}
				Disposed_ = true;
			}
		}	// Destroy

		/// <summary>
		/// The form has no owner, so the finally block frees it even when Init or the dialog
		/// throws. aSelectedRows changes only when the user presses OK, and the return value tells
		/// the caller which case happened.
		/// </summary>
		static public bool Execute(TStringList aSelectedRows, TOptions aOptions)	// line: 48
		{
			TChooseRowManagerRowsForm ChooseRowManagerRowsForm = new TChooseRowManagerRowsForm(null);
			bool Result;
			try
			{
				ChooseRowManagerRowsForm.Init(aSelectedRows, aOptions);
				Result = ChooseRowManagerRowsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result)
					ChooseRowManagerRowsForm.GetData(aSelectedRows);
			}
			finally
			{
				ChooseRowManagerRowsForm.Free();
			}
			return Result;
		}	// Execute

		// ---------------------
		// TChooseRowManagerRowsForm.TOptions
		// ---------------------
		public class TOptions : IDisposable
		{
			/// <summary>
			/// Created without owning its items, so managers supplied by the caller are not freed
			/// with the list unless Dispose switches ownership on.
			/// </summary>
			internal TObjectList FRowManagers;
			internal TStringList FRowManagerFileNames;
			internal bool FTemplateMode;
			internal AccountRowManagerTypes.TChooseRowMultiSelection FMultiSelection;
			internal AccountRowManagerTypes.TChooseRowKinds FShowRowKinds;
			internal ChooseRowManagerRowFrameUnit.TValidateSelectionEvent FOnValidateSelection = null!;
			internal bool FShowChangeSign;
			internal bool FChangeSignValue;
			protected internal bool Disposed_;
			/// <summary>
			/// The defaults are row selection and sum rows only. Template mode, change sign and the
			/// handler stay unset until the caller sets them.
			/// </summary>
			public TOptions()	// line: 125
			{
				FRowManagerFileNames = new TStringList();
				FRowManagers = new TObjectList(false);
				FMultiSelection = AccountRowManagerTypes.TChooseRowMultiSelection.msRowSelection;
				FShowRowKinds = AccountRowManagerTypes.TChooseRowKinds.rkSumRow;
			}	// Create

			/// <summary>
			/// Ownership is switched just before freeing. In template mode the dialog created the
			/// managers from files, so the list frees them; otherwise only the list itself is
			/// released.
			/// </summary>
			public virtual void Dispose()	// line: 130
			{
				if (!Disposed_)
				{
					{
						FRowManagers.OwnsObjects = TemplateMode;
						object tempAux0 = FRowManagers;
						SysUtils.FreeAndNil(ref tempAux0);
						FRowManagers = (TObjectList)tempAux0;
						object tempAux1 = FRowManagerFileNames;
						SysUtils.FreeAndNil(ref tempAux1);
						FRowManagerFileNames = (TStringList)tempAux1;
					}
					Disposed_ = true;
				}
			}	// Destroy

			public void AddRowManager([In] CustomDataRows.TCustomDataRowManager Value)	// line: 150
			{
				FRowManagers.Add(Value);
			}	// AddRowManager

			public void AddRowManagerFileName([In] string Value)	// line: 155
			{
				FRowManagerFileNames.Add(Value);
			}	// AddRowManagerFileName

			/// <summary>
			/// Assign replaces the caller's contents with the stored paths.
			/// </summary>
			public void GetRowManagerFileNames(TStrings FileNames)	// line: 160
			{
				FileNames.Assign(FRowManagerFileNames);
			}	// GetRowManagerFileNames

			[Browsable(false)]
			public bool TemplateMode	// line: 167
			{
				get { return FTemplateMode; }
				set { FTemplateMode = value; }
			}
			[Browsable(false)]
			public AccountRowManagerTypes.TChooseRowMultiSelection MultiSelection	// line: 172
			{
				get { return FMultiSelection; }
				set { FMultiSelection = value; }
			}
			[Browsable(false)]
			public AccountRowManagerTypes.TChooseRowKinds ShowRowKinds	// line: 177
			{
				get { return FShowRowKinds; }
				set { FShowRowKinds = value; }
			}
			public ChooseRowManagerRowFrameUnit.TValidateSelectionEvent get_OnValidateSelection()
			{
				lock(this) { return FOnValidateSelection; }
			}
			public void set_OnValidateSelection(ChooseRowManagerRowFrameUnit.TValidateSelectionEvent Value)
			{
				lock(this) { FOnValidateSelection = Value; }
			}
			[Browsable(false)]
			public event ChooseRowManagerRowFrameUnit.TValidateSelectionEvent OnValidateSelection	// line: 182
			{
				add { set_OnValidateSelection(value); }
				remove { }
			}
			[Browsable(false)]
			public bool ShowChangeSign	// line: 189
			{
				get { return FShowChangeSign; }
				set { FShowChangeSign = value; }
			}
			[Browsable(false)]
			public bool ChangeSignValue	// line: 194
			{
				get { return FChangeSignValue; }
				set { FChangeSignValue = value; }
			}
			public void Free()
			{
				TObjectHelper.Free(this);
			}
		}	// TOptions

	}
}
