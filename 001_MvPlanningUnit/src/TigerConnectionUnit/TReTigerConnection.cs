/*
 * Moves client data in both directions between the audit application's storage unit and the bureau
 * client register, which is reached through the TTigerConnection base class. ReadDataFromTiger
 * runs ReadClientData, which fetches the client and copies its name, ids, financial year, contact
 * details and company roles into the storage through CompData setters. WriteDataToTiger goes the
 * other way: it merges storage values into a bureau person with UpdatePersonData or
 * SetDataFromBureau, then saves it with WritePersonToTiger. The TTiClientInfo passed along carries
 * the person and period ids, the GUIDs of the post address and of phone types -1 and -5, and the
 * statuses of stages -6, -37 and -38, so later calls match the same bureau records. The
 * constructor publishes the instance as the global ReTiger, which several static members use, and
 * static helpers build the NOR and DAN company-type lists.
 */
namespace TigerConnectionUnit {
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    
    
    [Borland.Delphi.TUnitNameAttribute("TigerConnectionUnit")]
    public partial class TReTigerConnection : tiTigerConnectionUnit.TTigerConnection {
        /// <summary>
        /// Read only by AddOnFileToBasFormCollection, where its value seeds a local variable that
        /// ReadExclusiveStorage then replaces through an out argument.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FTiAppStorageUnit;
        
        /// <summary>
        /// Returns the application's active storage unit and does not read FTiAppStorageUnit.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit GetTiAppStorageUnit() {
            return AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
        }
        
