// Stand-in for the interop assembly of the bureau register's COM server (BureauServerNetToComAPI, the
// "BureauServerNetToCom" .NET-to-COM bridge of the bureau server; not in the repository, and there is no COM
// under Mono). The facades and record interfaces carry the members the callers name; the coclasses cannot be
// created, as on a machine where the server is not installed (class not registered). Nothing is answered.
using System;
using System.Runtime.InteropServices;

namespace BureauServerNetToComAPI
{
  public interface IBureauBasicFacade
  {
    string GetLatestExceptionMessage();
    bool InitConnection(ref int MinMajorVersion, ref int MinMinorVersion);
    bool InitConnection_2(ref int MinMajorVersion, ref int MinMinorVersion);
    bool AddClientOfficial(string ClientGuid, string PeriodDescription, BureauClientOfficial Role);
    bool DeleteClientOfficial(string ClientGuid, string PeriodDescription, BureauClientOfficial Role);
    bool AddPerson(BureauPerson Person);
    bool UpdatePerson(BureauPerson Person, string AdminGuid);
    bool AdministratorLogin(string Signature, string Password);
    bool IsAdministrator(string Signature);
    bool ClientExists(string ClientGuid);
    bool PersonExists(string PersonGuid);
    bool PersonExists_2(string Name, string Ssn, string PersonGuid);
    bool SetAddress(string PersonGuid, int AddressTypeId, BureauAddress Address);
    bool SetPhoneNumber(string PersonGuid, int PhoneTypeId, BureauPhoneNumber PhoneNumber);
    bool SetPersonAsClient(string PersonGuid, string AdminGuid, string ClientNumber);
    bool GetFunctionalityState(string FunctionalityId);
    IBureauAddress GetAddress(string PersonGuid, int AddressTypeId);
    IBureauPhoneNumber GetPhoneNumber(string PersonGuid, int PhoneTypeId);
    IBureauPerson GetClient(string ClientGuid);
    IBureauPerson GetPerson(string PersonGuid);
    IBureauTimeTrackedClient GetTimeTrackedClient(string ClientGuid);
    string GetAdministratorGuid(string Signature);
    string GetPersonGuid(string Name, string Ssn);
    string GetRepositoryPath();
    object GetListOfClientOfficial(string ClientGuid, string PeriodDescription);
    object GetListOfPersonData(string Ssn);
    object Administrators();
    object TimeTrackedClients();
    void GetSystemFilterInfo(string AdminGuid, ref int ChosenSystemFilter, ref bool IsVersionWithOffice);
    void SetSystemTypeId(int ASystemTypeId);
  }

  public interface IBureauOperationFacade
  {
    string GetLatestExceptionMessage();
    string GetFiscalYearDescription(string ClientGuid, int EndDateYear, int EndDateMonth);
    int GetOperationTypeId(int ServiceId, int StageId);
    bool OperationExists(string ClientGuid, string PeriodDescription, int OperationTypeId);
    bool IsOperationClosed(string ClientGuid, string PeriodDescription, int OperationTypeId);
    bool IsBureauFile(string FilePath);
    string GetDocumentFolderPath(string ClientGuid, string PeriodDescription, int OperationTypeId);
    bool SetDocumentInfo(string ClientGuid, string DocumentPath, int OperationTypeId, string PeriodDescription, string DocumentDescription, string AdminGuid);
    bool SetDocumentInfo_2(string ClientGuid, string DocumentPath, int OperationTypeId, string PeriodDescription, string DocumentDescription, string AdminGuid, string OperationAdminGuid, bool OverwriteOperationAdmin);
    object GetListOfCyveviaDocumentName(string FileExtension, string ClientGuid, string PeriodDescription, string DocumentPath);
    object GetListOfCyveviaDocumentInfo(string FileExtension, string Ssn, string ClientGuid, int FiscalYearEndMonth);
    object GetListOfCyveviaDocumentInfo_2(string FileExtension, string Ssn, string ClientGuid, int FiscalYearEndMonth, string SearchString, int SystemFilter, string AdminGuid);
    object GetListOfCyveviaDocumentInfo_3(string FileExtension, string Ssn, string ClientGuid, int FiscalYearEndMonth, string SearchString, int SystemFilter, string AdminGuid, bool ClientHasThisParent, bool ClientsAreClientOfficialsToo);
    void SetLastOpenedDocumentInfo(string AdminGuid, string DocumentPath);
    void CreateFiscalYear(string ClientGuid, string FiscalYearDescription);
    void SetSystemTypeId(int ASystemTypeId);
    void SetAdminSignature(string Signature);
  }

