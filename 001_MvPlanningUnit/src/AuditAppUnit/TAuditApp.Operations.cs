/*
 * Partial of the application class holding operations that open, replace, lock and clean up audit
 * files. ExecuteTigerMacro parses command switches into CurrentClientIDS and locals, then hands
 * off to ReplaceClientWithFileName (which reads a file through ReadAll) or
 * ReplaceClientWithClientID (which creates or reuses the active storage unit and fills it through
 * ReTiger.ReadDataFromTiger). The auto-store methods all work on file names built by
 * GetAutoStoreFilePathMask, so deleting, renaming and restoring touch the same name family. Many
 * members reach the active document through the ActiveStorageUnit getter, which is evaluated anew
 * on every access, and some go through the global AuditApp instance instead of this.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AuditAppUnit
{
	public abstract partial class TAuditApp : DataModelTypes.IMEPModelManagerInitializator, System.IDisposable
	{
		/// <summary>
		/// Browsable(false) keeps these runtime-only properties out of the designer's property
		/// grid.
		/// </summary>
		[Browsable(false)]
		public VersionUnit.TCyveviaAppVersion Version
		{
			get
			{
				return FVersion;
			}
		}

		[Browsable(false)]
		public TAppStatusSet AppStatusSet
		{
			get
			{
				return FAppStatusSet;
			}
			// Assignments are routed through SetAppStatusSet rather than written straight to
			// FAppStatusSet.
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetAppStatusSet(value);
			}
		}

		[Browsable(false)]
		public CountryAppSpecificBaseUnit.TBaseCountryAppUtils AppUtils
		{
			get
			{
				return FAppUtils;
			}
		}

		[Browsable(false)]
		public AuditStorageUnit.TAuditStorageUnit ActiveStorageUnit
		{
			// Computed on each access, so after a new document is created this returns whatever
			// GetActiveStorageUnit yields at that moment.
			get
			{
				return GetActiveStorageUnit();
			}
		}

		[Browsable(false)]
		public AuditStorageUnit.TAuditStorageUnit ForceActiveStorageUnit
		{
			get
			{
				return GetForceActiveStorageUnit();
			}
		}

		public bool OkToReadFile(string PathName, StorageTypes.TStorageMetaData MetaData)
		{
			try
			{
				// Status is read from the file itself even when MetaData is null; in that case
				// only this status decides the result.
				StorageTypes.TArchiveStatus ArchiveStatus = StorageManagerUnit.TStorageManager.GetFileMetaData(PathName, MetaData, new TAuditMetaDataUtils(null, false));
				if (MetaData != null)
				{
					PathName = Borland.Vcl.Units.SysUtils.AnsiUpperCase(PathName);
					// A file already open in this application counts as readable: the comparison
					// is upper-cased on both sides, so "c:\a.wka" matches "C:\A.WKA". The loop
					// does not stop at the first match; later matches only repeat the same
					// assignments.
					for (int i = 0; i < FAuditStorageUnitList.Count; i++)
					{
						if ((Borland.Vcl.Units.SysUtils.AnsiUpperCase(FAuditStorageUnitList[i].FileName) ?? "") == (PathName ?? ""))
						{
							MetaData.Description = "Aktuell fil";
							ArchiveStatus = StorageTypes.TArchiveStatus.asOk;
						}
					}
					// Statuses from asLoadError up to, but not including, asEmpty are reported as
					// readable with a locked description; this range depends on the declaration
					// order of TArchiveStatus.
					if (ArchiveStatus >= StorageTypes.TArchiveStatus.asLoadError && ArchiveStatus < StorageTypes.TArchiveStatus.asEmpty)
					{
						MetaData.Description = "Filen låst";
						ArchiveStatus = StorageTypes.TArchiveStatus.asOk;
					}
				}
				// Only asOk and asEmpty (after the remapping above) make the file acceptable.
				return ArchiveStatus == StorageTypes.TArchiveStatus.asOk || ArchiveStatus == StorageTypes.TArchiveStatus.asEmpty;
			}
			finally
			{
				// Runs even if reading the metadata throws.
				FCnv.ResetCnv();
			}
		}
		public void ValidateAccountRowManager(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
		}
		public void ShowBureauFileList()
		{
			// Nothing is shown unless the login succeeds.
			if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.Login())
			{
				FileSelectionDlgUnit.TFileSelectionSettings FileSelectionSettings = null;
				Borland.Vcl.TStringList FileExtList = new Borland.Vcl.TStringList();
				try
				{
					// Only these two extensions are offered in the selection dialog.
					FileExtList.CommaText = ".wka,.~wk";
					FileSelectionSettings = new FileSelectionDlgUnit.TFileSelectionSettings(FileExtList, FileSelectionDlgUnit.TFileType.ud_LocalAndNetwork);
					// The dialog fetches its file list from the connection's GetFileInfoList.
					FileSelectionSettings.OnGetFileInfoList += new FileSelectionDlgUnit.TOnGetFileInfoList(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.GetFileInfoList);
					// The current year times 100, so the last two digits are always zero.
					FileSelectionSettings.FiscalYearEndMonth = Borland.Vcl.Units.SysUtils.CurrentYear() * 100;
					string FileName = FileSelectionDlgUnit.TFileSelectionForm.ShowDlg(FileSelectionDlgUnit.TFileSelectionForm.__ndddad33696ae691286f69165.__nb235c1e93c71e7796b98d39c, FileSelectionSettings);
					System.String LastReadTimeStamp = Borland.Vcl.Units.SysUtils.EmptyStr;
					// A cancelled dialog yields an empty name and nothing is read; otherwise the
					// chosen path is split into name and folder for ReadAll.
					if (!string.IsNullOrEmpty(FileName))
						ReadAll(Borland.Vcl.Units.SysUtils.ExtractFileName(FileName), Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName), LastReadTimeStamp);
				}
				finally
				{
					FileExtList.Free();
					// Settings stay null if their constructor threw, hence the guard before
					// freeing.
					if (FileSelectionSettings != null)
					{
						FileSelectionSettings.Free();
					}
				}
			}
		}
		public AccountVisualRows.TVisualRowManager GetIncomeStatementRowManager()
		{
			// Both row-manager getters return null when no document is active.
			if (ActiveStorageUnit != null)
				return ActiveStorageUnit.IncomeStatementVisualRowManager;
			else
				return null;
		}
		public AccountVisualRows.TVisualRowManager GetBalanceSheetRowManager()
		{
			if (ActiveStorageUnit != null)
				return ActiveStorageUnit.BalanceSheetVisualRowManager;
			else
				return null;
		}
		public bool IsClientTemplate(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
		{
			// Case-insensitive by lower-casing the extension, so "X.REM" also counts as a client
			// template.
			return Borland.Vcl.Units.SysUtils.LowerCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(AuditStorageUnit.FileName)) == ".rem";
		}
		public void ReplaceClientWithFileName(string NewFileName, string ClientId, string NewPeriodid, string NewStageid)
		{
			// The ids are stored before the read so that ReadAll sees the new client, period and
			// stage.
			CurrentClientIDS.Klient_Id = ClientId;
			CurrentClientIDS.TgPeriod_id = NewPeriodid;
			CurrentClientIDS.TgStage_id = NewStageid;
			tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState = tiTigerConnectionUnit.TServerState.tssWmsAvailable;
			// With the operators as grouped, the read runs whenever NewFileName is non-empty, or
			// when an active unit exists and its file name differs from NewFileName.
			if (ActiveStorageUnit != null && !Borland.Vcl.Units.SysUtils.AnsiSameText(NewFileName, ActiveStorageUnit.FileName) || !string.IsNullOrEmpty(NewFileName))
			{
				// FResetTiger is cleared only for the duration of ReadAll and is restored in
				// finally even if the read throws.
				FResetTiger = false;
				try
				{
					ReadAll(Borland.Vcl.Units.SysUtils.ExtractFileName(NewFileName), Borland.Vcl.Units.SysUtils.ExtractFilePath(NewFileName), ClientId);
				}
				finally
				{
					FResetTiger = true;
				}
			}
		}
		public void ReplaceClientWithClientID(string NewClientid, string NewPeriodid, string NewStageid, string NewPath, TAppConnectionType AppConnectionType)
		{
			// Same client already active: refresh the ids and reload server data into the existing
			// storage unit instead of opening a new document.
			if (ActiveStorageUnit != null && (NewClientid ?? "") == (ActiveStorageUnit.ClientInfo.PersonId ?? ""))
			{
				CurrentClientIDS.Klient_Id = NewClientid;
				CurrentClientIDS.TgPeriod_id = NewPeriodid;
				CurrentClientIDS.TgStage_id = NewStageid;
				TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState = tiTigerConnectionUnit.TServerState.tssWmsAvailable;
				ActiveStorageUnit.IsBureauOperationClosed = false;
				TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ReadDataFromTiger(ActiveStorageUnit, ActiveStorageUnit.ClientInfo, NewPath);
			}
			else
			{
				bool NewDoc;
				// A bureau connection creates the document through NewAppDocument_FromBureau;
				// every other connection type uses NewAppDocument.
				if (AppConnectionType == TAppConnectionType.actBureau)
					NewDoc = NewAppDocument_FromBureau();
				else
					NewDoc = NewAppDocument();
				// If no document was created, nothing is read and CurrentClientIDS keeps its
				// earlier values.
				if (NewDoc)
				{
					// ActiveStorageUnit here is the newly created document, obtained through the
					// getter after creation.
					ActiveStorageUnit.ClientInfo.PersonId = NewClientid;
					CurrentClientIDS.Klient_Id = NewClientid;
					CurrentClientIDS.TgPeriod_id = NewPeriodid;
					CurrentClientIDS.TgStage_id = NewStageid;
					TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState = tiTigerConnectionUnit.TServerState.tssWmsAvailable;
					ActiveStorageUnit.IsBureauOperationClosed = false;
					TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ReadDataFromTiger(ActiveStorageUnit, ActiveStorageUnit.ClientInfo, NewPath);
				}
			}
		}
		public void ExecuteTigerMacro(Borland.Vcl.TStrings CommandStrings)
		{
			string Path = "";
			// Clearing the file name and resetting CurrentClientIDS first keeps ids from an
			// earlier macro from carrying over when a switch is absent.
			APPINParam_FileName = "";
			CurrentClientIDS.Reset();
			System.String FileName = default(System.String), ClientId = default(System.String), PeriodId = default(System.String), ClientStage = default(System.String);
			// Without server contact, an error is reported and no switch is parsed.
			if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState == tiTigerConnectionUnit.TServerState.tssNoContact)
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekException, 1448, "Du saknar koppling till Byrå och kan därför inte utföra klientöverföringen. Se till att du valt att Revision skall kopplas till Byrå. Detta gör du i under menyn Verktyg och Inställningsdialogen, längst ned i dialogen.", "", "");
			else
			{
				// Each line is tested against the switches in this order and only the first one
				// found is used; detection is on the upper-cased copy while values are cut from
				// the original text.
				for (int i = 0; i < CommandStrings.Count; i++)
				{
					var Command = CommandStrings[i];
					var UpperCaseCommand = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Command);
					if (Borland.Delphi.Units.System.Pos("/D", UpperCaseCommand) > 0)
						FileName = Command.Substring(2);
					else if (Borland.Delphi.Units.System.Pos("/NF", UpperCaseCommand) > 0)
					{
						// Takes the text between the first pair of double quotes: /NF"C:\dir"
						// gives C:\dir. With no opening quote, IndexOf returns -1, so Substring(0)
						// keeps the whole line.
						Command = Command.Substring(Command.IndexOf('"') + 1);
						int QuotePos = Command.IndexOf('"');
						if (QuotePos >= 0)
							Command = Command.Substring(0, QuotePos);
						Path = Command;
					}
					else if (Borland.Delphi.Units.System.Pos("/C", UpperCaseCommand) > 0)
						ClientId = Command.Substring(2);
					else if (Borland.Delphi.Units.System.Pos("/SE", UpperCaseCommand) > 0)
						CurrentClientIDS.TgService_id = Command.Substring(3);
					else if (Borland.Delphi.Units.System.Pos("/PE", UpperCaseCommand) > 0)
						PeriodId = Command.Substring(3);
					else if (Borland.Delphi.Units.System.Pos("/ST", UpperCaseCommand) > 0)
						ClientStage = Command.Substring(3);
					else if (Borland.Delphi.Units.System.Pos("/#DI=", UpperCaseCommand) > 0)
						CurrentClientIDS.TgDocument_id = Command.Substring(5);
					else if (Borland.Delphi.Units.System.Pos("/#AI=", UpperCaseCommand) > 0)
					{
						CurrentClientIDS.TgAdmin_Id = Command.Substring(5);
					}
				}
				// A file name takes precedence over a client id; with neither present the macro
				// does nothing further.
				if (!string.IsNullOrEmpty(FileName))
					ReplaceClientWithFileName(FileName, ClientId, PeriodId, ClientStage);
				else if (!string.IsNullOrEmpty(ClientId))
					ReplaceClientWithClientID(ClientId, PeriodId, ClientStage, Path, TAppConnectionType.actKlient);
			}
		}
		public string DefaultSRFileId(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			System.Byte _legalFileNameType;
			CYVEVIADateUnit.TCyveviaDate d;
			Borland.Delphi.TDateTime StartDate;
			Borland.Delphi.TDateTime EndDate;
			string FromDate;
			string ToDate;
			// The client number is the base of the name; without it no date range is added.
			System.String Id = CompDataUnit.TCompData.GetClientNo(AppStorageUnit);
			d = new CYVEVIADateUnit.TCyveviaDate();
			try
			{
				_legalFileNameType = 255;
				if (!string.IsNullOrEmpty(Id))
				{
					StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, 1);
					EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, 1);
					// A zero TDateTime for either end of financial year 1 leaves Id as the bare
					// client number, without the .wka extension.
					if (StartDate != (Borland.Delphi.TDateTime)0 && EndDate != (Borland.Delphi.TDateTime)0)
					{
						d.DelphiDateFactor = StartDate;
						FromDate = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMainRule(d);
						d.DelphiDateFactor = EndDate;
						ToDate = CYVEVIADateUnit.TDateRules.GetInstance().ConvertDateToMainRule(d);
						// E.g. client number "1234", from-date F and to-date T give "1234
						// F-T.wka"; the suffix is skipped only when both converted dates are
						// empty.
						if (!string.IsNullOrEmpty(FromDate + ToDate))
							Id += " " + FromDate + "-" + ToDate + ".wka";
					}
				}
				// FileNameIsValid takes Id by ref and may adjust it; when it reports the name
				// invalid, the result becomes an empty string.
				if (!CyveviaSystemUtils.TFileUtils.FileNameIsValid(ref Id, _legalFileNameType, true, true, true))
					Id = "";
			}
			finally
			{
				// The date helper is freed in finally whether or not validation throws.
				d.Free();
			}
			return Id;
		}
		public void EmptyBASClient(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			// Clears client number, firm name and company id on the given storage unit.
			CompDataUnit.TCompData.SetClientNo(AppStorageUnit, "");
			CompDataUnit.TCompData.SetFirmName(AppStorageUnit, "");
			CompDataUnit.TCompData.SetCompanyIdNo(AppStorageUnit, "");
		}
		public void DeleteAutoStoreFiles([System.Runtime.InteropServices.DefaultParameterValue(false)] bool RemoveBackup)
		{
			bool Cont;
			string MyPath;
			// RemoveBackup picks the mask ending in "_" (true) or "~" (false), with a wildcard in
			// place of the number.
			string FilenameMaskString = GetAutoStoreFilePathMask(RemoveBackup);
			MyPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(FilenameMaskString);
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			// FindFirst returns 0 when a match exists; the search record only carries the bare
			// name, so the folder is prefixed again before deleting.
			Cont = Borland.Vcl.Units.SysUtils.FindFirst(FilenameMaskString, 0x00000020, ref SearchRec) == 0;
			try
			{
				while (Cont)
				{
					Borland.Vcl.Units.SysUtils.DeleteFile(Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(MyPath) + SearchRec.Name);
					Cont = Borland.Vcl.Units.SysUtils.FindNext(ref SearchRec) == 0;
				}
			}
			finally
			{
				// Called in finally so the search handle is closed even when no file matched or a
				// delete threw.
				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			}
		}
		public void RestoreAutoStoreBackupFile(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
		{
			int StorageId;
			string MyMessage;
			string AutoStoreFilePath;
			string BackupAutoStoreFilePath;
			string DesktopPath;
			string DesktopAutoStoreFileName;
			string DesktopAutoStoreFilePath = "";
			StorageId = AuditStorageUnit.StorageUnit.Id;
			// Both paths use this storage unit's Id as the number: the first ends in "_", the
			// second in "~", and the copy goes from the first to the second.
			AutoStoreFilePath = GetAutoStoreFilePathMask(StorageId, true);
			BackupAutoStoreFilePath = GetAutoStoreFilePathMask(StorageId, false);
			if (Borland.Vcl.Units.SysUtils.FileExists(AutoStoreFilePath))
			{
				AuditBasicUnit.TAuditBasic.CopyFile(AutoStoreFilePath, BackupAutoStoreFilePath, false);
				if (!AuditStorageUnit.AutoWriteFailed)
				{
					// The desktop copy gets a millisecond timestamp so repeated copies do not
					// collide on one name.
					DesktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
					DesktopAutoStoreFileName = "AutoStore_" + System.DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss_fff") + ".wka";
					DesktopAutoStoreFilePath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(DesktopPath) + DesktopAutoStoreFileName;
					AuditBasicUnit.TAuditBasic.CopyFile(AutoStoreFilePath, DesktopAutoStoreFilePath, false);
					// Logged as an error so the log shows where the copy was placed.
					LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{60EE9F01-9F99-408E-B759-425DB2DE7F70}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltError, "AutoStoreFile copy exist in " + DesktopAutoStoreFilePath);
				}
			}
			// The message is queued only when AutoWriteFailed is false; it names the desktop copy
			// only if that copy was made above, since DesktopAutoStoreFilePath otherwise stays
			// empty.
			if (!AuditStorageUnit.AutoWriteFailed)
			{
				if (!string.IsNullOrEmpty(DesktopAutoStoreFilePath))
					MyMessage = Borland.Vcl.Units.SysUtils.Format("Det gick inte att automatiskt lagra filen du arbetar med.\r\nDu har en tidigare automatiskt lagrad version av filen som vi kopierat hit: \"%0:s\".\r\nDet finns en risk att sparprocessen inte fungerar, försök att spara filen via menyn \"Arkiv-Spara som\".\r\nVälj ett annat namn på filen, så du inte skriver över tidigare version (kanske på en annan disk).\r\nOm du inte kan spara filen, sluta arbeta på filen. Du riskerar att förlora dina ändringar.\r\nFörsök att kontakta tekniksupport utan att stänga filen. Programmet har loggat felet, denna logg kan hjälpa oss att hitta vad som orsakat problemet.\r\nLoggen finns i menyn \"Hjälp-Loggning-Visa Loggfönstret\". Var vänlig skicka loggfilen till tekniksupporten och gärna den undanlagrade automatiskt skapade filen.", new object[] { DesktopAutoStoreFilePath });
				else
					MyMessage = "Det gick inte att automatiskt lagra filen du arbetar med.\r\nDet finns en risk att sparprocessen inte fungerar, försök att spara filen via menyn \"Arkiv-Spara som\".\r\nVälj ett annat namn på filen, så du inte skriver över tidigare version (kanske på en annan disk).\r\nOm du inte kan spara filen, sluta arbeta på filen. Du riskerar att förlora dina ändringar.\r\nFörsök att kontakta tekniksupport utan att stänga filen. Programmet har loggat felet, denna logg kan hjälpa oss att hitta vad som orsakat problemet.\r\nLoggen finns i menyn \"Hjälp-Loggning-Visa Loggfönstret\". Var vänlig skicka loggfilen till tekniksupporten.";
				EnqueueMessage(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 88, MyMessage);
			}
		}
		public void RenameAutoStoreFilesIntoBackupFiles()
		{
			bool Cont;
			string MyPath;
			string FilePathName;
			string NewName;
			// Only the "~" auto-store files of this user and application are matched.
			string FilenameMaskString = GetAutoStoreFilePathMask(false);
			MyPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(FilenameMaskString);
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			Cont = Borland.Vcl.Units.SysUtils.FindFirst(FilenameMaskString, 0x00000020, ref SearchRec) == 0;
			try
			{
				while (Cont)
				{
					FilePathName = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(MyPath) + SearchRec.Name;
					// ChangeFileExt replaces the last extension, so "MASTER_3.A~" becomes
					// "MASTER_3.RE_", which no longer matches the auto-store masks.
					NewName = Borland.Vcl.Units.SysUtils.ChangeFileExt(FilePathName, ".RE_");
					Borland.Vcl.Units.SysUtils.RenameFile(FilePathName, NewName);
					Cont = Borland.Vcl.Units.SysUtils.FindNext(ref SearchRec) == 0;
				}
			}
			finally
			{
				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			}
		}
		public void RemoveNetWorkFile()
		{
			// Acts only when customer info exists and network mode is active; the object is freed
			// before its file is deleted by name.
			if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo != null && CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive)
			{
				FNetWorkUniqFile.Free();
				Borland.Vcl.Units.SysUtils.DeleteFile(FNetWorkUniqFileName);
			}
		}
		public void About()
		{
			AboutFormUnit.TAboutCheckBoxState CheckBoxState;
			// The stored checkbox state is shown in the dialog, passed by ref, and written back
			// afterwards, so the user's change persists.
			if (GetAboutCheckBoxState())
				CheckBoxState = AboutFormUnit.TAboutCheckBoxState.acbsChecked;
			else
				CheckBoxState = AboutFormUnit.TAboutCheckBoxState.acbsUnchecked;
			string[] ModuleInfo = new string[0x00000000];
			AboutFormUnit.TAboutForm.AboutDlg(ModuleInfo, AuditBasicUnit.TAuditBasic.GetMsgText(10440), AuditBasicUnit.TAuditBasic.GetMsgText(10443), AuditBasicUnit.TAuditBasic.GetMsgText(10444), AuditBasicUnit.TAuditBasic.GetMsgText(10446), null, ref CheckBoxState, true, this.Version.Visual, "", false);
			SetAboutCheckBoxState(CheckBoxState == AboutFormUnit.TAboutCheckBoxState.acbsChecked);
		}
		public void ShowStatus()
		{
			TigerConnectionUnit.TReTigerConnection.ShowOperationStatusDialog(TigerConnectionUnit.TReTigerConnection.gt.bnz);
		}
		public void OpenTemplate()
		{
			DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdModelManager;
			DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = null;
			// Requires an active storage unit, whose model manager is used directly; only the
			// first model is opened, and nothing happens when there are none.
			AuditStorageUnit.TAuditStorageUnit ActiveAuditStorageUnit = this.ActiveStorageUnit;
			DgdModelManager = ActiveAuditStorageUnit.DgdModelManager;
			if (DgdModelManager.ModelsCount > 0)
			{
				DgdModel = DgdModelManager[0];
				if (DgdModel != null)
				{
					DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions ViewOptions = new DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions();
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(DgdModel, ViewOptions);
				}
			}
		}
		public bool IsExtendedFunctionOn(TExtededFunction ExtededFunction)
		{
			// Any function not listed below counts as on.
			bool isOn = true;
			switch (ExtededFunction)
			{
				case TExtededFunction.efMultiUser:
				{
					// Both cases cast the global CustomerInfo to TReCustomerInfo to read the flag.
					isOn = ((ReCustomerinfoUnit.TReCustomerInfo)CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo).MultiUser;
					break;
				}
				case TExtededFunction.efTransactionAnalysis:
				{
					isOn = ((ReCustomerinfoUnit.TReCustomerInfo)CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo).TransactionAnalysisActive;
					break;
				}
			}
			return isOn;
		}
		public void RegisterObserver(ReObserverUnit.IReObserver Observer)
		{
			// The three observer methods do nothing when no handler exists.
			if (FObserverHandler != null)
				FObserverHandler.RegisterObserver(Observer);
		}
		public void UnregisterObserver(ReObserverUnit.IReObserver Observer)
		{
			if (FObserverHandler != null)
				FObserverHandler.UnregisterObserver(Observer);
		}
		public void NotifyObservers([System.Runtime.InteropServices.In] string Msg, object Sender)
		{
			if (FObserverHandler != null)
				FObserverHandler.NotifyObservers(Msg, Sender);
		}
		/// <summary>
		/// The base command methods do nothing; derived classes supply behaviour by overriding
		/// them.
		/// </summary>
		public virtual void ExecuteCommand(string Name)
		{
		}
		public virtual void ExecuteCommand(string Name, object Param)
		{
		}
		public virtual void EnqueueCommand(string Name)
		{
		}
		public virtual void EnqueueCommand(string Name, object Param)
		{
		}
		public virtual void EnqueueCommand(CommandQueueUnit.TQueueCommand Command)
		{
		}
		public string GetApplicationEnvironment()
		{
			// One-line diagnostic summary; it reads CustomerInfo.NetWorkActive directly, so it
			// expects customer info to be set.
			return "UserName:  " + CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName + " ProgramPath: " + CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + " StartPath: " + CyveviaSystemTypes.TMEPGlobal.GetInstance().StartPath + " NetWorkActive: " + BoolToStr(CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive) + " IsBureauConnected: " + BoolToStr(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected());
		}
		public virtual string GetResourceValue(TResourceId Id)
		{
			// The base class supplies no resources.
			return "";
		}
		public void InitializeDgdSettingsComponent(DocumentGeneratorModelManagerSettingsComponentUnit.TDocumentGeneratorModelManagerSettingsComponent DgdSettings)
		{
			DgdSettings.SystemTemplate = false;
			DgdSettings.ExtendedEdit = false;
			DgdSettings.OnGetInterfacesUsed += new DocumentGeneratorModelManagerSettingsUnit.TGetInterfacesUsed(InterfacesUsed);
			// Adding null to an event leaves its handler list unchanged, so these lines attach
			// nothing.
			DgdSettings.OnGetImportGroupSettings += null;
			DgdSettings.OnGetExternalGroupSettings += null;
			// Template paths, template files, data provider and model created/deleted events are
			// routed to this class and the working-paper routines.
			DgdSettings.OnGetTemplatePaths += new DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplatePaths(AuditWpRoutinesUnit.TWpRoutines.GetWpTemplatePaths);
			DgdSettings.OnGetTemplateDgdFile += new DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplateDgdFile(GetTemplateDgdFile);
			DgdSettings.OnHasTemplateDgdFile += new DocumentGeneratorModelManagerSettingsUnit.TOnHasTemplateDgdFile(HasTemplateDgdFile);
			DgdSettings.OnPreCompileEvent += null;
			DgdSettings.OnPostCompileEvent += null;
			DgdSettings.OnGetDataProvider += new DocumentGeneratorModelManagerSettingsUnit.TOnGetDataProvider(GetDataProvider);
			DgdSettings.UseTextLogo = false;
			DgdSettings.OnGetDelfRootId += new DocumentGeneratorModelManagerSettingsUnit.TOnGetDelfRootId(OnGetDelfRootId);
			DgdSettings.UseSumFieldAddress = false;
			DgdSettings.OnOkToWrite += null;
			DgdSettings.OnModelCreated += new DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelCreated(DgdCreatedNotification);
			DgdSettings.OnModelDeleted += new DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelDeleted(DgdDeletedNotification);
		}
		public virtual WpItemMdTreeBuilderInterfaceUnit.IWpItemMdTreeBuilder WpItemMdTreeBuilderFactory(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit)
		{
			// The base class provides no tree builder.
			return null;
		}
		public bool UserLockFile(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit, bool NewYear, [System.Runtime.InteropServices.DefaultParameterValue(NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoAskOldWay)] NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf AskResultNewYearDocumentationPdf)
		{
			bool _UserLockFile;
			System.String Filename, LockedFileName, Ext, Path;
			string OrgFilename;
			_UserLockFile = false;
			string LockFileMsg;
			if (AuditStorageUnit.IsBureauFile)
				LockFileMsg = "Vill du låsa det gamla årets revisionsfil? Filen kommer att låsas för ytterligare redigering.\r\nOBS! Detta kan inte ångras!";
			else
				LockFileMsg = "Vill du låsa det gamla årets revisionsfil? Filen kommer att få ett nytt namn (LÅST FIL - ursprungligt filnamn) samt låses för ytterligare redigering.\r\nOBS! Detta kan inte ångras!";
			// Two routes lock the file: with the nydoAskOldWay flag, the user must answer yes to
			// both questions; with the nydoLock flag, only the second, confirming question is
			// asked. With neither flag set, nothing happens and false is returned.
			if ((AskResultNewYearDocumentationPdf & NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoAskOldWay) != 0 && CYVEVIAMessagesUnit.TMEPMessages.AskMsg(8235, LockFileMsg, CYVEVIAMessagesUnit.TAskMsgBtn._ab_Buttons, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn._bb_DefaultBtn2) == CYVEVIAMessagesUnit.TAskMsgResult.ar_yes && CYVEVIAMessagesUnit.TMEPMessages.AskMsg(8236, "Är du helt säker på att du vill låsa filen?", CYVEVIAMessagesUnit.TAskMsgBtn._ab_Buttons, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn._bb_DefaultBtn2) == CYVEVIAMessagesUnit.TAskMsgResult.ar_yes || (AskResultNewYearDocumentationPdf & NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf.nydoLock) != 0 && CYVEVIAMessagesUnit.TMEPMessages.AskMsg(8236, "Är du helt säker på att du vill låsa filen?", CYVEVIAMessagesUnit.TAskMsgBtn._ab_Buttons, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn._bb_DefaultBtn2) == CYVEVIAMessagesUnit.TAskMsgResult.ar_yes)
			{
				_UserLockFile = true;
				OrgFilename = AuditStorageUnit.FileName;
				Filename = Borland.Vcl.Units.SysUtils.ExtractFileName(AuditStorageUnit.FileName);
				Ext = Borland.Vcl.Units.SysUtils.ExtractFileExt(AuditStorageUnit.FileName);
				Path = Borland.Vcl.Units.SysUtils.ExtractFilePath(AuditStorageUnit.FileName);
				Filename = Borland.Vcl.Units.SysUtils.ChangeFileExt(Filename, "");
				// E.g. "C:\a\X.wka" becomes "C:\a\LÅST FIL-X.wka" in the same folder.
				LockedFileName = Path + "LÅST FIL" + '-' + Filename + Ext;
				// Set before WriteAll so the flag is already on the unit when it is written.
				AuditStorageUnit.UserHasLockedFile = true;
				if (NewYear)
					LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{F8EBD6BC-7A34-4431-9D06-EF2496C1B4D3}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditApp.LockFile - NewYear");
				else
					LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{ED15E66A-F293-4161-B2F4-709CDD496879}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditApp.LockFile - Locked via menu");
				// A bureau file keeps its name and is written in place; a local file is unlocked,
				// renamed, written under the new name, and only then is the original deleted, so
				// the original remains if WriteAll throws.
				if (AuditStorageUnit.IsBureauFile)
					AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, AuditStorageUnit, true);
				else
				{
					AuditStorageUnit.UnlockFile();
					AuditStorageUnit.FileName = LockedFileName;
					AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, AuditStorageUnit, false);
					Borland.Vcl.Units.SysUtils.DeleteFile(OrgFilename);
				}
				// Views are closed only for a manual lock; during a new-year run the caller keeps
				// control of the views.
				if (!NewYear)
				{
					ViewUtils.TViewUtils.CloseAllViews();
					ShowStartPage = true;
				}
			}
			return _UserLockFile;
		}
		public void DisconnectBureauFile()
		{
			// Removes the bureau link from the global application's active document and clears its
			// client, period and service ids.
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.IsBureauFile = false;
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.TigerFilePath = "";
			CurrentClientIDS.Reset();
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.PersonId = "";
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.PeriodId = "";
			AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ClientInfo.ServiceId = 0;
		}
		public static string GetAutoStoreFilePathMask([System.Runtime.InteropServices.DefaultParameterValue(false)] bool AutoStoreBackup)
		{
			// A negative number selects the wildcard form that matches every numbered file.
			return GetAutoStoreFilePathMask(-1, AutoStoreBackup);
		}
		public static string GetAutoStoreFilePathMask(int Number, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AutoStoreBackup)
		{
			string Result;
			string TempUserName = CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName;
			if (string.IsNullOrEmpty(TempUserName))
				TempUserName = "MASTER";
			// Name pattern is <user>_<number or *>.<application id><"_" or "~">; e.g. no user
			// name, number 3 and no backup give "MASTER_3.<id>~" in the auto-store folder.
			Result = CyveviaSystemTypes.TMEPGlobal.GetInstance().ApplicationId.ToString() + Borland.Vcl.Units.StrUtils.IfThen(AutoStoreBackup, "_", "~");
			if (Number < 0)
				return AuditBasicUnit.TAuditBasic.AddFileNameToPath(OptionsUnit.TOptions.GetInstance().GetAutoStorePath(), TempUserName + "_*" + "." + Result);
			else
				return AuditBasicUnit.TAuditBasic.AddFileNameToPath(OptionsUnit.TOptions.GetInstance().GetAutoStorePath(), TempUserName + "_" + Borland.Vcl.Units.SysUtils.IntToStr(Number) + "." + Result);
		}
	}
}
