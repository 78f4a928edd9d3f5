/*
 * One shared search dialog drives text searches in a TLocalizationFrame. ShowDlg creates the form
 * on first use, points it at the given frame and shows it. Find restarts the frame's search and
 * then runs Find Next, which searches source or target text depending on the radio group. CloseDlg
 * closes and frees the form, so the next ShowDlg builds a new one.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

using LocalizationFrameUnit;


namespace LocalizationSearchFormUnit
{
	[TUnitName("LocalizationSearchFormUnit")]
	// TLocalizationSearchForm

	public partial class TLocalizationSearchForm : TForm
	{
		// this is a global form with only one instance.


		public TLabel Label1;
		public TEdit SearchEdit;
		public TButton FindButton;
		public TButton FindNextButton;
		public TButton CloseButton;
		public TRadioGroup RadioGroup;
		public TApplicationEvents ApplicationEvents;

		/// <summary>
		/// Shared by ShowDlg and CloseDlg. FFrame is replaced on every ShowDlg.
		/// </summary>
		internal static TLocalizationSearchForm FInstance;
		internal TLocalizationFrame FFrame;

		public void FindButtonClick(Object Sender)  // procedure FindButtonClick(Sender: TObject);
		{
			// Resetting first makes Find start from the beginning, while Find Next continues from
			// the last match.
			FFrame.ResetSearchIndex();
			FindNextButtonClick(null);
		}

		public void FindNextButtonClick(Object Sender)  // procedure FindNextButtonClick(Sender: TObject);
		{
			// Item 0 searches the source and item 1 the target. Any other index, such as -1 with
			// nothing selected, does nothing.
			switch (RadioGroup.ItemIndex)
			{
				case 0:
					FFrame.SearchNext(SearchEdit.Text, TSearchOption.soSource);
					break;
				case 1:
					FFrame.SearchNext(SearchEdit.Text, TSearchOption.soTarget);
					break;
			}
		}

		public void CloseButtonClick(Object Sender)  // procedure CloseButtonClick(Sender: TObject);
		{
			Close();
		}

		[TMethod(TMethodKind.Public | TMethodKind.Static)]
		public static void ShowDlg(TLocalizationSearchForm.x Self, TLocalizationFrame aFrame)
		{
			if (FInstance == null)
				FInstance = new TLocalizationSearchForm(null);
			FInstance.FFrame = aFrame;
			FInstance.Show();
		}

		[TMethod(TMethodKind.Public | TMethodKind.Static)]
		public static void CloseDlg(TLocalizationSearchForm.x Self)
		{
			if (FInstance != null)
				FInstance.Close();
			// With no instance, Close is skipped and the field stays null after FreeAndNil.
			object TempInstance = FInstance;
			SysUtils.FreeAndNil(ref TempInstance);
			FInstance = TempInstance as TLocalizationSearchForm;
		}

		static TLocalizationSearchForm()
		{
			 System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationSearchFormUnit.Units.LocalizationSearchFormUnit).TypeHandle);
		}

		public TLocalizationSearchForm(System.ComponentModel.Component AOwner) : // inherited Create(AOwner: TComponent); reintroduce; overload;
			base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]  // inherited CreateNew(AOwner: TComponent; Dummy: Integer = 0); reintroduce; overload;
		public TLocalizationSearchForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]  int Dummy, [In] [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)]  TCustomForm.__n0be0df517a220723ab663310 _Dummy_) : 
		base(AOwner, Dummy, _Dummy_)
		{
		}
	}
	//TLocalizationSearchForm

}