  public interface IBureauOperationStatusFacade
  {
    string GetLatestExceptionMessage();
    string ClientGuid { get; set; }
    string AdministratorSignature { get; set; }
    int SystemTypeId { get; set; }
    int OperationTypeId { get; set; }
    object OperationTypes { get; }
    object Operations { get; }
    string ClientNumber();
    string Name();
    string Ssn();
    bool SuggestFiscalYear(DateTime StartDate, DateTime EndDate);
    string CurrentFiscalYearName();
    bool NextFiscalYearExists();
    bool PreviousFiscalYearExists();
    void MoveNextFiscalYear();
    void MovePreviousFiscalYear();
    bool SetOperationStatus(int Id, bool newStatus);
    bool SetOperationAdditionalInfo(int Id, string Comment);
    bool SetCheckpointActivated(int Id, bool IsActivated, ref string ErrorMessage);
  }

  // The check list's records (OperationTypes, Operations and their Children hold these).
  public interface IBureauOperationType { int Id { get; } bool PeriodBound { get; } string Name { get; } }
  public interface IBureauOperationAdministrator { string Name { get; } string Signature { get; } }
  public interface IBureauOperationBase { int Id { get; } bool IsChecked { get; } bool IsTemplate { get; } bool IsActivated { get; } string Name { get; } string ClosingDate { get; } string CommentedDate { get; } string Comment { get; } string ToolTip { get; } IBureauOperationAdministrator ClosedBy { get; } IBureauOperationAdministrator CommentedBy { get; } object Children { get; } }

  // The server's records: a record interface, its coclass interface and the creatable coclass, which throws as the
  // server is not registered. (Classes here, so that each record's members are declared once.)
  public class IBureauPerson { protected IBureauPerson() { } public string PersonGuid { get; set; } public string AdministratorGuid { get; set; } public string ManagementResponsibleGuid { get; set; } public string ClientNumber { get; set; } public string FirstName { get; set; } public string LastName { get; set; } public string CompanyName { get; set; } public string Ssn { get; set; } public string MNENumber { get; set; } public string Email { get; set; } public string Url { get; set; } public string BranchOfTrade { get; set; } public string HeadQuarter { get; set; } public string ParentCompanySsn { get; set; } public string LkfCode { get; set; } public string LkfCityOfResidence { get; set; } public string LkfMunicipality { get; set; } public string LkfParish { get; set; } public string TaxAuthorityName { get; set; } public string TaxAuthorityAddress { get; set; } public string TaxAuthorityPostalAddress { get; set; } public int TaxAuthorityCode { get; set; } public int AccountingClassId { get; set; } public int CompanyTypeId { get; set; } public int FiscalYearTypeId { get; set; } public int NoOfAStocks { get; set; } public int NoOfAStockVotes { get; set; } public int NoOfBStocks { get; set; } public int NoOfBStockVotes { get; set; } public int NoOfEmployeesFemale { get; set; } public int NoOfEmployeesMale { get; set; } public bool IsClient { get; set; } public bool IsActiveClient { get; set; } public bool IsClientOfficial { get; set; } public bool IsLiquidated { get; set; } public double TotalShareCapital { get; set; } public double TurnOver { get; set; } public DateTime CompanyRegistrationDate { get; set; } }
  public class BureauPerson : IBureauPerson { protected BureauPerson() { } }
  public class BureauPersonClass : BureauPerson { public BureauPersonClass() { TComClassStandIn.NotRegistered(); } }
  public class IBureauAddress { protected IBureauAddress() { } public string AddressGuid { get; set; } public string AddressLine0 { get; set; } public string AddressLine1 { get; set; } public string City { get; set; } public string Country { get; set; } public string PostalCode { get; set; } public int AddressTypeId { get; set; } }
  public class BureauAddress : IBureauAddress { protected BureauAddress() { } }
  public class BureauAddressClass : BureauAddress { public BureauAddressClass() { TComClassStandIn.NotRegistered(); } }
  public class IBureauPhoneNumber { protected IBureauPhoneNumber() { } public string PhoneNumberGuid { get; set; } public string Area { get; set; } public string Country { get; set; } public string Description { get; set; } public string Extension { get; set; } public string Number { get; set; } public int PhoneTypeId { get; set; } }
  public class BureauPhoneNumber : IBureauPhoneNumber { protected BureauPhoneNumber() { } }
  public class BureauPhoneNumberClass : BureauPhoneNumber { public BureauPhoneNumberClass() { TComClassStandIn.NotRegistered(); } }
  public class IBureauClientOfficial { protected IBureauClientOfficial() { } public string PersonGuid { get; set; } public string CustomText { get; set; } public int AuditorTypeId { get; set; } public int CompanyRoleTypeId { get; set; } public int ElectionStatusId { get; set; } public int PresidentTypeId { get; set; } public int NumberOfAStocks { get; set; } public int NumberOfBStocks { get; set; } public int Votes { get; set; } public bool IsChairMan { get; set; } public bool IsContactPerson { get; set; } public bool IsServiceablePerson { get; set; } public bool IsSignatureHolder { get; set; } public bool IsWorkerRepresentative { get; set; } public DateTime ElectionDate { get; set; } public DateTime FromDate { get; set; } public DateTime ToDate { get; set; } public object ClientOfficialRoleList { get; set; } }
  public class BureauClientOfficial : IBureauClientOfficial { protected BureauClientOfficial() { } }
  public class BureauClientOfficialClass : BureauClientOfficial { public BureauClientOfficialClass() { TComClassStandIn.NotRegistered(); } }
  public class IBureauClientOfficialRole { protected IBureauClientOfficialRole() { } public string CustomTypeName { get; set; } public int ClientOfficialTypeId { get; set; } public DateTime FromDate { get; set; } public DateTime ToDate { get; set; } }
  public class BureauClientOfficialRole : IBureauClientOfficialRole { protected BureauClientOfficialRole() { } }
  public class BureauClientOfficialRoleClass : BureauClientOfficialRole { public BureauClientOfficialRoleClass() { TComClassStandIn.NotRegistered(); } }
  public class IBureauAdministrator { protected IBureauAdministrator() { } public string PersonGuid { get; set; } public string Name { get; set; } public string Signature { get; set; } public string EmploymentNumber { get; set; } }
  public class IBureauCyveviaDocumentInfo { protected IBureauCyveviaDocumentInfo() { } public string AbsoluteFilePath { get; set; } public string ClientFullName { get; set; } public string ClientGuid { get; set; } public string ClientNumber { get; set; } public string ClientSsn { get; set; } public string CreatedBy { get; set; } public string Description { get; set; } public string FiscalYearDescription { get; set; } public string PeriodDescription { get; set; } public DateTime LatestUpdateDate { get; set; } }
  public class IBureauPersonData { protected IBureauPersonData() { } public string PersonGuid { get; set; } public string Name { get; set; } public string Ssn { get; set; } }
  public class IBureauTimeTrackedClient { protected IBureauTimeTrackedClient() { } }
  public class BureauTimeTrackedClient : IBureauTimeTrackedClient { protected BureauTimeTrackedClient() { } }
  public class BureauTimeTrackedClientClass : BureauTimeTrackedClient { public BureauTimeTrackedClientClass() { TComClassStandIn.NotRegistered(); } }

