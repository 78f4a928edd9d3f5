/*
 * Configures and runs the reading of a SIE file into a model. The reader holds the file name, the
 * set of accepted SIE types, a flag set of reading options, strings of allowed special account
 * numbers and SRU codes, and dialog settings, and hands them all to a second-stage reader that
 * fills the model. The constructor and SetKnownWish both start from SetDefaultValues, and a known
 * wish then overwrites the types and options with a fixed preset. So a property set after
 * KnownWish survives, but setting KnownWish later wipes earlier changes. Read replaces the
 * caller's model with a fresh one, initialises it with the file name, loads the file and hands
 * back the message collector.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace SieReaderUnit
{
    [Borland.Delphi.TUnitNameAttribute("SieReaderUnit")]
    public partial class TSieReader : System.IDisposable
    {
        /// <summary>
        /// Message collector created in the constructor. Read adds to it, passes the field by
        /// reference to the loader, and returns whatever the field holds after loading through its
        /// out parameter.
        /// </summary>
        internal SieReaderMessagesUnit.TSieReaderMessages FSieReaderMessages;
        /// <summary>
        /// Preset last applied through KnownWish, and srkwNoKnownWishChosen after the defaults.
        /// Changing single properties later does not touch it, so it can stop matching the actual
        /// settings.
        /// </summary>
        internal TSieReaderKnownWish FKnownWish;
        internal String FSieFileName;
        /// <summary>
        /// Bit set of acceptable SIE types. It is written only in SetExpectedSieTypes, which keeps
        /// it from ending up empty or holding both 4E and 4I.
        /// </summary>
        internal SieReaderTypesUnit.TSetOfSieTypes FExpectedSieTypes;
        /// <summary>
        /// Flag set built with bitwise OR. The property stores it as given, and it is forwarded to
        /// the loader in Read.
        /// </summary>
        internal SieReaderTypesUnit.TSieReaderOptions FSieReaderOptions;
        /// <summary>
        /// Strings handed unchanged to the loader. They are empty by default, and the tax preset is
        /// the only one that fills them.
        /// </summary>
        internal String FAllowedSpecialAccountNumbers;
        internal String FAllowedSpecialSRUCodes;

        /// <summary>
        /// Both flags are forwarded to LoadFromFile as they are, and both default to true.
        /// </summary>
        internal Boolean FShowWaitForm;
        internal Boolean FShowHelpButton;
                                                                                              // Passed along to the sub-forms shown while reading.
        internal Boolean FUse16ColorIcons;
        /// <summary>
        /// Help topic identifiers forwarded to the loader for its chart of accounts type, code page
        /// conversion and last financial year dates forms. Their defaults come from
        /// SetDefaultValues.
        /// </summary>
        internal String FHelpTopicIdForChartOfAccountsTypeForm;
        internal String FHelpTopicIdForCodePageConversionForm;
        internal String FHelpTopicIdForLastFinancialYearDatesForm;

        /// <summary>
        /// Resets every setting to its baseline and is called by both the constructor and
        /// SetKnownWish, so a preset never layers on top of earlier changes. Most values go through
        /// the properties, so ExpectedSieTypes passes through the validating setter.
        /// </summary>
        internal void SetDefaultValues()
        {
            // Writes the field directly because the KnownWish setter calls SetKnownWish, which
            // calls this method again, so going through the property would recurse without end.
            FKnownWish = TSieReaderKnownWish.srkwNoKnownWishChosen;

            SieFileName = Borland.Vcl.Units.SysUtils.EmptyStr;
            ExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType1;
            // Fourteen default flags. Compared with the audit and book balancing presets, the only
            // difference is that the chart of accounts type is asked about when not sure instead
            // of always.
            SieReaderOptions =
              SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed |
              SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed |
              SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed |
              SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed |
              SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist |
              SieReaderTypesUnit.TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined |
              SieReaderTypesUnit.TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears |
              SieReaderTypesUnit.TSieReaderOptions.sroAskUserForChartOfAccountsTypeWhenNotSure |
              SieReaderTypesUnit.TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong |
              SieReaderTypesUnit.TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames |
              SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist |
              SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist |
              SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist |
              SieReaderTypesUnit.TSieReaderOptions.sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances;
            // Empty strings here; SetKnownWish fills them only for the tax wish.
            AllowedSpecialAccountNumbers = Borland.Vcl.Units.SysUtils.EmptyStr;
            AllowedSpecialSRUCodes = Borland.Vcl.Units.SysUtils.EmptyStr;

            ShowWaitForm = true;
            ShowHelpButton = true;

            Use16ColorIcons = false;
            HelpTopicIdForChartOfAccountsTypeForm = "SieReader_ChartOfAccountsTypeForm";
            HelpTopicIdForCodePageConversionForm = "SieReader_CodePageConversionForm";
            HelpTopicIdForLastFinancialYearDatesForm = "SieReader_LastFinancialYearDatesForm";
        }

        /// <summary>
        /// Stores the requested set, then shows a message box and falls back to SIE type 1 alone
        /// when the set is empty or contains both 4E and 4I. For example, stSieType4E | stSieType4I
        /// fails the second test and becomes stSieType1, while stSieType1 | stSieType4E is kept.
        /// Because the message box is shown at once, assigning the property can wait on the user.
        /// </summary>
        internal void SetExpectedSieTypes(SieReaderTypesUnit.TSetOfSieTypes AExpectedSieTypes)
        {
            FExpectedSieTypes = AExpectedSieTypes;
            // Zero means no bit is set, so no SIE type at all would be accepted.
            if (FExpectedSieTypes == 0)
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Error in TSieReader.ExpectedSieTypes property. It's empty.");
                FExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType1;
            }
            else if (((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4E) != 0) && ((FExpectedSieTypes & SieReaderTypesUnit.TSetOfSieTypes.stSieType4I) != 0))
            {
                Borland.Vcl.Units.Dialogs.ShowMessage("Error in TSieReader.ExpectedSieTypes property. It contains both SIE type 4E and 4I, which isn't allowed.");
                FExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType1;
            }
        }

        /// <summary>
        /// Applies a preset. The defaults are restored first, then the wish is recorded, and the
        /// matching case overwrites the types and options. For srkwNoKnownWishChosen or an unlisted
        /// value only the defaults remain. Because the defaults are reapplied, a file name set
        /// earlier is cleared to empty, so SieFileName must be set after KnownWish.
        /// </summary>
        internal void SetKnownWish(TSieReaderKnownWish AKnownWish)
        {
            SetDefaultValues();

            // Recorded after SetDefaultValues, which would otherwise leave it at
            // srkwNoKnownWishChosen.
            FKnownWish = AKnownWish;

            switch (FKnownWish)
            {
                // Accepts only SIE type 4E. The options equal the defaults except that the chart
                // of accounts type question is always asked.
                case  TSieReaderKnownWish.srkwRenbenorAudit:
                    ExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType4E;
                    SieReaderOptions =
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined |
                      SieReaderTypesUnit.TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForChartOfAccountsTypeAlways |
                      SieReaderTypesUnit.TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong |
                      SieReaderTypesUnit.TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances;
                    break;

                // Accepts types 1, 2, 3 and 4E. The options match the audit preset without
                // sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances, so that flag is
                // cleared for this wish.
                case TSieReaderKnownWish.srkwRenbenorBASAnalysis:
                    ExpectedSieTypes =
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType1 |
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType2 |
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType3 |
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType4E;
                    SieReaderOptions =
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined |
                      SieReaderTypesUnit.TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForChartOfAccountsTypeAlways |
                      SieReaderTypesUnit.TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong |
                      SieReaderTypesUnit.TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist;
                    break;

                // Accepts only 4I, the one preset that does, and uses the same option set as the
                // audit preset.
                case TSieReaderKnownWish.srkwRenbenorBookBalancing:
                    ExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType4I;
                    SieReaderOptions =
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined |
                      SieReaderTypesUnit.TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForChartOfAccountsTypeAlways |
                      SieReaderTypesUnit.TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong |
                      SieReaderTypesUnit.TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances;
                    break;

                // Accepts types 1, 2, 3 and 4E. Unlike the defaults, this drops the flag about not
                // reading 4E-only files without journal entries. It adds flags to skip accounting
                // object information and journal entries, and to allow SRU codes for all account
                // classes.
                case TSieReaderKnownWish.srkwRenbenorTax:
                    ExpectedSieTypes =
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType1 |
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType2 |
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType3 |
                      SieReaderTypesUnit.TSetOfSieTypes.stSieType4E;
                    SieReaderOptions =
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined |
                      SieReaderTypesUnit.TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForChartOfAccountsTypeWhenNotSure |
                      SieReaderTypesUnit.TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong |
                      SieReaderTypesUnit.TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadAccountingObjectInformation |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadJournalEntries |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotMoveResultAccountBalancesToOpeningAndClosingBalances |
                      SieReaderTypesUnit.TSieReaderOptions.sroAllowSRUCodesForAllAccountClasses;
                    // These are the only preset values for the two strings. The text is passed to
                    // the loader as it stands.
                    AllowedSpecialAccountNumbers = "1~99,0000000000~999999999999";
                    AllowedSpecialSRUCodes = "1~99999";
                    break;

                // Accepts only 4E, with exactly the same thirteen option flags as the BAS analysis
                // preset.
                case TSieReaderKnownWish.srkwRenbenorTransactionAnalysis:
                    ExpectedSieTypes = SieReaderTypesUnit.TSetOfSieTypes.stSieType4E;
                    SieReaderOptions =
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedAccountsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedNonReservedObjectTypesIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfUsed |
                      SieReaderTypesUnit.TSieReaderOptions.sroDefineNotDefinedFinancialYearsIfYearNumberInterruptionsExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForLastFinancialYearIfUsedAndNotDefined |
                      SieReaderTypesUnit.TSieReaderOptions.sroMakeJournalEntryIdsUniqueWithinJournalsWithinYears |
                      SieReaderTypesUnit.TSieReaderOptions.sroAskUserForChartOfAccountsTypeAlways |
                      SieReaderTypesUnit.TSieReaderOptions.sroChangeDatesPeriodsAndYearsThatSeemsToBeHundredYearsWrong |
                      SieReaderTypesUnit.TSieReaderOptions.sroAllowSomeWellThoughtOutNonStandardObjectTypeNames |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenNoSieTypeRecordExistsAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroConsiderAsSieType4WhenWrongSieTypeAndJournalEntriesExist |
                      SieReaderTypesUnit.TSieReaderOptions.sroDoNotReadIfSieType4OnlyExpectedTypeAndIsSieType4AndNoJournalEntriesExist;
                    break;

                // No preset, so the values from SetDefaultValues stay in effect, as they do in the
                // default branch.
                case TSieReaderKnownWish.srkwNoKnownWishChosen:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// SetDefaultValues does not use the message collector, so it may run before the collector
        /// is created.
        /// </summary>
        public TSieReader()
        {
            SetDefaultValues();
            FSieReaderMessages = new SieReaderMessagesUnit.TSieReaderMessages();
        }

        /// <summary>
        /// Set by Dispose so its body runs only once.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Only drops the references to the model and the message collector without freeing them.
        /// After Read, the caller also holds both objects through the ref and out parameters.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FSieModel = null;
                FSieReaderMessages = null;
                Disposed_ = true;
            };
        }

        /// <summary>
        /// With a null model it only records smc01_SieModelNil and returns the messages, and the
        /// caller's reference stays null. Otherwise the passed model is freed and replaced by a new
        /// TSieModel, which goes back through the ref parameter, so the caller must not keep other
        /// references to the old one. The new model is initialised with SieFileName, then a
        /// second-stage reader loads the file into it using every current setting.
        /// </summary>
        public void Read(ref SieModelUnit.TSieModel ASieModel, out SieReaderMessagesUnit.TSieReaderMessages ASieReaderMessages)
        {
            if (ASieModel == null)
            {
                FSieReaderMessages.AddMessage(SieReaderMessagesUnit.TSieMessageCode.smc01_SieModelNil);
            }
            else
            {
                if (ASieModel != null)
                {
                    ASieModel.Free();
                    ASieModel = new SieModelUnit.TSieModel(null);
                }
                // Kept in a field so it can be passed by reference to LoadFromFile and dropped
                // again in Dispose.
                FSieModel = ASieModel;

                // Initialised with the same file name that is loaded below, before the loader
                // fills the model.
                FSieModel.InitModel(SieFileName);

                // A new second-stage reader for each call, freed in the finally block.
                SieReaderPart2Unit.TSieReader2 FSieReader = new SieReaderPart2Unit.TSieReader2();

                                                                                              // The association collection stays unsorted while
                                                                                              // loading and is sorted again afterwards.
                FSieModel.LedgerEntryObjectAssociationCollection.Sorted = false;
                // The try/finally turns sorting back on and frees the second-stage reader even
                // when loading throws, so the model is not left with sorting switched off.
                try
                {
                    FSieReader.LoadFromFile(SieFileName,
                      FExpectedSieTypes,
                      ref FSieModel,
                      ref FSieReaderMessages,
                      FSieReaderOptions,
                      FAllowedSpecialAccountNumbers,
                      FAllowedSpecialSRUCodes,
                      FShowWaitForm,
                      FShowHelpButton,
                      FUse16ColorIcons,
                      FHelpTopicIdForChartOfAccountsTypeForm,
                      FHelpTopicIdForCodePageConversionForm,
                      FHelpTopicIdForLastFinancialYearDatesForm
                    );
                }
                finally
                {
                    FSieModel.LedgerEntryObjectAssociationCollection.Sorted = true;
                    FSieReader.Free();
                }
            }

            // Assigned on both paths, including the null-model one, so the out parameter is set as
            // C# requires.
            ASieReaderMessages = FSieReaderMessages;
        }

        /// <summary>
        /// Browsable(false) hides this and the following properties from the designer's property
        /// grid. Setting it runs SetKnownWish, which resets every other setting before applying the
        /// preset. Reading it returns the last wish set, not something derived from the current
        /// settings.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TSieReaderKnownWish KnownWish
        {
            get
            {
                return FKnownWish;
            }
            set
            {
                SetKnownWish(value);
            }
        }

        /// <summary>
        /// Read uses this both to initialise the model and as the path handed to the loader.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String SieFileName
        {
            get
            {
                return FSieFileName;
            }
            set
            {
                FSieFileName = value;
            }
        }

        /// <summary>
        /// The setter validates through SetExpectedSieTypes and may show a message box and
        /// substitute stSieType1.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SieReaderTypesUnit.TSetOfSieTypes ExpectedSieTypes
        {
            get
            {
                return FExpectedSieTypes;
            }
            set
            {
                SetExpectedSieTypes(value);
            }
        }

        /// <summary>
        /// Stored as given and forwarded to LoadFromFile; no flag combination is checked here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SieReaderTypesUnit.TSieReaderOptions SieReaderOptions
        {
            get
            {
                return FSieReaderOptions;
            }
            set
            {
                FSieReaderOptions = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged to LoadFromFile; SetDefaultValues and SetKnownWish overwrite it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String AllowedSpecialAccountNumbers
        {
            get
            {
                return FAllowedSpecialAccountNumbers;
            }
            set
            {
                FAllowedSpecialAccountNumbers = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged to LoadFromFile; only the tax preset gives it a value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String AllowedSpecialSRUCodes
        {
            get
            {
                return FAllowedSpecialSRUCodes;
            }
            set
            {
                FAllowedSpecialSRUCodes = value;
            }
        }

        /// <summary>
        /// This and the following display settings are plain field wrappers. Their values reach the
        /// loader only when Read runs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Boolean ShowWaitForm
        {
            get
            {
                return FShowWaitForm;
            }
            set
            {
                FShowWaitForm = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Boolean ShowHelpButton
        {
            get
            {
                return FShowHelpButton;
            }
            set
            {
                FShowHelpButton = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Boolean Use16ColorIcons
        {
            get
            {
                return FUse16ColorIcons;
            }
            set
            {
                FUse16ColorIcons = value;
            }
        }

        /// <summary>
        /// This and the next two help topic ids have defaults set in SetDefaultValues and are not
        /// changed by any preset.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String HelpTopicIdForChartOfAccountsTypeForm
        {
            get
            {
                return FHelpTopicIdForChartOfAccountsTypeForm;
            }
            set
            {
                FHelpTopicIdForChartOfAccountsTypeForm = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String HelpTopicIdForCodePageConversionForm
        {
            get
            {
                return FHelpTopicIdForCodePageConversionForm;
            }
            set
            {
                FHelpTopicIdForCodePageConversionForm = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String HelpTopicIdForLastFinancialYearDatesForm
        {
            get
            {
                return FHelpTopicIdForLastFinancialYearDatesForm;
            }
            set
            {
                FHelpTopicIdForLastFinancialYearDatesForm = value;
            }
        }

        /// <summary>
        /// Delphi-style Free through TObjectHelper, the same pattern Read uses on the model and on
        /// the second-stage reader.
        /// </summary>
        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
        
        /// <summary>
        /// This and the following static helpers take the instance or class as Self and forward to
        /// TObjectHelper, giving TObject-style class queries.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static String ClassName(bv Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean ClassNameIs(bv Self, String Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
        
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(bv Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(bv Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean InheritsFrom(bv Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(bv Self, String AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static String MethodName(bv Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
        
        /// <summary>
        /// FieldAddress and Dispatch forward to TObjectHelper with this instance.
        /// </summary>
        public System.Object FieldAddress(String AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        
        public void Dispatch(ref System.Object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
        
        /// <summary>
        /// Forces the class constructor of SieReaderUnit.Units.SieReaderUnit to run before
        /// TSieReader is first used, so that unit-level initialisation is done first.
        /// </summary>
        static TSieReader()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SieReaderUnit.Units.SieReaderUnit).TypeHandle);
        }
    }
}
