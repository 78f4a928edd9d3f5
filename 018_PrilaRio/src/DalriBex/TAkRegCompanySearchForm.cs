/*
 * Runs a modal company search dialog. The user fills in name, address, zip code and city, and the
 * search action asks the shared manager's QueryCompany for a result collection, which is kept in
 * FVelvoZo. Populate lists the company entries from that collection, and choosing one closes the
 * dialog with OK. ShowDlg is the entry point: it prefills the four edits, shows the form, and on
 * OK moves the selected company's Owner to the caller's collection, creating that collection when
 * the caller passed null. FVelvoZo is replaced on each search and released in FormDestroy, which
 * also saves the form position and column widths that FormCreate loaded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DalriBex.Units;
using PrilaRio;
using VelvoZo;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIASettingsUnit;

namespace DalriBex
{
	[TUnitNameAttribute("DalriBex")]
	public partial class TZalviNorCompanySearchForm : TForm
	{
		public TZalviNorCompanySearchForm(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
		public TZalviNorCompanySearchForm(System.ComponentModel.Component AOwner, [DefaultParameterValueAttribute(0)] int Dummy, [InAttribute(), DefaultParameterValueAttribute(TCustomForm.TAutoFreeFlag.afDontCare)] TCustomForm.TAutoFreeFlag e) : 
				base(AOwner, Dummy, e)
		{
		}
		
		public TPanel Panel1;
		
		public TButton ChooseButton;
		
		public TButton CancelButton;
		
		public TActionList ActionList1;
		
		public TAction SearchAction;
		
		public TAction ChooseAction;
		
		public TAction CancelAction;
		
		public TImageList ImageList1;
		
		public TPageControl PageControl1;
		
		public TTabSheet TabSheet1;
		
		public TPanel CriteriaPanel;
		
		public TLabel Label3;
		
		public TLabel Label2;
		
		public TLabel Label1;
		
		public TEdit ZipCodeEdit;
		
		public TEdit AddressEdit;
		
		public TEdit NameEdit;
		
		public TButton SearchButton;
		
		public TEdit CityEdit;
		
		public TListView CompaniesListView;
		
		protected internal TVelvoZo FVelvoZo = null;
		
		protected internal string FModule;
		
		/// <summary>
		/// Makes the search button the default button, so Enter triggers it, only while one of the
		/// four criteria edits has focus.
		/// </summary>
		public void SearchActionUpdate(object Sender)
		{
			TButton button = SearchButton;
			int makeDefault;
			if ((!this.NameEdit.Focused() && !this.AddressEdit.Focused() && !this.ZipCodeEdit.Focused() && !this.CityEdit.Focused())) {
				makeDefault = 0;
			}
			else {
				makeDefault = 1;
			}
			button.Default = (makeDefault != 0);
		}
		
		/// <summary>
		/// Choosing is enabled only when a row is selected, and the choose button becomes the
		/// default while the list has focus, so Enter there picks the row.
		/// </summary>
		public void ChooseActionUpdate(object Sender)
		{
			bool hasSelection;
			hasSelection = (this.CompaniesListView.Selected != null);
			this.ChooseAction.Enabled = hasSelection;
			this.ChooseButton.Default = this.CompaniesListView.Focused();
		}
		
		public void SearchActionExecute(object Sender)
		{
			string name;
			name = SysUtils.Trim(this.NameEdit.Text);
			// The length check uses the trimmed name, so "  ab " (length 2 after trimming) raises
			// the error, while the query below still receives the untrimmed text.
			if (((name == null ? 0 : name.Length) < 3)) {
				throw new Exception("Firmanavn m\x00E5 best\x00E5 av tre eller flere tegn");
			}
			// The previous result is freed before it is replaced; the null check covers the first
			// search.
			if (this.FVelvoZo != null) {
				this.FVelvoZo.Free();
			}
			this.FVelvoZo = TZalviNorManager.MetaTZalviNorManager.Instance.GetInstance().QueryCompany(this.FModule, this.NameEdit.Text, this.AddressEdit.Text, this.ZipCodeEdit.Text, this.CityEdit.Text, false);
			this.Populate();
			// Focus moves to the list, which makes the choose button the default for the next
			// Enter.
			this.CompaniesListView.SetFocus();
		}
		
		public void ChooseActionExecute(object Sender)
		{
			this.ModalResult = TModalResult.mrOk;
		}
		
		public void CancelActionExecute(object Sender)
		{
			this.ModalResult = TModalResult.mrCancel;
		}
		
		public void FormDestroy(object Sender)
		{
			this.SaveSettings();
			if (this.FVelvoZo != null) {
				this.FVelvoZo.Free();
			}
		}
		
		/// <summary>
		/// A double-click goes through ChooseAction, so it takes the same path as the choose
		/// button.
		/// </summary>
		public void CompaniesListViewDblClick(object Sender)
		{
			this.ChooseAction.Execute();
		}
		
		public void FormShow(object Sender)
		{
			this.NameEdit.SetFocus();
		}
		
		public void FormCreate(object Sender)
		{
			this.LoadSettings();
		}
		
		/// <summary>
		/// Restores the form position, then the widths of the first five list columns, but only
		/// when a width was stored under the first column's name. Each missing width falls back to
		/// the column's current width. The column list and the RegColListView name table must both
		/// have at least five entries.
		/// </summary>
		protected internal void LoadSettings()
		{
			int columnIndex;
			TListColumn column;
			TMEPSettings settings;
			settings = TMEPSettings.GetInstance();
			settings.ReadFormPosition("AkReg\\CompanySearch", this, false);
			if (settings.KeyExists("AkReg\\CompanySearch\\Columns", DalriBex.Units.DalriBex.RegColListView[0], false)) {
				columnIndex = 0;
				do {
					column = this.CompaniesListView.Columns.get_Items(columnIndex);
					column.Width = (TWidth)settings.ReadInteger("AkReg\\CompanySearch\\Columns", DalriBex.Units.DalriBex.RegColListView[columnIndex], column.Width, false);
					columnIndex = columnIndex + 1;
				} while (!(columnIndex == 5));
			}
		}

		/// <summary>
		/// Rebuilds the list from FVelvoZo between BeginUpdate and EndUpdate, adding a row only for
		/// entries that are TZalviNorCompanyXml. Each row shows the org number as its caption and
		/// name, address, zip code and city as sub-items, and keeps the object in Data, where
		/// ShowDlg reads it back.
		/// </summary>
		protected internal void Populate()
		{
			TListView listView;
			TListItem item;
			int first;
			int index;
			int stop;
			TZalviNorCompanyXml company;
			listView = this.CompaniesListView;
			listView.Items.BeginUpdate();

			try
			{
				this.CompaniesListView.Items.Clear();
				first = 0;
				stop = this.FVelvoZo.Count - 1;
				index = first;
				// Loop bounds: with Count 3, stop is 2 and becomes 3 after the increment, so
				// indexes 0, 1 and 2 are visited; with Count 0, stop is -1 and the loop is
				// skipped.
				if ((stop >= index))
				{
					stop++;
					do
					{
						if (this.FVelvoZo.get_Items(index) is TZalviNorCompanyXml)
						{
							company = ((TZalviNorCompanyXml)(this.FVelvoZo.get_Items(index)));
							item = CompaniesListView.Items.Add();
							item.Caption = company.OrgNo;
							item.Data = this.FVelvoZo.get_Items(index);
							item.SubItems.Add(company.Name);
							item.SubItems.Add(company.StreetAddress);
							item.SubItems.Add(company.StreetZipCode);
							item.SubItems.Add(company.StreetCity);
						}
						index = index + 1;
					} while (!(index == stop));
				}
			}
			finally
			{
				listView.Items.EndUpdate();
			}
		}

		/// <summary>
		/// Always writes the form position and five column widths, under the same keys that
		/// LoadSettings reads.
		/// </summary>
		protected internal void SaveSettings()
		{
			int columnIndex;
			TListColumn column;
			TMEPSettings settings;
			settings = TMEPSettings.GetInstance();
			settings.WriteFormPosition("AkReg\\CompanySearch", this, false);
			columnIndex = 0;
			do {
				column = this.CompaniesListView.Columns.get_Items(columnIndex);
				settings.WriteInteger("AkReg\\CompanySearch\\Columns", DalriBex.Units.DalriBex.RegColListView[columnIndex], column.Width, false);
				columnIndex = columnIndex + 1;
			} while (!(columnIndex == 5));
		}
		
		/// <summary>
		/// Returns true only when the dialog closed with OK.
		/// </summary>
		[TMethodAttribute(4)]
		public static bool ShowDlg(TZalviNorCompanySearchForm.MetaClass Self, string AModule, string AName, string AAddress, string AZipCode, string ACity, ref TVelvoZo AVelvoZo)
		{
			TZalviNorCompanySearchForm form;
			bool result;
			form = new TZalviNorCompanySearchForm(Forms.Application);
			try 
			{
				form.FModule = AModule;
				form.NameEdit.Text = AName;
				form.AddressEdit.Text = AAddress;
				form.ZipCodeEdit.Text = AZipCode;
				form.CityEdit.Text = ACity;
				result = (form.ShowModal() == (int)TModalResult.mrOk);
				if (result) {
					// A null caller collection is replaced with a new one before the chosen
					// company is re-owned to it.
					if (AVelvoZo == null) {
						AVelvoZo = new TVelvoZo(null);
					}
					(form.CompaniesListView.Selected.Data as TZalviNorCompanyXml).Owner = AVelvoZo;
				}
			}
			finally
			{
				// Freeing the form runs FormDestroy, which saves settings and frees FVelvoZo
				// after the selection has been re-owned.
				form.Free();
			}
			return result;
		}
	}
}
// end of file