  /// <summary>Creating a coclass of the server: the server is not registered on this machine.</summary>
  public abstract class TComClassStandIn
  {
    protected TComClassStandIn() { NotRegistered(); }
    internal static void NotRegistered() { throw new COMException("Class not registered (BureauServerNetToCom)", unchecked((int)0x80040154)); }
  }
  public class BureauBasicFacadeClass : TComClassStandIn, IBureauBasicFacade
  {
    string IBureauBasicFacade.GetLatestExceptionMessage() => null; bool IBureauBasicFacade.InitConnection(ref int a, ref int b) => false; bool IBureauBasicFacade.InitConnection_2(ref int a, ref int b) => false;
    bool IBureauBasicFacade.AddClientOfficial(string a, string b, BureauClientOfficial c) => false; bool IBureauBasicFacade.DeleteClientOfficial(string a, string b, BureauClientOfficial c) => false;
    bool IBureauBasicFacade.AddPerson(BureauPerson a) => false; bool IBureauBasicFacade.UpdatePerson(BureauPerson a, string b) => false; bool IBureauBasicFacade.AdministratorLogin(string a, string b) => false;
    bool IBureauBasicFacade.IsAdministrator(string a) => false; bool IBureauBasicFacade.ClientExists(string a) => false; bool IBureauBasicFacade.PersonExists(string a) => false;
    bool IBureauBasicFacade.PersonExists_2(string a, string b, string c) => false; bool IBureauBasicFacade.SetAddress(string a, int b, BureauAddress c) => false;
    bool IBureauBasicFacade.SetPhoneNumber(string a, int b, BureauPhoneNumber c) => false; bool IBureauBasicFacade.SetPersonAsClient(string a, string b, string c) => false;
    bool IBureauBasicFacade.GetFunctionalityState(string a) => false; IBureauAddress IBureauBasicFacade.GetAddress(string a, int b) => null; IBureauPhoneNumber IBureauBasicFacade.GetPhoneNumber(string a, int b) => null;
    IBureauPerson IBureauBasicFacade.GetClient(string a) => null; IBureauPerson IBureauBasicFacade.GetPerson(string a) => null; IBureauTimeTrackedClient IBureauBasicFacade.GetTimeTrackedClient(string a) => null;
    string IBureauBasicFacade.GetAdministratorGuid(string a) => null; string IBureauBasicFacade.GetPersonGuid(string a, string b) => null; string IBureauBasicFacade.GetRepositoryPath() => null;
    object IBureauBasicFacade.GetListOfClientOfficial(string a, string b) => null; object IBureauBasicFacade.GetListOfPersonData(string a) => null; object IBureauBasicFacade.Administrators() => null;
    object IBureauBasicFacade.TimeTrackedClients() => null; void IBureauBasicFacade.GetSystemFilterInfo(string a, ref int b, ref bool c) { } void IBureauBasicFacade.SetSystemTypeId(int a) { }
  }
  public class BureauOperationFacadeClass : TComClassStandIn, IBureauOperationFacade
  {
    string IBureauOperationFacade.GetLatestExceptionMessage() => null; string IBureauOperationFacade.GetFiscalYearDescription(string a, int b, int c) => null; int IBureauOperationFacade.GetOperationTypeId(int a, int b) => 0;
    bool IBureauOperationFacade.OperationExists(string a, string b, int c) => false; bool IBureauOperationFacade.IsOperationClosed(string a, string b, int c) => false; bool IBureauOperationFacade.IsBureauFile(string a) => false;
    string IBureauOperationFacade.GetDocumentFolderPath(string a, string b, int c) => null; bool IBureauOperationFacade.SetDocumentInfo(string a, string b, int c, string d, string e, string f) => false;
    bool IBureauOperationFacade.SetDocumentInfo_2(string a, string b, int c, string d, string e, string f, string g, bool h) => false; object IBureauOperationFacade.GetListOfCyveviaDocumentName(string a, string b, string c, string d) => null;
    object IBureauOperationFacade.GetListOfCyveviaDocumentInfo(string a, string b, string c, int d) => null; object IBureauOperationFacade.GetListOfCyveviaDocumentInfo_2(string a, string b, string c, int d, string e, int f, string g) => null;
    object IBureauOperationFacade.GetListOfCyveviaDocumentInfo_3(string a, string b, string c, int d, string e, int f, string g, bool h, bool i) => null; void IBureauOperationFacade.SetLastOpenedDocumentInfo(string a, string b) { }
    void IBureauOperationFacade.CreateFiscalYear(string a, string b) { } void IBureauOperationFacade.SetSystemTypeId(int a) { } void IBureauOperationFacade.SetAdminSignature(string a) { }
  }
  public class BureauOperationStatusFacadeClass : TComClassStandIn, IBureauOperationStatusFacade
  {
    string IBureauOperationStatusFacade.GetLatestExceptionMessage() => null; string IBureauOperationStatusFacade.ClientGuid { get; set; } string IBureauOperationStatusFacade.AdministratorSignature { get; set; }
    int IBureauOperationStatusFacade.SystemTypeId { get; set; } int IBureauOperationStatusFacade.OperationTypeId { get; set; } object IBureauOperationStatusFacade.OperationTypes => null; object IBureauOperationStatusFacade.Operations => null;
    string IBureauOperationStatusFacade.ClientNumber() => null; string IBureauOperationStatusFacade.Name() => null; string IBureauOperationStatusFacade.Ssn() => null;
    bool IBureauOperationStatusFacade.SuggestFiscalYear(DateTime a, DateTime b) => false; string IBureauOperationStatusFacade.CurrentFiscalYearName() => null; bool IBureauOperationStatusFacade.NextFiscalYearExists() => false;
    bool IBureauOperationStatusFacade.PreviousFiscalYearExists() => false; void IBureauOperationStatusFacade.MoveNextFiscalYear() { } void IBureauOperationStatusFacade.MovePreviousFiscalYear() { }
    bool IBureauOperationStatusFacade.SetOperationStatus(int a, bool b) => false; bool IBureauOperationStatusFacade.SetOperationAdditionalInfo(int a, string b) => false; bool IBureauOperationStatusFacade.SetCheckpointActivated(int a, bool b, ref string c) { return false; }
  }
}
