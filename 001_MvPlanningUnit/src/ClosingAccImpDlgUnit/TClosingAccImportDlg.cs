/*
 * Shows a dialog where the user picks one of up to three closing-account import sources, then asks
 * for a file by the matching route and returns its path through FileName. The bureau route builds
 * file selection settings from the active storage unit's fiscal year end and company id, and lets
 * the connection unit supply the file list. The BKS route opens a standard file dialog at a path
 * read from the registry, and the SIE route hands off to the SIE file reader. The dialog, the
 * filter list and any settings are freed in a finally block whatever the outcome.
 */
namespace ClosingAccImpDlgUnit
{
	using AuditAppUnit.Units;
	using Borland.Vcl;
	using tiTigerConnectionUnit.Units;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CompDataUnit;
	using FileSelectionDlgUnit;
	using LogNetUnit;
	using RePaths.Units;
	using SieImportUnit;
	using Borland.Vcl.Units;
	using StdDialogUnit;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using static AuditAppUnit.Units.AuditAppUnit;
	
	[TUnitName("ClosingAccImpDlgUnit")]
	public partial class TClosingAccImportDlg : TForm
	{
		/* IDE-managed Components */
		public TRadioButton impBKS_RadioButton;
		public TRadioButton impBUREAU_RadioButton;
		public TRadioButton imp00A_RadioButton;
		public TButton OkButton;
		public TButton CancelButton;
		
		[TMethod(4)]
		public static bool ShowDlg(TClosingAccImportDlg.qj Self, [Out] out String FileName, bool BureauUsed, [Optional, DefaultParameterValue(false)] bool OnlyClosingAcc)
		{
			TClosingAccImportDlg ClosingImportDlg = new TClosingAccImportDlg(null);
			TFileSelectionSettings FileSelectionSettings = null;
			TStringList InputFilterFile = new TStringList();
			// FileName and Result start empty and false, so a cancelled dialog or an abandoned
			// file pick returns false with an empty name.
			FileName = "";
			bool Result = false;
			
			ClosingImportDlg.impBUREAU_RadioButton.Visible = BureauUsed;
			// The bureau option shows only when BureauUsed is set, and the 00A option is hidden
			// when only closing-account imports are allowed.
			ClosingImportDlg.imp00A_RadioButton.Visible = !OnlyClosingAcc;
			//Om 00A inte är valbart är man tvungen att välja Bureau-import
			if (!ClosingImportDlg.imp00A_RadioButton.Visible && ClosingImportDlg.impBUREAU_RadioButton.Visible)
				ClosingImportDlg.impBUREAU_RadioButton.Top = ClosingImportDlg.imp00A_RadioButton.Top;
			
			try
			{
				
				if (ClosingImportDlg.ShowModal() == /*mrOk*/1)
				{
					//Hämta vald import-metod
					TClosingAccImport climp;
					// The buttons are tested in a fixed order: BKS, then 00A, then bureau. With
					// none checked the kind is climpNONE and the default branch returns an empty
					// name.
					if (ClosingImportDlg.impBKS_RadioButton.Checked)
						climp = TClosingAccImport.climpBKS;
					else
						if (ClosingImportDlg.imp00A_RadioButton.Checked)
							climp = TClosingAccImport.climp00A;
						else
							if (ClosingImportDlg.impBUREAU_RadioButton.Checked)
								climp = TClosingAccImport.climpBUREAU;
							else
								climp = TClosingAccImport.climpNONE;

					switch (climp)
					{
							#region Bureau
						case TClosingAccImport.climpBUREAU:
							// Even with the bureau option chosen, no file is asked for unless the
							// bureau is both connected and in use.
							if (tiTigerConnectionUnit.IsBureauConnected() && tiTigerConnectionUnit.IsBureauUsed())
							{
								// CommaText splits this into four extension filters.
								InputFilterFile.CommaText = ".bks,.pbs,.~bk,.~pb";
								FileSelectionSettings = new TFileSelectionSettings(InputFilterFile, TFileType.ftPapersBookedFromFileExport);
								FileSelectionSettings.OnGetFileInfoList += tiTigerConnectionUnit.Tiger.GetFileInfoList;

								ushort Month1;
								ushort Day1;
								ushort Year1;
								TCompData.GetEndFinancialYearTDateTime(AuditApp.ForceActiveStorageUnit, 1).DecodeDate(out Year1, 
									out Month1, 
									out Day1);

								FileSelectionSettings.FiscalYearEndMonth = Month1;
								FileSelectionSettings.TaxIncomeYear = Year1;

								FileSelectionSettings.Ssn = TCompData.GetCompanyIdNo(AuditApp.ForceActiveStorageUnit);

								FileName = TFileSelectionForm.ShowDlg(TFileSelectionForm.__ndddad33696ae691286f69165.__nb235c1e93c71e7796b98d39c, FileSelectionSettings);
								// An empty name from the file selection form counts as a cancel
								// and leaves Result false.
								if (!String.Equals(FileName, ""))
									Result = true;
							}
							else
							{
								FileName = "";
							}

							break;

							#endregion
							#region BKS
						case TClosingAccImport.climpBKS:
							String SavePath = RePaths.GetClosingAccSavePathFromRegistry();
							// An empty registry value falls back to the root of drive C.
							if (String.Equals(SavePath, ""))
								SavePath = "C:\\";
							String Filename = "";
							// Index 2 preselects the second filter pair, the BKS files, because
							// VCL filter indices start at 1.
							Int32 FilterIndex = 2;
							if (TStdDialog.FileOpenDlg(StdDialogUnit.TStdDialog.v.Instance, "Ange bokslutsfil", "", 
								"Alla filer (*.*)|*.*|BKS-filer (*.BKS)|*.bks", 0, default(Byte), ref SavePath, ref Filename, ref FilterIndex))
							{
								// The delimiter is added only when missing, so C:\Data with a.bks
								// gives C:\Data\a.bks, and C:\ with a.bks gives C:\a.bks.
								FileName = SysUtils.IncludeTrailingPathDelimiter(SavePath) + Filename;
								Result = true;
							} 
							else 
							{
								FileName = "";
							}
							break;

							#endregion
							#region 00A
						case TClosingAccImport.climp00A:
							FileName = SieImportUnit.TSieFileReader.GetFileName(SieImportUnit.TSieImportType.sitBokslut);
							// As with the bureau route, an empty name means nothing was chosen.
							if (!String.Equals(FileName, ""))
								Result = true;
							break;

							#endregion
						default:
							FileName = "";
							break;
					}
				}
				else
					Result = false;
			}
			finally
			{
				//Städa upp
				ClosingImportDlg.Free();
				InputFilterFile.Free();
				// Settings exist only if the bureau branch created them.
				if (FileSelectionSettings != null)
					FileSelectionSettings.Free();
			}
			
			return Result;
			//! end ShowDlg
		}
		
		public TClosingAccImportDlg(Component AOwner) : 
			base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public TClosingAccImportDlg(Component AOwner, [Optional, DefaultParameterValue(0)] int Dummy, [In, Optional, DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 a) : 
			base(AOwner, Dummy, a)
		{
		}
		
	}
	

}
