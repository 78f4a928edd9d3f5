/*
 * Wraps one server connection object and exposes client, person, service-stage, period and
 * document operations to the rest of the program. Nearly every public call forwards to FConnection
 * and returns a fixed fallback (false, 0, -1, empty string or null) when there is no connection.
 * In this class the connection is created and replaced only in SetServerState, which frees the
 * previous one, builds a bureau connection when conditions allow and drops to ssNoConnection when
 * initialisation fails. Several calls work only when FConnection is a TTiTigerBureauConnection and
 * otherwise return defaults. Person lookup and saving (the long GetPerson overload and SetPerson)
 * try id lookups, then name-and-number lookups, then a selection dialog to resolve duplicates. The
 * constructor also registers the instance in the unit-level Tiger variable.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace tiTigerConnectionUnit {

  public partial class TTigerConnection : System.IDisposable {
    /// <summary>
    /// Active server connection, or null when there is none. This object owns it: SetServerState
    /// frees it before building a new one, and Dispose frees it. Every forwarding method tests it
    /// for null first.
    /// </summary>
    internal TiTigerProtoConnectionUnit.TTiTigerProtoConnection FConnection;
    /// <summary>
    /// Only stored and returned through the UseCountryInPhoneNumber property; nothing else in this
    /// class reads it.
    /// </summary>
    internal bool FUseCountryInPhoneNumber;
    internal bool FUsePhoneExtension;
    /// <summary>
    /// Last state applied by SetServerState. That method never stores ssBureau or ssKlient:
    /// ssBureau is recorded as ssNetwork, and ssKlient has no case, so it ends as ssNoConnection.
    /// </summary>
    internal TServerState FServerState;
    internal string FAdministratorName;
    internal string FAdministratorPassword;
    /// <summary>
    /// Minimum server version passed to InitConnection when a connection is built. The constructor
    /// sets it to 2 (and the minor to 3), and a change only takes effect at the next
    /// SetServerState.
    /// </summary>
    internal int FMinMajorVerison;
    internal int FMinMinorVersion;
    /// <summary>
    /// Kept here, and SetSystemTypeId also pushes it to a bureau connection when one exists.
    /// </summary>
    internal int FSystemTypeId;
    /// <summary>
    /// When true, the long GetPerson overload still creates a new person object while a bureau is
    /// connected, instead of returning null.
    /// </summary>
    internal bool FIsImporting;
    /// <summary>
    /// Owned list, created in the constructor and freed in Dispose. GetAdministratorList returns it
    /// whenever the connection is not a bureau connection.
    /// </summary>
    internal TiAdministratorInfoListUnit.TTiAdministratorInfoList FAdministratorList;
    /// <summary>
    /// True only while MoveInfoToClient's guarded block runs; the finally there resets it even if
    /// the block throws.
    /// </summary>
    protected internal bool TransferState;
    /// <summary>
    /// Set by Dispose so that a second Dispose call does not free the connection and the list
    /// again.
    /// </summary>
    protected internal bool Disposed_;

    /// <summary>
    /// Bundles SetPerson's arguments so ModifyPerson receives them through one ref parameter.
    /// ModifyPerson changes the flags on Person in place, and the caller's object sees those
    /// changes.
    /// </summary>
    private struct TLocCustPerson {
      public bool SetPersonAsClient;
      public string PeriodId;
      public tiCustomClientUnit.TtiCustomClient Person;
    }

    /// <summary>
    /// Reports false rather than failing when there is no connection.
    /// </summary>
    internal bool GetFolderStructureIsActive() {
      if (FConnection != null) return FConnection.FolderStructureIsActive;
      else return false;
    }

    /// <summary>
    /// Returns the single listed person whose type equals PreferedPersonType. For
    /// ptSoleProprietorship the full name must also match, ignoring spaces and case. Each entry is
    /// loaded through GetPerson, and every non-matching object is freed. If a second match is
    /// found, both matches are freed and null is returned, so only an unambiguous match comes back.
    /// The result is null at once for ptUnknown, and the caller owns any returned object.
    /// </summary>
    internal tiCustomClientUnit.TtiCustomClient GetPreferedPersonType(tiPersonLightListUnit.TtiPersonLightList List, tiCustomClientUnit.TPersonType PreferedPersonType, string FullName) {
      tiCustomClientUnit.TtiCustomClient Result = null;
      tiCustomClientUnit.TtiCustomClient Person;
      string LocName;
      int i;
      if ((PreferedPersonType != tiCustomClientUnit.TPersonType.ptUnknown)) {
        // Spaces are stripped on both sides, and AnsiSameText ignores case. So "Anna Berg" and
        // "annaberg" count as the same name.
        FullName = StrUtils.AnsiReplaceText(FullName, " ", "");
        for (i = 0; i <= List.Count - 1; i++) {
          // Entries with an empty person_id are skipped. GetPersons appends one such entry as the
          // "new client" choice, and it has no server record to load.
          if (!string.IsNullOrEmpty((List.get_Items(i) as tiPersonLightListUnit.TtiPersonLight).person_id)) {
            Person = GetPerson((List.get_Items(i) as tiPersonLightListUnit.TtiPersonLight).person_id);
            LocName = StrUtils.AnsiReplaceText(Person.GetFullName(), " ", "");
            if ((Person.PersonType == PreferedPersonType)) {
              // Only sole proprietorships need the name check. For example, a ptCorporation entry
              // matches on type alone, while a ptSoleProprietorship entry named differently is
              // freed.
              if ((Person.PersonType != tiCustomClientUnit.TPersonType.ptSoleProprietorship) || SysUtils.AnsiSameText(LocName, FullName)) {
                // A second match makes the choice ambiguous. With two corporations in the list,
                // the first is kept, the second frees both, and the loop stops with null. Callers
                // then fall back to the selection dialog or to DuplicatesExists.
                if ((Result != null)) {
                  Person.Free();
                  Result.Free();
                  Result = null;
                  break;
                }

                  else {
                  Result = Person;
                }
              }

                else {
                Person.Free();
              }
            }

              else {
              Person.Free();
            }
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// Chooses by the IsBureauUsed setting, whereas ComServerName and DatabaseName below choose by
    /// the actual type of the current connection.
    /// </summary>
    internal string GetBureauAppName() {
      return StrUtils.IfThen(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed(), NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauStr, NJServerConnectionStrings.Units.NJServerConnectionStrings.NJKlientStr);
    }

    /// <summary>
    /// Tests the live connection object, so with no connection (null) this returns the non-bureau
    /// string.
    /// </summary>
    internal string GetComServerName() {
      return StrUtils.IfThen((FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection), NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauComServerStr, NJServerConnectionStrings.Units.NJServerConnectionStrings.NJKlientComServerStr);
    }

    internal string GetDatabaseName() {
      return StrUtils.IfThen((FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection), NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauDBStr, NJServerConnectionStrings.Units.NJServerConnectionStrings.NJKlientDBStr);
    }

    /// <summary>
    /// Frees any existing connection, builds a new one for the requested state, and initialises it
    /// with the minimum version. Any failure along the way is recorded as ssNoConnection. Passing
    /// ssNoConnection just frees the connection.
    /// </summary>
    protected internal virtual void SetServerState(TServerState Value) {
      object OldConnection;
      // If the bureau is not in use and RenbenorKlientIsInstalledAndSupported reports false, every
      // requested state is forced to ssNoConnection. In that case no connection is built.
      if ((!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && !tiTigerUtilsUnit.TTigerUtils.RenbenorKlientIsInstalledAndSupported())) {
        Value = TServerState.ssNoConnection;
      }

      if ((Value != TServerState.ssNoConnection)) {
        // The old connection is freed before the new one is built, even when the same state is
        // requested again or the new connection later fails. Copying it to a local lets FreeAndNil
        // take it by ref.
        OldConnection = FConnection;
        SysUtils.FreeAndNil(ref OldConnection);
        FConnection = null;
        switch (Value) {
          case TServerState.ssNetwork:
            // ssNetwork only gets a connection when the bureau is in use and the red bureau flag
            // manager has not shut it off. Otherwise FConnection stays null, and the check below
            // turns the state into ssNoConnection.
            if ((tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() && !BureauFlagManagerUnit.TBureauFlagManager.GetInstance(BureauFlagManagerUnit.TBureauFlagManager.TBureauOwner.boRed).ShutOffIsBureauUsed)) {
              this.FConnection = new TiTigerBureauConnectionUnit.TTiTigerBureauConnection();
            }

            break;
          case TServerState.ssBureau:
            // ssBureau always builds a bureau connection once past the first check, and records
            // the state as ssNetwork. This is why AskTryConnectToBureau tests for ssNetwork
            // afterwards.
            this.FConnection = new TiTigerBureauConnectionUnit.TTiTigerBureauConnection();
            Value = TServerState.ssNetwork;
            break;
        }

        // States with no case above (such as ssKlient) reach this point with a null connection. A
        // connection whose InitConnection rejects the minimum version also fails here.
        if (FConnection == null || !FConnection.InitConnection(FMinMajorVerison, FMinMinorVersion)) {
          Value = TServerState.ssNoConnection;
        }
      }

      if ((Value == TServerState.ssNoConnection)) {
        // This frees a connection that failed InitConnection, so a failed state never keeps a
        // half-built connection.
        OldConnection = FConnection;
        SysUtils.FreeAndNil(ref OldConnection);
        FConnection = null;
      }

      FServerState = Value;
    }

    /// <summary>
    /// Picks the client class from the company type that GetCompanyTypeFromOrgNo derives from SSN;
    /// unrecognised types fall back to a corporation. A non-empty PersonID must be in GUID string
    /// form, because it becomes the ClientId. Otherwise a new unique key is generated.
    /// </summary>
    protected internal virtual tiCustomClientUnit.TtiCustomClient CreateNewPerson(string PersonID, string SSN) {
      tiCustomClientUnit.TtiCustomClient Result;
      switch ((SSNNumberUnit.Units.SSNNumberUnit.GetCompanyTypeFromOrgNo(SSN))) {
        case SSNNumberUnit.TCompanyType.stPersonalId:
          Result = new tiCustomClientUnit.TtiNaturalPerson();
          break;
        case SSNNumberUnit.TCompanyType.stPartnership:
          Result = new tiCustomClientUnit.TtiPartnership();
          break;
        case SSNNumberUnit.TCompanyType.stCompany:
          Result = new tiCustomClientUnit.TtiCorporation();
          break;
        case SSNNumberUnit.TCompanyType.stFundation:
          Result = new tiCustomClientUnit.TtiFoundation();
          break;
        case SSNNumberUnit.TCompanyType.stNonProfitOrganisation:
          Result = new tiCustomClientUnit.TtiAssociation();
          break;
        case SSNNumberUnit.TCompanyType.stNotAQualifiedOrg:
        default:
          Result = new tiCustomClientUnit.TtiCorporation();
          break;
      }

      if (!string.IsNullOrEmpty(PersonID)) Result.ClientId = SysUtils.StringToGUID(PersonID);
      else Result.ClientId = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.CreateUniqueKey();
      return Result;
    }

    /// <summary>
    /// Hook that lets subclasses adjust the transfer parameters. Returning false makes
    /// MoveInfoToClient do nothing, and the base version accepts the parameters unchanged.
    /// </summary>
    protected internal virtual bool GetParametersForFileTransfer(ref string Path, ref string IncludeFileMask, ref string ExcludeFileMask, ref bool Recursive) {
      return true;
    }

    protected internal virtual Borland.Vcl.IDispatch GetCompisPointer() {
      if (FConnection != null) return FConnection.GetCompisPointer();
      else return null;
    }

    /// <summary>
    /// Hook: the base version reports success and leaves FileList untouched.
    /// </summary>
    protected internal virtual bool PrepareFileList(Borland.Vcl.TStringList FileList) {
      return true;
    }

    /// <summary>
    /// Hook: the base version reports failure and adds nothing to ErrorStrList.
    /// </summary>
    protected internal virtual bool MoveInfoFromFileToClient(string FileName, Borland.Vcl.TStringList ErrorStrList) {
      return false;
    }

    /// <summary>
    /// Registers this instance in the unit-level Tiger variable, so a later instance replaces it
    /// there. No connection is built here; callers set ServerState to get one.
    /// </summary>
    public TTigerConnection() {
      tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger = this;
      FMinMajorVerison = 2;
      FMinMinorVersion = 3;
      FIsImporting = false;
      FSystemTypeId = 0;
      FAdministratorList = new TiAdministratorInfoListUnit.TTiAdministratorInfoList();
    }

    /// <summary>
    /// Frees the owned connection and administrator list only once; Disposed_ makes later calls do
    /// nothing.
    /// </summary>
    public virtual void Dispose() {
      if (!Disposed_) {
        if (FConnection != null) FConnection.Free();
        FAdministratorList.Free();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Returns false when there is no connection. If Login throws on a bureau connection, the user
    /// is asked whether to retry. A yes rebuilds FConnection through SetServerState, and Login is
    /// then called on the new connection. An exception from that second attempt is not caught here.
    /// </summary>
    public bool Login() {
      bool Result;
      try {
        if (FConnection != null) Result = FConnection.Login();
        else Result = false;
      }

      catch (Exception) {
        if (FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection && AskTryConnectToBureau()) Result = FConnection.Login();
        else Result = false;
      }

      return Result;
    }

    /// <summary>
    /// Before forwarding, an empty ClientId is replaced by a new unique key. A client with a
    /// customer number is also marked as a client. For example, IsClient false with CustomerNumber
    /// "1001" is sent with IsClient true.
    /// </summary>
    public bool AddClient(tiCustomClientUnit.TtiCustomClient aClient, string PeriodId = "") {
      if (FConnection != null) {
        // Guid.Empty formatted with "B" is exactly this braced all-zero text, so this test is
        // equivalent to comparing against Guid.Empty.
        if (aClient.ClientId.ToString("B") == "{00000000-0000-0000-0000-000000000000}") aClient.ClientId = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.CreateUniqueKey();
        if (!aClient.IsClient && !string.IsNullOrEmpty(aClient.CustomerNumber)) aClient.IsClient = true;
        return FConnection.AddClient(aClient, PeriodId);
      }

      else return false;
    }

    public int AddressTypeTextToId(string aText) {
      if (FConnection != null) return FConnection.AddressTypeTextToId(aText);
      else return 0;
    }

    public string AddressTypeIdToText(int anId) {
      if (FConnection != null) return FConnection.AddressTypeIdToText(anId);
      else return SysUtils.EmptyStr;
    }

    /// <summary>
    /// Converts the Guid to the braced "B" text form, the same form used for string ids elsewhere
    /// in this class.
    /// </summary>
    public bool ClientExists(Guid aCust_Id) {
      return ClientExists(aCust_Id.ToString("B"));
    }

    public bool ClientExists(string aCustId) {
      if (FConnection != null) return FConnection.ClientExists(aCustId);
      else return false;
    }

    public bool PersonExists(string PersonGuid) {
      if (FConnection != null) return FConnection.PersonExists(PersonGuid);
      else return false;
    }

    public tiCustomClientUnit.TtiCustomClient GetClient(Guid aCust_Id) {
      if (FConnection != null) return FConnection.GetClient(aCust_Id);
      else return null;
    }

    public tiCustomClientUnit.TtiCustomClient GetPerson(string PersonGuid) {
      if (FConnection != null) return FConnection.GetPerson(PersonGuid);
      else return null;
    }

    /// <summary>
    /// Clears List, has the connection fill it for anSsn, and then appends a placeholder entry with
    /// an empty id and tiNewClientText as its name. The dialog uses that entry as a "new client"
    /// choice. The placeholder is added only when at least one person was returned, so a non-empty
    /// list holds matches plus one. The return value tells whether any match exists.
    /// </summary>
    public bool GetPersons(string anSsn, ref tiPersonLightListUnit.TtiPersonLightList List) {
      if ((List != null)) List.Clear();
      if (FConnection != null) FConnection.GetPersons(anSsn, ref List);
      if (((List != null) && List.Count > 0)) {
        tiPersonLightListUnit.TtiPersonLight PersonLight;
        PersonLight = new tiPersonLightListUnit.TtiPersonLight();
        PersonLight.person_id = SysUtils.EmptyStr;
        PersonLight.Name = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.tiNewClientText;
        PersonLight.Ssn = SysUtils.EmptyStr;
        List.Add(PersonLight);
        return true;
      }

      else return false;
    }

    public Borland.Vcl.TList GetStages(string aService) {
      if (FConnection != null) return FConnection.GetStages(aService);
      else return null;
    }

    public Borland.Vcl.TList GetStatuses(string aService, string aStage) {
      if (FConnection != null) return FConnection.GetStatuses(aService, aStage);
      else return null;
    }

    public bool ModifyClient(tiCustomClientUnit.TtiCustomClient aClient, string PeriodId = "") {
      if (FConnection != null) return FConnection.ModifyClient(aClient, PeriodId);
      else return false;
    }

    /// <summary>
    /// Subtracts the placeholder entry that GetPersons appends. For example, two persons on the
    /// server give a list of three, and this returns 2; no match gives 0.
    /// </summary>
    public int PersonCount(string anSsn) {
      tiPersonLightListUnit.TtiPersonLightList Persons;
      int Result;

      Persons = new tiPersonLightListUnit.TtiPersonLightList();
      if (GetPersons(anSsn, ref Persons)) {
        Result = Persons.Count - 1;
      }

      else {
        Result = 0;
      }

      Persons.Free();
      return Result;
    }

    public int PhoneTextToPhoneId(string id_text) {
      if (FConnection != null) return FConnection.PhoneTextToPhoneId(id_text);
      else return 0;
    }

    public string PhoneIdToPhoneText(int anId) {
      if (FConnection != null) return FConnection.PhoneIdToPhoneText(anId);
      else return SysUtils.EmptyStr;
    }

    /// <summary>
    /// Shows the person-selection dialog over List and returns the chosen index. Callers in this
    /// class treat -1 as no choice.
    /// </summary>
    public int SelectPerson(string Ssn, string Name, tiPersonLightListUnit.TtiPersonLightList List) {
      return TiShowPersonsFormUnit.TTiPersonForm.ShowDlg(TiShowPersonsFormUnit.TTiPersonForm.TDlgType.dtSelectPerson, Ssn, Name, List);
    }

    public int ServiceTextToId(string aService) {
      if (FConnection != null) return FConnection.ServiceTextToId(aService);
      else return 0;
    }

    public string ServiceIdToText(int aServiceId) {
      if (FConnection != null) return FConnection.ServiceIdToText(aServiceId);
      else return "";
    }

    public int StageTextToId(string aService, string aStage) {
      if (FConnection != null) return FConnection.StageTextToId(aService, aStage);
      else return 0;
    }

    public string StageIdToText(string aService, int aStageId) {
      if (FConnection != null) return FConnection.StageIdToText(aService, aStageId);
      else return "";
    }

    public int StatusTextToId(string aService, string aStage, string aStatus) {
      if (FConnection != null) return FConnection.StatusTextToId(aService, aStage, aStatus);
      else return 0;
    }

    public string StatusIdToText(string aService, string aStage, int aStatusId) {
      if (FConnection != null) return FConnection.StatusIdToText(aService, aStage, aStatusId);
      else return "";
    }

    /// <summary>
    /// Resolves the texts in a chain: the service id to its text, then the stage id within that
    /// service, then the status text under both. Each step uses the text from the previous one.
    /// </summary>
    public string StatusIdToText(int aService, int aStage, int aStatusId) {
      string Service = default(string);
      string Stage = default(string);

      Service = ServiceIdToText(aService);
      Stage = StageIdToText(Service, aStage);
      return StatusIdToText(Service, Stage, aStatusId);
    }

    /// <summary>
    /// Returns false when there is no connection, as well as when the server version is too low.
    /// </summary>
    public bool CheckServerVersion(int MajorVerison, int MinorVersion) {
      bool Result;
      if (FConnection == null || !FConnection.CheckServerVersion(MajorVerison, MinorVersion)) {
        Result = false;
      }

        else {
        Result = true;
      }

      return Result;
    }

    /// <summary>
    /// Static check on the bureau connection class, so it works even when FConnection is null.
    /// </summary>
    public bool CheckServerVersionExt(int MajorVerison, int MinorVersion) {
      return TiTigerBureauConnectionUnit.TTiTigerBureauConnection.CheckServerVersionExt(MajorVerison, MinorVersion);
    }

    public void AddDataFile(string PersonId, string PeriodId, int ServiceId, int StageID, string LocalFileName, string OriginalFileName) {
      if (FConnection != null) FConnection.AddDataFile(PersonId, PeriodId, ServiceId, StageID, LocalFileName, OriginalFileName);
    }

    /// <summary>
    /// Returns -1 when there is no connection. Other int lookups in this class return 0 in that
    /// case.
    /// </summary>
    public int AdministratorLogin(string Signature, string Password) {
      if (FConnection != null) return FConnection.AdministratorLogin(Signature, Password);
      else return -1;
    }

    /// <summary>
    /// With no connection, this reports srUnknownErrorUpdating rather than a success value.
    /// </summary>
    public NjConstUnit.TStageResult UpdateCustServiceStage(string period_id, string person_id, int service_id, int stage_id, int status_id, string Filename, string DefaultPath, string service_admin, string stage_admin, string User_signature, bool AddIfMissing = true, string Description = "") {
      if (FConnection != null) return FConnection.UpdateCustServiceStage(period_id, person_id, service_id, stage_id, status_id, Filename, DefaultPath, service_admin, stage_admin, User_signature, AddIfMissing, Description);
      else return NjConstUnit.TStageResult.srUnknownErrorUpdating;
    }

    public int GetStatusFromCustServiceStage(string person_id, string period_id, int service_id, int stage_id) {
      if (FConnection != null) return FConnection.GetStatusFromCustServiceStage(person_id, period_id, service_id, stage_id);
      else return 0;
    }

    public string GetPeriodId(Borland.Delphi.TDateTime StartDate, Borland.Delphi.TDateTime StopDate) {
      if (FConnection != null) return FConnection.GetPeriodId(StartDate, StopDate);
      else return "";
    }

    public string GetFiscalYearId(string Person_id, int Year, int Month) {
      if (FConnection != null) return FConnection.GetFiscalYearId(Person_id, Year, Month);
      else return "";
    }

    public int GetPeriodIdType(Borland.Delphi.TDateTime StartDate, Borland.Delphi.TDateTime StopDate) {
      if (FConnection != null) return FConnection.GetPeriodIdType(StartDate, StopDate);
      else return 0;
    }

    public string GetPeriodDescription(string period_id) {
      if (FConnection != null) return FConnection.GetPeriodDescription(period_id);
      else return "";
    }

    /// <summary>
    /// Returns 0 when stage_id is among the stages of the service, and -1 otherwise, including when
    /// GetStages returns no list. That list is owned here and freed after the scan.
    /// </summary>
    public int ServiceStageExists(int service_id, int stage_id) {
      int Result;
      Borland.Vcl.TList Stages;
      int i;
      Result = -1;
      // The service id is first converted to text, because GetStages looks stages up by service
      // text.
      Stages = GetStages(ServiceIdToText(service_id));
      if (Stages == null) return Result;
      for (i = 0; i <= Stages.Count - 1; i++) {
        // The list items are cast to TTigerStage, so GetStages must return a list of that type.
        if ((((tiAdministrationAreasUnit.TTigerStage)Stages.get_Items(i)).Id == stage_id)) {
          Result = 0;
          break;
        }
      }

      Stages.Free();
      return Result;
    }

    public int AddServiceStage(int service_id, int stage_id) {
      if (FConnection != null) return FConnection.AddServiceStage(service_id, stage_id);
      else return -1;
    }

    public int AddPersonAsCustomer(string person_id, string User_id, string customer_number) {
      if (FConnection != null) return FConnection.AddPersonAsCustomer(person_id, User_id, customer_number);
      else return 0;
    }

    public string GetPersonId(string person_name, string pers_org_number) {
      if (FConnection != null) return FConnection.GetPersonId(person_name, pers_org_number);
      else return "";
    }

    public int PersonWithNameAndOrg_numberExists(string person_name, string pers_org_number, string person_id) {
      if (FConnection != null) return FConnection.PersonWithNameAndOrg_numberExists(person_name, pers_org_number, person_id);
      else return 0;
    }

    /// <summary>
    /// The default WordBool is false, so with no connection no tax period is reported.
    /// </summary>
    public Borland.Delphi.WordBool HasTaxPeriod(string CustId, string PeriodYearEnd) {
      if (FConnection != null) return FConnection.HasTaxPeriod(CustId, PeriodYearEnd);
      else return default(Borland.Delphi.WordBool);
    }

    public string GetTaxPeriod(string CustId, string PeriodYearEnd) {
      if (FConnection != null) return FConnection.GetTaxPeriod(CustId, PeriodYearEnd);
      else return "";
    }

    public void UpdateTaxReturn(string cust_id, string period_id, bool use_adb_media, int respite_type_id) {
      if (FConnection != null) FConnection.UpdateTaxReturn(cust_id, period_id, use_adb_media, respite_type_id);
    }

    public int IsAdministrator(string Signature) {
      if (FConnection != null) return FConnection.IsAdministrator(Signature);
      else return 0;
    }

    public int CustServiceStageExists(string period_id, string person_id, int service_id, int stage_id) {
      if (FConnection != null) return FConnection.CustServiceStageExists(period_id, person_id, service_id, stage_id);
      else return 0;
    }

    public int AddCustServiceStage(string period_id, string person_id, int service_id, int stage_id, int status_id, string Filename, string DefaultPath, string service_admin, string stage_admin, string User_signature, string Description = "") {
      if (FConnection != null) return FConnection.AddCustServiceStage(period_id, person_id, service_id, stage_id, status_id, Filename, DefaultPath, service_admin, stage_admin, User_signature, Description);
      else return 0;
    }

    public void InitCompanyRoles(tiCustomClientUnit.TtiJuridicalPerson Person, string PeriodId = "") {
      if (FConnection != null) FConnection.InitCompanyRoles(Person, PeriodId);
    }

    public void NotifyClients(int nfNumber) {
      if (FConnection != null) FConnection.NotifyClients(nfNumber);
    }

    /// <summary>
    /// Passes an empty string as the connection's fifth argument.
    /// </summary>
    public string GetServicePath(string PersonId, string PeriodId, int ServiceId, int StageId) {
      if (FConnection != null) return FConnection.GetServicePath(PersonId, PeriodId, ServiceId, StageId, "");
      else return "";
    }

    public bool FileExistsCSS(string ACustID, string APeriodID, string AFilename) {
      if (FConnection != null) return FConnection.FileExistsCSS(ACustID, APeriodID, AFilename);
      else return false;
    }

    /// <summary>
    /// If the person is not yet a client but has a customer number, or the caller asked for it, the
    /// person is first registered as a customer under the current AdministratorName. Both client
    /// flags are then set, so that ModifyClient saves them.
    /// </summary>
    private bool ModifyPerson(ref TLocCustPerson LocCustPerson) {
      if (!LocCustPerson.Person.IsClient) {
        if (!string.IsNullOrEmpty(LocCustPerson.Person.CustomerNumber) || LocCustPerson.SetPersonAsClient) {
          AddPersonAsCustomer(LocCustPerson.Person.ClientId.ToString("B"), AdministratorName, LocCustPerson.Person.CustomerNumber);
          LocCustPerson.Person.IsClient = true;
          LocCustPerson.Person.IsActiveClient = true;
        }
      }

      return ModifyClient(LocCustPerson.Person, LocCustPerson.PeriodId);
    }

    /// <summary>
    /// Logs in first and returns false when there is no connection or login fails. A new person is
    /// added directly. An existing one is updated when the server knows its id. Otherwise it is
    /// matched by full name and Ssn, and failing that, chosen from the persons sharing the Ssn in a
    /// dialog. When nothing matches at all, it is added as new.
    /// </summary>
    public bool SetPerson(tiCustomClientUnit.TtiCustomClient Person, bool NewPerson, string PeriodId = "", bool SetPersonAsClient = false) {
      TLocCustPerson LocCustPerson;
      bool Result;

      LocCustPerson.SetPersonAsClient = SetPersonAsClient;
      LocCustPerson.PeriodId = PeriodId;
      LocCustPerson.Person = Person;

      Result = false;
      if (FConnection != null) {
        if (Login()) {
          if (NewPerson) Result = AddClient(LocCustPerson.Person, LocCustPerson.PeriodId);
          else {
            // The update path is taken only when the server already has a person with this
            // ClientId; otherwise the person is matched by name and number below.
            if (!string.IsNullOrEmpty(SysUtils.GUIDToString(LocCustPerson.Person.ClientId)) && this.PersonExists(LocCustPerson.Person.ClientId.ToString("B"))) Result = ModifyPerson(ref LocCustPerson);
            else {
              tiPersonLightListUnit.TtiPersonLightList Persons;
              int Index;
              string tmpID, FullName;

              FullName = LocCustPerson.Person.GetFullName();
              // A name and Ssn match adopts the server's id, so the following update writes to
              // that existing record instead of creating a duplicate.
              tmpID = GetPersonId(FullName, LocCustPerson.Person.Ssn);
              if (!string.IsNullOrEmpty(tmpID)) {
                LocCustPerson.Person.ClientId = SysUtils.StringToGUID(tmpID);
                Result = ModifyPerson(ref LocCustPerson);
              }

                else {
                Persons = new tiPersonLightListUnit.TtiPersonLightList();
                this.GetPersons(LocCustPerson.Person.Ssn, ref Persons);
                if (Persons.Count > 0) {
                  // Picking the appended placeholder (empty person_id) adds the person as new.
                  // Picking a real entry updates that record, and cancelling (-1) saves nothing
                  // and returns false.
                  Index = SelectPerson(LocCustPerson.Person.Ssn, FullName, Persons);
                  if ((Index != -1)) {
                    tmpID = (Persons.get_Items(Index) as tiPersonLightListUnit.TtiPersonLight).person_id;
                    if (string.IsNullOrEmpty(tmpID)) Result = AddClient(LocCustPerson.Person, LocCustPerson.PeriodId);
                    else {
                      LocCustPerson.Person.ClientId = SysUtils.StringToGUID(tmpID);
                      Result = ModifyPerson(ref LocCustPerson);
                    }
                  }

                    else Result = false;
                }

                  else Result = AddClient(LocCustPerson.Person, LocCustPerson.PeriodId);
                // Reached on every branch that created the list, so it is always freed.
                Persons.Free();
              }
            }
          }
        }
      }

      return Result;
    }

    /// <summary>
    /// Tries, in order: PersonID; then the id found by FullName and SSN; then a unique match of
    /// PreferedPersonType among persons with SSN; then the dialog if HandleDuplicates is set.
    /// IsClient chooses GetClient over GetPerson for the first two lookups. NewPerson is set when
    /// nothing exists, or when the placeholder is picked. DuplicatesExists is set when matches
    /// remain and no dialog is allowed.
    /// </summary>
    public tiCustomClientUnit.TtiCustomClient GetPerson(string PersonID, string FullName, string SSN, out bool NewPerson, bool HandleDuplicates, out bool DuplicatesExists, tiCustomClientUnit.TPersonType PreferedPersonType, bool IsClient) {
      tiCustomClientUnit.TtiCustomClient Result;
      tiPersonLightListUnit.TtiPersonLightList Persons;
      string tmpPersonID;
      int Index;
      NewPerson = false;
      DuplicatesExists = false;
      Result = null;
      if (!string.IsNullOrEmpty(PersonID)) {
        // PersonID must be in GUID string form here, because it is parsed before GetClient is
        // called.
        if (IsClient) Result = GetClient(SysUtils.StringToGUID(PersonID));
        else Result = GetPerson(PersonID);
        if (Result != null) return Result;
      }

      tmpPersonID = GetPersonId(FullName, SSN);
      if (!string.IsNullOrEmpty(tmpPersonID)) {
        if (IsClient) Result = GetClient(SysUtils.StringToGUID(tmpPersonID));
        else Result = GetPerson(tmpPersonID);
        if (Result != null) return Result;
      }

      Persons = new tiPersonLightListUnit.TtiPersonLightList();
      GetPersons(SSN, ref Persons);
      // GetPersons adds its placeholder only when there are matches, so an empty list means no
      // person has this SSN.
      if (Persons.Count == 0) NewPerson = true;
      else {
        Result = GetPreferedPersonType(Persons, PreferedPersonType, FullName);

        if (Result == null) {
          // Without HandleDuplicates the caller gets null with DuplicatesExists true and NewPerson
          // false. With it, cancelling the dialog gives null with both flags false.
          if (HandleDuplicates) {
            Index = SelectPerson(SSN, FullName, Persons);
            if (Index != -1) {
              tmpPersonID = (Persons.get_Items(Index) as tiPersonLightListUnit.TtiPersonLight).person_id;
              if (string.IsNullOrEmpty(tmpPersonID)) NewPerson = true;
              else Result = GetPerson(tmpPersonID);
            }
          }
          else DuplicatesExists = true;
        }
      }

      if (NewPerson) {
        // While a bureau is connected and no import runs, no new object is created. The caller
        // gets NewPerson true with a null result. When FIsImporting is true, a new object is built
        // as usual.
        if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() && !FIsImporting) Result = null;
        else {
          // With a known preferred type, the class follows that type and gets a fresh key,
          // ignoring PersonID. Otherwise the class is derived from SSN and PersonID is kept as the
          // id when given.
          if (PreferedPersonType != tiCustomClientUnit.TPersonType.ptUnknown) Result = CreateNewPerson(PreferedPersonType);

          else Result = CreateNewPerson(PersonID, SSN);
          // Both client flags follow IsClient, so a new client is also active.
          Result.IsClient = IsClient;
          Result.IsActiveClient = IsClient;
        }
      }

      Persons.Free();
      return Result;
    }

    /// <summary>
    /// Runs only if the GetParametersForFileTransfer hook accepts the parameters and login
    /// succeeds. The hook may rewrite any of the four parameters before use.
    /// </summary>
    public void MoveInfoToClient(string Path, string IncludeFileMask, string ExcludeFileMask, bool Recursive) {
      if (GetParametersForFileTransfer(ref Path, ref IncludeFileMask, ref ExcludeFileMask, ref Recursive)) {
        if (Login()) {
          TransferState = true;
          try {
          } finally {
            TransferState = false;
          }
        }
      }
    }

    public CYVEVIAMessagesUnit.TAskMsgResult AskSaveAsToBureau(bool IsBureauFile) {
      int DefaultBtn;
      string Headline, Question;
      string[] Buttons;

      // IsBureauFile picks which button starts selected: index 0 when true, 1 when false.
      if (IsBureauFile) DefaultBtn = 0; else DefaultBtn = 1;
      Headline = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.tiSaveAsLocalOrBureauHeadline;
      Question = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.tiSaveAsToBureauQuestion;
      Buttons = new string[] {
            tiTigerConnectionUnit.Units.tiTigerConnectionUnit.tiLocalFile,
            tiTigerConnectionUnit.Units.tiTigerConnectionUnit.tiIn + " &" + NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauStr
      };

      // Index 0 (local file) maps to mrNO and index 1 (bureau) to mrYes. Any other result, such as
      // a cancelled form, gives mrCancel.
      switch (RadioButtonSelectionFormUnit.TRadioButtonsSelectionForm.Execute(RadioButtonSelectionFormUnit.TRadioButtonsSelectionForm.TMetaClass.Instance, Headline, Question, Buttons, DefaultBtn, "", true)) {
        case 0:
          return CYVEVIAMessagesUnit.TAskMsgResult.mrNO;
        case 1:
          return CYVEVIAMessagesUnit.TAskMsgResult.mrYes;
        default:
          return CYVEVIAMessagesUnit.TAskMsgResult.mrCancel;
      }
    }

    public bool IsBureauFile(string FilePath) {
      if (FConnection != null) return FConnection.IsBureauFile(FilePath);
      else return false;
    }

    public void SetLastOpenedFileInfo(string AdminGuid, string FilePath) {
      if (FConnection != null) FConnection.SetLastOpenedFileInfo(AdminGuid, FilePath);
    }

    public string GetAdministratorGuid(string Signature) {
      if (FConnection != null) return FConnection.GetAdministratorGuid(Signature);
      else return SysUtils.EmptyStr;
    }

    /// <summary>
    /// Asks a yes/no question. On yes, it starts the user-specified bureau facade talk and switches
    /// to ssBureau, and an error message is shown if no connection results. Success is tested
    /// against ssNetwork, because SetServerState records ssBureau that way. Any exception leaves
    /// the object with no connection and returns false.
    /// </summary>
    public bool AskTryConnectToBureau() {
      string Str;
      bool Result;

      Str = NJServerConnectionStrings.Units.NJServerConnectionStrings.AskTryConnectToBureauQuestion;
      Result = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(2207, SysUtils.Format(Str, new object[] {
              NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauDBStr
        }), CYVEVIAMessagesUnit.TAskMsgBtn.mbYesNo, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn.mrYes) == CYVEVIAMessagesUnit.TAskMsgResult.mrYes;
      if (Result) {
        try {
          BureauServerTalkUnit.TBureauFacadeHandler.GetInstance(BureauServerTalkUnit.TBureauFacadeHandler.TBureauFacadeType.bftUserSpecified).InitTalk(true);
          SetServerState(TServerState.ssBureau);
          Result = FServerState == TServerState.ssNetwork;
          if (!Result) CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkServerInit, 2205, SysUtils.Format(NJServerConnectionStrings.Units.NJServerConnectionStrings.InitBureauErrorStr, new object[] {
              NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauComServerStr
        }), "", "");
        }

          catch (Exception) {
          SetServerState(TServerState.ssNoConnection);
          Result = false;
        }
      }

      return Result;
    }

    /// <summary>
    /// A bureau connection supplies its own list. Otherwise the list owned by this object is
    /// returned, which Dispose frees, so callers must not free it.
    /// </summary>
    public TiAdministratorInfoListUnit.TTiAdministratorInfoList GetAdministratorList() {
      if ((FConnection != null) && (FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection)) return ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)FConnection).GetAdministratorList();
      else return FAdministratorList;
    }

    /// <summary>
    /// Classifies any state value the caller passes in. Note that SetServerState itself only ever
    /// stores ssNetwork or ssNoConnection.
    /// </summary>
    public bool IsNetworkServerState(TServerState serverState) {
      switch (serverState) {
        case TServerState.ssNetwork:
        case TServerState.ssKlient:
        case TServerState.ssBureau:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Does nothing unless the connection is a bureau connection.
    /// </summary>
    public void CreateFiscalYear(string ClientGuid, string PeriodDescription) {
      if ((FConnection != null) && (FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection)) ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)(FConnection)).CreateFiscalYear(ClientGuid, PeriodDescription);
    }

    public Borland.Delphi.WordBool SaveDocumentInfo(string ClientGuid, string PeriodDescr, string DocumentPath, int ServiceId, int StageId, string DocumentDescription, string AdminSign) {
      // The default WordBool (false) is returned when the connection is missing or is not a bureau
      // connection.
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) return ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)FConnection).SaveDocumentInfo(ClientGuid, PeriodDescr, DocumentPath, ServiceId, StageId, DocumentDescription, AdminSign);
      else return default(Borland.Delphi.WordBool);
    }

    public Borland.Delphi.WordBool SaveDocumentInfoInFileimport(string ClientGuid, string DocumentPath, int ServiceId, int StageId, string PeriodDescr, string DocumentDescription, string AdminSign, string OperationAdminGuid, Borland.Delphi.WordBool OverwriteOperationAdmin) {
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) return ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)FConnection).SaveDocumentInfoInFileimport(ClientGuid, DocumentPath, ServiceId, StageId, PeriodDescr, DocumentDescription, AdminSign, OperationAdminGuid, OverwriteOperationAdmin);
      else return default(Borland.Delphi.WordBool);
    }

    public string GetRepositoryPath() {
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) return ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)FConnection).GetRepositoryPath();
      else return SysUtils.EmptyStr;
    }

    public Borland.Delphi.WordBool GetFunctionalityState(string FunctionalityId) {
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) return ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)FConnection).GetFunctionalityState(FunctionalityId);
      else return default(Borland.Delphi.WordBool);
    }

    /// <summary>
    /// With no connection, this first tries to build a bureau connection, which changes ServerState
    /// as a side effect. It returns null only if that attempt also leaves no connection.
    /// </summary>
    public CyveviaFileInfoListUnit.TCyveviaFileInfoList GetFileInfoList(CyveviaFileInfoListUnit.TCyveviaFileInfoQueryArgs fileInfoQueryArgs) {
      CyveviaFileInfoListUnit.TCyveviaFileInfoList Result;

      Result = null;
      if (FConnection == null)
        SetServerState(TServerState.ssBureau);
      if (FConnection != null) Result = FConnection.GetFileInfoList(fileInfoQueryArgs);
      return Result;
    }

    /// <summary>
    /// With no connection, both out values are set to zero and false, so the caller always receives
    /// defined values.
    /// </summary>
    public void GetSystemFilterInfo(string AdminId, out int ChosenSystemFilter, out Borland.Delphi.WordBool IsVersionWithOffice) {
      if (FConnection != null) ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)(FConnection)).GetSystemFilterInfo(AdminId, out ChosenSystemFilter, out IsVersionWithOffice);
      else {
        ChosenSystemFilter = 0;
        IsVersionWithOffice = default(Borland.Delphi.WordBool);
      }
    }

    /// <summary>
    /// The id is stored even when no bureau connection exists, and the SystemTypeId property setter
    /// routes through here.
    /// </summary>
    public void SetSystemTypeId(int ASystemTypeId) {
      FSystemTypeId = ASystemTypeId;
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)(FConnection)).SetSystemTypeId(ASystemTypeId);
    }

    public void InitPersonWithRoles(tiCustomClientUnit.TtiCustomClient Person, string PeriodId = "") {
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)(FConnection)).InitPersonWithRoles(Person, PeriodId);
    }

    /// <summary>
    /// Returns null unless the current connection is a bureau connection.
    /// </summary>
    public tiCustomClientUnit.TtiCustomClient GetPersonOnMNENumber(string MNENumber) {
      tiCustomClientUnit.TtiCustomClient Result;

      Result = null;
      if (FConnection != null && FConnection is TiTigerBureauConnectionUnit.TTiTigerBureauConnection) Result = ((TiTigerBureauConnectionUnit.TTiTigerBureauConnection)FConnection).GetPersonOnMNENumber(MNENumber);
      return Result;
    }

    /// <summary>
    /// Maps each listed person type to its client class. Every other value, including ptUnknown,
    /// gives a corporation. The result always gets a newly generated ClientId, even when it
    /// replaces an existing person.
    /// </summary>
    public tiCustomClientUnit.TtiCustomClient CreateNewPerson(tiCustomClientUnit.TPersonType PersonType) {
      tiCustomClientUnit.TtiCustomClient Result;

      switch (PersonType) {
        case tiCustomClientUnit.TPersonType.ptNatural:
          Result = new tiCustomClientUnit.TtiNaturalPerson();
          break;
        case tiCustomClientUnit.TPersonType.ptAssociation:
          Result = new tiCustomClientUnit.TtiAssociation();
          break;
        case tiCustomClientUnit.TPersonType.ptCorporation:
          Result = new tiCustomClientUnit.TtiCorporation();
          break;
        case tiCustomClientUnit.TPersonType.ptFoundation:
          Result = new tiCustomClientUnit.TtiFoundation();
          break;
        case tiCustomClientUnit.TPersonType.ptPartership:
          Result = new tiCustomClientUnit.TtiPartnership();
          break;
        case tiCustomClientUnit.TPersonType.ptLimitedPartnership:
          Result = new tiCustomClientUnit.TtiLimitedPartnership();
          break;
        case tiCustomClientUnit.TPersonType.ptSoleProprietorship:
          Result = new tiCustomClientUnit.TtiSoleProprietorship();
          break;
        case tiCustomClientUnit.TPersonType.ptEnkeltBolag:
          Result = new tiCustomClientUnit.TtiEnkeltBolag();
          break;
        case tiCustomClientUnit.TPersonType.ptRegistreratTrossamfund:
          Result = new tiCustomClientUnit.TtiRegistreratTrossamfund();
          break;
        case tiCustomClientUnit.TPersonType.ptBostadsrattsforening:
          Result = new tiCustomClientUnit.TtiBostadsrattsforening();
          break;
        case tiCustomClientUnit.TPersonType.ptKommunOrkommunalforbund:
          Result = new tiCustomClientUnit.TtiKommunOrkommunalforbund();
          break;
        case tiCustomClientUnit.TPersonType.ptPrivatePerson:
          Result = new tiCustomClientUnit.TtiPrivatePerson();
          break;
        case tiCustomClientUnit.TPersonType.ptJointStockCompany:
          Result = new tiCustomClientUnit.TtiJointStockCompany();
          break;
        case tiCustomClientUnit.TPersonType.ptTradingCompany:
          Result = new tiCustomClientUnit.TtiTradingCompany();
          break;
        case tiCustomClientUnit.TPersonType.ptSoleProprietorshipNo:
          Result = new tiCustomClientUnit.TtiSoleProprietorshipNo();
          break;
        case tiCustomClientUnit.TPersonType.ptFoundationOrEndowmentOrFund:
          Result = new tiCustomClientUnit.TtiFoundationOrEndowmentOrFund();
          break;
        case tiCustomClientUnit.TPersonType.ptLimitedPartnershipNo:
          Result = new tiCustomClientUnit.TtiLimitedPartnershipNo();
          break;
        case tiCustomClientUnit.TPersonType.ptVoluntaryAssociation:
          Result = new tiCustomClientUnit.TtiVoluntaryAssociation();
          break;
        case tiCustomClientUnit.TPersonType.ptEconomicAssociation:
          Result = new tiCustomClientUnit.TtiEconomicAssociation();
          break;
        case tiCustomClientUnit.TPersonType.ptGeneralPartnershipWithSharedResponsibility:
          Result = new tiCustomClientUnit.TtiGeneralPartnershipWithSharedResponsibility();
          break;
        case tiCustomClientUnit.TPersonType.ptPublicLimitedCompany:
          Result = new tiCustomClientUnit.TtiPublicLimitedCompany();
          break;
        case tiCustomClientUnit.TPersonType.ptNorwegianRegisteredForeignCompany:
          Result = new tiCustomClientUnit.TtiNorwegianRegisteredForeignCompany();
          break;
        case tiCustomClientUnit.TPersonType.ptResidentialCondominium:
          Result = new tiCustomClientUnit.TtiResidentialCondominium();
          break;
        case tiCustomClientUnit.TPersonType.ptHousingCooperative:
          Result = new tiCustomClientUnit.TtiHousingCooperative();
          break;
        case tiCustomClientUnit.TPersonType.ptHousingAssociation:
          Result = new tiCustomClientUnit.TtiHousingAssociation();
          break;
        case tiCustomClientUnit.TPersonType.ptPublicEnterprise:
          Result = new tiCustomClientUnit.TtiPublicEnterprise();
          break;
        case tiCustomClientUnit.TPersonType.ptOtherLegalPerson:
          Result = new tiCustomClientUnit.TtiOtherLegalPerson();
          break;
        case tiCustomClientUnit.TPersonType.ptPrivatpersonDK:
          Result = new tiCustomClientUnit.TtiPrivatpersonDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAktieselskabDK:
          Result = new tiCustomClientUnit.TtiAktieselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAndelsboligforeningDK:
          Result = new tiCustomClientUnit.TtiAndelsboligforeningDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAndelsmejeriDK:
          Result = new tiCustomClientUnit.TtiAndelsmejeriDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAndelsselskabDK:
          Result = new tiCustomClientUnit.TtiAndelsselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAndelsselskabMedBegraensetAnsvarDK:
          Result = new tiCustomClientUnit.TtiAndelsselskabMedBegraensetAnsvarDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAndenForeningDK:
          Result = new tiCustomClientUnit.TtiAndenForeningDk();
          break;
        case tiCustomClientUnit.TPersonType.ptAnpartsselskabDK:
          Result = new tiCustomClientUnit.TtiAnpartsselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptBrugsforeningDK:
          Result = new tiCustomClientUnit.TtiBrugsforeningDk();
          break;
        case tiCustomClientUnit.TPersonType.ptEnergiselskabDK:
          Result = new tiCustomClientUnit.TtiEnergiselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptEnkeltmandsvirksomhedDK:
          Result = new tiCustomClientUnit.TtiEnkeltmandsvirksomhedDk();
          break;
        case tiCustomClientUnit.TPersonType.ptErhvervsdrivendeFondDK:
          Result = new tiCustomClientUnit.TtiErhvervsdrivendeFondDk();
          break;
        case tiCustomClientUnit.TPersonType.ptFilialDK:
          Result = new tiCustomClientUnit.TtiFilialDk();
          break;
        case tiCustomClientUnit.TPersonType.ptFondSelvejendeInstitutionDK:
          Result = new tiCustomClientUnit.TtiFondSelvejendeInstitutionDk();
          break;
        case tiCustomClientUnit.TPersonType.ptForeningMedBegraensetAnsvarDK:
          Result = new tiCustomClientUnit.TtiForeningMedBegraensetAnsvarDk();
          break;
        case tiCustomClientUnit.TPersonType.ptFrivilligForeningDK:
          Result = new tiCustomClientUnit.TtiFrivilligForeningDk();
          break;
        case tiCustomClientUnit.TPersonType.ptInteressentskabDK:
          Result = new tiCustomClientUnit.TtiInteressentskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptInvesteringsforeningDK:
          Result = new tiCustomClientUnit.TtiInvesteringsforeningDk();
          break;
        case tiCustomClientUnit.TPersonType.ptIvaerksaetterselskabDK:
          Result = new tiCustomClientUnit.TtiIvaerksaetterselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptKommanditselskabDK:
          Result = new tiCustomClientUnit.TtiKommanditselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptMedarbejderinvesteringsselskabDK:
          Result = new tiCustomClientUnit.TtiMedarbejderinvesteringsselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptOffentligEjetVirksomhedDK:
          Result = new tiCustomClientUnit.TtiOffentligEjetVirksomhedDk();
          break;
        case tiCustomClientUnit.TPersonType.ptPartnerselskabDK:
          Result = new tiCustomClientUnit.TtiPartnerselskabDk();
          break;
        case tiCustomClientUnit.TPersonType.ptSelskabMedBegraensetAnsvarDK:
          Result = new tiCustomClientUnit.TtiSelskabMedBegraensetAnsvarDk();
          break;
        default:
          Result = new tiCustomClientUnit.TtiCorporation();
          break;
      }

      Result.ClientId = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.CreateUniqueKey();
      return Result;
    }

    public void ShowStatusList(string aPersonId, string aPeriodId, int ServiceId, ref int DefaultStageId, string Filename) {
      /* empty block */
    }

    /// <summary>
    /// Returns null when there is no connection, so callers must check the list before use.
    /// </summary>
    public tiStatusListUnit.TTiStatusList GetCustStageStatusList(string PersonId, string PeriodId, int ServiceId, int StageID) {
      if (FConnection != null) return FConnection.GetCustStageStatusList(PersonId, PeriodId, ServiceId, StageID);
      else return null;
    }

    public Borland.Vcl.TObjectList GetCustStageList(string PersonId, string PeriodId, int ServiceId) {
      if (FConnection != null) return FConnection.GetCustStageList(PersonId, PeriodId, ServiceId);
      else return null;
    }

    /// <summary>
    /// For every stage entry of the service whose filename equals OldFileName, this rewrites the
    /// stage with NewFileName and keeps its current status. AddIfMissing is true, and
    /// AdministratorName is used as the signature. An empty OldFileName or a missing connection
    /// does nothing, so stages with blank filenames are never renamed.
    /// </summary>
    public void ChangeFilenameForAllStages(string PersonId, string PeriodId, int ServiceId, string OldFileName, string NewFileName, string DefaultPath, string ServiceAdmin, string StageAdmin) {
      Borland.Vcl.TObjectList CustStageList;
      int i, stageId, stageStatusId;

      if (FConnection == null || string.IsNullOrEmpty(OldFileName)) return;
      CustStageList = FConnection.GetCustStageList(PersonId, PeriodId, ServiceId);
      if (CustStageList != null) {
        try {
          for (i = 0; i <= CustStageList.Count - 1; i++) {
            // String == is ordinal and case-sensitive, so "Report.doc" does not match
            // "report.doc".
            if (((CustStageList.get_Items(i) as tiStatusListUnit.TTiStagesListItem).Filename == OldFileName)) {
              stageId = (CustStageList.get_Items(i) as tiStatusListUnit.TTiStagesListItem).StageId;
              stageStatusId = FConnection.GetStatusFromCustServiceStage(PersonId, PeriodId, ServiceId, stageId);

              FConnection.UpdateCustServiceStage(PeriodId, PersonId, ServiceId, stageId, stageStatusId, NewFileName, DefaultPath, ServiceAdmin, StageAdmin, AdministratorName, true, "");
            }
          }
        }

          finally {
          // The stage list returned by the connection is owned here and freed even if an update
          // throws.
          CustStageList.Free();
        }
      }
    }

    /// <summary>
    /// OperationTypeId defaults to -1 and is forwarded as given. With no connection, the result is
    /// an empty string, not a document id.
    /// </summary>
    public string AddNJABDocument(string FileName, string Description, string CustID, string AdministratorID, int OperationTypeId = -1) {
      string Result;
      Result = "";
      if (FConnection != null) Result = FConnection.AddNJABDocument(FileName, Description, CustID, AdministratorID, OperationTypeId);
      return Result;
    }

    public void UpdateNJABDocument(string DocumentID, string FileName, string Description, int Status, string AdministratorID, string CustomerID) {
      if (FConnection != null) FConnection.UpdateNJABDocument(DocumentID, FileName, Description, Status, AdministratorID, CustomerID);
    }

    /// <summary>
    /// Browsable(false) hides this property from the designer's property grid.
    /// </summary>
    [Browsable(false)]
    public string BureauAppName {
      get {
        return this.GetBureauAppName();
      }

    }

    [Browsable(false)]
    public string ComServerName {
      get {
        return this.GetComServerName();
      }

    }

    [Browsable(false)]
    public string DatabaseName {
      get {
        return this.GetDatabaseName();
      }

    }

    /// <summary>
    /// Read by the long GetPerson overload to decide whether new person objects may be created
    /// while a bureau is connected.
    /// </summary>
    [Browsable(false)]
    public bool IsImporting {
      get {
        return FIsImporting;
      }

      set {
        FIsImporting = value;
      }

    }

    /// <summary>
    /// Always returns this object's own list. GetAdministratorList returns the bureau connection's
    /// list instead when one exists.
    /// </summary>
    [Browsable(false)]
    public TiAdministratorInfoListUnit.TTiAdministratorInfoList AdministratorList {
      get {
        return FAdministratorList;
      }

    }

    [Browsable(false)]
    public bool UseCountryInPhoneNumber {
      get {
        return FUseCountryInPhoneNumber;
      }

      set {
        FUseCountryInPhoneNumber = value;
      }

    }

    [Browsable(false)]
    public bool UsePhoneExtension {
      get {
        return FUsePhoneExtension;
      }

      set {
        FUsePhoneExtension = value;
      }

    }

    [Browsable(false)]
    public bool FolderStructureIsActive {
      get {
        return this.GetFolderStructureIsActive();
      }

    }

    /// <summary>
    /// The setter goes through SetServerState, so the value read back can differ from the one set.
    /// For example, setting ssBureau reads back as ssNetwork on success, or as ssNoConnection on
    /// failure.
    /// </summary>
    [Browsable(false)]
    public TServerState ServerState {
      get {
        return FServerState;
      }

      set {
        SetServerState(value);
      }

    }

    /// <summary>
    /// Used as the user id when ModifyPerson registers a customer, and as the signature when
    /// ChangeFilenameForAllStages rewrites stages.
    /// </summary>
    [Browsable(false)]
    public string AdministratorName {
      get {
        return FAdministratorName;
      }

      set {
        FAdministratorName = value;
      }

    }

    /// <summary>
    /// Only stored and returned here; no method in this class reads it.
    /// </summary>
    [Browsable(false)]
    public string AdministratorPassword {
      get {
        return FAdministratorPassword;
      }

      set {
        FAdministratorPassword = value;
      }

    }

    /// <summary>
    /// Read only when SetServerState builds a connection, so a change does not affect the current
    /// connection.
    /// </summary>
    [Browsable(false)]
    public int MinMajorVerison {
      get {
        return FMinMajorVerison;
      }

      set {
        FMinMajorVerison = value;
      }

    }

    [Browsable(false)]
    public int MinMinorVersion {
      get {
        return FMinMinorVersion;
      }

      set {
        FMinMinorVersion = value;
      }

    }

    /// <summary>
    /// The setter calls SetSystemTypeId, which also forwards the value to a bureau connection,
    /// while the getter reads only the stored field.
    /// </summary>
    [Browsable(false)]
    public int SystemTypeId {
      get {
        return FSystemTypeId;
      }

      set {
        SetSystemTypeId(value);
      }

    }


  }
}
