/*
 * Builds and queries an in-memory accounting model filled by an importer through the Add* calls,
 * and reads and writes that model as a streamed component. Company, file and account data are set
 * directly. Balances, journals, journal entries and ledger entries hang off financial years, which
 * are looked up by alias or by date. Every year, journal, entry, ledger entry, balance and object
 * gets an integer UniqueId2 from a per-kind counter held in this instance, and object associations
 * refer to items only through those ids. AddJournalEntry must run before the AddLedgerEntry calls
 * for that entry, because ledger entries attach to LastJournalEntry. Loading through
 * CreateFromStream upgrades older model versions step by step, and saving always stamps version 2.
 */
using Borland.Delphi;
using Borland.Vcl;
using SieModelJournalEntryUnit;
using SieModelLedgerEntryUnit;
using SieModelPart2Unit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SieModelUnit
{
    [TUnitName("SieModelUnit")]
    public partial class TSieModel : Component, IDisposable
    {
        /// <summary>
        /// Scans the original ids of every journal entry in the given year and reports whether all
        /// are valid numbers, some are non-numerical, some are empty, or both kinds occur. For
        /// example, ids "1", "" and "A" give EmptyExists after the second entry and
        /// BothNonNumericalAndEmptyExists at the third, where the scan stops.
        /// </summary>
        internal TAllJournalEntryIdsNumberValidation CheckAllJournalEntryIdsNumberValidation(int AFinancialYearUniqueId2)
        {
            TAllJournalEntryIdsNumberValidation result = 0;
            // The optimistic result is returned unchanged when the model has no year collection,
            // the year id is unknown, or the year has no journals, so an absent year reads as all
            // valid.
            result = TAllJournalEntryIdsNumberValidation.ajeinvAllAreValidNumbers;
            if (this.FinancialYearCollection == null)
            {
                return result;
            }
            TFinancialYear financialYear = this.FinancialYearCollection.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
            if (financialYear == null)
            {
                return result;
            }
            if (financialYear.JournalCollection == null)
            {
                return result;
            }
            int i = 0;
            // Loop idiom used throughout: the bound starts at Count - 1 and is raised to Count, so
            // the do-while visits indices 0 to Count - 1 and is skipped entirely for an empty
            // collection.
            int num = financialYear.JournalCollection.Count - 1;
            int num2 = i;
            if (num2 <= num)
            {
                num++;
                do
                {
                    TJournal journal = financialYear.JournalCollection[i];
                    if (journal.JournalEntryCollection != null)
                    {
                        int num3 = journal.JournalEntryCollection.Count - 1;
                        int num4 = 0;
                        if (num3 >= num4)
                        {
                            num3++;
                            do
                            {
                                // The original id is checked rather than JournalEntryId;
                                // AddJournalEntry sets both to the same imported value.
                                TSieModel.TJournalImportEntryNumberValidation tJournalImportEntryNumberValidation = TSieModel.ValidateJournalEntryNumber(journal.JournalEntryCollection[num4].JournalEntryOriginalId);
                                if (tJournalImportEntryNumberValidation == TSieModel.TJournalImportEntryNumberValidation.nvNonNumerical)
                                {
                                    // Non-numerical after an earlier empty id is the strongest
                                    // possible outcome, so the method returns at once instead of
                                    // scanning the remaining entries.
                                    if (result == TAllJournalEntryIdsNumberValidation.ajeinvEmptyExists)
                                    {
                                        result = TAllJournalEntryIdsNumberValidation.ajeinvBothNonNumericalAndEmptyExists;
                                        return result;
                                    }
                                    else
                                    {
                                        // A repeated non-numerical id leaves the state at
                                        // NonNumericalExists; only the first differing kind
                                        // promotes it to Both.
                                        result = TAllJournalEntryIdsNumberValidation.ajeinvNonNumericalExists;
                                    }
                                }
                                else
                                {
                                    if (tJournalImportEntryNumberValidation == TSieModel.TJournalImportEntryNumberValidation.nvEmpty)
                                    {
                                        // Mirror of the branch above: an empty id after a
                                        // non-numerical one also yields Both and ends the scan.
                                        if (result == TAllJournalEntryIdsNumberValidation.ajeinvNonNumericalExists)
                                        {
                                            result = TAllJournalEntryIdsNumberValidation.ajeinvBothNonNumericalAndEmptyExists;
                                            return result;
                                        }
                                        else
                                        {
                                            result = TAllJournalEntryIdsNumberValidation.ajeinvEmptyExists;
                                        }
                                    }
                                }
                                num4++;
                            } while (num4 != num3);
                        }
                    }
                    i++;
                } while (i != num);
            }
            return result;
        }

        /// <summary>
        /// Upgrades a freshly streamed model in place. Each conversion increments ModelVersion, so
        /// a version 0 model passes through both steps in order, a version 1 model only through the
        /// second, and a version 2 model is left untouched.
        /// </summary>
        internal static void ConvertSieModel(TSieModel ASieModel)
        {
            if (ASieModel.ModelVersion == 0)
            {
                TSieModel.ConvertFromModelVersionZeroToModelVersionOneInTheSecondStage(ASieModel);
            }
            if (ASieModel.ModelVersion == 1)
            {
                TSieModel.ConvertFromModelVersionOneToModelVersionTwoInTheSecondStage(ASieModel);
            }
        }

        /// <summary>
        /// Registers each owned collection with the filer under a fixed property name, after the
        /// component's own properties. Files written by SaveToStream depend on these names, so
        /// renaming one changes what older saved files can load into.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler AFiler)
        {
            TComponentHelper.DefineProperties(this, AFiler);
            this.FAccountCollection.DefineAsProperty("AccountCollection", AFiler);
            this.FSieObjectCollection.DefineAsProperty("SieObjectCollection", AFiler);
            this.FSieObjectTypeCollection.DefineAsProperty("SieObjectTypeCollection", AFiler);
            this.FFinancialYearCollection.DefineAsProperty("FinancialYearCollection", AFiler);
            this.FLedgerEntryObjectAssociationCollection.DefineAsProperty("LedgerEntryObjectAssociationCollection", AFiler);
            this.FBalanceObjectAssociationCollection.DefineAsProperty("BalanceObjectAssociationCollection", AFiler);
            this.FObjectOpeningBalanceObjectAssociationCollection.DefineAsProperty("ObjectOpeningBalanceObjectAssociationCollection", AFiler);
            this.FObjectClosingBalanceObjectAssociationCollection.DefineAsProperty("ObjectClosingBalanceObjectAssociationCollection", AFiler);
        }

        /// <summary>
        /// All collections are created here and owned by this model; Dispose frees them.
        /// </summary>
        public TSieModel(Component AOwner)
        {
            TComponentHelper.Create(this, null);
            // Every id counter starts at -1, so the first id handed out by each GetNew*UniqueId2
            // method is 0.
            this.FHighestUsedFinancialYearUniqueId2 = -1;
            this.FHighestUsedJournalUniqueId2 = -1;
            this.FHighestUsedJournalEntryUniqueId2 = -1;
            this.FHighestUsedLedgerEntryUniqueId2 = -1;
            this.FHighestUsedBalanceUniqueId2 = -1;
            this.FHighestUsedSieObjectUniqueId2 = -1;
            // The collections receive this model as their owner argument.
            this.FSieObjectCollection = new TSieObjectCollection(this);
            this.FSieObjectTypeCollection = new TSieObjectTypeCollection(this);
            this.FSieFileInfo = new TSieFileInfo();
            this.FSieCompany = new TSieCompany();
            this.FAccountCollection = new TAccountCollection(this);
            this.FFinancialYearCollection = new TFinancialYearCollection(this);
            this.FLedgerEntryObjectAssociationCollection = new TLedgerEntryObjectAssociationCollection(this);
            this.FBalanceObjectAssociationCollection = new TBalanceObjectAssociationCollection(this);
            this.FObjectOpeningBalanceObjectAssociationCollection = new TObjectOpeningBalanceObjectAssociationCollection(this);
            this.FObjectClosingBalanceObjectAssociationCollection = new TObjectClosingBalanceObjectAssociationCollection(this);
        }

        /// <summary>
        /// The Disposed_ guard makes repeated calls harmless: the owned objects are freed once,
        /// then the base component is disposed and the flag is set.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.FSieFileInfo.Free();
                this.FSieCompany.Free();
                this.FSieObjectCollection.Free();
                this.FSieObjectTypeCollection.Free();
                this.FAccountCollection.Free();
                this.FFinancialYearCollection.Free();
                this.FLedgerEntryObjectAssociationCollection.Free();
                this.FBalanceObjectAssociationCollection.Free();
                this.FObjectOpeningBalanceObjectAssociationCollection.Free();
                this.FObjectClosingBalanceObjectAssociationCollection.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Records the source file name and stamps the import date with the current date, without a
        /// time part. Both values take part in IsEmpty.
        /// </summary>
        public void InitModel([In] string ASourceFileName)
        {
            this.FSourceFileName = ASourceFileName;
            this.FFileImportDate = Borland.Vcl.Units.SysUtils.Date();
        }

        /// <summary>
        /// Stores the producing program's name and version in the shared file info object.
        /// </summary>
        public void AddProgram([In] string ASoftwareProduct, [In] string ASoftwareVersion)
        {
            TSieFileInfo tSieFileInfo = this.SieFileInfo;
            tSieFileInfo.SoftwareProduct = ASoftwareProduct;
            tSieFileInfo.SoftwareVersion = ASoftwareVersion;
        }

        /// <summary>
        /// Stores the author and creation date in the file info object.
        /// </summary>
        public void AddGen([In] string ACreatedBy, [TDate] TDateTime ACreatedDate, [TTime] TDateTime ACreatedTime)
        {
            TSieFileInfo tSieFileInfo = this.SieFileInfo;
            tSieFileInfo.CreatedBy = ACreatedBy;
            tSieFileInfo.CreatedDate = ACreatedDate;
        }

        public void AddSieType([In] string ASieType)
        {
            this.SieType = ASieType;
        }

        /// <summary>
        /// Stores the tax year and arrangement used for SRU codes. Both take part in IsEmpty, where
        /// zero counts as unset.
        /// </summary>
        public void AddTaxYearAndArrangementForSRUCodes(int ATaxYearForSRUCodes, TArrangementForSRUCodes AArrangementForSRUCodes)
        {
            this.FTaxYearForSRUCodes = ATaxYearForSRUCodes;
            this.FArrangementForSRUCodes = AArrangementForSRUCodes;
        }

        public void AddScope([TDate] TDateTime AScope)
        {
            this.FScope = AScope;
        }

        /// <summary>
        /// Stores a free-text comment in the file info object; it overwrites any earlier comment.
        /// </summary>
        public void AddComment([In] string AComment)
        {
            TSieFileInfo tSieFileInfo = this.SieFileInfo;
            tSieFileInfo.Comment = AComment;
        }

        public void AddCompanyId([In] string AId)
        {
            TSieCompany tSieCompany = this.SieCompany;
            tSieCompany.Id = AId;
        }

        public void AddCompanyName([In] string AName)
        {
            TSieCompany tSieCompany = this.SieCompany;
            tSieCompany.Name = AName;
        }

        public void AddCompanyType([In] string ACompanyType)
        {
            TSieCompany tSieCompany = this.SieCompany;
            tSieCompany.CompanyType = ACompanyType;
        }

        /// <summary>
        /// Stores all three company numbers at once, overwriting earlier values even with empty
        /// strings.
        /// </summary>
        public void AddOrgNumber([In] string AOrganizationalNumber, [In] string AAcquisitionNumber, [In] string AActivityNumber)
        {
            TSieCompany tSieCompany = this.SieCompany;
            tSieCompany.OrganizationalNumber = AOrganizationalNumber;
            tSieCompany.AcquisitionNumber = AAcquisitionNumber;
            tSieCompany.ActivityNumber = AActivityNumber;
        }

        /// <summary>
        /// Copies the address fields into the company record. When only a combined postal address
        /// is given, postcode and city are derived from it afterwards.
        /// </summary>
        public void AddAddress([In] string AContact, [In] string AAddressLine1, [In] string AAddressLine2, [In] string APostalAddress, [In] string APostcode, [In] string ACity, [In] string AState, [In] string ACountry, [In] string ACountryCode, [In] string ATelephone, [In] string AFax, [In] string AEmail, [In] string AHomePage)
        {
            TSieCompany tSieCompany = this.SieCompany;
            tSieCompany.Contact = AContact;
            tSieCompany.AddressLine1 = AAddressLine1;
            tSieCompany.PostAddress = APostalAddress;
            tSieCompany.PostCode = APostcode;
            tSieCompany.City = ACity;
            tSieCompany.Telephone = ATelephone;
            // Parsing runs only when the postal address just stored is non-blank after trimming
            // while both the postcode and the city arguments are blank, so explicitly supplied
            // values are never overwritten.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(tSieCompany.PostAddress)) && string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(APostcode)) && string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ACity)))
            {
                string APostcode2;
                string ACity2;
                // Splits for example "123 45 Town" into postcode "123 45" and city "Town"; see
                // ParsePostAddressForPostcodeAndCity for the rules.
                TSieModel.ParsePostAddressForPostcodeAndCity(APostalAddress, out APostcode2, out ACity2);
                tSieCompany.PostCode = APostcode2;
                tSieCompany.City = ACity2;
            }
        }

        public void AddBranchCode([In] string ABranchCode)
        {
            TSieCompany tSieCompany = this.SieCompany;
            // Non-numeric text yields 0 through StrToIntDef, so "A12" and an empty code both store
            // branch code 0.
            tSieCompany.BranchCode = Borland.Vcl.Units.SysUtils.StrToIntDef(ABranchCode, 0);
        }

        public void AddChartOfAccountsType(TChartOfAccountsType AChartOfAccountsType)
        {
            this.FChartOfAccountsType = AChartOfAccountsType;
        }

        public void AddReportingCurrency([In] string AReportingCurrency)
        {
            this.FReportingCurrency = AReportingCurrency;
        }

        /// <summary>
        /// Finds or creates the account and sets its name and automatic flag, returning 0 when the
        /// account had no name yet, 1 when it was named by an earlier automatic add, and 2 when it
        /// already had a name from a non-automatic add. The new name always replaces the old one;
        /// the code only reports the overwrite.
        /// </summary>
        public int AddAccountName([In] string AAccountId, [In] string AAccountName, [DefaultParameterValue(false)] bool AIsAutomaticAddedAccount)
        {
            int result = 0;
            TAccount tAccount = this.AccountCollection.FindOrAddAccountById(AAccountId);
            // The status depends on the state before the overwrite below, so this check has to
            // stay ahead of the assignments.
            if (!string.IsNullOrEmpty(tAccount.AccountName))
            {
                if (tAccount.IsAutomaticAddedAccount)
                {
                    result = 1;
                }
                else
                {
                    result = 2;
                }
            }
            tAccount.AccountName = AAccountName;
            // The flag reflects only the latest call; an automatic add after a real name marks the
            // account automatic again.
            tAccount.IsAutomaticAddedAccount = AIsAutomaticAddedAccount;
            return result;
        }

        /// <summary>
        /// Finds or creates the account by id and sets its type; the id is assigned again after
        /// lookup.
        /// </summary>
        public void AddAccountType([In] string AAccountId, TAccountType AAccountType)
        {
            TAccount tAccount = this.AccountCollection.FindOrAddAccountById(AAccountId);
            tAccount.AccountId = AAccountId;
            tAccount.AccountType = AAccountType;
        }

        /// <summary>
        /// Records up to three distinct SRU codes per account in SRU1 to SRU3, tracked by
        /// SRUAssignmentCount. It returns 0 when a code was stored, 2 when the code equals one
        /// already stored, and 1 when three codes already exist and this one is new, in which case
        /// nothing is stored.
        /// </summary>
        public int AddAccountSRUCode([In] string AAccountId, [In] string ASRUCode)
        {
            int result = 0;
            TAccount tAccount = this.AccountCollection.FindOrAddAccountById(AAccountId);
            tAccount.AccountId = AAccountId;
            byte sRUAssignmentCount = tAccount.SRUAssignmentCount;
            switch (sRUAssignmentCount)
            {
                case 0:
                    // Codes are parsed with StrToIntDef and a default of 0, so every non-numeric
                    // code becomes 0 and counts as equal to any earlier non-numeric code.
                    tAccount.SRU1 = Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0);
                    tAccount.SRUAssignmentCount++;
                    break;
                case 1:
                    // For example, SRU1 = 7201 and a second call with "7201" returns 2 without
                    // changing the count, while "7202" fills SRU2 and raises the count to 2.
                    if (Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0) != tAccount.SRU1)
                    {
                        tAccount.SRU2 = Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0);
                        tAccount.SRUAssignmentCount++;
                    }
                    else
                    {
                        result = 2;
                    }
                    break;
                case 2:
                    if (Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0) != tAccount.SRU1 && Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0) != tAccount.SRU2)
                    {
                        tAccount.SRU3 = Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0);
                        tAccount.SRUAssignmentCount++;
                    }
                    else
                    {
                        result = 2;
                    }
                    break;
                default:
                    // Count is 3 or more here: all slots are full, so a new distinct code is
                    // reported with 1 and dropped.
                    if (Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0) != tAccount.SRU1 && Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0) != tAccount.SRU2 && Borland.Vcl.Units.SysUtils.StrToIntDef(ASRUCode, 0) != tAccount.SRU3)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 2;
                    }
                    break;
            }
            return result;
        }

        public void AddAccountUnitOfMeasurement([In] string AAccountId, [In] string AUnitOfMeasure)
        {
            TAccount tAccount = this.AccountCollection.FindOrAddAccountById(AAccountId);
            tAccount.AccountId = AAccountId;
            tAccount.UnitOfMeasure = AUnitOfMeasure;
        }

        /// <summary>
        /// Adds an opening balance to the year with the given alias, leaving the year's own
        /// AddOpeningBalance to store it.
        /// </summary>
        public void AddOpeningBalance(int AYearAlias, [In] string AAccountId, Currency AAmount, Currency AQuantity, [In] string AUnitOfMeasure)
        {
            // Asserts that the year collection exists before it is used.
            if (this.FinancialYearCollection == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddOpeningBalance. Financial year collection not instantiated.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1917);
            }
            // The year is looked up by alias or added when missing, so balances may create years
            // that AddFinancialYear never declared.
            TFinancialYear tFinancialYear = this.FinancialYearCollection.FindOrAddFinancialYearByAlias(AYearAlias);
            tFinancialYear.AddOpeningBalance(AAccountId, AAmount, AQuantity, AUnitOfMeasure);
        }

        /// <summary>
        /// Same path as AddOpeningBalance, delegating to the year's AddClosingBalance.
        /// </summary>
        public void AddClosingBalance(int AYearAlias, [In] string AAccountId, Currency AAmount, Currency AQuantity, [In] string AUnitOfMeasure)
        {
            if (this.FinancialYearCollection == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddClosingBalance. Financial year collection not instantiated.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1498);
            }
            TFinancialYear tFinancialYear = this.FinancialYearCollection.FindOrAddFinancialYearByAlias(AYearAlias);
            tFinancialYear.AddClosingBalance(AAccountId, AAmount, AQuantity, AUnitOfMeasure);
        }

        /// <summary>
        /// Stores a result-account amount on the year;
        /// MoveResultAccountBalancesToOpeningAndClosingBalances later turns these into closing and
        /// opening balances.
        /// </summary>
        public void AddResultAccount(int AYearAlias, [In] string AAccountId, Currency AAmount, Currency AQuantity, [In] string AUnitOfMeasure)
        {
            if (this.FinancialYearCollection == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddResultAccount. Financial year collection not instantiated.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1970);
            }
            TFinancialYear tFinancialYear = this.FinancialYearCollection.FindOrAddFinancialYearByAlias(AYearAlias);
            tFinancialYear.AddResultAccount(AAccountId, AAmount, AQuantity, AUnitOfMeasure);
        }

        /// <summary>
        /// Returns the created balance so the caller can link objects to it through
        /// AddBalanceObjectAssociation. APeriod is passed through unparsed.
        /// </summary>
        public TBalance AddBalance(int AYearAlias, [In] string AAccountId, Currency AAmount, Currency AQuantity, [In] string APeriod)
        {
            if (this.FinancialYearCollection == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddBalance. Financial year collection not instantiated.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1443);
            }
            TFinancialYear tFinancialYear = this.FinancialYearCollection.FindOrAddFinancialYearByAlias(AYearAlias);
            return tFinancialYear.AddBalance(AAccountId, AAmount, AQuantity, APeriod);
        }

        /// <summary>
        /// Returns the created object opening balance for use with
        /// AddObjectOpeningBalanceObjectAssociation.
        /// </summary>
        public TObjectOpeningBalance AddObjectOpeningBalance(int AYearAlias, [In] string AAccountId, Currency AAmount, Currency AQuantity, [In] string AUnitOfMeasure)
        {
            if (this.FinancialYearCollection == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddObjectOpeningBalance. Financial year collection not instantiated.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1817);
            }
            TFinancialYear tFinancialYear = this.FinancialYearCollection.FindOrAddFinancialYearByAlias(AYearAlias);
            return tFinancialYear.AddObjectOpeningBalance(AAccountId, AAmount, AQuantity, AUnitOfMeasure);
        }

        /// <summary>
        /// Returns the created object closing balance for use with
        /// AddObjectClosingBalanceObjectAssociation.
        /// </summary>
        public TObjectClosingBalance AddObjectClosingBalance(int AYearAlias, [In] string AAccountId, Currency AAmount, Currency AQuantity, [In] string AUnitOfMeasure)
        {
            if (this.FinancialYearCollection == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddObjectClosingBalance. Financial year collection not instantiated.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1778);
            }
            TFinancialYear tFinancialYear = this.FinancialYearCollection.FindOrAddFinancialYearByAlias(AYearAlias);
            return tFinancialYear.AddObjectClosingBalance(AAccountId, AAmount, AQuantity, AUnitOfMeasure);
        }

        /// <summary>
        /// Adds a financial year unless one with the same alias, dates and closed state already
        /// exists. It returns 1 for such an exact duplicate, without adding, and 0 after adding.
        /// </summary>
        public int AddFinancialYear(int AYearAlias, [TDate] TDateTime ABeginningDate, [TDate] TDateTime AEndDate, TFinancialYearClosed AClosed)
        {
            int i = 0;
            int num = this.FinancialYearCollection.Count - 1;
            int num2 = i;
            int result;
            if (num2 <= num)
            {
                num++;
                do
                {
                    // All four fields must match, so a second year with alias 0 but different
                    // dates is still added as a separate year.
                    if (this.FinancialYearCollection[i].YearAlias == AYearAlias && this.FinancialYearCollection[i].BeginningDate == ABeginningDate && this.FinancialYearCollection[i].EndDate == AEndDate && this.FinancialYearCollection[i].Closed == AClosed)
                    {
                        result = 1;
                        return result;
                    }
                    i++;
                } while (i != num);
            }
            // The new year takes the next id from the year counter; the counter advances only when
            // a year is actually added.
            TFinancialYear tFinancialYear = new TFinancialYear(this, this.GetNewFinancialYearUniqueId2(), 0);
            tFinancialYear.YearAlias = AYearAlias;
            tFinancialYear.BeginningDate = ABeginningDate;
            tFinancialYear.EndDate = AEndDate;
            tFinancialYear.Closed = AClosed;
            this.FinancialYearCollection.Add(tFinancialYear);
            result = 0;
            return result;
        }

        /// <summary>
        /// Files a journal entry under the year whose date range holds AJournalEntryDate, creating
        /// the journal on first use. It returns 1 when no year covers the date, 2 when the covering
        /// year's alias is not 0, and 0 when the entry is added. The chosen year's dates are passed
        /// back in the out parameters.
        /// </summary>
        public int AddJournalEntry([In] string AJournalId, [In] string AJournalName, [In] string AJournalEntryId, [In] string AJournalEntryText, [TDate] TDateTime AJournalEntryDate, [TDate] TDateTime AJournalEntryRegisteredDate, [In] string AJournalEntrySignature, [TDate] out TDateTime CurrentJournalEntrysFinancialYearBeginningDate, [TDate] out TDateTime CurrentJournalEntrysFinancialYearEndDate)
        {
            // The out dates stay at zero when no year is found, so a caller can tell that case
            // apart from a year that merely has a non-zero alias.
            CurrentJournalEntrysFinancialYearBeginningDate = default(TDateTime);
            CurrentJournalEntrysFinancialYearEndDate = default(TDateTime);
            int result = 0;
            TFinancialYear tFinancialYear;
            int result2;
            if (this.FinancialYearCollection == null)
            {
                result = 1;
            }
            else
            {
                // Entries are placed by date, not by the alias; only the year with alias 0 accepts
                // new entries.
                tFinancialYear = this.FinancialYearCollection.FindFinancialYearByDate(AJournalEntryDate);
                if (tFinancialYear == null)
                {
                    result = 1;
                }
                else
                {
                    // The dates are reported before the alias check, so even a rejected entry with
                    // result 2 tells the caller which year caught it.
                    CurrentJournalEntrysFinancialYearBeginningDate = tFinancialYear.BeginningDate;
                    CurrentJournalEntrysFinancialYearEndDate = tFinancialYear.EndDate;
                    if (tFinancialYear.YearAlias != 0)
                    {
                        result = 2;
                    }
                    else
                    {
                        // Journals are looked up by their imported id within this year, so the
                        // same journal id in different years yields separate journal objects.
                        TJournal tJournal = tFinancialYear.JournalCollection.FindJournal(AJournalId);
                        if (tJournal == null)
                        {
                            tJournal = tFinancialYear.AddJournal(AJournalId, AJournalName);
                        }
                        // The new entry becomes LastJournalEntry, which the following
                        // AddLedgerEntry calls attach to. On results 1 and 2 the field is left
                        // unchanged.
                        this.FLastJournalEntry = new TJournalEntry(tJournal, this.GetNewJournalEntryUniqueId2(), 0);
                        TJournalEntry fLastJournalEntry = this.FLastJournalEntry;
                        fLastJournalEntry.JournalEntryId = AJournalEntryId;
                        // JournalEntryOriginalId keeps the imported id; the id checks in
                        // CheckAllJournalEntryIdsNumberValidation read this field.
                        fLastJournalEntry.JournalEntryOriginalId = AJournalEntryId;
                        fLastJournalEntry.JournalEntryText = AJournalEntryText;
                        fLastJournalEntry.JournalEntryDate = AJournalEntryDate;
                        fLastJournalEntry.JournalEntryRegisteredDate = AJournalEntryRegisteredDate;
                        fLastJournalEntry.JournalEntrySignature = AJournalEntrySignature;
                        tJournal.JournalEntryCollection.Add(this.FLastJournalEntry);
                    }
                }
            }
            result2 = result;
            return result2;
        }

        /// <summary>
        /// Appends a ledger entry to LastJournalEntry and returns it so objects can be linked to
        /// it. Callers must first call AddJournalEntry, which sets LastJournalEntry.
        /// </summary>
        public TLedgerEntry AddLedgerEntry([In] string AAccountId, [In] string AText, [TDate] TDateTime ADate, Currency AAmount, Currency AQuantity, [In] string ASignature, TLedgerEntryStatus AStatus)
        {
            // Asserts that a journal entry has been started.
            if (this.LastJournalEntry == null)
            {
                Borland.Delphi.Units.System._Assert("Error in TSieModel.AddLedgerEntry. LastJournalEntry not assigned.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 1668);
            }
            // The entry is created with the current journal entry and a fresh id from the ledger
            // entry counter.
            TLedgerEntry tLedgerEntry = new TLedgerEntry(this.LastJournalEntry, this.GetNewLedgerEntryUniqueId2(), 0);
            tLedgerEntry.AccountId = AAccountId;
            tLedgerEntry.Text = AText;
            tLedgerEntry.Date = ADate;
            tLedgerEntry.Amount = AAmount;
            tLedgerEntry.Quantity = AQuantity;
            tLedgerEntry.Signature = ASignature;
            tLedgerEntry.Status = AStatus;
            this.LastJournalEntry.LedgerEntryCollection.Add(tLedgerEntry);
            return tLedgerEntry;
        }

        /// <summary>
        /// Adds an object unless one matching the id and type already exists. It returns 0 when a
        /// new object is added, 1 when a match exists with the same name (case-insensitive, user
        /// locale), 2 when a match exists with a different name, and 3 when an object was added
        /// although another of the same type already carries that name.
        /// </summary>
        public int AddObject([In] string AObjectId, [In] string AObjectName, [In] string AObjectTypeId)
        {
            TSieObject tSieObject;
            int result = 0;
            int num = 0;
            // Temporary probe holding only the id and type, used as the key for Search and freed
            // in the finally block.
            TSieObject item = new TSieObject(AObjectId, AObjectTypeId, 0);
            try
            {
                // On a hit, Search writes the matching index into num, which the name comparison
                // below reads.
                if (this.SieObjectCollection.Search(item, ref num))
                {
                    // The existing object is never changed here; only the returned code tells the
                    // caller whether the name differs.
                    if (Borland.Vcl.Units.SysUtils.SameText(this.SieObjectCollection[num].ObjectName, AObjectName, TLocaleOptions.loUserLocale))
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 2;
                    }
                }
                else
                {
                    // The duplicate-name scan runs only while the collection holds at most 20
                    // objects; once it is larger, a repeated name yields 0 instead of 3.
                    if (this.SieObjectCollection.Count <= 19)
                    {
                        int num3 = 0;
                        int num4 = this.SieObjectCollection.Count - 1;
                        int num5 = num3;
                        if (num5 <= num4)
                        {
                            num4++;
                            do
                            {
                                tSieObject = this.SieObjectCollection[num5];
                                // Type and name are both compared case-insensitively, so "Sales"
                                // and "SALES" of one type count as the same name.
                                if (Borland.Vcl.Units.SysUtils.SameText(tSieObject.ObjectTypeId, AObjectTypeId, TLocaleOptions.loUserLocale) && Borland.Vcl.Units.SysUtils.SameText(tSieObject.ObjectName, AObjectName, TLocaleOptions.loUserLocale))
                                {
                                    result = 3;
                                    break;
                                }
                                num5++;
                            } while (num5 != num4);
                        }
                    }
                    // The object is added in both the 0 and 3 cases; 3 is only a report.
                    TSieObject tSieObject2 = new TSieObject(this.GetNewSieObjectUniqueId2(), 0);
                    tSieObject2.ObjectId = AObjectId;
                    tSieObject2.ObjectName = AObjectName;
                    tSieObject2.ObjectTypeId = AObjectTypeId;
                    this.SieObjectCollection.Add(tSieObject2);
                }
            }
            finally
            {
                // The probe is freed even when Search or Add throws.
                object itemToFree = item;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref itemToFree);
            }
            return result;
        }

        /// <summary>
        /// Adds an object type, checking every existing type first. It returns 1 for an exact
        /// duplicate (id, name and parent), 2 for the same id and name with another parent, 3 for
        /// the same id with another name, and 4 for the same name under another id. The type is
        /// added only for 0 and 4.
        /// </summary>
        public int AddObjectType([In] string AObjectTypeId, [In] string AObjectTypeName, [In] string AParentObjectTypeId)
        {
            int result = 0;
            if (this.SieObjectTypeCollection.Count != 0)
            {
                int num = 0;
                int num2 = this.SieObjectTypeCollection.Count - 1;
                int num3 = num;
                if (num3 <= num2)
                {
                    num2++;
                    do
                    {
                        // An exact match ends the scan at once. Comparisons here are ordinal and
                        // case-sensitive, with null treated as an empty string.
                        if ((this.SieObjectTypeCollection[num3].ObjectTypeId ?? string.Empty) == (AObjectTypeId ?? string.Empty) && (this.SieObjectTypeCollection[num3].ObjectTypeName ?? string.Empty) == (AObjectTypeName ?? string.Empty) && (this.SieObjectTypeCollection[num3].ParentObjectTypeId ?? string.Empty) == (AParentObjectTypeId ?? string.Empty))
                        {
                            result = 1;
                            break;
                        }
                        if ((this.SieObjectTypeCollection[num3].ObjectTypeId ?? string.Empty) == (AObjectTypeId ?? string.Empty) && (this.SieObjectTypeCollection[num3].ObjectTypeName ?? string.Empty) == (AObjectTypeName ?? string.Empty))
                        {
                            // Code 2 overrides any earlier 3 or 4 and is not replaced by later
                            // matches.
                            result = 2;
                        }
                        else
                        {
                            if ((this.SieObjectTypeCollection[num3].ObjectTypeId ?? string.Empty) == (AObjectTypeId ?? string.Empty))
                            {
                                // Code 3 never downgrades an earlier 2, but it does replace an
                                // earlier 4.
                                if (result != 2)
                                {
                                    result = 3;
                                }
                            }
                            else
                            {
                                // Code 4 is recorded only while no other match has been seen. For
                                // example, existing ("1","Dept","") and a new ("2","Dept","") give
                                // 4, and the new type is still added.
                                if ((this.SieObjectTypeCollection[num3].ObjectTypeName ?? string.Empty) == (AObjectTypeName ?? string.Empty) && result == 0)
                                {
                                    result = 4;
                                }
                            }
                        }
                        num3++;
                    } while (num3 != num2);
                }
            }
            if (result != 1 && result != 2 && result != 3)
            {
                // The type is created without an owner and then added to the collection.
                TSieObjectType tSieObjectType = new TSieObjectType(null);
                tSieObjectType.ObjectTypeId = AObjectTypeId;
                tSieObjectType.ObjectTypeName = AObjectTypeName;
                tSieObjectType.ParentObjectTypeId = AParentObjectTypeId;
                this.SieObjectTypeCollection.Add(tSieObjectType);
            }
            return result;
        }

        /// <summary>
        /// Links a ledger entry to an object by storing both UniqueId2 values, not object
        /// references, so the link survives streaming and depends on ids staying stable.
        /// </summary>
        public void AddLedgerEntryObjectAssociation(TLedgerEntry ALedgerEntry, TSieObject ASieObject)
        {
            TLedgerEntryObjectAssociation tLedgerEntryObjectAssociation = new TLedgerEntryObjectAssociation(null);
            tLedgerEntryObjectAssociation.SieObjectUniqueId2 = ASieObject.UniqueId2;
            tLedgerEntryObjectAssociation.LedgerEntryUniqueId2 = ALedgerEntry.UniqueId2;
            this.LedgerEntryObjectAssociationCollection.Add(tLedgerEntryObjectAssociation);
        }

        /// <summary>
        /// Same id-based link as for ledger entries, for a balance and an object.
        /// </summary>
        public void AddBalanceObjectAssociation(TBalance ABalance, TSieObject ASieObject)
        {
            TBalanceObjectAssociation tBalanceObjectAssociation = new TBalanceObjectAssociation(null);
            tBalanceObjectAssociation.SieObjectUniqueId2 = ASieObject.UniqueId2;
            tBalanceObjectAssociation.BalanceUniqueId2 = ABalance.UniqueId2;
            this.BalanceObjectAssociationCollection.Add(tBalanceObjectAssociation);
        }

        /// <summary>
        /// Same id-based link for an object opening balance.
        /// </summary>
        public void AddObjectOpeningBalanceObjectAssociation(TObjectOpeningBalance AObjectOpeningBalance, TSieObject ASieObject)
        {
            TObjectOpeningBalanceObjectAssociation tObjectOpeningBalanceObjectAssociation = new TObjectOpeningBalanceObjectAssociation(null);
            tObjectOpeningBalanceObjectAssociation.SieObjectUniqueId2 = ASieObject.UniqueId2;
            tObjectOpeningBalanceObjectAssociation.ObjectOpeningBalanceUniqueId2 = AObjectOpeningBalance.UniqueId2;
            this.ObjectOpeningBalanceObjectAssociationCollection.Add(tObjectOpeningBalanceObjectAssociation);
        }

        /// <summary>
        /// Same id-based link for an object closing balance.
        /// </summary>
        public void AddObjectClosingBalanceObjectAssociation(TObjectClosingBalance AObjectClosingBalance, TSieObject ASieObject)
        {
            TObjectClosingBalanceObjectAssociation tObjectClosingBalanceObjectAssociation = new TObjectClosingBalanceObjectAssociation(null);
            tObjectClosingBalanceObjectAssociation.SieObjectUniqueId2 = ASieObject.UniqueId2;
            tObjectClosingBalanceObjectAssociation.ObjectClosingBalanceUniqueId2 = AObjectClosingBalance.UniqueId2;
            this.ObjectClosingBalanceObjectAssociationCollection.Add(tObjectClosingBalanceObjectAssociation);
        }

        /// <summary>
        /// Turns each year's result-account amounts into balances. For a year with a non-zero alias
        /// that has a following year, each amount is also added as an opening balance of that next
        /// year. Then, for that year and for the year with alias 0, each amount becomes a closing
        /// balance of its own year and the result accounts are deleted. A non-zero-alias year with
        /// no following year keeps its result accounts untouched.
        /// </summary>
        public void MoveResultAccountBalancesToOpeningAndClosingBalances()
        {
            if (this.FinancialYearCollection == null)
            {
                return;
            }
            int i = 0;
            int num = this.FinancialYearCollection.Count - 1;
            int num2 = i;
            if (num2 <= num)
            {
                num++;
                do
                {
                    // flag decides whether this year's result accounts are converted into closing
                    // balances and removed.
                    bool flag = true;
                    TFinancialYear tFinancialYear = this.FinancialYearCollection[i];
                    if (tFinancialYear.YearAlias != 0)
                    {
                        // The next year comes from GetNextFinancialYear; with none, the year's
                        // result accounts stay in place.
                        TFinancialYear nextFinancialYear = this.FinancialYearCollection.GetNextFinancialYear(this.FinancialYearCollection[i]);
                        if (nextFinancialYear != null)
                        {
                            int num3 = 0;
                            int num4 = tFinancialYear.ResultAccountCollection.Count - 1;
                            int num5 = num3;
                            if (num5 <= num4)
                            {
                                num4++;
                                do
                                {
                                    // A null slot stops the copy for this year, so later result
                                    // accounts in it are not carried over.
                                    if (tFinancialYear.ResultAccountCollection[num5] == null)
                                    {
                                        break;
                                    }
                                    TResultAccount tResultAccount = tFinancialYear.ResultAccountCollection[num5];
                                    // Opening balances are added with an empty unit of measure
                                    // whatever unit the result account had.
                                    nextFinancialYear.AddOpeningBalance(tResultAccount.AccountId, tResultAccount.Amount, tResultAccount.Quantity, Borland.Vcl.Units.SysUtils.EmptyStr);
                                    num5++;
                                } while (num5 != num4);
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        // The loop runs backwards because each item is deleted right after use;
                        // walking forwards would skip elements as indices shift.
                        int num6 = tFinancialYear.ResultAccountCollection.Count - 1;
                        if (num6 >= 0)
                        {
                            do
                            {
                                // A null slot stops conversion here too, leaving that slot and all
                                // lower indices in place.
                                if (tFinancialYear.ResultAccountCollection[num6] == null)
                                {
                                    break;
                                }
                                TResultAccount tResultAccount2 = tFinancialYear.ResultAccountCollection[num6];
                                tFinancialYear.AddClosingBalance(tResultAccount2.AccountId, tResultAccount2.Amount, tResultAccount2.Quantity, Borland.Vcl.Units.SysUtils.EmptyStr);
                                tFinancialYear.ResultAccountCollection.Delete(num6);
                                num6--;
                            } while (num6 != -1);
                        }
                    }
                    i++;
                } while (i != num);
            }
        }

        /// <summary>
        /// Reports whether any type has the given id, compared after upper-casing both sides with
        /// the user locale, so "dept" matches "DEPT". A missing collection yields false.
        /// </summary>
        public bool ObjectTypeExists([In] string AObjectTypeId)
        {
            bool result = false;
            if (this.SieObjectTypeCollection != null)
            {
                int i = 0;
                int num = this.SieObjectTypeCollection.Count - 1;
                int num2 = i;
                if (num2 <= num)
                {
                    num++;
                    do
                    {
                        if ((Borland.Vcl.Units.SysUtils.UpperCase(this.SieObjectTypeCollection[num2].ObjectTypeId, TLocaleOptions.loUserLocale) ?? string.Empty) == (Borland.Vcl.Units.SysUtils.UpperCase(AObjectTypeId, TLocaleOptions.loUserLocale) ?? string.Empty))
                        {
                            result = true;
                            break;
                        }
                        num2++;
                    } while (num2 != num);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the beginning date of the year with the lowest alias below 1, or a zero date
        /// when there is none. For aliases 0, -1 and -2 it returns the beginning date of the year
        /// with alias -2.
        /// </summary>
        [return: TDate]
        public TDateTime GetFirstValidDate()
        {
            TDateTime result = default(TDateTime);
            if (this.FinancialYearCollection != null)
            {
                // Starting the bound at 1 lets the first year with alias 0 or lower replace it.
                int num = 1;
                int num2 = this.FinancialYearCollection.Count - 1;
                if (num2 >= 0)
                {
                    do
                    {
                        TFinancialYear tFinancialYear = this.FinancialYearCollection[num2];
                        // The comparison is strict and the scan runs from the last index down, so
                        // among years with equal aliases the one with the highest index wins.
                        if (tFinancialYear.YearAlias < num)
                        {
                            num = tFinancialYear.YearAlias;
                            result = tFinancialYear.BeginningDate;
                        }
                        num2--;
                    } while (num2 != -1);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the end date of the first year with alias 0, or a zero date when no such year
        /// exists.
        /// </summary>
        [return: TDate]
        public TDateTime GetLastValidDate()
        {
            TDateTime result = default(TDateTime);
            if (this.FinancialYearCollection != null)
            {
                int i = 0;
                int num = this.FinancialYearCollection.Count - 1;
                int num2 = i;
                if (num2 <= num)
                {
                    num++;
                    do
                    {
                        TFinancialYear tFinancialYear = this.FinancialYearCollection[num2];
                        if (tFinancialYear.YearAlias == 0)
                        {
                            result = tFinancialYear.EndDate;
                            break;
                        }
                        num2++;
                    } while (num2 != num);
                }
            }
            return result;
        }

        /// <summary>
        /// True only when every collection is missing or empty and every scalar, file info and
        /// company field checked here is still at its default: empty string, zero date or zero. The
        /// id counters, ModelVersion and the error flag are not part of the test.
        /// </summary>
        public bool IsEmpty()
        {
            return (this.FAccountCollection == null || this.FAccountCollection.Count == 0) && (this.FFinancialYearCollection == null || this.FFinancialYearCollection.Count == 0) && (this.FSieObjectCollection == null || this.FSieObjectCollection.Count == 0) && (this.FSieObjectTypeCollection == null || this.FSieObjectTypeCollection.Count == 0) && (this.FLedgerEntryObjectAssociationCollection == null || this.FLedgerEntryObjectAssociationCollection.Count == 0) && (this.FBalanceObjectAssociationCollection == null || this.FBalanceObjectAssociationCollection.Count == 0) && (this.FObjectOpeningBalanceObjectAssociationCollection == null || this.FObjectOpeningBalanceObjectAssociationCollection.Count == 0) && (this.FObjectClosingBalanceObjectAssociationCollection == null || this.FObjectClosingBalanceObjectAssociationCollection.Count == 0) && string.IsNullOrEmpty(this.FSourceFileName) && this.FFileImportDate == new TDateTime(0) && string.IsNullOrEmpty(this.FSieType) && this.FTaxYearForSRUCodes == 0 && this.FArrangementForSRUCodes == 0 && this.FScope == new TDateTime(0) && this.FChartOfAccountsType == 0 && string.IsNullOrEmpty(this.FReportingCurrency) && (this.FSieFileInfo == null || (string.IsNullOrEmpty(this.FSieFileInfo.SoftwareProduct) && string.IsNullOrEmpty(this.FSieFileInfo.SoftwareVersion) && string.IsNullOrEmpty(this.FSieFileInfo.CreatedBy) && this.FSieFileInfo.CreatedDate == new TDateTime(0) && string.IsNullOrEmpty(this.FSieFileInfo.Comment))) && (this.FSieCompany == null || (string.IsNullOrEmpty(this.FSieCompany.Id) && string.IsNullOrEmpty(this.FSieCompany.Name) && string.IsNullOrEmpty(this.FSieCompany.OrganizationalNumber) && string.IsNullOrEmpty(this.FSieCompany.AcquisitionNumber) && string.IsNullOrEmpty(this.FSieCompany.ActivityNumber) && string.IsNullOrEmpty(this.FSieCompany.Contact) && string.IsNullOrEmpty(this.FSieCompany.AddressLine1) && string.IsNullOrEmpty(this.FSieCompany.PostAddress) && string.IsNullOrEmpty(this.FSieCompany.Telephone) && this.FSieCompany.BranchCode == 0 && string.IsNullOrEmpty(this.FSieCompany.CompanyType)));
        }

        /// <summary>
        /// Opens the file, lets CreateFromStream read and upgrade the model, and frees the stream
        /// even when reading throws.
        /// </summary>
        public static TSieModel CreateFromFile([In] string AFilename)
        {
            TFileStream tFileStream = new TFileStream(AFilename, 0);
            TSieModel result;
            try
            {
                result = TSieModel.CreateFromStream(tFileStream);
            }
            finally
            {
                tFileStream.Free();
            }
            return result;
        }

        /// <summary>
        /// Reads one component from the stream and upgrades it to the current model version before
        /// returning it.
        /// </summary>
        public static TSieModel CreateFromStream(TStream AStream)
        {
            // The as-cast yields null when the streamed component is not a TSieModel.
            TSieModel tSieModel = AStream.ReadComponent(null) as TSieModel;
            TSieModel.ConvertSieModel(tSieModel);
            return tSieModel;
        }

        /// <summary>
        /// Creates the file and writes the model through SaveToStream, freeing the stream
        /// afterwards even on failure.
        /// </summary>
        public void SaveToFile([In] string AFilename)
        {
            TFileStream tFileStream = new TFileStream(AFilename, 65535);
            try
            {
                this.SaveToStream(tFileStream);
            }
            finally
            {
                tFileStream.Free();
            }
        }

        /// <summary>
        /// Clears temporary values, stamps version 2 and writes the component. After saving, this
        /// in-memory model reports version 2 as well.
        /// </summary>
        public void SaveToStream(TStream AStream)
        {
            TSieModel.RemoveTemporaryValues(this);
            // The stamp makes CreateFromStream skip every conversion when the file is read back.
            this.FModelVersion = 2;
            AStream.WriteComponent(this);
        }

        /// <summary>
        /// The entry that AddLedgerEntry appends to. AddJournalEntry sets it; callers may also set
        /// it directly to switch the target entry.
        /// </summary>
        [Browsable(false)]
        public TJournalEntry LastJournalEntry
        {
            get
            {
                return this.FLastJournalEntry;
            }
            set
            {
                this.FLastJournalEntry = value;
            }
        }

        /// <summary>
        /// Finds a journal entry by UniqueId2 across all years and journals, returning the first
        /// match or null.
        /// </summary>
        public TJournalEntry GetJournalEntry([In] int AJournalEntryUniqueId2)
        {
            int num = 0;
            TFinancialYear tFinancialYear = null;
            TJournalEntry result = null;
            // Ownerless probe entry carrying only the id searched for; the finally block frees it
            // even on the early return.
            TJournalEntry tJournalEntry = new TJournalEntry(null);
            try
            {
                tJournalEntry.UniqueId2 = AJournalEntryUniqueId2;
                int num2 = 0;
                int num3 = this.FinancialYearCollection.Count - 1;
                int num4 = num2;
                if (num4 <= num3)
                {
                    num3++;
                    do
                    {
                        tFinancialYear = this.FinancialYearCollection[num4];
                        int num5 = 0;
                        int num6 = tFinancialYear.JournalCollection.Count - 1;
                        int num7 = num5;
                        if (num7 <= num6)
                        {
                            num6++;
                            do
                            {
                                // Each journal's entry collection is searched with Search, which
                                // writes the index of a hit into num.
                                if (tFinancialYear.JournalCollection[num7].JournalEntryCollection.Search(tJournalEntry, ref num))
                                {
                                    result = tFinancialYear.JournalCollection[num7].JournalEntryCollection[num];
                                    return result;
                                }
                                num7++;
                            } while (num7 != num6);
                        }
                        num4++;
                    } while (num4 != num3);
                }
            }
            finally
            {
                tJournalEntry.Free();
            }
            return result;
        }

        /// <summary>
        /// Finds the latest ledger entry date in the given year and returns whether one was found.
        /// LastDate starts at the zero date and only strictly later dates replace it, so a year
        /// whose entries all carry the zero date, or none at all, returns false with LastDate at
        /// zero.
        /// </summary>
        public bool FindLastLedgerEntryDate(int AFinancialYearUniqueId2, [TDate] out TDateTime LastDate)
        {
            TLedgerEntry tLedgerEntry = null;
            LastDate = default(TDateTime);
            if (this.FinancialYearCollection != null)
            {
                TFinancialYear tFinancialYear = this.FinancialYearCollection.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
                if (tFinancialYear != null)
                {
                    if (tFinancialYear.JournalCollection != null)
                    {
                        int i = 0;
                        int num = tFinancialYear.JournalCollection.Count - 1;
                        int num2 = i;
                        if (num2 <= num)
                        {
                            num++;
                            do
                            {
                                TJournal tJournal = tFinancialYear.JournalCollection[i];
                                if (tJournal.JournalEntryCollection != null)
                                {
                                    int num3 = 0;
                                    int num4 = tJournal.JournalEntryCollection.Count - 1;
                                    int num5 = num3;
                                    if (num5 <= num4)
                                    {
                                        num4++;
                                        do
                                        {
                                            TJournalEntry tJournalEntry = tJournal.JournalEntryCollection[num5];
                                            if (tJournalEntry.LedgerEntryCollection != null)
                                            {
                                                int num6 = 0;
                                                int num7 = tJournalEntry.LedgerEntryCollection.Count - 1;
                                                int num8 = num6;
                                                if (num8 <= num7)
                                                {
                                                    num7++;
                                                    do
                                                    {
                                                        tLedgerEntry = tJournalEntry.LedgerEntryCollection[num8];
                                                        if (tLedgerEntry.Date > LastDate)
                                                        {
                                                            LastDate = tLedgerEntry.Date;
                                                        }
                                                        num8++;
                                                    } while (num8 != num7);
                                                }
                                            }
                                            num5++;
                                        } while (num5 != num4);
                                    }
                                }
                                i++;
                            } while (i != num);
                        }
                    }
                }
            }
            // The result is derived from LastDate alone: any non-zero maximum counts as found.
            return LastDate != new TDateTime(0);
        }

        /// <summary>
        /// Resolves the argument to a year and collects that year's ledger entries. An empty
        /// argument, or one starting with "$" after trimming, passes -1 to
        /// GetLedgerEntriesByYearUniqueId instead of a year id.
        /// </summary>
        public TLedgerEntryCollection GetLedgerEntriesByYearAlias([In] string AYearAliasAsStringOrEmptyString = "")
        {
            TFinancialYear tFinancialYear = null;
            if (!string.IsNullOrEmpty(AYearAliasAsStringOrEmptyString) && !Borland.Vcl.Units.SysUtils.Trim(AYearAliasAsStringOrEmptyString).StartsWith("$", StringComparison.Ordinal))
            {
                try
                {
                    // A trimmed text such as "-1" selects the year with alias -1; text that does
                    // not parse throws, and the catch below leaves the year null.
                    int num = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.Units.SysUtils.Trim(AYearAliasAsStringOrEmptyString));
                    tFinancialYear = this.FinancialYearCollection.FindFinancialYearByAlias(num);
                }
                catch (Exception)
                {
                }
                // Both an unparsable alias and an alias with no matching year end in this
                // assertion.
                if (tFinancialYear == null)
                {
                    Borland.Delphi.Units.System._Assert("Error in TSieModel.GetLedgerEntriesByYearAlias. Unknown year alias sent as argument.", "B:\\OP\\Finance\\SIE\\SieModel\\SieModelUnit.pas", 2296);
                }
            }
            TLedgerEntryCollection result;
            if (tFinancialYear != null)
            {
                result = this.GetLedgerEntriesByYearUniqueId(tFinancialYear.UniqueId2);
            }
            else
            {
                result = this.GetLedgerEntriesByYearUniqueId(-1);
            }
            return result;
        }

        /// <summary>
        /// Number of journals in the year with the given id, or 0 when the year or its journals are
        /// missing.
        /// </summary>
        public int GetJournalCount(int AFinancialYearUniqueId2)
        {
            int result = 0;
            if (this.FinancialYearCollection != null)
            {
                TFinancialYear tFinancialYear = this.FinancialYearCollection.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
                if (tFinancialYear != null && tFinancialYear.JournalCollection != null)
                {
                    result = tFinancialYear.JournalCollection.Count;
                }
            }
            return result;
        }

        /// <summary>
        /// Sums the entry counts of all journals in the year, skipping journals without an entry
        /// collection; an unknown year gives 0.
        /// </summary>
        public int GetJournalEntryCount(int AFinancialYearUniqueId2)
        {
            int num = 0;
            if (this.FinancialYearCollection != null)
            {
                TFinancialYear tFinancialYear = this.FinancialYearCollection.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
                if (tFinancialYear != null)
                {
                    if (tFinancialYear.JournalCollection != null)
                    {
                        int num2 = 0;
                        int i = 0;
                        int num3 = tFinancialYear.JournalCollection.Count - 1;
                        int num4 = i;
                        if (num4 <= num3)
                        {
                            num3++;
                            do
                            {
                                if (tFinancialYear.JournalCollection[num4].JournalEntryCollection != null)
                                {
                                    num2 += tFinancialYear.JournalCollection[num4].JournalEntryCollection.Count;
                                }
                                num4++;
                            } while (num4 != num3);
                        }
                        num = num2;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Sums ledger entries over every journal entry of the year, skipping missing collections
        /// at each level; an unknown year gives 0.
        /// </summary>
        public int GetLedgerEntryCount(int AFinancialYearUniqueId2)
        {
            int num = 0;
            if (this.FinancialYearCollection != null)
            {
                TFinancialYear tFinancialYear = this.FinancialYearCollection.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
                if (tFinancialYear != null)
                {
                    if (tFinancialYear.JournalCollection != null)
                    {
                        int num2 = 0;
                        int i = 0;
                        int num3 = tFinancialYear.JournalCollection.Count - 1;
                        int num4 = i;
                        if (num4 <= num3)
                        {
                            num3++;
                            do
                            {
                                TJournal tJournal = tFinancialYear.JournalCollection[num4];
                                if (tJournal.JournalEntryCollection != null)
                                {
                                    int num5 = 0;
                                    int num6 = tJournal.JournalEntryCollection.Count - 1;
                                    int num7 = num5;
                                    if (num7 <= num6)
                                    {
                                        num6++;
                                        do
                                        {
                                            if (tJournal.JournalEntryCollection[num7].LedgerEntryCollection != null)
                                            {
                                                num2 += tJournal.JournalEntryCollection[num7].LedgerEntryCollection.Count;
                                            }
                                            num7++;
                                        } while (num7 != num6);
                                    }
                                }
                                num4++;
                            } while (num4 != num3);
                        }
                        num = num2;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Counts journal entries whose ledger amounts do not sum to zero. Entries without a ledger
        /// collection are not counted, and an entry with an empty ledger collection sums to zero
        /// and counts as balanced.
        /// </summary>
        public int GetUnbalancedJournalEntryCount(int AFinancialYearUniqueId2)
        {
            int result = 0;
            if (this.FinancialYearCollection != null)
            {
                TFinancialYear tFinancialYear = this.FinancialYearCollection.FindFinancialYearByUniqueId(AFinancialYearUniqueId2, false);
                if (tFinancialYear != null && tFinancialYear.JournalCollection != null)
                {
                    int i = 0;
                    int num = tFinancialYear.JournalCollection.Count - 1;
                    int num2 = i;
                    if (num2 <= num)
                    {
                        num++;
                        do
                        {
                            TJournal tJournal = tFinancialYear.JournalCollection[num2];
                            if (tJournal.JournalEntryCollection != null)
                            {
                                int j = 0;
                                int num3 = tJournal.JournalEntryCollection.Count - 1;
                                int num4 = j;
                                if (num4 <= num3)
                                {
                                    num3++;
                                    do
                                    {
                                        TJournalEntry tJournalEntry = tJournal.JournalEntryCollection[num4];
                                        if (tJournalEntry.LedgerEntryCollection != null)
                                        {
                                            // Sums in Currency so cents add exactly: 100 and -100
                                            // give 0 and the entry is balanced, while 100 and
                                            // -99.5 leave 0.5 and the entry is counted.
                                            Currency amountSum = (Currency)0;
                                            int k = 0;
                                            int num5 = tJournalEntry.LedgerEntryCollection.Count - 1;
                                            int num6 = k;
                                            if (num6 <= num5)
                                            {
                                                num5++;
                                                do
                                                {
                                                    amountSum += tJournalEntry.LedgerEntryCollection[num6].Amount;
                                                    num6++;
                                                } while (num6 != num5);
                                            }
                                            if (amountSum != (Currency)0)
                                            {
                                                result++;
                                            }
                                        }
                                        num4++;
                                    } while (num4 != num3);
                                }
                            }
                            num2++;
                        } while (num2 != num);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a localized message about duplicate journal entry ids in the year. Years with
        /// zero or one entry get fixed messages before any validation runs; otherwise the counts
        /// from GetJournalEntryIdValidation choose the message.
        /// </summary>
        public string GetDoubleJournalEntryIdString(int AFinancialYearUniqueId2)
        {
            string result = "";
            int journalEntryCount = this.GetJournalEntryCount(AFinancialYearUniqueId2);
            if (journalEntryCount == 0)
            {
                // Zero entries in the year, including an unknown year id, which
                // GetJournalEntryCount reports as 0.
                result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
            }
            else
            {
                if (journalEntryCount == 1)
                {
                    // The one-entry case shares this message key with the no-duplicates case
                    // below.
                    result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10526Str");
                }
                else
                {
                    int doubleIdCount;
                    int doubleJournalEntryCount;
                    int missingIdRangeCount;
                    int missingIdCount;
                    TAllJournalEntryIdsNumberValidation allJournalEntryIdsNumberValidation;
                    // Only the duplicate counts are read here; the missing-id and
                    // number-validation outputs are ignored.
                    this.GetJournalEntryIdValidation(AFinancialYearUniqueId2, out doubleIdCount, out doubleJournalEntryCount, out missingIdRangeCount, out missingIdCount, out allJournalEntryIdsNumberValidation);
                    if (doubleIdCount == 0)
                    {
                        result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10526Str");
                    }
                    else
                    {
                        if (doubleIdCount == 1)
                        {
                            // Exactly one duplicated id: the message is formatted with the number
                            // of entries involved.
                            result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10527Str"), new object[]
                            {
                                SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(doubleJournalEntryCount)
                            });
                        }
                        else
                        {
                            // Several duplicated ids: the message is formatted with both counts,
                            // each given thousand separators.
                            result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10528Str"), new object[]
                            {
                                SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(doubleIdCount),
                                SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(doubleJournalEntryCount)
                            });
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a localized message about gaps in the journal entry ids of the year. Empty and
        /// one-entry years are handled first, then any non-numerical or empty ids take precedence
        /// over the gap counts.
        /// </summary>
        public string GetMissingJournalEntryIdString(int AFinancialYearUniqueId2)
        {
            string result = "";
            int journalEntryCount = this.GetJournalEntryCount(AFinancialYearUniqueId2);
            if (journalEntryCount == 0)
            {
                result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10524Str");
            }
            else
            {
                if (journalEntryCount == 1)
                {
                    result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10526Str");
                }
                else
                {
                    int doubleIdCount;
                    int doubleJournalEntryCount;
                    int missingIdRangeCount;
                    int missingIdCount;
                    TAllJournalEntryIdsNumberValidation allJournalEntryIdsNumberValidation;
                    this.GetJournalEntryIdValidation(AFinancialYearUniqueId2, out doubleIdCount, out doubleJournalEntryCount, out missingIdRangeCount, out missingIdCount, out allJournalEntryIdsNumberValidation);
                    // When ids are not all valid numbers, one of three fixed messages is returned
                    // and the gap counts below are never read; AllAreValidNumbers falls through.
                    switch (allJournalEntryIdsNumberValidation)
                    {
                        case TAllJournalEntryIdsNumberValidation.ajeinvNonNumericalExists:
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10529Str");
                            return result;
                        case TAllJournalEntryIdsNumberValidation.ajeinvEmptyExists:
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10530Str");
                            return result;
                        case TAllJournalEntryIdsNumberValidation.ajeinvBothNonNumericalAndEmptyExists:
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10531Str");
                            return result;
                    }
                    // From here on the choice rests on missingIdCount and missingIdRangeCount.
                    if (missingIdCount == 0)
                    {
                        result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10526Str");
                    }
                    else
                    {
                        if (missingIdCount == 1)
                        {
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10532Str");
                        }
                        else
                        {
                            // More than one missing id in a single range, for example ids 1, 2 and
                            // 6 with 3 to 5 missing: only the count is shown.
                            if (missingIdRangeCount == 1)
                            {
                                result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10533Str"), new object[]
                                {
                                    SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(missingIdCount)
                                });
                            }
                            else
                            {
                                // Equal counts mean every range holds one id, for example 3
                                // missing ids in 3 separate gaps; only the id count is shown.
                                if (missingIdRangeCount == missingIdCount)
                                {
                                    result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10534Str"), new object[]
                                    {
                                        SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(missingIdCount)
                                    });
                                }
                                else
                                {
                                    // The general case shows both the missing id count and the
                                    // number of ranges.
                                    result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10535Str"), new object[]
                                    {
                                        SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(missingIdCount),
                                        SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(missingIdRangeCount)
                                    });
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a localized message about unbalanced entries in the year. AUsedInDialog picks the
        /// form: fixed messages get six leading spaces for a dialog or a trailing period otherwise,
        /// while the one-entry and partial-count messages have separate dialog and non-dialog keys.
        /// </summary>
        public string GetUnbalancedJournalEntryString(int AFinancialYearUniqueId2, bool AUsedInDialog)
        {
            string result = "";
            int journalEntryCount = this.GetJournalEntryCount(AFinancialYearUniqueId2);
            int unbalancedJournalEntryCount = this.GetUnbalancedJournalEntryCount(AFinancialYearUniqueId2);
            // The one-entry case has its own pair of messages for balanced and unbalanced.
            if (journalEntryCount == 1)
            {
                if (unbalancedJournalEntryCount == 0)
                {
                    result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10541Str");
                }
                else
                {
                    result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10542Str");
                }
                if (AUsedInDialog)
                {
                    result = "      " + result;
                }
                else
                {
                    result += ".";
                }
            }
            else
            {
                // Also reached when the year has no entries, which the unbalanced count then
                // reports as 0.
                if (unbalancedJournalEntryCount == 0)
                {
                    result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10537Str");
                    if (AUsedInDialog)
                    {
                        result = "      " + result;
                    }
                    else
                    {
                        result += ".";
                    }
                }
                else
                {
                    if (unbalancedJournalEntryCount == 1)
                    {
                        if (AUsedInDialog)
                        {
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10538Str");
                        }
                        else
                        {
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10593Str");
                        }
                    }
                    else
                    {
                        // Some but not all entries are unbalanced: the count is formatted in. When
                        // every entry is unbalanced, a fixed message is used instead.
                        if (unbalancedJournalEntryCount != journalEntryCount)
                        {
                            if (AUsedInDialog)
                            {
                                result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10539Str"), new object[]
                                {
                                    SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(unbalancedJournalEntryCount)
                                });
                            }
                            else
                            {
                                result = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10594Str"), new object[]
                                {
                                    SieModelMiscellaneousRoutinesUnit.Units.SieModelMiscellaneousRoutinesUnit.NumberFormatWithThousandSeparatorsIfNotSpace(unbalancedJournalEntryCount)
                                });
                            }
                        }
                        else
                        {
                            result = Borland.Delphi.Units.System.LoadResourceString(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:ResourceString10540Str");
                            if (AUsedInDialog)
                            {
                                result = "      " + result;
                            }
                            else
                            {
                                result += ".";
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Hands out the next year id by incrementing the shared counter, starting at 0 from the
        /// constructor's -1. At the maximum int value it wraps to the minimum int value rather than
        /// overflowing.
        /// </summary>
        public int GetNewFinancialYearUniqueId2()
        {
            if (this.FHighestUsedFinancialYearUniqueId2 < 2147483647)
            {
                this.FHighestUsedFinancialYearUniqueId2++;
            }
            else
            {
                this.FHighestUsedFinancialYearUniqueId2 = -2147483648;
            }
            return this.FHighestUsedFinancialYearUniqueId2;
        }

        /// <summary>
        /// Same counter scheme as for years, for journal ids.
        /// </summary>
        public int GetNewJournalUniqueId2()
        {
            if (this.FHighestUsedJournalUniqueId2 < 2147483647)
            {
                this.FHighestUsedJournalUniqueId2++;
            }
            else
            {
                this.FHighestUsedJournalUniqueId2 = -2147483648;
            }
            return this.FHighestUsedJournalUniqueId2;
        }

        /// <summary>
        /// Same counter scheme, for journal entry ids.
        /// </summary>
        public int GetNewJournalEntryUniqueId2()
        {
            if (this.FHighestUsedJournalEntryUniqueId2 < 2147483647)
            {
                this.FHighestUsedJournalEntryUniqueId2++;
            }
            else
            {
                this.FHighestUsedJournalEntryUniqueId2 = -2147483648;
            }
            return this.FHighestUsedJournalEntryUniqueId2;
        }

        /// <summary>
        /// Same counter scheme, for ledger entry ids.
        /// </summary>
        public int GetNewLedgerEntryUniqueId2()
        {
            if (this.FHighestUsedLedgerEntryUniqueId2 < 2147483647)
            {
                this.FHighestUsedLedgerEntryUniqueId2++;
            }
            else
            {
                this.FHighestUsedLedgerEntryUniqueId2 = -2147483648;
            }
            return this.FHighestUsedLedgerEntryUniqueId2;
        }

        /// <summary>
        /// Opening, closing, object opening, object closing and plain balances all draw from the
        /// one balance counter, so their ids are unique across all five kinds.
        /// </summary>
        public int GetNewOpeningBalanceUniqueId2()
        {
            return this.GetNewBalanceUniqueId2();
        }

        public int GetNewClosingBalanceUniqueId2()
        {
            return this.GetNewBalanceUniqueId2();
        }

        public int GetNewObjectOpeningBalanceUniqueId2()
        {
            return this.GetNewBalanceUniqueId2();
        }

        public int GetNewObjectClosingBalanceUniqueId2()
        {
            return this.GetNewBalanceUniqueId2();
        }

        /// <summary>
        /// The single balance counter behind the four wrappers above, with the same wrap-around at
        /// the maximum int value.
        /// </summary>
        public int GetNewBalanceUniqueId2()
        {
            if (this.FHighestUsedBalanceUniqueId2 < 2147483647)
            {
                this.FHighestUsedBalanceUniqueId2++;
            }
            else
            {
                this.FHighestUsedBalanceUniqueId2 = -2147483648;
            }
            return this.FHighestUsedBalanceUniqueId2;
        }

        /// <summary>
        /// Same counter scheme, for object ids.
        /// </summary>
        public int GetNewSieObjectUniqueId2()
        {
            if (this.FHighestUsedSieObjectUniqueId2 < 2147483647)
            {
                this.FHighestUsedSieObjectUniqueId2++;
            }
            else
            {
                this.FHighestUsedSieObjectUniqueId2 = -2147483648;
            }
            return this.FHighestUsedSieObjectUniqueId2;
        }

        /// <summary>
        /// The collections are read-only properties; they are created in the constructor and stay
        /// owned by this model.
        /// </summary>
        [Browsable(false)]
        public TAccountCollection AccountCollection
        {
            get
            {
                return this.FAccountCollection;
            }
        }

        [Browsable(false)]
        public TSieObjectCollection SieObjectCollection
        {
            get
            {
                return this.FSieObjectCollection;
            }
        }

        [Browsable(false)]
        public TSieObjectTypeCollection SieObjectTypeCollection
        {
            get
            {
                return this.FSieObjectTypeCollection;
            }
        }

        [Browsable(false)]
        public TFinancialYearCollection FinancialYearCollection
        {
            get
            {
                return this.FFinancialYearCollection;
            }
        }

        [Browsable(false)]
        public TLedgerEntryObjectAssociationCollection LedgerEntryObjectAssociationCollection
        {
            get
            {
                return this.FLedgerEntryObjectAssociationCollection;
            }
        }

        [Browsable(false)]
        public TBalanceObjectAssociationCollection BalanceObjectAssociationCollection
        {
            get
            {
                return this.FBalanceObjectAssociationCollection;
            }
        }

        [Browsable(false)]
        public TObjectOpeningBalanceObjectAssociationCollection ObjectOpeningBalanceObjectAssociationCollection
        {
            get
            {
                return this.FObjectOpeningBalanceObjectAssociationCollection;
            }
        }

        [Browsable(false)]
        public TObjectClosingBalanceObjectAssociationCollection ObjectClosingBalanceObjectAssociationCollection
        {
            get
            {
                return this.FObjectClosingBalanceObjectAssociationCollection;
            }
        }

        /// <summary>
        /// CreateFromStream compares this against 0 and 1 to pick conversions, and SaveToStream
        /// sets it to 2.
        /// </summary>
        [Browsable(true)]
        public int ModelVersion
        {
            get
            {
                return this.FModelVersion;
            }
            set
            {
                this.FModelVersion = value;
            }
        }

        [Browsable(true)]
        public string SourceFileName
        {
            get
            {
                return this.FSourceFileName;
            }
            set
            {
                this.FSourceFileName = value;
            }
        }

        [TDate]
        [Browsable(true)]
        public TDateTime FileImportDate
        {
            [return: TDate]
            get
            {
                return this.FFileImportDate;
            }
            [param: TDate]
            set
            {
                this.FFileImportDate = value;
            }
        }

        [Browsable(true)]
        public string SieType
        {
            get
            {
                return this.FSieType;
            }
            set
            {
                this.FSieType = value;
            }
        }

        /// <summary>
        /// The setter replaces the reference without freeing the old object, and Dispose frees
        /// whatever object is held at that point.
        /// </summary>
        [Browsable(true)]
        public TSieFileInfo SieFileInfo
        {
            get
            {
                return this.FSieFileInfo;
            }
            set
            {
                this.FSieFileInfo = value;
            }
        }

        [Browsable(true)]
        public TSieCompany SieCompany
        {
            get
            {
                return this.FSieCompany;
            }
            set
            {
                this.FSieCompany = value;
            }
        }

        [Browsable(true)]
        public int TaxYearForSRUCodes
        {
            get
            {
                return this.FTaxYearForSRUCodes;
            }
            set
            {
                this.FTaxYearForSRUCodes = value;
            }
        }

        [Browsable(true)]
        public TArrangementForSRUCodes ArrangementForSRUCodes
        {
            get
            {
                return this.FArrangementForSRUCodes;
            }
            set
            {
                this.FArrangementForSRUCodes = value;
            }
        }

        [TDate]
        [Browsable(true)]
        public TDateTime Scope
        {
            [return: TDate]
            get
            {
                return this.FScope;
            }
            [param: TDate]
            set
            {
                this.FScope = value;
            }
        }

        [Browsable(true)]
        public TChartOfAccountsType ChartOfAccountsType
        {
            get
            {
                return this.FChartOfAccountsType;
            }
            set
            {
                this.FChartOfAccountsType = value;
            }
        }

        [Browsable(true)]
        public string ReportingCurrency
        {
            get
            {
                return this.FReportingCurrency;
            }
            set
            {
                this.FReportingCurrency = value;
            }
        }

        /// <summary>
        /// Set while loading a version 1 model, from ModelErrorOneExists; true means
        /// CorrectModelErrorOne was applied during that load.
        /// </summary>
        [Browsable(true)]
        public bool ModelErrorOneHasOccurred
        {
            get
            {
                return this.FModelErrorOneHasOccurred;
            }
            set
            {
                this.FModelErrorOneHasOccurred = value;
            }
        }

        /// <summary>
        /// The counter the next year id is derived from; setting it lower than an id already in use
        /// makes later ids repeat existing ones.
        /// </summary>
        [Browsable(true)]
        public int HighestUsedFinancialYearUniqueId2
        {
            get
            {
                return this.FHighestUsedFinancialYearUniqueId2;
            }
            set
            {
                this.FHighestUsedFinancialYearUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public int HighestUsedJournalUniqueId2
        {
            get
            {
                return this.FHighestUsedJournalUniqueId2;
            }
            set
            {
                this.FHighestUsedJournalUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public int HighestUsedJournalEntryUniqueId2
        {
            get
            {
                return this.FHighestUsedJournalEntryUniqueId2;
            }
            set
            {
                this.FHighestUsedJournalEntryUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public int HighestUsedLedgerEntryUniqueId2
        {
            get
            {
                return this.FHighestUsedLedgerEntryUniqueId2;
            }
            set
            {
                this.FHighestUsedLedgerEntryUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public int HighestUsedBalanceUniqueId2
        {
            get
            {
                return this.FHighestUsedBalanceUniqueId2;
            }
            set
            {
                this.FHighestUsedBalanceUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public int HighestUsedSieObjectUniqueId2
        {
            get
            {
                return this.FHighestUsedSieObjectUniqueId2;
            }
            set
            {
                this.FHighestUsedSieObjectUniqueId2 = value;
            }
        }

        /// <summary>
        /// Upgrades a version 0 model, whose items carry string UniqueIds, to integer UniqueId2
        /// values. Each kind is renumbered from 0 in traversal order, the string id is cleared, and
        /// every association that held the old string id is re-pointed to the new integer. Finally
        /// the version is incremented.
        /// </summary>
        private static void ConvertFromModelVersionZeroToModelVersionOneInTheSecondStage(TSieModel ASieModel)
        {
            string oldUniqueId;
            int newUniqueId2;
            // Back-references to the owning model are set on the collection and on each year
            // before any renumbering.
            ASieModel.FinancialYearCollection.SieModelItBelongsTo = ASieModel;
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                ASieModel.FinancialYearCollection[i].SieModelItBelongsTo = ASieModel;
            }

            // Resetting a counter to -1 before its pass makes the new ids run 0, 1, 2 in traversal
            // order, whatever values were read from the stream.
            ASieModel.HighestUsedFinancialYearUniqueId2 = -1;
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                tFinancialYear.UniqueId2 = ASieModel.GetNewFinancialYearUniqueId2();
            }

            ASieModel.HighestUsedJournalUniqueId2 = -1;
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.JournalCollection.Count; j++)
                {
                    TJournal tJournal = tFinancialYear.JournalCollection[j];
                    // Journals and journal entries have no associations, so they only get a
                    // cleared string id and a new number.
                    tJournal.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                    tJournal.UniqueId2 = ASieModel.GetNewJournalUniqueId2();
                }
            }

            ASieModel.HighestUsedJournalEntryUniqueId2 = -1;
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.JournalCollection.Count; j++)
                {
                    TJournal tJournal = tFinancialYear.JournalCollection[j];
                    for (int k = 0; k < tJournal.JournalEntryCollection.Count; k++)
                    {
                        TJournalEntry tJournalEntry = tJournal.JournalEntryCollection[k];
                        tJournalEntry.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                        tJournalEntry.UniqueId2 = ASieModel.GetNewJournalEntryUniqueId2();
                    }
                }
            }

            ASieModel.HighestUsedLedgerEntryUniqueId2 = -1;
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.JournalCollection.Count; j++)
                {
                    TJournal tJournal = tFinancialYear.JournalCollection[j];
                    for (int k = 0; k < tJournal.JournalEntryCollection.Count; k++)
                    {
                        TJournalEntry tJournalEntry = tJournal.JournalEntryCollection[k];
                        for (int l = 0; l < tJournalEntry.LedgerEntryCollection.Count; l++)
                        {
                            TLedgerEntry tLedgerEntry = tJournalEntry.LedgerEntryCollection[l];
                            // The old string id is captured before it is cleared; it is the only
                            // key for finding the associations that still refer to this ledger
                            // entry.
                            oldUniqueId = tLedgerEntry.UniqueId;
                            tLedgerEntry.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                            tLedgerEntry.UniqueId2 = ASieModel.GetNewLedgerEntryUniqueId2();
                            newUniqueId2 = tLedgerEntry.UniqueId2;
                            if (ASieModel.LedgerEntryObjectAssociationCollection != null)
                            {
                                for (int m = 0; m < ASieModel.LedgerEntryObjectAssociationCollection.Count; m++)
                                {
                                    TLedgerEntryObjectAssociation tLedgerEntryObjectAssociation = ASieModel.LedgerEntryObjectAssociationCollection[m];
                                    // Null and empty strings compare equal here. A matched
                                    // association gets its string id cleared and the new integer
                                    // id stored.
                                    if ((tLedgerEntryObjectAssociation.LedgerEntryUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                                    {
                                        tLedgerEntryObjectAssociation.LedgerEntryUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                                        tLedgerEntryObjectAssociation.LedgerEntryUniqueId2 = newUniqueId2;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The balance counter is reset once and shared by the next five passes, so ids run on
            // across kinds: two opening and one closing balance get 0, 1 and 2, and later kinds
            // continue from 3.
            ASieModel.HighestUsedBalanceUniqueId2 = -1;
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.OpeningBalanceCollection.Count; j++)
                {
                    TOpeningBalance tOpeningBalance = tFinancialYear.OpeningBalanceCollection[j];
                    // Plain opening and closing balances have no association collection, so only
                    // the id itself changes.
                    tOpeningBalance.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                    tOpeningBalance.UniqueId2 = ASieModel.GetNewOpeningBalanceUniqueId2();
                }
            }

            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.ClosingBalanceCollection.Count; j++)
                {
                    TClosingBalance tClosingBalance = tFinancialYear.ClosingBalanceCollection[j];
                    tClosingBalance.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                    tClosingBalance.UniqueId2 = ASieModel.GetNewClosingBalanceUniqueId2();
                }
            }

            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.ObjectOpeningBalanceCollection.Count; j++)
                {
                    TObjectOpeningBalance tObjectOpeningBalance = tFinancialYear.ObjectOpeningBalanceCollection[j];
                    // Object opening balances are linked to objects, so their associations are
                    // re-pointed like those of ledger entries.
                    oldUniqueId = tObjectOpeningBalance.UniqueId;
                    tObjectOpeningBalance.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                    tObjectOpeningBalance.UniqueId2 = ASieModel.GetNewObjectOpeningBalanceUniqueId2();
                    newUniqueId2 = tObjectOpeningBalance.UniqueId2;
                    if (ASieModel.ObjectOpeningBalanceObjectAssociationCollection != null)
                    {
                        for (int k = 0; k < ASieModel.ObjectOpeningBalanceObjectAssociationCollection.Count; k++)
                        {
                            TObjectOpeningBalanceObjectAssociation tObjectOpeningBalanceObjectAssociation = ASieModel.ObjectOpeningBalanceObjectAssociationCollection[k];
                            if ((tObjectOpeningBalanceObjectAssociation.ObjectOpeningBalanceUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                            {
                                tObjectOpeningBalanceObjectAssociation.ObjectOpeningBalanceUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                                tObjectOpeningBalanceObjectAssociation.ObjectOpeningBalanceUniqueId2 = newUniqueId2;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.ObjectClosingBalanceCollection.Count; j++)
                {
                    TObjectClosingBalance tObjectClosingBalance = tFinancialYear.ObjectClosingBalanceCollection[j];
                    // Same re-pointing for object closing balances and their association
                    // collection.
                    oldUniqueId = tObjectClosingBalance.UniqueId;
                    tObjectClosingBalance.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                    tObjectClosingBalance.UniqueId2 = ASieModel.GetNewObjectClosingBalanceUniqueId2();
                    newUniqueId2 = tObjectClosingBalance.UniqueId2;
                    if (ASieModel.ObjectClosingBalanceObjectAssociationCollection != null)
                    {
                        for (int k = 0; k < ASieModel.ObjectClosingBalanceObjectAssociationCollection.Count; k++)
                        {
                            TObjectClosingBalanceObjectAssociation tObjectClosingBalanceObjectAssociation = ASieModel.ObjectClosingBalanceObjectAssociationCollection[k];
                            if ((tObjectClosingBalanceObjectAssociation.ObjectClosingBalanceUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                            {
                                tObjectClosingBalanceObjectAssociation.ObjectClosingBalanceUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                                tObjectClosingBalanceObjectAssociation.ObjectClosingBalanceUniqueId2 = newUniqueId2;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                TFinancialYear tFinancialYear = ASieModel.FinancialYearCollection[i];
                for (int j = 0; j < tFinancialYear.BalanceCollection.Count; j++)
                {
                    TBalance tBalance = tFinancialYear.BalanceCollection[j];
                    // Plain balances re-point the balance side of balance-object associations.
                    oldUniqueId = tBalance.UniqueId;
                    tBalance.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                    tBalance.UniqueId2 = ASieModel.GetNewBalanceUniqueId2();
                    newUniqueId2 = tBalance.UniqueId2;
                    if (ASieModel.BalanceObjectAssociationCollection != null)
                    {
                        for (int k = 0; k < ASieModel.BalanceObjectAssociationCollection.Count; k++)
                        {
                            TBalanceObjectAssociation tBalanceObjectAssociation = ASieModel.BalanceObjectAssociationCollection[k];
                            if ((tBalanceObjectAssociation.BalanceUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                            {
                                tBalanceObjectAssociation.BalanceUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                                tBalanceObjectAssociation.BalanceUniqueId2 = newUniqueId2;
                            }
                        }
                    }
                }
            }

            // Objects are renumbered last, and each new id is written into the object side of all
            // four association kinds.
            ASieModel.HighestUsedSieObjectUniqueId2 = -1;
            for (int i = 0; i < ASieModel.SieObjectCollection.Count; i++)
            {
                TSieObject tSieObject = ASieModel.SieObjectCollection[i];
                oldUniqueId = tSieObject.UniqueId;
                tSieObject.UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                tSieObject.UniqueId2 = ASieModel.GetNewSieObjectUniqueId2();
                newUniqueId2 = tSieObject.UniqueId2;
                if (ASieModel.LedgerEntryObjectAssociationCollection != null)
                {
                    for (int j = 0; j < ASieModel.LedgerEntryObjectAssociationCollection.Count; j++)
                    {
                        TLedgerEntryObjectAssociation tLedgerEntryObjectAssociation = ASieModel.LedgerEntryObjectAssociationCollection[j];
                        if ((tLedgerEntryObjectAssociation.SieObjectUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                        {
                            tLedgerEntryObjectAssociation.SieObjectUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                            tLedgerEntryObjectAssociation.SieObjectUniqueId2 = newUniqueId2;
                        }
                    }
                }
                if (ASieModel.BalanceObjectAssociationCollection != null)
                {
                    for (int j = 0; j < ASieModel.BalanceObjectAssociationCollection.Count; j++)
                    {
                        TBalanceObjectAssociation tBalanceObjectAssociation = ASieModel.BalanceObjectAssociationCollection[j];
                        if ((tBalanceObjectAssociation.SieObjectUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                        {
                            tBalanceObjectAssociation.SieObjectUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                            tBalanceObjectAssociation.SieObjectUniqueId2 = newUniqueId2;
                        }
                    }
                }
                if (ASieModel.ObjectOpeningBalanceObjectAssociationCollection != null)
                {
                    for (int j = 0; j < ASieModel.ObjectOpeningBalanceObjectAssociationCollection.Count; j++)
                    {
                        TObjectOpeningBalanceObjectAssociation tObjectOpeningBalanceObjectAssociation = ASieModel.ObjectOpeningBalanceObjectAssociationCollection[j];
                        if ((tObjectOpeningBalanceObjectAssociation.SieObjectUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                        {
                            tObjectOpeningBalanceObjectAssociation.SieObjectUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                            tObjectOpeningBalanceObjectAssociation.SieObjectUniqueId2 = newUniqueId2;
                        }
                    }
                }
                if (ASieModel.ObjectClosingBalanceObjectAssociationCollection != null)
                {
                    for (int j = 0; j < ASieModel.ObjectClosingBalanceObjectAssociationCollection.Count; j++)
                    {
                        TObjectClosingBalanceObjectAssociation tObjectClosingBalanceObjectAssociation = ASieModel.ObjectClosingBalanceObjectAssociationCollection[j];
                        if ((tObjectClosingBalanceObjectAssociation.SieObjectUniqueId ?? string.Empty) == (oldUniqueId ?? string.Empty))
                        {
                            tObjectClosingBalanceObjectAssociation.SieObjectUniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
                            tObjectClosingBalanceObjectAssociation.SieObjectUniqueId2 = newUniqueId2;
                        }
                    }
                }
            }
            // Raises the version to 1 so ConvertSieModel then runs the version 1 upgrade on the
            // same model.
            ASieModel.FModelVersion++;
        }

        /// <summary>
        /// Upgrades a version 1 model to version 2 by recording whether ModelErrorOneExists finds
        /// the pattern, running CorrectModelErrorOne when it does, and incrementing the version.
        /// </summary>
        private static void ConvertFromModelVersionOneToModelVersionTwoInTheSecondStage(TSieModel ASieModel)
        {
            ASieModel.FModelErrorOneHasOccurred = TSieModel.ModelErrorOneExists(ASieModel);
            if (ASieModel.ModelErrorOneHasOccurred)
            {
                TSieModel.CorrectModelErrorOne(ASieModel);
            }
            ASieModel.FModelVersion++;
        }

        /// <summary>
        /// Detects a model whose association collections all collapsed to one repeated link. It
        /// returns true only when at least one collection has more than one entry and, in every
        /// collection with more than one entry, all entries equal the first in both ids.
        /// Collections with zero or one entry are ignored. For example, ledger links (5,2), (5,2),
        /// (5,2) give true, while (5,2), (6,2) give false at once.
        /// </summary>
        private static bool ModelErrorOneExists(TSieModel ASieModel)
        {
            bool result = false;
            if (ASieModel.LedgerEntryObjectAssociationCollection != null && ASieModel.LedgerEntryObjectAssociationCollection.Count > 1)
            {
                result = true;
                TLedgerEntryObjectAssociation firstLedgerEntryObjectAssociation = ASieModel.LedgerEntryObjectAssociationCollection[0];
                int ledgerEntryUniqueId2 = firstLedgerEntryObjectAssociation.LedgerEntryUniqueId2;
                int sieObjectUniqueId2 = firstLedgerEntryObjectAssociation.SieObjectUniqueId2;
                for (int i = 1; i < ASieModel.LedgerEntryObjectAssociationCollection.Count; i++)
                {
                    TLedgerEntryObjectAssociation tLedgerEntryObjectAssociation = ASieModel.LedgerEntryObjectAssociationCollection[i];
                    // A single differing entry in any checked collection ends the check with
                    // false, regardless of what earlier collections showed.
                    if (tLedgerEntryObjectAssociation.LedgerEntryUniqueId2 != ledgerEntryUniqueId2 || tLedgerEntryObjectAssociation.SieObjectUniqueId2 != sieObjectUniqueId2)
                    {
                        return false;
                    }
                }
            }
            if (ASieModel.BalanceObjectAssociationCollection != null && ASieModel.BalanceObjectAssociationCollection.Count > 1)
            {
                result = true;
                TBalanceObjectAssociation firstBalanceObjectAssociation = ASieModel.BalanceObjectAssociationCollection[0];
                int balanceUniqueId2 = firstBalanceObjectAssociation.BalanceUniqueId2;
                int sieObjectUniqueId2 = firstBalanceObjectAssociation.SieObjectUniqueId2;
                for (int i = 1; i < ASieModel.BalanceObjectAssociationCollection.Count; i++)
                {
                    TBalanceObjectAssociation tBalanceObjectAssociation = ASieModel.BalanceObjectAssociationCollection[i];
                    if (tBalanceObjectAssociation.BalanceUniqueId2 != balanceUniqueId2 || tBalanceObjectAssociation.SieObjectUniqueId2 != sieObjectUniqueId2)
                    {
                        return false;
                    }
                }
            }
            if (ASieModel.ObjectOpeningBalanceObjectAssociationCollection != null && ASieModel.ObjectOpeningBalanceObjectAssociationCollection.Count > 1)
            {
                result = true;
                TObjectOpeningBalanceObjectAssociation firstObjectOpeningBalanceObjectAssociation = ASieModel.ObjectOpeningBalanceObjectAssociationCollection[0];
                int objectOpeningBalanceUniqueId2 = firstObjectOpeningBalanceObjectAssociation.ObjectOpeningBalanceUniqueId2;
                int sieObjectUniqueId2 = firstObjectOpeningBalanceObjectAssociation.SieObjectUniqueId2;
                for (int i = 1; i < ASieModel.ObjectOpeningBalanceObjectAssociationCollection.Count; i++)
                {
                    TObjectOpeningBalanceObjectAssociation tObjectOpeningBalanceObjectAssociation = ASieModel.ObjectOpeningBalanceObjectAssociationCollection[i];
                    if (tObjectOpeningBalanceObjectAssociation.ObjectOpeningBalanceUniqueId2 != objectOpeningBalanceUniqueId2 || tObjectOpeningBalanceObjectAssociation.SieObjectUniqueId2 != sieObjectUniqueId2)
                    {
                        return false;
                    }
                }
            }
            if (ASieModel.ObjectClosingBalanceObjectAssociationCollection != null && ASieModel.ObjectClosingBalanceObjectAssociationCollection.Count > 1)
            {
                result = true;
                TObjectClosingBalanceObjectAssociation firstObjectClosingBalanceObjectAssociation = ASieModel.ObjectClosingBalanceObjectAssociationCollection[0];
                int objectClosingBalanceUniqueId2 = firstObjectClosingBalanceObjectAssociation.ObjectClosingBalanceUniqueId2;
                int sieObjectUniqueId2 = firstObjectClosingBalanceObjectAssociation.SieObjectUniqueId2;
                for (int i = 1; i < ASieModel.ObjectClosingBalanceObjectAssociationCollection.Count; i++)
                {
                    TObjectClosingBalanceObjectAssociation tObjectClosingBalanceObjectAssociation = ASieModel.ObjectClosingBalanceObjectAssociationCollection[i];
                    if (tObjectClosingBalanceObjectAssociation.ObjectClosingBalanceUniqueId2 != objectClosingBalanceUniqueId2 || tObjectClosingBalanceObjectAssociation.SieObjectUniqueId2 != sieObjectUniqueId2)
                    {
                        return false;
                    }
                }
            }
            // Stays false when every collection is missing or has at most one entry.
            return result;
        }

        /// <summary>
        /// Clears each year's string UniqueId before saving, so that value is not written to the
        /// stream.
        /// </summary>
        private static void RemoveTemporaryValues([In] TSieModel ASieModel)
        {
            for (int i = 0; i < ASieModel.FinancialYearCollection.Count; i++)
            {
                ASieModel.FinancialYearCollection[i].UniqueId = Borland.Vcl.Units.SysUtils.EmptyStr;
            }
        }

        /// <summary>
        /// Splits a combined postal address into postcode and city. Spaces are skipped while
        /// collecting digits, and collection stops at the first other non-digit character or once
        /// five digits are found. The rest after that point, trimmed, becomes the city. "123 45
        /// Town" gives "12345" at the sixth character, city "Town", and the postcode is then
        /// rewritten as "123 45" because the trimmed address starts with it.
        /// </summary>
        private static void ParsePostAddressForPostcodeAndCity([In] string APostalAddress, out string Postcode, out string City)
        {
            Postcode = Borland.Vcl.Units.SysUtils.EmptyStr;
            City = Borland.Vcl.Units.SysUtils.EmptyStr;
            int cityStart = 0;
            // A null address gives length 0, so the loop is skipped and both outputs end as set
            // below.
            int length = APostalAddress == null ? 0 : APostalAddress.Length;
            // i is 1-based to match cityStart, where 0 means no split point was found.
            for (int i = 1; i <= length; i++)
            {
                char character = APostalAddress[i - 1];
                if (character != ' ')
                {
                    // "Town" alone stops at i = 1, giving an empty postcode and city "Town";
                    // letters after a few digits, as in "123Town", give postcode "123" and city
                    // "Town".
                    if (character < '0' || character > '9')
                    {
                        cityStart = i;
                        break;
                    }
                    Postcode = Postcode + character;
                }
                // Five digits end the scan; for "12345Town" the city starts at the sixth character
                // and becomes "Town".
                if (Postcode.Length == 5)
                {
                    cityStart = i + 1;
                    break;
                }
            }
            if (cityStart != 0)
            {
                City = Borland.Vcl.Units.SysUtils.Trim(APostalAddress.Substring(cityStart - 1));
            }
            else
            {
                // With no split point, as in "123" or a spaces-only address, the whole untrimmed
                // address becomes the city while the postcode keeps any digits collected.
                City = APostalAddress;
            }
            // The spaced 3+2 form is used only when the trimmed address itself starts with it;
            // "12345Town" keeps "12345".
            if (Postcode.Length == 5 && Borland.Vcl.Units.SysUtils.Trim(APostalAddress).StartsWith(Postcode.Substring(0, 3) + " " + Postcode.Substring(3, 2), StringComparison.Ordinal))
            {
                Postcode = Postcode.Substring(0, 3) + " " + Postcode.Substring(3, 2);
            }
        }

        /// <summary>
        /// Classifies an imported journal entry id as empty (blank after trimming), non-numerical,
        /// or a valid number, meaning a non-negative 64-bit integer. Ids starting with "$" after
        /// trimming are non-numerical without parsing.
        /// </summary>
        private static TSieModel.TJournalImportEntryNumberValidation ValidateJournalEntryNumber([In] string ANumber)
        {
            TSieModel.TJournalImportEntryNumberValidation result = TSieModel.TJournalImportEntryNumberValidation.nvNonNumerical;
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ANumber)))
            {
                if (!Borland.Vcl.Units.SysUtils.Trim(ANumber).StartsWith("$", StringComparison.Ordinal))
                {
                    try
                    {
                        // The untrimmed text is parsed; any text StrToInt64 rejects throws and
                        // lands in the catch below.
                        long number = Borland.Vcl.Units.SysUtils.StrToInt64(ANumber);
                        // A negative number such as "-5" parses but leaves the result at
                        // non-numerical.
                        if (number >= 0L)
                        {
                            result = TSieModel.TJournalImportEntryNumberValidation.nvValidNumber;
                        }
                    }
                    catch (Exception)
                    {
                        result = TSieModel.TJournalImportEntryNumberValidation.nvNonNumerical;
                    }
                }
            }
            else
            {
                result = TSieModel.TJournalImportEntryNumberValidation.nvEmpty;
            }
            return result;
        }

        /// <summary>
        /// Appends every ledger entry of the year to AResult in journal, entry, ledger order. The
        /// year's collections are read without null checks, so all of them must exist.
        /// </summary>
        private static void AddLedgerEntriesOfFinancialYear(TFinancialYear AFinancialYear, TLedgerEntryCollection AResult)
        {
            for (int i = 0; i < AFinancialYear.JournalCollection.Count; i++)
            {
                TJournal tJournal = AFinancialYear.JournalCollection[i];
                for (int j = 0; j < tJournal.JournalEntryCollection.Count; j++)
                {
                    TJournalEntry tJournalEntry = tJournal.JournalEntryCollection[j];
                    for (int k = 0; k < tJournalEntry.LedgerEntryCollection.Count; k++)
                    {
                        AResult.Add(tJournalEntry.LedgerEntryCollection[k]);
                    }
                }
            }
        }
    }
}
