/*
 * Collects data from a batch of audit storage files and feeds it to file import managers through
 * event handlers. When a batch starts, the list of TBaseInfoObj entries is recreated. Each file
 * that passes validation is opened, checked and turned into an entry holding its current and older
 * fiscal years and a client record. After all files are validated, the list groups entries of the
 * same company and decides how many fiscal years each group must create. During transfer the
 * handlers hand out the client data, fiscal years and service stage of the entry in FBaseInfo, and
 * pass the client GUID and new file name recorded for a group's first entry on to its older-year
 * files.
 */
using System;
using SysUtils = Borland.Vcl.Units.SysUtils;
using TFileImportManager = FileImportManagerUnit.TFileImportManager;
using TFileTransferWizardForm = FileTransferWizardFormUnit.TFileTransferWizardForm;
using TFileImportWizardForm = FileImportWizardFormUnit.TFileImportWizardForm;
using TMsgState = FileImportTypesUnit.TMsgState;
using TImportFileInfoItem = FileImportTypesUnit.TImportFileInfoItem;
using TFileImportStatus = FileImportTypesUnit.TFileImportStatus;
using TiGerConstants = tiTigerConnectionUnit.Units.tiTigerConnectionUnit;
using EStorageException = StorageTypes.EStorageException;
using TAuditStorageUnit = AuditStorageUnit.TAuditStorageUnit;
using TtiCustomClient = tiCustomClientUnit.TtiCustomClient;
using TDateUtils = Borland.Vcl.Units.DateUtils;
using TPeriodDescriptionHelper = PeriodDescriptionUnit.TPeriodDescriptionHelper;
using TtiNaturalPerson = tiCustomClientUnit.TtiNaturalPerson;
using TBaseInfoObj = TransferToKlientDataModuleUnit.TBaseInfoObj;
using TCompData = CompDataUnit.TCompData;
using TDataModule = Borland.Vcl.TDataModule;
using TStrUtils = Borland.Vcl.Units.StrUtils;
using TReTigerConnection = TigerConnectionUnit.TReTigerConnection;
using TtiJuridicalPerson = tiCustomClientUnit.TtiJuridicalPerson;
using TPersonType = tiCustomClientUnit.TPersonType;
using TtiAddress = tiAddressUnit.TtiAddress;
using TCompareEvent = SortedObjectListUnit.TCompareEvent;
using TSortedObjectList = SortedObjectListUnit.TSortedObjectList;
using TCyveviaDate = CYVEVIADateUnit.TCyveviaDate;
using TFiscalYearInfo = TransferToKlientDataModuleUnit.TFiscalYearInfo;
using TtiCorporation = tiCustomClientUnit.TtiCorporation;
using TtiPartnership = tiCustomClientUnit.TtiPartnership;
using TtiPhonenumber = tiPhoneNumberUnit.TtiPhonenumber;
using TObjectHelper = Borland.Delphi.TObjectHelper;
using TList = Borland.Vcl.TList;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Windows.Forms;
using System.ComponentModel;
using Borland.Vcl;
namespace TransferToKlientDataModuleUnit
{
	using NJServerConnectionStrings = global::NJServerConnectionStrings.Units.NJServerConnectionStrings; // inside: at the top the alias would clash with the namespace of the same name
	[Borland.Delphi.TUnitName("TransferToKlientDataModuleUnit")]
	public partial class TTransferToKlientDataModule : TDataModule
	{
		public TFileImportManager KlientImportManager;
		public TFileImportManager StorageImportManager;
		/// <summary>
		/// Set by ImportManagerGetClientData and cleared by the next ImportManagerGetServiceStage,
		/// so that call returns stage data once and the call after it records the client GUID and
		/// file name instead.
		/// </summary>
		internal bool FReturnStage;
		internal TBaseInfoList FBaseInfoList;
		internal TAuditStorageUnit FLoadedAppStorage;
		/// <summary>
		/// Dates of the last older fiscal year handed out by ImportManagerGetFiscalYearToCreate;
		/// zero means none, and both go back to zero when a group's final year is handed out.
		/// </summary>
		internal TDateTime FLastOldFYStartDate, FLastOldFYEndDate;
		/// <summary>
		/// The entry the transfer handlers read from and write to;
		/// ImportManagerGetFiscalYearToCreate switches to its Reference when it has one.
		/// </summary>
		internal TBaseInfoObj FBaseInfo;

