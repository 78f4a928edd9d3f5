/*
 * Lets the user pick one person from a TtiPersonLightList for a given ssn and name, and returns
 * the chosen row index. ShowDlg fills the captions from resource strings using the bureau
 * application name, then shows the form modally with the default screen cursor pushed. FormShow
 * adds one empty list row for each entry that is shown and calls InitDlg, which switches between
 * the natural-person and juridical-person labels according to the ssn's company type.
 * PersonListBoxDrawItem paints each row from FList by index, and a double click closes the form
 * with OK.
 */
namespace TiShowPersonsFormUnit {
	using Borland.Vcl;
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using System.ComponentModel;
	using tiPersonLightListUnit;
	using SSNNumberUnit;
	using ScreenCursorStackUnit;
	[Borland.Delphi.TUnitNameAttribute("TiShowPersonsFormUnit")]
	public partial class TTiPersonForm : Borland.Vcl.TForm {
		public Borland.Vcl.TListBox PersonListBox;
		
		public Borland.Vcl.TButton SelectButton;
		
		public Borland.Vcl.TLabel PersNumberLabel;
		
		public Borland.Vcl.TEdit SsnEdit;
		
		public Borland.Vcl.TLabel Label2;
		
		public Borland.Vcl.TEdit NameEdit;
		
		public Borland.Vcl.TLabel NaturalPersonLabel;
		
		public Borland.Vcl.TButton CancelButton;
		
		public Borland.Vcl.TShape Shape1;
		
		public Borland.Vcl.TBevel Bevel1;
		
		public Borland.Vcl.TImage Image1;
		
		public Borland.Vcl.TLabel Label3;
		
		public Borland.Vcl.TLabel JuridicalPersonLabel;
		
		public Borland.Vcl.TLabel OrgNumberLabel;
		
		public Borland.Vcl.TLabel Label5;
		
		public Borland.Vcl.TBevel Bevel2;
		
		public Borland.Vcl.TLabel JuridicalPersonDescLabel;
		
		public Borland.Vcl.TLabel NaturalPersonDescLabel;
		
		/// <summary>
		/// ShowDlg supplies this list and the form does not free it. Row i of PersonListBox is
		/// drawn from item i of this list.
		/// </summary>
		internal tiPersonLightListUnit.TtiPersonLightList FList;
		
		/// <summary>
		/// InitDlg sets this. It is true for every company type except ctNaturalPerson, and false
		/// when SsnEdit is empty.
		/// </summary>
		internal bool FIsJP;
		
		public void PersonListBoxDrawItem(Borland.Vcl.TWinControl Control, int Index, Borland.Vcl.TRect Rect, Borland.Vcl.TOwnerDrawState State) {
			// Indexes outside FList draw nothing, so any row beyond the list stays blank.
			if ((Index > -1) && (Index < FList.Count)) {
				TCanvas ListCanvas = PersonListBox.Canvas;
				// Without a bureau connection the last list entry is not a person. Its row shows
				// the add-as-new-client text instead of an ssn and a name.
				if ((Index == FList.Count - 1) && !(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected())) ListCanvas.TextRect(Rect, Rect.Left, Rect.Top, Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:AddAsNewClientStr")); else {
					ListCanvas.TextRect(Rect, Rect.Left, Rect.Top, (FList.get_Items(Index) as TtiPersonLight).Ssn);
					// The name column starts 90 pixels to the right of the ssn; for example, a row
					// with Left 2 draws the ssn at 2 and the name at 92.
					Rect.Left = Rect.Left + 90;
					ListCanvas.TextRect(Rect, Rect.Left, Rect.Top, (FList.get_Items(Index) as TtiPersonLight).Name);
				}
			}
		}
		
