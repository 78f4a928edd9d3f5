/*
 * Handles the application's lifecycle: it starts up, runs idle work, creates new documents and
 * shuts down. The constructor creates the idle-event hook, a named mutex, version data and the
 * file-storage components. It also registers row-manager getters. Temp-folder housekeeping moves
 * old autostore files into a separate folder and manages per-session lock files and their
 * directories. AppStatusSet is a bit set shared by IdleAction, Appconnectionidle and the
 * new-document methods. Idle work and auto-store run only while none of its busy flags is set. At
 * shutdown, OkToQuit decides whether closing may go ahead, and AppDone then saves settings and
 * removes temporary state.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using static Borland.Vcl.Units.SysUtils;
using static AuditMessageDlg.Units.AuditMessageDlg;
using ARM_RowToAddressFactoryUnit;
using AppConnectionManagerUnit;
using AuditBasicUnit;
using AuditStorageUnit;
using AuditStorageUnitList;
using BaseAppStorageUnit;
using CSharpApplicationEventsUnit;
using FileStorageOptionsComponentUnit;
using LogNetUnit;
using CYVEVIAMessagesUnit;
using CYVEVIAStorageUnitManagerComponentUnit;
using CyveviaSystemTypes;
using CyveviaSystemUtils;
using MvDocumentationGuideUnit;
using NavigationViewInterface;
using RegisterNeededDelphiClassesUnit;
using ReObserverUnit;
using SentenceHandlerUnit;
using VersionUnit;
using ViewUtils;

namespace AuditAppUnit
{

	public abstract partial class TAuditApp: DataModelTypes.IMEPModelManagerInitializator
	{
		/// <summary>
		/// Copies every *.RE~ file found directly in TempRootPath into the AutoStoreFiles folder
		/// under the temp path. It does this only on the call that creates that folder, so the copy
		/// happens once; on later runs the folder exists, the condition fails and nothing is
		/// touched.
		/// </summary>
		protected internal void CheckAutoSoreFilesInOldPath(string TempRootPath)
		{
			
			String OldNormalPath;
			
			TSearchRec SearchRec = default(TSearchRec);
			bool SearchOK;

			/*auto'*/ String NewAutostoreTempRoot = IncludeTrailingBackslash(IncludeTrailingBackslash(TFileUtils.GetTempPath()) + "AutoStoreFiles");
			
			// Short-circuit order matters: ForceDirectories is called only when the folder is
			// missing, and the copy runs only if creating it succeeded.
			if(!DirectoryExists(NewAutostoreTempRoot) &&
				ForceDirectories(NewAutostoreTempRoot))
			{
				/*auto'*/ String OldPath = IncludeTrailingPathDelimiter(TempRootPath) + "*.RE~";
				// FindFirst returns 0 when a match exists. With no match the loop body never runs,
				// but FindClose in the finally block still runs.
				SearchOK = FindFirst(OldPath, faArchive, ref SearchRec) == 0;
				try
				{
					while(SearchOK)
					{
						OldNormalPath = IncludeTrailingPathDelimiter(TempRootPath) + SearchRec.Name;
						
						// NewAutostoreTempRoot already ends in a backslash, so the file name is
						// appended directly. With false as the last argument, Win32 CopyFile
						// overwrites a file of the same name at the destination.
						Windows.CopyFile(OldNormalPath, NewAutostoreTempRoot + SearchRec.Name, false);
						SearchOK = FindNext(ref SearchRec) == 0;
					}
				}
				finally
				{
					FindClose(ref SearchRec);
				}
			}
		}

		/// <summary>
		/// Cleans up after earlier sessions and then marks this session as live. Each *.~L~ file in
		/// SessionLocks is deleted if Windows allows it, and on success the temp directory named
		/// after that file is removed recursively. For example, X.~L~ leads to the directory from
		/// GetTempPath("X", true). A lock file that another process still holds open exclusively,
		/// as this method does at its end, cannot be deleted, so that session's directory is kept.
		/// </summary>
		protected internal void CreateLockDirFileAndRemoveOldDirs()
		{
			/*auto'*/ String SessionLocksDir = TFileUtils.GetTempPath("SessionLocks", true);
			if(ForceDirectories(SessionLocksDir))
			{
				TSearchRec SearchRec = default(TSearchRec);
				
				/*auto'*/ String searchPath = IncludeTrailingPathDelimiter(SessionLocksDir) + "*.~L~";
				
				bool SearchOK = FindFirst(searchPath, faArchive, ref SearchRec) == 0;
				try
				{
					while(SearchOK)
					{
						/*auto'*/ String NewFilePath = IncludeTrailingPathDelimiter(SessionLocksDir) + SearchRec.Name;
						// A failed delete means the lock is still held, so the matching directory
						// is left alone.
						if(DeleteFile(NewFilePath))
						{
							
							/*auto'*/ String OldSessionPath = TFileUtils.GetTempPath(ChangeFileExt(SearchRec.Name, ""), true);
							
							if(DirectoryExists(OldSessionPath))
								Directory.Delete(OldSessionPath, true); //för gamla kataloger
						}				
						SearchOK = FindNext(ref SearchRec) == 0;
					}
				}
				finally
				{
					FindClose(ref SearchRec);
				}
				
				/*auto'*/ String SessionSubPath = TFileUtils.SessionSubPath;
				// The file is first created or truncated with fmCreate and released at once, so
				// that it surely exists before the exclusive open below.
				FLockFile = new TFileStream(IncludeTrailingPathDelimiter(SessionLocksDir) + SessionSubPath + ".~L~", Classes.fmCreate);
				FLockFile.Free();

				// The exclusive read handle stays in FLockFile for as long as it is open. While it
				// is held, a cleanup pass in another process cannot delete this session's lock
				// file or its directory.
				FLockFile = new TFileStream(IncludeTrailingPathDelimiter(SessionLocksDir) + SessionSubPath + ".~L~", (fmOpenRead | fmShareExclusive));
			}
		}

		
		public bool GetIsBurauConnected()
		{
			return tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected();
		}

		
		public string GetBureauAdministratorGUID()
		{
			return TAuditBasic.CreateGUID(false);
		}

		/// <summary>
		/// Called on application idle. It logs four status flags and ShowStartPage as booleans, in
		/// that order. It returns early during SIE import or storage-unit loading, and otherwise
		/// lets the main form do its idle work. Auto-store is checked only when startup, loading,
		/// delete-all, destroying and new-document are all clear, the start page is hidden, and the
		/// active unit is either absent or not locked by the user.
		/// </summary>
		public void IdleAction()
		{

			TLog.Msg(TLog.ev.bmb, "{0D29D9BF-9552-40C9-B964-7A739FA22587}", TLogLevel.llState, TLogType.ltInfo, BoolToStr( ( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asAppUpStarting ) != 0 ) + BoolToStr( ( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asLoadingStorageUnit ) != 0 ) + BoolToStr( ( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asDeleteAll ) != 0 ) + BoolToStr( ( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asDestroying ) != 0 ) + BoolToStr(ShowStartPage) );

			if( ( ( AppStatusSet & TAppStatusSet.asSieImport) != 0 ) || ( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asLoadingStorageUnit) != 0 )
				return;

			if (AuditAppUnit.Units.AuditAppUnit.NewMainForm != null) AuditAppUnit.Units.AuditAppUnit.NewMainForm.Idle();

			if( ( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asAppUpStarting) == 0 &&
				( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asLoadingStorageUnit) == 0 &&
				( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asDeleteAll) == 0 &&
				( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asDestroying) == 0 &&
				( AuditAppUnit.Units.AuditAppUnit.AuditApp.AppStatusSet & TAppStatusSet.asNewDocument) == 0 &&
				!ShowStartPage )
			{
				if( AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit == null || !AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.UserHasLockedFile )
					CheckTimeToAutoStore();
			}
		}

		
		/// <summary>
		/// Handles only the instance message. When instance checking is on and the message ID
		/// equals FInstanceMsgID, the application window is restored and brought to front. Handled
		/// is set so the message is not dispatched further; any other message passes through
		/// untouched.
		/// </summary>
		public void ProcessAppMsg(ref tagMSG Msg, ref bool Handled)
		{
			if(FAppUtils.UseInstanceCheck() && Msg.message == FInstanceMsgID)
			{
				Forms.Application.Restore();
				Forms.Application.BringToFront();
				Handled = true;
			}
		}


		/// <summary>
		/// Global exception handler. The error line records exception type, message and the active
		/// storage unit, and a second entry holds the stack trace. A null exception skips both log
		/// entries, but the dialog and cursor reset still run.
		/// </summary>
		public void ExceptionEvent(object Sender, Exception E)
		{
			if(E != null)
			{
				TLog.Msg(TLog.ev.bmb, "{34BB517B-2D65-4274-9678-0E384851CED6}", TLogLevel.llError, TLogType.ltError,
					Borland.Vcl.Units.SysUtils.Format("TAuditApp.ExceptionEvent %S \"%S\"", new object[] { E.GetType().Name, E.Message }) + "[" +
					TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, ActiveStorageUnit) + "]");
				TLog.Msg(TLog.ev.bmb, "{34BB517B-2D65-4274-9678-0E384851CED6}", TLogLevel.llNormal, TLogType.ltInfo, "StackTrace <<< \r\n" + E.StackTrace + "\r\n" + ">>>");
			}
			Forms.Application.ShowException(E);
			// The cursor is reset after the dialog, since the operation that failed may have left
			// a busy cursor set.
			Forms.Screen.Cursor = Controls.crDefault;
		}

		
		public string GetUserName()
		{
			return TMEPGlobal.GetInstance().UserName;
		}

		
		public void SetUserName([In] string Value)
		{
			TMEPGlobal.GetInstance().UserName = Value;
		}

		
		/// <summary>
		/// Runs the connection manager's idle step only after startup has finished and while the
		/// bureau connection is up. Button is passed by reference and its value afterwards is not
		/// used.
		/// </summary>
		public void Appconnectionidle()
		{
			bool Button = false;
			if((this.AppStatusSet & TAppStatusSet.asAppUpStarting) == 0 && 
				tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected())
			
				if(TApplicationConnectionManager.GetInstance() != null)
				{
					TApplicationConnectionManager.GetInstance().IdleAction(null, ref Button);
				}
		}

		/// <summary>
		/// Decides whether Apta documentation applies to a storage unit. The metadata flag records
		/// possibility: empty means not yet set and is filled with T or F from the current state,
		/// and F is raised to T once it becomes possible. A T is never lowered here. A null unit
		/// gives false.
		/// </summary>
		public bool GetUseAptaDocumentation(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TAuditStorageUnit AuditStorageUnit;
			bool Result = false;
			
			if(AppStorageUnit != null)
			{
				AuditStorageUnit = ((TAuditStorageUnit)(AppStorageUnit));
				/*auto'*/ String UseAptaDocumentationPossibleOnInFinancialYearMetadata = AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUseAptaDocPossibleOnInFinancialYear);
				// && binds tighter than ||, so this reads: empty, or (F and possible now). A null
				// metadata value counts as empty.
				if(String.CompareOrdinal(UseAptaDocumentationPossibleOnInFinancialYearMetadata ?? "", "") == 0 ||
					String.CompareOrdinal(UseAptaDocumentationPossibleOnInFinancialYearMetadata ?? "", "F") == 0 && GetUseAptaDocumentationPossible())
				{
					AuditStorageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUseAptaDocPossibleOnInFinancialYear, ( GetUseAptaDocumentationPossible()) ? "T" : "F");
				}

				// Result is false when the flag is not T and the feature is not possible now, or
				// when the documentation option is off. Example: flag T, feature now off, option
				// on gives true, because the stored T is enough.
				if(
					String.CompareOrdinal(AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUseAptaDocPossibleOnInFinancialYear) ?? "", "T") != 0 && 
					!GetUseAptaDocumentationPossible() ||
					!TMvDocumentationGuideModel.IsDocumentationOptionsOn(TMvDocumentationGuideModel.hu.bpa, AuditStorageUnit, TDocumentationOption.doUseAptaDocumentation))
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			return Result;
		}
		/// <summary>
		/// Possibility is the same test as the transaction-analysis extended function.
		/// </summary>
		public bool GetUseAptaDocumentationPossible()
		{
			return GetUseTransactionAnalysis();
		}
		public bool GetUseTransactionAnalysis()
		{
			return IsExtendedFunctionOn(TExtededFunction.efTransactionAnalysis);
		}
		
		public bool GetUseSimpleCheckOut()
		{
			return ((ReCustomerinfoUnit.TReCustomerInfo)(TMEPGlobal.GetInstance().CustomerInfo)).SimpleCheckOut;
		}
		
		/// <summary>
		/// When a bureau connection is active, the user is first asked whether to start a document
		/// without that link. The dialog defaults to No, and any answer other than Yes returns
		/// false before anything is created. After creation, two analytics events are sent from the
		/// active unit's metadata, whatever Private_NewAppDocument returned.
		/// </summary>
		public bool NewAppDocument()
		{
			bool Result;
			string Description;
			string IdsName;



			if( tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() )
			{
				if( TMEPMessages.AskMsg( 0,
					Borland.Vcl.Units.SysUtils.Format( 
					"%0:s är aktivt. Nya uppdrag ska startas därifrån för att de ska kopplas ihop med klientens mapp. " +
					"Om du istället vill starta uppdraget lokalt utanför %0:s ska du välja OK. Det går alltid att koppla " +
					"uppdraget till %0:s i efterhand genom att dra in uppdragsfilen till mappen Handlingar.\r\n\r\nVill du " +
					"starta nytt uppdrag utan koppling till %0:s?" , 
					new object[] { tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName }
					),
					TAskMsgBtn.mbQYesNoDefNo ) != TAskMsgResult.rcYes ) 
					return false;

			}

			Result = Private_NewAppDocument(false);
			Description = ActiveStorageUnit.GetMetadataValue(TReMetaData.mdAccountsManagerDescription);
			IdsName = ActiveStorageUnit.GetMetadataValue(TReMetaData.mdAccountsManagerTemplateName);
			// An empty description is reported as UndefinedRowmanager so the event still carries a
			// label.
			if( String.CompareOrdinal(Description ?? "", "") != 0 ) 
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("NewDocument", Description, "", ""); 
			else 
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("NewDocument", "UndefinedRowmanager", "", ""); 
			AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("NewDocument", "", "", IdsName);

			return Result;
		}

		
		/// <summary>
		/// Bureau-started variant: no confirmation question, and true is passed to
		/// Private_NewAppDocument. A single analytics event is sent, tagged Started_from_Bureau,
		/// with no template-name event.
		/// </summary>
		public bool NewAppDocument_FromBureau()
		{
			bool Result;
			string Description;

			Result = Private_NewAppDocument( true );
			Description = ActiveStorageUnit.GetMetadataValue(TReMetaData.mdAccountsManagerDescription);
			if( String.CompareOrdinal(Description ?? "", "") != 0) 
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("NewDocument", Description, "Started_from_Bureau", ""); 
			else 
				AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("NewDocument", "UndefinedRowmanager", "Started_from_Bureau", ""); 
			return Result;
		}

		
		/// <summary>
		/// Creates a document for conversion only when no storage unit is active; otherwise it
		/// returns false and does nothing. asNewDocument is set for the whole call, which keeps
		/// IdleAction from auto-storing, and the finally block clears it even on an exception.
		/// Result is true only when ForceActiveStorageUnit yields a unit.
		/// </summary>
		public bool NewAppDocumentForCWConvert(
			[DefaultParameterValue(false)]
			bool EmptyAI)
		{
			bool Result;
			
			TAuditStorageUnit AuditStorageUnit;
			Result = false;
			AppStatusSet = AppStatusSet | TAppStatusSet.asNewDocument;
			try
			{
				if(ActiveStorageUnit == null)
				{
					if(TNavigationViewServices.NavigationView != null)
					{
						AuditStorageUnit = ForceActiveStorageUnit;
						// A tree model is inserted, and the default page shown, only when a
						// navigation view exists and the unit has no tree model yet.
						if(AuditStorageUnit != null && AuditStorageUnit.GetTreeModel(false) == null)
						{
							AuditStorageUnit.InsertTreeModel();
							TNavigationViewServices.NavigationView.SetDefaultPage();
						}
					}
					AuditStorageUnit = ForceActiveStorageUnit;
					TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(AuditStorageUnit, false, 
						TemplateGuideFormUnit.TCalledFromType.cftOther,"");
					if(AuditStorageUnit != null)
					{
						// With EmptyAI, the row-manager template is replaced by AS_TOM.arm before
						// the model count is checked.
						if(EmptyAI)
							AuditStorageUnit.UpdateRowManagerTemplate("AS_TOM.arm", false);
						if(ShowStartPage)
							ShowStartPage = false;
						// If the first guide run (cftOther) left no models, the guide runs again
						// as cftNew.
						if(AuditStorageUnit.WpModelManager.ModelsCount < 1)
							TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(AuditStorageUnit, false, 
								TemplateGuideFormUnit.TCalledFromType.cftNew,"");
						Result = true;
					}
				}
			}
			finally
			{
				AppStatusSet = AppStatusSet & ~ TAppStatusSet.asNewDocument;
			}

			return Result;
		}

		
		/// <summary>
		/// Same flow as NewAppDocumentForCWConvert. After forcing, every later step works through
		/// the ActiveStorageUnit property rather than the local returned by ForceActiveStorageUnit.
		/// </summary>
		public bool NewAppDocumentForRevGrConvert(
			[DefaultParameterValue(false)]
			bool EmptyAI)
		{
			bool Result;
			
			TAuditStorageUnit AuditStorageUnit;

			Result = false;
			AppStatusSet = AppStatusSet | TAppStatusSet.asNewDocument;
			try
			{
				if(ActiveStorageUnit == null)
				{
					if(TNavigationViewServices.NavigationView != null)
					{
						AuditStorageUnit = ForceActiveStorageUnit;
						if(AuditStorageUnit != null && AuditStorageUnit.GetTreeModel(false) == null)
						{
							AuditStorageUnit.InsertTreeModel();
							TNavigationViewServices.NavigationView.SetDefaultPage();
						}
					}
					AuditStorageUnit = ForceActiveStorageUnit;
					TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(ActiveStorageUnit, false, 
						TemplateGuideFormUnit.TCalledFromType.cftOther,"");
					if(ActiveStorageUnit != null)
					{
						if(EmptyAI)
							ActiveStorageUnit.UpdateRowManagerTemplate("AS_TOM.arm", false);
						if(ShowStartPage)
							ShowStartPage = false;
						if(ActiveStorageUnit.WpModelManager.ModelsCount < 1)
							TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(ActiveStorageUnit, false, 
								TemplateGuideFormUnit.TCalledFromType.cftNew,"");
						Result = true;
					}
				}
			}
			finally
			{
				AppStatusSet = AppStatusSet & ~ TAppStatusSet.asNewDocument;
			}

			return Result;
		}

		
		
		/// <summary>
		/// Sets fields in dependency order: events and mutex first, then the storage list, reports,
		/// app utilities and version. InitAppFileSystem follows, so the storage components exist
		/// before the object is used.
		/// </summary>
		public TAuditApp()
		{
			CApplicationEvents = new TCSharpApplicationEvents(null);
			CApplicationEvents.OnIdle += CApplicationEventsIdle;
			FWkMutex = Windows.CreateMutex(IntPtr.Zero, true, "WKAUDIT");
			// GetLastError must be read right after CreateMutex, before another API call replaces
			// it. When the named mutex already existed, FWkMutex is left as IntPtr.Zero, so a
			// nonzero value means this process created it.
			if(Windows.GetLastError() == Windows.ERROR_ALREADY_EXISTS)
				FWkMutex = IntPtr.Zero;

			TNavigationViewServices.Init();
			AuditAppUnit.Units.AuditAppUnit.NewMainForm = null;
			FAppStatusSet = 0;
			FMenuState = TMenuState.msNormalFileActive;
			FSimpleCheckoutManager= null;
			FApplicationEvents= null;
			FAuditStorageUnitList = new TAuditStorageUnitList();
			
			FWriteStatus = TWriteStatus.wsNone;
			FWriteAuditStorageUnit = null;
			
			ACCMAN = false;
			ROWMAN = false;
			
			FCompileLang = "Sweden";
			
			/*auto'*/ String CompileLangAndVer = "2019.4";
			FReports = (AuditPrint_FormToReport.IReports) DelphiUnityUnit.TDelphiUnity.GetInstance().Resolve(typeof(AuditPrint_FormToReport.IReports));
			ReReportUnit.TReReport.GetInstance(); // the program's report: printer settings, renderers and export filters
			
			String CompileVer = "2019.3*";
			FAppUtils = new CountryAppSpecificSveUnit.TSveAppUtils();

			FVersion = new TCyveviaAppVersion(CompileLangAndVer,
				CompileVer);

			InitAppFileSystem();
			FOpenCheckedOutFiles = false;

			// Starts the auto-store interval timer from construction time, so CheckTimeToAutoStore
			// measures from startup.
			FTimeLastAutoStore = Now();
			FPrinterOpionsInitialized = false;

			FObserverHandler = new TObserverHandler();

			FOpenDgdTemplates = null;
			NoOfAutoStorageAttempts = 0;
			// Registers the two row-manager getters as callbacks for the address factory.
			TARM_RowToAccountIdAddressFactory.RegisterFactroy(GetIncomeStatementRowManager, GetBalanceSheetRowManager);
		}

		public virtual void LogCompileInfoAndCulture()
		{
			TLog.Msg(TLog.ev.bmb, "{7B98242C-285D-4A91-BEF8-CE7EF0122DF3}", TLogLevel.llError, TLogType.ltError, "Delphi: Lang="+ this.FCompileLang + " ; InternalVersion=" + this.FVersion.Internal + " ; VisualVersion=" + this.FVersion.Visual);
		}

		/// <summary>
		/// The base class never reports updates; overrides supply a real check.
		/// </summary>
		public virtual bool CheckForUpdates()
		{
			return false;
		}


		public virtual void RegisterNeededClasses()
		{
			TRegisterNeededDelphiClasses.Run();
		}

		
		/// <summary>
		/// Callers get null unless a subclass overrides this to build the main form.
		/// </summary>
		public virtual MainFormInterface.IMainForm InitMainForm()
		{
			return null; /*Abstract*/
		}
		public virtual void AppDone()
		{
			TLog.Msg(TLog.ev.bmb, "{B9576857-681A-43F0-8911-56E039EB5954}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.AppDone START [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, ActiveStorageUnit) + "]");
			String sRes = "Error";
			try
			{
				// Autostore files are deleted before the sentence templates are saved; the END log
				// always runs and reports "Error" if any step throws. Last, the mail settings are kept
				// and the user's network marker is removed, so the next start does not ask about it.
				DeleteAutoStoreFiles(false);
				// The application connection is closed only when a connection manager instance
				// exists.
				if(TApplicationConnectionManager.GetInstance() != null)
					TApplicationConnectionManager.GetInstance().CloseApplicationConnection();
				TSentenceHandler.GetInstance().Save(RePaths.Units.RePaths.GetTemplatesPath(true));
				MailManagerUnit.TMailManager.GetInstance().SaveSettings();
				RemoveNetWorkFile();
				sRes = "Ok";
			}
			finally
			{
				TLog.Msg(TLog.ev.bmb, "{73468946-D709-4F90-9825-25C62A759F51}", TLogLevel.llNormal, TLogType.ltInfo, "TAuditApp.AppDone END [" + sRes + "] [" + TAuditBasic.StorageUnitToString(TAuditBasic.fd.bmj, ActiveStorageUnit) + "]");
			}
		}

		
		
		/// <summary>
		/// Builds the file-storage options and the storage-unit manager, and wires the FS_ handlers
		/// to the open, read, save and path events. The dialog filter is a list of
		/// description|pattern pairs separated by |. Files are added to the MRU list on save but
		/// not on open, and the manager takes these options as its FileStorageOptions.
		/// </summary>
		public void InitAppFileSystem()
		{
			FFileStorageOptionsComponent = new TFileStorageOptionsComponent();
			FFileStorageOptionsComponent.DialogFileFilter =
				"Alla filer (*.*)|*.*|" +
				"Revisionsfiler (*.wka)|*.wka;W*.???|" +
				"Gamla revisionsfiler (*.rev)|*.rev;R*.???|" +
				"Säkerhetskopior av revisionsfiler (*.~wk; *.~re)|*.~wk;*.~re;~*.*";
			FFileStorageOptionsComponent.DefaultFileExtention = ".wka";
			FFileStorageOptionsComponent.AddToMRUOnSave = true;
			FFileStorageOptionsComponent.AddToMRUOnOpen = false;
			FFileStorageOptionsComponent.OnOkToWrite += FS_OkToWrite;
			FFileStorageOptionsComponent.OnInitFileName += FS_InitFileName;
			
			FFileStorageOptionsComponent.OnInitMetaData += FS_InitMetaData;
			FFileStorageOptionsComponent.OnPreSave += FS_PreSave;
			
			FFileStorageOptionsComponent.OnPostSave += FS_PostSave;
			
			FFileStorageOptionsComponent.OnValidate += FS_ValidateMetadata;
			FFileStorageOptionsComponent.OnKeepOldValues += FS_KeepOldValues;
			FFileStorageOptionsComponent.OnOkToOverwriteEvent += FS_OkToOverwrite;
			
			FFileStorageOptionsComponent.OnPreOpen += FS_PreOpen;
			FFileStorageOptionsComponent.OnPostOpen += FS_PostOpen;
			FFileStorageOptionsComponent.OnPreRead += FS_PreRead;
			
			FFileStorageOptionsComponent.OnPostRead += FS_PostRead;
			
			FFileStorageOptionsComponent.OnUseExtPathCompose += FS_UseExtPathCompose;
			FFileStorageOptionsComponent.OnPostPath += FS_PostPath;

			FStorageUnitManagerComponent = new TMEPStorageUnitManagerComponent(null);
			FStorageUnitManagerComponent.FileStorageOptions = FFileStorageOptionsComponent;
			FStorageUnitManagerComponent.OnInitModelManager += InitModelManager;
		}

		
		/// <summary>
		/// FreeAndNil needs a ref object variable, so each field is copied to a local, freed, and
		/// written back. The as cast of the now-null local leaves both fields null.
		/// </summary>
		public void DoneAppFileSystem()
		{
			object FileStorageOptions = FFileStorageOptionsComponent;
			FreeAndNil(ref FileStorageOptions);
			FFileStorageOptionsComponent = FileStorageOptions as TFileStorageOptionsComponent;

			object StorageUnitManager = FStorageUnitManagerComponent;
			FreeAndNil(ref StorageUnitManager);
			FStorageUnitManagerComponent = StorageUnitManager as TMEPStorageUnitManagerComponent;
		}

		
		
		/// <summary>
		/// Acts only when FResetTiger is set: client info on the active unit, if any, is
		/// re-initialised, and CurrentClientIDS is reset.
		/// </summary>
		public void InitAppFields()
		{
			if(FResetTiger)
			{

				if(ActiveStorageUnit != null)
					ActiveStorageUnit.AuditManager.InitClientInfo();

				CurrentClientIDS.Reset();
			}
		}

		
		/// <summary>
		/// Returns whether the application may close. A print-out version or a user-locked file
		/// quits at once without any prompt. Otherwise the current field edit is committed, so
		/// AnythingChanged counts it, and the open DGD templates are closed before the save
		/// question.
		/// </summary>
		public bool OkToQuit()
		{
			TAuditStorageUnit AuditStorageUnit;
			bool Result;

			if(((ReCustomerinfoUnit.TReCustomerInfo)(TMEPGlobal.GetInstance().CustomerInfo)).PrintOutVersion || (ActiveStorageUnit != null && ActiveStorageUnit.UserHasLockedFile))
				Result = true;
			else
			{
				AuditStorageUnit = ActiveStorageUnit;

				AuditAppUnit.Units.AuditAppUnit.NewMainForm.ProcessField();

				Result = true;
				FOpenDgdTemplates.Close(true);
				if(AuditStorageUnit != null && AuditStorageUnit.AnythingChanged == true)
				{
					if(FMenuState == TMenuState.msTemplateFileActive)
					{
						/*auto'*/ushort MsgButton = AuMessageDlg("Mallen för grundakt och årsakt är ej sparad." +
							"\r" +
							"Har du endast gjort ändringar i åtgärdsbanken kan" +
							"\r" +
							"den sparas/vara sparad separat under menyn Mallar." +
							"\r" +
							"Har du gjort ändringar även i grundakten och årsakten" +
							"\r" +
							"bör du spara som mall. Vill du spara som mall?", 
							TMsgDlgType.mtConfirmation, new []{TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo, TMsgDlgBtn.mbCancel}, 0);
					
						// The dialog result follows VCL modal results: 2 is Cancel and keeps the
						// program running, 6 is Yes and saves. Any other answer, such as No, quits
						// without saving.
						if(MsgButton == 2)  // vid avbryt ska inte programmet avslutas
							Result = false;
						else
							if(MsgButton == 6) //ifall man trycker på JA ska filen sparas
								if(!WriteAll(false, true, AuditStorageUnit, true))
									Result = false;
					}
					else
					{
						/*auto'*/ushort MsgButton = AuMessageDlg("Filen är ej lagrad. Vill du spara?", 
							TMsgDlgType.mtConfirmation, new []{TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo, TMsgDlgBtn.mbCancel}, 0);
	
						if(MsgButton == 2)  // vid avbryt ska inte programmet avslutas
							Result = false;
						else
							if(MsgButton == 6) //ifall man trycker på JA ska filen sparas
								if(!WriteAll(true, IsClientTemplate(AuditStorageUnit), AuditStorageUnit, true))
									Result = false;
					}
				}

				// All views are closed whatever answer was given, including Cancel.
				TViewUtils.CloseAllViews();
			}

			return Result;
		}

	}
}