		public void KlientImportManagerOpenWizard(TFileImportManager FileImportManager)
		{
			TFileTransferWizardForm.OpenWizard(
				FileImportManager);
		}

		public void StorageImportManagerOpenWizard(TFileImportManager FileImportManager)
		{
			TFileImportWizardForm.OpenWizard(
				FileImportManager);
		}

		public void ImportManagerBeforeTransfer(TFileImportManager Sender, ref bool Quit)
		{
			// Releases the previous batch's list before creating a fresh one; the TBaseInfoList
			// constructor also calls AuditApp.DeleteAll(false).
			object _BaseInfoList = FBaseInfoList;
			SysUtils.FreeAndNil(ref _BaseInfoList);
			FBaseInfoList = _BaseInfoList as TBaseInfoList;
			FBaseInfoList = new TBaseInfoList();
		}

		public TFileImportStatus ImportManagerValidateFile(TFileImportManager Sender,
			string FileName, TImportFileInfoItem ImportFileInfoItem)
		{
			TFileImportStatus result;
			
			try
			{
				var tmpFileName = SysUtils.ExtractFileName(FileName);
				// Drops the last four characters, meant as the extension: "abc.dat" becomes "abc",
				// while ".dat" or any name of four or fewer characters becomes empty and is
				// rejected below.
				tmpFileName = Borland.Delphi.Units.System.Copy(tmpFileName, 1,
					(tmpFileName == null ? 0 : tmpFileName.Length) - 4);
				if (tmpFileName.CompareTo("") == 0)
				{
						ImportFileInfoItem.WriteToImportInfoLog(
							"The file has not a correct name, it may be a empty string",
							TMsgState.mtError);
						result = TFileImportStatus.Invalid;
				}
				else
				{
					// AddOneFile throws EBaseInfoException for files it rejects, and the first
					// catch turns that into an Invalid status with the message logged.
					FBaseInfoList.AddOneFile(FileName);
					result = TFileImportStatus.Valid;
				}
			}
			catch(EBaseInfoException e)
			{
				ImportFileInfoItem.WriteToImportInfoLog(e.Message, TMsgState.mtError);
				result = TFileImportStatus.Invalid;
			}
			catch(EStorageException e)
			{
				// Storage errors log the generic read error line first, then the exception's own
				// message.
				ImportFileInfoItem.WriteToImportInfoLog(
					NJServerConnectionStrings.ReadFileValidateErrorStr, TMsgState.mtError);
				ImportFileInfoItem.WriteToImportInfoLog(e.Message, TMsgState.mtError);
				result = TFileImportStatus.Invalid;
			}
			catch(Exception e)
			{
				ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(
					NJServerConnectionStrings.ReadFileValidateErrorStr, e.Message);
				result = TFileImportStatus.Invalid;
			}
			return result;
		}

		public void ImportManagerAfterValidateFiles(object Sender)
		{
			// Validate needs the list still ordered by the comparer given in the TBaseInfoList
			// constructor, because it groups only adjacent entries; the comparer and duplicate
			// handling are changed only after it runs.
			FBaseInfoList.Validate((Sender as TFileImportManager).FiscalYearLimit);
			
			FBaseInfoList.CompareEvent = Units.TransferToKlientDataModuleUnit.BaseInfoFileNameCompare;
			FBaseInfoList.Duplicates = TDuplicates.dupIgnore;
			FBaseInfoList.Sorted = true;
		}

		public void ImportManagerGetClientData(TFileImportManager Sender, TtiCustomClient Person,
			TImportFileInfoItem ImportFileInfoItem, ref bool QuitLoop,
			ref TFileImportStatus FileImportStatus)
		{
			// Copies the client built in ReadClientData into the manager's person; natural persons
			// also get the juridical name through SetName.
			Person.Assign(FBaseInfo.Client);
			if(Person is TtiNaturalPerson)
				Person.SetName(FBaseInfo.Client.JuridicalName);
			ImportFileInfoItem.FileDescription = FBaseInfo.Client.JuridicalName;
			ImportFileInfoItem.PeriodDescription = TPeriodDescriptionHelper.ToPeriodDescription(
				FBaseInfo.PeriodStartDate, FBaseInfo.PeriodEndDate);
			// Arms ImportManagerGetServiceStage to return stage data on its next call.
			FReturnStage = true;
		}
		
