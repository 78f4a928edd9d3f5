/*
 * Shows a modal list of every key-ratio term with up to five years of values and lets the user
 * choose terms by selecting rows. Execute creates the form, Init fills the year columns and term
 * rows from the engine model and preselects the terms already in Selections, and GetData writes
 * back the chosen term strings after OK. On cancel, Selections is left exactly as it was passed
 * in.
 */
using KeyRatioCalculatedValueModelUnit;
using KeyRatioEngineModelUnit;
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using SelectKeyRatioTermsFormUnit.Units;

namespace SelectKeyRatioTermsFormUnit {
	[TUnitName("SelectKeyRatioTermsFormUnit")]
	public class TSelectKeyRatioTermsForm : TForm {
		internal void Init(TKeyRatioEngineModel KeyRatios, TStrings Selections) {
			int I;
			int stop;
			TKeyRatioCalculatedValueModel KeyRatio;
			int stop1;
			TDateTime AsOf;
			TListItem Item;
			int I1;
			int stop2;
			SelectKeyRatioTermsFormUnit.TSelectKeyRatioTermsForm FormData;
			KeyRatioEngineModelUnit.TKeyRatioEngineModel EngineModel;
			
			FormData = this;
			EngineModel = KeyRatios;
			// Header columns 1 to 5 receive the year-end dates, with column 0 holding the row
			// captions; with seven years stop is min(6, 4) = 4, so five years show, and with no
			// years stop is -1 and no header is set.
			stop = System.Math.Min(EngineModel.FinancialYearCount() - 1, 4);
			for (I = 0;I <= stop;I++) {
				AsOf = EngineModel.FindFinancialYearEndFromIndex(I);
				FormData.ListView.Columns.get_Items(I + 1).Caption = SysUtils.DateToStr(AsOf);
			}
			stop1 = EngineModel.Terms.ModelCount() - 1;
			for (I = 0;I <= stop1;I++) {
				KeyRatio = (TKeyRatioCalculatedValueModel)EngineModel.Terms.GetModel(I);
				Item = FormData.ListView.Items.Add();
				Item.Caption = SysUtils.Format("%s %s", new object[] { KeyRatio.Term, KeyRatio.Name });
				// Keeping the model on the item lets preselection and GetData recover the term
				// without parsing the caption text.
				Item.Data = KeyRatio;
				// Uses the same cap as the headers, so each row has one value cell under each
				// labelled year column.
				stop2 = System.Math.Min(EngineModel.FinancialYearCount() - 1, 4);
				for (I1 = 0;I1 <= stop2;I1++)
					Item.SubItems.Add(SysUtils.FloatToStr(KeyRatio.get_Value(I1)));
			}
			stop = FormData.ListView.Items.Count - 1;
			for (I = 0;I <= stop;I++) {
				KeyRatio = (TKeyRatioCalculatedValueModel)FormData.ListView.Items[I].Data;
				// Matching is by the Term string; a term in Selections that has no row in the list
				// is ignored.
				if (Selections.IndexOf(KeyRatio.Term) != -1)
					FormData.ListView.Items[I].Selected = true;
			}
		}
		
		internal void GetData(TStrings Selections) {
			int I;
			int stop;
			TKeyRatioCalculatedValueModel KeyRatio;
			SelectKeyRatioTermsFormUnit.TSelectKeyRatioTermsForm FormData;
			
			FormData = this;
			stop = FormData.ListView.Items.Count - 1;
			for (I = 0;I <= stop;I++) {
				if (FormData.ListView.Items[I].Selected) {
					KeyRatio = (TKeyRatioCalculatedValueModel)FormData.ListView.Items[I].Data;
					Selections.Add(KeyRatio.Term);
				}
			}
		}
		
		public static bool Execute(TKeyRatioEngineModel KeyRatios, TStrings Selections) {
			bool Result;
			SelectKeyRatioTermsFormUnit.TSelectKeyRatioTermsForm SelectKeyRatioTermsForm = new TSelectKeyRatioTermsForm(null);
			try {
				SelectKeyRatioTermsForm.Init(KeyRatios, Selections);
				Result = SelectKeyRatioTermsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result) {
					// The list is cleared only after OK, so cancelling keeps the caller's list;
					// GetData then appends the selected terms in row order.
					Selections.Clear();
					SelectKeyRatioTermsForm.GetData(Selections);
				}
			} finally {
				// Freed in finally, so the form is released even if Init or ShowModal throws.
				SelectKeyRatioTermsForm.Free();
			}
			return Result;
		}
		
		static TSelectKeyRatioTermsForm() {
			RuntimeHelpers.RunClassConstructor(typeof(SelectKeyRatioTermsFormUnit.Units.SelectKeyRatioTermsFormUnit).TypeHandle);
		}
		
		[TIdentifier("CreateNew")]
		public TSelectKeyRatioTermsForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310)), In] TCustomForm.__n0be0df517a220723ab663310 b) : base(AOwner, Dummy, b) {
		}
		
		public TSelectKeyRatioTermsForm(Component AOwner) : base(AOwner) {
		}
		
		public TListView ListView;
		public TButton OkButton;
		public TButton CancelButton;
	}
}
