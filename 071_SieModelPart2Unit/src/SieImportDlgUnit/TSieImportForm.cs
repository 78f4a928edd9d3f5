//---------------------------------------------------------------------------

using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.SysUtils;
using Borland.Vcl.StrUtils;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Types;
using Borland.Vcl.ComCtrls;
using HelpSystemUnit;
using CYVEVIAUiUtilsUnit;
using SieImportDlgUnit.Units;
using Borland.Vcl.Buttons;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Menus;
//---------------------------------------------------------------------------



namespace SieImportDlgUnit
{
	[global::Borland.Delphi.TUnitNameAttribute("SieImportDlgUnit")]
	public  partial class TSieImportForm : Borland.Vcl.TForm
	{
		/// <summary>
		/// Runs a four-page wizard that shows an SIE import's file details and collects the user's
		/// answers into a TSieImportOptions object. ExecuteDlg creates the form, passes the options
		/// in through SetToForm, and shows it modally. FormShow then fills every page from those
		/// options, hiding or disabling each question whose option is ndbNotSet. PrevButtonClick
		/// and NextButtonClick skip pages that PageIndexEnabled rules out, and SetButtonStatus lets
		/// the user move on only when IsEveryQuestionFilledIn accepts the current page. On OK,
		/// GetFromForm writes back only the answers that were asked, then the form is freed.
		/// </summary>
		public Borland.Vcl.TPanel ButtonPanel;
		public Borland.Vcl.TButton PrevButton;
		public Borland.Vcl.TButton NextButton;
		public Borland.Vcl.TButton CancelButton;
		public Borland.Vcl.TButton HelpButton;
		public Borland.Vcl.TPanel GuidePanel;
		public Borland.Vcl.TPageControl PageControl;
		public Borland.Vcl.TTabSheet CompanyDataTabSheet;
		public Borland.Vcl.TTabSheet CompanyNameNotSameTabSheet;
		public Borland.Vcl.TButton OKButton;
		public Borland.Vcl.TPanel TopPanel;
		public Borland.Vcl.TRichEdit PageInfoRichEdit;
		public Borland.Vcl.TLabel NotSameCompanyName_NotSameName_Label;
		public Borland.Vcl.TEdit ActiveCompanyName_NotSameName_Edit;
		public Borland.Vcl.TEdit FileCompanyName_NotSameName_Edit;
		public Borland.Vcl.TLabel ActiveCompanyName_NotSameName_Label;
		public Borland.Vcl.TLabel FileCompanyName_NotSameName_Label;
		public Borland.Vcl.TLabel SetActiveCompanyName_NotSameName_Label;
		public Borland.Vcl.TEdit SetActiveCompanyName_NotSameName_Edit;
		public Borland.Vcl.TSpeedButton SpeedButton1;
		public Borland.Vcl.TSpeedButton SpeedButton2;
		public Borland.Vcl.TTabSheet SsnNotSameTabSheet;
		public Borland.Vcl.TEdit ActiveSsn_SsnNotSame_Edit;
		public Borland.Vcl.TEdit FileSsn_SsnNotSame_Edit;
		public Borland.Vcl.TEdit SetActiveSsn_SsnNotSame_Edit;
		public Borland.Vcl.TLabel ActiveSsn_SsnNotSame_Label;
		public Borland.Vcl.TLabel FileSsn_SsnNotSame_Label;
		public Borland.Vcl.TLabel SetActiveSsn_SsnNotSame_Label;
		public Borland.Vcl.TLabel SsnNumberNotSame_SsnNotSame_Label;
		public Borland.Vcl.TSpeedButton ActiveSsn_SsnNotSame_SpeedButton;
		public Borland.Vcl.TSpeedButton FileSsn_SsnNotSame_SpeedButton;
		public Borland.Vcl.TTabSheet OptionsTabSheet;
		public Borland.Vcl.TGridPanel OptionsGridPanel;
		public Borland.Vcl.TPanel ImportPrevYearBalancesPanel;
		public Borland.Vcl.TPanel ReadJournalEntriesPanel;
		public Borland.Vcl.TPanel SaveOwnJournalEntriesPanel;
		public Borland.Vcl.TLabel ImportPrevYearBalancesLabel;
		public Borland.Vcl.TRadioButton ImportPrevYearBalancesYesRadioButton;
		public Borland.Vcl.TRadioButton ImportPrevYearBalancesNoRadioButton;
		public Borland.Vcl.TLabel ReadJournalEntriesLabel;
		public Borland.Vcl.TRadioButton ReadJournalEntriesYesRadioButton;
		public Borland.Vcl.TRadioButton ReadJournalEntriesNoRadioButton;
		public Borland.Vcl.TLabel SaveOwnJournalEntriesLabel;
		public Borland.Vcl.TRadioButton SaveOwnJournalEntriesYesRadioButton;
		public Borland.Vcl.TRadioButton SaveOwnJournalEntriesNoRadioButton;
		public Borland.Vcl.TPanel ImportObjectsAndObjectTypesPanel;
		public Borland.Vcl.TLabel ImportObjectsAndObjectTypesLabel;
		public Borland.Vcl.TRadioButton ImportObjectsAndObjectTypesYesRadioButton;
		public Borland.Vcl.TRadioButton ImportObjectsAndObjectTypesNoRadioButton;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TPanel COATInFileIsNewCOATPanel;
		public Borland.Vcl.TPanel UpdateBasicInfoPanel;
		public Borland.Vcl.TLabel UpdateBasicInfoLabel;
		public Borland.Vcl.TRadioButton UpdateBasicInfoYesRadioButton;
		public Borland.Vcl.TRadioButton UpdateBasicInfoNoRadioButton;
		public Borland.Vcl.TLabel COATInFileIsNewCOATLabel;
		public Borland.Vcl.TRadioButton COATInFileIsNewCOATYesRadioButton;
		public Borland.Vcl.TRadioButton COATInFileIsNewCOATNoRadioButton;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TListView FileInfoListView;
		