        /// <summary>
        /// Fills the storage unit and ClientInfo from the bureau client named by
        /// ClientInfo.PersonId. The steps run in a fixed order. The period id is found first
        /// because the status lookups and the financial-year text need it. SetFYearOnBAS runs
        /// before SetDataFromBureau because SetDataFromBureau reads the storage's financial-year
        /// strings for the role lookup.
        /// </summary>
        internal void ReadClientData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo) {
            tiCustomClientUnit.TtiCustomClient Client = null;
            // The || short-circuits, so Login is attempted only when IsBureauUsed is true; without
            // a bureau the read continues with no login, and when Login fails nothing below runs.
            if ((!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() || base.Login())) {
                if ((ClientInfo.PersonId != "")) {
                    // ClientExists is checked before any client field in the storage changes, so
                    // an unknown id leaves those fields as they were.
                    if (base.ClientExists(ClientInfo.PersonId)) {
                        // The period id is written back into ClientInfo, so the status reads below
                        // and a later WritePersonToTiger use the same period.
                        ClientInfo.PeriodId = this.GetCurrentPeriodId(AppStorageUnit, ClientInfo.PersonId);
                        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                            AuditStorageUnit.TAuditStorageUnit AuditStorage = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
                            int OperationClosed = 0;
                            if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                                // A status of zero from the stage -6 lookup under -3 marks the
                                // operation as closed. Example: status 0 gives
                                // IsBureauOperationClosed = true, while status 2 gives false.
                                if (base.GetStatusFromCustServiceStage(ClientInfo.PersonId, ClientInfo.PeriodId, -3, -6) == 0) {
                                    OperationClosed = 1;
                                }
                            }
                            // The flag is set only when the bureau is connected; otherwise it
                            // keeps its previous value.
                            AuditStorage.IsBureauOperationClosed = (OperationClosed == 1);
                        }
                        // PersonId is a GUID string, and StringToGUID raises if it is not in GUID
                        // form, which stops the rest of the read.
                        Client = base.GetClient(Borland.Vcl.Units.SysUtils.StringToGUID(ClientInfo.PersonId));
                        CompDataUnit.TCompData.SetClientNo(AppStorageUnit, Client.CustomerNumber);
                        // A private person's surname becomes the firm name; every other type is
                        // cast to TtiJuridicalPerson and its JuridicalName is used.
                        if (Client.PersonType == tiCustomClientUnit.TPersonType.PtPrivatePerson) {
                            CompDataUnit.TCompData.SetFirmName(AppStorageUnit, ((tiCustomClientUnit.TtiNaturalPerson)(Client)).Surename);
                        }
                        else {
                            CompDataUnit.TCompData.SetFirmName(AppStorageUnit, ((tiCustomClientUnit.TtiJuridicalPerson)(Client)).JuridicalName);
                        }
                        CompDataUnit.TCompData.SetCompanyIdNo(AppStorageUnit, Client.Ssn);
                        string PeriodStart;
                        string PeriodEnd;
                        // Splits the period id into start and end strings, which are joined again
                        // with a dash and turned into a period description; SetFYearOnBAS then
                        // splits that description at its first dash.
                        AppConnectionUnit.TAuditApplicationConnection.SplitFYStrToDate(AppConnectionUnit.TAuditApplicationConnection.gv.bob, true, ClientInfo.PeriodId, out PeriodStart, out PeriodEnd);
                        // The financial year is filled only when the storage has none, so a year
                        // already entered in the file is kept.
                        this.SetFYearOnBAS(AppStorageUnit, AppConnectionUnit.TAuditApplicationConnection.GetPeriodDecription(AppConnectionUnit.TAuditApplicationConnection.gv.bob, (PeriodStart + ("-" + PeriodEnd))));
                        // Stored in the application-wide CurrentClientIDS, so the value outlives
                        // this storage unit and is visible to any code that reads the current
                        // client ids.
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPersonType_id = Client.PersonType;
                        // SetAllData is true here, so the GUIDs of the chosen address and phone
                        // numbers are written back into ClientInfo.
                        this.SetDataFromBureau(AppStorageUnit, Client, ClientInfo, true);
                        // Reads the status of each of the three stages with ClientInfo.ServiceId
                        // in the service position, whereas the closed check above passes -3 there.
                        ClientInfo.SetStatusId(-6, base.GetStatusFromCustServiceStage(ClientInfo.PersonId, ClientInfo.PeriodId, ClientInfo.ServiceId, -6));
                        ClientInfo.SetStatusId(-37, base.GetStatusFromCustServiceStage(ClientInfo.PersonId, ClientInfo.PeriodId, ClientInfo.ServiceId, -37));
                        ClientInfo.SetStatusId(-38, base.GetStatusFromCustServiceStage(ClientInfo.PersonId, ClientInfo.PeriodId, ClientInfo.ServiceId, -38));
                    }
                }
                Client.Free();
            }
        }
        
        /// <summary>
        /// Saves Person to the bureau and then refreshes ClientInfo from it. SetPerson runs first,
        /// and PersonId is then taken from Person.ClientId, so the period lookup and the stage
        /// updates use the id of the saved person. The address and phone GUIDs stored at the end
        /// let later reads pick the same records through SetDataFromBureau and GetPhoneFromClient.
        /// </summary>
        internal void WritePersonToTiger(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, tiCustomClientUnit.TtiCustomClient Person, TiClientInfoUnit.TTiClientInfo ClientInfo, string FilePath, bool NewPerson) {
            base.SetPerson(Person, NewPerson, ClientInfo.PeriodId, false);
            // Format "B" renders the GUID as 32 hex digits with hyphens, enclosed in braces, and
            // PersonId keeps it in that text form.
            ClientInfo.PersonId = Person.ClientId.ToString("B");
            ClientInfo.PeriodId = this.GetCurrentPeriodId(AppStorageUnit, ClientInfo.PersonId);
            // Without a period the three stage updates are skipped, but the address and phone
            // GUIDs below are still recorded.
            if (ClientInfo.PeriodId != "") {
                // Writes the status ClientInfo holds for stage -6 under -3, together with
                // FilePath, the save path, the administrator and the firm name; the next two calls
                // do the same for stages -37 and -38.
                base.UpdateCustServiceStage(ClientInfo.PeriodId, ClientInfo.PersonId, -3, -6, ClientInfo.GetStatusId(-6), FilePath, RePaths.Units.RePaths.GetSavePath(true, true), "", "", base.AdministratorName, true, CompDataUnit.TCompData.GetFirmName(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit))));
                base.UpdateCustServiceStage(ClientInfo.PeriodId, ClientInfo.PersonId, -3, -37, ClientInfo.GetStatusId(-37), FilePath, RePaths.Units.RePaths.GetSavePath(true, true), "", "", base.AdministratorName, true, CompDataUnit.TCompData.GetFirmName(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit))));
                base.UpdateCustServiceStage(ClientInfo.PeriodId, ClientInfo.PersonId, -3, -38, ClientInfo.GetStatusId(-38), FilePath, RePaths.Units.RePaths.GetSavePath(true, true), "", "", base.AdministratorName, true, CompDataUnit.TCompData.GetFirmName(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit))));
            }
            // Only the address of type -1 is recorded; if Person has none, ClientInfo[-1] keeps
            // its old value.
            tiAddressUnit.TtiAddress LCurrentPostAddress = Person.Addresses.GetAddress(-1);
            if (!((object)(LCurrentPostAddress) is null)) {
                ClientInfo[-1] = LCurrentPostAddress.Address_StrGuid;
            }
            // Phone GUIDs are stored per type (-1 and -5), and a missing number leaves the earlier
            // id in ClientInfo.
            int LIndex = Person.Phonenumbers.GetPhonenumberIndex(-1);
            if (LIndex != -1) {
                ClientInfo.set_PhoneNumberId(-1, ((tiPhoneNumberUnit.TtiPhonenumber)(Person.Phonenumbers.get_Items(LIndex))).Guid);
            }
            int LIndex1 = Person.Phonenumbers.GetPhonenumberIndex(-5);
            if (LIndex1 != -1) {
                ClientInfo.set_PhoneNumberId(-5, ((tiPhoneNumberUnit.TtiPhonenumber)(Person.Phonenumbers.get_Items(LIndex1))).Guid);
            }
            // Called on every write, whether or not the stage updates ran.
            base.NotifyClients(1);
        }
        
        /// <summary>
        /// Copies the storage unit's company data onto aClient before it goes to the bureau: id
        /// number, period type, e-mail, web address, subtype fields, post address, the two phone
        /// numbers, customer number, administrator and name. Subtype-specific fields are set only
        /// for matching types. Juridical persons get the business code, domicile and registration
        /// date. Corporations also get share and vote counts and the parent id, and partnerships
        /// get only the parent id.
        /// </summary>
        internal void UpdatePersonData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, tiCustomClientUnit.TtiCustomClient aClient, TiClientInfoUnit.TTiClientInfo ClientInfo) {
            {
                aClient.Ssn = CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit);
                // Derived from the storage's financial-year start and end dates by
                // GetCurrentPeriodType.
                aClient.PeriodtypeId = this.GetCurrentPeriodType(AppStorageUnit);
                aClient.Email = CompDataUnit.TCompData.GetEmailAddr(AppStorageUnit);
                aClient.Url = CompDataUnit.TCompData.GetWebAddr(AppStorageUnit);
                // The is test admits every juridical subtype, and the PersonType checks inside
                // pick the subtype before casting.
                if ((aClient is tiCustomClientUnit.TtiJuridicalPerson)) {
                    ((tiCustomClientUnit.TtiJuridicalPerson)(aClient)).SNIName = CompDataUnit.TCompData.GetBusinessCode(AppStorageUnit);
                    ((tiCustomClientUnit.TtiJuridicalPerson)(aClient)).HeadQuarter = CompDataUnit.TCompData.GetParentDomicile(AppStorageUnit);
                    ((tiCustomClientUnit.TtiJuridicalPerson)(aClient)).RegistrationDate = CompDataUnit.TCompData.GetParentRegDate(AppStorageUnit);
                    if (((tiCustomClientUnit.TtiJuridicalPerson)(aClient)).PersonType == tiCustomClientUnit.TPersonType.PtCorporation) {
                        ((tiCustomClientUnit.TtiCorporation)(aClient)).NoOfAShares = CompDataUnit.TCompData.GetShares_NoOfAShares(AppStorageUnit);
                        ((tiCustomClientUnit.TtiCorporation)(aClient)).NoOfAVotes = CompDataUnit.TCompData.GetShares_NoOfAVotes(AppStorageUnit);
                        ((tiCustomClientUnit.TtiCorporation)(aClient)).NoOfBShares = CompDataUnit.TCompData.GetShares_NoOfBShares(AppStorageUnit);
                        ((tiCustomClientUnit.TtiCorporation)(aClient)).NoOfBVotes = CompDataUnit.TCompData.GetShares_NoOfBVotes(AppStorageUnit);
                        ((tiCustomClientUnit.TtiCorporation)(aClient)).ParentCompanySSN = CompDataUnit.TCompData.GetParentIdNo(AppStorageUnit);
                    }
                    else {
                        if (((tiCustomClientUnit.TtiJuridicalPerson)(aClient)).PersonType == tiCustomClientUnit.TPersonType.PtPartnership) {
                            ((tiCustomClientUnit.TtiPartnership)(aClient)).ParentCompanySSN = CompDataUnit.TCompData.GetParentIdNo(AppStorageUnit);
                        }
                    }
                }
                // The address is null when the storage has no street, zip code or town, and in
                // that case the client's addresses are left alone.
                tiAddressUnit.TtiAddress LPost = this.GetCurrentPostAddress(AppStorageUnit, ClientInfo, aClient);
                if (!((object)(LPost) is null)) {
                    // With a bureau connection the address is added by type through
                    // AddValidateOnType, otherwise through AddValidate; the two phone numbers
                    // below follow the same rule.
                    if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                        aClient.Addresses.AddValidateOnType(LPost);
                    }
                    else {
                        aClient.Addresses.AddValidate(LPost);
                    }
                }
                // Phone of type -1 built from the storage; it is null when the whole telephone
                // value is empty.
                tiPhoneNumberUnit.TtiPhonenumber LCellphone = this.GetCurrentPhonenumber(AppStorageUnit, ClientInfo);
                if (!((object)(LCellphone) is null)) {
                    if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                        aClient.Phonenumbers.AddValidateOnType(LCellphone);
                    }
                    else {
                        aClient.Phonenumbers.AddValidate(LCellphone);
                    }
                }
                // Mobile number of type -5; it is null when the whole cellphone value is empty.
                tiPhoneNumberUnit.TtiPhonenumber LCellMobile = this.GetCurrentMobilePhonenumber(AppStorageUnit, ClientInfo);
                if (!((object)(LCellMobile) is null)) {
                    if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                        aClient.Phonenumbers.AddValidateOnType(LCellMobile);
                    }
                    else {
                        aClient.Phonenumbers.AddValidate(LCellMobile);
                    }
                }
                // Not going to override client number for
                // natural persons.
                //
                if (((aClient.PersonType != tiCustomClientUnit.TPersonType.PtPrivatePerson) 
                            || (aClient.CustomerNumber == ""))) {
                    // Reached unless aClient is a private person that already has a customer
                    // number. Example: a private person holding "12" keeps "12", while a private
                    // person holding "" and every other type take the storage's client number.
                    aClient.CustomerNumber = CompDataUnit.TCompData.GetClientNo(AppStorageUnit);
                }
                // An empty administrator name leaves the client's Admin unchanged.
                if ((base.AdministratorName != "")) {
                    aClient.Admin = base.AdministratorName;
                }
                // Runs last, so the bureau name follows the storage's firm name, but a private
                // person keeps a surname that is already set.
                TReTigerConnection.AssignCurrentName(null, AppStorageUnit, aClient);
            }
        }
        
        // Get data from bureau and repaste it to BAS object.
        // 
        internal void SetDataFromBureau(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, tiCustomClientUnit.TtiCustomClient Client, TiClientInfoUnit.TTiClientInfo ClientInfo, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetAllData) {
            // Copies bureau values into the storage unit. With SetAllData false, as
            // WriteDataToTiger uses for a client without PersonId, the storage is filled but the
            // address and phone GUIDs in ClientInfo stay as they were. With SetAllData true those
            // GUIDs are replaced by the ones of the records chosen.
            CompDataUnit.TCompData.SetEmailAddr(AppStorageUnit, Client.Email);
            CompDataUnit.TCompData.SetWebAddr(AppStorageUnit, Client.Url);
            // Share counts, share value and parent id are read only for corporations, and
            // partnerships give only the parent id; for other types these storage fields are left
            // unchanged.
            if (Client.PersonType == tiCustomClientUnit.TPersonType.PtCorporation) {
                CompDataUnit.TCompData.SetShares_NoOfAShares(AppStorageUnit, ((tiCustomClientUnit.TtiCorporation)(Client)).NoOfAShares);
                CompDataUnit.TCompData.SetShares_NoOfAVotes(AppStorageUnit, ((tiCustomClientUnit.TtiCorporation)(Client)).NoOfAVotes);
                CompDataUnit.TCompData.SetShares_NoOfBShares(AppStorageUnit, ((tiCustomClientUnit.TtiCorporation)(Client)).NoOfBShares);
                CompDataUnit.TCompData.SetShares_NoOfBVotes(AppStorageUnit, ((tiCustomClientUnit.TtiCorporation)(Client)).NoOfBVotes);
                CompDataUnit.TCompData.SetShares_SharesParticipationValue(AppStorageUnit, ((tiCustomClientUnit.TtiCorporation)(Client)).ShareValue);
                CompDataUnit.TCompData.SetParentIdNo(AppStorageUnit, ((tiCustomClientUnit.TtiCorporation)(Client)).ParentCompanySSN);
            }
            else {
                if (Client.PersonType == tiCustomClientUnit.TPersonType.PtPartnership) {
                    CompDataUnit.TCompData.SetParentIdNo(AppStorageUnit, ((tiCustomClientUnit.TtiPartnership)(Client)).ParentCompanySSN);
                }
            }
            // Every juridical subtype, corporations and partnerships included, also supplies the
            // business code, domicile and registration date.
            if ((Client is tiCustomClientUnit.TtiJuridicalPerson)) {
                CompDataUnit.TCompData.SetBusinessCode(AppStorageUnit, ((tiCustomClientUnit.TtiJuridicalPerson)(Client)).SNIName);
                CompDataUnit.TCompData.SetParentDomicile(AppStorageUnit, ((tiCustomClientUnit.TtiJuridicalPerson)(Client)).HeadQuarter);
                CompDataUnit.TCompData.SetParentRegDate(AppStorageUnit, ((tiCustomClientUnit.TtiJuridicalPerson)(Client)).RegistrationDate);
            }
            if (!((object)(Client.Addresses) is null)) {
                tiAddressUnit.TtiAddress Post = null;
                // A stored address GUID takes precedence. If it is set but no longer found among
                // the client's addresses, Post stays null and the storage address fields are left
                // as they were, with no fallback to the type -1 address.
                if (ClientInfo[-1] != "") {
                    int LAddresIndex = Client.Addresses.GetAddressIndex(ClientInfo[-1]);
                    if (LAddresIndex != -1) {
                        Post = ((tiAddressUnit.TtiAddress)(Client.Addresses.get_Items(LAddresIndex)));
                    }
                }
                else {
                    // Without a stored GUID, the client's address of type -1 is used if it has
                    // one.
                    Post = Client.Addresses.GetAddress(-1);
                }
                if (!((object)(Post) is null)) {
                    CompDataUnit.TCompData.SetFirmAddress_Street(AppStorageUnit, Post.AddressLine0);
                    CompDataUnit.TCompData.SetFirmAddress_2_Street(AppStorageUnit, Post.AddressLine1);
                    CompDataUnit.TCompData.SetFirmAddress_ZipCode(AppStorageUnit, Post.PostCode);
                    CompDataUnit.TCompData.SetFirmAddress_Town(AppStorageUnit, Post.Location);
                    CompDataUnit.TCompData.SetFirmAddress_Country(AppStorageUnit, Post.Country);
                    if (SetAllData) {
                        ClientInfo[-1] = Post.Address_StrGuid;
                    }
                }
            }
            if (Client.Email != "") {
                CompDataUnit.TCompData.SetEmailAddr(AppStorageUnit, Client.Email);
            }
            // Unlike the address, a phone number that cannot be found clears the matching storage
            // fields, and also its GUID when SetAllData is true, so an old number does not survive
            // the read.
            if (!((object)(Client.Phonenumbers) is null)) {
                // GetPhoneFromClient tries the GUID stored for type -1 first and looks up by type
                // only when no GUID is stored.
                tiPhoneNumberUnit.TtiPhonenumber Phone = TReTigerConnection.GetPhoneFromClient(ClientInfo, -1, Client);
                if (!((object)(Phone) is null)) {
                    CompDataUnit.TCompData.SetFirmTelephone_Prefix(AppStorageUnit, Phone.Country);
                    CompDataUnit.TCompData.SetFirmTelephone_AC(AppStorageUnit, Phone.Area);
                    CompDataUnit.TCompData.SetFirmTelephone_Number(AppStorageUnit, Phone.Number);
                    CompDataUnit.TCompData.SetFirmTelephone_Ext(AppStorageUnit, Phone.Extension);
                    if (SetAllData) {
                        ClientInfo.set_PhoneNumberId(-1, Phone.Guid);
                    }
                }
                else {
                    CompDataUnit.TCompData.SetFirmTelephone_Prefix(AppStorageUnit, "");
                    CompDataUnit.TCompData.SetFirmTelephone_AC(AppStorageUnit, "");
                    CompDataUnit.TCompData.SetFirmTelephone_Number(AppStorageUnit, "");
                    CompDataUnit.TCompData.SetFirmTelephone_Ext(AppStorageUnit, "");
                    if (SetAllData) {
                        ClientInfo.set_PhoneNumberId(-1, "");
                    }
                }
                // The same steps for the mobile number, type -5.
                Phone = TReTigerConnection.GetPhoneFromClient(ClientInfo, -5, Client);
                if (!((object)(Phone) is null)) {
                    CompDataUnit.TCompData.SetFirmCellphone_Prefix(AppStorageUnit, Phone.Country);
                    CompDataUnit.TCompData.SetFirmCellphone_AC(AppStorageUnit, Phone.Area);
                    CompDataUnit.TCompData.SetFirmCellphone_Number(AppStorageUnit, Phone.Number);
                    CompDataUnit.TCompData.SetFirmCellphone_Ext(AppStorageUnit, Phone.Extension);
                    if (SetAllData) {
                        ClientInfo.set_PhoneNumberId(-5, Phone.Guid);
                    }
                }
                else {
                    CompDataUnit.TCompData.SetFirmCellphone_Prefix(AppStorageUnit, "");
                    CompDataUnit.TCompData.SetFirmCellphone_AC(AppStorageUnit, "");
                    CompDataUnit.TCompData.SetFirmCellphone_Number(AppStorageUnit, "");
                    CompDataUnit.TCompData.SetFirmCellphone_Ext(AppStorageUnit, "");
                    if (SetAllData) {
                        ClientInfo.set_PhoneNumberId(-5, "");
                    }
                }
            }
            // Whether assignment roles are written is decided from the storage before any role is
            // read.
            bool Check = MvAssignmentEntryUnit.TMvAssignmentEntryModel.CheckIfToSetAssignedtRoles(MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog, AppStorageUnit);
            // Passes the storage's financial-year strings; in ReadClientData they have just been
            // set by SetFYearOnBAS when the file had none.
            TReTigerConnection.SetRolesFromBureau(null, AppStorageUnit, Client, CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, 1), CompDataUnit.TCompData.GetEndFinancialYear(AppStorageUnit, 1), Check);
        }
        
        /// <summary>
        /// Finds the bureau period id for the current file by trying three sources in turn: the
        /// storage's financial-year dates, then the period id kept in CurrentClientIDS, then a
        /// fiscal-year lookup for PersonId.
        /// </summary>
        internal string GetCurrentPeriodId(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string PersonId) {
            string Result = "";
            Borland.Delphi.TDateTime StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, 1);
            Borland.Delphi.TDateTime EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, 1);
            // Both dates must be set. A zero TDateTime on either side counts as missing, so a file
            // with only a start date falls through to the next source.
            if ((((StartDate != 0) 
                        && (EndDate != 0)))) {
                Result = base.GetPeriodId(StartDate, EndDate);
            }
            else {
                if ((AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPeriod_id != "")) {
                    Result = AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPeriod_id;
                }
                else {
                    // Last resort: the first four characters of the internal version number are
                    // parsed as an integer and passed as the year, with month 0. Example: an
                    // internal version printing as 123456 gives 1234. StrToInt raises if those
                    // characters are not digits.
                    Result = base.GetFiscalYearId(PersonId, Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString(), 1, 4)), 0);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the period type for the storage's financial-year dates; zero dates are passed on
        /// as they are.
        /// </summary>
        internal int GetCurrentPeriodType(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
            return base.GetPeriodIdType(CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AppStorageUnit, 1), CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, 1));
        }
        
        /// <summary>
        /// Builds a new post address of type -1 from the storage fields, and returns a new object
        /// on each call. It returns null when street, zip code and town are all empty; the second
        /// street line and the country alone do not count.
        /// </summary>
        internal tiAddressUnit.TtiAddress GetCurrentPostAddress(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo, tiCustomClientUnit.TtiCustomClient Person) {
            tiAddressUnit.TtiAddress Result = null;
            if (((((CompDataUnit.TCompData.GetFirmAddress_Street(AppStorageUnit) != "") 
                        || (CompDataUnit.TCompData.GetFirmAddress_ZipCode(AppStorageUnit) != "")) 
                        || (CompDataUnit.TCompData.GetFirmAddress_Town(AppStorageUnit) != "")))) {
                Result = new tiAddressUnit.TtiAddress();
                // Connected: a fresh address carries the stored GUID, even when that GUID is
                // empty.
                if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                    Result.AddressLine0 = CompDataUnit.TCompData.GetFirmAddress_Street(AppStorageUnit);
                    Result.AddressLine1 = CompDataUnit.TCompData.GetFirmAddress_2_Street(AppStorageUnit);
                    Result.PostCode = CompDataUnit.TCompData.GetFirmAddress_ZipCode(AppStorageUnit);
                    Result.Location = CompDataUnit.TCompData.GetFirmAddress_Town(AppStorageUnit);
                    Result.Country = CompDataUnit.TCompData.GetFirmAddress_Country(AppStorageUnit);
                    Result.AddressType_id = (-1);
                    Result.Address_StrGuid = ClientInfo[-1];
                }
                else {
                    // Not connected: the existing address with the stored GUID is copied first, so
                    // fields the storage does not hold are kept, and then the storage fields are
                    // laid over it.
                    tiAddressUnit.TtiAddress TmpPost;
                    try {
                        // StringToGUID raises for an empty or malformed GUID string, and the catch
                        // turns that, like any other lookup failure, into "no existing address".
                        TmpPost = Person.Addresses.GetAddress(Borland.Vcl.Units.SysUtils.StringToGUID(ClientInfo[-1]));
                    }
                    catch (System.Exception) {
                        TmpPost = null;
                    }
                    if (!((object)(TmpPost) is null)) {
                        Result.Assign(TmpPost);
                    }
                    Result.AddressLine0 = CompDataUnit.TCompData.GetFirmAddress_Street(AppStorageUnit);
                    Result.AddressLine1 = CompDataUnit.TCompData.GetFirmAddress_2_Street(AppStorageUnit);
                    Result.PostCode = CompDataUnit.TCompData.GetFirmAddress_ZipCode(AppStorageUnit);
                    Result.Location = CompDataUnit.TCompData.GetFirmAddress_Town(AppStorageUnit);
                    Result.Country = CompDataUnit.TCompData.GetFirmAddress_Country(AppStorageUnit);
                    Result.AddressType_id = (-1);
                    // The GUID is set only when one is stored, so an address without one keeps the
                    // GUID it got from Assign or from its constructor.
                    if ((ClientInfo[-1] != "")) {
                        Result.Address_StrGuid = ClientInfo[-1];
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Builds a type -1 phone number from the four storage parts, or returns null when the
        /// whole telephone value is empty. A stored GUID is reused, so the number keeps the id
        /// recorded in ClientInfo.
        /// </summary>
        internal tiPhoneNumberUnit.TtiPhonenumber GetCurrentPhonenumber(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo) {
            tiPhoneNumberUnit.TtiPhonenumber Result = null;
            if (CompDataUnit.TCompData.GetWholeFirmTelephone(AppStorageUnit) != "") {
                Result = new tiPhoneNumberUnit.TtiPhonenumber();
                Result.Country = CompDataUnit.TCompData.GetFirmTelephone_Prefix(AppStorageUnit);
                Result.Area = CompDataUnit.TCompData.GetFirmTelephone_AC(AppStorageUnit);
                Result.Number = CompDataUnit.TCompData.GetFirmTelephone_Number(AppStorageUnit);
                Result.Extension = CompDataUnit.TCompData.GetFirmTelephone_Ext(AppStorageUnit);
                Result.Type_id = (-1);
                if (ClientInfo.get_PhoneNumberId(-1) != "") {
                    Result.Guid = ClientInfo.get_PhoneNumberId(-1);
                }
                return Result;
            }
            return Result;
        }
        
        /// <summary>
        /// Works like GetCurrentPhonenumber but on the cellphone fields, with type -5 and the type
        /// -5 GUID.
        /// </summary>
        internal tiPhoneNumberUnit.TtiPhonenumber GetCurrentMobilePhonenumber(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo) {
            tiPhoneNumberUnit.TtiPhonenumber Result = null;
            if (CompDataUnit.TCompData.GetWholeFirmCellphone(AppStorageUnit) != "") {
                Result = new tiPhoneNumberUnit.TtiPhonenumber();
                Result.Country = CompDataUnit.TCompData.GetFirmCellphone_Prefix(AppStorageUnit);
                Result.Area = CompDataUnit.TCompData.GetFirmCellphone_AC(AppStorageUnit);
                Result.Number = CompDataUnit.TCompData.GetFirmCellphone_Number(AppStorageUnit);
                Result.Extension = CompDataUnit.TCompData.GetFirmCellphone_Ext(AppStorageUnit);
                Result.Type_id = (-5);
                if (ClientInfo.get_PhoneNumberId(-5) != "") {
                    Result.Guid = ClientInfo.get_PhoneNumberId(-5);
                }
                return Result;
            }
            return Result;
        }
        
        /// <summary>
        /// Sets the storage's financial year from a period text made of a start and an end part
        /// joined by a dash, and only when both storage years are still empty. Example: for a
        /// 17-character FYear whose only dash is at position 9, start is characters 1-8 and end is
        /// characters 10-17, because Copy stops at the string's end. Without a dash AnsiPos returns
        /// 0, so start is empty and end is the whole text.
        /// </summary>
        internal void SetFYearOnBAS(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string FYear) {
            if (!string.IsNullOrEmpty(FYear)) {
                CYVEVIADateUnit.TCyveviaDate cyveviaStartYear = new CYVEVIADateUnit.TCyveviaDate();
                CYVEVIADateUnit.TCyveviaDate cyveviaEndYear = new CYVEVIADateUnit.TCyveviaDate();
                // The two date objects are freed in finally, even when parsing raises.
                try {
                    string sStartYear = Borland.Delphi.Units.System.Copy(FYear, 1, (Borland.Vcl.Units.SysUtils.AnsiPos("-", FYear) - 1));
                    string sEndYear = Borland.Delphi.Units.System.Copy(FYear, (Borland.Vcl.Units.SysUtils.AnsiPos("-", FYear) + 1), FYear.Length);
                    CYVEVIADateUnit.TDateRules.GetInstance().GetDate(cyveviaStartYear, sStartYear, "");
                    CYVEVIADateUnit.TDateRules.GetInstance().GetDate(cyveviaEndYear, sEndYear, "");
                    // An existing financial year in the file is not overwritten; both start and
                    // end must be empty.
                    if ((((CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, 1) == "") 
                                && (CompDataUnit.TCompData.GetEndFinancialYear(AppStorageUnit, 1) == "")))) {
                        CompDataUnit.TCompData.SetFinancialYear(AppStorageUnit, cyveviaStartYear.DelphiDateFactor, cyveviaEndYear.DelphiDateFactor, 1);
                    }
                }
                finally {
                    cyveviaStartYear.Free();
                    cyveviaEndYear.Free();
                }
            }
        }
        
        internal void GetNameSeparated(string WholeName, out string aFirstName, out string aSurName) {
            aFirstName = "";
            aSurName = "";
        }
        
        /// <summary>
        /// Appends a TCompanyObj with the given type name, person type, default flag and old type
        /// name to aObjList, which receives the new object.
        /// </summary>
        internal static void AddCompany(TReTigerConnection.gt Self, Borland.Vcl.TObjectList aObjList, string aCompanyType, tiCustomClientUnit.TPersonType aPersonType, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool aDefaultCompany, [System.Runtime.InteropServices.DefaultParameterValue("")] string aOldCompanyType) {
            TCompanyObj LObj = new TCompanyObj();
            LObj.CompanyType = aCompanyType;
            LObj.PersonType = aPersonType;
            LObj.DefaultCompany = aDefaultCompany;
            LObj.OldCompanyType = aOldCompanyType;
            aObjList.Add(LObj);
        }
        
        /// <summary>
        /// Maps the company type that GetCompanyTypeFromOrgNo returns for OrgNumber onto a person
        /// type; AppStorage is not consulted.
        /// </summary>
        internal static tiCustomClientUnit.TPersonType GetPersonTypeSWE(TReTigerConnection.gt Self, string OrgNumber, BaseAppStorageUnit.TBaseAppStorageUnit AppStorage) {
            switch (SSNNumberUnit.Units.SSNNumberUnit.GetCompanyTypeFromOrgNo(OrgNumber)) {
                case SSNNumberUnit.TCompanyType.ctEconomicalAssociation:
                    return tiCustomClientUnit.TPersonType.PtForeningsEkonomiskForening;
                case SSNNumberUnit.TCompanyType.ctPartnership:
                    return tiCustomClientUnit.TPersonType.PtPartnership;
                case SSNNumberUnit.TCompanyType.ctCorporation:
                    return tiCustomClientUnit.TPersonType.PtCorporation;
                case SSNNumberUnit.TCompanyType.ctAssociation:
                    return tiCustomClientUnit.TPersonType.PtAssociation;
                case SSNNumberUnit.TCompanyType.ctFoundation:
                    return tiCustomClientUnit.TPersonType.PtForeningFoundation;
            }
            // Any company type not listed in the switch falls back to PtCorporation.
            return tiCustomClientUnit.TPersonType.PtCorporation;
        }
        
        /// <summary>
        /// Looks up the storage's company type text in the NOR list and returns the person type of
        /// the first match. No match, including an empty company type, returns
        /// default(TPersonType), which is the enum's zero value.
        /// </summary>
        internal static tiCustomClientUnit.TPersonType GetPersonTypeNOR(TReTigerConnection.gt Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorage) {
            tiCustomClientUnit.TPersonType Result = default(tiCustomClientUnit.TPersonType);
            string LCompanyType = CompDataUnit.TCompData.GetCompanyType(AppStorage);
            Borland.Vcl.TObjectList LObjList = TReTigerConnection.GetCompanyListNOR();
            int LLastIndex = (LObjList.Count - 1);
            for (int LIndex = 0; LIndex <= LLastIndex; LIndex++) {
                if (((TCompanyObj)(LObjList.get_Items(LIndex))).CompanyType == LCompanyType) {
                    Result = ((TCompanyObj)(LObjList.get_Items(LIndex))).PersonType;
                    break;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Works like GetPersonTypeNOR, except that an entry also matches on OldCompanyType. Every
        /// entry in the DAN list has an empty OldCompanyType, so an empty company type in the
        /// storage matches the first entry and yields ptAktieselskabDK.
        /// </summary>
        internal static tiCustomClientUnit.TPersonType GetPersonTypeDAN(TReTigerConnection.gt Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorage) {
            tiCustomClientUnit.TPersonType Result = default(tiCustomClientUnit.TPersonType);
            string LCompanyType = CompDataUnit.TCompData.GetCompanyType(AppStorage);
            Borland.Vcl.TObjectList LObjList = TReTigerConnection.GetCompanyListDAN();
            int LLastIndex = (LObjList.Count - 1);
            for (int LIndex = 0; LIndex <= LLastIndex; LIndex++) {
                if (((((TCompanyObj)(LObjList.get_Items(LIndex))).CompanyType == LCompanyType) 
                            || (((TCompanyObj)(LObjList.get_Items(LIndex))).OldCompanyType == LCompanyType))) {
                    Result = ((TCompanyObj)(LObjList.get_Items(LIndex))).PersonType;
                    break;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Callback wired to the save-file dialog in the constructor; it reports the current client
        /// id, period id and service folder. With no active storage all three outputs are empty
        /// strings.
        /// </summary>
        internal void GetPdfFileDataEvent(out string ClientId, out string PeriodId, out string FolderPath) {
            BaseAppStorageUnit.TBaseAppStorageUnit StorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
            if (!((object)(StorageUnit) is null)) {
                ClientId = AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id;
                // Goes through the global ReTiger rather than this instance. The constructor sets
                // ReTiger to the newest instance, so the two are the same unless another instance
                // has been created since.
                PeriodId = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.GetCurrentPeriodId(StorageUnit, ((AuditStorageUnit.TAuditStorageUnit)(StorageUnit)).ClientInfo.PersonId);
                FolderPath = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.GetCurrentServicePath(StorageUnit, ((AuditStorageUnit.TAuditStorageUnit)(StorageUnit)).ClientInfo);
            }
            else {
                ClientId = "";
                PeriodId = "";
                FolderPath = "";
            }
        }
        
        /// <summary>
        /// After the base class changes the state, a new connection is checked. Without a bureau
        /// connection, a server that fails CheckServerVersion(2, 3) produces error 288 and the
        /// state is put back to disconnected. A connection that passes makes sure the three stages
        /// -6, -37 and -38 exist under -3.
        /// </summary>
        protected internal override void SetServerState(tiTigerConnectionUnit.TServerState Value) {
            base.SetServerState(Value);
            if (base.ServerState == tiTigerConnectionUnit.TServerState.ssConnected) {
                if ((!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
                            && !base.CheckServerVersion(2, 3))) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Error, 288, "Revision kräver att du har version 2.3 eller senare av Klient installerad.", "", "");
                    // Calls the base setter directly, so this override is not entered again and no
                    // stage checks run for the rejected connection.
                    base.SetServerState(tiTigerConnectionUnit.TServerState.ssDisconnected);
                }
                else {
                    if (base.ServerState == tiTigerConnectionUnit.TServerState.ssConnected) {
                        // A nonzero result from ServiceStageExists leads to AddServiceStage for
                        // that stage, while zero leaves it alone.
                        if (base.ServiceStageExists(-3, -6) != 0) {
                            base.AddServiceStage(-3, -6);
                        }
                        if (base.ServiceStageExists(-3, -37) != 0) {
                            base.AddServiceStage(-3, -37);
                        }
                        if (base.ServiceStageExists(-3, -38) != 0) {
                            base.AddServiceStage(-3, -38);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Changes global state: the new instance becomes ReTiger, and its GetPdfFileDataEvent
        /// becomes the dialog's callback, replacing whatever an earlier instance set.
        /// </summary>
        public TReTigerConnection() {
            TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger = this;
            BureauSaveFileDialogUnit.TBureauSaveFileDialog.OnGetPdfFileDataEvent = new BureauSaveFileDialogUnit.TGetPdfFileDataEvent(GetPdfFileDataEvent);
        }
        
        /// <summary>
        /// Sets the bureau name from the storage's firm name. A private person gets a surname only
        /// when theirs is empty; every other type is cast to TtiJuridicalPerson and its name is
        /// always overwritten.
        /// </summary>
        public static void AssignCurrentName(TReTigerConnection.gt Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, tiCustomClientUnit.TtiCustomClient aClient) {
            switch (aClient.PersonType) {
                case tiCustomClientUnit.TPersonType.PtPrivatePerson:
                    if ((((tiCustomClientUnit.TtiNaturalPerson)(aClient)).Surename == "")) {
                        ((tiCustomClientUnit.TtiNaturalPerson)(aClient)).Surename = CompDataUnit.TCompData.GetFirmName(AppStorageUnit);
                    }
                    break;
                default:
                    ((tiCustomClientUnit.TtiJuridicalPerson)(aClient)).JuridicalName = CompDataUnit.TCompData.GetFirmName(AppStorageUnit);
                    break;
            }
        }
        
        public static int GetDefaultStatusId(TReTigerConnection.gt Self) {
            return (-1);
        }
        
        /// <summary>
        /// Empties the application and imports the files in the save path, but only while ReTiger
        /// is connected; without a connection, warning 1448 is shown instead.
        /// </summary>
        public static void ConvertAuditToClient(TReTigerConnection.gt Self, [System.Runtime.InteropServices.DefaultParameterValue(null)] FileImportManagerUnit.TFileImportManager FileImportManager) {
            if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState == tiTigerConnectionUnit.TServerState.ssConnected) {
                // OkToDeleteAll gates the whole conversion, and when it returns false nothing is
                // deleted or imported.
                if (AuditAppUnit.Units.AuditAppUnit.AuditApp.OkToDeleteAll()) {
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(false);
                    if (!((object)(FileImportManager) is null)) {
                        // The import runs on the save path for the current user name, with the
                        // patterns "*.wka" and "*.~wk;~*.*".
                        FileImportManager.FilePath = RePaths.Units.RePaths.GetSavePath(true, false);
                        FileImportManager.Execute(CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName, "*.wka", "*.~wk;~*.*");
                    }
                    else {
                        AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(true);
                    }
                    // This runs after the conversion and returns to the start page.
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(true);
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.ShowStartPage = true;
                }
            }
            else {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Warning, 1448, "Du saknar koppling till Byrå och kan därför inte utföra klientöverföringen. Se till att du valt att Revision skall kopplas till Byrå. Detta gör du i under menyn Verktyg och Inställningsdialogen, längst ned i dialogen.", "", "");
            }
        }
        
        /// <summary>
        /// Shows the bureau checklist for the active file when the bureau is connected, the file is
        /// a bureau file and Login succeeds; a failed login shows nothing. Otherwise, with the
        /// bureau in use, warning 4925 reports a local file. With no bureau at all, warning 5212
        /// appears only for a file whose FileName is empty.
        /// </summary>
        public static void ShowOperationStatusDialog(TReTigerConnection.gt Self) {
            AuditStorageUnit.TAuditStorageUnit Storage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
            {
                if (!((object)(Storage) is null)) {
                    if ((tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
                                && Storage.IsBureauFile)) {
                        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.Login()) {
                            BureauCheckListFrameUnit.TBureauChecklistSettings ClSettings = new BureauCheckListFrameUnit.TBureauChecklistSettings();
                            // The checklist is scoped by the client GUID kept in CurrentClientIDS,
                            // the administrator and the active file's financial-year dates.
                            ClSettings.ClientGuid = AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.FKlient_Id;
                            ClSettings.User = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorName;
                            ClSettings.StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, 1);
                            ClSettings.EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, 1);
                            BureauCheckListFormUnit.TBureauCheckListForm.ShowDlg(ClSettings, TigerConnectionUnit.Units.TigerConnectionUnit.SelectSelectedOperationTypeEvent);
                        }
                    }
                    else {
                        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed()) {
                            // Local file
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Warning, 4925, (("Detta är en lokal fil som inte är inlagd i " + tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName) + ". Status kan inte sättas."), "", "");
                        }
                        else {
                            string TmpFilePath = Storage.FileName;
                            if (TmpFilePath == "") {
                                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Warning, 5212, "Man kan bara ändra status på en fil som är sparad.", "", "");
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads FileName into a temporary storage and, when its financial-year start and end are
        /// both valid dates, appends a TBasInfoObj with its id number, path and firm name to
        /// BasFormCollection. DeleteAll(false) clears the application before each read. Any
        /// exception is swallowed, so an unreadable file is simply left out of the collection.
        /// </summary>
        public void AddOnFileToBasFormCollection(string FileName, Borland.Vcl.TObjectList BasFormCollection) {
            {
                TBasInfoObj BasInfo;
                try {
                    AuditStorageUnit.TAuditStorageUnit TmpStorageUnit = ((AuditStorageUnit.TAuditStorageUnit)(this.FTiAppStorageUnit));
                    AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteAll(false);
                    if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ReadExclusiveStorage(FileName, out TmpStorageUnit, false)) {
                        BasInfo = new TBasInfoObj(CompDataUnit.TCompData.GetCompanyIdNo(TmpStorageUnit), FileName, CompDataUnit.TCompData.GetFirmName(TmpStorageUnit));
                        BasInfo.RYearStart.DelphiDateFactor = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(TmpStorageUnit, 1);
                        BasInfo.RYearEnd.DelphiDateFactor = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(TmpStorageUnit, 1);
                        if ((BasInfo.RYearStart.IsValidDate() && BasInfo.RYearEnd.IsValidDate())) {
                            BasFormCollection.Add(BasInfo);
                        }
                        else {
                            // Freed here because only the objects added to the collection are
                            // kept.
                            BasInfo.Free();
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
        }
        
        /// <summary>
        /// True only when the id number, firm name and client number are all non-empty;
        /// WriteDataToTiger shows error 274 and writes nothing otherwise.
        /// </summary>
        public bool IsCurrentPersonOk(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
            bool Result;
            if ((((CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit) == "") 
                        || (CompDataUnit.TCompData.GetFirmName(AppStorageUnit) == "")) 
                        || (CompDataUnit.TCompData.GetClientNo(AppStorageUnit) == ""))) {
                Result = false;
            }
            else {
                Result = true;
            }
            return Result;
        }
        
        /// <summary>
        /// Returns a new empty list on each call.
        /// </summary>
        public Borland.Vcl.TObjectList InitBasFormCollection() {
            return new Borland.Vcl.TObjectList();
        }
        
        /// <summary>
        /// Shows the hourglass while reading, and the finally pops it even if ReadClientData
        /// raises. The new path is stored on the audit storage before the read starts.
        /// </summary>
        public void ReadDataFromTiger(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo, string NewPath) {
            ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.TCursor.crHourGlass);
            try {
                ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).TigerFilePath = NewPath;
                this.ReadClientData(AppStorageUnit, ClientInfo);
            }
            finally {
                ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
            }
        }
        
        /// <summary>
        /// Pushes the storage's client data to the bureau and returns true only when
        /// WritePersonToTiger was reached. The order is: check the required fields, log in, fetch
        /// or create the person by id, name and id number, check the fiscal year, merge the data,
        /// write, free. A failed login returns false with no message.
        /// </summary>
        public bool WriteDataToTiger(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo, string FilePath) {
            bool Result = false;
            if (this.IsCurrentPersonOk(AppStorageUnit)) {
                if (base.Login()) {
                    // The cursor push and the YearEndDate object are undone in the finally on
                    // every path after a successful login.
                    ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.TCursor.crHourGlass);
                    CYVEVIADateUnit.TCyveviaDate YearEndDate = new CYVEVIADateUnit.TCyveviaDate();
                    try {
                        tiCustomClientUnit.TtiCustomClient Person;
                        bool NewPerson;
                        bool GetFromBureau;
                        {
                            // NewPerson is passed on to WritePersonToTiger and also decides
                            // whether an error is shown when no person comes back.
                            Person = base.GetPerson(ClientInfo.PersonId, CompDataUnit.TCompData.GetFirmName(AppStorageUnit), CompDataUnit.TCompData.GetCompanyIdNo(AppStorageUnit), out NewPerson, true, out GetFromBureau, tiCustomClientUnit.TPersonType.PtJuridicalPerson, true);
                        }
                        if (!((object)(Person) is null)) {
                            Borland.Delphi.TDateTime YearEnd = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AppStorageUnit, 1);
                            YearEndDate.DelphiDateFactor = YearEnd;
                            // With a bureau connection and a financial-year end set, the bureau
                            // must already hold a fiscal year for that end's year and month. If
                            // GetFiscalYearId returns an empty string, error 1832 shows the start
                            // and the end and nothing is written. A zero year end skips this
                            // check.
                            if (((tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
                                        && (YearEnd != 0)) 
                                        && (base.GetFiscalYearId(Person.ClientId.ToString("B"), YearEndDate.Year, YearEndDate.Month) == Borland.Vcl.Units.SysUtils.EmptyStr))) {
                                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Error, 1832, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(TigerConnectionUnit.Units.TigerConnectionUnit), "TigerConnectionUnit:NJBureauAddFiscalYearErrMsg"), new System.Object[] {
                                                CompDataUnit.TCompData.GetStartFinancialYear(AppStorageUnit, 1),
                                                YearEndDate.ToString()}), "", "");
                            }
                            else {
                                // For a client without a PersonId, the bureau record's data is
                                // copied into the storage and the ClientInfo GUIDs are kept;
                                // otherwise the storage data is merged into the bureau record.
                                if (ClientInfo.PersonId == "") {
                                    this.SetDataFromBureau(AppStorageUnit, Person, ClientInfo, false);
                                }
                                else {
                                    this.UpdatePersonData(AppStorageUnit, Person, ClientInfo);
                                }
                                this.WritePersonToTiger(AppStorageUnit, Person, ClientInfo, FilePath, NewPerson);
                                Result = true;
                            }
                            // Person is freed on both the error path and the success path.
                            Person.Free();
                        }
                        else {
                            // A null person is reported only when it was to be created and the
                            // bureau is connected; every other null case returns false with no
                            // message.
                            if ((NewPerson && tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected())) {
                                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Error, 1830, Borland.Delphi.Units.System.LoadResString(typeof(TigerConnectionUnit.Units.TigerConnectionUnit), "TigerConnectionUnit:NJBureauAddClientErrMsg"), "", "");
                            }
                        }
                    }
                    finally {
                        ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
                        YearEndDate.Free();
                    }
                }
            }
            else {
                // When the check fails, error 274 puts BureauAppName in place of the %0:S
                // placeholder.
                object[] FormatArgs = new object[1];
                FormatArgs[0] = base.BureauAppName;
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.em_Error, 274, Borland.Vcl.Units.SysUtils.Format("Alla uppgifter som behövs för överföring till %0:S är ej ifyllda.\r\nDe uppgifter " +
                        "som måste vara ifyllda är namn, person-/organisationsnummer och klientnummer.", FormatArgs), "", "");
            }
            return Result;
        }
        
        /// <summary>
        /// Writes one stage's status for the current period under -3 and mirrors it into
        /// ClientInfo. Nothing happens when no period id can be found or the client does not exist
        /// in the bureau, so ClientInfo then keeps its old status.
        /// </summary>
        public void UpdateStageAndStatus(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo, int NewStage, int NewStatus, string FileName) {
            string PeriodId = this.GetCurrentPeriodId(AppStorageUnit, ClientInfo.PersonId);
            if (PeriodId != "") {
                if (base.ClientExists(ClientInfo.PersonId)) {
                    // Unlike WritePersonToTiger, this call passes an empty firm name.
                    base.UpdateCustServiceStage(PeriodId, ClientInfo.PersonId, -3, NewStage, NewStatus, FileName, RePaths.Units.RePaths.GetSavePath(true, true), "", "", base.AdministratorName, true, "");
                    ClientInfo.SetStatusId(NewStage, NewStatus);
                    base.NotifyClients(1);
                }
            }
        }
        
        /// <summary>
        /// Pushes the statuses ClientInfo already holds for stages -6, -37 and -38. Each
        /// UpdateStageAndStatus call derives the period and checks the client again, so this outer
        /// guard only skips the work when PersonId or the period is missing.
        /// </summary>
        public void UpdateStagesAndStatuses(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo, string aFileName) {
            if ((ClientInfo.PersonId != "") 
                        && (this.GetCurrentPeriodId(AppStorageUnit, ClientInfo.PersonId) != "")) {
                this.UpdateStageAndStatus(AppStorageUnit, ClientInfo, -6, ClientInfo.GetStatusId(-6), aFileName);
                this.UpdateStageAndStatus(AppStorageUnit, ClientInfo, -37, ClientInfo.GetStatusId(-37), aFileName);
                this.UpdateStageAndStatus(AppStorageUnit, ClientInfo, -38, ClientInfo.GetStatusId(-38), aFileName);
            }
        }
        
        /// <summary>
        /// Returns the bureau folder for the current client, the period, -3 and the stage kept in
        /// CurrentClientIDS, or an empty string when there is no PersonId.
        /// </summary>
        public string GetCurrentServicePath(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TiClientInfoUnit.TTiClientInfo ClientInfo) {
            string Result;
            // An empty stage id is first set to "-6" in the shared CurrentClientIDS, and that
            // change stays after the call; StrToInt below raises if TgStage_id holds anything but
            // an integer.
            if (AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id == "") {
                AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id = Borland.Vcl.Units.SysUtils.IntToStr((-6));
            }
            if (ClientInfo.PersonId != "") {
                Result = base.GetServicePath(ClientInfo.PersonId, this.GetCurrentPeriodId(AppStorageUnit, ClientInfo.PersonId), -3, Borland.Vcl.Units.SysUtils.StrToInt(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id));
            }
            else {
                Result = "";
            }
            return Result;
        }
        
        /// <summary>
        /// Runs the bureau save dialog for the current client and period, cutting both strings to
        /// at most 255 characters going in and coming out. On success the path gets a trailing
        /// backslash after one is removed, so "dir" and "dir\" both come back as "dir\". On cancel
        /// the ref arguments are left unchanged.
        /// </summary>
        public bool OpenSaveFileDialog(ref string FilePath, ref string FileName) {
            bool Result;
            string sFilePath;
            string sFileName = Borland.Delphi.Units.System.Copy(FileName, 1, 255);
            sFilePath = Borland.Delphi.Units.System.Copy(FilePath, 1, 255);
            Result = BureauSaveFileDialogUnit.TBureauSaveFileDialog.ShowDlg(BureauSaveFileDialogUnit.TBureauSaveFileDialog.__nbc357edfcf5bff460e0b86b7.__nb235c1e93c71e7796b98d39c, AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id, AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPeriod_id, sFilePath, ref sFileName);
            if (Result) {
                FilePath = (Borland.Vcl.Units.SysUtils.ExcludeTrailingPathDelimiter(Borland.Delphi.Units.System.Copy(sFilePath, 1, 255)) + "\\");
                FileName = Borland.Delphi.Units.System.Copy(sFileName, 1, 255);
            }
            return Result;
        }
        
        /// <summary>
        /// Registers the file at FilePath with the bureau for the client, period, service and stage
        /// kept in CurrentClientIDS, passing the file-name part of the path. An empty stage becomes
        /// "-6" first, and TgService_id must hold an integer string or StrToInt raises.
        /// </summary>
        public void SavePdfToClient(string FilePath) {
            if (AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id == "") {
                AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id = Borland.Vcl.Units.SysUtils.IntToStr((-6));
            }
            TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.SaveDocumentInfo(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.Klient_Id, AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgPeriod_id, FilePath, Borland.Vcl.Units.SysUtils.StrToInt(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgService_id), Borland.Vcl.Units.SysUtils.StrToInt(AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgStage_id), Borland.Vcl.Units.SysUtils.ExtractFileName(FilePath), TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.AdministratorName);
        }
        
        /// <summary>
        /// Reads the company roles of a juridical client for the given period and writes each
        /// role's person into the storage through SetRole. Each role person is fetched only once.
        /// The finally frees every cached person and the list, also after the early return.
        /// </summary>
        public static void SetRolesFromBureau(TReTigerConnection.gt Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, tiCustomClientUnit.TtiCustomClient Client, string PeriosStart, string PeriosEnd, bool SetAssignmentRoles) {
            // CashedPerson holds person GUID strings, each with its fetched person object
            // attached.
            Borland.Vcl.TStringList CashedPerson = new Borland.Vcl.TStringList();
            try {
                if ((Client is tiCustomClientUnit.TtiJuridicalPerson)) {
                    // With a bureau connection, private persons and PtForeningsEkonomiskForening
                    // clients return here, before any roles are loaded or any storage field is
                    // reset.
                    if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected()) {
                        if ((Client.PersonType == tiCustomClientUnit.TPersonType.PtPrivatePerson) 
                                    || (Client.PersonType == tiCustomClientUnit.TPersonType.PtForeningsEkonomiskForening)) {
                            return;
                        }
                    }
                    tiCustomClientUnit.TtiJuridicalPerson AClient = ((tiCustomClientUnit.TtiJuridicalPerson)(Client));
                    // The period is passed as the start and end strings joined by a dash.
                    TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.InitCompanyRoles(AClient, (PeriosStart + ("-" + PeriosEnd)));
                    MvModelUnit.TMd FundamentalModel = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, AppStorageUnit, "/root/years[1]/");
                    if (!((object)(FundamentalModel) is null)) {
                        MvModelUnit.TGridMd FTmpGridModel = ((MvModelUnit.TGridMd)(FundamentalModel.GetModelWithAddress("owners")));
                        // Outside "SVE" the owners grid is emptied, so it holds only the roles
                        // read now. Under "SVE" an empty grid gets one row and existing rows are
                        // kept.
                        if (!Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "SVE")) {
                            if (!((object)(FTmpGridModel) is null)) {
                                FTmpGridModel.DeleteAllRows();
                            }
                        }
                        if ((Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "SVE") 
                                    && (!((object)(FTmpGridModel) is null) 
                                    && (FTmpGridModel.RowCount() == 0)))) {
                            FTmpGridModel.AddRow();
                        }
                        // Outside "NOR" both signatories are cleared, so SetRole refills them in
                        // role order and the first two signatory persons win.
                        if (!Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR")) {
                            CompDataUnit.TCompData.SetAuthorizedSignatory1(AppStorageUnit, "");
                            CompDataUnit.TCompData.SetAuthorizedSignatory2(AppStorageUnit, "");
                        }
                    }
                    int LastRoleIndex = (AClient.CompanyRoles.Count - 1);
                    for (int RoleIndex = 0; RoleIndex <= LastRoleIndex; RoleIndex++) {
                        // Null entries in CompanyRoles are skipped.
                        TiCompanyRoleUnit.TTiCompanyRole CompanyRole = ((TiCompanyRoleUnit.TTiCompanyRole)(AClient.CompanyRoles.get_Items(RoleIndex)));
                        if (!((object)(CompanyRole) is null)) {
                            string PersonGuid = CompanyRole.Role_person_id;
                            tiCustomClientUnit.TtiCustomClient Person;
                            int CachedIndex = CashedPerson.IndexOf(PersonGuid);
                            // A GUID that is not cached yet is fetched and cached even when
                            // GetPerson returns null, so a missing person is not requested again
                            // for later roles.
                            if ((CachedIndex == -1)) {
                                Person = TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.GetPerson(PersonGuid);
                                CashedPerson.AddObject(PersonGuid, Person);
                            }
                            else {
                                Person = ((tiCustomClientUnit.TtiCustomClient)(CashedPerson.get_Objects(CachedIndex)));
                            }
                            if (!((object)(Person) is null)) {
                                TReTigerConnection.SetRole(Self, AppStorageUnit, Person, CompanyRole, SetAssignmentRoles);
                            }
                        }
                    }
                }
            }
            finally {
                int LastCachedIndex = (CashedPerson.Count - 1);
                for (int CachedIndex = 0; CachedIndex <= LastCachedIndex; CachedIndex++) {
                    Borland.Delphi.TObjectHelper.Free(CashedPerson.get_Objects(CachedIndex));
                }
                CashedPerson.Free();
            }
        }
        
        /// <summary>
        /// Returns the period after PeriosStart-PeriosEnd: the new start is the day after
        /// PeriosEnd, and the new end is PeriosEnd moved forward by the month count from
        /// MonthInPeriod. Both parts are formatted with ToStringRule(2) and joined by a dash.
        /// </summary>
        private static string GetPeriosInFormat(string PeriosStart, string PeriosEnd) {
            CYVEVIADateUnit.TCyveviaDate Start = new CYVEVIADateUnit.TCyveviaDate();
            CYVEVIADateUnit.TCyveviaDate End = new CYVEVIADateUnit.TCyveviaDate();
            try {
                Start.FromString(PeriosStart);
                End.FromString(PeriosEnd);
                int LMonth = Start.MonthInPeriod(End);
                Start.DelphiDateFactor = End.DelphiDateFactor;
                Start.AddDaysToDate(1);
                End.AddMonthToDate(((ushort)(LMonth)));
                return (Start.ToStringRule(2) + ("-" + End.ToStringRule(2)));
            }
            finally {
                Start.Free();
                End.Free();
            }
        }
        
        /// <summary>
        /// Returns Surename for the three natural-person types and an empty string for every other
        /// type; SetRole uses this value as the first name.
        /// </summary>
        private static string GetFirstName(tiCustomClientUnit.TtiCustomClient Person) {
            switch (Person.PersonType) {
                case tiCustomClientUnit.TPersonType.PtPrivatePerson:
                    return ((tiCustomClientUnit.TtiNaturalPerson)(Person)).Surename;
                case tiCustomClientUnit.TPersonType.PtPrivatePersNoTrace:
                    return ((tiCustomClientUnit.TtiNaturalPerson)(Person)).Surename;
                case tiCustomClientUnit.TPersonType.PtUnknownPerson:
                    return ((tiCustomClientUnit.TtiNaturalPerson)(Person)).Surename;
                default:
                    break;
            }
            return "";
        }
        
        /// <summary>
        /// Returns Name for the three natural-person types; any other type is cast to
        /// TtiJuridicalPerson and gives JuridicalName.
        /// </summary>
        private static string GetLastName(tiCustomClientUnit.TtiCustomClient Person) {
            switch (Person.PersonType) {
                case tiCustomClientUnit.TPersonType.PtPrivatePerson:
                    return ((tiCustomClientUnit.TtiNaturalPerson)(Person)).Name;
                case tiCustomClientUnit.TPersonType.PtPrivatePersNoTrace:
                    return ((tiCustomClientUnit.TtiNaturalPerson)(Person)).Name;
                case tiCustomClientUnit.TPersonType.PtUnknownPerson:
                    return ((tiCustomClientUnit.TtiNaturalPerson)(Person)).Name;
            }
            return ((tiCustomClientUnit.TtiJuridicalPerson)(Person)).JuridicalName;
        }
        
        /// <summary>
        /// Maps an official role to a signatory slot from 0 to 4, or to -1 for any other role.
        /// Every entry overwrites the result, so the slot comes from the last entry:
        /// [lrf_Ordforande, lrf_Kassor] gives 3, and [lrf_Ordforande, enf_Ledamot] gives -1. An
        /// empty list gives -1.
        /// </summary>
        private static int GetSignatoryNo(TiCompanyRoleUnit.TTiCompanyRole CompanyRole) {
            int Result = -1;
            int LastIndex = (CompanyRole.ClientOfficialRoleList.Count - 1);
            for (int RoleIndex = 0; RoleIndex <= LastIndex; RoleIndex++) {
                TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole = CompanyRole.ClientOfficialRoleList[RoleIndex];
                int SignatoryNo;
                switch (ClientOfficialRole.ClientOfficialType) {
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Ordforande:
                        SignatoryNo = 0;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Viceordforande:
                        SignatoryNo = 1;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Sekreterare:
                        SignatoryNo = 2;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Kassor:
                        SignatoryNo = 3;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_VriginRoll:
                        SignatoryNo = 4;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.enf_Ansvarig:
                        SignatoryNo = 0;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.enf_EnskildFirma:
                        SignatoryNo = 1;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Delagare:
                        SignatoryNo = 0;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Kommanditdelagare:
                        SignatoryNo = 1;
                        break;
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Komplementar:
                        SignatoryNo = 2;
                        break;
                    default:
                        SignatoryNo = -1;
                        break;
                }
                Result = SignatoryNo;
            }
            return Result;
        }
        
        /// <summary>
        /// Joins the display texts of the roles listed below with ", " and skips all other roles.
        /// Example: an enf_Ordforande followed by an enf_Ledamot gives the two texts separated by
        /// ", ". A list with no listed role gives an empty string, and SetRole then writes no owner
        /// row.
        /// </summary>
        private static string GetAllClientOfficialRoles(TiCompanyRoleUnit.TTiCompanyRole CompanyRole) {
            bool CorrectRole;
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            string Result = "";
            int LastIndex = (CompanyRole.ClientOfficialRoleList.Count - 1);
            for (int RoleIndex = 0; RoleIndex <= LastIndex; RoleIndex++) {
                ClientOfficialRole = CompanyRole.ClientOfficialRoleList[RoleIndex];
                switch (ClientOfficialRole.ClientOfficialType) {
                    case TiCompanyRoleUnit.TClientOfficialType.enf_Ledamot:
                    case TiCompanyRoleUnit.TClientOfficialType.enf_Suppleant:
                    case TiCompanyRoleUnit.TClientOfficialType.enf_VerkstallandeDirektor:
                    case TiCompanyRoleUnit.TClientOfficialType.enf_VerkstallandeDirektor_suppleant:
                    case TiCompanyRoleUnit.TClientOfficialType.enf_VRMedlem:
                    case TiCompanyRoleUnit.TClientOfficialType.enf_Stallforetradare:
                    case TiCompanyRoleUnit.TClientOfficialType.enf_Ordforande:
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Ledamot:
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Suppleant:
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Enhandsteckning:
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Forening:
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_NamnochadressForening:
                    case TiCompanyRoleUnit.TClientOfficialType.lrf_Revisor:
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Bolagsman:
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Suppleant:
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Likvidator:
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Ordforande:
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Ledamot:
                    case TiCompanyRoleUnit.TClientOfficialType.lgf_Fullmektig:
                        CorrectRole = true;
                        break;
                    default:
                        CorrectRole = false;
                        break;
                }
                if (CorrectRole) {
                    if ((Result == "")) {
                        Result = ClientOfficialRole.ClientOfficialTypeAsText();
                    }
                    else {
                        Result = (Result + (", " + ClientOfficialRole.ClientOfficialTypeAsText()));
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// True when any entry is enf_Firmatecknare or lgf_Fullmektig; lgf_Fullmektig is also in
        /// the list used by GetAllClientOfficialRoles.
        /// </summary>
        private static bool IsSignatory(TiCompanyRoleUnit.TTiCompanyRole CompanyRole) {
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            bool Result = false;
            int LastIndex = (CompanyRole.ClientOfficialRoleList.Count - 1);
            for (int RoleIndex = 0; RoleIndex <= LastIndex; RoleIndex++) {
                ClientOfficialRole = CompanyRole.ClientOfficialRoleList[RoleIndex];
                if ((ClientOfficialRole.ClientOfficialType == TiCompanyRoleUnit.TClientOfficialType.enf_Firmatecknare) 
                            || (ClientOfficialRole.ClientOfficialType == TiCompanyRoleUnit.TClientOfficialType.lgf_Fullmektig)) {
                    Result = true;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Finds a phone of type aType on aClient, and a GUID stored in ClientInfo wins. If that
        /// GUID is set but not found, the result is null, with no fallback to the type lookup. The
        /// as cast yields null for an item that is not a TtiPhonenumber.
        /// </summary>
        private static tiPhoneNumberUnit.TtiPhonenumber GetPhoneFromClient(TiClientInfoUnit.TTiClientInfo ClientInfo, int aType, tiCustomClientUnit.TtiCustomClient aClient) {
            int LIndex;
            if (ClientInfo.get_PhoneNumberId(aType) != "") {
                LIndex = aClient.Phonenumbers.GetPhonenumberIndex(ClientInfo.get_PhoneNumberId(aType));
            }
            else {
                LIndex = aClient.Phonenumbers.GetPhonenumberIndex(aType);
            }
            if (LIndex != -1) {
                return aClient.Phonenumbers.get_Items(LIndex) as tiPhoneNumberUnit.TtiPhonenumber;
            }
            return null;
        }
        
        // Write role to BAS
        public static void SetRole(TReTigerConnection.gt Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, tiCustomClientUnit.TtiCustomClient CompanyRolePerson, TiCompanyRoleUnit.TTiCompanyRole CompanyRole, bool SetAssignmentRoles) {
            // Writes one role person into up to three places. An owner row is written outside
            // "SVE" when the role text is non-empty. An assignment person is written when
            // SetAssignmentRoles is set and the role maps to a signatory slot. For signatory roles
            // outside "NOR", the first empty authorized-signatory field is filled.
            AuditStorageUnit.TAuditStorageUnit AuditStorage = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
            if (!((object)(AuditStorage) is null)) {
                // The first-name and last-name helpers give surname and name for natural persons;
                // for a juridical person the first name is empty, so the signatory text below ends
                // in a space.
                string EmployeeSurname = TReTigerConnection.GetFirstName(CompanyRolePerson);
                string EmployeeCompanyName = TReTigerConnection.GetLastName(CompanyRolePerson);
                string EmployeesSSN = CompanyRolePerson.Ssn;
                string MNENumber = CompanyRolePerson.MNENumber;
                string LCompanyRole = TReTigerConnection.GetAllClientOfficialRoles(CompanyRole);
                if ((!Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "SVE") 
                            && (LCompanyRole != ""))) {
                    MvFundamentalDataUnit.TMvFundamentalDataModel.SetOwner_Person(AppStorageUnit, EmployeeCompanyName, EmployeeSurname, EmployeesSSN, LCompanyRole);
                }
                if (SetAssignmentRoles) {
                    MvNavigationTreeUnit.TMvFormItemMd Employees = AuditStorage.AuditManager.FindTreeItemMd(MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog, MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog.HardCodedFormId());
                    MvModelUnit.TMd ModelMd = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel(Employees);
                    // When the assignment model is not loaded yet, FormDataNeeded is called on the
                    // tree item before SetAssignmet_Person writes to it.
                    if ((object)(ModelMd) is null) {
                        Employees.FormDataNeeded();
                    }
                    int SignatoryNo = TReTigerConnection.GetSignatoryNo(CompanyRole);
                    if ((SignatoryNo != -1)) {
                        MvAssignmentEntryUnit.TMvAssignmentEntryModel.SetAssignmet_Person(AppStorageUnit, EmployeeCompanyName, EmployeeSurname, EmployeesSSN, MNENumber, SignatoryNo);
                    }
                }
                if ((!Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR") 
                            && TReTigerConnection.IsSignatory(CompanyRole))) {
                    // Slot 1 is filled first, then slot 2, and once both hold a name further
                    // signatories are not recorded. The text is the GetLastName value, a space,
                    // then the GetFirstName value.
                    if ((CompDataUnit.TCompData.GetAuthorizedSignatory1(AppStorageUnit) == "")) {
                        CompDataUnit.TCompData.SetAuthorizedSignatory1(AppStorageUnit, (EmployeeCompanyName + (" " + EmployeeSurname)));
                    }
                    else {
                        if ((CompDataUnit.TCompData.GetAuthorizedSignatory2(AppStorageUnit) == "")) {
                            CompDataUnit.TCompData.SetAuthorizedSignatory2(AppStorageUnit, (EmployeeCompanyName + (" " + EmployeeSurname)));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Always delegates to GetPersonTypeSWE, whatever the storage's language.
        /// </summary>
        public static tiCustomClientUnit.TPersonType GetPersonType(TReTigerConnection.gt Self, string OrgNumber, BaseAppStorageUnit.TBaseAppStorageUnit AppStorage) {
            return TReTigerConnection.GetPersonTypeSWE(Self, OrgNumber, AppStorage);
        }
        
        /// <summary>
        /// Shared NOR list that GetCompanyListNOR builds on first use.
        /// </summary>
        internal static Borland.Vcl.TObjectList FCompanyListNOR;

        /// <summary>
        /// The Norwegian company types (shared, made once; a guess from the names the Norwegian template guide and
        /// the person types give): the company data page lists them, the person type is read from them.
        /// </summary>
        public static Borland.Vcl.TObjectList GetCompanyListNOR() {
            // Built once, and later calls return the same list object, so GetPersonTypeNOR and the
            // filtered overload read the same entries. The first entry is the only one marked as
            // the default.
            if (FCompanyListNOR == null) {
                FCompanyListNOR = new Borland.Vcl.TObjectList();
                AddCompany(gt.bnz, FCompanyListNOR, "Aksjeselskap (AS)", tiCustomClientUnit.TPersonType.ptJointStockCompany, true, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Allmennaksjeselskap (ASA)", tiCustomClientUnit.TPersonType.ptPublicLimitedCompany, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Ansvarlig selskap (ANS)", tiCustomClientUnit.TPersonType.ptTradingCompany, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Selskap med delt ansvar (DA)", tiCustomClientUnit.TPersonType.ptGeneralPartnershipWithSharedResponsibility, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Kommandittselskap (KS)", tiCustomClientUnit.TPersonType.ptLimitedPartnershipNo, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Enkeltpersonforetak (ENK)", tiCustomClientUnit.TPersonType.ptSoleProprietorshipNo, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Norskregistrert utenlandsk foretak (NUF)", tiCustomClientUnit.TPersonType.ptNorwegianRegisteredForeignCompany, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Stiftelse", tiCustomClientUnit.TPersonType.ptFoundationOrEndowmentOrFund, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Forening/lag/innretning (FLI)", tiCustomClientUnit.TPersonType.ptVoluntaryAssociation, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Borettslag (BRL)", tiCustomClientUnit.TPersonType.ptHousingAssociation, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Boligbyggelag (BBL)", tiCustomClientUnit.TPersonType.ptHousingCooperative, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Eierseksjonssameie (ESEK)", tiCustomClientUnit.TPersonType.ptResidentialCondominium, false, "");
                AddCompany(gt.bnz, FCompanyListNOR, "Annen juridisk person", tiCustomClientUnit.TPersonType.ptOtherLegalPerson, false, "");
            }
            return FCompanyListNOR;
        }
        
        /// <summary>
        /// Returns a new list holding copies of the NOR entries whose person type equals
        /// PersonType; OldCompanyType is not copied. Example: ptJointStockCompany yields one entry,
        /// "Aksjeselskap (AS)", marked as the default, while a type not in the list yields an empty
        /// list.
        /// </summary>
        public static Borland.Vcl.TObjectList GetCompanyListNOR(tiCustomClientUnit.TPersonType PersonType) {
            Borland.Vcl.TObjectList Result = null;
            Result = new Borland.Vcl.TObjectList();
            Borland.Vcl.TObjectList ObjList = TReTigerConnection.GetCompanyListNOR();
            int LastIndex = (ObjList.Count - 1);
            for (int ObjIndex = 0; ObjIndex <= LastIndex; ObjIndex++) {
                if (((TCompanyObj)(ObjList.get_Items(ObjIndex))).PersonType == PersonType) {
                    TCompanyObj CompanyObj = new TCompanyObj();
                    CompanyObj.CompanyType = ((TCompanyObj)(ObjList.get_Items(ObjIndex))).CompanyType;
                    CompanyObj.PersonType = ((TCompanyObj)(ObjList.get_Items(ObjIndex))).PersonType;
                    CompanyObj.DefaultCompany = ((TCompanyObj)(ObjList.get_Items(ObjIndex))).DefaultCompany;
                    Result.Add(CompanyObj);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Shared DAN list that GetCompanyListDAN builds on first use.
        /// </summary>
        internal static Borland.Vcl.TObjectList FCompanyListDAN;

        /// <summary>
        /// The Danish company types (shared, made once): each Danish person type but the private person, under the name
        /// tiCustomClientUnit's cPersonTypeNames gives it; the company data page lists them, the person type is read from them.
        /// The code names no old company type for any of them; the default (a bureau file's first choice), as the Norwegian
        /// list's aktieselskap, is a guess.
        /// </summary>
        public static Borland.Vcl.TObjectList GetCompanyListDAN() {
            // Built once and reused like the NOR list, with an empty OldCompanyType on every
            // entry.
            if (FCompanyListDAN == null) {
                FCompanyListDAN = new Borland.Vcl.TObjectList();
                AddCompany(gt.bnz, FCompanyListDAN, "Aktieselskab", tiCustomClientUnit.TPersonType.ptAktieselskabDK, true, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Andelsboligforening", tiCustomClientUnit.TPersonType.ptAndelsboligforeningDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Andelsmejeri", tiCustomClientUnit.TPersonType.ptAndelsmejeriDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Andelsselskab", tiCustomClientUnit.TPersonType.ptAndelsselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Andelsselskab med begrænset ansvar", tiCustomClientUnit.TPersonType.ptAndelsselskabMedBegraensetAnsvarDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Anden forening", tiCustomClientUnit.TPersonType.ptAndenForeningDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Anpartsselskab", tiCustomClientUnit.TPersonType.ptAnpartsselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Brugsforening", tiCustomClientUnit.TPersonType.ptBrugsforeningDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Energiselskab", tiCustomClientUnit.TPersonType.ptEnergiselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Enkeltmandsvirksomhed", tiCustomClientUnit.TPersonType.ptEnkeltmandsvirksomhedDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Erhvervsdrivende fond", tiCustomClientUnit.TPersonType.ptErhvervsdrivendeFondDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Filial", tiCustomClientUnit.TPersonType.ptFilialDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Fond/selvejende institution", tiCustomClientUnit.TPersonType.ptFondSelvejendeInstitutionDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Forening med begrænset ansvar", tiCustomClientUnit.TPersonType.ptForeningMedBegraensetAnsvarDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Frivillig forening", tiCustomClientUnit.TPersonType.ptFrivilligForeningDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Interessentskab", tiCustomClientUnit.TPersonType.ptInteressentskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Investeringsforening", tiCustomClientUnit.TPersonType.ptInvesteringsforeningDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Iværksætterselskab", tiCustomClientUnit.TPersonType.ptIvaerksaetterselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Kommanditselskab", tiCustomClientUnit.TPersonType.ptKommanditselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Medarbejderinvesteringsselskab", tiCustomClientUnit.TPersonType.ptMedarbejderinvesteringsselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Offentlig ejet virksomhed", tiCustomClientUnit.TPersonType.ptOffentligEjetVirksomhedDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Partnerselskab", tiCustomClientUnit.TPersonType.ptPartnerselskabDK, false, "");
                AddCompany(gt.bnz, FCompanyListDAN, "Selskab med begrænset ansvar", tiCustomClientUnit.TPersonType.ptSelskabMedBegraensetAnsvarDK, false, "");
            }
            return FCompanyListDAN;
        }
        
        /// <summary>
        /// Filters the DAN list the same way the NOR overload filters its list. Each DAN person
        /// type appears once, so the result has at most one entry.
        /// </summary>
        public static Borland.Vcl.TObjectList GetCompanyListDAN(tiCustomClientUnit.TPersonType PersonType) {
            Borland.Vcl.TObjectList Result = null;
            Result = new Borland.Vcl.TObjectList();
            Borland.Vcl.TObjectList ObjList = TReTigerConnection.GetCompanyListDAN();
            int LastIndex = (ObjList.Count - 1);
            for (int ObjIndex = 0; ObjIndex <= LastIndex; ObjIndex++) {
                if (((TCompanyObj)(ObjList.get_Items(ObjIndex))).PersonType == PersonType) {
                    TCompanyObj CompanyObj = new TCompanyObj();
                    CompanyObj.CompanyType = ((TCompanyObj)(ObjList.get_Items(ObjIndex))).CompanyType;
                    CompanyObj.PersonType = ((TCompanyObj)(ObjList.get_Items(ObjIndex))).PersonType;
                    CompanyObj.DefaultCompany = ((TCompanyObj)(ObjList.get_Items(ObjIndex))).DefaultCompany;
                    Result.Add(CompanyObj);
                }
            }
            return Result;
        }
        
        static TReTigerConnection() {
            // Forces the type initializer of TigerConnectionUnit.Units.TigerConnectionUnit to run
            // before this class is used, so that unit's static members, ReTiger among them, are
            // initialised first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TigerConnectionUnit.Units.TigerConnectionUnit).TypeHandle);
        }
    }
}
