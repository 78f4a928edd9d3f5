/*
 * Builds and looks up the Danish audit-report document model. PageFactory fills a new document
 * with the top-panel models, a string holding the statement-type caption, boolean and text fields,
 * a sign date and a one-row signer grid; the public constants repeat several of those addresses
 * for other code. Static helpers find an existing document by a lower-cased year, group and form
 * address, turn a statement type into its caption, get a template GUID through
 * TAuditReportDanFrame, and test a GUID against a fixed set. StatementType reads the caption back
 * from the stored model, so that model must already exist when it is read.
 */
namespace AuditReportDanDocumentUnit
{
    
    
    /// <summary>
    /// TMvAuditReportDanModel
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("AuditReportDanDocumentUnit")]
    public partial class TMvAuditReportDanModel : global::AuditFormMdUnit.TAuditFormMd
    {
        /// <summary>
        /// Addresses of models that PageFactory creates, so other code can reach the signer grid,
        /// its columns and several flags without repeating the literals.
        /// </summary>
        public const string cSignerList = "signer-list";
        
        public const string cSignerFirstName = "first-name";
        
        public const string cSignerLastName = "last-name";
        
        public const string cSignerAuditorTitle = "auditor-title";
        
        public const string cSignerMneNo = "mneno";
        
        /// <summary>
        /// Upper case, unlike the other addresses, and equal to the literal PageFactory uses for
        /// the CEO flag.
        /// </summary>
        public const string cCEO = "CEO";
        
        public const string cCashFlowStatementInAnnualReport = "cash-flow-statement-in-annual-report";
        
        public const string cParentCompany = "parent-company";
        
        public const string cChangesInEquity = "changes-in-equity";
        
        public const string cOpinionOnManagementReport = "opinion-on-management-report";
        
        /// <summary>
        /// Looks up the model at "statement-type" and casts it to TStrMd; a model of another type
        /// makes the cast throw, so this relies on the document having been built by PageFactory or
        /// loaded with that model present.
        /// </summary>
        internal string GetStatementType()
        {
            return ((global::MvModelUnit.TStrMd)(this.GetModelWithAddress("statement-type"))).Value;
        }
        
        /// <summary>
        /// Creates the document's model tree in a fixed order: top-panel models first, then the
        /// statement type, the flags and text fields, and finally the signer grid.
        /// </summary>
        public override void PageFactory(global::MvNavigationTreeUnit.TMvFormItemMd ItemMd, [global::System.Runtime.InteropServices.InAttribute()] string FormCaption)
        {
            global::MvModelUnit.TGridMd SignerList;
            global::AuditStorageUnit.TAuditStorageUnit AppStorageUnit;
            string GuideText;
            // The storage unit is cast to the audit storage type and only passed on to
            // GetDefaultStatementType.
            AppStorageUnit = ((global::AuditStorageUnit.TAuditStorageUnit)(global::MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd)));
            // The guide text comes from the customer-override message table, keyed by the form
            // item's guide text number.
            GuideText = global::CustMsgUnit.TCustomerOverrideMsg.GetMsg(global::CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
            global::TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(global::TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, ItemMd.Caption, GuideText);
            // The approval block and both sign-and-date blocks start with empty strings.
            global::TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(global::TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
            global::TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(global::TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
            global::TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(global::TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
            // The statement type is stored as caption text, not as the enum value:
            // stAnnualRevision from GetDefaultStatementType goes through StatementTypeToStr, so
            // the stored value is the revision caption.
            base.AddModel(new global::MvModelUnit.TStrMd("statement-type", global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.StatementTypeToStr(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv, global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetDefaultStatementType(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv, AppStorageUnit))), true);
            // author-singular starts true; every other boolean added below starts false.
            base.AddModel(new global::MvModelUnit.TBoolMd("author-singular", true, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("firm-is-elected-auditor", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("parent-company", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("list-ABL-21-10", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("other-committee", false, true), true);
            base.AddModel(new global::MvModelUnit.TStrMd("committee", ""), true);
            base.AddModel(new global::MvModelUnit.TStrMd("business", ""), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("regulations", false, true), true);
            // regulation-text is prefilled with a fixed default sentence instead of being left
            // empty.
            base.AddModel(new global::MvModelUnit.TStrMd("regulation-text", "I enlighet med föreskrifter i stiftelseförordnandet har jag/vi ..."), true);
            base.AddModel(new global::MvModelUnit.TStrMd("sign-place", ""), true);
            // sign-date is set once here, when the document is created, to the text built by
            // GetTodayDate.
            base.AddModel(new global::MvModelUnit.TStrMd("sign-date", global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetTodayDate()), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("cash-flow-statement-in-annual-report", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("changes-in-equity", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("opinion-on-management-report", false, true), true);
            base.AddModel(new global::MvModelUnit.TBoolMd("CEO", false, true), true);
            // The signer grid gets four string columns whose addresses match cSignerFirstName,
            // cSignerLastName, cSignerAuditorTitle and cSignerMneNo; each column's template is an
            // empty TStrMd with an empty address.
            SignerList = new global::MvModelUnit.TGridMd("signer-list");
            SignerList.AddModel(new global::MvModelUnit.TColMd("first-name", new global::MvModelUnit.TStrMd("", "")), true);
            SignerList.AddModel(new global::MvModelUnit.TColMd("last-name", new global::MvModelUnit.TStrMd("", "")), true);
            SignerList.AddModel(new global::MvModelUnit.TColMd("auditor-title", new global::MvModelUnit.TStrMd("", "")), true);
            SignerList.AddModel(new global::MvModelUnit.TColMd("mneno", new global::MvModelUnit.TStrMd("", "")), true);
            // The grid is attached to the document before its first row is added, so a new report
            // starts with exactly one blank signer row.
            base.AddModel(SignerList, true);
            SignerList.AddRow();
        }
        
        /// <summary>
        /// Hidden from property browsers; returns the stored caption text, not a TRbStatementType
        /// value.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public string StatementType
        {
            get
            {
                return this.GetStatementType();
            }
        }
        
        /// <summary>
        /// Always returns stAnnualRevision; neither argument affects the result.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static global::AuditReportDanDocumentUnit.TRbStatementType GetDefaultStatementType(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu Self, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            return global::AuditReportDanDocumentUnit.TRbStatementType.stAnnualRevision;
        }
        
        /// <summary>
        /// Gets the template GUID for the report at MakeYearsStr(1) with the hard-coded form id.
        /// When that document exists, the frame works from the document itself; when it does not,
        /// the frame gets the default statement type, so the lookup still has a statement type to
        /// use.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static string GetCurrentAuditReportGuid(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu Self, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            global::AuditReportDanDocumentUnit.TMvAuditReportDanModel Doc;
            string Result;
            Result = "";
            Doc = global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetAuditReportModel(Self, AppStorageUnit, global::CompDataUnit.TCompData.MakeYearsStr(1), global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv.HardCodedFormId());
            if (Doc != null)
            {
                Result = global::AuditReportDanFrameUnit.TAuditReportDanFrame.TemplateGuidFromStatementType(global::AuditReportDanFrameUnit.TAuditReportDanFrame.mv.btw, AppStorageUnit, Doc);
            }
            else
            {
                Result = global::AuditReportDanFrameUnit.TAuditReportDanFrame.TemplateGuidFromStatementType(global::AuditReportDanFrameUnit.TAuditReportDanFrame.mv.btw, global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetDefaultStatementType(Self, AppStorageUnit));
            }
            return Result;
        }

        /// <summary>
        /// Builds the address as aYear + GroupString() + "/" + FormId and lower-cases it with
        /// AnsiLowerCase, so inputs that differ only in case lead to the same address. The found
        /// model is then cast to this type, and a model of another type makes that cast throw.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static global::AuditReportDanDocumentUnit.TMvAuditReportDanModel GetAuditReportModel(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu Self, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [global::System.Runtime.InteropServices.InAttribute()] string aYear, [global::System.Runtime.InteropServices.InAttribute()] string FormId)
        {
            return ((global::AuditReportDanDocumentUnit.TMvAuditReportDanModel)(global::MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, global::Borland.Vcl.Units.SysUtils.AnsiLowerCase((aYear + global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv.GroupString() + "/" + FormId)))));
        }

        /// <summary>
        /// Overload that takes the storage unit, year string and form id from a navigation item and
        /// hands them to the address-based lookup.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static global::AuditReportDanDocumentUnit.TMvAuditReportDanModel GetAuditReportModel(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu Self, global::MvNavigationTreeUnit.TMvFormItemMd ItemMd)
        {
            return global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetAuditReportModel(Self, global::MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }

        /// <summary>
        /// Maps each of the nine statement types to its Danish caption. Any other value falls
        /// through the switch and gives the empty string. PageFactory stores this text as the
        /// statement-type value.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static string StatementTypeToStr(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu Self, [global::System.Runtime.InteropServices.InAttribute()] global::AuditReportDanDocumentUnit.TRbStatementType StatementType)
        {
            switch (StatementType)
            {
                case global::AuditReportDanDocumentUnit.TRbStatementType.stAnnualRevision:
                {
                    return "Erklæring om revision af årsregnskab";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stAnnualReview:
                {
                    return "Erklæring om review af regnskab";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stAccountingReview:
                {
                    return "Erklæring om review af perioderegnskab";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stBudgetReview:
                {
                    return "Erklæring om undersøgelse af budget";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stAccountingAssist:
                {
                    return "Erklæring om assistance med regnskabsopstilling";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stTaxAssist:
                {
                    return "Erklæring om opstilling af bilag til selvangivelsen";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stTaxReview:
                {
                    return "Erklæring om review af bilag til selvangivelse";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stExtendedReview:
                {
                    return "Erklæring om udvidet gennemgang af årsregnskab";
                }
                case global::AuditReportDanDocumentUnit.TRbStatementType.stVatTaxAssist:
                {
                    return "Erklæring om Skatte og momstjek";
                }
            }
            return "";
        }
        
        /// <summary>
        /// Returns true only when the comparison helper gives zero for aGUID against one of the
        /// nine fixed GUID strings listed below; in every other case it returns false.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(((uint)(4)))]
        public static bool IsAuditReport(global::AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu Self, string aGUID)
        {
            bool ReturnValue;
            ReturnValue = false;
            if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{F943DD0F-56A7-4DCF-B852-A82C156D7C09}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{CB797B25-4CAD-4D8B-966A-C77C6C4BF082}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{884FC5D0-1480-4F5D-A1B7-A0B2A4A60028}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{4697C90A-9BD0-444D-9895-EE8892BCA329}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{D8B53BFD-0626-4B96-B867-8FC4ADF19565}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{1C12B9F7-A3E5-4D5B-A063-4B5AF967003C}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{647F0C37-9222-4C3C-B540-B0EF0987E7FC}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{F91CA4E7-BF4E-4728-A2BC-44DC00144578}") == 0) 
                        || (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aGUID, "{81A9BDB8-9DC2-46D3-A15F-25DA4C95DE18}") == 0))
            {
                ReturnValue = true;
            }
            return ReturnValue;
        }
        
        /// <summary>
        /// Forces the unit-level class constructor to run first, so the unit's initialization is
        /// done before this class is used.
        /// </summary>
        static TMvAuditReportDanModel()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditReportDanDocumentUnit.Units.AuditReportDanDocumentUnit).TypeHandle);
        }
        
        /// <summary>
        /// Creates a document for a navigation item through the base constructor; the fields listed
        /// in PageFactory are not added here.
        /// </summary>
        public TMvAuditReportDanModel(global::MvNavigationTreeUnit.TMvFormItemMd ItemMd) : 
                base(ItemMd)
        {
        }
        
        /// <summary>
        /// Loading constructor marked CreateXml; it passes the XML element, file version and
        /// optional flag to the base class unchanged.
        /// </summary>
        [global::Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TMvAuditReportDanModel(global::Borland.Vcl.IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.Optional()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((global::MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)(0)))] global::MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : 
                base(ModelElement, FileVersion, a)
        {
        }
        
        /// <summary>
        /// Formats the current date as message text 450, the day number, the month name and the
        /// year, joined by single spaces. The date object is created here and released in the
        /// finally block, even when formatting throws.
        /// </summary>
        private static string GetTodayDate()
        {
            global::CYVEVIADateUnit.TCyveviaDate Date;
            Date = new global::CYVEVIADateUnit.TCyveviaDate();
            try
            {
                Date.CurrentDate();
                return string.Concat(new string[] {
                        global::AuditBasicUnit.TAuditBasic.GetMsgText(450), 
                        " ", 
                        global::Borland.Vcl.Units.SysUtils.IntToStr(Date.Day), 
                        " ", 
                        Date.MonthName(), 
                        " ", 
                        global::Borland.Vcl.Units.SysUtils.IntToStr(Date.Year)});
            }
            finally
            {
                Date.Free();
            }
        }
    }
}
