/*
 * Modal dialog for searching people and choosing one. ShowDlg pre-fills the criteria edits and
 * shows the form. FormCreate restores the form position and column widths, and FormDestroy saves
 * them and frees the current result. SearchActionExecute replaces FVelvoZo with a new QueryPerson
 * result, and Populate lists its persons, each row keeping a reference to its person in Data. On
 * OK, ShowDlg moves the selected person to the caller's AVelvoZo before the form is freed.
 */
using System.Runtime.InteropServices;

namespace ZalriVel
{
	using Borland.Vcl;
	using Borland.Delphi;

	[TUnitNameAttribute("ZalriVel")]
	public partial class TZalviNorPersonSearchForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TButton ChooseButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TActionList ActionList1;
		public Borland.Vcl.TAction SearchAction;
		public Borland.Vcl.TAction ChooseAction;
		public Borland.Vcl.TAction CancelAction;
		public Borland.Vcl.TImageList ImageList1;
		public Borland.Vcl.TPageControl PageControl1;
		public Borland.Vcl.TTabSheet TabSheet1;
		public Borland.Vcl.TListView CompaniesListView;
		public Borland.Vcl.TPanel CriteriaPanel;
		public Borland.Vcl.TLabel Label3;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TLabel Label4;
		public Borland.Vcl.TLabel Label5;
		public Borland.Vcl.TEdit ZipCodeEdit;
		public Borland.Vcl.TEdit AddressEdit;
		public Borland.Vcl.TEdit LastNameEdit;
		public Borland.Vcl.TEdit CityEdit;
		public Borland.Vcl.TEdit FirstNameEdit;
		public Borland.Vcl.TEdit DateOfBirthEdit;
		public Borland.Vcl.TButton SearchButton;

		protected internal VelvoZo.TVelvoZo FVelvoZo;
		protected internal string FModule;

		public void SearchActionUpdate(object Sender)
		{
			// Makes Search the default button, so Enter runs a search, but only while one of the
			// six criteria edits has focus.
			SearchButton.Default = LastNameEdit.Focused() || FirstNameEdit.Focused() || DateOfBirthEdit.Focused()
				|| AddressEdit.Focused() || ZipCodeEdit.Focused() || CityEdit.Focused();
		}

		public void ChooseActionUpdate(object Sender)
		{
			// Choose is enabled only while a row is selected, which ShowDlg relies on when it
			// reads Selected after OK; Enter chooses while the list has focus.
			ChooseAction.Enabled = (CompaniesListView.Selected != null);
			ChooseButton.Default = CompaniesListView.Focused();
		}

		public void SearchActionExecute(object Sender)
		{
			if (FVelvoZo != null)
			{
				FVelvoZo.Free();
			}

			// Empty or unparseable text gives 0, the same value ShowDlg shows as an empty edit.
			TDateTime DateOfBirth = Borland.Vcl.Units.SysUtils.StrToDateDef(DateOfBirthEdit.Text, (TDateTime)0);
			FVelvoZo = PrilaRio.TZalviNorManager.MetaTZalviNorManager.Instance.GetInstance().QueryPerson(
				FModule, LastNameEdit.Text, FirstNameEdit.Text, AddressEdit.Text, ZipCodeEdit.Text, CityEdit.Text, DateOfBirth, false);
			Populate();
			CompaniesListView.SetFocus();
		}

		public void ChooseActionExecute(object Sender)
		{
			this.ModalResult = Borland.Vcl.TModalResult.mrOk;
		}

		public void CancelActionExecute(object Sender)
		{
			this.ModalResult = Borland.Vcl.TModalResult.mrCancel;
		}

		public void FormDestroy(object Sender)
		{
			SaveSettings();
			if (FVelvoZo != null)
			{
				FVelvoZo.Free();
			}
		}

		public void CompaniesListViewDblClick(object Sender)
		{
			ChooseAction.Execute();
		}

		public void FormCreate(object Sender)
		{
			LoadSettings();
		}

		public void FormShow(object Sender)
		{
			LastNameEdit.SetFocus();
		}

		protected internal void LoadSettings()
		{
			CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
			Settings.ReadFormPosition("ZalviNor\\PersonSearch", this, false);
			// Widths are read only when the first column's key exists, which SaveSettings writes
			// along with the other four; otherwise the designed widths stay. Each read falls back
			// to the current width, and the loop needs at least five columns in the list view.
			if (Settings.KeyExists("ZalviNor\\PersonSearch\\Columns", ZalriVel.Units.ZalriVel.RegColListView[0], false))
			{
				for (int i = 0; i < 5; i++)
				{
					Borland.Vcl.TListColumn Column = CompaniesListView.Columns[i];
					Column.Width = (TWidth)Settings.ReadInteger("ZalviNor\\PersonSearch\\Columns",
							ZalriVel.Units.ZalriVel.RegColListView[i], Column.Width, false);
				}
			}
		}

