// Field declarations of the SIE model classes: the first commit uses them and declares none (the decompiled
// classes lost their field sections); written from the properties and code that read and write them.
using Borland.Delphi;
using Borland.Vcl;
namespace SieImportDlgUnit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TSieImportOptions
  {
    internal SieModelUnit.TSieModel FSieModel;
  }
}
namespace SieModelJournalEntryUnit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TJournalEntry
  {
    internal bool Disposed_;
    internal TDateTime FJournalEntryDate;
    internal string FJournalEntryId;
    internal string FJournalEntryOriginalId;
    internal TDateTime FJournalEntryRegisteredDate;
    internal string FJournalEntrySignature;
    internal string FJournalEntryText;
    internal System.ComponentModel.Component FJournalItBelongsTo;
    internal TLedgerEntryCollection FLedgerEntryCollection;
    internal string FUniqueId;
    internal int FUniqueId2;
    internal TVATTransference FVATTransference;
  }
}
namespace SieModelLedgerEntryUnit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TLedgerEntry
  {
    internal string FAccountId;
    internal Currency FAmount;
    internal TDateTime FDate;
    internal string FExtendedComment;
    internal System.ComponentModel.Component FJournalEntryItBelongsTo;
    internal int FOrderNumberWithinJournalEntry;
    internal Currency FQuantity;
    internal string FSignature;
    internal TLedgerEntryStatus FStatus;
    internal string FText;
    internal string FUniqueId;
    internal int FUniqueId2;
  }
}
namespace SieModelPart2Unit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TAccount
  {
    internal string FAccountId;
    internal string FAccountName;
    internal TAccountType FAccountType;
    internal bool FIsAutomaticAddedAccount;
    internal int FSRU1;
    internal int FSRU2;
    internal int FSRU3;
    internal byte FSRUAssignmentCount;
    internal string FUnitOfMeasure;
  }
  partial class TClosingBalance
  {
    internal string FAccountId;
    internal Currency FAmount;
    internal Currency FQuantity;
    internal string FUniqueId;
    internal int FUniqueId2;
  }
  partial class TFinancialYear
  {
    internal bool Disposed_;
    internal TBalanceCollection FBalanceCollection;
    internal TDateTime FBeginningDate;
    internal TFinancialYearClosed FClosed;
    internal TClosingBalanceCollection FClosingBalanceCollection;
    internal TDateTime FEndDate;
    internal TJournalCollection FJournalCollection;
    internal TObjectClosingBalanceCollection FObjectClosingBalanceCollection;
    internal TObjectOpeningBalanceCollection FObjectOpeningBalanceCollection;
    internal TOpeningBalanceCollection FOpeningBalanceCollection;
    internal TResultAccountCollection FResultAccountCollection;
    internal object FSieModelItBelongsTo;
    internal string FUniqueId;
    internal int FUniqueId2;
    internal int FYearAlias;
  }
  partial class TJournal
  {
    internal bool Disposed_;
    internal TFinancialYear FFinancialYearItBelongsTo;
    internal SieModelJournalEntryUnit.TJournalEntryCollection FJournalEntryCollection;
    internal string FJournalId;
    internal string FUniqueId;
    internal int FUniqueId2;
  }
  partial class TObjectClosingBalance
  {
    internal string FAccountId;
    internal Currency FAmount;
    internal Currency FQuantity;
    internal string FUniqueId;
    internal int FUniqueId2;
  }
  partial class TObjectOpeningBalance
  {
    internal string FAccountId;
    internal Currency FAmount;
    internal Currency FQuantity;
    internal string FUniqueId;
    internal int FUniqueId2;
  }
  partial class TOpeningBalance
  {
    internal string FAccountId;
    internal Currency FAmount;
    internal Currency FQuantity;
    internal string FUniqueId;
    internal int FUniqueId2;
  }
  partial class TSieCompany
  {
    internal string FAcquisitionNumber;
    internal string FActivityNumber;
    internal string FAddressLine1;
    internal int FBranchCode;
    internal string FCity;
    internal string FCompanyType;
    internal string FContact;
    internal string FId;
    internal string FName;
    internal string FOrganizationalNumber;
    internal string FPostAddress;
    internal string FPostCode;
    internal string FTelephone;
  }
  partial class TSieFileInfo
  {
    internal string FComment;
    internal string FCreatedBy;
    internal Borland.Delphi.TDateTime FCreatedDate;
    internal string FSoftwareProduct;
    internal string FSoftwareVersion;
  }
}
namespace SieModelUnit
{
  using SieModelPart2Unit; using SieModelUnit; using SieModelJournalEntryUnit; using SieModelLedgerEntryUnit;
  partial class TSieModel
  {
    internal bool Disposed_;
    internal TAccountCollection FAccountCollection;
    internal TArrangementForSRUCodes FArrangementForSRUCodes;
    internal TBalanceObjectAssociationCollection FBalanceObjectAssociationCollection;
    internal TChartOfAccountsType FChartOfAccountsType;
    internal TDateTime FFileImportDate;
    internal TFinancialYearCollection FFinancialYearCollection;
    internal int FHighestUsedBalanceUniqueId2;
    internal int FHighestUsedFinancialYearUniqueId2;
    internal int FHighestUsedJournalEntryUniqueId2;
    internal int FHighestUsedJournalUniqueId2;
    internal int FHighestUsedLedgerEntryUniqueId2;
    internal int FHighestUsedSieObjectUniqueId2;
    internal TJournalEntry FLastJournalEntry;
    internal TLedgerEntryObjectAssociationCollection FLedgerEntryObjectAssociationCollection;
    internal bool FModelErrorOneHasOccurred;
    internal int FModelVersion;
    internal TObjectClosingBalanceObjectAssociationCollection FObjectClosingBalanceObjectAssociationCollection;
    internal TObjectOpeningBalanceObjectAssociationCollection FObjectOpeningBalanceObjectAssociationCollection;
    internal string FReportingCurrency;
    internal TDateTime FScope;
    internal TSieCompany FSieCompany;
    internal TSieFileInfo FSieFileInfo;
    internal TSieObjectCollection FSieObjectCollection;
    internal TSieObjectTypeCollection FSieObjectTypeCollection;
    internal string FSieType;
    internal string FSourceFileName;
    internal int FTaxYearForSRUCodes;
  }
}
