using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl;
using Xunit;

namespace Tests
{
    /// <summary>The dialogs the program shows and whose result its callers test: each made as its caller makes it (its owner
    /// constructor), shown, and its accepting button pressed as the user presses it (the button hands its ModalResult to the form,
    /// from the form's .dfm, then runs its OnClick or action): ShowModal gives the result the caller tests.</summary>
    [Collection("Licence")]
    public class DialogAcceptTests
    {
        /// <summary>Shows the dialog; while it is up, the user presses the button (a field of the form, or of a frame on it).</summary>
        internal static int Press(TCustomForm form, string button)
        {
            TCustomForm.ShowModalHook = f => { if (f == form) ((TControl)Field(form, button)).Click(); };
            try { return form.ShowModal(); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        static object Field(object o, string path)
        {
            foreach (var name in path.Split('.'))
                o = o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
            return o;
        }

        /// <summary>Each dialog (its class's full name), its accepting button and the result its caller tests.</summary>
        public static IEnumerable<object[]> Dialogs => new (string Form, string Button, TModalResult Result)[]
        {
            ("ChooseQueryTypeFormUnit.TChooseQueryTypeForm", "OKButton", TModalResult.mrOk), // 017 TTaQueryManager.CreateQuery
            ("ActionControlFormUnit.TActionControlForm", "OkButton", TModalResult.mrOk), // 001 routine description: control
            ("ActionWcgwFormUnit.TActionWcgwForm", "OkButton", TModalResult.mrOk), // 001 routine description: WCGW
            ("AddPositionDlgUnit.TAddPositionDlg", "OkButton", TModalResult.mrOk), // 001 assignment entry: add position
            ("AddUrlFormUnit.TAddUrlForm", "OkButton", TModalResult.mrOk), // 073 UrlIntoArchiveCommand
            ("ApplicationsConnectedToProcessFormUnit.TApplicationToProcessEditForm", "OkButton", TModalResult.mrOk), // 001 routine description: applications
            ("AttachExternalFileFormUnit.TAttachExternalFileForm", "OkButton", TModalResult.mrOk), // 073 FileAttach
            ("ChangeAccountNoDlgUnit.TChangeAccountNoDlg", "OkButton", TModalResult.mrOk), // 001 balances: change account number
            ("ClosingAccImpDlgUnit.TClosingAccImportDlg", "OkButton", TModalResult.mrOk), // 001 ReSrBImp.ImportBokslut
            ("FileListFormUnit.TFileListForm", "OpenFileButton", TModalResult.mrOk), // 073 CatalogueCommand
            ("MvRichEditFormUnit.TMvRichEditForm", "SaveButton", TModalResult.mrOk), // 001 work paper: rich text
            ("OpenWpTemplateFormUnit.TOpenWordProcessorTemplateForm", "OpenButton", TModalResult.mrOk), // 073 TemplateFunctions
            ("OptionFormUnit.TOptionsForm", "OKButton", TModalResult.mrOk), // 073 OptionsCommand
            ("OwnReportOptionsFormUnit.TOwnReportOptionsForm", "OkButton", TModalResult.mrOk), // 073 CreateOwnReportCommand: preview
            ("OwnReportOptionsFormUnit.TOwnReportOptionsForm", "CreateReportButton", TModalResult.mrYes), // ... make the work paper
            ("SIEFileDialog.TSIEFileDialogForm", "JaButton", TModalResult.mrYes), // 001 ReSrBImp.CheckWithUser
            ("SIEFileDialog.TSIEFileDialogForm", "NejButton", TModalResult.mrNo),
            ("SaveTemplateFormUnit.TSaveTemplateForm", "SaveButton", TModalResult.mrOk), // 001 TTemplateHandler.GetMetaData
            ("SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions", "OKBtn", TModalResult.mrOk), // 001 TAuditStepReport.SelectPrintout
            ("SelectProcessControlsFormUnit.TSelectProcessControlsForm", "OkButton", TModalResult.mrOk), // 001 routine description: test plan
            ("ShareFileNamesFormUnit.TShareFileNamesForm", "ShareButton", TModalResult.mrOk), // 001 assignment entry: share
            ("GetStaffForSigningFormUnit.TSigningStaffForm", "OkButton", TModalResult.mrOk), // 001 audit report: signing staff
            ("MideTec.TTellanexISAForm", "OkButton", TModalResult.mrOk), // 001 materiality: ISA calculation
            ("AmountOptionFormUnit.TAmountOptionForm", "OkButton", TModalResult.mrOk), // 017 TAmountForm.Amount1OptionsSpeedButtonClick
            ("AuditSamplingFormUnit.TAuditSamplingForm", "OKButton", TModalResult.mrOk), // 017 TJournalEntryQueryForm.AuditSamplingButtonClick
            ("JournalEntryStatementReportTypeFormUnit.TJournalEntryStatementReportTypeForm", "OKButton", TModalResult.mrOk), // 017 TTaQueryManager.GetJournalEntryStatementTypeInfo
            ("SelectAccountsBySelectingSectionsFormUnit.TSelectAccountsBySelectingSectionsForm", "OKButton", TModalResult.mrOk), // 017 TJournalEntryRelationshipForm.SelectAccountIdInSectionClassificationListButtonClick
            ("SizeSamplingFormUnit.TSizeSamplingForm", "OKButton", TModalResult.mrOk), // 017 TJournalEntryQueryForm.SizeSamplingButtonClick
            ("TaSelectAccountsFormUnit.TTaSelectAccountsForm", "OKButton", TModalResult.mrOk), // 017 TAccountIdsFrame.ChooseFromAccountList
            ("TrackingConfirmationFormUnit.TTrackingConfirmationForm", "ContinueButton", TModalResult.mrOk), // 018 TTrackingManager.Metaclass.Tracking
            ("XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm", "OkButton", TModalResult.mrOk), // 023 TXbrlDefinitionEditForm.Execute
            ("XbrlUnitFormUnit.TXbrlUnitForm", "OkButton", TModalResult.mrOk), // 023 TXbrlUnitListForm.AddButtonClick
            ("SelectPostKodeFilesFormUnit.TSelectPostKodeFilesForm", "Ok", TModalResult.mrOk), // 026 PostKodeRowAttributeUnit.EditPostKodeExecute
            ("SelectPostKodeFormUnit.TSelectPostKodeForm", "OkButton", TModalResult.mrOk), // 026 PostKodeRowAttributeUnit.AttributeAndForms.EditPostKode
            ("SelectPostKodeInTemplateFormUnit.TSelectPostKodeInTemplateForm", "OkButton", TModalResult.mrOk), // 026 PostKodeRowAttributeUnit.AttributeAndForms.ButtonClicked
            ("ValidatePostKodeFileFormUnit.TValidatePostKodeFileForm", "OkButton", TModalResult.mrOk), // 026 PostKodeRowAttributeUnit.ValidateStructuredInfoNames
            ("EditAccountsFormUnit.TEditAccountsForm", "OkButton", TModalResult.mrOk), // 027 TAccountsFrame.EditAccountsDialogButtonClick
            ("AccountingObjectSettingsFormUnit.TAccountingObjectSettingsForm", "CloseButton", TModalResult.mrOk), // 029 TJournalEntryForm.CostCentreButtonClick
            ("ChooseAccountFormUnit.TChooseAccountForm", "OkButton", TModalResult.mrOk), // 029 JournalEntryFormMainFrameUnit.AccountIdStrMvEditChange
            ("ChooseAccountFormUnit.TChooseAccountForm", "CNAButton", TModalResult.mrRetry), // 029 JournalEntryFormMainFrameUnit.AccountIdStrMvEditChange
            ("UiInput.TInputDlg", "OKButton", TModalResult.mrOk), // 030 UiInput.InputBox
            ("RadioButtonSelectionFormUnit.TRadioButtonsSelectionForm", "OKButton", TModalResult.mrOk), // 070 TTigerConnection.AskSaveAsToBureau
            ("UiUsernameDlgFormUnit.TUserNameDlgForm", "OKButton", TModalResult.mrOk), // 001 TAuditApp.5.AskUserName
            ("DefaultDontFocusClassesFormUnit.TDefaultDontFocusClassesForm", "OkButton", TModalResult.mrOk), // 034 ClassListPropertyUnit: the class-list property editor (design time)
            ("DefaultExcludedClassesFormUnit.TDefaultExcludedClassesForm", "OkButton", TModalResult.mrOk), // 034 ClassListPropertyUnit: the class-list property editor (design time)
            ("LogoSettingsFormUnit.TLogoSettingsForm", "OKButton", TModalResult.mrOk), // 040 LogoSettingsFormUnit.SettingsAndForm.OpenSettingsDialog
            ("SelectProcessesFormUnit.TSelectProcessesForm", "OkButton", TModalResult.mrOk), // 041 TProcessRowAttribute2.ButtonClicked
            ("UpdateFromDictionaryFormUnit.TUpdateFromDictionaryForm", "SelectButton", TModalResult.mrOk), // 043 TLocalizationProperty.UpdateFromDictionary
            ("KeyRatioCalculatedValueDlgUnit.TKeyRatioCalculatedValueDlgForm", "OKButton", TModalResult.mrOk), // 044 TKeyRatioSpeedButton.SpeedButtonClick
            ("KeyRatioCalculatedValueDlgUnit.TKeyRatioCalculatedValueDlgForm", "SetOnAllKeyRatioButton", TModalResult.mrYes), // 044 TKeyRatioSpeedButton.SpeedButtonClick
            ("KeyRatioPrintSettingsDetailedDlgUnit.TKeyRatioPrintSettingsDetailed", "OKButton", TModalResult.mrOk), // 044 TKeyRatioAnalysisPrintTree.OpenSettingsDialog
            ("KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm", "OkButton", TModalResult.mrOk), // 001 TKeyRatioReportHelper.Print
            ("EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm", "OkButton", TModalResult.mrOk), // 048 KeyRatioRowAttributeUnit.EditKeyRatioExecute
            ("ExternalDocumentAddFileFormUnit.TExternalDocumentAddFileForm", "OkButton", TModalResult.mrOk), // 049 ExternalDocumentViewDocumentsFrameUnit.pas.AddDocument
            ("CustomerInfoFormUnit.TCustomerInfoForm", "OkButton", TModalResult.mrOk), // 050 TCustomerInfo2011.ShowAndModifyCustomerInfo
            ("AddNodeFormUnit.TAddNodeForm", "OkButton", TModalResult.mrOk), // 051 TDocGenViewCommands.AddNode
            ("ExcludedDocumentKindsFormUnit.TExcludedDocumentKindsForm", "OkButton", TModalResult.mrOk), // 051 TreeNodeDataUnit.ShowExcludedList
            ("ExcludedDocumentKindsFormUnit.TExcludedDocumentKindsForm", "NoExcludedButton", TModalResult.mrYes), // 051 TreeNodeDataUnit.ShowExcludedList
            ("SaveDocumentTemplateFormUnit.TSaveDocumentTemplateForm", "OkButton", TModalResult.mrOk), // 051 Target.SaveDocumentTemplateFormUnit.Execute
            ("SectionSettingFormUnit.TSectionSettingForm", "OkButton", TModalResult.mrOk), // 051 TSectionSettingForm.Execute
            ("SelectDGDStyleFormUnit.TSelectDGDStyleForm", "OkButton", TModalResult.mrOk), // 051 TDGDStyleModelManager.LoadTemplate
            ("StructuredInfoListviewFormUnit.TStructuredInfoForm", "OKButton", TModalResult.mrOk), // 026 PostKodeRowAttributeUnit.AttributeAndForms.SelectButtonClick
            ("AddressFormUnit.TChangeAddressForm", "OkButton", TModalResult.mrOk), // 065 TExpressionForm.AddButtonClick
            ("CashFlowAddRowFormUnit.TCashFlowAddRowForm", "CreateButton", TModalResult.mrOk), // 069 CashFlowRows.AccountsDataAndVisualRows._AddNewRow
            ("ChildRowOptionFormUnit.TChildRowOptionForm", "OkButton", TModalResult.mrOk), // 069 TCustomDataRow.AllowToAddRow
            ("ChooseRowManagerRowsFormUnit.TChooseRowManagerRowsForm", "OkButton", TModalResult.mrOk), // 069 TNotConnectedAccountsFrame.ConnectAccounts
            ("ChooseRowZoneFormUnit.TChooseRowZoneForm", "OkButton", TModalResult.mrOk), // 069 TVisualRowManager.ChooseRowZone
            ("EditRowExclusionsFormUnit.TEditRowExclusionsForm", "OkButton", TModalResult.mrOk), // 069 RowExclusionAttributeUnit.EditKindsExecute
            ("RowExclusionAttributeFormUnit.TRowExclusionAttributeForm", "OkButton", TModalResult.mrOk), // 069 TRowExclusionAttribute.ButtonClicked
            ("SelectExclusionKindFormUnit.TSelectExclusionKindForm", "OkButton", TModalResult.mrOk), // 069 TOptionalCaptionsForm.AddButtonClick
            ("SelectRowManagerRoundRowFormUnit.TSelectRowManagerRoundRowForm", "YesButton", TModalResult.mrYes), // 069 TTemplateAccountRowManagerSettingsFrame.SelectRoundRowButtonClick
            ("SieCodePageConversionFormUnit.TSieCodePageConversionForm", "YesButton", TModalResult.mrYes), // 071 TSieReader2.LoadFromFile
            ("SieCodePageConversionFormUnit.TSieCodePageConversionForm", "NoButton", TModalResult.mrNo), // 071 TSieReader2.LoadFromFile
            ("NoSelectTemplateFileNameUnit.TNoSelectTemplateFileName", "OKButton", TModalResult.mrOk), // 072 NoSelectTemplateFileNameUnit.Execute
            ("SelectTemplateFileNameUnit.TSelectTemplateFileName", "OkButton", TModalResult.mrOk), // 072 TSelectTemplateFileName.Execute
            ("AddToDictionaryFormUnit.TAddToDictionaryForm", "OKButton", TModalResult.mrOk), // 043 LocalizationDictionaryUnit.AddTranslation
            ("CreateNewDictionaryFormUnit.TCreateNewDictionaryForm", "OKButton", TModalResult.mrOk), // 043 LocalizationDictionaryUnit.CreateNew
            ("ChooseOrAddAccountFormUnit.TChooseOrAddAccountForm", "CompanyChartOfAccountsButton", TModalResult.mrOk), // 029 ShowDlg (no caller in the build): the company chart
            ("ChooseOrAddAccountFormUnit.TChooseOrAddAccountForm", "YesButton", TModalResult.mrYes), // 029 ShowDlg: add the account (any result but Cancel, No, Ok)
            ("ChooseOrAddAccountFormUnit.TChooseOrAddAccountForm", "NoButton", TModalResult.mrNo), // 029 ShowDlg: No
            ("ChooseOrAddAccountForm2Unit.TChooseOrAddAccountForm2", "CompanyChartOfAccountsButton", TModalResult.mrOk), // 029 ShowDlg (no caller in the build): the company chart
            ("ChooseOrAddAccountForm2Unit.TChooseOrAddAccountForm2", "BackgroundChartOfAccountsButton", TModalResult.mrRetry), // 029 ShowDlg: the background chart
            ("ChooseOrAddAccountForm2Unit.TChooseOrAddAccountForm2", "AddAccountButton", TModalResult.mrYes), // 029 ShowDlg: add the account (any result but Cancel, Retry, Ok)
            ("SelectAccountsFormUnit.TSelectAccountsForm", "OkButton", TModalResult.mrOk), // 029 Execute (no caller in the build): the accounts chosen
            ("SelectAccountsFormUnit.TSelectAccountsForm", "ResetButton", TModalResult.mrYes), // 029 Execute: no accounts
            ("ZalteVan.TAptaForm", "OkButton", TModalResult.mrOk), // 001 materiality: APTA calculation
            ("KeyOnPlanDlg.TKeyOnPlanDlgForm", "CloseButton", TModalResult.mrOk), // 001 materiality: key-on-plan (not SE)
            ("KeyOnPlanDlg2.TKeyOnPlanDlgForm2", "CloseButton", TModalResult.mrOk), // 001 materiality: limit percent
            ("EditProcessFormUnit.TEditProcessesForm", "OkButton", TModalResult.mrOk), // 041 row attribute: processes
            ("EditWorkPagesFormUnit.TEditWorkPagesForm", "OkButton", TModalResult.mrOk), // 041 row attribute: work pages
            ("SelectKeyRatioFormUnit.TSelectKeyRatioForm", "OkButton", TModalResult.mrOk), // 048 row attribute: key-ratio term
            ("OptionalCaptionsFormUnit.TOptionalCaptionsForm", "OkButton", TModalResult.mrOk), // 069 sum row: additional captions
            ("ParameterList_DebugWindowUnit.TParameterListForm", "Close_Button", TModalResult.mrOk), // 001 ShowDlg (no caller in the build): its only button
        }.Select(d => new object[] { d.Form, d.Button, (int)d.Result });

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void AcceptingButtonGivesTheResultItsCallerTests(string form, string button, int result)
        {
            Host001.Start();
            var type = typeof(AuditAppUnit.TAuditApp).Assembly.GetType(form, true);
            var dialog = (TCustomForm)Activator.CreateInstance(type, new object[] { null });
            Assert.Equal(result, Press(dialog, button));
        }

        /// <summary>073's Options command with no file open: the user chooses to work with files on this computer, then in the client
        /// database, whose network/local choice is then enabled (network check-out is hidden: the simple check-out module is off).</summary>
        [Fact]
        public void Options_ClientDatabaseEnablesItsNetworkOrLocalChoice()
        {
            Host001.Start().DeleteAll(false);
            var enabled = new List<bool>();
            TCustomForm.ShowModalHook = f =>
            {
                var d = (OptionFormUnit.TOptionsForm)f;
                d.NormalFileHandlingRadioButton.Checked = true; // files on this computer
                enabled.Add(d.ClientNetRadioButton.Enabled);
                d.UseClientDBRadioButton.Checked = true;
                enabled.AddRange(new[] { d.ClientNetRadioButton.Enabled, d.ClientLocalRadioButton.Enabled, d.NormalFileHandlingRadioButton.Checked });
                d.CancelButton.Click();
            };
            try { OptionFormUnit.TOptionsForm.Execute(); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal(new[] { false, true, true, false }, enabled);
        }

        /// <summary>The dialogs whose Cancel (or Close) button cancels, each its class's full name and, where not
        /// CancelButton, the button.</summary>
        public static IEnumerable<object[]> Cancels => new[]
        {
            "AccountAndBalanceFormUnit.TAccountAndBalanceForm", "AccountClaimConnectionFormUnit.TAccountClaimConnectionsForm",
            "AccountIdFormUnit.TAccountIdForm", "ActionControlFormUnit.TActionControlForm", "ActionWcgwFormUnit.TActionWcgwForm", "AddNodeFormUnit.TAddNodeForm",
            "AddPositionDlgUnit.TAddPositionDlg", "AddToDictionaryFormUnit.TAddToDictionaryForm", "AddUrlFormUnit.TAddUrlForm",
            "AmountOptionFormUnit.TAmountOptionForm", "ApplicationsConnectedToProcessFormUnit.TApplicationToProcessEditForm",
            "AptaSelectionQueryFormUnit.TAptaSelectionQueryForm", "AptaTestQueryFormUnit.TAptaTestQueryForm",
            "AttachExternalFileFormUnit.TAttachExternalFileForm", "AttachFilesFormUnit.TAttachFilesForm", "AuditSamplingFormUnit.TAuditSamplingForm",
            "BasSniFormUnit.TBasSniForm", "CashFlowAddRowFormUnit.TCashFlowAddRowForm", "ChangeAccountNoDlgUnit.TChangeAccountNoDlg",
            "AddressFormUnit.TChangeAddressForm", "ChangeExtFileDescriptionFormUnit.TChangeExtFileDescriptionForm Cancel_Button",
            "ChangeFormAddressesFormUnit.TChangeFormAddressesForm", "EditPathDlgUnit.TChangePathForm", "SiChartOfAccountListsFormUnit.TChartOfAccountListsForm",
            "ChildRowOptionFormUnit.TChildRowOptionForm", "ChooseAccountFormUnit.TChooseAccountForm", "ChooseMallFormUnit.TChooseMallForm",
            "ChooseOrAddAccountForm2Unit.TChooseOrAddAccountForm2", "ChooseRowManagerRowsFormUnit.TChooseRowManagerRowsForm",
            "ChooseRowZoneFormUnit.TChooseRowZoneForm", "ClosingAccImpDlgUnit.TClosingAccImportDlg", "COAInfoFormUnit.TCOAInfoForm",
            "KeyRatioComparativeValueAddYearDlgUnit.TComparativeValuesAddYearForm",
            "KeyRatioComparativeValuesReportsSettingsDlgUnit.TComparativeValuesReportSettingsForm", "CreateNewDictionaryFormUnit.TCreateNewDictionaryForm",
            "CreateQueryFolderFormUnit.TCreateQueryFolderForm", "CustomerInfoFormUnit.TCustomerInfoForm",
            "DefaultDontFocusClassesFormUnit.TDefaultDontFocusClassesForm", "DefaultExcludedClassesFormUnit.TDefaultExcludedClassesForm",
            "DGDPageSettingsFormUnit.TDGDPageSettingsForm", "EditAccountIdsAddressDlgUnit.TEditAccountIdsAddressForm",
            "EditAccountIdsDlgUnit.TEditAccountIdsForm", "EditAccountsFormUnit.TEditAccountsForm", "SiEditCOANameFormUnit.TEditCOANameForm",
            "EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm", "EditRowExclusionsFormUnit.TEditRowExclusionsForm",
            "EditSignFormUnit.TEditSignForm Cancel_Button", "ExcludedDocumentKindsFormUnit.TExcludedDocumentKindsForm", "ExpressionFormUnit.TExpressionForm",
            "ExternalDocumentAddFileFormUnit.TExternalDocumentAddFileForm",
            "ExternalDocumentEditEmbeddedDocumentFormUnit.TExternalDocumentEditEmbeddedDocumentForm",
            "ExternalDocumentEditLinkedDocumentFormUnit.TExternalDocumentEditLinkedDocumentForm", "ExternalDocRefFormUnit.TExternalDocumentReferenceForm",
            "FieldNotesDlgUnit.TFieldNotesDlg", "FileListFormUnit.TFileListForm CloseButton", "GenerateNewYearDlgUnit.TGenerateNewYearDlg",
            "RptName.TGetRptNameForm", "ImportFileDlg_DKUnit.TImportFromDlg_DKForm Button2", "ImportFileDlgUnit.TImportFromDlgForm Button2", "UiInput.TInputDlg",
            "JournalEntryStatementReportTypeFormUnit.TJournalEntryStatementReportTypeForm", "ISAKeyOnPlanUnit.TKeyOnPlanISAForm",
            "KeyRatioPrintSettingsDetailedDlgUnit.TKeyRatioPrintSettingsDetailed", "KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm",
            "LineInBusinessSelectionFormUnit.TLineInBusinessSelectionForm", "LKFormUnit.TLkForm", "LogoSettingsFormUnit.TLogoSettingsForm",
            "MvRichEditFormUnit.TMvRichEditForm", "NewDirUnit.TNewDirForm BtnCancel", "NewPeriodOrFinancialYearGuideDlgUnit.TNewPeriodOrFinancialYearDlg",
            "NjXMLCellStyleFormUnit.TNjXMLCellStyleForm", "NjXMLStyleCharacterFormUnit.TNjXMLStyleCharacterForm",
            "NjXMLStyleParagraphFormUnit.TNjXMLStyleParagraphForm", "NjXMLTabFormUnit.TNjXMLTabForm", "NoSelectTemplateFileNameUnit.TNoSelectTemplateFileName",
            "OpenWpTemplateFormUnit.TOpenWordProcessorTemplateForm", "OptionFormUnit.TOptionsForm", "OwnReportOptionsFormUnit.TOwnReportOptionsForm",
            "PageNumberFieldSettingFormUnit.TPageNumberFieldSettingForm", "PDFExportSettingsFormUnit.TPDFSettingsForm",
            "PostConnectionsFormUnit.TPostConnectionsForm", "RadioButtonSelectionFormUnit.TRadioButtonsSelectionForm",
            "RenameQueryOrFolderFormUnit.TRenameQueryOrFolderForm", "ReportNameFormUnit.TReportNameForm", "RiskGuideFormUnit.TRiskGuideForm",
            "RowExclusionAttributeFormUnit.TRowExclusionAttributeForm", "SaveDocumentTemplateFormUnit.TSaveDocumentTemplateForm",
            "SaveGraph_NameDlg.TSaveGraph_Name CancelBtn", "SaveTemplateFormUnit.TSaveTemplateForm", "SectionSettingFormUnit.TSectionSettingForm",
            "SelColsToShowFormUnit.TSelColsToShowForm", "SelectAccountingObjectTypeFormUnit.TSelectAccountingObjectTypeForm",
            "SelectAccountsFormUnit.TSelectAccountsForm", "SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions CancelBtn",
            "SelectDGDStyleFormUnit.TSelectDGDStyleForm", "SelectExclusionKindFormUnit.TSelectExclusionKindForm",
            "SelectHelpTextOptionsFormUnit.TSelectHelpTextOptionsForm", "SelectJournalEntryFormUnit.TSelectJournalEntryForm CloseButton",
            "SelectKeyRatioTermsFormUnit.TSelectKeyRatioTermsForm", "SelectPostKodeFilesFormUnit.TSelectPostKodeFilesForm",
            "SelectPostKodeFormUnit.TSelectPostKodeForm", "SelectPostKodeInTemplateFormUnit.TSelectPostKodeInTemplateForm",
            "SelectProcessControlsFormUnit.TSelectProcessControlsForm", "SelectProcessesFormUnit.TSelectProcessesForm",
            "SelectTemplateFileNameUnit.TSelectTemplateFileName", "SelectWokPaperPrintoutOptionsFormUnit.TSelectWorkPaperPrintoutOptions CancelBtn",
            "SharedFileListFormUnit.TSharedFileListForm CloseButton", "ShareFileNamesFormUnit.TShareFileNamesForm",
            "SieCodePageConversionFormUnit.TSieCodePageConversionForm", "SieImportDlgUnit.TSieImportForm", "SieReaderResultFormUnit.TSieReaderResultForm",
            "SizeSamplingFormUnit.TSizeSamplingForm", "SmtpPropertyFormUnit.TSmtpSettingsForm", "SniFormUnit.TSniForm",
            "StructuredInfoListviewFormUnit.TStructuredInfoForm", "TiPasswordDlgUnit.TTiPasswordDlg CancelBtn", "TiShowPersonsFormUnit.TTiPersonForm",
            "TemporarySveSieOptionDlgUnit.TTmpSieOptionsForm Button2", "ToggleActiveWhenFormUnit.TToggleActiveWhenForm",
            "TrackingConfirmationFormUnit.TTrackingConfirmationForm", "UpdateFromDictionaryFormUnit.TUpdateFromDictionaryForm",
            "UpdateSignAndDateFormUnit.TUpdateSignAndDateForm", "UiUsernameDlgFormUnit.TUserNameDlgForm",
            "ValidatePostKodeFileFormUnit.TValidatePostKodeFileForm", "Wppageno.TWP_SIDA Avbryt", "Wptitle.TWP_TITEL Avbryt", "Wplogo.TWpTextLogoDlg btnCancel",
            "XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm", "XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm CloseButton",
            "XbrlUnitFormUnit.TXbrlUnitForm", "XMLStyleFormUnit.TXMLStyleForm", "XMLStyleListFormUnit.TXMLStyleListForm CloseButton", "Zoom.TZoomDlg BtnCancel",
            // the further dialogs shown modally whose Cancel (or Close) did nothing
            "AccountInfoFormUnit.TAccountInfoForm", "AccountingObjectFormUnit.TAccountingObjectForm",
            "AccountingObjectTypeFormUnit.TAccountingObjectTypeForm",
            "AccountingObjectTypeSettingsFormUnit.TAccountingObjectTypeSettingsForm CloseButton",
            "AccountListReportSettingsFormUnit.TAccountListReportSettingsForm", "AccountQueryFormUnit.TAccountQueryForm",
            "ActionControlListFormUnit.TActionControlListForm CloseButton", "AddGroupFormUnit.TAddGroupForm",
            "AllFieldNotesFormUnit.TAllFieldNotesForm CloseButton", "AmountFormUnit.TAmountForm",
            "AssetOrDebtSettingsFormUnit.TAssetOrDebtSettingsForm", "AuditStepSelectionQueriesFormUnit.TAuditStepSelectionQueriesForm CloseButton",
            "BureauSaveFileDialogUnit.TBureauSaveFileDialog", "CaseLimiterDeleteFormUnit.TCaseLimiterDeleteForm",
            "CaseLimiterFormUnit.TCaseLimiterForm CloseButton", "CheckListEditorFormUnit.TCheckListEditorForm CloseButton",
            "ChooseQueryTypeFormUnit.TChooseQueryTypeForm", "ContentManagerSearchFormUnit.TContentManagerSearchForm BtnCancel",
            "CopyAllDlgUnit.TCopyAllDlg", "CountFormUnit.TCountForm", "DateFormUnit.TDateForm", "DemoInfoFormUnit.TDemoInfoForm CloseButton",
            "EMailClientFormUnit.TEMailClientForm", "FileSelectionDlgUnit.TFileSelectionForm CloseButton",
            "FirstJournalEntryIdFormUnit.TFirstJournalEntryIdForm", "GenericCheckListEditorFormUnit.TGenericCheckListEditorForm CloseButton",
            "InternetSettingsFormUnit.TInternetSettingsForm", "JournalEntryFormUnit.TJournalEntryForm", "JournalEntryIdFormUnit.TJournalEntryIdForm",
            "JournalEntryQueryFormUnit.TJournalEntryQueryForm", "JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm",
            "JournalEntryTotalFormUnit.TJournalEntryTotalForm", "JournalIdFormUnit.TJournalIdForm",
            "JournalSettingsFormUnit.TJournalSettingsForm CloseButton", "LicenseExpiredExceptionFormUnit.TLicenseExpiredExceptionForm CloseButton",
            "LicenseExpiredFormUnit.TLicenseExpiredForm CloseButton", "LicenseInformationFormUnit.TLicenseInformationForm CloseButton",
            "ModifyKindFormUnit.TModifyKindForm", "MvColumnsPropertyFormUnit.TMvColumnsPropertyForm CloseButton",
            "norriRel.TProxySettingsForm CloseButton", "PasswordFormUnit.TPasswordForm",
            "PrintReportGeneratorSettingsFormUnit.TPrintReportGeneratorSettingsForm", "RiskDialogFormUnit.TRiskDialogForm Close_Button",
            "RowExclusionSyncronizeFormUnit.TRowExclusionSyncronizeForm", "SectionFieldFormUnit.TSectionFieldForm",
            "SieLastFinancialYearDatesFormUnit.TSieLastFinancialYearDatesForm", "SumFieldSettingFormUnit.TSumFieldSettingForm",
            "TextFormUnit.TTextForm", "TOCFieldSettingFormUnit.TTOCFieldSettingForm", "UserNameAndPasswordFormUnit.TUserNameAndPasswordForm",
            "XbrlExportElementSettingsFormUnit.TXbrlExportElementSettingsForm", "XbrlUnitListFormUnit.TXbrlUnitListForm CloseButton"
        }.Select(d => d.Split(' ')).Select(d => new object[] { d[0], d.Length > 1 ? d[1] : "CancelButton" });

        /// <summary>Each dialog made as its caller makes it (its owner constructor, its .dfm read); the user presses Cancel: the press
        /// itself gives the form mrCancel, which closes a modal form (the stand-in's ShowModal would answer mrCancel for a press that
        /// set nothing, so the form's own result is read).</summary>
        [Theory]
        [MemberData(nameof(Cancels))]
        public void CancelButtonGivesTheFormMrCancel(string form, string button)
        {
            Host001.Start();
            var dialog = (TCustomForm)Activator.CreateInstance(typeof(AuditAppUnit.TAuditApp).Assembly.GetType(form, true), new object[] { null });
            ((TControl)Field(dialog, button)).Click();
            Assert.Equal((int)TModalResult.mrCancel, (int)dialog.ModalResult);
        }
    }
}