		public void FormShow(object Sender) {
			PersonListBox.Items.Clear();
			int i;
			int LastIndex;
			// With a bureau connection and no import running, the last list entry gets no row; for
			// example, Count 5 gives rows 0 to 3, otherwise rows 0 to 4. An empty list adds no
			// rows.
			if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() && !tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.IsImporting) LastIndex = FList.Count - 2; else LastIndex = FList.Count - 1;
			// The rows are blank strings. Their visible text comes from PersonListBoxDrawItem,
			// which reads FList by index.
			for (i = 0; i <= LastIndex; i++)
				PersonListBox.Items.Add("");
			PersonListBox.ItemIndex = 0;
			this.InitDlg();
		}
		
		public void PersonListBoxDblClick(object Sender) {
			this.ModalResult = Borland.Vcl.Units.Controls.mrOk;
		}
		
		internal void InitDlg() {
			TCompanyType CompanyType;
			// An empty ssn is treated as a natural person without calling GetCompanyTypeFromOrgNo.
			if ((SsnEdit.Text != "")) CompanyType = SSNNumberUnit.Units.SSNNumberUnit.GetCompanyTypeFromOrgNo(SsnEdit.Text); else CompanyType = TCompanyType.ctNaturalPerson;
			FIsJP = !(CompanyType == TCompanyType.ctNaturalPerson);
			JuridicalPersonLabel.Visible = FIsJP;
			NaturalPersonLabel.Visible = !FIsJP;
			OrgNumberLabel.Visible = FIsJP;
			PersNumberLabel.Visible = !FIsJP;
			JuridicalPersonDescLabel.Visible = FIsJP;
			NaturalPersonDescLabel.Visible = !FIsJP;
			// Grows or shrinks the form by the difference between the heights of the two
			// description labels; for example, heights of 40 and 60 add 20 pixels.
			if (JuridicalPersonDescLabel.Visible) Height = Height - (NaturalPersonDescLabel.Height) + JuridicalPersonDescLabel.Height;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static int ShowDlg(TTiPersonForm.MetaTTiPersonForm Self, string aSsn, string aName, tiPersonLightListUnit.TtiPersonLightList aList) {
			// Returns -1 when the dialog is cancelled. On OK it returns the selected row index,
			// which is also the index into FList.
			int Result = (-1);
			TTiPersonForm Form = new TTiPersonForm(default(System.ComponentModel.Component));
			Form.FList = aList;
			Form.NameEdit.Text = aName;
			Form.SsnEdit.Text = aSsn;
			TTiPersonForm tempvar1 = Form;
			object[] tempvar2 = new object[1];
			tempvar2[0] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			tempvar1.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:ShowPersonsFormCaptionStr"), tempvar2);
			TLabel tempvar3 = Form.JuridicalPersonLabel;
			object[] tempvar4 = new object[1];
			tempvar4[0] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			tempvar3.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:ShowPersonsFormJuridicalPersonStr"), tempvar4);
			TLabel tempvar5 = Form.NaturalPersonDescLabel;
			// The format for the natural-person description receives the application name three
			// times.
			object[] tempvar6 = new object[3];
			tempvar6[0] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			tempvar6[1] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			tempvar6[2] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			tempvar5.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:ShowPersonsFormNaturalPersonDescStr"), tempvar6);
			TLabel tempvar7 = Form.NaturalPersonLabel;
			object[] tempvar8 = new object[1];
			tempvar8[0] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			tempvar7.Caption = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:ShowPersonsFormNaturalPersonStr"), tempvar8);
			// Shows the default cursor while the dialog is open. The finally block pops it again
			// even if ShowModal raises.
			TScreenCursorStack.PushScreenCursor(TCursor.crDefault);
			try {
				if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk) Result = Form.PersonListBox.ItemIndex;
			} 
			finally {
				TScreenCursorStack.PopScreenCursor();
			}
			Form.Free();
			return Result;
		}
		
		static TTiPersonForm() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TiShowPersonsFormUnit).TypeHandle);
		}
		
		public TTiPersonForm(System.ComponentModel.Component AOwner) : 
				base(AOwner) {
		}
	}
}
