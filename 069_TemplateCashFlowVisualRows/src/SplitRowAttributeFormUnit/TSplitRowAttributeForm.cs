/*
 * Lets the user move per-year amounts from one visual data row onto another data row, chosen in a
 * combo box. Init fills the combo with candidate target rows and calls BuildModel, which builds a
 * grid model whose "current" column shows the source row's values. Picking a target loads any
 * existing split for that pair into the "moved" column. OK reads that column back and hands it to
 * TSplitRowAttribute.Split. The grid at "/base/endless" is state shared by the handlers, so
 * BuildModel must run before SetMovedValues or GetMovedValues. ShowDlg creates the form,
 * initializes it, shows it modally and frees it.
 */
using AccountRowManagerTypes;
using Borland.Delphi;
using Borland.Vcl;
using HelpSystemUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using MvEndlessControlUnit;
using SplitRowAttributeUnit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using RowUnit;
using RowAttributeUnit;
using AccountRows;
using CustomVisualRows;
using CustomDataRows;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace SplitRowAttributeFormUnit
{
	[TUnitNameAttribute("SplitRowAttributeFormUnit")]
	public partial class TSplitRowAttributeForm : TForm
	{
		public TLabel SplitRowLabel;
		public TLabel Label2;
		public TButton OkButton;
		public TButton CancelButton;
		public TModelManager ModelManager;
		public TView View;
		public TMvEndless MvEndless;
		public TFloatMvEdit CurrentFloatMvEdit;
		public TStrMvEdit YearStrMvEdit;
		public TFloatMvEdit MovedFloatMvEdit;
		public TStrMvComboBox RowComboBox;
		public TButton HelpButton;
		/// <summary>
		/// Source row of the split, set by Init before BuildModel reads its values and caption.
		/// </summary>
		internal TCustomVisualDataRow FCurrentRow;
		
		public void OkButtonClick(object Sender)
		{
			TDataRow ToRow;
			TARMValues Values;
			// Each combo item carries the TDataRow that Init stored with AddObject.
			ToRow = (TDataRow) RowComboBox.Items.get_Objects(RowComboBox.ItemIndex);
			Values = new TARMValues(new Currency[]{});
			// Values starts empty and is filled from the "moved" column, one entry per grid row.
			GetMovedValues(Values);
			// Reverses the sign flip SetMovedValues applies for display, so Split receives amounts
			// in the data row's sign.
			if (FCurrentRow.RowManager.ChangeSign)
				Values.ChangeSign();
			// Split updates both the source-side and target-side attributes inside one update
			// bracket.
			TSplitRowAttribute.Split(TSplitRowAttribute.fx.ug, FCurrentRow.DataRow as TDataRow, ToRow, Values);
			Values.Free();
			// A nonzero ModalResult closes the modal dialog and makes ShowModal return.
			ModalResult = (TModalResult) 1;
		}
		
		public void RowComboBoxChange(object Sender)
		{
			TDataRow OnRow;
			IRowAttribute RowAttribute;
			OnRow = (TDataRow) RowComboBox.Items.get_Objects(RowComboBox.ItemIndex);
			// Looks for an existing split keyed by (source ID, target ID) in the target row's
			// attribute list, which is where the target-side attribute lives.
			RowAttribute = TSplitRowAttribute.FindOnRow(TSplitRowAttribute.fx.ug, OnRow.RowAttributes, FCurrentRow.DataRow.ID, OnRow.ID);
			if (RowAttribute != null)
			{
				// SetMovedValues works on a copy, so the attribute's stored values are not changed
				// by its sign flip.
				SetMovedValues(((TSplitRowAttribute) RowAttribute.GetInstance()).Values);
			}
			else
			{
				SetMovedValues(AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues);
			}
			// Choosing the source row itself disables OK and the grid, so a row cannot be split
			// onto itself.
			OkButton.Enabled = !object.Equals(OnRow, FCurrentRow.DataRow);
			MvEndless.Enabled = !object.Equals(OnRow, FCurrentRow.DataRow);
			// These assignments overwrite the flattened colours Init sets when it has no start
			// row.
			MvEndless.ColorActiveCell = (TColor) 12582911;
			MvEndless.ColorActiveRow = (TColor) 8421504;
			MvEndless.ColorOddRow = TColor.clWhite;
		}
		
		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("RowManagerSplitRow_DLG");
		}
		
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// This key code with an empty shift state opens the same help topic as the Help
			// button.
			if (Key == 112 && Shift == 0)
				HelpButtonClick(Sender);
		}
		
		/// <summary>
		/// Must run before the form is shown. FCurrentRow is set first because the caption
		/// formatting and BuildModel both read it.
		/// </summary>
		internal void Init(TDataRowManager aRowManager, string aLanguage, TCustomVisualDataRow aCurrentRow, TDataRow aStartToRow)
		{
			TRow RowObject;
			int I;
			int J;
			int LastI;
			int LastJ;
			int StartPos;
			string Name;
			FCurrentRow = aCurrentRow;
			// The label's design-time caption serves as the format template, with the source row's
			// caption inserted into it.
			SplitRowLabel.Caption = SysUtils.Format(SplitRowLabel.Caption, new object[]{FCurrentRow.Caption});
			BuildModel();
			StartPos = -1;
			// Walks every row in manager order. It keeps only data rows that have a name in
			// aLanguage and allow accounts, and records aStartToRow's combo index in StartPos.
			RowObject = aRowManager.GetNextRow(null);
			while (RowObject != null)
			{
				if (RowObject is TDataRow && !string.IsNullOrEmpty((RowObject as TDataRow)[aLanguage]) && (RowObject as TDataRow).AccountsAllowed())
				{
					RowComboBox.Items.AddObject((RowObject as TDataRow)[aLanguage], RowObject);
					if (object.Equals(aStartToRow, RowObject))
						StartPos = RowComboBox.Items.Count - 1;
				}
				RowObject = RowObject.GetNextRow();
			}
			// Makes duplicate names unique by appending the parent's name. Matching is
			// case-insensitive, so two "Rent" rows under "Income" and "Costs" become "Rent
			// (Income)" and "Rent (Costs)".
			LastI = RowComboBox.Items.Count - 2;
			for (I = 0; I <= LastI; I++)
			{
				Name = RowComboBox.Items.get_Strings(I);
				LastJ = RowComboBox.Items.Count - 1;
				for (J = I + 1; J <= LastJ; J++)
				{
					if (SysUtils.SameText(Name, RowComboBox.Items.get_Strings(J)))
					{
						RowComboBox.Items.set_Strings(I, MakeGroupName(aLanguage, (TDataRow) (RowComboBox.Items.get_Objects(I) as TDataRow).Parent, Name));
						RowComboBox.Items.set_Strings(J, MakeGroupName(aLanguage, (TDataRow) (RowComboBox.Items.get_Objects(J) as TDataRow).Parent, Name));
					}
				}
			}
			// With no start row, the grid and OK stay disabled and all row colours match, so no
			// cell looks active. The combo stays enabled so the user can pick a target.
			if (StartPos == -1)
			{
				MvEndless.Enabled = false;
				OkButton.Enabled = false;
				MvEndless.ColorActiveCell = MvEndless.ColorEvenRow;
				MvEndless.ColorActiveRow = MvEndless.ColorEvenRow;
				MvEndless.ColorOddRow = MvEndless.ColorEvenRow;
			}
			else
			{
				if (RowComboBox.Items.Count > 0)
				{
					// With a start row, that row is selected and its split values are loaded, then
					// the combo is locked so the target cannot change.
					RowComboBox.ItemIndex = StartPos;
					RowComboBoxChange(RowComboBox);
					RowComboBox.Enabled = false;
				}
			}
		}
		
		/// <summary>
		/// Builds a "base" model holding a "combo" string and an "endless" grid with year, current
		/// and moved columns. Grid row addresses are 1-based, such as "current[1]", while
		/// VisualValues is indexed from 0.
		/// </summary>
		internal void BuildModel()
		{
			int I;
			int TempA;
			int TempB;
			TMd Base;
			TGridMd EndlessModel;
			TStrMd YearModel;
			TFloatMd CurrentModel;
			Base = new TMd("base", "");
			Base.AddModel(new TStrMd("combo", ""), true);
			EndlessModel = new TGridMd("endless");
			EndlessModel.AddModel(new TColMd("year", new TStrMd("", "")), true);
			EndlessModel.AddModel(new TColMd("current", new TFloatMd("", 0)), true);
			EndlessModel.AddModel(new TColMd("moved", new TFloatMd("", 0)), true);
			TempA = 1;
			TempB = FCurrentRow.VisualValues.MaxYears;
			I = TempA;
			if (TempB >= I)
			{
				TempB++;
				do
				{
					EndlessModel.AddRow();
					YearModel = (TStrMd) EndlessModel.GetModelWithAddress("year[" + SysUtils.IntToStr(I) + "]");
					{
						// Row 1 is labelled as the closing balance and row 2 as the opening
						// balance. From row 3 on, BalanceStr is formatted with I-1, so row 3 gets
						// "2".
						switch (I)
						{
							case 1 :
								YearModel.Value = AccountRowManagerStrings.Units.AccountRowManagerStrings.ClosingBalanceStr;
								break;
							case 2 :
								YearModel.Value = AccountRowManagerStrings.Units.AccountRowManagerStrings.OpeningBalanceStr;
								break;
							default:
								object[] _params = new object[]{SysUtils.IntToStr(I - 1)};
								YearModel.Value = SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.BalanceStr, _params);
								break;
						}
					}
					CurrentModel = (TFloatMd) EndlessModel.GetModelWithAddress("current[" + SysUtils.IntToStr(I) + "]");
					CurrentModel.Value = (double) FCurrentRow.VisualValues[I - 1];
					I++;
				}
				while (!(I == TempB));
			}
			// Keeps at least one grid row even when the source row has no years.
			if (EndlessModel.RowCount() == 0)
				EndlessModel.AddRow();
			Base.AddModel(EndlessModel, true);
			// SetMovedValues and GetMovedValues find the grid later by the address these model
			// names form.
			ModelManager.Model = Base;
		}
		
		/// <summary>
		/// Copies Values before flipping its sign, so the caller's object stays unchanged. It then
		/// writes entry I-1 into "moved[I]" for each grid row.
		/// </summary>
		internal void SetMovedValues(TARMValues Values)
		{
			int I;
			int TempA;
			int TempB;
			TGridMd EndlessModel;
			TFloatMd MovedModel;
			TARMValues TempValues;
			TempValues = new TARMValues(Values);
			try
			{
				if (FCurrentRow.RowManager.ChangeSign)
					TempValues.ChangeSign();
				EndlessModel = (TGridMd) ModelManager.GetModelWithAddress("/base/endless");
				TempA = 1;
				TempB = EndlessModel.RowCount();
				I = TempA;
				if (TempB >= I)
				{
					TempB++;
					do
					{
						MovedModel = (TFloatMd) EndlessModel.GetModelWithAddress("moved[" + SysUtils.IntToStr(I) + "]");
						MovedModel.Value = (double) TempValues[I - 1];
						I++;
					}
					while (!(I == TempB));
				}
			}
			finally
			{
				TempValues.Free();
			}
		}
		
		internal void GetMovedValues(TARMValues Values)
		{
			int I;
			int TempA;
			int TempB;
			TGridMd EndlessModel;
			TFloatMd MovedModel;
			EndlessModel = (TGridMd) ModelManager.GetModelWithAddress("/base/endless");
			TempA = 1;
			TempB = EndlessModel.RowCount();
			I = TempA;
			if (TempB >= I)
			{
				TempB++;
				do
				{
					MovedModel = (TFloatMd) EndlessModel.GetModelWithAddress("moved[" + SysUtils.IntToStr(I) + "]");
					Values[I - 1] = (Currency) MovedModel.Value;
					I++;
				}
				while (!(I == TempB));
			}
		}
		
		/// <summary>
		/// The finally block frees the form even if Init or ShowModal throws.
		/// </summary>
		[TMethodAttribute(4)]
		public static void ShowDlg(fy Self, TDataRowManager aRowManager, String aLanguage, TCustomVisualDataRow aCurrentRow, TDataRow aStartToRow)
		{
			TSplitRowAttributeForm TheForm = new TSplitRowAttributeForm(null);
			try
			{
				TheForm.Init(aRowManager, aLanguage, aCurrentRow, aStartToRow);
				TheForm.ShowModal();
			}
			finally
			{
				TheForm.Free();
			}
		}
		static TSplitRowAttributeForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SplitRowAttributeFormUnit.Units.SplitRowAttributeFormUnit).TypeHandle);
		}
		public TSplitRowAttributeForm(Component AOwner)
			:base(AOwner)
		{
		}
		[TIdentifierAttribute("CreateNew")]
		public TSplitRowAttributeForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310) 0)] TCustomForm.__n0be0df517a220723ab663310 _param2)
			:base(AOwner, Dummy, _param2)
		{
		}
		
		/// <summary>
		/// Produces "Original (Parent)". A row without a parent gets an empty parent part, giving
		/// "Original ()".
		/// </summary>
		private static string MakeGroupName(string aLanguage, TDataRow ParentRow, string Original)
		{
			string ParentName;
			if (ParentRow != null)
				ParentName = ParentRow[aLanguage];
			else
				ParentName = "";
			return SysUtils.Format("%s (%s)", new object[]{Original, ParentName});
		}
	}
}
