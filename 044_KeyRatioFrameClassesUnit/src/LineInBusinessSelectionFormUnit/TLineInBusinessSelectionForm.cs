/*
 * A modal dialog for picking a year archive, an SNI code and a region code, and for generating a
 * line-in-business file and a region file from them. ShowDlg creates the form, points it at the
 * executable's folder and shows it. After OK, it unpacks the chosen year's .SNI archive into a new
 * temporary folder, passes that folder to the generators and then removes it. While the form is
 * open, the idle handler enables the code controls only once a year is chosen. The exit handlers
 * replace a typed code with its matching entry or clear it.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using LKFormUnit;
using BasSniFormUnit;
using CYVEVIAZipFileUnit;
using HelpSystemUnit;
using LineInBusinessFileUtilsUnit;

namespace LineInBusinessSelectionFormUnit
{
	[TUnitName("LineInBusinessSelectionFormUnit")]
	public partial class TLineInBusinessSelectionForm : TForm
	{
		/// <summary>
		/// Virtual key code of F1, used by FormKeyDown to open help.
		/// </summary>
		private const ushort VK_F1 = 0x70;

		public TLabel Label11;

		public TLabel Label12;

		public TBitBtn LKButton;

		public TComboBox YearComboBox;

		public TLabel Label7;

		public TBitBtn SNIButton;

		public TLabel Label17;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		public TEdit RegionCodeComboBox;

		public TComboBox NoOfEmployees_Region_ComboBox;

		public TEdit SniCodeEdit;

		public TApplicationEvents ApplicationEvents1;

		public TMemo Memo1;

		public TEdit SniCaptionEdit;

		public TEdit RegionCaptionEdit;

		public TCheckBox RegionFileCheckBox;

		public TCheckBox LineInBusinessFileCheckBox;

		public TLabel Label1;

		public TComboBox NoOfEmployees_LineInBusiness_ComboBox;

		public TLabel Label2;

		/// <summary>
		/// Folder searched for .SNI archives by UpdateYearList. ShowDlg sets it before ShowModal,
		/// so FormShow sees it.
		/// </summary>
		internal string FDbArchivePath;

		public TLineInBusinessSelectionForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		public void LKButtonClick(System.Object Sender) //Original Line: LKButtonClick(Sender:TObject);
		{
			string Text1 = default(string);
			Text1 = RegionCodeComboBox.Text;
			// Text1 goes in by ref, so the dialog opens on the current code. On confirm, the code
			// and the caption are both split out of the returned line.
			if (TLkForm.ShowDlg(TLkForm.h.eb, ref Text1))
			{
				RegionCodeComboBox.Text = TLkForm.GetNumber(TLkForm.h.eb, Text1);
				RegionCaptionEdit.Text = TLkForm.GetText(TLkForm.h.eb, Text1);
			}
		}

		public void FormShow(System.Object Sender) //Original Line: FormShow(Sender: TObject);
		{
			UpdateYearList();
		}

		public void SNIButtonClick(System.Object Sender) //Original Line: SNIButtonClick(Sender:TObject);
		{
			string Text1 = default(string);
			string Folder1 = default(string);
			Text1 = SniCodeEdit.Text;
			// The lookup file is named after the chosen year text in the executable's folder, e.g.
			// year "Y" gives "<exe folder>\Y.sni".
			Folder1 = SysUtils.IncludeTrailingPathDelimiter(SysUtils.ExtractFilePath(Forms.Application.ExeName)) + YearComboBox.Text + ".sni";
			if (TBasSniForm.ShowDlg(TBasSniForm.i.ec, Folder1, ref Text1))
			{
				SniCodeEdit.Text = TBasSniForm.GetNumber(TBasSniForm.i.ec, Text1);
				SniCaptionEdit.Text = TBasSniForm.GetText(TBasSniForm.i.ec, Text1);
			}
		}

		/// <summary>
		/// Runs whenever the application goes idle, so the enabled states track the inputs
		/// continuously. OK needs a year and, if the region file is checked, a region code.
		/// Example: year chosen, region box checked, code empty leaves OK disabled.
		/// </summary>
		public void ApplicationEvents1Idle(System.Object Sender, ref bool Done) //Original Line: ApplicationEvents1Idle(Sender: TObject; var Done: Boolean);
		{
			bool b = default(bool);
			b = YearComboBox.Text != "";
			SniCodeEdit.Enabled = b;
			SNIButton.Enabled = b;
			LineInBusinessFileCheckBox.Enabled = b;
			NoOfEmployees_LineInBusiness_ComboBox.Enabled = b;
			RegionFileCheckBox.Enabled = b;
			NoOfEmployees_Region_ComboBox.Enabled = b;
			RegionCodeComboBox.Enabled = b;
			LKButton.Enabled = b;
			OkButton.Enabled = (b) && ((RegionFileCheckBox.Checked) == false || RegionCodeComboBox.Text != "");
		}

		public void RegionCodeComboBoxExit(System.Object Sender) //Original Line: RegionCodeComboBoxExit(Sender: TObject);
		{
			string CodeText1 = default(string);
			string TheLine1 = default(string);
			CodeText1 = SysUtils.Trim(RegionCodeComboBox.Text);
			// Blank input is left alone. An unknown code clears both the code and the caption, so
			// the caption never describes a stale code.
			if (!string.IsNullOrEmpty(CodeText1))
			{
				if (TLkForm.FindRegion(TLkForm.h.eb, CodeText1, out TheLine1))
				{
					RegionCodeComboBox.Text = TLkForm.GetNumber(TLkForm.h.eb, TheLine1);
					RegionCaptionEdit.Text = TLkForm.GetText(TLkForm.h.eb, TheLine1);
				}
				
				else
				{
					RegionCodeComboBox.Text = "";
					RegionCaptionEdit.Text = "";
				}
			}
		}

		public void SniCodeEditExit(System.Object Sender) //Original Line: SniCodeEditExit(Sender: TObject);
		{
			string Code1 = default(string);
			string TheLine1 = default(string);
			string Filename1 = default(string);
			Code1 = SysUtils.Trim(SniCodeEdit.Text);
			if (!string.IsNullOrEmpty(Code1))
			{
				// Uses the same per-year file as SNIButtonClick, so the codes accepted depend on
				// the selected year.
				Filename1 = SysUtils.IncludeTrailingPathDelimiter(SysUtils.ExtractFilePath(Forms.Application.ExeName)) + YearComboBox.Text + ".sni";
				if (TBasSniForm.FindSni(TBasSniForm.i.ec, Filename1, Code1, out TheLine1))
				{
					SniCodeEdit.Text = TBasSniForm.GetNumber(TBasSniForm.i.ec, TheLine1);
					SniCaptionEdit.Text = TBasSniForm.GetText(TBasSniForm.i.ec, TheLine1);
				}
				
				else
				{
					SniCodeEdit.Text = "";
					SniCaptionEdit.Text = "";
				}
			}
		}

		public void FormKeyDown(System.Object Sender, ref UInt16 Key, TShiftState Shift) //Original Line: FormKeyDown(Sender: TObject; var Key: Word; Shift: TShiftState);
		{
			// An empty TShiftState means no modifier keys, so Shift+F1 or Ctrl+F1 do not open
			// help.
			if (Key == VK_F1 && Shift == new TShiftState())
				HelpButtonClick(Sender);
		}

		public void HelpButtonClick(System.Object Sender) //Original Line: HelpButtonClick(Sender: TObject);
		{
			THelpSystem.ShowHelp("Skapa_branschfil");
		}

		/// <summary>
		/// Lists the base names of the .SNI files in FDbArchivePath. The list is sorted
		/// case-insensitively and then copied in reverse, so the highest-sorting name comes first.
		/// Example: A.SNI and B.SNI show as B, A.
		/// </summary>
		internal void UpdateYearList()
		{
			int a = default(int);
			bool Found1 = default(bool);
			TSearchRec SearchRec1 = default(TSearchRec);
			YearComboBox.Clear();
			TStringList YearList1 = new TStringList();
			YearList1.Sorted = true;
			YearList1.CaseSensitive = false;
			try
			{
				Found1 = SysUtils.FindFirst(FDbArchivePath + "\\*" + ".SNI", SysUtils.faAnyFile, ref SearchRec1) == 0;
				try
				{
					while (Found1)
					{
						// Removes the extension, e.g. "Y.SNI" becomes "Y".
						YearList1.Add(SearchRec1.Name.Substring(0, SearchRec1.Name.Length - SysUtils.ExtractFileExt(SearchRec1.Name).Length));
						Found1 = SysUtils.FindNext(ref SearchRec1) == 0;
					}
				}
				finally
				{
					// Releases the search handle even if adding a name throws.
					SysUtils.FindClose(ref SearchRec1);
				}
				for (a = YearList1.Count - 1; a >= 0; a--)
					YearComboBox.Items.Add(YearList1[a]);
			}
			finally
			{
				YearList1.Free();
			}
		}

		[TMethod(4)]
		internal static string LineInBusinessArchivePath(LineInBusinessSelectionFormUnit.TLineInBusinessSelectionForm.ay Self) //Original Line: LineInBusinessArchivePath(Self:TLineInBusinessSelectionForm) : String;
		{
			// Archives are looked up in the executable's own folder.
			return SysUtils.ExtractFilePath(Forms.Application.ExeName);
		}

		/// <summary>
		/// Returns true only if at least one of the two files was generated. On cancel, or with
		/// neither box checked, both out names keep their default values.
		/// </summary>
		[TMethod(4)]
		public static bool ShowDlg(LineInBusinessSelectionFormUnit.TLineInBusinessSelectionForm.ay Self, string STA_FilePath, string CompanyName, string SSN, out string FileName, out string RegionFileName) //Original Line: ShowDlg(Self:TLineInBusinessSelectionForm; STA_FilePath:String; CompanyName:String; SSN:String; out FileName:String; out RegionFileName:String) : Boolean;
		{
			bool result = default(bool);
			TLineInBusinessSelectionForm LineInBusinessForm1 = default(TLineInBusinessSelectionForm);
			string String1 = default(string);
			string String2 = default(string);
			string RegionCode1 = "";
			FileName = default(string);
			RegionFileName = default(string);
			result = false;
			LineInBusinessForm1 = new TLineInBusinessSelectionForm(null);
			try
			{
				LineInBusinessForm1.FDbArchivePath = LineInBusinessArchivePath(Self);
				if (LineInBusinessForm1.ShowModal() == Controls.mrOk)
				{
					if ((LineInBusinessForm1.LineInBusinessFileCheckBox.Checked) || (LineInBusinessForm1.RegionFileCheckBox.Checked))
					{
						// FileName first holds the archive path to unpack. It is reset to ""
						// before generation, so afterwards it names only a generated file.
						FileName = SysUtils.IncludeTrailingPathDelimiter(TLineInBusinessSelectionForm.LineInBusinessArchivePath(Self)) + LineInBusinessForm1.YearComboBox.Text + ".SNI";
						// The hourglass cursor covers only the unpacking and is restored even if
						// that fails.
						Forms.Screen.Cursor = Controls.crHourGlass;
						try
						{
							String1 = UnpackLineInBusinessFiles(Self, FileName);
						}
						finally
						{
							Forms.Screen.Cursor = Controls.crDefault;
						}
						try
						{
							FileName = "";
							if (LineInBusinessForm1.LineInBusinessFileCheckBox.Checked)
							{
								String2 = SysUtils.Trim(LineInBusinessForm1.NoOfEmployees_LineInBusiness_ComboBox.Text);
								if (string.IsNullOrEmpty(String2))
								{
									
									// An empty employee-count choice falls back to fixed default
									// text. The region file below uses a different default.
									String2 = "1-";
								}
								
								// RegionCode1 is still "" here, because the region code is read
								// only in the region branch, so the line-in-business file always
								// gets an empty region code.
								TLineInBusinessFiles.GenerateLineInBusinessFile(String1, STA_FilePath, CompanyName, SSN, LineInBusinessForm1.SniCodeEdit.Text, RegionCode1, String2, LineInBusinessForm1.YearComboBox.Text, out FileName, "");
							}
							RegionFileName = "";
							if (LineInBusinessForm1.RegionFileCheckBox.Checked)
							{
								RegionCode1 = SysUtils.Trim(LineInBusinessForm1.RegionCodeComboBox.Text);
								String2 = SysUtils.Trim(LineInBusinessForm1.NoOfEmployees_Region_ComboBox.Text);
								if (string.IsNullOrEmpty(String2))
								{
									
									String2 = "Totalt";
								}
								
								TLineInBusinessFiles.GenerateRegionFile(String1, STA_FilePath, CompanyName, SSN, LineInBusinessForm1.SniCodeEdit.Text, RegionCode1, String2, LineInBusinessForm1.YearComboBox.Text, out RegionFileName, "");
							}
							
							result = !string.IsNullOrEmpty(FileName) || !string.IsNullOrEmpty(RegionFileName);
						}
						finally
						{
							// The temporary folder is removed even if generation throws. The form
							// itself is freed by the outer finally.
							RemoveDbDirectory(Self, String1);
						}
					}
				}
			}
			finally
			{
				LineInBusinessForm1.Free();
			}
			return result;
		}

		[TMethod(4)]
		public static string UnpackLineInBusinessFiles(LineInBusinessSelectionFormUnit.TLineInBusinessSelectionForm.ay Self, string FileName) //Original Line: UnpackLineInBusinessFiles(Self:TLineInBusinessSelectionForm; FileName:String) : String;
		{
			string result = default(string);
			IZipFile ZipFile1 = default(IZipFile);
			// A fresh temporary name becomes the extraction folder. If CreateDir fails, the path
			// is still returned without unpacking, and the caller then generates from it and
			// removes it as usual.
			result = SysUtils.IncludeTrailingPathDelimiter(CyveviaSystemUtils.TFileUtils.GetTempFileName(false, ""));
			if (SysUtils.CreateDir(result))
			{
				ZipFile1 = TZipFileFactory.GetZipFile();
				// The password is set before Open so the archive can be read.
				ZipFile1.Password = "ARCHIVE_PASSWORD_PLACEHOLDER";
				ZipFile1.Open(FileName, false);
				ZipFile1.UnZip(result);
			}
			
			return result;
		}

		[TMethod(4)]
		public static void RemoveDbDirectory(LineInBusinessSelectionFormUnit.TLineInBusinessSelectionForm.ay Self, string DbPath) //Original Line: RemoveDbDirectory(Self:TLineInBusinessSelectionForm; DbPath:String);
		{
			// Used by ShowDlg's finally block to discard the unpacked folder after generation.
			CyveviaSystemUtils.TFileUtils.MoveToRecycleBinOrDelete(false, DbPath);
		}
	}
}
