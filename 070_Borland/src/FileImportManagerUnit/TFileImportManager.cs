/*
 * Runs a batch import that reads files, merges the client data they hold into stored client
 * records and files each document into a service folder. Execute calls Init, which logs in and
 * loads the administrator list, then raises OnOpenWizard. The wizard fills FileList, through
 * ReadListOfFiles or the FileList setter, and calls ImportFiles. ImportFiles builds one
 * TImportFileInfoItem per file and runs three passes: normal files, files marked duplicate, then
 * older-fiscal-year files. Each pass calls ImportOneFile, which relies on host-supplied events to
 * read the file and supply client, role and service-stage data, and uses the Tiger members to
 * save. Checked wizard attribute sets decide which data groups are merged, and the FFileCount*
 * counters carry progress and totals across all passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using NJServerConnectionStrings.Units;
using StorageTypes;
using StorageManagerUnit;
using TiAdministratorInfoListUnit;
using TiCompanyRoleUnit;
using tiPersonLightListUnit;
using tiCustomClientUnit;
using tiAddressUnit;
using tiPhoneNumberUnit;
using FileImportTypesUnit;
using CyveviaSystemUtils;
using CYVEVIAMessagesUnit;
using PeriodDescriptionUnit;
using static tiTigerConnectionUnit.Units.tiTigerConnectionUnit;


namespace FileImportManagerUnit
{
	[TUnitNameAttribute("FileImportManagerUnit")]
	public partial class TFileImportManager : System.ComponentModel.Component, IDisposable
	{
		private static readonly System.Resources.ResourceManager StringResources =
			new System.Resources.ResourceManager("NJServerConnectionStrings", typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings).Assembly);

		/// <summary>
		/// Builds the lookup key by putting the unit name and a colon in front of Name, so
		/// "MissingDataStr" becomes "NJServerConnectionStrings:MissingDataStr". Every message in
		/// this class comes through here. So do the placeholder values that are compared against
		/// stored data, such as the missing-data marker.
		/// </summary>
		private static string ResString(string Name)
		{
			return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:" + Name); // the unit's resource strings, as its log form reads them
		}

		/// <summary>
		/// Compares ordinally and treats null as empty, so SameStr(null, "") is true. Callers use
		/// this as their "is empty" test.
		/// </summary>
		private static bool SameStr(string A, string B)
		{
			return string.CompareOrdinal(A ?? "", B ?? "") == 0;
		}

		/// <summary>
		/// A null string has length 0, so callers can measure without a null check first.
		/// </summary>
		private static int StrLength(string S)
		{
			return S == null ? 0 : S.Length;
		}

		/// <summary>
		/// Works with Delphi-style 1-based indexes. An Index below 1 is raised to 1, Count is cut
		/// to the characters that remain, and a start past the end gives "". For example,
		/// CopyStr("abc", 3, 10) is "c", CopyStr("abc", 5, 1) is "", and a null S returns "" before
		/// Substring is reached.
		/// </summary>
		private static string CopyStr(string S, int Index, int Count)
		{
			int Length = StrLength(S);
			if (Index < 1)
				Index = 1;
			if (Count <= 0 || Index > Length)
				return "";
			if (Count > Length - Index + 1)
				Count = Length - Index + 1;
			return S.Substring(Index - 1, Count);
		}

		/// <summary>
		/// Assign copies the strings into the list created in the constructor instead of keeping
		/// the caller's list. Dispose therefore frees only the list this component created.
		/// </summary>
		internal void SetFileList(TStringList FileList)
		{
			FFileList.Assign(FileList);
		}
		
		/// <summary>
		/// Clears the file list and the per-file items before logging in. The administrator list is
		/// read only after a successful login, and AdministratorExistsInDatabase and
		/// SignatureToPersonId throw while that list is empty, so Init must succeed before any
		/// import runs.
		/// </summary>
		internal bool Init()
		{
            FFileInfoList.Clear();
            FFileList.Clear();
            bool Result = Tiger.Login();
            if (Result)
                Tiger.GetAdministratorList();
            return Result;
		}
		
		/// <summary>
		/// Three handlers must always be assigned; the role handlers are needed only when
		/// HandleRoles is true. ImportFiles calls this before its try block, so a missing handler
		/// throws straight to the caller and no counters are reset.
		/// </summary>
		internal void ValidateEvents()
		{
			if (get_OnReadFile() == null)
				throw new Exception("TFileImportManager.ValidateEvents: Must implement TFileImportManager.OnReadFile.");
			if (get_OnGetClientData() == null)
				throw new Exception("TFileImportManager.ValidateEvents: Must implement TFileImportManager.OnGetClientData.");
			if (get_OnGetServiceStage() == null)
				throw new Exception("TFileImportManager.ValidateEvents: Must implement TFileImportManager.OnGetServiceStage.");
			if (HandleRoles)
			{
				if (get_OnGetRole() == null)
					throw new Exception("TFileImportManager.ValidateEvents: Must implement TFileImportManager.OnGetRole when HandleRoles is true.");
				if (get_OnGetRoleData() == null)
					throw new Exception("TFileImportManager.ValidateEvents: Must implement TFileImportManager.OnGetRoleData when HandleRoles is true.");
			}
		}
		
		/// <summary>
		/// Merge rule for text. An empty source never overwrites. A non-empty source fills an empty
		/// destination, and it replaces a filled destination only when RuleAlwaysOverwrite is
		/// checked. Example: Dest "A" and Source "B" give "B" with overwrite checked and "A"
		/// without; Source "" gives "A" either way.
		/// </summary>
		internal string CopyString(string DestValue, string SourceValue)
		{
			if (!SameStr(SourceValue, ""))
				if (SameStr(DestValue, "") || IsChecked(RuleAlwaysOverwrite))
					return SourceValue;
            return DestValue;
		}
		
		/// <summary>
		/// Same rule as CopyString, with EmptyValue as the "unset" marker. Every caller in this
		/// class passes 0.
		/// </summary>
		internal int CopyInteger(int DestValue, int SourceValue, int EmptyValue)
		{
            if (SourceValue != EmptyValue)
				if (DestValue == EmptyValue || IsChecked(RuleAlwaysOverwrite))
					return SourceValue;
            return DestValue;
		}
		
		/// <summary>
		/// Uses exact comparison with 0.0 as the "unset" test.
		/// </summary>
		internal double CopyDouble(double DestValue, double SourceValue)
		{
			if (SourceValue != 0.0)
				if (DestValue == 0.0 || IsChecked(RuleAlwaysOverwrite))
					return SourceValue;
			return DestValue;
		}
		
		/// <summary>
		/// A TDateTime of 0 counts as "no date", so a zero source date never replaces a stored one.
		/// </summary>
		internal TDateTime CopyDate(TDateTime DestValue, TDateTime SourceValue)
		{
			if (SourceValue != 0)
				if (DestValue == 0 || IsChecked(RuleAlwaysOverwrite))
					return SourceValue;
            return DestValue;
		}
		
		/// <summary>
		/// ImportOneFile passes the object that OnGetClientData filled as Source and the stored
		/// client as Dest. Each block runs only when its data group is checked. A type mismatch
		/// throws EFileImportException, which ImportOneFile turns into a fisError result.
		/// </summary>
		internal void CopyPersonData(TtiCustomClient Source, TtiCustomClient Dest)
		{
			if (Source.PersonType != Dest.PersonType)
				throw new EFileImportException(SysUtils.Format(ResString("IncompatibleClientTypesErrorStr"), new object[] {Source.Ssn, Source.GetFullName()}));
			if (IsChecked(DataBasic))
			{
				Dest.Admin = CopyString(Dest.Admin, Source.Admin);
				Dest.PeriodtypeId = CopyInteger(Dest.PeriodtypeId, Source.PeriodtypeId, 0);
				Dest.Name = CopyString(Dest.Name, Source.Name);
				Dest.Ssn = CopyString(Dest.Ssn, Source.Ssn);
				// Both placeholder values are cleared first so that a real number from the source
				// can fill them. A real stored number skips the block below entirely, even when
				// RuleAlwaysOverwrite is checked. If the number is still empty or the
				// empty-client-number text afterwards, it becomes the missing-data marker, which
				// CheckForWarnings later reports.
				if (SysUtils.AnsiSameText(Dest.CustomerNumber, ResString("MissingDataStr")) || SysUtils.AnsiSameText(Dest.CustomerNumber, ResString("EmptyClientNumberStr")))
					Dest.CustomerNumber = SysUtils.EmptyStr;
				if (SameStr(Dest.CustomerNumber, SysUtils.EmptyStr))
				{
					Dest.CustomerNumber = CopyString(Dest.CustomerNumber, Source.CustomerNumber);
					if (SameStr(Dest.CustomerNumber, SysUtils.EmptyStr) || SysUtils.AnsiSameText(Dest.CustomerNumber, ResString("EmptyClientNumberStr")))
						Dest.CustomerNumber = ResString("MissingDataStr");
				}
			}
			if (IsChecked(DataContact))
			{
				Dest.Email = CopyString(Dest.Email, Source.Email);
				Dest.Url = CopyString(Dest.Url, Source.Url);
				Dest.AccountingClassId = CopyInteger(Dest.AccountingClassId, Source.AccountingClassId, 0);
				// Contact lists are added to, not merged field by field. Each non-empty source
				// address goes through CreateCopy and AddValidateOnType, and empty entries are
				// skipped. The overwrite rule does not apply here.
				for (int Index = 0, _stop = Source.Addresses.Count - 1; Index <= _stop; Index++)
					if (!((TtiAddress)Source.Addresses.get_Items(Index)).IsEmpty())
					{
						Dest.Addresses.AddValidateOnType(((TtiAddress)Source.Addresses.get_Items(Index)).CreateCopy());
					}
				for (int Index = 0, _stop = Source.Phonenumbers.Count - 1; Index <= _stop; Index++)
					if (!((TtiPhonenumber)Source.Phonenumbers.get_Items(Index)).IsEmpty())
					{
						Dest.Phonenumbers.AddValidateOnType(((TtiPhonenumber)Source.Phonenumbers.get_Items(Index)).CreateCopy());
					}
			}
			if (IsChecked(DataFiscal))
			{
				// TaxAuthority and LKF are assigned as whole objects whenever the source one is
				// not empty, whatever RuleAlwaysOverwrite says.
				if (!Source.TaxAuthority.IsEmpty())
				{
					Dest.TaxAuthority.Assign(Source.TaxAuthority);
				}
				if (!Source.LKF.IsEmpty())
				{
					Dest.LKF.Assign(Source.LKF);
				}
			}
			// The casts depend on the PersonType check at the top of this method, which gives
			// Source and Dest the same person type.
			if (Source.IsPrivatePerson())
				CopyNaturalPersonData((TtiNaturalPerson)Source, (TtiNaturalPerson)Dest);
			else
			{
				TtiJuridicalPerson JDest = (TtiJuridicalPerson)Dest;
				TtiJuridicalPerson JSource = (TtiJuridicalPerson)Source;
				if (IsChecked(DataBasic))
				{
					JDest.JuridicalName = CopyString(JDest.JuridicalName, JSource.JuridicalName);
				}
				if (IsChecked(DataBusiness))
				{
					JDest.NoOfMen = CopyInteger(JDest.NoOfMen, JSource.NoOfMen, 0);
					JDest.NoOfMenPrevYear = CopyInteger(JDest.NoOfMenPrevYear, JSource.NoOfMenPrevYear, 0);
					JDest.NoOfWomen = CopyInteger(JDest.NoOfWomen, JSource.NoOfWomen, 0);
					JDest.NoOfWomenPrevYear = CopyInteger(JDest.NoOfWomenPrevYear, JSource.NoOfWomenPrevYear, 0);
					JDest.RegistrationDate = CopyDate(JDest.RegistrationDate, JSource.RegistrationDate);
					JDest.theTurnover = CopyDouble(JDest.theTurnover, JSource.theTurnover);
				}
				if (IsChecked(DataFiscal))
				{
					JDest.HeadQuarter = CopyString(JDest.HeadQuarter, JSource.HeadQuarter);
					JDest.SNIName = CopyString(JDest.SNIName, JSource.SNIName);
				}
				// Only corporations, partnerships and limited partnerships get extra fields; any
				// other juridical type stops after the shared juridical fields.
				if (Source.PersonType == TPersonType.ptCorporation)
					CopyCorporationPersonData((TtiCorporation)Source, (TtiCorporation)Dest);
				else if (Source.PersonType == TPersonType.ptPartership)
					CopyPartnerShipPersonData((TtiPartnership)Source, (TtiPartnership)Dest);
				else if (Source.PersonType == TPersonType.ptLimitedPartnership)
					CopyLimtedPartnerShipPersonData((TtiLimitedPartnership)Source, (TtiLimitedPartnership)Dest);
			}
		}
		
		/// <summary>
		/// Natural persons add only surname and title under the basic group, and HomeSite under the
		/// fiscal group.
		/// </summary>
		internal void CopyNaturalPersonData(TtiNaturalPerson Source, TtiNaturalPerson Dest)
		{
			if (IsChecked(DataBasic))
			{
				Dest.Surename = CopyString(Dest.Surename, Source.Surename);
				Dest.Title = CopyString(Dest.Title, Source.Title);
			}
			if (IsChecked(DataFiscal))
				Dest.HomeSite = CopyString(Dest.HomeSite, Source.HomeSite);
		}
		
		/// <summary>
		/// Share counts, votes, share value and parent company SSN are all gated by DataBusiness.
		/// </summary>
		internal void CopyCorporationPersonData(TtiCorporation Source, TtiCorporation Dest)
		{
			if (IsChecked(DataBusiness))
			{
				Dest.NoOfAShares = CopyInteger(Dest.NoOfAShares, Source.NoOfAShares, 0);
				Dest.NoOfAVotes = CopyInteger(Dest.NoOfAVotes, Source.NoOfAVotes, 0);
				Dest.NoOfBShares = CopyInteger(Dest.NoOfBShares, Source.NoOfBShares, 0);
				Dest.NoOfBVotes = CopyInteger(Dest.NoOfBVotes, Source.NoOfBVotes, 0);
				Dest.ShareValue = CopyDouble(Dest.ShareValue, Source.ShareValue);
			}
			if (IsChecked(DataBusiness))
				Dest.ParentCompanySSN = CopyString(Dest.ParentCompanySSN, Source.ParentCompanySSN);
		}
		
		internal void CopyPartnerShipPersonData(TtiPartnership Source, TtiPartnership Dest)
		{
			if (IsChecked(DataBusiness))
				Dest.ParentCompanySSN = CopyString(Dest.ParentCompanySSN, Source.ParentCompanySSN);
		}
		
		/// <summary>
		/// A limited partnership gets exactly the partnership handling, which is ParentCompanySSN
		/// under DataBusiness.
		/// </summary>
		internal void CopyLimtedPartnerShipPersonData(TtiPartnership Source, TtiPartnership Dest)
		{
            CopyPartnerShipPersonData(Source, Dest);
		}

		/// <summary>
		/// ImportState names the pass: fisOk for the first pass, fisDuplicate for the retry of
		/// duplicates, and fisOlderFY for files of older fiscal years. EndResult starts as
		/// fisDuplicate in the duplicate pass and as fisOk otherwise, and the events may change it
		/// through ref. When the method ends, EndResult is stored on the item and drives the
		/// counters. ExitLoop is the shared cancel flag that the events can set.
		/// </summary>
		internal void ImportOneFile(string FileName, TImportFileInfoItem ImportFileInfoItem, TFileImportStatus ImportState, ref bool ExitLoop)
		{
            TtiCustomClient Client;
            TtiCustomClient OldClient;
			TFileImportStatus EndResult;
            if (ImportState == TFileImportStatus.fisDuplicate)
				EndResult = TFileImportStatus.fisDuplicate;
			else
				EndResult = TFileImportStatus.fisOk;
			// The older-fiscal-year pass only copies the document (the else branch below). Every
			// other pass reads and saves the client.
			if (ImportState != TFileImportStatus.fisOlderFY)
			{
                Client = null;
                OldClient = null;
                try
                {
					string PersonId;
					string Ssn;
					string Name;
					TPersonType PersonType;
					// OnReadFile returns the client's identity and may set EndResult to fisError
					// or fisOlderFY. Either value skips the client lookup, and the result is
					// recorded as it stands.
					get_OnReadFile()(this, FileName, ImportFileInfoItem, ref ExitLoop, ref EndResult, out PersonId, out Ssn, out Name, out PersonType);
					if (EndResult != TFileImportStatus.fisError && EndResult != TFileImportStatus.fisOlderFY)
					{
					bool NewClient;
					bool DuplicateFound;
					// Duplicates are allowed only in the duplicate pass. In the first pass a
					// duplicate hit returns no client and sets DuplicateFound instead.
					Client = Tiger.GetPerson(PersonId, Name, Ssn, out NewClient, ImportState == TFileImportStatus.fisDuplicate, out DuplicateFound, PersonType, false);
					// In the first pass, a duplicate may still resolve by SSN through
					// GetSoleProprietorshipOrNaturalPersonClient. If that returns null, the item
					// becomes fisDuplicate below and is retried in the second pass.
					if (Client == null && DuplicateFound && ImportState != TFileImportStatus.fisDuplicate)
						Client = GetSoleProprietorshipOrNaturalPersonClient(Ssn, ref NewClient);
					if (Client == null && RuleForceNaturalPersonIfClientExists && PersonType == TPersonType.ptNatural)
						Client = GetNaturalPerson(Ssn, ref NewClient);
					// With no client, a duplicate hit marks the item fisDuplicate and anything
					// else marks it fisError. Nothing is saved in either case.
					if (Client == null)
					{
						if (DuplicateFound)
							EndResult = TFileImportStatus.fisDuplicate;
						else
							EndResult = TFileImportStatus.fisError;
					}
					else
					{
						// Once a client is resolved, a fisDuplicate start is changed to fisOk so
						// the save below runs in the duplicate pass too.
						if (EndResult == TFileImportStatus.fisDuplicate)
							EndResult = TFileImportStatus.fisOk;
						if (NewClient || Client.IsClient)
						{
							Client.IsClient = true;
							Client.IsActiveClient = true;
						}
						// OldClient starts as a copy of the stored client. OnGetClientData then
						// overwrites it with the file's data, and CopyPersonData merges it back
						// into Client under the overwrite rules. Both objects are freed in the
						// finally block.
						OldClient = Tiger.CreateNewPerson(Client.PersonType);
						OldClient.Assign(Client);
						get_OnGetClientData()(this, OldClient, ImportFileInfoItem, ref ExitLoop, ref EndResult);
						if (!ExitLoop && EndResult == TFileImportStatus.fisOk)
						{
							CopyPersonData(OldClient, Client);
							// The client administrator falls back to the configured
							// ClientAdministrator when the fixed option is checked, when the
							// signature is blank, or when the signature is not in the
							// administrator list.
							if (IsChecked(FixedClientAdministrator) || SameStr(Client.Admin, SysUtils.EmptyStr) || !AdministratorExistsInDatabase(Client.Admin))
								Client.Admin = ClientAdministrator.Signature;
							// An invalid e-mail address is logged as a warning and cleared, so the
							// file still imports.
							if (!IsOkEmailAddress(Client.Email))
							{
								ImportFileInfoItem.WriteToImportInfoLog(ResString("InvalidEmailAddressWarningStr"), new object[] {SysUtils.Trim(Client.Email)}, TMsgState.msWarning);
								Client.Email = SysUtils.EmptyStr;
							}
							string PeriodDescr = ImportFileInfoItem.PeriodDescription;
							// An empty period description throws EFileImportException. The catch
							// below logs it and marks the file fisError before anything is saved.
							if (SameStr(PeriodDescr, SysUtils.EmptyStr))
								throw new EFileImportException(ResString("FilePeriodErrorStr"));
							if (!Tiger.SetPerson(Client, NewClient, PeriodDescr, true))
							{
								throw new EFileImportException(SysUtils.Format(ResString("SaveClientErrorStr"), new object[] {Client.Ssn, Client.GetFullName()}));
							}
							CheckForWarnings(Client, ImportFileInfoItem, ImportState == TFileImportStatus.fisDuplicate);
							// For existing clients, fiscal years are created before roles are
							// handled. The event is called until it returns false, and each period
							// it returns is created unless it equals the fixed string tested here.
							// The mismatch check afterwards throws when the file period has no
							// matching fiscal year. New clients go through the same steps further
							// down, after roles.
							if (FolderOption != TFolderOption.foDoNothing && !NewClient && get_OnGetFiscalYearToCreate() != null)
							{
								string LastFY;
								while (get_OnGetFiscalYearToCreate()(this, ImportFileInfoItem.FileName, ImportFileInfoItem, out LastFY))
									if (!SameStr(LastFY, "1899-12-29-1899-12-29"))
										Tiger.CreateFiscalYear(Client.ClientId.ToString("B"), LastFY);
								CheckForMismatchingFiscalYear(Client.ClientId.ToString("B"), Client.Ssn, Client.GetFullName(), PeriodDescr);
							}
							// Roles are imported only for juridical persons, and only when
							// HandleRoles is true and DataPerson is checked.
							if (HandleRoles && Client is TtiJuridicalPerson && IsChecked(DataPerson))
							{
								string RolePersonId;
								string RolePersonSsn;
								string RolePersonName;
								bool NewRolePerson;
								TPersonType RolePersonType;
								bool Valid;
								TTiCompanyRole CompanyRole;
								// InitCompanyRoles loads the client's current roles before the
								// loop. Each OnGetRole call then delivers one role person, until
								// the handler returns false.
								Tiger.InitCompanyRoles((TtiJuridicalPerson)Client, PeriodDescr);
								while (get_OnGetRole()(this, ImportFileInfoItem, out RolePersonId, out RolePersonSsn, out RolePersonName, out RolePersonType, out Valid))
								{
									// A natural role person that hits a duplicate falls back to
									// GetNaturalPerson, which returns the first private person
									// with that SSN or a new natural person.
									TtiCustomClient RolePerson = Tiger.GetPerson(RolePersonId, RolePersonName, RolePersonSsn, out NewRolePerson, false, out DuplicateFound, RolePersonType, false);
									if (RolePerson == null && DuplicateFound && RolePersonType == TPersonType.ptNatural)
										RolePerson = GetNaturalPerson(RolePersonSsn, ref NewRolePerson);
									if (RolePerson != null)
									{
										try
										{
											CompanyRole = ((TtiJuridicalPerson)Client).CompanyRoles
												.GetCompanyRoleFromRolePerson(RolePerson.ClientId);
											// When no role matches by person id and the role is
											// valid, the person gets the file's name and the
											// missing-data SSN. Blank role names are then filled
											// from stored persons and the role is matched by full
											// name. If that finds a role, the person is reloaded
											// from the role's stored id.
											if (CompanyRole == null && Valid)
											{
												RolePerson.SetName(RolePersonName);
												RolePerson.Ssn = ResString("MissingDataStr");
												ReadMissingRoleNames(Client);
												CompanyRole = ((TtiJuridicalPerson)Client).CompanyRoles.GetCompanyRoleFromRolePerson(RolePerson.GetFullName());
												if (CompanyRole != null)
													RolePerson = Tiger.GetPerson(CompanyRole.Role_person_id, RolePersonName, RolePersonSsn, out NewRolePerson, false, out DuplicateFound, RolePersonType, false);
											}
											// A role that still has no match is added as new,
											// pointing at the role person's id in the same "B"
											// format used for every client id in this method.
											if (CompanyRole == null)
											{
												CompanyRole = new TTiCompanyRole();
												CompanyRole.Role_person_id = RolePerson.ClientId.ToString("B");
												((TtiJuridicalPerson)Client).CompanyRoles.Add(CompanyRole);
											}
											if (RolePerson != null)
											{
												get_OnGetRoleData()(this, ImportFileInfoItem, CompanyRole, RolePerson);
												CompanyRole.Role_person_fullname = RolePerson.GetFullName();
												// Only new role persons are saved. A failed save
												// logs a warning and the loop continues. The else
												// belongs to the inner if, so the missing-SSN
												// warning appears only after a successful save of a
												// valid role.
												if (NewRolePerson)
													if (!Tiger.SetPerson(RolePerson, NewRolePerson, PeriodDescr, false))
													{
														ImportFileInfoItem.WriteToImportInfoLog(ResString("SavePersonWarningStr"), new object[] {RolePerson.Ssn, RolePerson.GetFullName()}, TMsgState.msWarning);
													}
													else if (SameStr(RolePerson.Ssn, ResString("MissingDataStr")) && Valid)
													{
														ImportFileInfoItem.WriteToImportInfoLog(ResString("MissingRolePersonSsnWarningStr"), new object[] {CompanyRole.Role_person_fullname}, TMsgState.msWarning);
													}
											}
										}
										finally
										{
											// The role person is freed at the end of every
											// iteration, whether or not role data was stored.
											object TmpRolePerson = RolePerson;
											SysUtils.FreeAndNil(ref TmpRolePerson);
											RolePerson = TmpRolePerson as TtiCustomClient;
										}
									}
									else
									{
										// When no person could be resolved, any existing role for
										// that id is removed and freed, and the import of that
										// role is logged as aborted. StringToGUID throws on an id
										// that is not a GUID, and the general catch then marks the
										// file fisError.
										CompanyRole = ((TtiJuridicalPerson)Client).CompanyRoles.GetCompanyRoleFromRolePerson(SysUtils.StringToGUID(RolePersonId));
										ImportFileInfoItem.WriteToImportInfoLog(ResString("AddRolePersonAborted"), new object[] {RolePersonName}, TMsgState.msError);
										if (CompanyRole != null)
										{
											((TtiJuridicalPerson)Client).CompanyRoles.Remove(CompanyRole);
											object TmpCompanyRole = CompanyRole;
											SysUtils.FreeAndNil(ref TmpCompanyRole);
											CompanyRole = TmpCompanyRole as TTiCompanyRole;
										}
									}
								}
								// Saves the client again so that the role changes made above are
								// stored; it is passed as not new.
								Tiger.SetPerson(Client, false, PeriodDescr, false);
							}
                            // "$filename" marks the document as not yet placed. OnGetServiceStage
                            // can replace it through ref. DoImportFile runs only while the marker
                            // is still there and puts the destination path in its place. Example:
                            // the first stage copies the file and sets DocFileName to the folder
                            // path; later stages see a real path and only record it.
                            string DocFileName = "$filename";
							if (FolderOption != TFolderOption.foDoNothing && NewClient && get_OnGetFiscalYearToCreate() != null)
                            {
                                string LastFY;
                                while (get_OnGetFiscalYearToCreate()(this, ImportFileInfoItem.FileName, ImportFileInfoItem, out LastFY))
                                    if (!SameStr(LastFY, "1899-12-29-1899-12-29"))
                                        Tiger.CreateFiscalYear(Client.ClientId.ToString("B"), LastFY);
                                CheckForMismatchingFiscalYear(Client.ClientId.ToString("B"), Client.Ssn, Client.GetFullName(), PeriodDescr);
							}
							string ServicePeriodId;
							int ServiceId;
							int StageId;
							int NewStageId;
							string ClientAdminId;
							string AreaAdminId;
							string UserAdminId;
							// Runs once per service stage that the handler returns, and stops as
							// soon as EndResult leaves fisOk or the handler returns false.
							while (EndResult == TFileImportStatus.fisOk && get_OnGetServiceStage()(this, ImportFileInfoItem, Client.ClientId.ToString("B"), ref DocFileName,
								out ServicePeriodId, out ServiceId, out StageId, out NewStageId, out AreaAdminId, out ClientAdminId,
								out UserAdminId))
							{
								// UserAdminId stays a signature. The area and operation
								// administrators are turned into person ids, either from the
								// configured administrators or through SignatureToPersonId.
								// Example: area signature "ABC" that exists, with the fixed option
								// unchecked, becomes SignatureToPersonId("ABC").
								if (IsChecked(FixedClientAdministrator) || SameStr(UserAdminId, SysUtils.EmptyStr) || !AdministratorExistsInDatabase(UserAdminId))
									UserAdminId = ClientAdministrator.Signature;
								if (IsChecked(FixedAreaAdministrator) || SameStr(AreaAdminId, SysUtils.EmptyStr) || !AdministratorExistsInDatabase(AreaAdminId))
									AreaAdminId = AreaAdministrator.PersonGuid;
								else
									AreaAdminId = SignatureToPersonId(AreaAdminId);
								if (IsChecked(FixedOperationAdministrator) || SameStr(ClientAdminId, SysUtils.EmptyStr) || !AdministratorExistsInDatabase(ClientAdminId))
									ClientAdminId = OperationAdministrator.PersonGuid;
								else
									ClientAdminId = SignatureToPersonId(ClientAdminId);
								if (SameStr(DocFileName, "$filename") && !DoImportFile(ImportFileInfoItem, Client.ClientId.ToString("B"), 
									Client.Ssn, Client.GetFullName(), ServicePeriodId, ServiceId, StageId, NewClient, FileName, ref DocFileName))
									EndResult = TFileImportStatus.fisError;
								else
									if (IsBureauConnected())
								{
									if (FolderOption != TFolderOption.foDoNothing &&
										!SameStr(DocFileName, SysUtils.EmptyStr))
										Tiger.SaveDocumentInfoInFileimport(Client.ClientId.ToString("B"), DocFileName,
											ServiceId, StageId, ServicePeriodId, ImportFileInfoItem.FileDescription,
											UserAdminId, ClientAdminId, IsChecked(RuleAlwaysOverwrite));
								}
								else Tiger.UpdateCustServiceStage(ServicePeriodId, Client.ClientId.ToString("B"), ServiceId,
									StageId, NewStageId, DocFileName, "", AreaAdminId, ClientAdminId, UserAdminId, true,
									ImportFileInfoItem.FileDescription);
							}
						}
					}
					}
				}
				catch (EFileImportException E)
				{
					// Expected import failures log their own message. Any other exception is
					// logged under the general import error text. Both make the file fisError.
					ImportFileInfoItem.WriteToImportInfoLog(E.Message, TMsgState.msError);
					EndResult = TFileImportStatus.fisError;
				}
				catch (Exception E)
				{
                    ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("GeneralImportErrorStr"),
						E.Message);
					EndResult = TFileImportStatus.fisError;
				}
				finally
				{
                    if (Client != null)
                        Client.Free();
                    if (OldClient != null)
                        OldClient.Free();
				}
			}
			else
				try
				{
					// The older-fiscal-year path starts as fisError. It becomes fisOlderFY only
					// when the handler returns a target, the copy succeeds and the document info
					// is saved, so with no handler assigned the file counts as not imported.
					EndResult = TFileImportStatus.fisError;
					string TmpFileName = "";
					string ClientGuid;
					string UserAdminId;
					int ServiceId;
					int StageId;
					if (get_OnGetOlderFiscalYearFile() != null && get_OnGetOlderFiscalYearFile()(this, ImportFileInfoItem, ref TmpFileName, out ClientGuid, out ServiceId, out StageId, out UserAdminId))
					{
						if (IsChecked(FixedClientAdministrator) || SameStr(UserAdminId, SysUtils.EmptyStr) || !AdministratorExistsInDatabase(UserAdminId))
							UserAdminId = ClientAdministrator.Signature;
						// TmpFileName arrives as the target folder from the handler; DoCopyFile
						// turns it into the full path of the copy.
						if (DoCopyFile(ImportFileInfoItem, ref TmpFileName))
							if (Tiger.SaveDocumentInfoInFileimport(ClientGuid, TmpFileName, ServiceId, StageId, "", ImportFileInfoItem.FileDescription, UserAdminId, "", false))
								EndResult = TFileImportStatus.fisOlderFY;
					}
				}
				catch (Exception E)
				{
                    ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("GeneralImportErrorStr"),
						E.Message);
				}
            // The item's final status is set before the counters, so ImportFiles sees it when
            // choosing which later pass handles the file.
            ImportFileInfoItem.FileImportStatus = EndResult;
            switch (EndResult)
			{
				case TFileImportStatus.fisOk: FFileCountImportedOk++; break;
				case TFileImportStatus.fisError: FFileCountNotImported++; break;
				// The loops in ImportFiles add to FFileCount before each call. A duplicate takes
				// that back so the file is counted only once, when the duplicate pass retries it.
				case TFileImportStatus.fisDuplicate: FFileCount--; break;
				// An older-fiscal-year result counts as imported only in its own pass. When
				// OnReadFile flags it in an earlier pass, the count is taken back and the third
				// pass handles the file.
				case TFileImportStatus.fisOlderFY:
					if (ImportState == TFileImportStatus.fisOlderFY)
						FFileCountImportedOlderFYOk++;
					else
						FFileCount--;
					break;

			}

            // Files that fail are copied into the error folder set up by ImportFiles. DoCopyFile
            // adds the file's own name to this folder path.
            if (EndResult == TFileImportStatus.fisError && !SameStr(FRealErrorFilePath, SysUtils.EmptyStr))
            {
                string OldFileName = FRealErrorFilePath;
                DoCopyFile(ImportFileInfoItem, ref OldFileName);
            }

        }
		
		/// <summary>
		/// NewFileName defaults to OldFileName, so with foDoNothing the document stays where it is
		/// and the result is true. An empty service path throws EFileImportException for the caller
		/// to catch. The file ends up as the service folder plus its original name.
		/// </summary>
		internal bool DoImportFile(TImportFileInfoItem ImportFileInfoItem, string ClientGuid, string ClientSSN, string ClientName,
            string PeriodId, int ServiceId, int StageId, bool IsNewClient, string OldFileName, ref string NewFileName)
		{
            bool Result = true;
            NewFileName = OldFileName;
            if (FolderOption != TFolderOption.foDoNothing)
			{
				string FolderPath = Tiger.GetServicePath(ClientGuid, PeriodId, ServiceId, StageId);
				if (SameStr(FolderPath, SysUtils.EmptyStr))
					throw new EFileImportException(SysUtils.Format(ResString("ExistsNoMatchingFiscalYearErrorStr"), new object[] {PeriodId, ClientSSN, ClientName}));
                // Without a bureau connection the folder is created locally. A failure is logged
                // with the system error text and returns false before any copy.
                if (!IsBureauConnected())
                {
                    try
                    {
                        if (!SysUtils.ForceDirectories(FolderPath))
                        {
                            ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("CreateFolderErrorStr"),
                                new object[] {FolderPath}, SysUtils.SysErrorMessage((int)Windows.GetLastError()));
                            Result = false;
                        }
                    }
                    catch (Exception E)
                    {
                        ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("CreateFolderErrorStr"),
                            new object[] { FolderPath }, E.Message);
                        Result = false;
                    }
                    if (!Result)
                        return Result;
                }
                // With a bureau connection and no fiscal-year handler, the fiscal-year check runs
                // here because ImportOneFile skipped it.
                if (IsBureauConnected() && get_OnGetFiscalYearToCreate() == null)
					CheckForMismatchingFiscalYear(ClientGuid, ClientSSN, ClientName, PeriodId);
				FolderPath = SysUtils.IncludeTrailingPathDelimiter(FolderPath) + SysUtils.ExtractFileName(OldFileName);
                string Msg = "";
                // With a bureau connection, a source that is already at its destination is refused
                // as an error rather than copied onto itself.
                if (IsBureauConnected() && SysUtils.AnsiSameText(OldFileName, FolderPath))
                {
                    ImportFileInfoItem.WriteToImportInfoLog(ResString("FileImportFromBureauFolderErrorStr"), TMsgState.msError);
                    Result = false;
                }
                else
				    switch (FolderOption)
				    {
					    case TFolderOption.foCopyFiles:
						    // The false argument lets CopyFile overwrite an existing file at the
						    // destination. On failure NewFileName keeps the source path.
						    if (Windows.CopyFile(OldFileName, FolderPath, false))
						    {
							    NewFileName = FolderPath;
							    Msg = ResString("FileCopiedStr");
						    }
                            else
                            {
                                ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("UpdateFolderOptionErrorStr"),
                                    new object[] {FolderPath}, SysUtils.SysErrorMessage((int)Windows.GetLastError()));
                                Result = false;
                            }
						    break;
					    case TFolderOption.foMoveFiles:
						    if (Windows.MoveFile(OldFileName, FolderPath))
						    {
							    NewFileName = FolderPath;
							    Msg = ResString("FileMovedStr");
						    }
                            else
                            {
                                ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("UpdateFolderOptionErrorStr"),
                                    new object[] { FolderPath }, SysUtils.SysErrorMessage((int)Windows.GetLastError()));
                                Result = false;
                            }
						    break;
				    }
				if (Result)
					try
					{
						// The attribute step must return 0 to count as success. The checked-out
						// metadata is cleared even when it does not.
						Result = SysUtils.FileSetAttr(NewFileName, 128) == 0;
                        RemoveCheckedOutInformation(NewFileName, ImportFileInfoItem);
					}
					catch (Exception E)
					{
                        ImportFileInfoItem.WriteExceptionErrorToImportInfoLog(ResString("PrepareNewFileErrorStr"), new object[] {NewFileName},
                            E.Message);
						Result = false;
					}
				if (Result && !SameStr(Msg, SysUtils.EmptyStr))
                    ImportFileInfoItem.WriteToImportInfoLog(Msg, new object[] {NewFileName}, TMsgState.msDefault);
			}
            return Result;
        }
		
		/// <summary>
		/// NewFileName comes in as a folder and goes out as the full path of the copy. If a file
		/// with that name exists, a counter starting at 1 is formatted with the base name and the
		/// extension through FileNameCopyStr, and is raised until a free name is found.
		/// </summary>
		internal bool DoCopyFile(TImportFileInfoItem ImportFileInfoItem, ref string NewFileName)
		{
			bool Result = false;
			try
			{
				NewFileName = SysUtils.IncludeTrailingPathDelimiter(NewFileName) + SysUtils.ExtractFileName(ImportFileInfoItem.FileName);
				if (SysUtils.FileExists(NewFileName))
				{
					string S;
					string Ext = SysUtils.ExtractFileExt(NewFileName);
					S = CopyStr(NewFileName, 1, StrLength(NewFileName) - StrLength(Ext));
					int Count = 1;
					NewFileName = SysUtils.Format(ResString("FileNameCopyStr"), new object[] {S, Count, Ext});
					while (SysUtils.FileExists(NewFileName))
					{
						Count++;
						NewFileName = SysUtils.Format(ResString("FileNameCopyStr"), new object[] {S, Count, Ext});
					}
				}
				// A false return from CopyFile leaves Result false and logs nothing. The finally
				// logs the copy and sets Result even when the attribute step throws; that
				// exception then reaches the catch with Result already true.
				if (Windows.CopyFile(ImportFileInfoItem.FileName, NewFileName, false))
				{
					try
					{
						if (SysUtils.FileSetAttr(NewFileName, 128) == 0)
							RemoveCheckedOutInformation(NewFileName, ImportFileInfoItem);
					}
					finally
					{
						ImportFileInfoItem.WriteToImportInfoLog(ResString("FileCopiedStr"), new object[] {NewFileName}, TMsgState.msDefault);
						Result = true;
					}
				}
			}
			catch
			{
				ImportFileInfoItem.WriteToImportInfoLog(ResString("FileCopyErrorStr"), new object[] {NewFileName}, TMsgState.msError);
			}
			return Result;
		}
		
		/// <summary>
		/// Returns a client only when GetPersons yields exactly two entries. The first entry is
		/// loaded. A natural person is returned as an existing client, or, when
		/// RuleAddClientIfNaturalPersonExist is checked, is replaced by a new sole proprietorship
		/// with IsNewClient set. Any other type is freed and the result is null, as it is for any
		/// other list size.
		/// </summary>
		internal TtiCustomClient GetSoleProprietorshipOrNaturalPersonClient(string ClientSSNNumber, ref bool IsNewClient)
		{
			TtiCustomClient Result = null;
			IsNewClient = false;
			TtiPersonLightList PersonList = new TtiPersonLightList();
			try
			{
				Tiger.GetPersons(ClientSSNNumber, ref PersonList);
				if (PersonList.Count == 2)
				{
					Result = Tiger.GetPerson(((TtiPersonLight) PersonList.get_Items(0)).person_id);
					if (Result.PersonType == TPersonType.ptNatural)
					{
						if (IsChecked(RuleAddClientIfNaturalPersonExist))
						{
							Result.Free();
							Result = Tiger.CreateNewPerson(TPersonType.ptSoleProprietorship);
							IsNewClient = true;
						}
					}
					else
					{
						object TmpResult = Result;
						SysUtils.FreeAndNil(ref TmpResult);
						Result = TmpResult as TtiCustomClient;
					}
				}
			}
			finally
			{
				PersonList.Free();
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the first private person with this SSN, or a new natural person with IsNewPerson
		/// set. The loop stops one short of the list's end, the "new client" row that GetPersons
		/// appends.
		/// </summary>
		internal TtiCustomClient GetNaturalPerson(string ClientSSNNumber, ref bool IsNewPerson)
		{
			TtiCustomClient Person = null;
			TtiPersonLightList PersonList = new TtiPersonLightList();
			try
			{
				Tiger.GetPersons(ClientSSNNumber, ref PersonList);
				for (int Index = 0, _stop = PersonList.Count - 2; Index <= _stop; Index++)
				{
					Person = Tiger.GetPerson(((TtiPersonLight) PersonList.get_Items(Index)).person_id);
					if (Person.IsPrivatePerson())
						break;
					object TmpPerson = Person;
					SysUtils.FreeAndNil(ref TmpPerson);
					Person = TmpPerson as TtiCustomClient;
				}
			}
			finally
			{
				PersonList.Free();
			}
			if (Person == null)
			{
				Person = Tiger.CreateNewPerson(TPersonType.ptNatural);
				IsNewPerson = true;
			}
			return Person;
		}
		
		/// <summary>
		/// Fills blank role names by loading each role's person, so ImportOneFile can match roles
		/// by full name. Roles whose person cannot be loaded keep a blank name.
		/// </summary>
		internal void ReadMissingRoleNames(TtiCustomClient Client)
		{
			TTiCompanyRoles Roles = ((TtiJuridicalPerson)Client).CompanyRoles;
			for (int i = 0, _stop = Roles.Count - 1; i <= _stop; i++)
				if (SameStr(((TTiCompanyRole)Roles.get_Items(i)).Role_person_fullname, SysUtils.EmptyStr))
				{
					bool IsNew, DuplicateFound;
					TtiCustomClient RolePerson = Tiger.GetPerson(((TTiCompanyRole)Roles.get_Items(i)).Role_person_id,
						"", "", out IsNew, false, out DuplicateFound, TPersonType.ptNatural, false);
					if (RolePerson != null)
					{
						((TTiCompanyRole)Roles.get_Items(i)).Role_person_fullname = RolePerson.GetFullName();
						object TmpRolePerson = RolePerson;
						SysUtils.FreeAndNil(ref TmpRolePerson);
						RolePerson = TmpRolePerson as TtiCustomClient;
					}
				}
		}
		
		internal TTiAdministratorInfoList GetAdministratorList()
		{
			return Tiger.AdministratorList;
		}
		
		/// <summary>
		/// Each check runs on its own, and a client may get several warnings. The duplicate warning
		/// is written only for calls from the duplicate pass.
		/// </summary>
		internal void CheckForWarnings(TtiCustomClient Client, TImportFileInfoItem ImportFileInfoItem, bool HandlingDuplicates)
		{
			if (SameStr(Client.CustomerNumber, ResString("MissingDataStr")))
				ImportFileInfoItem.WriteToImportInfoLog(ResString("MissingClientNrWarningStr"),
					new object[] {Client.Ssn, Client.GetFullName()}, TMsgState.msWarning);
			if (Client is TtiNaturalPerson)
				if (SameStr(((TtiNaturalPerson)Client).Name, SysUtils.EmptyStr) || SameStr(((TtiNaturalPerson)Client).Surename, SysUtils.EmptyStr))
					ImportFileInfoItem.WriteToImportInfoLog(ResString("MissingFirstOrLastNameWarningStr"),
						new object[] {Client.Ssn, Client.GetFullName()}, TMsgState.msWarning);
			if (Client is TtiPrivatePerson)
				if (SameStr(((TtiPrivatePerson)((object)Client)).Name, SysUtils.EmptyStr) || SameStr(((TtiPrivatePerson)((object)Client)).Surename, SysUtils.EmptyStr))
					ImportFileInfoItem.WriteToImportInfoLog(ResString("MissingFirstOrLastNameWarningStr"),
						new object[] {Client.Ssn, Client.GetFullName()}, TMsgState.msWarning);
			if (HandlingDuplicates)
				ImportFileInfoItem.WriteToImportInfoLog(ResString("ClientDuplicateWarningStr"),
					new object[] {Client.Ssn, Client.GetFullName()}, TMsgState.msWarning);
		}
		
		/// <summary>
		/// An empty period skips the check. The file period's end date gives the year and month
		/// used to look up the stored fiscal year. None found throws. A stored fiscal year whose
		/// start differs from the file period's start also throws, while end dates are not
		/// compared.
		/// </summary>
		internal void CheckForMismatchingFiscalYear(string ClientGuid, string SSN, string Name, string PeriodDescr)
		{
			if (!SameStr(PeriodDescr, SysUtils.EmptyStr))
			{
				TDateTime Period1From;
				TDateTime Period1To;
				TDateTime Period2From;
				TDateTime Period2To;
				ushort Year = default(ushort);
				ushort Month = default(ushort);
				ushort Day = default(ushort);
				TPeriodDescriptionHelper.FromPeriodDescription(PeriodDescr, out Period1From, out Period1To);
				SysUtils.DecodeDate(Period1To, ref Year, ref Month, ref Day);
				string Descr = Tiger.GetFiscalYearId(ClientGuid, Year, Month);
				if (SameStr(Descr, SysUtils.EmptyStr))
					throw new EFileImportException(SysUtils.Format(ResString("ExistsNoMatchingFiscalYearErrorStr"), new object[] {PeriodDescr, SSN, Name}));
				TPeriodDescriptionHelper.FromPeriodDescription(Descr, out Period2From, out Period2To);
				if (Period1From != Period2From)
					throw new EFileImportException(SysUtils.Format(ResString("ExistsMismatchingFiscalYearErrorStr"), new object[] {PeriodDescr, Descr, SSN, Name}));
			}
		}
		
		/// <summary>
		/// An empty address counts as valid, so only non-empty bad addresses are logged and
		/// cleared. The '@' must come after at least one character. Both parts are uppercased and
		/// split on dots, and each piece is checked by InnerProc.
		/// </summary>
		internal bool IsOkEmailAddress(string EmailAddress)
		{
			EmailAddress = SysUtils.Trim(EmailAddress);
			if (SameStr(EmailAddress, SysUtils.EmptyStr))
				return true;
			int AtSign = Borland.Delphi.Units.System.Pos("@", EmailAddress);
			if (AtSign <= 1)
				return false;
			bool Result = true;
			string TmpChunk = SysUtils.UpperCase(CopyStr(EmailAddress, 1, AtSign - 1));
			int Dot = Borland.Delphi.Units.System.Pos(".", TmpChunk);
			// Splits the local part on dots. A leading dot or a doubled dot leaves a piece that
			// starts with '.', and InnerProc rejects it.
			while (Result && Dot > 1)
			{
				Result = InnerProc(CopyStr(TmpChunk, 1, Dot - 1));
				TmpChunk = CopyStr(TmpChunk, Dot + 1, StrLength(TmpChunk) - Dot);
				Dot = Borland.Delphi.Units.System.Pos(".", TmpChunk);
			}
			if (Result)
				Result = InnerProc(TmpChunk);
			if (Result)
			{
				TmpChunk = SysUtils.UpperCase(CopyStr(EmailAddress, AtSign + 1,
					StrLength(EmailAddress) - AtSign));
				Dot = Borland.Delphi.Units.System.Pos(".", TmpChunk);
				Result = Dot > 1;
				while (Result && Dot > 1)
				{
					Result = InnerProc(CopyStr(TmpChunk, 1, Dot - 1));
					TmpChunk = CopyStr(TmpChunk, Dot + 1, StrLength(TmpChunk) - Dot);
					Dot = Borland.Delphi.Units.System.Pos(".", TmpChunk);
				}
				if (Result)
				{
					if (StrLength(TmpChunk) >= 2 &&
						StrLength(TmpChunk) <= 4 && InnerProc(TmpChunk))
						Result = true;
					else
						Result = false;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Acts only when the archive reads as asOk and "CheckedOut" is exactly "True" (ordinal,
		/// case-sensitive). In that case it clears the check-out keys, the root CRC and the handler
		/// key, and logs a warning.
		/// </summary>
		internal void RemoveCheckedOutInformation(string NewFileName, TImportFileInfoItem ImportFileInfoItem)
        {
            StorageTypes.TStorageMetaData MetaData;
            StorageTypes.IReadManager Reader = StorageManagerUnit.TStorageManager.GetReadManager(NewFileName);
			if (Reader.GetArchiveStatus() == TArchiveStatus.asOk)
				try
				{
					MetaData = Reader.GetMetaData();
                    if (SameStr(MetaData["CheckedOut"], "True"))
					{
						MetaData["CheckedOut"] = SysUtils.EmptyStr;
						MetaData["CheckedOutTime"] = SysUtils.EmptyStr;
						MetaData["Handläggare"] = SysUtils.EmptyStr;
						MetaData["RootCrc"] = SysUtils.EmptyStr;
						ImportFileInfoItem.WriteToImportInfoLog(ResString("RemoveCheckedOutInfoWarningStr"),
							TMsgState.msWarning);
					}
				}
				finally
				{
                    Reader = null;
				}
        }
		
		/// <summary>
		/// Default settings: DataBasic is checked, while the other data groups are enabled but
		/// unchecked. The overwrite, add-client, fiscal-year-limit and subfolder options are
		/// checked. The lists are created only at run time and not while designing, and Init,
		/// Dispose and the import methods all use them.
		/// </summary>
		public TFileImportManager(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			PagesVisible = TWizardPagesSet.PageFolder | TWizardPagesSet.PageFields | TWizardPagesSet.PageRules | TWizardPagesSet.PageAdministrator;
			DataBasic = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked;
			DataContact = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			DataPerson = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			DataBusiness = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			DataFiscal = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			DataAuditSpecific = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			DataGroupSpecific = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			RuleAlwaysOverwrite = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked | TWizardAttributeSet.Enabled;
			RuleAddClientIfNaturalPersonExist = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked | TWizardAttributeSet.Enabled;
			UseFiscalYearLimit = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked | TWizardAttributeSet.Enabled;
            FixedClientAdministrator = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
            FixedAreaAdministrator = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
            FixedOperationAdministrator = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
			FFolderOptionVisible = true;
			IncludeSubFolders = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked | TWizardAttributeSet.Enabled;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
                FFileInfoList = new TObjectList(true);
                FFileList = new TStringList();
			}
		}
		
		/// <summary>
		/// The Disposed_ flag makes a second call do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FFileInfoList.Free();
                FFileList.Free();
                base.Dispose();
				Disposed_ = true;
			}
		}

        /// <summary>
        /// Does nothing when the login in Init fails. Tiger.IsImporting is true only while
        /// OnOpenWizard runs, so imports started from the wizard run with it set.
        /// </summary>
        public void Execute(string CurrentUserId, string IncludeFileMask, string ExcludeFileMask)
		{
			if (Init())
			{
                this.IncludeFileMask = IncludeFileMask;
                this.ExcludeFileMask = ExcludeFileMask;
				UserId = CurrentUserId;
                if (get_OnOpenWizard() == null)
                    throw new Exception("TFileImportManager.Execute: Must implement TFileImportManager.OnOpenWizard.");
				Tiger.IsImporting = true;
				get_OnOpenWizard()(this);
				Tiger.IsImporting = false;
			}
		}
		
		/// <summary>
		/// These three helpers test a single flag. The data groups and rules take effect through
		/// the Checked flag only; Enabled and Visible are for the wizard.
		/// </summary>
		public bool IsChecked(TWizardAttributeSet WizardAttributeSet)
		{
			return (WizardAttributeSet & TWizardAttributeSet.Checked) != 0;
		}
		
		public bool IsEnabled(TWizardAttributeSet WizardAttributeSet)
		{
			return (WizardAttributeSet & TWizardAttributeSet.Enabled) != 0;
		}
		
		public bool IsVisible(TWizardAttributeSet WizardAttributeSet)
		{
			return (WizardAttributeSet & TWizardAttributeSet.Visible) != 0;
		}
		
		/// <summary>
		/// FilePath is trimmed and given a trailing delimiter before the scan. If files are already
		/// listed, a "No" answer keeps the current list and OnAfterFileListCreate is not raised.
		/// </summary>
		public void ReadListOfFiles()
		{
			FilePath = SysUtils.IncludeTrailingPathDelimiter(SysUtils.Trim(FilePath));
			if (FileList.Count > 0)
				if (TMEPMessages.AskMsg(2202, ResString("ReadFileListAgainStr"), TAskMsgBtn.abYes) == TAskMsgResult.amrNo)
					return;
            FileList.Clear();
            TFileUtils.GetFilesInDirectory(FilePath, IncludeFileMask, ExcludeFileMask, FileList,
                true, IsChecked(IncludeSubFolders));
            if (get_OnAfterFileListCreate() != null)
                get_OnAfterFileListCreate()(this);
		}
		
		/// <summary>
		/// Calls OnValidateFile without a null check, so the handler must be assigned; ImportFiles
		/// calls this only when it is. The first callback reports the total and a caption, each
		/// later one the running count. A cancel stops after the current file.
		/// </summary>
		public void ValidateFiles(TWizardCallbackEvent WizardCallbackEvent, ref bool ExitLoop)
		{
			WizardCallbackEvent(this, ref ExitLoop, FFileInfoList.Count, ResString("WizardValidatingFilesStr"));
			for (int Index = 0, _stop = FFileInfoList.Count - 1; Index <= _stop; Index++)
			{
				TFileImportStatus NewResult = get_OnValidateFile()(this, ((TImportFileInfoItem)(FFileInfoList.get_Items(Index))).FileName, (TImportFileInfoItem)(FFileInfoList.get_Items(Index)));
                ((TImportFileInfoItem)(FFileInfoList.get_Items(Index))).FileImportStatus = NewResult;
                FFileCount++;
				if (NewResult == TFileImportStatus.fisError)
					FFileCountNotImported++;
				WizardCallbackEvent(this, ref ExitLoop, FFileCount, "");
				if (ExitLoop)
				{
						return;
				}
			}
		}
		
		/// <summary>
		/// The three passes must run in this order: the first pass sets fisDuplicate and
		/// fisOlderFY, and the later passes select items by those statuses. The error folder is the
		/// configured path plus GetSafeTitle, so each run writes into its own time-stamped folder.
		/// If that folder cannot be created, or the list is empty, nothing is imported.
		/// </summary>
		public void ImportFiles(object Sender, TWizardCallbackEvent WizardCallbackEvent)
		{
			ValidateEvents();
			TImportFileInfoItem ImportFileInfoItem;
			try
			{
				FFileInfoList.Clear();
				FFileCount = 0;
				FFileCountImportedOk = 0;
				FFileCountImportedOlderFYOk = 0;
				FFileCountNotImported = 0;
				FStartTime = SysUtils.Now();
				bool WizCanceled = false;
				if (!SameStr(FErrorFilePath, SysUtils.EmptyStr))
				{
					FRealErrorFilePath = SysUtils.IncludeTrailingPathDelimiter(FErrorFilePath + GetSafeTitle());
					if (!SysUtils.DirectoryExists(FRealErrorFilePath) && !SysUtils.CreateDir(FRealErrorFilePath))
					{
						TMEPMessages.ErrMsg(TErrMsgKind.errNormal, 22209, SysUtils.Format(ResString("DirectoryCreateErrorStr"), new object[] {FRealErrorFilePath}), SysUtils.EmptyStr, SysUtils.EmptyStr);
						return;
					}
				}
				else
					FRealErrorFilePath = SysUtils.EmptyStr;
				if (FileList.Count == 0)
				{
					TMEPMessages.ErrMsg(TErrMsgKind.errNormal, 22203, ResString("NoFilesFoundErrorStr"), SysUtils.EmptyStr, SysUtils.EmptyStr);
					return;
				}
				if (get_OnBeforeTransfer() != null)
					get_OnBeforeTransfer()(this, ref WizCanceled);
				if (WizCanceled)
					return;
				for (int i = 0, _stop = FileList.Count - 1; i <= _stop; i++)
				{
					ImportFileInfoItem = new TImportFileInfoItem(FileList.get_Strings(i));
                    FFileInfoList.Add(ImportFileInfoItem);
                    // Every item starts as fisOk, so without OnValidateFile every file goes to the
                    // first pass.
                    ImportFileInfoItem.FileImportStatus = TFileImportStatus.fisOk;
				}
				if (get_OnValidateFile() != null)
				{
					ValidateFiles(WizardCallbackEvent, ref WizCanceled);
					if (WizCanceled)
						return;
				}
				if (get_OnAfterValidateFiles() != null)
					get_OnAfterValidateFiles()(this);
				// Resets the counters that validation used, so the import passes count from zero.
				FFileCount = 0;
				FFileCountNotImported = 0;
				WizardCallbackEvent(this, ref WizCanceled, FFileInfoList.Count, ResString("WizardImportingFilesStr"));
				for (int i = 0, _stop = FFileInfoList.Count - 1; i <= _stop; i++)
				{
					FFileCount++;
					ImportFileInfoItem = (TImportFileInfoItem)(FFileInfoList.get_Items(i));
					// Items that validation marked fisDoNotImport are skipped but counted as not
					// imported.
					if (ImportFileInfoItem.FileImportStatus != TFileImportStatus.fisDoNotImport)
					{
                        ImportOneFile(ImportFileInfoItem.FileName, ImportFileInfoItem, TFileImportStatus.fisOk, ref WizCanceled);
						if (ImportFileInfoItem.FileImportStatus != TFileImportStatus.fisDuplicate)
							WizardCallbackEvent(this, ref WizCanceled, FFileCount, "");
					}
					else
						FFileCountNotImported++;
					if (WizCanceled)
						return;
				}
				// The duplicate and older-fiscal-year passes call the callback with a total of 0
				// and their caption, then report the running FFileCount.
				WizardCallbackEvent(this, ref WizCanceled, 0, ResString("WizardDuplicateFilesStr"));
				for (int i = 0, _stop = FFileInfoList.Count - 1; i <= _stop; i++)
				{
					ImportFileInfoItem = (TImportFileInfoItem)(FFileInfoList.get_Items(i));
					if (ImportFileInfoItem.FileImportStatus == TFileImportStatus.fisDuplicate)
					{
						FFileCount++;
                        ImportOneFile(ImportFileInfoItem.FileName, ImportFileInfoItem, TFileImportStatus.fisDuplicate, ref WizCanceled);
						WizardCallbackEvent(this, ref WizCanceled, FFileCount, "");
						if (WizCanceled)
							return;
					}
				}
				WizardCallbackEvent(this, ref WizCanceled, 0, ResString("WizardOlderFYFilesStr"));
				for (int i = 0, _stop = FFileInfoList.Count - 1; i <= _stop; i++)
				{
					ImportFileInfoItem = (TImportFileInfoItem)(FFileInfoList.get_Items(i));
                    if (ImportFileInfoItem.FileImportStatus == TFileImportStatus.fisOlderFY)
                    {
						FFileCount++;
                        ImportOneFile(ImportFileInfoItem.FileName, ImportFileInfoItem, TFileImportStatus.fisOlderFY, ref WizCanceled);
						WizardCallbackEvent(this, ref WizCanceled, FFileCount, "");
						if (WizCanceled)
							return;
					}
				}
			}
			catch (Exception E)
			{
				// Exceptions from the passes are shown as a message and do not propagate. Early
				// returns for cancel or setup errors skip the EndTime stamp.
				TMEPMessages.ErrMsg(TErrMsgKind.errNormal, 2203, SysUtils.Format(ResString("UnknownExceptionInFileImportErrorStr"), new object[] {E.Message}), SysUtils.EmptyStr, SysUtils.EmptyStr);
			}
			FEndTime = SysUtils.Now();
		}
		
		/// <summary>
		/// Both sides are trimmed and compared without regard to case. The call throws while the
		/// administrator list is empty, which is the case until Init has read it.
		/// </summary>
		public bool AdministratorExistsInDatabase(string Signature)
		{
			bool Result = false;
			Signature = SysUtils.Trim(Signature);
			if (AdministratorList.Count == 0)
				throw new Exception("TFileImportManager.AdministratorExistsInDatabase: Cannot call this function before Administrator list is read from database.");
			for (int i = 0, _stop = AdministratorList.Count - 1; i <= _stop; i++)
				if (SysUtils.AnsiSameText(SysUtils.Trim(((TTiAdministratorInfo)(AdministratorList.get_Items(i))).Signature), Signature))
				{
					Result = true;
					break;
				}
			return Result;
		}
		
		/// <summary>
		/// Returns "" when no signature matches. ImportOneFile calls it only after
		/// AdministratorExistsInDatabase has returned true.
		/// </summary>
		public string SignatureToPersonId(string Signature)
		{
			string Result = "";
			Signature = SysUtils.Trim(Signature);
			if (AdministratorList.Count == 0)
				throw new Exception("TFileImportManager.SignatureToPersonId: Cannot call this function before Administrator list is read from database.");
			for (int i = 0, _stop = AdministratorList.Count - 1; i <= _stop; i++)
				if (SysUtils.AnsiSameText(SysUtils.Trim(((TTiAdministratorInfo)(AdministratorList.get_Items(i))).Signature), Signature))
				{
					Result = ((TTiAdministratorInfo)(AdministratorList.get_Items(i))).PersonGuid;
					break;
				}
			return Result;
		}
		
		/// <summary>
		/// With FYMustBeTwelveMonths, an end date earlier than start plus one year minus one day is
		/// moved to that day and a warning is logged. Otherwise the end date moves to the last day
		/// of its month: day 15 of a 30-day month goes to day 1, then to day 1 of the next month,
		/// then back one day to day 30. A forced end date skips this rounding.
		/// </summary>
		public string GetLastFiscalYearToCreate(TDateTime LastFYStartDate, TDateTime LastFYEndDate, bool FYMustBeTwelveMonths, TImportFileInfoItem ImportFileInfoItem)
		{
			bool FyWasForced = false;
			if (FYMustBeTwelveMonths)
			{
				TDateTime MiddleDate = DateUtils.IncDay(DateUtils.IncYear(LastFYStartDate, 1), -1);
				if (LastFYEndDate < MiddleDate)
				{
					LastFYEndDate = MiddleDate;
					FyWasForced = true;
				}
			}
			if (!FyWasForced)
			{
				TDateTime MiddleDate = DateUtils.IncDay(SysUtils.IncMonth(DateUtils.IncDay(LastFYEndDate, 1 - DateUtils.DayOfTheMonth(LastFYEndDate)), 1), -1);
				if (LastFYEndDate < MiddleDate)
					LastFYEndDate = MiddleDate;
			}
			string Result = TPeriodDescriptionHelper.ToPeriodDescription(LastFYStartDate, LastFYEndDate);
			if (FyWasForced)
				ImportFileInfoItem.WriteToImportInfoLog(ResString("UnknownFiscalYearLengthWarningStr"), new object[] {Result}, TMsgState.msWarning);
			return Result;
		}
		
		public string GetTitle()
		{
			string S = ResString("FileImportTitleAndTimeStr");
			object[] Args = {ResString("FileImportApplicationNameDefaultStr"), SysUtils.FormatDateTime(ResString("DateTimeFormat"), SysUtils.Now())};
			return SysUtils.Format(S, Args);
		}
		
		/// <summary>
		/// Removes colons from the time-stamped title so it can be used as the error-folder name;
		/// colons are not allowed in Windows folder names.
		/// </summary>
		public string GetSafeTitle()
		{
			return SysUtils.StringReplace(GetTitle(), ":", "", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		}

        
		[Browsable(false)]
		public TTiAdministratorInfo ClientAdministrator
		{
			get { return FClientAdministrator;}
			set { FClientAdministrator = value;}
		}
		
		[Browsable(false)]
		public TTiAdministratorInfo AreaAdministrator
		{
			get { return FAreaAdministrator;}
			set { FAreaAdministrator = value;}
		}
		
		[Browsable(false)]
		public TTiAdministratorInfo OperationAdministrator
		{
			get { return FOperationAdministrator;}
			set { FOperationAdministrator = value;}
		}
		
		[Browsable(false)]
		public string ExcludeFileMask
		{
			get { return FExcludeFileMask;}
			set { FExcludeFileMask = value;}
		}
		
		/// <summary>
		/// Setting FileList copies the strings through SetFileList instead of replacing the owned
		/// list.
		/// </summary>
		[Browsable(false)]
		public TStringList FileList
		{
			get { return FFileList;}
			set { SetFileList(value);} 
		}
		
		[Browsable(false)]
		public string IncludeFileMask
		{
			get { return FIncludeFileMask;}
			set { FIncludeFileMask = value;}
		}
		
		/// <summary>
		/// The counters are reset and updated by ImportFiles, ValidateFiles and ImportOneFile;
		/// FileCount is used for progress and is not a total of successes.
		/// </summary>
		[Browsable(false)]
		public int FileCount
		{
			get { return FFileCount;}
			set { FFileCount = value;}
		}
		
		[Browsable(false)]
		public int FileCountImportedOk
		{
			get { return FFileCountImportedOk;}
			set { FFileCountImportedOk = value;}
		}
		
		[Browsable(false)]
		public int FileCountImportedOlderFYOk
		{
			get { return FFileCountImportedOlderFYOk;}
			set { FFileCountImportedOlderFYOk = value;}
		}
		
		[Browsable(false)]
		public int FileCountNotImported
		{
			get { return FFileCountNotImported;}
			set { FFileCountNotImported = value;}
		}
		
		[Browsable(false)]
		public string UserId
		{
			get { return FUserId;}
			set { FUserId = value;}
		}
		
		/// <summary>
		/// Reads Tiger's administrator list on each access; it stays empty until Init has loaded
		/// it.
		/// </summary>
		[Browsable(false)]
		public TTiAdministratorInfoList AdministratorList
		{
			get {return GetAdministratorList();}
		}
		
		[Browsable(false)]
		public TObjectList FileInfoList
		{
			get { return FFileInfoList;}
		}
		
		[Browsable(true)]
		[DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Checked)]
		public TWizardAttributeSet DataBasic
		{
			get { return FDataBasic;}
			set { FDataBasic = value;}
		}
		
		[Browsable(true)]
		[DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
		public TWizardAttributeSet DataContact
		{
			get { return FDataContact;}
			set { FDataContact = value;}
		}
		
        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet DataFiscal
		{
			get { return FDataFiscal;}
			set { FDataFiscal = value;}
		}
		
        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet DataBusiness
		{
			get { return FDataBusiness;}
			set { FDataBusiness = value;}
		}
		
        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet DataPerson
		{
			get { return FDataPerson;}
			set { FDataPerson = value;}
		}
		
        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet DataAuditSpecific
		{
			get { return FDataAuditSpecific;}
			set { FDataAuditSpecific = value;}
		}
		
        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet DataGroupSpecific
		{
			get { return FDataGroupSpecific;}
			set { FDataGroupSpecific = value;}
		}
		
		[Browsable(true)]
		public string FilePath
		{
			get { return FPath;}
			set { FPath = value;}
		}
		
		[Browsable(true)]
		public string ErrorFilePath
		{
			get { return FErrorFilePath;}
			set { FErrorFilePath = value;}
		}
		
		[Browsable(true)]
		[DefaultValue(2)]
		public int FiscalYearLimit
		{
			get { return FFiscalYearLimit;}
			set { FFiscalYearLimit = value;}
		}
		
		[Browsable(true)]
		[DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled | TWizardAttributeSet.Checked)]
		public TWizardAttributeSet IncludeSubFolders
		{
			get { return FIncludeSubFolders;}
			set { FIncludeSubFolders = value;}
		}

        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled | TWizardAttributeSet.Checked)]
        public TWizardAttributeSet UseFiscalYearLimit
		{
			get { return FUseFiscalYearLimit;}
			set { FUseFiscalYearLimit = value;}
		}

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TWizardAttributeSet ExcludeExistingClients
		{
			get { return FExcludeExistingClients;}
			set { FExcludeExistingClients = value;}
		}

       [Browsable(true)]
        [DefaultValue(TFolderOption.foMoveFiles)]
        public TFolderOption FolderOption
		{
			get { return FFolderOption;}
			set { FFolderOption = value;}
		}

		[Browsable(true)]
		[DefaultValue(true)]
		public bool FolderOptionVisible
		{
			get { return FFolderOptionVisible;}
			set { FFolderOptionVisible = value;}
		}

        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled | TWizardAttributeSet.Checked)]
        public TWizardAttributeSet RuleAlwaysOverwrite
		{
			get { return FRuleAlwaysOverwrite;}
			set { FRuleAlwaysOverwrite = value;}
		}

        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled | TWizardAttributeSet.Checked)]
        public TWizardAttributeSet RuleAddClientIfNaturalPersonExist
		{
			get { return FRuleAddClientIfNaturalPersonExist;}
			set { FRuleAddClientIfNaturalPersonExist = value;}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool RuleForceNaturalPersonIfClientExists
		{
			get { return FRuleForceNaturalPersonIfClientExists;}
			set { FRuleForceNaturalPersonIfClientExists = value;}
		}

        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet FixedClientAdministrator
		{
			get { return FFixedClientAdministrator;}
			set { FFixedClientAdministrator = value;}
		}

        [Browsable(true)]
        [DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
        public TWizardAttributeSet FixedAreaAdministrator
		{
			get { return FFixedAreaAdministrator;}
			set { FFixedAreaAdministrator = value;}
		}

		[Browsable(true)]
		[DefaultValue(TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled)]
		public TWizardAttributeSet FixedOperationAdministrator
		{
			get { return FFixedOperationAdministrator;}
			set { FFixedOperationAdministrator = value;}
		}

		[Browsable(true)]
		[DefaultValue(TWizardPagesSet.PageFolder | TWizardPagesSet.PageFields | TWizardPagesSet.PageRules | TWizardPagesSet.PageAdministrator)]
		public TWizardPagesSet PagesVisible
		{
			get { return FPages;}
			set { FPages = value;}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool HandleRoles
		{
			get { return FHandleRoles;}
			set { FHandleRoles = value;}
		}

		[Browsable(true)]
		public string ApplicationName
		{
			get { return FApplicationName;}
			set { FApplicationName = value;}
		}
		
		[Browsable(true)]
		[DefaultValue(TImportDestination.idRenbenorKlient)]
		public TImportDestination ImportDestination
		{
			get { return FImportDestination;}
			set { FImportDestination = value;}
		}
		
		[Browsable(true)]
		public TDateTime StartTime
		{
			get { return FStartTime;}
			set { FStartTime = value;}
		}
		
		[Browsable(true)]
		public TDateTime EndTime
		{
			get { return FEndTime;}
			set { FEndTime = value;}
		}

        public TOpenWizardEvent get_OnOpenWizard() { return FOnOpenWizard; }
        public void set_OnOpenWizard(TOpenWizardEvent Value) { FOnOpenWizard = Value; }
        /// <summary>
        /// Each event holds a single handler. Adding a handler replaces the previous one, and
        /// removing clears it only when the same delegate is passed. The other events below work
        /// the same way.
        /// </summary>
        public event TOpenWizardEvent OnOpenWizard
        {
            add { set_OnOpenWizard(value); }
            remove { if (FOnOpenWizard == value) set_OnOpenWizard(null); }
        }

        public TAfterFileListCreateEvent get_OnAfterFileListCreate() { return FOnAfterFileListCreate; }
        public void set_OnAfterFileListCreate(TAfterFileListCreateEvent Value) { FOnAfterFileListCreate = Value; }
        public event TAfterFileListCreateEvent OnAfterFileListCreate
        {
            add { set_OnAfterFileListCreate(value); }
            remove { if (FOnAfterFileListCreate == value) set_OnAfterFileListCreate(null); }
        }

        public TBeforePageChangeEvent get_OnBeforePageChange() { return FOnBeforePageChange; }
        public void set_OnBeforePageChange(TBeforePageChangeEvent Value) { FOnBeforePageChange = Value; }
        public event TBeforePageChangeEvent OnBeforePageChange
        {
            add { set_OnBeforePageChange(value); }
            remove { if (FOnBeforePageChange == value) set_OnBeforePageChange(null); }
        }

        public TBeforeTransferEvent get_OnBeforeTransfer() { return FOnBeforeTransfer; }
        public void set_OnBeforeTransfer(TBeforeTransferEvent Value) { FOnBeforeTransfer = Value; }
        public event TBeforeTransferEvent OnBeforeTransfer
        {
            add { set_OnBeforeTransfer(value); }
            remove { if (FOnBeforeTransfer == value) set_OnBeforeTransfer(null); }
        }

        public TValidateFileEvent get_OnValidateFile() { return FOnValidateFile; }
        public void set_OnValidateFile(TValidateFileEvent Value) { FOnValidateFile = Value; }
        public event TValidateFileEvent OnValidateFile
        {
            add { set_OnValidateFile(value); }
            remove { if (FOnValidateFile == value) set_OnValidateFile(null); }
        }

		public TNotifyEvent get_OnAfterValidateFiles() { return FOnAfterValidateFiles; }
		public void set_OnAfterValidateFiles(TNotifyEvent Value) { FOnAfterValidateFiles = Value; }
        public event TNotifyEvent OnAfterValidateFiles
        {
            add { set_OnAfterValidateFiles(value); }
            remove { if (FOnAfterValidateFiles == value) set_OnAfterValidateFiles(null); }
        }

		public TReadFileEvent get_OnReadFile() { return FOnReadFile; }
		public void set_OnReadFile(TReadFileEvent Value) { FOnReadFile = Value; }
        public event TReadFileEvent OnReadFile
        {
            add { set_OnReadFile(value); }
            remove { if (FOnReadFile == value) set_OnReadFile(null); }
        }

        public TGetClientDataEvent get_OnGetClientData() { return FOnGetClientData; }
        public void set_OnGetClientData(TGetClientDataEvent Value) { FOnGetClientData = Value; }
        public event TGetClientDataEvent OnGetClientData
        {
            add { set_OnGetClientData(value); }
            remove { if (FOnGetClientData == value) set_OnGetClientData(null); }
        }

        public TGetRoleEvent get_OnGetRole() { return FOnGetRole; }
        public void set_OnGetRole(TGetRoleEvent Value) { FOnGetRole = Value; }
        public event TGetRoleEvent OnGetRole
        {
            add { set_OnGetRole(value); }
            remove { if (FOnGetRole == value) set_OnGetRole(null); }
        }

		public TGetRoleDataEvent get_OnGetRoleData() { return FOnGetRoleData; }
		public void set_OnGetRoleData(TGetRoleDataEvent Value) { FOnGetRoleData = Value; }
        public event TGetRoleDataEvent OnGetRoleData
        {
            add { set_OnGetRoleData(value); }
            remove { if (FOnGetRoleData == value) set_OnGetRoleData(null); }
        }

        public TGetFiscalYearToCreateEvent get_OnGetFiscalYearToCreate() { return FOnGetFiscalYearToCreate; }
        public void set_OnGetFiscalYearToCreate(TGetFiscalYearToCreateEvent Value) { FOnGetFiscalYearToCreate = Value; }
        public event TGetFiscalYearToCreateEvent OnGetFiscalYearToCreate
        {
            add { set_OnGetFiscalYearToCreate(value); }
            remove { if (FOnGetFiscalYearToCreate == value) set_OnGetFiscalYearToCreate(null); }
        }

        public TGetServiceStageEvent get_OnGetServiceStage() { return FOnGetServiceStage; }
        public void set_OnGetServiceStage(TGetServiceStageEvent Value) { FOnGetServiceStage = Value; }
        public event TGetServiceStageEvent OnGetServiceStage
        {
            add { set_OnGetServiceStage(value); }
            remove { if (FOnGetServiceStage == value) set_OnGetServiceStage(null); }
        }

		public TGetOlderFiscalYearFile get_OnGetOlderFiscalYearFile() { return FOnGetOlderFiscalYearFile; }
		public void set_OnGetOlderFiscalYearFile(TGetOlderFiscalYearFile Value) { FOnGetOlderFiscalYearFile = Value; }
        public event TGetOlderFiscalYearFile OnGetOlderFiscalYearFile
        {
            add { set_OnGetOlderFiscalYearFile(value); }
            remove { if (FOnGetOlderFiscalYearFile == value) set_OnGetOlderFiscalYearFile(null); }
        }

		/// <summary>
		/// Scans from the end and stops at the first character that is not an uppercase ASCII
		/// letter, a digit, '-' or '_'. Callers uppercase first, so lowercase input passes, but a
		/// letter such as "Å" fails. An empty chunk returns true.
		/// </summary>
		private static bool InnerProc(string Chunk)
		{
			bool Result = true;
			for (int Index = StrLength(Chunk); Result && Index > 0; Index--)
			{
				char C = Chunk[Index - 1];
				Result = (C >= 'A' && C <= 'Z') || (C >= '0' && C <= '9') || C == '-' || C == '_';
			}
			return Result;
		}
	}
}