			/// <summary>
			/// Options shared by the whole dialog: SetToForm assigns them, and FormShow,
			/// GetHelpText, IsEveryQuestionFilledIn and GetFromForm read them, so nearly every
			/// method needs this set before the form is shown.
			/// </summary>
			internal TSieImportOptions FSieImportOptions;
			
			
			public void FormShow(object Sender)
			{
				
				// Always starts on the first page, whatever page was active at design time; the
				// help text for index 0 is loaded to match.
				this.PageControl.ActivePage=this.CompanyDataTabSheet;
				// call the helper function
				TMEPUiUtils.SetRichEditFromHtml(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),this.PageInfoRichEdit,this.GetHelpText(0));
				// The design-time caption serves as the Format template, and the application's
				// own-journal-entries text is inserted in place of its placeholder.
				this.SaveOwnJournalEntriesLabel.Caption=Borland.Vcl.Units.SysUtils.Format(this.SaveOwnJournalEntriesLabel.Caption,new object[] { this.FSieImportOptions.ApplicationOwnJournalEntriesText});
				// Adds one list row per file info entry, indexes 0 to FileInfoCount-1; a count of
				// zero adds nothing.
				for(int I=0; I<=this.FSieImportOptions.FileInfoCount-1; I++)
				{
					AddFileInfoItem(this,this.FSieImportOptions[I]);
				}
				// A NotSet option hides its panel, and both of its radio buttons end up unchecked
				// because neither equality holds.
				this.COATInFileIsNewCOATPanel.Visible=this.FSieImportOptions.IsNewCOAT!=TNotDefinedBool.ndbNotSet;
				this.COATInFileIsNewCOATYesRadioButton.Checked=this.FSieImportOptions.IsNewCOAT==TNotDefinedBool.ndbYes;
				this.COATInFileIsNewCOATNoRadioButton.Checked=this.FSieImportOptions.IsNewCOAT==TNotDefinedBool.ndbNo;
				this.UpdateBasicInfoPanel.Visible=this.FSieImportOptions.UpdateBasicInfo!=TNotDefinedBool.ndbNotSet;
				this.UpdateBasicInfoYesRadioButton.Checked=this.FSieImportOptions.UpdateBasicInfo==TNotDefinedBool.ndbYes;
				this.UpdateBasicInfoNoRadioButton.Checked=this.FSieImportOptions.UpdateBasicInfo==TNotDefinedBool.ndbNo;
				// CompanyNameNotSameTabSheet;
				this.ActiveCompanyName_NotSameName_Edit.Text=this.FSieImportOptions.ActiveCompanyName;
				// The file's company name comes from the parsed SIE model, so SieModel and
				// SieCompany must already be filled in.
				this.FileCompanyName_NotSameName_Edit.Text=this.FSieImportOptions.SieModel.SieCompany.Name;
				// SameText ignores case, so "abc" and "ABC" match: the chosen name is prefilled
				// with the active name, and PageIndexEnabled later skips this page.
				if(Borland.Vcl.Units.SysUtils.SameText(this.ActiveCompanyName_NotSameName_Edit.Text,this.FileCompanyName_NotSameName_Edit.Text))
				{
					this.SetActiveCompanyName_NotSameName_Edit.Text=this.FSieImportOptions.ActiveCompanyName;
				}
				else
				{
					// When the names differ the choice starts empty, so IsEveryQuestionFilledIn
					// blocks Next until a name is typed or copied with a speed button.
					this.SetActiveCompanyName_NotSameName_Edit.Text="";
				}
				// SsnNotSameTabSheet;
				this.ActiveSsn_SsnNotSame_Edit.Text=this.FSieImportOptions.ActiveSsn;
				this.FileSsn_SsnNotSame_Edit.Text=this.FSieImportOptions.SieModel.SieCompany.OrganizationalNumber;
				if(Borland.Vcl.Units.SysUtils.SameText(this.ActiveSsn_SsnNotSame_Edit.Text,this.FileSsn_SsnNotSame_Edit.Text))
				{
					// Same prefill rule as the company name: matching numbers copy the active one,
					// differing numbers leave the choice empty.
					this.SetActiveSsn_SsnNotSame_Edit.Text=this.ActiveSsn_SsnNotSame_Edit.Text;
				}
				else
				{
					this.SetActiveSsn_SsnNotSame_Edit.Text="";
				}
				// OptionsTabSheet;
				if(this.FSieImportOptions.ImportPrevYearBalances==TNotDefinedBool.ndbNotSet)
				{
					// Setting the first grid row's value to 0 collapses that row, so an unasked
					// question takes no space; disabling the panel also stops its buttons from
					// being used.
					this.OptionsGridPanel.RowCollection.get_Items(0).Value=0;
					this.ImportPrevYearBalancesPanel.Enabled=false;
				}
				this.ImportPrevYearBalancesYesRadioButton.Checked=this.FSieImportOptions.ImportPrevYearBalances==TNotDefinedBool.ndbYes;
				this.ImportPrevYearBalancesNoRadioButton.Checked=this.FSieImportOptions.ImportPrevYearBalances==TNotDefinedBool.ndbNo;
				if(this.FSieImportOptions.ImportJournalEntries==TNotDefinedBool.ndbNotSet)
				{
					// Rows 1, 2 and 3 follow the same pattern for journal entries, own journal
					// entries and objects, so the row order in OptionsGridPanel must match these
					// indexes.
					this.OptionsGridPanel.RowCollection.get_Items(1).Value=0;
					this.ReadJournalEntriesPanel.Enabled=false;
				}
				this.ReadJournalEntriesYesRadioButton.Checked=this.FSieImportOptions.ImportJournalEntries==TNotDefinedBool.ndbYes;
				this.ReadJournalEntriesNoRadioButton.Checked=this.FSieImportOptions.ImportJournalEntries==TNotDefinedBool.ndbNo;
				if(this.FSieImportOptions.DoNotClearOwnJournalEntries==TNotDefinedBool.ndbNotSet)
				{
					this.OptionsGridPanel.RowCollection.get_Items(2).Value=0;
					this.SaveOwnJournalEntriesPanel.Enabled=false;
				}
				this.SaveOwnJournalEntriesYesRadioButton.Checked=this.FSieImportOptions.DoNotClearOwnJournalEntries==TNotDefinedBool.ndbYes;
				this.SaveOwnJournalEntriesNoRadioButton.Checked=this.FSieImportOptions.DoNotClearOwnJournalEntries==TNotDefinedBool.ndbNo;
				if(this.FSieImportOptions.ImportObjectsAndObjectTypes==TNotDefinedBool.ndbNotSet)
				{
					this.OptionsGridPanel.RowCollection.get_Items(3).Value=0;
					this.ImportObjectsAndObjectTypesPanel.Enabled=false;
				}
				this.ImportObjectsAndObjectTypesYesRadioButton.Checked=this.FSieImportOptions.ImportObjectsAndObjectTypes==TNotDefinedBool.ndbYes;
				this.ImportObjectsAndObjectTypesNoRadioButton.Checked=this.FSieImportOptions.ImportObjectsAndObjectTypes==TNotDefinedBool.ndbNo;
				// Must run last: the first call moves the OK button onto the Next button, and the
				// enabled states are computed from the radio buttons and edits set above.
				this.SetButtonStatus(true);
			}
			
