/*
 * Names the XML elements that store the fundamental data fields, and the full addresses that point
 * at them. It also makes a list of other units initialize before this class is used. Each full
 * address is "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + a
 * field name, so the field nodes sit side by side under one model node of the first years element.
 * MvDocumentationGuideUnit builds its own addresses from cFundamentalDataBaseModel too. This part
 * of the partial class carries its static constructor, and C# allows only one across all parts.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvFundamentalDataUnit
{
    namespace Units
    {
        public sealed partial class MvFundamentalDataUnit
        {
            /// <summary>
            /// Top node name for the fundamental data area. Both these addresses and the
            /// documentation guide addresses start with it, so renaming it moves both sets.
            /// </summary>
            public const string cFundamentalDataBaseModel = "fundamentaldata";
            /// <summary>
            /// Model node name, matched exactly with its space included; every other full address
            /// in this class has it as the step right after cFundamentalDataBaseModel.
            /// </summary>
            public const string cFundamentalDataModel = "fundamental data";
            /// <summary>
            /// Each value is the literal element name with its suffix, and XML names are
            /// case-sensitive, so a value must be copied exactly for an address to find its node.
            /// </summary>
            public const string cFirmname_edit = "firmname-edit";
            public const string cCompany_type_combo = "company-type-combo";
            /// <summary>
            /// The financial year start and end names have no full address in this class, unlike
            /// most field names here.
            /// </summary>
            public const string cFinancial_year_start_edit = "financial-year-start-edit";
            public const string cFinancial_year_end_edit = "financial-year-end-edit";
            public const string cCorporate_idno_edit = "corporate-idno-edit";
            public const string cClientnumber_edit = "clientnumber-edit";
            public const string cContact_person_edit = "contact-person-edit";
            public const string cParent_company_idno_edit = "parent-company-idno-edit";
            public const string cAuthorized_signatory_1_edit = "authorized-signatory-1-edit";
            public const string cAuthorized_signatory_2_edit = "authorized-signatory-2-edit";
            public const string cParent_domicile_edit = "parent-domicile-edit";
            public const string cDate_of_registration_dateedit = "date-of-registration-dateedit";
            public const string cEmail_edit = "email-edit";
            public const string cWeb_addr_edit = "web-addr-edit";
            public const string cAddress_street_edit = "address-street-edit";
            public const string cAddress_street_2_edit = "address-street-2-edit";
            public const string cAddress_zipcode_edit = "address-zipcode-edit";
            public const string cAddress_town_edit = "address-town-edit";
            public const string cAddress_country_edit = "address-country-edit";
            /// <summary>
            /// The telephone, cellphone and fax groups each split into four nodes (prefix, ac,
            /// number and ext), and each part gets its own full address further down.
            /// </summary>
            public const string cTelephone_prefix_edit = "telephone-prefix-edit";
            public const string cTelephone_ac_edit = "telephone-ac-edit";
            public const string cTelephone_number_edit = "telephone-number-edit";
            public const string cTelephone_ext_edit = "telephone-ext-edit";
            public const string cCellphone_prefix_edit = "cellphone-prefix-edit";
            public const string cCellphone_ac_edit = "cellphone-ac-edit";
            public const string cCellphone_number_edit = "cellphone-number-edit";
            public const string cCellphone_ext_edit = "cellphone-ext-edit";
            public const string cFax_prefix_edit = "fax-prefix-edit";
            public const string cFax_ac_edit = "fax-ac-edit";
            public const string cFax_number_edit = "fax-number-edit";
            public const string cFax_ext_edit = "fax-ext-edit";
            public const string cShare_participation_value = "share-participation-value";
            public const string cNominal_value_edit = "nominal-value-edit";
            /// <summary>
            /// The a and b share and vote counts each have a matching full address further down,
            /// for example "/no-of-b-votes-intedit" at the end of cFull_No_of_b_votes_address.
            /// </summary>
            public const string cNo_of_a_shares_intedit = "no-of-a-shares-intedit";
            public const string cNo_of_a_votes_intedit = "no-of-a-votes-intedit";
            public const string cNo_of_b_shares_intedit = "no-of-b-shares-intedit";
            public const string cNo_of_b_votes_intedit = "no-of-b-votes-intedit";
            public const string cSales_interval_combo = "sales-interval-combo";
            public const string cEmployee_interval_combo = "employee-interval-combo";
            public const string cBusiness_code_edit = "business-code-edit";
            /// <summary>
            /// The import field names here are reached through
            /// cFull_Date_of_file_import_date_address, cFull_Application_name_address,
            /// cFull_File_name_address and cFull_File_checksum_address.
            /// </summary>
            public const string cDate_of_file_import_dateedit = "date-of-file-import-dateedit";
            public const string cApplication_name_edit = "application-name-edit";
            public const string cFile_name_edit = "file-name-edit";
            /// <summary>
            /// The constant's name and its value differ; the node is named "file-checksum", and
            /// cFull_File_checksum_address ends with that text.
            /// </summary>
            public const string cImport_File_Checksum = "file-checksum";

            public const string cImportform_Of_ACC_Data = "importform-of-acc-data";
            /// <summary>
            /// These values all begin with "closing-acc", so each one differs from the plain import
            /// names above, for example "closing-acc-file-name-edit" against "file-name-edit".
            /// </summary>
            public const string cClosingAcc_RowM_file_import_ExecutedByBK = "closing-acc_rowmanager-file-import-executedbybk";
            public const string cClosingAcc_RowM_Date_of_file_import_dateedit = "closing-acc-rowmanager-date-of-file-import-dateedit";
            public const string cClosingAcc_AccMan_Date_of_file_import_dateedit = "closing-acc-accmanager-date-of-file-import-dateedit";
            public const string cClosingAcc_FundDat_Date_of_file_import_dateedit = "closing-acc-fundamentaldata-date-of-file-import-dateedit";
            public const string cClosingAcc_File_name_edit = "closing-acc-file-name-edit";

            /// <summary>
            /// The list node and the names of each holder's entries; only the list node and the
            /// four sums below get full addresses here, and the per-holder names have none.
            /// </summary>
            public const string cStockAndShareHolderEndless = "stock-and-shareholders";
            public const string cStockAndShareHolderFirstName = "firstname";
            public const string cStockAndShareHolderLastOrCompanyName = "last_companyname";
            /// <summary>
            /// Same text as cOwnersSsn, so a lookup by the bare name "ssn" can match both, and only
            /// the parent node tells a holder's entry from an owner's.
            /// </summary>
            public const string cStockAndShareHolderSSN = "ssn";
            public const string cStockAndShareHolderAShareAmount = "a-share-amount";
            public const string cStockAndShareHolderAShareVotes = "a-share-votes";
            public const string cStockAndShareHolderBShareAmount = "b-share-amount";
            public const string cStockAndShareHolderBShareVotes = "b-share-votes";
            /// <summary>
            /// The sum nodes' full addresses place them directly under the model node, next to the
            /// stock-and-shareholders list rather than inside it.
            /// </summary>
            public const string cStockAndShareHolderAShareAmountSum = "a-share-amount-sum";
            public const string cStockAndShareHolderAShareVotesSum = "a-share-votes-sum";
            public const string cStockAndShareHolderBShareAmountSum = "b-share-amount-sum";
            public const string cStockAndShareHolderBShareVotesSum = "b-share-votes-sum";

            /// <summary>
            /// The owners list node and its entry names; only the list itself has a full address,
            /// CFullOwnersEndless_address.
            /// </summary>
            public const string cOwnersEndless = "owners";
            public const string cOwnersName = "name";
            public const string cOwnersSsn = "ssn";
            public const string cOwnersFunction = "function";


            // full model ----

            public const string cFull_FundamentalModel_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel;

            /// <summary>
            /// Worked example: this resolves to "/root/years[1]/fundamentaldata/fundamental
            /// data/corporate-idno-edit". Because it is a const, C# folds the concatenation into
            /// one literal, so assemblies that use it keep the old text until they are rebuilt.
            /// </summary>
            public const string cFull_Corporate_idno_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cCorporate_idno_edit;
            public const string cFull_Clientnumber_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cClientnumber_edit;
            public const string cFull_Company_type_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cCompany_type_combo;
            public const string cFull_Firmname_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cFirmname_edit;
            public const string cFull_Contact_person_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cContact_person_edit;
            public const string cFull_Parent_company_idno_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cParent_company_idno_edit;
            public const string cFull_Authorized_signatory_1_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAuthorized_signatory_1_edit;
            public const string cFull_Authorized_signatory_2_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAuthorized_signatory_2_edit;
            public const string cFull_Parent_domicile_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cParent_domicile_edit;
            public const string cFull_Date_of_registration_date_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cDate_of_registration_dateedit;
            public const string cFull_Email_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cEmail_edit;
            public const string cFull_Web_addr_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cWeb_addr_edit;
            public const string cFull_Nominal_value_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cNominal_value_edit;
            public const string cFull_Share_participation_value_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cShare_participation_value;
            public const string cFull_Address_country_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAddress_country_edit;
            public const string cFull_Address_street_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAddress_street_edit;
            public const string cFull_Address_street_2_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAddress_street_2_edit;
            public const string cFull_Address_town_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAddress_town_edit;
            public const string cFull_Address_zipcode_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cAddress_zipcode_edit;
            /// <summary>
            /// A whole cellphone number takes four nodes, and each part here has its own address;
            /// the same holds for the fax and telephone groups below.
            /// </summary>
            public const string cFull_Cellphone_number_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cCellphone_number_edit;
            public const string cFull_Cellphone_ac_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cCellphone_ac_edit;
            public const string cFull_Cellphone_ext_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cCellphone_ext_edit;
            public const string cFull_Cellphone_prefix_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cCellphone_prefix_edit;
            public const string cFull_Fax_number_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cFax_number_edit;
            public const string cFull_Fax_ac_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cFax_ac_edit;
            public const string cFull_Fax_ext_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cFax_ext_edit;
            public const string cFull_Fax_prefix_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cFax_prefix_edit;
            public const string cFull_Telephone_number_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cTelephone_number_edit;
            public const string cFull_Telephone_ac_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cTelephone_ac_edit;
            public const string cFull_Telephone_ext_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cTelephone_ext_edit;
            public const string cFull_Telephone_prefix_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cTelephone_prefix_edit;
            public const string cFull_Business_code_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cBusiness_code_edit;
            public const string cFull_Employee_interval_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cEmployee_interval_combo;
            public const string cFull_Sales_interval_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cSales_interval_combo;

            /// <summary>
            /// Together with cFull_File_checksum_address further down, these cover the four import
            /// names declared earlier.
            /// </summary>
            public const string cFull_Application_name_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cApplication_name_edit;
            public const string cFull_Date_of_file_import_date_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cDate_of_file_import_dateedit;
            public const string cFull_File_name_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cFile_name_edit;

            /// <summary>
            /// Points at the "importform-of-acc-data" node under the model node, in the same form
            /// as the _address constants.
            /// </summary>
            public const string cFull_Importform_Of_ACC_Data = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cImportform_Of_ACC_Data;

            /// <summary>
            /// One address per closing-acc name above, in the same order, all directly under the
            /// model node.
            /// </summary>
            public const string cFull_ClosingAcc_RowM_file_import_ExecutedByBK_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cClosingAcc_RowM_file_import_ExecutedByBK;
            public const string cFull_ClosingAcc_RowM_Date_of_file_import_date_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cClosingAcc_RowM_Date_of_file_import_dateedit;
            public const string cFull_ClosingAcc_AccMan_Date_of_file_import_date_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cClosingAcc_AccMan_Date_of_file_import_dateedit;
            public const string cFull_ClosingAcc_FundDat_Date_of_file_import_date_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cClosingAcc_FundDat_Date_of_file_import_dateedit;
            public const string cFull_ClosingAcc_File_name_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cClosingAcc_File_name_edit;

            public const string cFull_No_of_a_shares_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cNo_of_a_shares_intedit;
            public const string cFull_No_of_a_votes_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cNo_of_a_votes_intedit;
            public const string cFull_No_of_b_shares_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cNo_of_b_shares_intedit;
            public const string cFull_No_of_b_votes_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cNo_of_b_votes_intedit;
            
            public const string cFull_File_checksum_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cImport_File_Checksum;


            /// <summary>
            /// Address of the holder list node; the entries below it have no full addresses of
            /// their own in this class.
            /// </summary>
            public const string cFull_StockAndShareHolderEndless_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cStockAndShareHolderEndless;
            public const string cFull_StockAndShareHolderAShareAmountSum_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cStockAndShareHolderAShareAmountSum;
            public const string cFull_StockAndShareHolderAShareVotesSum_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cStockAndShareHolderAShareVotesSum;
            public const string cFull_StockAndShareHolderBShareAmountSum_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cStockAndShareHolderBShareAmountSum;
            public const string cFull_StockAndShareHolderBShareVotesSum_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cStockAndShareHolderBShareVotesSum;

            /// <summary>
            /// Owners list address under the model node; the name, ssn and function entries have no
            /// full address here.
            /// </summary>
            public const string CFullOwnersEndless_address = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cOwnersEndless;


            /// <summary>
            /// The value of cTelephoneedit starts with a capital T, and since XML names are
            /// case-sensitive it matches only "Telephone-edit", not "telephone-edit".
            /// </summary>
            public const string cBookkeepingAgencyEdit = "bookkeeping-agency-edit";
            public const string cConsultEdit = "consult-edit";
            public const string cTelephoneedit = "Telephone-edit";
            /// <summary>
            /// cEstablishListEndless, cLabeltext and cChkbox have no full address in this class.
            /// </summary>
            public const string cEstablishListEndless = "establishlist-endless";
            public const string cLabeltext = "labeltext";
            public const string cChkbox = "chkbox";

            /// <summary>
            /// Full addresses for the bookkeeping agency and consult names, in the same form as the
            /// _address constants.
            /// </summary>
            public const string cFull_BookkeepingAgencyEdit = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cBookkeepingAgencyEdit;
            public const string cFull_ConsultEdit = "/root/years[1]/" + cFundamentalDataBaseModel + "/" + cFundamentalDataModel + "/" + cConsultEdit;


            /// <summary>
            /// Element names for person, service and period ids; no address is built from them in
            /// this class.
            /// </summary>
            public const string cPersonIdElement = "personid";
            public const string cServiceIdElement = "serviceid";
            public const string cPeriodIdElement = "periodid";


            /// <summary>
            /// Runs once per application domain, before InitializeUnit or any other non-const
            /// static member is used; reading the consts above does not trigger it. Each
            /// RunClassConstructor call runs that type's static constructor only if it has not run
            /// yet, so the list order decides which units are ready first.
            /// </summary>
            static MvFundamentalDataUnit()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
                // TopPanelFrameUnit is also in MvDocumentationGuideUnit's list; whichever list
                // reaches it first initializes it, and the later call returns without running it
                // again.
                RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ModifyedAuditReportHandlerUnit.Units.ModifyedAuditReportHandlerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrintFundamentalDataUnit.Units.PrintFundamentalDataUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                // Called last, after every listed type has been started.
                InitializeUnit();
            }

            /// <summary>
            /// It is public and static, so calling it from outside forces the static constructor
            /// above to run first.
            /// </summary>
            public static void InitializeUnit() { }
        }
    }

}