		public bool ImportManagerGetFiscalYearToCreate(TFileImportManager Sender, string FileName,
			TImportFileInfoItem ImportFileInfoItem, out string FiscalYearDescription)
		{
			TBaseInfoObj BaseInfoObj;
			bool result;
			
            result = false;
			FiscalYearDescription = "";
			// Fiscal years are counted on the group's first entry, so every file of the same
			// company draws from one shared FYToCreate.
			BaseInfoObj = FBaseInfo;
			if(BaseInfoObj.Reference != null)
				BaseInfoObj = BaseInfoObj.Reference;
			// Each call hands out one year. With FYToCreate 2, the first call returns the flagged
			// older year, the second returns the last year through GetLastFiscalYearToCreate, and
			// later calls return false with an empty description.
			if(BaseInfoObj.FYToCreate > 1)
			{
				result = true;
				BaseInfoObj.FYToCreate--;
				TDateTime FYStartDate, FYEndDate;
				// Takes the first older year still flagged ToCreate and clears its flag; zero
				// dates come back when none is flagged.
				BaseInfoObj.GetNextOldFY(out FYStartDate, out FYEndDate);
				FLastOldFYStartDate = FYStartDate;
				FLastOldFYEndDate = FYEndDate;
				FiscalYearDescription = TPeriodDescriptionHelper.ToPeriodDescription(
					FYStartDate, FYEndDate);
			}
			else
			if(BaseInfoObj.FYToCreate == 1)
			{
				result = true;
				BaseInfoObj.FYToCreate--;
				bool FindClosestFiscalYear = false;
				if(FLastOldFYStartDate != 0)
				{
					TDateTime CompareDate;
					
					// Checks whether the last older year handed out spanned exactly one year. A
					// start on the first day of a year gives the last day of that year, and any
					// other end date makes the manager look for the closest fiscal year.
					CompareDate = TDateUtils.IncDay(
						TDateUtils.IncYear(FLastOldFYStartDate, 1), -1);
					FindClosestFiscalYear = CompareDate != FLastOldFYEndDate;
				}
				FiscalYearDescription = Sender.GetLastFiscalYearToCreate(
					BaseInfoObj.PeriodStartDate, BaseInfoObj.PeriodEndDate,
					FindClosestFiscalYear, ImportFileInfoItem);
				// Reset so the next group starts without a previous older year.
				FLastOldFYStartDate = 0;
				FLastOldFYEndDate = 0;
			}
			return result;
		}

		public bool ImportManagerGetServiceStage(TFileImportManager Sender,
			TImportFileInfoItem ImportFileInfoItem, string ClientGuid, ref string Filename,
			out string PeriodId, out int ServiceId, out int StageId, out int StatusId,
			out string ServiceAdmin, out string StageAdmin, out string ClientAdmin)
		{
			bool result;
			
			PeriodId = "";
			ServiceId = 0;
			StageId = 0;
			StatusId = 0;
			ServiceAdmin = "";
			StageAdmin = "";
			ClientAdmin = "";
			// The stage is returned only once per ImportManagerGetClientData; the call after that
			// returns false and records where the client ended up.
			result = FReturnStage;
			if(FReturnStage)
			{
				FReturnStage = false;
				PeriodId = ImportFileInfoItem.PeriodDescription;
				ServiceId = -3;
				StageId = -6;
				StatusId = TReTigerConnection.GetDefaultStatusId(TReTigerConnection.gt.bnz);
				ServiceAdmin = FBaseInfo.Client.Admin;
				StageAdmin = FBaseInfo.Client.Admin;
				ClientAdmin = FBaseInfo.Client.Admin;
				// An empty period description makes the call report false even though the stage
				// fields were filled.
				result = PeriodId.CompareTo("") != 0;
			}
			else
			{
				// StorageImportManagerGetOlderFiscalYearFile later reads these values through
				// Reference for the other files of the same company.
				FBaseInfo.ClientGuid = ClientGuid;
				FBaseInfo.NewFileName = Filename;
			}
			
			return result;
		}
		
