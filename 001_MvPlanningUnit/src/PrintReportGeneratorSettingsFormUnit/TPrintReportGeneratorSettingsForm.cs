/*
 * Dialog that lets the user pick a report kind with radio buttons, then either prints it or turns
 * it into a new document. ShowDlg sets FAppStorageUnit before showing the form, and every handler
 * casts and uses it. Both buttons fill a fresh settings object through InitSettings, which maps
 * the checked radio button to settings flags and a header. The document path writes an RTF to a
 * temporary file, creates the document from that file, sends an analytics event and deletes the
 * file. FormShow adapts the visible choices and the layout to the country-specific class of the
 * storage unit.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace PrintReportGeneratorSettingsFormUnit {
	[TUnitName("PrintReportGeneratorSettingsFormUnit")]    
    public class TPrintReportGeneratorSettingsForm : TForm 
	{
		public TLabel Label1;

		public TRadioButton LetterToBoardRadioButton;

		public TButton PreviewButton;

		public TButton DocumentButton;

		public TButton CancelButton;

		public TRadioButton RiskRadioButton;

		public TApplicationEvents ApplicationEvents;

		public TRadioButton ASMReportRadioButton;

		public TRadioButton SRMReportRadioButton;

		public TRadioButton CompleteRadioButton;

		public TRadioButton PMRadioButton;

		public TRadioButton EmptyDocumentRadioButton;

		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

		/// <summary>
		/// Fills settings from the selected button and prints the audit product. The hourglass
		/// cursor is popped and the settings are freed in finally blocks even if printing throws.
		/// </summary>
		public void PreviewButtonClick(object Sender)
		{
			ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
			try
			{
				AuditReportGeneratorUnit.TReportGeneratorSettings Settings = new AuditReportGeneratorUnit.TReportGeneratorSettings();
				try
				{
					this.InitSettings(Settings);
					PrintReportGeneratorUnit.TPrintReportGenerator.Print(PrintReportGeneratorUnit.TPrintReportGenerator.TReportProduct.rpAudit, FAppStorageUnit, Settings, 
						CyveviaSystemTypes.TReportBehaviour.rbNormal, 1);
				}
				finally
				{
					Settings.Free();
				}
			}
			finally
			{
				ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
			}
		}

		/// <summary>
		/// The empty-document choice creates the document directly and skips RTF generation. Every
		/// other choice first generates an RTF into a temp file and shows an error message when
		/// that fails.
		/// </summary>
		public void DocumentButtonClick(object Sender)
		{
			ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
			AuditReportGeneratorUnit.TReportGeneratorSettings Settings;
			MvNavigationTreeUnit.TItemMd ReportItemMd = default(MvNavigationTreeUnit.TItemMd);
			try
			{
				if (EmptyDocumentRadioButton.Checked)
				{
					// The document name comes from the item found by GUID, and the caption of the
					// selected button is passed as the last argument.
					ReportItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{FE88E72E-E591-4B6D-9645-8498FC79E12E}", FAppStorageUnit);
					AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(FAppStorageUnit, true, ReportItemMd.Caption, false, "", 
						GetSelectedCaption(this));
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", EmptyDocumentRadioButton.Caption, "", "");
				}
				else
				{
					Settings = new AuditReportGeneratorUnit.TReportGeneratorSettings();
					try
					{
						string TempFilename = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
						this.InitSettings(Settings);
						if (PrintReportGeneratorUnit.TPrintReportGenerator.CreateRtf(PrintReportGeneratorUnit.TPrintReportGenerator.TReportProduct.rpAudit, FAppStorageUnit, Settings, TempFilename))
						{

							// Writes back Settings.LetterToBoardIndex + 1 after successful
							// generation. If CreateRtf leaves the value 2 read in InitSettings, 3
							// is stored.
							if (Settings.LetterToBoardReport)
								((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdLetterToBoardIndex, SysUtils.IntToStr((Settings.LetterToBoardIndex + 1)));
							if (LetterToBoardRadioButton.Checked)
							{
								ReportItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{5B7D90CD-745D-4382-A9B3-B7E001B930FE}", FAppStorageUnit);
								AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", LetterToBoardRadioButton.Caption, "", "");
							}
							if (PMRadioButton.Checked)
							{
								ReportItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{FE88E72E-E591-4B6D-9645-8498FC79E12E}", FAppStorageUnit);
								AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", PMRadioButton.Caption, "", "");
							}
							// ReportItemMd is only set for the letter and PM choices, whose item
							// caption names the document. The risk and report choices instead use
							// Settings.ReportHeader as the name.
							if (ReportItemMd != null)
							{
								if (LetterToBoardRadioButton.Checked || PMRadioButton.Checked) AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(FAppStorageUnit, true, ReportItemMd.Caption, false, TempFilename, "");
							}
							if (RiskRadioButton.Checked)
							{
								AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(FAppStorageUnit, true, Settings.ReportHeader, false, TempFilename, "");
								AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", RiskRadioButton.Caption, "", "");
							}
							if (ASMReportRadioButton.Checked || SRMReportRadioButton.Checked || CompleteRadioButton.Checked) 
							{
								AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(FAppStorageUnit, true, Settings.ReportHeader, false, TempFilename, "");
							}
							if (ASMReportRadioButton.Checked)
							{
								AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", ASMReportRadioButton.Caption, "", "");
							}
							if (SRMReportRadioButton.Checked)
							{
								AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", SRMReportRadioButton.Caption, "", "");
							}
							if (CompleteRadioButton.Checked)
							{
								AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("Create document", CompleteRadioButton.Caption, "", "");
							}
							// Reached only after CreateRtf succeeded; on failure the error branch
							// runs instead.
							SysUtils.DeleteFile(TempFilename);
						}
						else
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkStop, 4513, AuditBasicUnit.TAuditBasic.GetMsgText(1388), "", "");
					}
					finally
					{
						Settings.Free();
					}
				}
			}
			finally
			{
				ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
			}
		}

		/// <summary>
		/// Re-evaluated whenever the application goes idle: Document stays enabled, and Preview is
		/// disabled while the empty document choice is selected.
		/// </summary>
		public void ApplicationEventsIdle(object Sender, ref bool Done)
		{
			DocumentButton.Enabled = true;
			PreviewButton.Enabled = ! EmptyDocumentRadioButton.Checked;
		}

		/// <summary>
		/// PM is always unchecked and hidden, with Risk moved up into Letter's slot and Letter into
		/// PM's slot. For the Swedish country class three report kinds are hidden and the form
		/// width is scaled from 320 pixels at 96 DPI, e.g. 480 at 144 DPI.
		/// </summary>
		public void FormShow(object Sender)
		{
			PMRadioButton.Checked = false;
			PMRadioButton.Visible = false;
			RiskRadioButton.Top = LetterToBoardRadioButton.Top;
			LetterToBoardRadioButton.Top = PMRadioButton.Top;
			if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific is CountrySpecificSveUnit.TSveCountrySpecific)
			{
				ASMReportRadioButton.Checked = false;
				ASMReportRadioButton.Visible = false;
				SRMReportRadioButton.Checked = false;
				SRMReportRadioButton.Visible = false;
				CompleteRadioButton.Checked = false;
				CompleteRadioButton.Visible = false;
				this.Width = (int)System.Math.Round((320 * Forms.Screen.PixelsPerInch) / (double)96);
			}
			else if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific is CountrySpecificDanUnit.TDanCountrySpecific)
			{
				ASMReportRadioButton.Visible = true;
				SRMReportRadioButton.Visible = true;
			}
		}

		/// <summary>
		/// The first checked button in this order wins. The empty document choice matches no branch
		/// and leaves the settings at their defaults. The letter branch parses the stored index
		/// with StrToInt.
		/// </summary>
		internal void InitSettings(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			if (RiskRadioButton.Checked)
			{
				Settings.SumOfRisksReport = true;
				Settings.ReportHeader = "Registrerade risker";
			}
			else if (PMRadioButton.Checked)
			{
				Settings.Statuses = AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM;
				Settings.ReportHeader = "Revisjonsnotat";
			}
			else if (LetterToBoardRadioButton.Checked)
			{
				Settings.Statuses = AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard;
				Settings.LetterToBoardReport = true;
				Settings.LetterToBoardIndex = SysUtils.StrToInt(((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdLetterToBoardIndex));
				Settings.ReportHeader = "Rapport till företagsledningen";
			}
			else if (ASMReportRadioButton.Checked)
			{
				Settings.ASMReport = true;
				Settings.ReportHeader = "RS 220: Här kan du skapa dokument för utvärdering av nya och befintliga kunder. I dokumenten noteras olika aspekter att ta hänsyn till i samband med utvärderingen av det enskilda uppdraget ur kvalitetssynpunkt.";
			}
			else if (SRMReportRadioButton.Checked)
			{
				Settings.SRMReport = true;
				Settings.ReportHeader = "Bedöm de olika väsentlighetstal som skall ligga till grund för granskningen. Till din hjälp finns en beräkningsdialog som visas när du klickar på fördjupningsknappen till höger om väsentligt resultatfel.";
			}
			else if (CompleteRadioButton.Checked)
			{
				Settings.CompleteReport = true;
				Settings.ReportHeader = "På denna sida kan du göra sammanfattande noteringar om de olika rutinerna. Sidan tjänar även som en kontrollpanel där du kan styra vilka specifika delar du vill beskriva mer utförligt. Genom att markera eller avmarkera t ex \"Lager\" visas eller döljs just den sidan.\r\nSe Hjälpen (F1) för en djupare tillämpning inkluderande test av kontroller.";
			}
		}

		/// <summary>
		/// The storage unit must be assigned before ShowModal because the handlers cast and use it;
		/// the form is freed after it closes.
		/// </summary>
		public static void ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TPrintReportGeneratorSettingsForm w = new TPrintReportGeneratorSettingsForm(null);
			try
			{
				w.FAppStorageUnit = AppStorageUnit;
				w.ShowModal();
			}
			finally
			{
				w.Free();
			}
		}

		public TPrintReportGeneratorSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Only the empty, PM and letter choices are considered, each only while visible; any other
		/// choice yields an empty string.
		/// </summary>
		private static string GetSelectedCaption([In] TPrintReportGeneratorSettingsForm Self)
		{
			string Result = "";
			if (Self.EmptyDocumentRadioButton.Visible && Self.EmptyDocumentRadioButton.Checked)
				Result = Self.EmptyDocumentRadioButton.Caption;
			else if (Self.PMRadioButton.Visible && Self.PMRadioButton.Checked)
				Result = Self.PMRadioButton.Caption;
			else if (Self.LetterToBoardRadioButton.Visible && Self.LetterToBoardRadioButton.Checked)
				Result = Self.LetterToBoardRadioButton.Caption;
			return Result;
		}
	}
}