			/// <summary>
			/// Handles F1 on the form: it calls the same handler as the Help button, so the help
			/// topic follows the active page.
			/// </summary>
			public void FormKeyDown(object Sender, ref ushort Key, global::Borland.Vcl.TShiftState Shift)
			{
				// F1 without modifier keys
				if(Key==112 && Shift==default(global::Borland.Vcl.TShiftState))
				{
					this.HelpButtonClick(Sender);
				}
			}
			
			public void PrevButtonClick(object Sender)
			{
				// PageIndex returns -1 for an unknown page, and the loop is then skipped, leaving
				// only the button refresh.
				int Index=this.PageIndex(this.PageControl.ActivePage);
				if(Index>0)
				{
					// Walks backwards to the nearest enabled page. Index 0 is always enabled, so
					// the walk stops there at the latest. Example: on page 3 with matching names
					// and numbers, pages 2 and 1 are skipped and page 0 is shown.
					do
					{
						Index--;
						if(this.PageIndexEnabled(Index))
						{
							this.PageControl.ActivePage=this.GetTabSheet(Index);
							TMEPUiUtils.SetRichEditFromHtml(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),this.PageInfoRichEdit,this.GetHelpText(Index));
							break;
						}
					} while(!(Index==0));
				}
				// Refreshes the buttons even if no move happened.
				this.SetButtonStatus(false);
			}
			
			public void NextButtonClick(object Sender)
			{
				int Index=this.PageIndex(this.PageControl.ActivePage);
				// Walks forward to the next enabled page, up to MaxPageIndex. Example: from page 0
				// with matching names and numbers, pages 1 and 2 are disabled, so page 3 is shown.
				while(Index<this.MaxPageIndex())
				{
					Index++;
					if(this.PageIndexEnabled(Index))
					{
						this.PageControl.ActivePage=this.GetTabSheet(Index);
						TMEPUiUtils.SetRichEditFromHtml(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),this.PageInfoRichEdit,this.GetHelpText(Index));
						break;
					}
				}
				this.SetButtonStatus(false);
			}
			
			public void HelpButtonClick(object Sender)
			{
				// Uses the page control's own ActivePageIndex, not PageIndex; indexes without a
				// case open no help.
				switch(this.PageControl.ActivePageIndex)
				{
					case 0:
						THelpSystem.ShowHelp("SIEFilensGrunduppgifter");
						break;
					case 1:
						THelpSystem.ShowHelp("FöretagsnamnISIEFilen");
						break;
					case 3:
						THelpSystem.ShowHelp("ValFörImporten");
						break;
				}
			}
			
			/// <summary>
			/// Maps the wizard's fixed page order to tab sheets; any index outside 0 to 3 gives
			/// null.
			/// </summary>
			public Borland.Vcl.TTabSheet GetTabSheet(int Index)
			{
				Borland.Vcl.TTabSheet Result;
				switch(Index)
				{
					case 0:
						Result=this.CompanyDataTabSheet;
						break;
					case 1:
						Result=this.CompanyNameNotSameTabSheet;
						break;
					case 2:
						Result=this.SsnNotSameTabSheet;
						break;
					case 3:
						Result=this.OptionsTabSheet;
						break;
					default:
						Result=null;
						break;
				}
				return Result;
			}
			
			/// <summary>
			/// Inverse of GetTabSheet: an unknown sheet or null gives -1.
			/// </summary>
			public int PageIndex(Borland.Vcl.TTabSheet TabSheet)
			{
				int Result;
				if(object.Equals(TabSheet,this.CompanyDataTabSheet))
				{
					Result=0;
				}
				else if(object.Equals(TabSheet,this.CompanyNameNotSameTabSheet))
				{
					Result=1;
				}
				else if(object.Equals(TabSheet,this.SsnNotSameTabSheet))
				{
					Result=2;
				}
				else if(object.Equals(TabSheet,this.OptionsTabSheet))
				{
					Result=3;
				}
				else
				{
					Result=-1;
				}
				return Result;
			}
			
			public bool PageIndexEnabled(int Index)
			{
				Borland.Vcl.TTabSheet TabSheet;
				// An index without a sheet, such as -1 or 4, leaves the result false.
				bool Result=false;
				TabSheet=this.GetTabSheet(Index);
				if(object.Equals(TabSheet,this.CompanyDataTabSheet))
				{
					Result=true;
				}
				// CompanyNameNotSameTabSheet;
				else if(object.Equals(TabSheet,this.CompanyNameNotSameTabSheet))
				{
					// The page is shown only when the names differ, ignoring case, and the active
					// name is non-empty; String.Compare with "" is non-zero, and so true, exactly
					// for non-empty text. Example: active "" and file "abc" give false, so the
					// page is skipped.
					Result=!Borland.Vcl.Units.SysUtils.SameText(this.ActiveCompanyName_NotSameName_Edit.Text,this.FileCompanyName_NotSameName_Edit.Text) && System.Convert.ToBoolean(System.String.Compare(this.ActiveCompanyName_NotSameName_Edit.Text,""));
				}
				// SsnNotSameTabSheet;
				else if(object.Equals(TabSheet,this.SsnNotSameTabSheet))
				{
					// Same rule applied to the active and file organisational numbers.
					Result=!Borland.Vcl.Units.SysUtils.SameText(this.ActiveSsn_SsnNotSame_Edit.Text,this.FileSsn_SsnNotSame_Edit.Text) && System.Convert.ToBoolean(System.String.Compare(this.ActiveSsn_SsnNotSame_Edit.Text,""));
				}
				// OptionsTabSheet;
				else if(object.Equals(TabSheet,this.OptionsTabSheet))
				{
					Result=true;
				}
				return Result;
			}
			
			/// <summary>
			/// Returns false when a question that is asked on the given page has neither Yes nor No
			/// checked, or a required text choice is empty; SetButtonStatus uses it to enable Next
			/// and OK.
			/// </summary>
			public bool IsEveryQuestionFilledIn(Borland.Vcl.TTabSheet TabSheet)
			{
				bool Result;
				if(object.Equals(TabSheet,this.CompanyDataTabSheet))
				{
					// A question counts as asked only when its option is not NotSet, so hidden
					// questions never block the user.
					Result=!(this.FSieImportOptions.IsNewCOAT!=TNotDefinedBool.ndbNotSet && !this.COATInFileIsNewCOATYesRadioButton.Checked && !this.COATInFileIsNewCOATNoRadioButton.Checked || this.FSieImportOptions.UpdateBasicInfo!=TNotDefinedBool.ndbNotSet && !this.UpdateBasicInfoYesRadioButton.Checked && !this.UpdateBasicInfoNoRadioButton.Checked);
				}
				// CompanyNameNotSameTabSheet;
				else if(object.Equals(TabSheet,this.CompanyNameNotSameTabSheet))
				{
					// False only when this page is enabled, because the names differ, and the
					// chosen name is still empty; on a skipped page the answer is never required.
					Result=!(this.PageIndexEnabled(this.PageIndex(this.CompanyNameNotSameTabSheet)) && !System.Convert.ToBoolean(System.String.Compare(this.SetActiveCompanyName_NotSameName_Edit.Text,"")));
				}
				// SsnNotSameTabSheet;
				else if(object.Equals(TabSheet,this.SsnNotSameTabSheet))
				{
					Result=!(this.PageIndexEnabled(this.PageIndex(this.SsnNotSameTabSheet)) && !System.Convert.ToBoolean(System.String.Compare(this.SetActiveSsn_SsnNotSame_Edit.Text,"")));
				}
				// OptionsTabSheet;
				else if(object.Equals(TabSheet,this.OptionsTabSheet))
				{
					// Checks all four option questions; rows collapsed in FormShow have NotSet
					// options and are ignored here.
					Result=!(this.FSieImportOptions.ImportPrevYearBalances!=TNotDefinedBool.ndbNotSet && !this.ImportPrevYearBalancesYesRadioButton.Checked && !this.ImportPrevYearBalancesNoRadioButton.Checked || this.FSieImportOptions.ImportJournalEntries!=TNotDefinedBool.ndbNotSet && !this.ReadJournalEntriesYesRadioButton.Checked && !this.ReadJournalEntriesNoRadioButton.Checked || this.FSieImportOptions.DoNotClearOwnJournalEntries!=TNotDefinedBool.ndbNotSet && !this.SaveOwnJournalEntriesYesRadioButton.Checked && !this.SaveOwnJournalEntriesNoRadioButton.Checked || this.FSieImportOptions.ImportObjectsAndObjectTypes!=TNotDefinedBool.ndbNotSet && !this.ImportObjectsAndObjectTypesYesRadioButton.Checked && !this.ImportObjectsAndObjectTypesNoRadioButton.Checked);
				}
				else
				{
					// Reached for any sheet outside the four wizard pages, including null.
					throw new System.Exception("Internal error: In routine IsEveryQuestionFilledIn.");
				}
				return Result;
			}
			
			/// <summary>
			/// Must equal the highest index handled by GetTabSheet, PageIndex and GetHelpText;
			/// NextButtonClick stops its walk here.
			/// </summary>
			public int MaxPageIndex()
			{
				return 3;
			}
			
			public string GetHelpText(int Index)
			{
				// Indexes outside 0 to 3 return null.
				string Result=default(string);
				switch(Index)
				{
					case 0:
						Result=Borland.Delphi.Units.System.LoadResString(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),"SieImportDlgUnit:CompanyDataHelpText");
						break;
					case 1:
						Result=Borland.Delphi.Units.System.LoadResString(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),"SieImportDlgUnit:CompanyNameNotSameHelpText");
						break;
					case 2:
						Result=Borland.Delphi.Units.System.LoadResString(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),"SieImportDlgUnit:SsnNotSameHelpText");
						break;
					case 3:
						Result=Borland.Delphi.Units.System.LoadResString(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),"SieImportDlgUnit:OptionsHelpText1");
						// The second help paragraph is appended only when the own-journal-entries
						// question is asked.
						if(this.FSieImportOptions.DoNotClearOwnJournalEntries!=TNotDefinedBool.ndbNotSet)
						{
							Result=Result + Convert.ToString(Borland.Delphi.Units.System.LoadResString(typeof(SieImportDlgUnit.Units.SieImportDlgUnit),"SieImportDlgUnit:OptionsHelpText2"));
						}
						break;
				}
				return Result;
			}
			
			/// <summary>
			/// Keeps OK and Next in the same spot with exactly one visible: OK on the options page,
			/// Next on every other page. Whichever is visible is enabled only when the current page
			/// is fully answered.
			/// </summary>
			public void SetButtonStatus(bool FirstCall)
			{
				if(FirstCall)
				{
					// Done only on the first call, after the form's layout is final, so OK covers
					// Next's exact position.
					this.OKButton.SetBounds(this.NextButton.Left,this.NextButton.Top,this.NextButton.Width,this.NextButton.Height);
				}
				this.OKButton.Visible=object.Equals(this.PageControl.ActivePage,this.OptionsTabSheet);
				this.OKButton.Enabled=this.OKButton.Visible && this.IsEveryQuestionFilledIn(this.PageControl.ActivePage);
				// Prev is disabled only on the first page.
				this.PrevButton.Enabled=!object.Equals(this.PageControl.ActivePage,this.CompanyDataTabSheet);
				this.NextButton.Visible= !System.Convert.ToBoolean(this.OKButton.Visible);
				this.NextButton.Enabled=this.NextButton.Visible && this.IsEveryQuestionFilledIn(this.PageControl.ActivePage);
			}
			
			/// <summary>
			/// Copies the active company name into the chosen name, then refreshes the buttons
			/// because the page may now count as filled in.
			/// </summary>
			public void SpeedButton1Click(object Sender)
			{
				this.SetActiveCompanyName_NotSameName_Edit.Text=this.ActiveCompanyName_NotSameName_Edit.Text;
				this.SetButtonStatus(false);
			}
			
			public void SpeedButton2Click(object Sender)
			{
				// Copies the company name from the file into the chosen name.
				this.SetActiveCompanyName_NotSameName_Edit.Text=this.FileCompanyName_NotSameName_Edit.Text;
				this.SetButtonStatus(false);
			}
			
			public void ActiveSsn_SsnNotSame_SpeedButtonClick(object Sender)
			{
				// Copies the active organisational number into the chosen number.
				this.SetActiveSsn_SsnNotSame_Edit.Text=this.ActiveSsn_SsnNotSame_Edit.Text;
				this.SetButtonStatus(false);
			}
			
			public void FileSsn_SsnNotSame_SpeedButtonClick(object Sender)
			{
				// Copies the organisational number from the file into the chosen number.
				this.SetActiveSsn_SsnNotSame_Edit.Text=this.FileSsn_SsnNotSame_Edit.Text;
				this.SetButtonStatus(false);
			}
			
			/// <summary>
			/// Only recomputes the button state; any control whose value feeds
			/// IsEveryQuestionFilledIn needs this after a change.
			/// </summary>
			public void AnswersUpdated(object Sender)
			{
				this.SetButtonStatus(false);
			}
			
			/// <summary>
			///   TSieImportOptions object contains all necessary information for the dialog to be shown. This procedure
			///   sets the SieImportOptions field.
			/// </summary>
			internal void SetToForm(TSieImportOptions SieImportOptions)
			{
				// Must be called before ShowModal, because FormShow reads these options at once.
				this.FSieImportOptions=SieImportOptions;
			}
			
			/// <summary>
			/// Yes takes precedence if both buttons are checked; neither checked gives ndbNotSet.
			/// </summary>
			internal TNotDefinedBool GetYesNoDate(Borland.Vcl.TRadioButton YesRadioButton, Borland.Vcl.TRadioButton NoRadioButton)
			{
				TNotDefinedBool result;
				if(YesRadioButton.Checked)
				{
					result=TNotDefinedBool.ndbYes;
				}
				else if(NoRadioButton.Checked)
				{
					result=TNotDefinedBool.ndbNo;
				}
				else
				{
					result=TNotDefinedBool.ndbNotSet;
				}
				return result;
			}
			
			/// <summary>
			///   Saves the new values in the GUI-components in the property SieImportOptions.
			/// </summary>
			internal void GetFromForm()
			{
				// Each option is overwritten only if it was asked, so options that came in as
				// NotSet stay NotSet.
				if(this.FSieImportOptions.IsNewCOAT!=TNotDefinedBool.ndbNotSet)
				{
					this.FSieImportOptions.IsNewCOAT=this.GetYesNoDate(this.COATInFileIsNewCOATYesRadioButton,this.COATInFileIsNewCOATNoRadioButton);
				}
				if(this.FSieImportOptions.UpdateBasicInfo!=TNotDefinedBool.ndbNotSet)
				{
					this.FSieImportOptions.UpdateBasicInfo=this.GetYesNoDate(this.UpdateBasicInfoYesRadioButton,this.UpdateBasicInfoNoRadioButton);
				}
				// The new name is stored only when the name page was shown. PageIndexEnabled reads
				// the edits filled in by FormShow, so this gives the same answer as during
				// navigation.
				if(this.PageIndexEnabled(this.PageIndex(this.CompanyNameNotSameTabSheet)))
				{
					this.FSieImportOptions.NewCompanyName=this.SetActiveCompanyName_NotSameName_Edit.Text;
				}
				// The new organisational number is stored only when the organisational-number page
				// was shown.
				if(this.PageIndexEnabled(this.PageIndex(this.SsnNotSameTabSheet)))
				{
					this.FSieImportOptions.NewSsn=this.SetActiveSsn_SsnNotSame_Edit.Text;
				}
				// The four import options follow the same rule: each is written only when it was
				// asked.
				if(this.FSieImportOptions.ImportPrevYearBalances!=TNotDefinedBool.ndbNotSet)
				{
					this.FSieImportOptions.ImportPrevYearBalances=this.GetYesNoDate(this.ImportPrevYearBalancesYesRadioButton,this.ImportPrevYearBalancesNoRadioButton);
				}
				if(this.FSieImportOptions.ImportJournalEntries!=TNotDefinedBool.ndbNotSet)
				{
					this.FSieImportOptions.ImportJournalEntries=this.GetYesNoDate(this.ReadJournalEntriesYesRadioButton,this.ReadJournalEntriesNoRadioButton);
				}
				if(this.FSieImportOptions.DoNotClearOwnJournalEntries!=TNotDefinedBool.ndbNotSet)
				{
					this.FSieImportOptions.DoNotClearOwnJournalEntries=this.GetYesNoDate(this.SaveOwnJournalEntriesYesRadioButton,this.SaveOwnJournalEntriesNoRadioButton);
				}
				if(this.FSieImportOptions.ImportObjectsAndObjectTypes!=TNotDefinedBool.ndbNotSet)
				{
					this.FSieImportOptions.ImportObjectsAndObjectTypes=this.GetYesNoDate(this.ImportObjectsAndObjectTypesYesRadioButton,this.ImportObjectsAndObjectTypesNoRadioButton);
				}
			}
			
			/// <summary>
			///   Shows the dialog and stores the answers in SieImportOptions when the user accepts.
			/// </summary>
			[global::Borland.Delphi.TMethodAttribute(4)]
			public static bool ExecuteDlg(TSieImportForm.bm Self, ref TSieImportOptions SieImportOptions)
			{
				// Result stays false for any modal result other than mrOk, and the options object
				// is then left untouched.
				bool Result=false;
				// The form has no owner, so the finally block below is what frees it.
				TSieImportForm SieImportForm=new TSieImportForm(null);
				{
					try
					{
						// Has to come before ShowModal, since showing the form runs FormShow,
						// which reads the options.
						SieImportForm.SetToForm(SieImportOptions);
						if(SieImportForm.ShowModal()== Borland.Vcl.Units.Controls.mrOk)
						{
							// The answers are copied into the options object only when the user
							// confirms with OK.
							SieImportForm.GetFromForm();
							Result=true;
						}
					}
					finally
					{
						// The form is freed whether ShowModal succeeds or throws.
						object FormObject=SieImportForm;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref FormObject);
						SieImportForm=FormObject as TSieImportForm;
					}
				}
				return Result;
			}
		
		
			static TSieImportForm()
			{
				// Forces the class constructor of SieImportDlgUnit.Units.SieImportDlgUnit to run
				// before this form type is used; resource strings and help text are loaded through
				// that type.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SieImportDlgUnit.Units.SieImportDlgUnit).TypeHandle);
			}
			
			public TSieImportForm(System.ComponentModel.Component AOwner)
				: base(AOwner)
			{
			}
			
			/// <summary>
			/// Adds a row to the file info list. The caption is the description, with "*" appended
			/// when the entry is basic info: Description "X" with IsBasicInfo true gives "X*".
			/// </summary>
			private static void AddFileInfoItem([System.Runtime.InteropServices.In] TSieImportForm Self, TFileInfo FileInfo)
			{
				TListItem ListItem=Self.FileInfoListView.Items.Add();
				ListItem.Caption=FileInfo.Description + System.Convert.ToString((FileInfo.IsBasicInfo)?("*"):(""));
				// The value goes into the first subitem, which is the second column of the list
				// view.
				ListItem.SubItems.Add(FileInfo.Value);
			}
			
		
	}
}