		public bool StorageImportManagerGetOlderFiscalYearFile(TFileImportManager Sender,
			TImportFileInfoItem ImportFileInfoItem, ref string NewFilename,
			out string ClientGuid, out int ServiceId, out int StageId, out string ClientAdminSign)
		{
			TBaseInfoObj BaseInfoObj;
			bool result;
			
			result = false;
			ClientGuid = "";
			ServiceId = 0;
			StageId = 0;
			ClientAdminSign = "";
			// Only entries whose group's first entry already received a new file name during
			// transfer are routed; all others return false with empty outputs.
			BaseInfoObj = GetBaseInfo(ImportFileInfoItem.FileName);
			if((BaseInfoObj != null) && (BaseInfoObj.Reference != null) &&
				(BaseInfoObj.Reference.NewFileName.CompareTo(SysUtils.EmptyStr) != 0))
			{
				NewFilename = BaseInfoObj.Reference.NewFileName;
				// Cuts the new file name just before the year documents folder text. If that text
				// is found at position 11, the first 10 characters are kept; if it is not found
				// (0), the result is an empty string.
				int _PosPath = Borland.Delphi.Units.System.Pos(
					NJServerConnectionStrings.YearDocumentsFolderStr, NewFilename);
                NewFilename = Borland.Delphi.Units.System.Copy(NewFilename, 1, _PosPath - 1);
				ClientGuid = BaseInfoObj.Reference.ClientGuid;
				ServiceId = -3;
				StageId = -6;
				ClientAdminSign = BaseInfoObj.Client.Admin;
				result = true;
			}
			return result;
		}
		
		internal TBaseInfoObj GetBaseInfo(string FileName)
		{
			int I;
			TBaseInfoObj result = null;
				
			I = 0;
			// Linear search on FilePath; the first match wins, and null is returned when nothing
			// matches.
			while(I < FBaseInfoList.Count)
			{
				if((((TBaseInfoObj)FBaseInfoList[I])).FilePath.CompareTo(FileName) == 0)
				{
					result = (TBaseInfoObj)(FBaseInfoList[I]);
					break;
				}
				else
					I++;
			}
			return result;
		}
		