		/// <summary>
		/// Only items of type TZalviNorPersonXml are listed; other entries in the result are
		/// skipped, so list rows need not line up with result indexes.
		/// </summary>
		protected internal void Populate()
		{
			// EndUpdate sits in finally so the list view resumes drawing even if filling a row
			// throws.
			CompaniesListView.Items.BeginUpdate();
			try
			{
				CompaniesListView.Items.Clear();
				for (int PersonIndex = 0; PersonIndex < FVelvoZo.Count; PersonIndex++)
				{
					if (FVelvoZo[PersonIndex] is VelvoZo.TZalviNorPersonXml)
					{
						VelvoZo.TZalviNorPersonXml Person = (VelvoZo.TZalviNorPersonXml)FVelvoZo[PersonIndex];
						TListItem ListItem = CompaniesListView.Items.Add();
						// The caption is last name, a comma and a space, then first name; the
						// sub-items follow as date of birth, address, zip code and city.
						ListItem.Caption = Person.LastName + ", " + Person.FirstName;
						// Data holds a reference to the person inside FVelvoZo, which ShowDlg
						// reads back after OK.
						ListItem.Data = FVelvoZo[PersonIndex];
						ListItem.SubItems.Add(Borland.Vcl.Units.SysUtils.DateToStr(Person.DateOfBirth));
						ListItem.SubItems.Add(Person.Address);
						ListItem.SubItems.Add(Person.ZipCode);
						ListItem.SubItems.Add(Person.City);
					}
				}
			}
			finally
			{
				CompaniesListView.Items.EndUpdate();
			}
		}

		protected internal void SaveSettings()
		{
			CYVEVIASettingsUnit.TMEPSettings Settings = CYVEVIASettingsUnit.TMEPSettings.GetInstance();
			Settings.WriteFormPosition("ZalviNor\\PersonSearch", this, false);
			// All five widths are written every time, which lets LoadSettings test only the first
			// key.
			for (int i = 0; i < 5; i++)
			{
				Borland.Vcl.TListColumn Column = CompaniesListView.Columns[i];
				Settings.WriteInteger("ZalviNor\\PersonSearch\\Columns", ZalriVel.Units.ZalriVel.RegColListView[i], Column.Width, false);
			}
		}

		/// <summary>
		/// Shows the dialog pre-filled with the given criteria and returns true when a person was
		/// chosen; the chosen person is attached to AVelvoZo, which is created if it is null.
		/// </summary>
		public static bool ShowDlg(MetaTZalviNorPersonSearchForm Self, [In] string AModule, [In] string ALastName,
			[In] string AFirstName, [In] string AAddress, [In] string AZipCode, [In] string ACity, [In] TDateTime ADateOfBirth,
			ref VelvoZo.TVelvoZo AVelvoZo)
		{
			TZalviNorPersonSearchForm Form = new TZalviNorPersonSearchForm(Borland.Vcl.Units.Forms.Application);
			bool Result;
			try
			{
				Form.FModule = AModule;
				Form.LastNameEdit.Text = ALastName;
				Form.FirstNameEdit.Text = AFirstName;
				// A date of 0 or earlier shows as an empty edit; later dates are formatted with
				// DateToStr.
				Form.DateOfBirthEdit.Text = Borland.Vcl.Units.StrUtils.IfThen(ADateOfBirth > (TDateTime)0,
					Borland.Vcl.Units.SysUtils.DateToStr(ADateOfBirth), "");
				Form.AddressEdit.Text = AAddress;
				Form.ZipCodeEdit.Text = AZipCode;
				Form.CityEdit.Text = ACity;

				Result = Form.ShowModal() == Borland.Vcl.TModalResult.mrOk;
				if (Result)
				{
					if (AVelvoZo == null)
					{
						// When the caller passed no result, a new one with no owner is created
						// here and handed back through the ref parameter.
						AVelvoZo = new VelvoZo.TVelvoZo(null);
					}

					// Selected is set because ChooseAction, the only code here that sets mrOk, is
					// enabled only with a selection; Data is a person because Populate adds no
					// other rows.
					VelvoZo.TZalviNorPersonXml SelectedPerson = Form.CompaniesListView.Selected.Data as VelvoZo.TZalviNorPersonXml;
					// The owner must be reassigned before Form.Free, whose FormDestroy frees
					// FVelvoZo, the result this person came from.
					SelectedPerson.Owner = AVelvoZo;
				}
			}
			finally
			{
				Form.Free();
			}
			return Result;
		}

		/// <summary>
		/// The default class constructor.
		/// </summary>
		/// <param name="AOwner">Specifies the component who owns this form, i.e. who is responsible for
		/// releasing it.</param>
		public TZalviNorPersonSearchForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		static TZalviNorPersonSearchForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ZalriVel.Units.ZalriVel).TypeHandle);
		}
	} // TZalviNorPersonSearchForm
}
