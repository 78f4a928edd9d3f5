/*
 * Connects the client-management layer to a bureau server reached through COM facades, converting
 * local client objects (persons, addresses, phone numbers, company roles) to and from the server's
 * IBureau* interfaces. Reads go through DoGetPerson, which picks a concrete client class from the
 * server's company type id and then pulls addresses and phone numbers type by type. Writes go
 * through AddClient and ModifyClient, which push the person first, then addresses, then phone
 * numbers, then (for juridical persons) company roles, and skip the remaining steps once one
 * fails. List results arrive as two-dimensional OLE variant arrays whose column 0 holds each item,
 * and readers that expect an interface skip rows that lack it. The server facades are reached
 * through GetInstance singletons. Many int-returning overrides report 0 for success or yes and 1
 * otherwise, while the server's WordBool-style calls signal success with a non-zero value.
 */
namespace TiTigerBureauConnectionUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using BureauServerNetToComAPI;
	using TiTigerProtoConnectionUnit;
	using tiCustomClientUnit;
	using tiPersonLightListUnit;
	using tiAdministrationAreasUnit;
	using tiAddressUnit;
	using tiPhoneNumberUnit;
	using tiStatusListUnit;
	using TiCompanyRoleUnit;
	using TiAdministratorInfoListUnit;
	using BureauServerTalkUnit;
	using ComToDotNetHelpersUnit;
	using KlientDefinitionsUnit;
	using PeriodDescriptionUnit;
	using CYVEVIAMessagesUnit;
	using tiTigerUtilsUnit;
	using BureauFlagManagerUnit;
	using NjConstUnit;
	using CyveviaFileInfoListUnit;
	using TigerCommandLineParametersUnit;
	using TiPasswordDlgUnit;
	using static KlientDefinitionsUnit.Units.KlientDefinitionsUnit;
	using static tiTigerConnectionUnit.Units.tiTigerConnectionUnit;

	public partial class TTiTigerBureauConnection : TTiTigerProtoConnection
	{
		/// <summary>
		/// Server major version. CheckServerVersion and GetFunctionalityState compare it, with the
		/// minor and patch fields below, against fixed minimum versions.
		/// </summary>
		internal int FServerMajorVersion;

		/// <summary>
		/// Server minor version. It is read together with the major and patch fields whenever a
		/// version comparison is made.
		/// </summary>
		internal int FServerMinorVersion;

		/// <summary>
		/// Server patch version. It is the third component passed to
		/// TTigerUtils.VersionIsEarlierOrEqualTo.
		/// </summary>
		internal int FServerPatchVersion;

		/// <summary>
		/// Copies a local company role into a server official. The local integer flags follow the
		/// rule 0 means true and any other value means false, which is the inverse of the mapping
		/// in the other overload, so a role survives a round trip unchanged.
		/// </summary>
		internal void AssignCompanyRole(TTiCompanyRole FromObj, BureauServerNetToComAPI.IBureauClientOfficial ToObj)
		{
			ToObj.ElectionStatusId = FromObj.Election_status_id;
			ToObj.CompanyRoleTypeId = FromObj.Company_role_type_id;
			// An Is_contact_person of 0 becomes true and 1 becomes false. The same test is applied
			// to the four flags below.
			ToObj.IsContactPerson = FromObj.Is_contact_person == 0;
			ToObj.Votes = FromObj.Votes;
			ToObj.IsChairMan = FromObj.Is_chairman == 0;
			ToObj.IsSignatureHolder = FromObj.Is_signature_holder == 0;
			ToObj.IsServiceablePerson = FromObj.Is_serviceable_person == 0;
			ToObj.IsWorkerRepresentative = FromObj.Is_Worker_Representative == 0;
			ToObj.NumberOfAStocks = FromObj.A_shares;
			ToObj.NumberOfBStocks = FromObj.B_shares;
			ToObj.AuditorTypeId = FromObj.Auditor_Type_Id;
			ToObj.PresidentTypeId = FromObj.President_type_id;
			ToObj.ElectionDate = (DateTime) FromObj.Election_date;
			ToObj.CustomText = FromObj.Company_role_description;
			ToObj.PersonGuid = FromObj.Role_person_id;
			// Auditor dates are copied only for role types that IsAuditor recognises. For any
			// other role the server official keeps its own FromDate and ToDate.
			if (IsAuditor(ToObj.CompanyRoleTypeId)) {
				ToObj.ToDate = (DateTime) FromObj.Auditor_stop_date;
				ToObj.FromDate = (DateTime) FromObj.Auditor_start_date;
			}
			// Converts the nested role list into the two-dimensional OLE array that
			// SetClientOfficialRoleList builds.
			ToObj.ClientOfficialRoleList = SetClientOfficialRoleList(FromObj.ClientOfficialRoleList);
		}

		/// <summary>
		/// Fills a local company role from a server official, using the reverse flag mapping: true
		/// is stored as 0 and false as 1.
		/// </summary>
		internal void AssignCompanyRole(BureauServerNetToComAPI.IBureauClientOfficial FromObj, TTiCompanyRole ToObj)
		{
			ToObj.Election_status_id = FromObj.ElectionStatusId;
			ToObj.Company_role_type_id = FromObj.CompanyRoleTypeId;
			// Auditor start and stop dates are taken only for auditor role types, matching the
			// restriction in the opposite direction.
			if (IsAuditor(FromObj.CompanyRoleTypeId)) {
				ToObj.Auditor_start_date = (TDateTime) FromObj.FromDate;
				ToObj.Auditor_stop_date = (TDateTime) FromObj.ToDate;
			}
			if (FromObj.IsContactPerson)
                ToObj.Is_contact_person = 0;
			else
                ToObj.Is_contact_person = 1;
			if (FromObj.IsChairMan)
                ToObj.Is_chairman = 0;
			else
                ToObj.Is_chairman = 1;
			if (FromObj.IsSignatureHolder)
                ToObj.Is_signature_holder = 0;
			else
                ToObj.Is_signature_holder = 1;
			if (FromObj.IsServiceablePerson)
                ToObj.Is_serviceable_person = 0;
			else
                ToObj.Is_serviceable_person = 1;
			if (FromObj.IsWorkerRepresentative)
                ToObj.Is_Worker_Representative = 0;
			else
                ToObj.Is_Worker_Representative = 1;
			ToObj.Votes = FromObj.Votes;
			ToObj.A_shares = FromObj.NumberOfAStocks;
			ToObj.B_shares = FromObj.NumberOfBStocks;
			ToObj.Auditor_Type_Id = FromObj.AuditorTypeId;
			ToObj.President_type_id = FromObj.PresidentTypeId;
			ToObj.Election_date = (TDateTime) FromObj.ElectionDate;
			ToObj.Company_role_description = FromObj.CustomText;
			ToObj.Role_person_id = FromObj.PersonGuid;
			// ToObj owns its ClientOfficialRoleList, so the old list is freed before a freshly
			// built one replaces it. Keeping a reference to the old list across this call would
			// leave it dangling.
			ToObj.ClientOfficialRoleList.Free();
			ToObj.ClientOfficialRoleList = GetClientOfficialRoleList(TComToDotNetHelpers.ArrayToOleVariant(FromObj.ClientOfficialRoleList));
		}

		/// <summary>
		/// Builds a new TTiClientOfficialRoleList from a variant array of server role objects. The
		/// caller owns the result. A null variant gives an empty list, and rows whose column 0 does
		/// not support IBureauClientOfficialRole are skipped.
		/// </summary>
		internal TTiClientOfficialRoleList GetClientOfficialRoleList([OleVariant] object Arr)
		{
			TTiClientOfficialRoleList Result = new TTiClientOfficialRoleList();
			if (!Variants.VarIsNull(Arr)) {
				int LowBound = Variants.VarArrayLowBound(Arr, 1);
				int HighBound = Variants.VarArrayHighBound(Arr, 1);
				for (int i = LowBound; i <= HighBound; i++) {
					// Each row keeps the role interface in column 0, the same layout
					// SetClientOfficialRoleList writes.
					object Item = OleVariantHelper.get_Items(Arr, new int[] { i, 0 });
					object Intf;
					if (SysUtils.Supports(Item, typeof(BureauServerNetToComAPI.IBureauClientOfficialRole).TypeHandle, out Intf)) {
						BureauServerNetToComAPI.IBureauClientOfficialRole BureauRole = Intf as BureauServerNetToComAPI.IBureauClientOfficialRole;
						// The server's dates are cast to TDateTime so they fit the local role
						// constructor.
						TTiClientOfficialRole Role = new TTiClientOfficialRole(BureauRole.ClientOfficialTypeId, BureauRole.CustomTypeName, (TDateTime) BureauRole.FromDate, (TDateTime) BureauRole.ToDate);
						Result.Add(Role);
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Packs a local role list into a variant array with rows 0..Count-1 and columns 0..1,
		/// putting a new server role object in column 0 of each row. For three roles the bounds are
		/// rows 0..2. Null entries leave their slot unassigned.
		/// </summary>
		[return: OleVariant]
		internal object SetClientOfficialRoleList(TTiClientOfficialRoleList List)
		{
			// The element type passed to VarArrayCreate lets each slot hold an interface
			// reference. Column 1 is allocated but never filled here.
			object Result = OleVariantHelper.op_Implicit(Variants.VarArrayCreate(new int[] { 0, List.Count - 1, 0, 1 }, 12));
			for (int i = 0; i < List.Count; i++) {
				TTiClientOfficialRole Role = List[i];
				if (Role != null) {
					BureauServerNetToComAPI.IBureauClientOfficialRole BureauRole = new BureauServerNetToComAPI.BureauClientOfficialRoleClass();
					BureauRole.ClientOfficialTypeId = (int) Role.ClientOfficialType;
					BureauRole.CustomTypeName = Role.CustomTypeName;
					BureauRole.FromDate = (DateTime) Role.FromDate;
					BureauRole.ToDate = (DateTime) Role.ToDate;
					OleVariantHelper.set_Items(Result, new int[] { i, 0 }, BureauRole);
				}
			}
			return Result;
		}

		/// <summary>
		/// Creates a local client whose concrete class is chosen from BureauPerson.CompanyTypeId,
		/// then copies the common, juridical or private and type-specific fields, and finally loads
		/// addresses and phone numbers from the server. For example, type 26 produces a
		/// TtiAktieselskabDk, and an id not listed, such as 7, falls to the default TtiCorporation.
		/// </summary>
		internal TtiCustomClient DoGetPerson(BureauServerNetToComAPI.IBureauPerson BureauPerson, string PersonGuid)
		{
			TtiCustomClient Client;
			// The numeric ids here must stay in step with ToBureauCompanyType, which maps the
			// person types back to the same numbers.
			switch (BureauPerson.CompanyTypeId) {
				case 0:
					Client = new TtiNaturalPerson();
					break;

				case -3:
					Client = new TtiAssociation();
					break;

				case -1:
					Client = new TtiCorporation();
					break;

				case -4:
					Client = new TtiFoundation();
					break;

				case -2:
					Client = new TtiPartnership();
					break;

				case -5:
					Client = new TtiSoleProprietorship();
					break;

				case -6:
					Client = new TtiLimitedPartnership();
					break;

				case 49:
					Client = new TtiEnkeltBolag();
					break;

				case 50:
					Client = new TtiRegistreratTrossamfund();
					break;

				case 51:
					Client = new TtiBostadsrattsforening();
					break;

				case 52:
					Client = new TtiKommunOrkommunalforbund();
					break;

				case 9:
					Client = new TtiPrivatePerson();
					break;

				case 10:
					Client = new TtiJointStockCompany();
					break;

				case 11:
					Client = new TtiTradingCompany();
					break;

				case 12:
					Client = new TtiSoleProprietorshipNo();
					break;

				case 13:
					Client = new TtiFoundationOrEndowmentOrFund();
					break;

				case 14:
					Client = new TtiLimitedPartnershipNo();
					break;

				case 15:
					Client = new TtiVoluntaryAssociation();
					break;

				case 16:
					Client = new TtiEconomicAssociation();
					break;

				case 17:
					Client = new TtiGeneralPartnershipWithSharedResponsibility();
					break;

				case 18:
					Client = new TtiPublicLimitedCompany();
					break;

				case 19:
					Client = new TtiNorwegianRegisteredForeignCompany();
					break;

				case 20:
					Client = new TtiResidentialCondominium();
					break;

				case 21:
					Client = new TtiHousingCooperative();
					break;

				case 22:
					Client = new TtiHousingAssociation();
					break;

				case 23:
					Client = new TtiPublicEnterprise();
					break;

				case 24:
					Client = new TtiOtherLegalPerson();
					break;

				case 25:
					Client = new TtiPrivatpersonDk();
					break;

				case 26:
					Client = new TtiAktieselskabDk();
					break;

				case 27:
					Client = new TtiAndelsboligforeningDk();
					break;

				case 28:
					Client = new TtiAndelsmejeriDk();
					break;

				case 29:
					Client = new TtiAndelsselskabDk();
					break;

				case 30:
					Client = new TtiAndelsselskabMedBegraensetAnsvarDk();
					break;

				case 31:
					Client = new TtiAndenForeningDk();
					break;

				case 32:
					Client = new TtiAnpartsselskabDk();
					break;

				case 33:
					Client = new TtiBrugsforeningDk();
					break;

				case 34:
					Client = new TtiEnergiselskabDk();
					break;

				case 35:
					Client = new TtiEnkeltmandsvirksomhedDk();
					break;

				case 36:
					Client = new TtiErhvervsdrivendeFondDk();
					break;

				case 37:
					Client = new TtiFilialDk();
					break;

				case 38:
					Client = new TtiFondSelvejendeInstitutionDk();
					break;

				case 39:
					Client = new TtiForeningMedBegraensetAnsvarDk();
					break;

				case 40:
					Client = new TtiFrivilligForeningDk();
					break;

				case 41:
					Client = new TtiInteressentskabDk();
					break;

				case 42:
					Client = new TtiInvesteringsforeningDk();
					break;

				case 43:
					Client = new TtiIvaerksaetterselskabDk();
					break;

				case 44:
					Client = new TtiKommanditselskabDk();
					break;

				case 45:
					Client = new TtiMedarbejderinvesteringsselskabDk();
					break;

				case 46:
					Client = new TtiOffentligEjetVirksomhedDk();
					break;

				case 47:
					Client = new TtiPartnerselskabDk();
					break;

				case 48:
					Client = new TtiSelskabMedBegraensetAnsvarDk();
					break;

				default:
					Client = new TtiCorporation();
					break;
			}
			// PersonGuid must be a valid GUID string, because StringToGUID converts it directly
			// into the client id.
			Client.ClientId = SysUtils.StringToGUID(PersonGuid);
			Client.Email = BureauPerson.Email;
			Client.Url = BureauPerson.Url;
			Client.Ssn = BureauPerson.Ssn;
			Client.LKF.Municipality = BureauPerson.LkfMunicipality;
			Client.TaxAuthority.AddressLine1 = BureauPerson.TaxAuthorityAddress;
			Client.TaxAuthority.Code = BureauPerson.TaxAuthorityCode;
			// The server carries no local or section code for the tax authority, so both are reset
			// to 0.
			Client.TaxAuthority.Localcode = 0;
			Client.TaxAuthority.Location = BureauPerson.TaxAuthorityPostalAddress;
			Client.TaxAuthority.Name = BureauPerson.TaxAuthorityName;
			Client.TaxAuthority.SectionCode = 0;
			Client.PeriodtypeId = BureauPerson.FiscalYearTypeId;
			Client.CustomerNumber = BureauPerson.ClientNumber;
			Client.IsClient = BureauPerson.IsClient;
			Client.IsActiveClient = BureauPerson.IsActiveClient;
			Client.AccountingClassId = BureauPerson.AccountingClassId;
			Client.IsLiquidated = BureauPerson.IsLiquidated;
			Client.MNENumber = BureauPerson.MNENumber;
			Client.AdministratorGuid = BureauPerson.AdministratorGuid;
			Client.ManagementResponsibleGuid = BureauPerson.ManagementResponsibleGuid;
			// Resolving the administrator's signature is done only while importing. It uses
			// whatever Tiger.AdministratorList currently holds, which GetAdministratorList
			// refills. The list's PersonGuid is trimmed and compared case-insensitively, and the
			// first match wins.
			if (Tiger.IsImporting && !string.IsNullOrEmpty(BureauPerson.AdministratorGuid)) {
				for (int i = 0; i < Tiger.AdministratorList.Count; i++) {
					TTiAdministratorInfo AdministratorInfo = ((TList) Tiger.AdministratorList)[i] as TTiAdministratorInfo;
					if (SysUtils.AnsiSameText(SysUtils.Trim(AdministratorInfo.PersonGuid), BureauPerson.AdministratorGuid)) {
						Client.Admin = AdministratorInfo.Signature;
						break;
					}
				}
			}
			// Juridical persons mirror JuridicalName into Name. The previous-year employee counts
			// are zeroed because the server supplies only current counts.
			if (Client.IsJuridicalPerson()) {
				TtiJuridicalPerson JuridicalPerson = Client as TtiJuridicalPerson;
				JuridicalPerson.JuridicalName = BureauPerson.CompanyName;
				JuridicalPerson.Name = JuridicalPerson.JuridicalName;
				JuridicalPerson.HeadQuarter = BureauPerson.HeadQuarter;
				JuridicalPerson.NoOfMen = BureauPerson.NoOfEmployeesMale;
				JuridicalPerson.NoOfMenPrevYear = 0;
				JuridicalPerson.NoOfWomen = BureauPerson.NoOfEmployeesFemale;
				JuridicalPerson.NoOfWomenPrevYear = 0;
				JuridicalPerson.RegistrationDate = (TDateTime) BureauPerson.CompanyRegistrationDate;
				JuridicalPerson.SNIName = BureauPerson.BranchOfTrade;
				JuridicalPerson.theTurnover = BureauPerson.TurnOver;
			}
			// Private persons take names and LKF details from the server. For other types, only
			// corporations, partnerships and limited partnerships get extra fields; the remaining
			// types keep only the common data.
			if (Client.IsPrivatePerson()) {
				(Client as TtiNaturalPerson).Name = BureauPerson.FirstName;
				(Client as TtiNaturalPerson).Surename = BureauPerson.LastName;
				(Client as TtiNaturalPerson).HomeSite = BureauPerson.LkfCityOfResidence;
				(Client as TtiNaturalPerson).Title = SysUtils.EmptyStr;
				(Client as TtiNaturalPerson).LKF.Parish = BureauPerson.LkfParish;
				(Client as TtiNaturalPerson).LKF.Code = BureauPerson.LkfCode;
			} else {
				// The casts depend on PersonType agreeing with the class created by the switch
				// above. For example, ptCorporation must correspond to a TtiCorporation instance.
				switch (Client.PersonType) {
					case TPersonType.ptCorporation:
						(Client as TtiCorporation).NoOfAShares = BureauPerson.NoOfAStocks;
						(Client as TtiCorporation).NoOfAVotes = BureauPerson.NoOfAStockVotes;
						(Client as TtiCorporation).NoOfBShares = BureauPerson.NoOfBStocks;
						(Client as TtiCorporation).NoOfBVotes = BureauPerson.NoOfBStockVotes;
						(Client as TtiCorporation).ParentCompanySSN = BureauPerson.ParentCompanySsn;
						(Client as TtiCorporation).ShareValue = BureauPerson.TotalShareCapital;
						break;

					case TPersonType.ptPartership:
						(Client as TtiPartnership).ParentCompanySSN = BureauPerson.ParentCompanySsn;
						break;

					case TPersonType.ptLimitedPartnership:
						(Client as TtiLimitedPartnership).ParentCompanySSN = BureauPerson.ParentCompanySsn;
						break;
				}
			}
			// Addresses and phone numbers each take one server call per type, so loading a person
			// costs several round trips.
			GetAddresses(PersonGuid, Client.Addresses);
			GetPhoneNumbers(PersonGuid, Client.Phonenumbers);
			return Client;
		}

		/// <summary>
		/// Appends to List one address per configured address type that the server holds for the
		/// person. Types the server returns null for are skipped, and nothing happens when List is
		/// null. Existing entries are not cleared, so calling this twice duplicates them.
		/// </summary>
		internal void GetAddresses(string PersonGuid, TtiAddresses List)
		{
			if (List != null) {
				// Walks the enum from atPostal upward, using each ordinal as an index into
				// cAddressTypeIds. The enum order and that table must therefore line up.
				for (TAddressType AddressType = TAddressType.atPostal; (int) AddressType < cAddressTypeIds.Length; AddressType++) {
					BureauServerNetToComAPI.IBureauAddress BureauAddress = TBureauBasicFacadeTalk.GetInstance().GetAddress(PersonGuid, cAddressTypeIds[(int) AddressType]);
					if (BureauAddress != null) {
						TtiAddress Address = new TtiAddress();
						Address.Address_StrGuid = BureauAddress.AddressGuid;
						Address.AddressLine0 = BureauAddress.AddressLine0;
						Address.AddressLine1 = BureauAddress.AddressLine1;
						Address.PostCode = BureauAddress.PostalCode;
						Address.Location = BureauAddress.City;
						Address.Country = BureauAddress.Country;
						Address.AddressType_id = BureauAddress.AddressTypeId;
						List.Add(Address);
					}
				}
			}
		}

		/// <summary>
		/// Fetches the officials recorded for a person in one period and appends each one to
		/// CompanyRoles as a new TTiCompanyRole. The caller supplies and owns the collection. A
		/// null variant adds nothing.
		/// </summary>
		internal void GetCompanyRoles(string PersonGuid, string PeriodDescription, TTiCompanyRoles CompanyRoles)
		{
			object Officials = TBureauBasicFacadeTalk.GetInstance().GetListOfClientOfficial(PersonGuid, PeriodDescription);
			if (!Variants.VarIsNull(Officials)) {
				int LowBound = Variants.VarArrayLowBound(Officials, 1);
				int HighBound = Variants.VarArrayHighBound(Officials, 1);
				for (int i = LowBound; i <= HighBound; i++) {
					object Item = OleVariantHelper.get_Items(Officials, new int[] { i, 0 });
					object Intf;
					if (SysUtils.Supports(Item, typeof(BureauServerNetToComAPI.IBureauClientOfficial).TypeHandle, out Intf)) {
						TTiCompanyRole CompanyRole = new TTiCompanyRole();
						AssignCompanyRole(Intf as BureauServerNetToComAPI.IBureauClientOfficial, CompanyRole);
						CompanyRoles.Add(CompanyRole);
					}
				}
			}
		}

		/// <summary>
		/// Appends one phone number per configured phone type held on the server, indexed through
		/// cPhoneNumberTypeIds the same way GetAddresses uses the address table. A null List is
		/// ignored, and missing types are skipped.
		/// </summary>
		internal void GetPhoneNumbers(string PersonGuid, TTiPhonenumbers List)
		{
			if (List != null) {
				for (TPhoneNumberType PhoneType = TPhoneNumberType.ptPhone1; (int) PhoneType < cPhoneNumberTypeIds.Length; PhoneType++) {
					BureauServerNetToComAPI.IBureauPhoneNumber BureauPhoneNumber = TBureauBasicFacadeTalk.GetInstance().GetPhoneNumber(PersonGuid, cPhoneNumberTypeIds[(int) PhoneType]);
					if (BureauPhoneNumber != null) {
						TtiPhonenumber Phonenumber = new TtiPhonenumber();
						Phonenumber.Guid = BureauPhoneNumber.PhoneNumberGuid;
						Phonenumber.Country = BureauPhoneNumber.Country;
						Phonenumber.Area = BureauPhoneNumber.Area;
						Phonenumber.Number = BureauPhoneNumber.Number;
						Phonenumber.Extension = BureauPhoneNumber.Extension;
						Phonenumber.Description = BureauPhoneNumber.Description;
						Phonenumber.Type_id = BureauPhoneNumber.PhoneTypeId;
						List.Add(Phonenumber);
					}
				}
			}
		}

		/// <summary>
		/// Appends one address type entry for each index of the parallel cAddressTypeIds and
		/// cAddressTypeNames tables. AddressTypes is not cleared first, so a second call appends a
		/// second set.
		/// </summary>
		internal void InitAddressTypes()
		{
			for (TAddressType AddressType = TAddressType.atPostal; (int) AddressType < cAddressTypeIds.Length; AddressType++) {
				TtiAddressType AddressTypeItem = new TtiAddressType();
				AddressTypeItem.id = cAddressTypeIds[(int) AddressType];
				AddressTypeItem.text = cAddressTypeNames[(int) AddressType];
				AddressTypes.Add(AddressTypeItem);
			}
		}

		/// <summary>
		/// Appends phone number types from the parallel id and name tables, following the same
		/// pattern and the same no-clear behaviour as InitAddressTypes.
		/// </summary>
		internal void InitPhoneNumberTypes()
		{
			for (TPhoneNumberType PhoneType = TPhoneNumberType.ptPhone1; (int) PhoneType < cPhoneNumberTypeIds.Length; PhoneType++) {
				TTiPhonenumberType PhoneTypeItem = new TTiPhonenumberType();
				PhoneTypeItem.id = cPhoneNumberTypeIds[(int) PhoneType];
				PhoneTypeItem.text = cPhoneNumberTypeNames[(int) PhoneType];
				PhonenumberTypes.Add(PhoneTypeItem);
			}
		}

		/// <summary>
		/// Adds one TTigerService to AdminAreas.Services for each entry of cServiceTypeIds,
		/// starting at setBokslut. InitStages later looks services up by these ids.
		/// </summary>
		internal void InitServices()
		{
			for (KlientDefinitionsUnit.TServiceType ServiceType = KlientDefinitionsUnit.TServiceType.setBokslut; (int) ServiceType < cServiceTypeIds.Length; ServiceType++) {
				TTigerService Service = new TTigerService();
				Service.Id = cServiceTypeIds[(int) ServiceType];
				Service.Text = cServiceTypeNames[(int) ServiceType];
				AdminAreas.Services.Add(Service);
			}
		}

		/// <summary>
		/// Inverse of the switch in DoGetPerson: it maps a local person type to the server's
		/// company type id. A person type that is not listed keeps the initial 0, which DoGetPerson
		/// reads back as a natural person.
		/// </summary>
		internal int ToBureauCompanyType(TPersonType PersonType)
		{
			int Result = 0;
			switch (PersonType) {
				case TPersonType.ptNatural:
					Result = 0;
					break;

				case TPersonType.ptAssociation:
					Result = -3;
					break;

				case TPersonType.ptCorporation:
					Result = -1;
					break;

				case TPersonType.ptFoundation:
					Result = -4;
					break;

				case TPersonType.ptPartership:
					Result = -2;
					break;

				case TPersonType.ptSoleProprietorship:
					Result = -5;
					break;

				case TPersonType.ptLimitedPartnership:
					Result = -6;
					break;

				case TPersonType.ptEnkeltBolag:
					Result = 49;
					break;

				case TPersonType.ptRegistreratTrossamfund:
					Result = 50;
					break;

				case TPersonType.ptBostadsrattsforening:
					Result = 51;
					break;

				case TPersonType.ptKommunOrkommunalforbund:
					Result = 52;
					break;

				case TPersonType.ptPrivatePerson:
					Result = 9;
					break;

				case TPersonType.ptJointStockCompany:
					Result = 10;
					break;

				case TPersonType.ptTradingCompany:
					Result = 11;
					break;

				case TPersonType.ptSoleProprietorshipNo:
					Result = 12;
					break;

				case TPersonType.ptFoundationOrEndowmentOrFund:
					Result = 13;
					break;

				case TPersonType.ptLimitedPartnershipNo:
					Result = 14;
					break;

				case TPersonType.ptVoluntaryAssociation:
					Result = 15;
					break;

				case TPersonType.ptEconomicAssociation:
					Result = 16;
					break;

				case TPersonType.ptGeneralPartnershipWithSharedResponsibility:
					Result = 17;
					break;

				case TPersonType.ptPublicLimitedCompany:
					Result = 18;
					break;

				case TPersonType.ptNorwegianRegisteredForeignCompany:
					Result = 19;
					break;

				case TPersonType.ptResidentialCondominium:
					Result = 20;
					break;

				case TPersonType.ptHousingCooperative:
					Result = 21;
					break;

				case TPersonType.ptHousingAssociation:
					Result = 22;
					break;

				case TPersonType.ptPublicEnterprise:
					Result = 23;
					break;

				case TPersonType.ptOtherLegalPerson:
					Result = 24;
					break;

				case TPersonType.ptPrivatpersonDK:
					Result = 25;
					break;

				case TPersonType.ptAktieselskabDK:
					Result = 26;
					break;

				case TPersonType.ptAndelsboligforeningDK:
					Result = 27;
					break;

				case TPersonType.ptAndelsmejeriDK:
					Result = 28;
					break;

				case TPersonType.ptAndelsselskabDK:
					Result = 29;
					break;

				case TPersonType.ptAndelsselskabMedBegraensetAnsvarDK:
					Result = 30;
					break;

				case TPersonType.ptAndenForeningDK:
					Result = 31;
					break;

				case TPersonType.ptAnpartsselskabDK:
					Result = 32;
					break;

				case TPersonType.ptBrugsforeningDK:
					Result = 33;
					break;

				case TPersonType.ptEnergiselskabDK:
					Result = 34;
					break;

				case TPersonType.ptEnkeltmandsvirksomhedDK:
					Result = 35;
					break;

				case TPersonType.ptErhvervsdrivendeFondDK:
					Result = 36;
					break;

				case TPersonType.ptFilialDK:
					Result = 37;
					break;

				case TPersonType.ptFondSelvejendeInstitutionDK:
					Result = 38;
					break;

				case TPersonType.ptForeningMedBegraensetAnsvarDK:
					Result = 39;
					break;

				case TPersonType.ptFrivilligForeningDK:
					Result = 40;
					break;

				case TPersonType.ptInteressentskabDK:
					Result = 41;
					break;

				case TPersonType.ptInvesteringsforeningDK:
					Result = 42;
					break;

				case TPersonType.ptIvaerksaetterselskabDK:
					Result = 43;
					break;

				case TPersonType.ptKommanditselskabDK:
					Result = 44;
					break;

				case TPersonType.ptMedarbejderinvesteringsselskabDK:
					Result = 45;
					break;

				case TPersonType.ptOffentligEjetVirksomhedDK:
					Result = 46;
					break;

				case TPersonType.ptPartnerselskabDK:
					Result = 47;
					break;

				case TPersonType.ptSelskabMedBegraensetAnsvarDK:
					Result = 48;
					break;
			}
			return Result;
		}

		/// <summary>
		/// Writes every configured address type for the person to the server, whether or not it
		/// changed, and then stores the server-assigned AddressGuid on the local address. It
		/// returns false when List is null or when any SetAddress call returns 0.
		/// </summary>
		internal bool UpdateAddresses(string PersonGuid, TtiAddresses List)
		{
			bool Result = List != null;
			if (Result) {
				for (TAddressType AddressType = TAddressType.atPostal; (int) AddressType < cAddressTypeIds.Length; AddressType++) {
					TtiAddress Address = null;
					// Picks the first local address whose AddressType_id matches the current type.
					// If none matches, a new empty TtiAddress is used; it is not added to List.
					for (int i = 0; i < List.Count; i++) {
						if (cAddressTypeIds[(int) AddressType] == (List[i] as TtiAddress).AddressType_id) {
							Address = List[i] as TtiAddress;
							break;
						}
					}
					BureauServerNetToComAPI.IBureauAddress BureauAddress = TBureauBasicFacadeTalk.GetInstance().GetAddress(PersonGuid, 
						cAddressTypeIds[(int) AddressType]);
					if (Address == null)
						Address = new TtiAddress();
					// When the server has no address of this type, a new server object tagged with
					// the type id is created, so SetAddress always receives an object to store.
					if (BureauAddress == null) {
						BureauAddress = new BureauServerNetToComAPI.BureauAddressClass();
						BureauAddress.AddressTypeId = cAddressTypeIds[(int) AddressType];
					}
					// Because AddressLine0 is cleared first, the value sent always ends up equal
					// to the local AddressLine0. The server's previous value is never kept.
					BureauAddress.AddressLine0 = SysUtils.EmptyStr;
					if (BureauAddress.AddressLine0 != Address.AddressLine0)
						BureauAddress.AddressLine0 = Address.AddressLine0;
					if (BureauAddress.AddressLine1 != Address.AddressLine1)
						BureauAddress.AddressLine1 = Address.AddressLine1;
					if (BureauAddress.PostalCode != Address.PostCode)
						BureauAddress.PostalCode = Address.PostCode;
					if (BureauAddress.City != Address.Location)
						BureauAddress.City = Address.Location;
					if (BureauAddress.Country != Address.Country)
						BureauAddress.Country = Address.Country;
					// After the first failure, Result stays false and the && short-circuit skips
					// SetAddress for the remaining types, although the loop keeps running.
					Result = Result && (short) TBureauBasicFacadeTalk.GetInstance().SetAddress(PersonGuid, 
						cAddressTypeIds[(int) AddressType], BureauAddress) != 0;
					if (Result) {
						// The address is read back to learn the guid the server assigned, which
						// matters when the address was newly created.
						BureauAddress = TBureauBasicFacadeTalk.GetInstance().GetAddress(PersonGuid, 
							cAddressTypeIds[(int) AddressType]);
						Address.Address_StrGuid = BureauAddress.AddressGuid;
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Brings the server's officials for one period in line with LocalClient.CompanyRoles. Each
		/// matched local role is deleted and then re-added, unmatched local roles are added, and
		/// server roles left without a local match are deleted. Nothing happens when the local
		/// roles have not been loaded (null).
		/// </summary>
		internal void UpdateCompanyRoles(BureauServerNetToComAPI.IBureauPerson BureauClient, TtiJuridicalPerson LocalClient, string PeriodDescription)
		{
			BureauServerNetToComAPI.IBureauClientOfficial BureauOfficial;
			TTiCompanyRoles LocalRoles = LocalClient.CompanyRoles;
			if (LocalRoles != null) {
				TTiCompanyRoles ServerRoles = new TTiCompanyRoles();
				try {
					// ServerRoles is a private snapshot, freed in the finally block, so removing
					// matched entries from it does not affect the server.
					GetCompanyRoles(BureauClient.PersonGuid, PeriodDescription, ServerRoles);
					for (int i = 0; i < LocalRoles.Count; i++) {
						bool Found = false;
						TTiCompanyRole LocalRole = LocalRoles[i] as TTiCompanyRole;
						// The scan runs backwards because Delete(j) shifts later entries down.
						// Every server role with the same Role_person_id is matched, so two such
						// entries cause the local role to be deleted and re-added twice.
						for (int j = ServerRoles.Count - 1; j >= 0; j--) {
							if ((ServerRoles[j] as TTiCompanyRole).Role_person_id == LocalRole.Role_person_id) {
								BureauOfficial = new BureauServerNetToComAPI.BureauClientOfficialClass();
								AssignCompanyRole(LocalRole, BureauOfficial);
								// Delete followed by Add replaces the server official with the
								// local version. Both calls receive the object built from the
								// local role.
								TBureauBasicFacadeTalk.GetInstance().DeleteClientOfficial(BureauClient.PersonGuid, PeriodDescription, 
									BureauOfficial);
								TBureauBasicFacadeTalk.GetInstance().AddClientOfficial(BureauClient.PersonGuid, PeriodDescription, 
									BureauOfficial);
								Found = true;
								(ServerRoles[j] as TTiCompanyRole).Free();
								ServerRoles.Delete(j);
							}
						}
						// An unmatched auditor is added only when the period lies inside its
						// auditor start and stop dates. Non-auditor roles are always added.
						if (!Found)
							if (!IsAuditor(LocalRole.Company_role_type_id) || TPeriodDescriptionHelper.IsPeriodInsideDates(PeriodDescription, 
								LocalRole.Auditor_start_date, LocalRole.Auditor_stop_date)) {
								BureauOfficial = new BureauServerNetToComAPI.BureauClientOfficialClass();
								AssignCompanyRole(LocalRole, BureauOfficial);
								TBureauBasicFacadeTalk.GetInstance().AddClientOfficial(BureauClient.PersonGuid, PeriodDescription, 
									BureauOfficial);
							}
					}
					// Whatever is left in ServerRoles had no local counterpart, so it is removed
					// from the server.
					for (int j = 0; j < ServerRoles.Count; j++) {
						BureauOfficial = new BureauServerNetToComAPI.BureauClientOfficialClass();
						AssignCompanyRole(ServerRoles[j] as TTiCompanyRole, BureauOfficial);
						TBureauBasicFacadeTalk.GetInstance().DeleteClientOfficial(BureauClient.PersonGuid, PeriodDescription, 
							BureauOfficial);
					}
				} finally {
					ServerRoles.Free();
				}
			}
		}

		/// <summary>
		/// Synchronises the person's phone numbers for each configured phone type. A value is
		/// written only when the local entry has no Guid yet or differs in number, extension or
		/// description. The server guid is then stored back on the local entry. It returns false
		/// for a null List or after any failed SetPhoneNumber.
		/// </summary>
		internal bool UpdatePhoneNumbers(string PersonGuid, TTiPhonenumbers List)
		{
			bool Result = List != null;
			if (Result) {
				BureauServerNetToComAPI.IBureauPhoneNumber BureauPhoneNumber;
				int FirstPhoneIndex = -1;
				for (TPhoneNumberType PhoneType = TPhoneNumberType.ptPhone1; (int) PhoneType < cPhoneNumberTypeIds.Length; PhoneType++) {
					TtiPhonenumber Phonenumber = null;
					for (int i = 0; i < List.Count; i++) {
						if (cPhoneNumberTypeIds[(int) PhoneType] == (List[i] as TtiPhonenumber).Type_id) {
							Phonenumber = List[i] as TtiPhonenumber;
							// Remembers the list position of the first ptPhone1 entry so the
							// ptPhone2 fallback below can search after it.
							if (PhoneType == TPhoneNumberType.ptPhone1) FirstPhoneIndex = i;
							break;
						}
					}
					// When no entry carries the ptPhone2 type id, the first entry after the
					// ptPhone1 entry with Type_id -1 is used for ptPhone2. For example, in a list
					// [phone1, other, -1], the third element becomes the second phone.
					if (Phonenumber == null && PhoneType == TPhoneNumberType.ptPhone2 && FirstPhoneIndex >= 0) {
						for (int i = FirstPhoneIndex + 1; i < List.Count; i++) {
							if ((List[i] as TtiPhonenumber).Type_id == -1) {
								Phonenumber = List[i] as TtiPhonenumber;
								break;
							}
						}
					}
					BureauPhoneNumber = TBureauBasicFacadeTalk.GetInstance().GetPhoneNumber(PersonGuid, 
						cPhoneNumberTypeIds[(int) PhoneType]);
					// If the server has a number of this type but the list does not, a fresh
					// TtiPhonenumber, which is not added to List, serves as the comparison source.
					// If the local Guid names a different server record, the server object is
					// dropped so that a new one is created below.
					if (Phonenumber == null && BureauPhoneNumber != null)
						Phonenumber = new TtiPhonenumber();
					else if (Phonenumber != null && BureauPhoneNumber != null && !string.IsNullOrEmpty(Phonenumber.Guid) && Phonenumber.Guid != 
						BureauPhoneNumber.PhoneNumberGuid)
						BureauPhoneNumber = null;
					if (Phonenumber != null && BureauPhoneNumber == null) {
						BureauPhoneNumber = new BureauServerNetToComAPI.BureauPhoneNumberClass();
						BureauPhoneNumber.PhoneTypeId = cPhoneNumberTypeIds[(int) PhoneType];
					}
					// The comparison uses CalculatedNumber, while the fields written come from
					// Country, Area and Number separately.
					if (Phonenumber != null)
						if (string.IsNullOrEmpty(Phonenumber.Guid) || BureauPhoneNumber.Number != Phonenumber.CalculatedNumber || BureauPhoneNumber.Extension != 
							Phonenumber.Extension || BureauPhoneNumber.Description != Phonenumber.Description) {
							BureauPhoneNumber.Country = Phonenumber.Country;
							BureauPhoneNumber.Area = Phonenumber.Area;
							BureauPhoneNumber.Number = Phonenumber.Number;
							BureauPhoneNumber.Extension = Phonenumber.Extension;
							BureauPhoneNumber.Description = Phonenumber.Description;
							// As in UpdateAddresses, the && stops further writes once one has
							// failed, and a successful write is re-read to obtain PhoneNumberGuid.
							Result = Result && (short) TBureauBasicFacadeTalk.GetInstance().SetPhoneNumber(
								PersonGuid, cPhoneNumberTypeIds[(int) PhoneType], BureauPhoneNumber) != 0;
							if (Result) {
								BureauPhoneNumber = TBureauBasicFacadeTalk.GetInstance().GetPhoneNumber(PersonGuid, 
									cPhoneNumberTypeIds[(int) PhoneType]);
								Phonenumber.Guid = BureauPhoneNumber.PhoneNumberGuid;
							}
						}
				}
			}
			return Result;
		}

		/// <summary>
		/// Returns true exactly for the five role type ids listed. Both AssignCompanyRole overloads
		/// use it to decide whether auditor dates are copied, and UpdateCompanyRoles uses it to
		/// decide whether a period check applies.
		/// </summary>
		internal bool IsAuditor(int CompanyRoleTypeId)
		{
			int Result;
			if (CompanyRoleTypeId != -3 && CompanyRoleTypeId != -4 && CompanyRoleTypeId != -11 && 
				CompanyRoleTypeId != -9 && CompanyRoleTypeId != -10)
				Result = 0;
			else
				Result = 1;
			return Result != 0;
		}

		/// <summary>
		/// Asks the server for document names that match the extension and folder of FileName for
		/// one client and period. The result is a new TStringList the caller must free; it is empty
		/// when the server returns null.
		/// </summary>
		internal TStringList GetCyveviaFileNamesEvent(string ClientId, string PeriodId, string FileName)
		{
			TStringList Result = new TStringList();
			object DocumentNames = TBureauOperationFacadeTalk.GetInstance().GetListOfCyveviaDocumentName(SysUtils.ExtractFileExt(FileName), 
				ClientId, PeriodId, SysUtils.ExtractFilePath(FileName));
			if (!Variants.VarIsNull(DocumentNames)) {
				int LowBound = Variants.VarArrayLowBound(DocumentNames, 1);
				int HighBound = Variants.VarArrayHighBound(DocumentNames, 1);
				for (int i = LowBound; i <= HighBound; i++) {
					Result.Add((string) OleVariantHelper.get_Items(DocumentNames, new int[] { i, 0 }));
				}
			}
			return Result;
		}

		/// <summary>
		/// Reports an error through TMEPMessages with the exception text when an exception is
		/// given.
		/// </summary>
		internal static void ShowExceptionMessage(Exception E)
		{
			string Msg;
			if (E != null)
				Msg = E.Message;
			else {
				string Fmt = Borland.Delphi.Units.System.GetResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), 
					"NJServerConnectionStrings:InitBureauErrorStr") + "\r\n\r\n%s";
				object[] Args = new object[2];
				Args[0] = Borland.Delphi.Units.System.GetResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), 
					"NJServerConnectionStrings:NJBureauComServerStr");
				Args[1] = E.Message;
				Msg = SysUtils.Format(Fmt, Args);
			}
			TMEPMessages.ErrMsg(TErrMsgKind.ErrNotClassified, 2205, Msg, "", 
				"");
		}

		/// <summary>
		/// Always reports that the folder structure is active for this connection.
		/// </summary>
		protected internal override bool GetFolderStructureIsActive()
		{
			return true;
		}

		/// <summary>
		/// Fills a service's stage list once, using the contiguous TStageType range that belongs to
		/// the service id. For example, service -3 gets every stage from stRevisionPlanering
		/// through stRevisionRapportering. Other ids keep the default range
		/// stBokslutBilagor..stDokumentDokument.
		/// </summary>
		protected internal override void InitStages([In] int aServiceId)
		{
			KlientDefinitionsUnit.TStageType FirstStage = KlientDefinitionsUnit.TStageType.stBokslutBilagor;
			KlientDefinitionsUnit.TStageType LastStage = KlientDefinitionsUnit.TStageType.stDokumentDokument;
			TTigerService Service = AdminAreas.ServiceById(aServiceId);
			// A service that already has stages is left untouched, so repeated calls do not
			// duplicate them.
			if (Service != null && Service.Stages.Count == 0) {
				switch (Service.Id) {
					case -5:
						FirstStage = KlientDefinitionsUnit.TStageType.stDokumentDokument;
						LastStage = KlientDefinitionsUnit.TStageType.stDokumentDokument;
						break;

					case -4:
						FirstStage = KlientDefinitionsUnit.TStageType.stSkattDeklaration;
						LastStage = KlientDefinitionsUnit.TStageType.stSkattStaendeJamkning;
						break;

					case -3:
						FirstStage = KlientDefinitionsUnit.TStageType.stRevisionPlanering;
						LastStage = KlientDefinitionsUnit.TStageType.stRevisionRapportering;
						break;

					case -2:
						FirstStage = KlientDefinitionsUnit.TStageType.stBokslutBilagor;
						LastStage = KlientDefinitionsUnit.TStageType.stBokslutPreliminar;
						break;
				}
				// The loop relies on the TStageType declaration order, and cStageTypeIds and
				// cStageTypeNames must be indexed by the same ordinals.
				for (KlientDefinitionsUnit.TStageType StageType = FirstStage; StageType <= LastStage; StageType++) {
					TTigerStage Stage = new TTigerStage();
					Stage.Id = cStageTypeIds[(int) StageType];
					Stage.Text = cStageTypeNames[(int) StageType];
					Service.Stages.Add(Stage);
				}
			}
		}

		/// <summary>
		/// Gives a stage every status from the cStatusTypeIds and cStatusTypeNames tables, but only
		/// when the stage has no statuses yet.
		/// </summary>
		protected internal override void InitStatuses(int Service_ID, TTigerStage Stage)
		{
			if (Stage != null && Stage.Statuses.Count == 0) {
				for (TStatusType StatusType = TStatusType.sttEjPaborjad; (int) StatusType < cStatusTypeIds.Length; StatusType++) {
					TTigerStatus Status = new TTigerStatus();
					Status.Id = cStatusTypeIds[(int) StatusType];
					Status.Text = cStatusTypeNames[(int) StatusType];
					Stage.Statuses.Add(Status);
				}
			}
		}

		/// <summary>
		/// Starts with the global connected flag cleared and records 2015.2 as the minimum server
		/// version on Tiger.
		/// </summary>
		public TTiTigerBureauConnection()
		{
			TBureauFlagManager.GetInstance().SetIsBureauConnected(false);
			Tiger.MinMajorVerison = 2015;
			Tiger.MinMinorVersion = 2;
		}

		/// <summary>
		/// The Disposed_ guard makes repeated Dispose calls harmless and clears the connected flag
		/// only once.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_) {
				TBureauFlagManager.GetInstance().SetIsBureauConnected(false);
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Opens a separate basic facade to check that the server answers and is at least 2015.2.0,
		/// showing an error message on failure. Any exception is caught, shown, and turned into
		/// false.
		/// </summary>
		public static bool CheckServerVersionExt(int MajorVersion, int 
			MinorVersion)
		{
			bool Result;
			int ServerMajorVersion = 0, ServerMinorVersion = 0, ServerPatchVersion;
			try {
				BureauServerNetToComAPI.IBureauBasicFacade BasicFacade = new BureauServerNetToComAPI.BureauBasicFacadeClass();
				Result = BasicFacade.InitConnection_2(ref ServerMajorVersion, ref ServerMinorVersion);
				if (Result) {
					// The server packs the patch level into the minor number in thousands. A minor
					// value of 2003 gives patch 2 and minor 3. Convert.ToInt32 rounds to nearest
					// rather than truncating, so 1600 gives patch 2 and minor 600.
					if (ServerMinorVersion >= 1000) {
						ServerPatchVersion = Convert.ToInt32(ServerMinorVersion / 1000d);
						ServerMinorVersion %= 1000;
					} else
						ServerPatchVersion = 0;
					// The required version 2015.2.0 is passed first and the server's version
					// second.
					Result = TTigerUtils.VersionIsEarlierOrEqualTo(2015, 
						2, 0, ServerMajorVersion, ServerMinorVersion, ServerPatchVersion);
					if (!Result) {
						string VersionFmt = Borland.Delphi.Units.System.GetResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), 
							"NJServerConnectionStrings:InvalidServerVersionStr");
						object[] VersionArgs = new object[4];
						VersionArgs[0] = Borland.Delphi.Units.System.GetResourceString(
							typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NJBureauComServerStr");
						VersionArgs[1] = 2015;
						VersionArgs[2] = 2;
						VersionArgs[3] = 0;
						string InfoFmt = Borland.Delphi.Units.System.GetResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), 
							"NJServerConnectionStrings:InvalidServerVersionInfoStr");
						object[] InfoArgs = new object[1];
						InfoArgs[0] = Borland.Delphi.Units.System.GetResourceString(
							typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NJBureauStr");
						TMEPMessages.ErrMsg(TErrMsgKind.ErrNotClassified, 2201, SysUtils.Format(VersionFmt, VersionArgs), 
							SysUtils.Format(InfoFmt, InfoArgs), "");
					}
				} else {
					string ErrorFmt = Borland.Delphi.Units.System.GetResourceString(typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), 
						"NJServerConnectionStrings:InitBureauErrorStr");
					object[] ErrorArgs = new object[1];
					ErrorArgs[0] = Borland.Delphi.Units.System.GetResourceString(
						typeof(NJServerConnectionStrings.Units.NJServerConnectionStrings), "NJServerConnectionStrings:NJBureauDBStr");
					TMEPMessages.ErrMsg(TErrMsgKind.ErrNotClassified, 2206, 
						SysUtils.Format(ErrorFmt, ErrorArgs), "", "");
				}
			}
            catch (Exception E) {
                Result = false;
                ShowExceptionMessage(E);
            }
            return Result;
		}

		/// <summary>
		/// Creates the client on the server. The person is added first, then addresses, then phone
		/// numbers, then company roles for juridical persons, and each step runs only if the
		/// previous one succeeded. The company role step does not affect the result. A null client
		/// or an empty administrator guid returns false without contacting AddPerson.
		/// </summary>
		public override bool AddClient(TtiCustomClient aClient, string PeriodId)
		{
			bool Result = false;
			if (aClient != null) {
				BureauServerNetToComAPI.IBureauPerson BureauPerson = new BureauServerNetToComAPI.BureauPersonClass();
				if (aClient.IsPrivatePerson()) {
					BureauPerson.FirstName = (aClient as TtiNaturalPerson).Name;
					BureauPerson.LastName = (aClient as TtiNaturalPerson).Surename;
					BureauPerson.LkfCityOfResidence = (aClient as TtiNaturalPerson).HomeSite;
					BureauPerson.LkfParish = (aClient as TtiNaturalPerson).LKF.Parish;
					BureauPerson.LkfCode = (aClient as TtiNaturalPerson).LKF.Code;
					BureauPerson.LkfMunicipality = (aClient as TtiNaturalPerson).LKF.Municipality;
				} else {
					switch (aClient.PersonType) {
						case TPersonType.ptCorporation:
							BureauPerson.NoOfAStocks = (aClient as TtiCorporation).NoOfAShares;
							BureauPerson.NoOfAStockVotes = (aClient as TtiCorporation).NoOfAVotes;
							BureauPerson.NoOfBStocks = (aClient as TtiCorporation).NoOfBShares;
							BureauPerson.NoOfBStockVotes = (aClient as TtiCorporation).NoOfBVotes;
							BureauPerson.TotalShareCapital = (aClient as TtiCorporation).ShareValue;
							BureauPerson.ParentCompanySsn = (aClient as TtiCorporation).ParentCompanySSN;
							break;

						case TPersonType.ptPartership:
							BureauPerson.ParentCompanySsn = (aClient as TtiPartnership).ParentCompanySSN;
							break;

						case TPersonType.ptLimitedPartnership:
							BureauPerson.ParentCompanySsn = (aClient as TtiLimitedPartnership).ParentCompanySSN;
							break;
					}
				}
				BureauPerson.CompanyTypeId = ToBureauCompanyType(aClient.PersonType);
				if (aClient.IsJuridicalPerson()) {
					BureauPerson.CompanyName = (aClient as TtiJuridicalPerson).JuridicalName;
					BureauPerson.HeadQuarter = (aClient as TtiJuridicalPerson).HeadQuarter;
					BureauPerson.NoOfEmployeesMale = (aClient as TtiJuridicalPerson).NoOfMen;
					BureauPerson.NoOfEmployeesFemale = (aClient as TtiJuridicalPerson).NoOfWomen;
					BureauPerson.CompanyRegistrationDate = (DateTime) (aClient as TtiJuridicalPerson).RegistrationDate;
					BureauPerson.BranchOfTrade = (aClient as TtiJuridicalPerson).SNIName;
					BureauPerson.TurnOver = (aClient as TtiJuridicalPerson).theTurnover;
				}
				BureauPerson.Email = aClient.Email;
				BureauPerson.Url = aClient.Url;
				BureauPerson.Ssn = aClient.Ssn;
				BureauPerson.TaxAuthorityAddress = aClient.TaxAuthority.AddressLine1;
				BureauPerson.TaxAuthorityCode = aClient.TaxAuthority.Code;
				BureauPerson.TaxAuthorityPostalAddress = aClient.TaxAuthority.Location;
				BureauPerson.TaxAuthorityName = aClient.TaxAuthority.Name;
				BureauPerson.FiscalYearTypeId = aClient.PeriodtypeId;
				// The "B" format writes the GUID in braces, which is the form the other calls here
				// pass as PersonGuid.
				BureauPerson.PersonGuid = aClient.ClientId.ToString("B");
				BureauPerson.ClientNumber = aClient.CustomerNumber;
				BureauPerson.IsClient = aClient.IsClient;
				BureauPerson.IsActiveClient = aClient.IsActiveClient;
				// A person that is not a client is flagged as a client official instead.
				BureauPerson.IsClientOfficial = !aClient.IsClient;
				BureauPerson.AccountingClassId = aClient.AccountingClassId;
				BureauPerson.IsLiquidated = aClient.IsLiquidated;
				BureauPerson.MNENumber = aClient.MNENumber;
				// The client's own administrator signature is preferred, and the logged-in
				// Tiger.AdministratorName is used otherwise. Adding is skipped when neither
				// resolves to a guid.
				if (!string.IsNullOrEmpty(aClient.Admin))
					BureauPerson.AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(aClient.Admin);
				else
					BureauPerson.AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(
						Tiger.AdministratorName);
				if (!string.IsNullOrEmpty(BureauPerson.AdministratorGuid)) {
					Result = (short) TBureauBasicFacadeTalk.GetInstance().AddPerson(BureauPerson) != 0;
					if (Result)
						Result = UpdateAddresses(BureauPerson.PersonGuid, aClient.Addresses);
					if (Result)
						Result = UpdatePhoneNumbers(BureauPerson.PersonGuid, aClient.Phonenumbers);
					if (Result && aClient.IsJuridicalPerson())
						UpdateCompanyRoles(BureauPerson, (TtiJuridicalPerson) aClient, PeriodId);
				}
			}
			return Result;
		}

		/// <summary>
		/// Records a document for a service stage and returns 0 on success and 1 on failure. A file
		/// name of "PARAM_NO_CHANGE" returns 0 without doing anything. An operation type id of 0
		/// counts as failure without calling SetDocumentInfo. The status, path and admin parameters
		/// other than User_signature are not sent.
		/// </summary>
		public override int AddCustServiceStage([In] string period_id, [In] string person_id, 
			int service_id, int stage_id, int status_id, [In] string Filename, [In] string DefaultPath, 
			[In] string service_admin, [In] string stage_admin, [In] string User_signature, 
			[In] string Description)
		{
			int Result = 0;
			if (Filename != "PARAM_NO_CHANGE") {
				int OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(service_id, 
					stage_id);
				string AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(User_signature);
				if (OperationTypeId == 0 || (short) TBureauOperationFacadeTalk.GetInstance().SetDocumentInfo(person_id, 
					Filename, OperationTypeId, period_id, Description, AdministratorGuid) == 0)
					Result = 1;
			}
			return Result;
		}

		/// <summary>
		/// Does nothing for this connection.
		/// </summary>
		public override void AddDataFile(string PersonId, string PeriodId, int ServiceId, 
			int StageID, string LocalFileName, string OriginalFileName)
		{
		}

		/// <summary>
		/// Stores a document and returns "DokumentSaved" on success or an empty string otherwise.
		/// The -1 default makes it look up the operation type for the ABD document block stage. A
		/// negative operation type, or the "PARAM_NO_CHANGE" file name, saves nothing.
		/// </summary>
		public override string AddNJABDocument([In] string FileName, [In] string Description, 
			[In] string CustID, [In] string AdministratorID, 
			[DefaultParameterValue(-1)] int OperationTypeId)
		{
			string Result = SysUtils.EmptyStr;
			if (FileName != "PARAM_NO_CHANGE") {
				if (OperationTypeId == -1)
					OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(
						cServiceTypeIds[(int) KlientDefinitionsUnit.TServiceType.setAbdDokument], cStageTypeIds[(int) KlientDefinitionsUnit.TStageType.stAbdDokumentDokblock]);
				if (OperationTypeId >= 0 && (short) TBureauOperationFacadeTalk.GetInstance().SetDocumentInfo(CustID, 
					FileName, OperationTypeId, SysUtils.EmptyStr, Description, AdministratorID) != 0)
					Result = "DokumentSaved";
			}
			return Result;
		}

		/// <summary>
		/// Marks a person as a client unless the server already reports the person as an active
		/// client. It returns 1 only when SetPersonAsClient returns 0, so both "already active" and
		/// "done" give 0.
		/// </summary>
		public override int AddPersonAsCustomer([In] string person_id, [In] string User_id, 
			[In] string customer_number)
		{
			int Result = 0;
			BureauServerNetToComAPI.IBureauPerson BureauPerson = TBureauBasicFacadeTalk.GetInstance().GetPerson(person_id);
			bool IsActiveClient = BureauPerson != null && BureauPerson.IsActiveClient;
			if (!IsActiveClient) {
				string AdministratorGuid;
				// An empty User_id falls back to the logged-in administrator's name when resolving
				// the guid.
				if (!string.IsNullOrEmpty(User_id))
					AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(User_id);
				else
					AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(Tiger.AdministratorName);
				if ((short) TBureauBasicFacadeTalk.GetInstance().SetPersonAsClient(person_id, 
					AdministratorGuid, customer_number) == 0)
					Result = 1;
			}
			return Result;
		}

		/// <summary>
		/// Returns 0 when the server accepts the credentials and 1 otherwise. On success, the
		/// signature is also handed to the operation facade for later calls.
		/// </summary>
		public override int AdministratorLogin([In] string Signature, [In] string Password)
		{
			int Result = 1;
			if ((short) TBureauBasicFacadeTalk.GetInstance().AdministratorLogin(Signature, Password) != 0) {
				TBureauOperationFacadeTalk.GetInstance().SetAdminSignature(Signature);
				Result = 0;
			}
			return Result;
		}

		/// <summary>
		/// Compares the stored server version fields against 2015.2.0.
		/// </summary>
		public override bool CheckServerVersion(int MajorVersion, int MinorVersion)
		{
			return TTigerUtils.VersionIsEarlierOrEqualTo(2015, 
				2, 0, FServerMajorVersion, 
				FServerMinorVersion, FServerPatchVersion);
		}

		/// <summary>
		/// Non-zero from the server means the client exists.
		/// </summary>
		public override bool ClientExists(string aCustId)
		{
			return (short) TBureauBasicFacadeTalk.GetInstance().ClientExists(aCustId) != 0;
		}

		/// <summary>
		/// Asks the server to create a fiscal year for the client. The result is not checked.
		/// </summary>
		public void CreateFiscalYear([In] string ClientGuid, [In] string PeriodDescription)
		{
			TBureauOperationFacadeTalk.GetInstance().CreateFiscalYear(ClientGuid, 
				PeriodDescription);
		}

		/// <summary>
		/// Returns 0 when an operation of the stage's type exists for the person and period, and 1
		/// otherwise, including when no operation type is found.
		/// </summary>
		public override int CustServiceStageExists([In] string period_id, [In] string person_id, 
			int service_id, int stage_id)
		{
			int Result = 1;
			int OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(service_id, stage_id);
			if (OperationTypeId >= 0 && (short) TBureauOperationFacadeTalk.GetInstance().OperationExists(
				person_id, period_id, OperationTypeId) != 0)
				Result = 0;
			return Result;
		}

		/// <summary>
		/// Always false on this connection.
		/// </summary>
		public override bool FileExistsCSS([In] string ACustID, [In] string APeriodID, [In] string AFilename)
		{
			return false;
		}

		public override string GetAdministratorGuid([In] string Signature)
		{
			return TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(Signature);
		}

		/// <summary>
		/// Clears and refills the shared Tiger.AdministratorList and returns that same instance,
		/// which DoGetPerson searches during imports. Because of the Clear, a null server response
		/// leaves the list empty rather than unchanged.
		/// </summary>
		public TTiAdministratorInfoList GetAdministratorList()
		{
			object Administrators = TBureauBasicFacadeTalk.GetInstance().Administrators();
			TTiAdministratorInfoList Result = Tiger.AdministratorList;
			Result.Clear();
			if (!Variants.VarIsNull(Administrators)) {
				int LowBound = Variants.VarArrayLowBound(Administrators, 1);
				int HighBound = Variants.VarArrayHighBound(Administrators, 1);
				for (int i = LowBound; i <= HighBound; i++) {
					object Item = OleVariantHelper.get_Items(Administrators, new int[] { i, 0 });
					object Intf;
					if (SysUtils.Supports(Item, typeof(BureauServerNetToComAPI.IBureauAdministrator).TypeHandle, out Intf)) {
						BureauServerNetToComAPI.IBureauAdministrator Administrator = Intf as BureauServerNetToComAPI.IBureauAdministrator;
						TTiAdministratorInfo AdministratorInfo = new TTiAdministratorInfo(Administrator.PersonGuid, Administrator.Name, Administrator.Signature, Administrator.EmploymentNumber);
						Result.Add(AdministratorInfo);
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Formats the id in braces and loads the client only when the server confirms it exists.
		/// It returns null otherwise or when GetClient gives nothing.
		/// </summary>
		public override TtiCustomClient GetClient(Guid aCust_Id)
		{
			TtiCustomClient Result = null;
			string ClientGuid = aCust_Id.ToString("B");
			if ((short) TBureauBasicFacadeTalk.GetInstance().ClientExists(ClientGuid) != 0) {
				BureauServerNetToComAPI.IBureauPerson BureauPerson = TBureauBasicFacadeTalk.GetInstance().GetClient(ClientGuid);
				if (BureauPerson != null)
					Result = DoGetPerson(BureauPerson, ClientGuid);
			}
			return Result;
		}

		/// <summary>
		/// Returns null; callers get no stage list from this connection.
		/// </summary>
		public override TObjectList GetCustStageList(string PersonId, string PeriodId, 
			int ServiceId)
		{
			return null;
		}

		/// <summary>
		/// Returns null; no status list is provided here.
		/// </summary>
		public override TTiStatusList GetCustStageStatusList(string PersonId, string PeriodId, 
			int ServiceId, int StageID)
		{
			return null;
		}

		/// <summary>
		/// Lists document files for the query after a successful Tiger.Login. It returns an empty
		/// list when login fails. The server call used depends on the query's parent or official
		/// flags and on the ShowNewByraForteckning functionality. Entries whose file is not on disk
		/// are dropped.
		/// </summary>
		public override TCyveviaFileInfoList GetFileInfoList(TCyveviaFileInfoQueryArgs fileInfoQueryArgs)
		{
			TCyveviaFileInfoList Result = new TCyveviaFileInfoList();
			string FileExtension = null, Ssn = null, ClientId = null;
			int FiscalYearEndMonth = 0;
			string SearchString = null;
			int SystemFilter = 0;
			string AdminId = null;
			if (Tiger.Login()) {
				bool ShowNewByraForteckning = (short) GetFunctionalityState("ShowNewByraForteckning") != 0;
				ReadQueryArgs(fileInfoQueryArgs, ref FileExtension, ref Ssn, ref ClientId, ref FiscalYearEndMonth, ref SearchString, ref SystemFilter, ref AdminId);
				object DocumentInfos;
				// The parent and official flags take precedence over the functionality switch and
				// are sent as WordBool values, with -1 for true.
				if (fileInfoQueryArgs.ClientsHasThisParent || 
					fileInfoQueryArgs.ClientsAreClientOfficialsTo) {
					DocumentInfos = TBureauOperationFacadeTalk.GetInstance().GetListOfCyveviaDocumentInfo_3(FileExtension, 
						Ssn, ClientId, FiscalYearEndMonth, SearchString, SystemFilter, 
						AdminId, (WordBool) (short) (fileInfoQueryArgs.ClientsHasThisParent ? -1 : 0), 
						(WordBool) (short) (fileInfoQueryArgs.ClientsAreClientOfficialsTo ? -1 : 0));
				} else if (ShowNewByraForteckning) {
					DocumentInfos = TBureauOperationFacadeTalk.GetInstance().GetListOfCyveviaDocumentInfo_2(FileExtension, 
						Ssn, ClientId, FiscalYearEndMonth, SearchString, SystemFilter, 
						AdminId);
				} else {
					DocumentInfos = TBureauOperationFacadeTalk.GetInstance().GetListOfCyveviaDocumentInfo(FileExtension, 
						Ssn, ClientId, FiscalYearEndMonth);
				}
				if (!Variants.VarIsNull(DocumentInfos)) {
					int LowBound = Variants.VarArrayLowBound(DocumentInfos, 1);
					int HighBound = Variants.VarArrayHighBound(DocumentInfos, 1);
					for (int i = LowBound; i <= HighBound; i++) {
						object Item = OleVariantHelper.get_Items(DocumentInfos, new int[] { i, 0 });
						object Intf;
						if (SysUtils.Supports(Item, typeof(BureauServerNetToComAPI.IBureauCyveviaDocumentInfo).TypeHandle, out Intf)) {
							BureauServerNetToComAPI.IBureauCyveviaDocumentInfo DocumentInfo = Intf as BureauServerNetToComAPI.IBureauCyveviaDocumentInfo;
							TCyveviaFileInfo FileInfo = new TCyveviaFileInfo();
							FileInfo.AbsoluteFilePath = DocumentInfo.AbsoluteFilePath;
							// Entries whose file is missing are freed immediately, because the
							// result list never takes ownership of them.
							if (SysUtils.FileExists(FileInfo.AbsoluteFilePath)) {
								string LastChangedDate = null;
								// In Delphi format strings, mm following yyyy means month, so the
								// date is written year-month-day.
								SysUtils.DateTimeToString(ref LastChangedDate, "yyyy-mm-dd", (TDateTime) DocumentInfo.LatestUpdateDate);
								FileInfo.LastChangedDateStr = LastChangedDate;
								FileInfo.Description = DocumentInfo.Description;
								FileInfo.CreatedBy = DocumentInfo.CreatedBy;
								FileInfo.ClientGuid = DocumentInfo.ClientGuid;
								FileInfo.ClientFullName = DocumentInfo.ClientFullName;
								FileInfo.ClientSsn = DocumentInfo.ClientSsn;
								FileInfo.FiscalYearId = DocumentInfo.FiscalYearDescription;
								FileInfo.PeriodId = DocumentInfo.PeriodDescription;
								// The client number is available only from the newer query, so it
								// is blank otherwise.
								if (ShowNewByraForteckning) {
									FileInfo.ClientNumber = DocumentInfo.ClientNumber;
								}else
								{
									FileInfo.ClientNumber = SysUtils.EmptyStr;
								}
								Result.Add(FileInfo);
							} else {
								FileInfo.Free();
							}
						}
					}
				}
			}
			return Result;
		}

		public override string GetFiscalYearId([In] string person_id, int Year, int Month)
		{
			return TBureauOperationFacadeTalk.GetInstance().GetFiscalYearDescription(
				person_id, Year, Month);
		}

		/// <summary>
		/// ShowNewByraForteckning is answered locally: it is on when the stored server version is
		/// at least 2015.1.1. Every other functionality id is passed to the server.
		/// </summary>
		public WordBool GetFunctionalityState([In] string FunctionalityId)
		{
			if (FunctionalityId == "ShowNewByraForteckning")
				return (WordBool) (short) (TTigerUtils.VersionIsEarlierOrEqualTo(2015, 
					1, 1, FServerMajorVersion, 
					FServerMinorVersion, FServerPatchVersion) ? -1 : 0);
			else
				return TBureauBasicFacadeTalk.GetInstance().GetFunctionalityState(FunctionalityId);
		}

		/// <summary>
		/// Converts a period id into the short annual-report form of the period description.
		/// </summary>
		public override string GetPeriodDescription([In] string period_id)
		{
			return TPeriodDescriptionHelper.ToShortPeriodDescription(TPeriodType.ptArsredovisning, 
				period_id);
		}

		public override string GetPeriodId(TDateTime StartDate, TDateTime StopDate)
		{
			return TPeriodDescriptionHelper.ToPeriodDescription(StartDate, StopDate);
		}

		/// <summary>
		/// Picks the fiscal year type whose start month equals the month of StartDate. For example,
		/// a start date in month 7 selects the first type whose start month is 7. If there is no
		/// match, or if the year formats as 1899 (where Delphi's zero TDateTime falls), the first
		/// id in cFiscalYearTypeIds is returned.
		/// </summary>
		public override int GetPeriodIdType(TDateTime StartDate, TDateTime StopDate)
		{
			int Result = cFiscalYearTypeIds[0];
			bool Found = false;
			ushort Year = 0, Month = 0, Day = 0;
			string YearText = SysUtils.FormatDateTime("yyyy", StartDate);
			if (YearText != "1899") {
				SysUtils.DecodeDate(StartDate, ref Year, ref Month, ref Day);
				KlientDefinitionsUnit.TFiscalYearType FiscalYearType;
				for (FiscalYearType = KlientDefinitionsUnit.TFiscalYearType.ftJanDec; (int) FiscalYearType < cFiscalYearTypeStartMonths.Length; FiscalYearType++) {
					if (Month == cFiscalYearTypeStartMonths[(int) FiscalYearType]) {
						Found = true;
						break;
					}
				}
				// FiscalYearType is only valid when Found is true. Without the flag, the loop
				// would leave it one past the last table index.
				if (Found)
					Result = cFiscalYearTypeIds[(int) FiscalYearType];
			}
			return Result;
		}

		/// <summary>
		/// Like GetClient, but it checks PersonExists and loads through GetPerson, so it also
		/// returns persons who are not clients.
		/// </summary>
		public override TtiCustomClient GetPerson(string PersonGuid)
		{
			TtiCustomClient Result = null;
			if ((short) TBureauBasicFacadeTalk.GetInstance().PersonExists(PersonGuid) != 0) {
				BureauServerNetToComAPI.IBureauPerson BureauPerson = TBureauBasicFacadeTalk.GetInstance().GetPerson(PersonGuid);
				if (BureauPerson != null)
					Result = DoGetPerson(BureauPerson, PersonGuid);
			}
			return Result;
		}

		public override string GetPersonId([In] string person_name, [In] string pers_org_number)
		{
			return TBureauBasicFacadeTalk.GetInstance().GetPersonGuid(person_name, pers_org_number);
		}

		/// <summary>
		/// Looks a person up by MNE number. The guid comes from the returned person because the
		/// caller does not supply one. It returns null when nothing is found.
		/// </summary>
		public TtiCustomClient GetPersonOnMNENumber(string MNENumber)
		{
			TtiCustomClient Result = null;
			BureauServerNetToComAPI.IBureauPerson BureauPerson = TBureauBasicFacadeTalk.GetInstance().GetPersonOnMNENumber(MNENumber);
			if (BureauPerson != null)
				Result = DoGetPerson(BureauPerson, BureauPerson.PersonGuid);
			return Result;
		}

		/// <summary>
		/// Replaces List's contents with the light person records that match the SSN. If List is
		/// null or the server returns null, List is left untouched rather than cleared.
		/// </summary>
		public override void GetPersons(string anSsn, ref TtiPersonLightList List)
		{
			object PersonDataList = TBureauBasicFacadeTalk.GetInstance().GetListOfPersonData(anSsn);
			if (List != null && !Variants.VarIsNull(PersonDataList)) {
				List.Clear();
				int LowBound = Variants.VarArrayLowBound(PersonDataList, 1);
				int HighBound = Variants.VarArrayHighBound(PersonDataList, 1);
				for (int i = LowBound; i <= HighBound; i++) {
					object Item = OleVariantHelper.get_Items(PersonDataList, new int[] { i, 0 });
					object Intf;
					if (SysUtils.Supports(Item, typeof(BureauServerNetToComAPI.IBureauPersonData).TypeHandle, out Intf)) {
						BureauServerNetToComAPI.IBureauPersonData PersonData = Intf as BureauServerNetToComAPI.IBureauPersonData;
						TtiPersonLight PersonLight = new TtiPersonLight();
						PersonLight.person_id = PersonData.PersonGuid;
						PersonLight.Name = PersonData.Name;
						PersonLight.Ssn = PersonData.Ssn;
						List.Add(PersonLight);
					}
				}
			}
		}

		public string GetRepositoryPath()
		{
			return TBureauBasicFacadeTalk.GetInstance().GetRepositoryPath();
		}

		/// <summary>
		/// Resolves the stage's operation type and returns the server's document folder for it with
		/// a trailing path delimiter. LocalRoot is not used in building the path.
		/// </summary>
		public override string GetServicePath(string PersonId, string PeriodId, int ServiceId, 
			int StageId, string LocalRoot)
		{
			int OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(ServiceId, 
				StageId);
			return SysUtils.IncludeTrailingPathDelimiter(TBureauOperationFacadeTalk.GetInstance().GetDocumentFolderPath(
				PersonId, PeriodId, OperationTypeId));
		}

		/// <summary>
		/// Returns 0 only when the stage's operation both exists and is closed for the person and
		/// period, and 1 otherwise.
		/// </summary>
		public override int GetStatusFromCustServiceStage([In] string person_id, [In] string period_id, 
			int service_id, int stage_id)
		{
			int Result = 1;
			int OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(service_id, 
				stage_id);
			if (OperationTypeId >= 0 && (short) TBureauOperationFacadeTalk.GetInstance().OperationExists(
				person_id, period_id, OperationTypeId) != 0 && (short) TBureauOperationFacadeTalk.GetInstance().IsOperationClosed(
				person_id, period_id, OperationTypeId) != 0)
				Result = 0;
			return Result;
		}

		public override void GetSystemFilterInfo([In] string AdminGuid, 
			out int ChosenSystemFilter, out WordBool IsVersionWithOffice)
		{
			// The base call runs first, and the fixed values are then set before the server call
			// writes its own results into the out parameters.
			base.GetSystemFilterInfo(AdminGuid, out ChosenSystemFilter, out IsVersionWithOffice);
			ChosenSystemFilter = 2;
			IsVersionWithOffice = (WordBool)(-1);
			TBureauBasicFacadeTalk.GetInstance().GetSystemFilterInfo(
				AdminGuid, out ChosenSystemFilter, out IsVersionWithOffice);
		}

		/// <summary>
		/// PeriodYearEnd must be numeric, because StrToInt raises on anything else. The fiscal year
		/// id is kept only when an NE declaration operation exists for it; otherwise the result is
		/// empty.
		/// </summary>
		public override string GetTaxPeriod([In] string CustId, [In] 
			string PeriodYearEnd)
		{
			// Month 0 is passed together with the year to ask for the fiscal year description.
			string Result = GetFiscalYearId(CustId, SysUtils.StrToInt(PeriodYearEnd), 0);
			if (!string.IsNullOrEmpty(Result)) {
				int OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(cServiceTypeIds[(int) KlientDefinitionsUnit.TServiceType.setSkattDeklaration], 
					cStageTypeIds[(int) KlientDefinitionsUnit.TStageType.stSkattDeklarationNE]);
				if (OperationTypeId < 0 || (short) TBureauOperationFacadeTalk.GetInstance().OperationExists(CustId, 
					Result, OperationTypeId) == 0)
					Result = SysUtils.EmptyStr;
			}
			return Result;
		}

		/// <summary>
		/// Loads company roles lazily. Roles are fetched from the server only when the person has
		/// none yet, so a second call reuses the loaded collection.
		/// </summary>
		public override void InitCompanyRoles(TtiJuridicalPerson Person, string PeriodId)
		{
			if (Person.CompanyRoles == null) {
				Person.CompanyRoles = new TTiCompanyRoles();
				GetCompanyRoles(Person.ClientId.ToString("B"), PeriodId, Person.CompanyRoles);
			}
		}

		/// <summary>
		/// Same lazy load as InitCompanyRoles, but for any client type. The empty default period is
		/// passed straight through to the server.
		/// </summary>
		public void InitPersonWithRoles(TtiCustomClient Person, [DefaultParameterValue("")] 
			string PeriodId)
		{
			if (Person.CompanyRoles == null) {
				Person.CompanyRoles = new TTiCompanyRoles();
				GetCompanyRoles(Person.ClientId.ToString("B"), PeriodId, Person.CompanyRoles);
			}
		}

		/// <summary>
		/// Returns 0 when the server recognises the signature as an administrator, and 1 otherwise.
		/// </summary>
		public override int IsAdministrator([In] string Signature)
		{
			int Result = 1;
			if ((short) TBureauBasicFacadeTalk.GetInstance().IsAdministrator(
				Signature) != 0)
				Result = 0;
			return Result;
		}

		/// <summary>
		/// Any exception from the server is shown to the user and reported as false.
		/// </summary>
		public override bool IsBureauFile([In] string FilePath)
		{
			bool Result;
			try {
				Result = (short) TBureauOperationFacadeTalk.GetInstance().IsBureauFile(
					FilePath) != 0;
			}
			catch (Exception E) {
				Result = false;
				ShowExceptionMessage(E);
            }
            return Result;
        }

		/// <summary>
		/// Takes the administrator name and password from the command line when none is set, then
		/// tries a server login. If that fails, it shows the password dialog. Only a confirmed
		/// dialog updates the stored name and password, and Result then reflects whether the dialog
		/// was confirmed.
		/// </summary>
		public override bool Login()
		{
			if (string.IsNullOrEmpty(Tiger.AdministratorName)) {
				Tiger.AdministratorName = TTigerCommandLineParameters.GetInstance().DbUserName;
				Tiger.AdministratorPassword = TTigerCommandLineParameters.GetInstance().UserPassword;
			}
			bool Result = false;
			if (!string.IsNullOrEmpty(Tiger.AdministratorName))
				Result = AdministratorLogin(AdministratorName, AdministratorPassword) == 0;
			if (!Result) {
				string UserName = AdministratorName;
				string UserPassword = AdministratorPassword;
				Result = TTiPasswordDlg.ShowDlg(TTiPasswordDlg.MetaTTiPasswordDlg.Instance, this, 
					ref UserName, ref UserPassword);
				if (Result) {
					AdministratorName = UserName;
					AdministratorPassword = UserPassword;
				}
			}
			return Result;
		}

		/// <summary>
		/// Updates an existing client. It reads the server person, overwrites fields that differ,
		/// pushes the person, and then synchronises addresses, phone numbers and, for juridical
		/// clients, company roles. Each step runs only if the previous one succeeded. It returns
		/// false when the client is null or not present on the server.
		/// </summary>
		public override bool ModifyClient(TtiCustomClient aClient, string PeriodId)
		{
			bool Result = false;
			if (aClient != null && (short) TBureauBasicFacadeTalk.GetInstance().ClientExists(aClient.ClientId.ToString(
				"B")) != 0) {
				BureauServerNetToComAPI.IBureauPerson BureauPerson = TBureauBasicFacadeTalk.GetInstance().GetPerson(
					aClient.ClientId.ToString("B"));
				if (BureauPerson != null) {
					// The compare-before-assign pattern sets a server property only when the value
					// differs.
					if (aClient.IsPrivatePerson()) {
						if (BureauPerson.FirstName != (aClient as TtiNaturalPerson).Name)
							BureauPerson.FirstName = (aClient as TtiNaturalPerson).Name;
						if (BureauPerson.LastName != (aClient as TtiNaturalPerson).Surename)
							BureauPerson.LastName = (aClient as TtiNaturalPerson).Surename;
						if (BureauPerson.LkfCityOfResidence != (aClient as TtiNaturalPerson).HomeSite)
							BureauPerson.LkfCityOfResidence = (aClient as TtiNaturalPerson).HomeSite;
						if (BureauPerson.LkfParish != (aClient as TtiNaturalPerson).LKF.Parish)
							BureauPerson.LkfParish = (aClient as TtiNaturalPerson).LKF.Parish;
						if (BureauPerson.LkfCode != (aClient as TtiNaturalPerson).LKF.Code)
							BureauPerson.LkfCode = (aClient as TtiNaturalPerson).LKF.Code;
						if (BureauPerson.LkfMunicipality != (aClient as TtiNaturalPerson).LKF.Municipality)
							BureauPerson.LkfMunicipality = (aClient as TtiNaturalPerson).LKF.Municipality;
					}
					// This switch runs for every client type, and only the three listed types
					// carry extra share or parent company fields.
					switch (aClient.PersonType) {
						case TPersonType.ptCorporation:
							if (BureauPerson.NoOfAStocks != (aClient as TtiCorporation).NoOfAShares)
								BureauPerson.NoOfAStocks = (aClient as TtiCorporation).NoOfAShares;
							if (BureauPerson.NoOfAStockVotes != (aClient as TtiCorporation).NoOfAVotes)
								BureauPerson.NoOfAStockVotes = (aClient as TtiCorporation).NoOfAVotes;
							if (BureauPerson.NoOfBStocks != (aClient as TtiCorporation).NoOfBShares)
								BureauPerson.NoOfBStocks = (aClient as TtiCorporation).NoOfBShares;
							if (BureauPerson.NoOfBStockVotes != (aClient as TtiCorporation).NoOfBVotes)
								BureauPerson.NoOfBStockVotes = (aClient as TtiCorporation).NoOfBVotes;
							if (BureauPerson.ParentCompanySsn != (aClient as TtiCorporation).ParentCompanySSN)
								BureauPerson.ParentCompanySsn = (aClient as TtiCorporation).ParentCompanySSN;
							if (BureauPerson.TotalShareCapital != (aClient as TtiCorporation).ShareValue)
								BureauPerson.TotalShareCapital = (aClient as TtiCorporation).ShareValue;
							break;

						case TPersonType.ptPartership:
							if (BureauPerson.ParentCompanySsn != (aClient as TtiPartnership).ParentCompanySSN)
								BureauPerson.ParentCompanySsn = (aClient as TtiPartnership).ParentCompanySSN;
							break;

						case TPersonType.ptLimitedPartnership:
							if (BureauPerson.ParentCompanySsn != (aClient as TtiLimitedPartnership).ParentCompanySSN)
								BureauPerson.ParentCompanySsn = (aClient as TtiLimitedPartnership).ParentCompanySSN;
							break;
					}
					if (BureauPerson.CompanyTypeId != ToBureauCompanyType(aClient.PersonType))
						BureauPerson.CompanyTypeId = ToBureauCompanyType(aClient.PersonType);
					if (aClient.IsJuridicalPerson()) {
						if (BureauPerson.CompanyName != (aClient as TtiJuridicalPerson).JuridicalName)
							BureauPerson.CompanyName = (aClient as TtiJuridicalPerson).JuridicalName;
						if (BureauPerson.HeadQuarter != (aClient as TtiJuridicalPerson).HeadQuarter)
							BureauPerson.HeadQuarter = (aClient as TtiJuridicalPerson).HeadQuarter;
						if (BureauPerson.NoOfEmployeesMale != (aClient as TtiJuridicalPerson).NoOfMen)
							BureauPerson.NoOfEmployeesMale = (aClient as TtiJuridicalPerson).NoOfMen;
						if (BureauPerson.NoOfEmployeesFemale != (aClient as TtiJuridicalPerson).NoOfWomen)
							BureauPerson.NoOfEmployeesFemale = (aClient as TtiJuridicalPerson).NoOfWomen;
						if (BureauPerson.CompanyRegistrationDate != (DateTime) (aClient as TtiJuridicalPerson).RegistrationDate)
							BureauPerson.CompanyRegistrationDate = (DateTime) (aClient as TtiJuridicalPerson).RegistrationDate;
						if (BureauPerson.BranchOfTrade != (aClient as TtiJuridicalPerson).SNIName)
							BureauPerson.BranchOfTrade = (aClient as TtiJuridicalPerson).SNIName;
						if (BureauPerson.TurnOver != (aClient as TtiJuridicalPerson).theTurnover)
							BureauPerson.TurnOver = (aClient as TtiJuridicalPerson).theTurnover;
					}
					if (BureauPerson.Email != aClient.Email)
						BureauPerson.Email = aClient.Email;
					if (BureauPerson.Url != aClient.Url)
						BureauPerson.Url = aClient.Url;
					if (BureauPerson.Ssn != aClient.Ssn)
						BureauPerson.Ssn = aClient.Ssn;
					if (BureauPerson.AccountingClassId != aClient.AccountingClassId)
						BureauPerson.AccountingClassId = aClient.AccountingClassId;
					// These four properties are assigned unconditionally, without the comparison
					// used for the other fields.
					BureauPerson.IsClient = aClient.IsClient;
					BureauPerson.IsActiveClient = aClient.IsActiveClient;
					BureauPerson.IsLiquidated = aClient.IsLiquidated;
					BureauPerson.MNENumber = aClient.MNENumber;
					if (BureauPerson.TaxAuthorityAddress != aClient.TaxAuthority.AddressLine1)
						BureauPerson.TaxAuthorityAddress = aClient.TaxAuthority.AddressLine1;
					if (BureauPerson.TaxAuthorityCode != aClient.TaxAuthority.Code)
						BureauPerson.TaxAuthorityCode = aClient.TaxAuthority.Code;
					if (BureauPerson.TaxAuthorityPostalAddress != aClient.TaxAuthority.Location)
						BureauPerson.TaxAuthorityPostalAddress = aClient.TaxAuthority.Location;
					if (BureauPerson.TaxAuthorityName != aClient.TaxAuthority.Name)
						BureauPerson.TaxAuthorityName = aClient.TaxAuthority.Name;
					if (BureauPerson.FiscalYearTypeId != aClient.PeriodtypeId)
						BureauPerson.FiscalYearTypeId = aClient.PeriodtypeId;
					if (BureauPerson.ClientNumber != aClient.CustomerNumber)
						BureauPerson.ClientNumber = aClient.CustomerNumber;
					string AdministratorGuid;
					// The client's own admin signature is preferred over the logged-in
					// administrator when resolving the guid passed to UpdatePerson.
					if (!string.IsNullOrEmpty(aClient.Admin))
						AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(aClient.Admin);
					else
						AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(
							Tiger.AdministratorName);
					// During import the suffix is added even when the lookup returned an empty
					// guid. The emptiness check below then always passes, and the suffixed value
					// is what UpdatePerson receives.
					if (Tiger.IsImporting)
						AdministratorGuid += "/fileimport";
					if (!string.IsNullOrEmpty(AdministratorGuid)) {
						// The person's stored administrator is filled only when the server has
						// none, so an existing assignment is kept.
						if (string.IsNullOrEmpty(BureauPerson.AdministratorGuid))
							BureauPerson.AdministratorGuid = AdministratorGuid;
						Result = (short) TBureauBasicFacadeTalk.GetInstance().UpdatePerson(BureauPerson, 
							AdministratorGuid) != 0;
						if (Result)
							Result = UpdateAddresses(BureauPerson.PersonGuid, aClient.Addresses);
						if (Result)
							Result = UpdatePhoneNumbers(BureauPerson.PersonGuid, aClient.Phonenumbers);
						// Company roles are synchronised only for juridical persons that are
						// marked as clients.
						if (Result && aClient.IsClient && aClient.IsJuridicalPerson())
							UpdateCompanyRoles(BureauPerson, (TtiJuridicalPerson) aClient, PeriodId);
					}
				}
			}
			return Result;
		}

		public override bool PersonExists(string aPersonId)
		{
			return (short) TBureauBasicFacadeTalk.GetInstance().PersonExists(aPersonId) != 0;
		}

		/// <summary>
		/// Returns 1 when a person with this name and organisation number exists, and 0 otherwise.
		/// </summary>
		public override int PersonWithNameAndOrg_numberExists([In] string person_name, 
			[In] string pers_org_number, [In] string person_id)
		{
			int Result = 0;
			if ((short) TBureauBasicFacadeTalk.GetInstance().PersonExists(
				person_name, pers_org_number, person_id) != 0)
				Result = 1;
			return Result;
		}

		/// <summary>
		/// Wraps AddCustServiceStage with status 0 and empty paths, turning its 0-on-success into a
		/// WordBool that is true (-1) on success.
		/// </summary>
		public WordBool SaveDocumentInfo(string ClientGuid, string PeriodDescr, string DocumentPath, 
			int ServiceId, int StageId, string DocumentDescription, string AdminSign)
		{
			int StageResult = AddCustServiceStage(PeriodDescr, ClientGuid, ServiceId, StageId, 
				0, DocumentPath, SysUtils.EmptyStr, 
				SysUtils.EmptyStr, SysUtils.EmptyStr, AdminSign, DocumentDescription);
			return (WordBool) (short) (StageResult == 0 ? -1 : 0);
		}

		/// <summary>
		/// Like AddCustServiceStage, but it returns a WordBool and also passes an operation
		/// administrator and an overwrite flag to the server. It stays true for "PARAM_NO_CHANGE"
		/// and becomes false when the operation type is 0 or the server returns 0.
		/// </summary>
		public WordBool SaveDocumentInfoInFileimport([In] string ClientGuid, 
			[In] string DocumentPath, int ServiceId, int StageId, [In] string PeriodDescr, 
			[In] string DocumentDescription, [In] string AdminSign, 
			[In] string OperationAdminGuid, WordBool OverwriteOperationAdmin)
		{
			WordBool Result = (WordBool)(-1);
			if (DocumentPath != "PARAM_NO_CHANGE") {
				int OperationTypeId = TBureauOperationFacadeTalk.GetInstance().GetOperationTypeId(ServiceId, 
					StageId);
				string AdministratorGuid = TBureauBasicFacadeTalk.GetInstance().GetAdministratorGuid(AdminSign);
				if (OperationTypeId == 0 || (short) TBureauOperationFacadeTalk.GetInstance().SetDocumentInfo_2(ClientGuid, 
					DocumentPath, OperationTypeId, PeriodDescr, DocumentDescription, AdministratorGuid, OperationAdminGuid, OverwriteOperationAdmin) ==
					 0)
					Result = (WordBool) 0;
			}
			return Result;
		}

		public override void SetLastOpenedFileInfo([In] string AdminGuid, 
			[In] string FilePath)
		{
			TBureauOperationFacadeTalk.GetInstance().SetLastOpenedDocumentInfo(
				AdminGuid, FilePath);
		}

		/// <summary>
		/// The base class always records the id. The facades are told only while the bureau
		/// connection flag is set and the id is non-zero.
		/// </summary>
		public override void SetSystemTypeId(int ASystemTypeId)
		{
			base.SetSystemTypeId(ASystemTypeId);
			if (TBureauFlagManager.GetInstance().IsBureauConnected && 
				ASystemTypeId != 0) {
				TBureauBasicFacadeTalk.GetInstance().SetSystemTypeId(ASystemTypeId);
				TBureauOperationFacadeTalk.GetInstance().SetSystemTypeId(ASystemTypeId);
			}
		}

		/// <summary>
		/// Reports srOk when adding the stage document succeeds. On failure it checks whether the
		/// stage exists and returns srUnknownErrorUpdating if it does or srUnknownErrorAdding if it
		/// does not.
		/// </summary>
		public override NjConstUnit.TStageResult UpdateCustServiceStage([In] string period_id, 
			[In] string person_id, int service_id, int stage_id, int status_id, [In] 
			string Filename, [In] string DefaultPath, [In] 
			string service_admin, [In] string stage_admin, [In] 
			string User_signature, [DefaultParameterValue(true)] bool AddIfMissing, [DefaultParameterValue("")] 
			string Description)
		{
			TStageResult Result = TStageResult.srOk;
			if (AddCustServiceStage(period_id, person_id, service_id, stage_id, status_id, 
				Filename, DefaultPath, service_admin, stage_admin, User_signature, Description) !=
				 0)
				if (CustServiceStageExists(period_id, person_id, service_id, stage_id) == 0)
					Result = TStageResult.srUnknownErrorUpdating;
				else
					Result = TStageResult.srUnknownErrorAdding;
			return Result;
		}

		/// <summary>
		/// Sends the document to the server with operation type 0 and no period, unless FileName is
		/// "PARAM_NO_CHANGE".
		/// </summary>
		public override void UpdateNJABDocument([In] string DocumentID, 
			[In] string FileName, [In] string Description, 
			int Status, [In] string AdministratorID, [In] 
			string CustomerID)
		{
			int OperationTypeId = 0;
			if (FileName != "PARAM_NO_CHANGE")
				TBureauOperationFacadeTalk.GetInstance().SetDocumentInfo(CustomerID, 
					FileName, OperationTypeId, SysUtils.EmptyStr, Description, AdministratorID);
		}

		/// <summary>
		/// Does nothing for this connection.
		/// </summary>
		public override void UpdateTaxReturn([In] string cust_id, [In] 
			string period_id, bool use_adb_media, int respite_type_id)
		{
		}

		/// <summary>
		/// Always reports 1.
		/// </summary>
		public override int AddServiceStage(int service_id, int stage_id)
		{
			return 1;
		}

		/// <summary>
		/// No COM pointer is offered here.
		/// </summary>
		public override IDispatch GetCompisPointer()
		{
			return null;
		}

		/// <summary>
		/// Always returns a false WordBool.
		/// </summary>
		public override WordBool HasTaxPeriod([In] string CustId, [In] 
			string PeriodYearEnd)
		{
			return (WordBool) 0;
		}

		/// <summary>
		/// Does nothing for this connection.
		/// </summary>
		public override void NotifyClients(int nfNumber)
		{
		}

		/// <summary>
		/// Copies the query fields into the separate variables that the
		/// GetListOfCyveviaDocumentInfo variants take as arguments.
		/// </summary>
		private static void ReadQueryArgs(TCyveviaFileInfoQueryArgs fileInfoQueryArgs, ref string FileExtension, 
			ref string Ssn, ref string ClientId, ref int FiscalYearEndMonth, ref string 
			SearchString, ref int SystemFilter, ref string AdminId)
		{
			FileExtension = fileInfoQueryArgs.FileExtension;
			Ssn = fileInfoQueryArgs.Ssn;
			ClientId = fileInfoQueryArgs.ClientId;
			FiscalYearEndMonth = fileInfoQueryArgs.FiscalYearEndMonth;
			SearchString = fileInfoQueryArgs.SearchString;
			SystemFilter = fileInfoQueryArgs.SystemFilter;
			AdminId = fileInfoQueryArgs.AdminId;
		}
	}
}