		public override void Destroy()
		{
			// The Disposed_ guard turns a second Destroy call into a no-op, so the list is freed
			// once.
			if (!Disposed_)
			{
				FBaseInfoList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public TTransferToKlientDataModule(Component AOwner)
			: 
			base(AOwner)
		{
		}
		
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TTransferToKlientDataModule(Component AOwner, [DefaultParameterValue(0)]int Dummy, [In][DefaultParameterValue(default(TDataModule.__nd1a772a4158d8e747f033a34))]TDataModule.__nd1a772a4158d8e747f033a34 a)
			: base(AOwner, Dummy, a)
		{
		}
	}
	
	[Borland.Delphi.TUnitName("TransferToKlientDataModuleUnit")]
	public partial class TBaseInfoList : TSortedObjectList
	{
		public TBaseInfoList() : base(Units.TransferToKlientDataModuleUnit.BaseInfoCompare)
		{
			// Clears AuditApp storages before any file is read; AddOneFile does the same in its
			// finally block after each file.
			AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(false);
		}

		public void AddOneFile(string FileName)
		{
			TCyveviaDate StartDate, EndDate;
			int i;
			bool Ok;
			TBaseInfoObj BaseInfoObj;
			TAuditStorageUnit AppStorage;

			try
			{
				// Opens the file's storage exclusively; a failed read or a storage without an
				// access manager is rejected like an unreadable file.
				Ok = AuditAppUnit.Units.AuditAppUnit.AuditApp.ReadExclusiveStorage(FileName,
					out AppStorage, true);
				if(!Ok || (AppStorage.AccessManager == null))
					throw new EBaseInfoException(NJServerConnectionStrings.ReadFileValidateErrorStr);

				if(AppStorage.AccessManager.FileShared())
					throw new EBaseInfoException("Filen är delad och kommer inte att importeras.");
				
				if((TCompData.GetCompanyIdNo(AppStorage).CompareTo("") == 0) ||
					(TCompData.GetFirmName(AppStorage).CompareTo("") == 0))
					throw new EBaseInfoException(
						NJServerConnectionStrings.MissingClientSsnOrNameErrorStr);
				BaseInfoObj = new TBaseInfoObj(TCompData.GetCompanyIdNo(AppStorage),
					FileName, TCompData.GetFirmName(AppStorage));
				StartDate = new TCyveviaDate();
				EndDate = new TCyveviaDate();
				// Year 1 is treated as the current fiscal year and must have valid start and end
				// dates, otherwise the whole file is rejected.
				StartDate.DelphiDateFactor =
					TCompData.GetStartFinancialYearTDateTime(AppStorage, 1);
				EndDate.DelphiDateFactor =
					TCompData.GetEndFinancialYearTDateTime(AppStorage, 1);
				if(StartDate.IsValidDate() && EndDate.IsValidDate())
				{
					BaseInfoObj.PeriodStartDate = StartDate.DelphiDateFactor;
					BaseInfoObj.PeriodEndDate = EndDate.DelphiDateFactor;
					int _YearCount = TCompData.GetFinancialYearCount(AppStorage);
					// Years 2 up to the stored count become older fiscal years; a year with an
					// invalid date is skipped without error.
					for(i = 2; i <= _YearCount; i++)
					{
						StartDate.DelphiDateFactor =
							TCompData.GetStartFinancialYearTDateTime(AppStorage, i);
						EndDate.DelphiDateFactor =
							TCompData.GetEndFinancialYearTDateTime(AppStorage, i);
						if(StartDate.IsValidDate() && EndDate.IsValidDate())
							BaseInfoObj.OldFiscalYears.Add(
								new TFiscalYearInfo(StartDate.DelphiDateFactor,
								EndDate.DelphiDateFactor));
					}
					// Client data is read after PeriodStartDate and PeriodEndDate are set because
					// ReadClientData derives the period type from them.
					BaseInfoObj.ReadClientData(AppStorage);
					Add(BaseInfoObj);
				}
				else
				{
					BaseInfoObj.Free();
					throw new EBaseInfoException(
						NJServerConnectionStrings.FilePeriodErrorStr);
				}

				StartDate.Free();
				EndDate.Free();
			}
			finally
			{
				// Runs on success and on every rejection, so no storage stays loaded between
				// files.
				AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(false);
			}
		}

		/// <summary>
		/// Marks how many fiscal years each company must create. Entries sharing OrgNumber and,
		/// ignoring case, CompanyName form a group only while they are adjacent in the list. The
		/// first entry of each group counts its own current year plus up to MaxFYToCreate minus one
		/// older years, and every other member gets Reference set to it.
		/// </summary>
		public void Validate(int MaxFYToCreate = 2)
		{
			TBaseInfoObj BaseInfoObj,	BaseInfoObj2, FirstInfoObj;
			int j;
			if(Count > 0)
			{
				FirstInfoObj = ((TBaseInfoObj)(this[0]));
				FirstInfoObj.FYToCreate++;
				BaseInfoObj2 = FirstInfoObj;
				
				for(j = 1; j <= Count - 1; j++)
				{
					BaseInfoObj = ((TBaseInfoObj)(this[j]));
					if((FirstInfoObj.OrgNumber.CompareTo(BaseInfoObj.OrgNumber) == 0) &&
						SysUtils.AnsiSameText(FirstInfoObj.CompanyName, BaseInfoObj.CompanyName))
					{
						BaseInfoObj.Reference = FirstInfoObj;
						// With the default of 2, the first entry starts at 1. An older member
						// whose start date matches one of its OldFiscalYears raises that to 2 and
						// becomes BaseInfoObj2, and a still older member after that only gets
						// IsOlderFY. Members not older than the first entry are only linked.
						if(BaseInfoObj.PeriodStartDate < FirstInfoObj.PeriodStartDate)
							if(FirstInfoObj.FYToCreate < MaxFYToCreate)
							{
								FirstInfoObj.SetOldFYToCreate(BaseInfoObj.PeriodStartDate,
								BaseInfoObj.PeriodEndDate);
								BaseInfoObj2 = BaseInfoObj;
							}
							else
							if(BaseInfoObj.PeriodStartDate < BaseInfoObj2.PeriodStartDate)
								BaseInfoObj.IsOlderFY = true;
					}
					else
					{
						// A different company starts a new group, and its first entry counts its
						// own year.
						FirstInfoObj = BaseInfoObj;
						BaseInfoObj2 = FirstInfoObj;
						FirstInfoObj.FYToCreate++;
					}
				}
			}
		}
	}

	[Borland.Delphi.TUnitName("TransferToKlientDataModuleUnit")]
	public partial class TBaseInfoObj : IDisposable
	{
		public string OrgNumber, CompanyName, FilePath;
		public TObjectList OldFiscalYears;
		public TDateTime PeriodStartDate, PeriodEndDate;
		/// <summary>
		/// Number of fiscal years still to create for the group this entry heads; Validate raises
		/// it and ImportManagerGetFiscalYearToCreate counts it down.
		/// </summary>
		public int FYToCreate;
		public bool IsOlderFY;
		/// <summary>
		/// The first entry of this company's group, or null when this entry heads a group itself.
		/// </summary>
		public TBaseInfoObj Reference;
		public string ClientGuid;
		public TtiJuridicalPerson Client;
		public string NewFileName;
		protected internal bool Disposed_;

		public TBaseInfoObj([In] string aOrgNumber, [In] string aFilePath,
			[In] string aCompanyName)
		{
			OrgNumber = aOrgNumber;
			CompanyName = aCompanyName;
			FilePath = aFilePath;
			PeriodStartDate = 0;
			PeriodEndDate = 0;
			OldFiscalYears = new TObjectList();
			Client = null;
			ClientGuid = "";
			FYToCreate = 0;
			IsOlderFY = false;
			NewFileName = "";
		}
		
		public virtual void Dispose()
		{
			// Frees the older year list and the client only once.
			if(!Disposed_)
			{
				OldFiscalYears.Free();
				if(Client != null)
					Client.Free();
				Disposed_ = true;
			}
		}
		
		public void GetNextOldFY(out TDateTime FYStartDate, out TDateTime FYEndDate)
		{
			int i;
			TFiscalYearInfo FYInfo;
			
			FYStartDate = 0;
			FYEndDate = 0;
			for(i = 0; i <= OldFiscalYears.Count - 1; i++)
			{
				FYInfo = ((TFiscalYearInfo)(OldFiscalYears[i]));
				if(FYInfo.ToCreate)
				{
					FYStartDate = FYInfo.StartDate;
					FYEndDate = FYInfo.EndDate;
					FYInfo.ToCreate = false;
					break;
				}
			}
		}

		/// <summary>
		/// Flags the older fiscal year starting on FYStartDate. Only the start date is compared,
		/// and a year already flagged or no matching year leaves FYToCreate unchanged.
		/// </summary>
		public void SetOldFYToCreate(TDateTime FYStartDate, TDateTime FYEndDate)
		{
			int i;
			TFiscalYearInfo FYInfo;
			
			for(i = 0; i <= OldFiscalYears.Count - 1; i++)
			{
				FYInfo = ((TFiscalYearInfo)(OldFiscalYears[i]));
				if(FYStartDate == FYInfo.StartDate)
				{
					if(!FYInfo.ToCreate)
					{
						FYToCreate++;
						FYInfo.ToCreate = true;
					}
					break;
				}
			}
		}
		
		public void ReadClientData(TAuditStorageUnit AppStorage)
		{
			TtiAddress PostAddress;
			
			TPersonType PersonType = TReTigerConnection.GetPersonType(TReTigerConnection.gt.bnz,
				OrgNumber, AppStorage);
			Client = TiGerConstants.Tiger.CreateNewPerson(PersonType) as TtiJuridicalPerson;
			Client.Ssn = OrgNumber;               
			Client.JuridicalName = CompanyName;
			// The spaced name stays in JuridicalName, while CompanyName, which Validate compares
			// later, loses all spaces, so names differing only in spacing fall into one group.
			CompanyName = TStrUtils.AnsiReplaceText(CompanyName, " ", "");
			ClientGuid = AppStorage.ClientInfo.PersonId;
			
			// A client number that looks like a drive path, with ":\" starting at its second
			// character, is not used as the customer number.
			if((TCompData.GetClientNo(AppStorage).CompareTo("") != 0)
				&& Borland.Delphi.Units.System.Pos(":\\", TCompData.GetClientNo(AppStorage)) != 2)
			{
				Client.CustomerNumber = TCompData.GetClientNo(AppStorage);
			}
			
			if(TCompData.GetAuthorizedSignatory1(AppStorage).CompareTo("") != 0)
			{
				Client.Admin = TCompData.GetAuthorizedSignatory1(AppStorage);
			}
			Client.PeriodtypeId = 
				TiGerConstants.Tiger.GetPeriodIdType(PeriodStartDate, PeriodEndDate);
			
			PostAddress = GetCurrentPostAddress(Client, AppStorage);
			if(PostAddress != null)
			{
				Client.Addresses.AddValidateOnType(PostAddress);	
			}

			// Telephone and cellphone are stored under type ids -1 and -5; an empty number adds
			// nothing.
			AddPhoneNumber(Client, TCompData.GetWholeFirmTelephone(AppStorage), -1);
			AddPhoneNumber(Client, TCompData.GetWholeFirmCellphone(AppStorage), -5);
			
			Client.Email = TCompData.GetEmailAddr(AppStorage);
			Client.Url = TCompData.GetWebAddr(AppStorage);
			Client.SNIName = TCompData.GetBusinessCode(AppStorage);
			Client.HeadQuarter = TCompData.GetParentDomicile(AppStorage);
			Client.RegistrationDate = TCompData.GetParentRegDate(AppStorage);
			
			if(Client is TtiCorporation)
			{
				((TtiCorporation)Client).NoOfAShares = TCompData.GetShares_NoOfAShares(AppStorage);
				((TtiCorporation)Client).NoOfBShares = TCompData.GetShares_NoOfBShares(AppStorage);
				((TtiCorporation)Client).NoOfAVotes = TCompData.GetShares_NoOfAVotes(AppStorage);
				((TtiCorporation)Client).NoOfBVotes = TCompData.GetShares_NoOfBVotes(AppStorage);
				((TtiCorporation)Client).ShareValue = TCompData.GetShares_NominalValue(AppStorage);
				((TtiCorporation)Client).ParentCompanySSN = TCompData.GetParentIdNo(AppStorage);
			}
			else
			if(Client is TtiPartnership)
			{
				((TtiPartnership)Client).ParentCompanySSN = TCompData.GetParentIdNo(AppStorage);
			}
		}
		
		internal TtiAddress GetCurrentPostAddress(TtiCustomClient Person, TAuditStorageUnit AppStorage)
		{
			TtiAddress result = null;
			// An address is built only when street, postcode or town is set; otherwise null is
			// returned and no address is added.
			if(TCompData.GetFirmAddress_Street(AppStorage).CompareTo("") != 0 ||
				TCompData.GetFirmAddress_ZipCode(AppStorage).CompareTo("") != 0 ||
				TCompData.GetFirmAddress_Town(AppStorage).CompareTo("") != 0 )
			{
				TtiAddress _Address = null;
				result = new TtiAddress();
				try
				{
					if(AppStorage.ClientInfo[-1].CompareTo("") != 0)
						_Address =
							Person.Addresses.GetAddress(SysUtils.StringToGUID(AppStorage.ClientInfo[-1]));
				}
				catch(Exception)
				{
					//Navigerar i addresslistan som inte innehåller adress och kommer att
					//ge ett fel. Lägger till postadress om inte postaddress redan finns
				}
				// Fields of an existing address with the stored GUID are kept, and the firm
				// address fields then overwrite them.
				if(_Address != null)
					result.Assign(_Address);
				result.AddressLine1 = TCompData.GetFirmAddress_Street(AppStorage);
				result.PostCode = TCompData.GetFirmAddress_ZipCode(AppStorage);
				result.Location = TCompData.GetFirmAddress_Town(AppStorage);
				result.Country = TCompData.GetFirmAddress_Country(AppStorage);
				result.AddressType_id =
					TiGerConstants.Tiger.AddressTypeTextToId("Postadress");
				result.Address_StrGuid = AppStorage.ClientInfo[-1];
			}
			
			return result;
		}
		
		internal void AddPhoneNumber(TtiCustomClient Person, string PhoneNumber, int TypeId)
		{
			TtiPhonenumber _Phone;
			if(PhoneNumber.CompareTo(SysUtils.EmptyStr) != 0)
			{
				bool Inserted;
				// An existing phone of the same type is updated in place; only a new one gets a
				// fresh GUID and is added to the list.
				_Phone = Person.Phonenumbers.GetPhonenumber(TypeId);
				Inserted = _Phone == null;
				if(Inserted)
				{
					_Phone = new TtiPhonenumber();
					_Phone.Guid = SysUtils.GUIDToString(TiGerConstants.CreateUniqueKey());
				}
				_Phone.Number = PhoneNumber;
				_Phone.Type_id = TypeId;
				if(Inserted)
					Person.Phonenumbers.AddValidateOnType(_Phone);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
