/*
 * Three company description page models register named text and flag submodels in PageFactory and
 * put them on an own-report page in AddOwnReportData. The business and owner management models add
 * each memo key with three flag keys sharing its suffix. The key ratio model leaves its submodels
 * to the key ratio frame. Each AddOwnReportData builds a temporary frame to read label captions
 * for note headings, passes one memo key and its three flag keys per call to AddNoteCb3, frees the
 * frame, and then appends the risk frame's report data.
 */
namespace MvCompanyDescriptionUnit {
    using BaseAppStorageUnit;
    using MvUtilsUnit;
    using AuditAppRes;
    using AuditStorageUnit;
    using MvCompanyDescriptionViewUnit;
    using RiskFrameUnit;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using SieToAccountsManagerUnit;
    using Borland.Delphi.Windows;
    
    
    public partial class TBusinessDescriptionModel : TMvCompanyDescriptionModel {
        /// <summary>
        /// RunClassConstructor makes sure the type initializer of Units.MvCompanyDescriptionUnit
        /// has run before this class is used; the other two models do the same.
        /// </summary>
        static TBusinessDescriptionModel() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
        }
        
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In()] string FormCaption) {
            // The base page setup runs first, so the models added below come after whatever the
            // base class registers.
            base.PageFactory(ItemMd, FormCaption);
            // Each memo key is followed by three Boolean flags with the same suffix (pm, letter,
            // modified). AddOwnReportData looks these up by the exact same strings, so renaming a
            // key here must be matched there.
            this.AddModel(new MvModelUnit.TStrMd("descriptiontext-memo", ""), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-description", false, true), true);
            this.AddModel(new MvModelUnit.TStrMd("businessgoal-memo", ""), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-business", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-business", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-business", false, true), true);
            this.AddModel(new MvModelUnit.TStrMd("managementgoal-memo", ""), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-management", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-management", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-management", false, true), true);
        }
        
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage) {
            // The frame is never shown. It exists only so that its label captions can serve as
            // report headings.
            TMvCompanyDescriptionFrame Frame = default;
            string Txt = "";
            // The owner is null, so nothing else releases the frame; the finally block below does.
            Frame = new TMvCompanyDescriptionFrame(null);
            try {
                if ((Frame != null)) {
                    // Each note heading comes from a frame label caption, so the report heading
                    // follows the form's label text.
                    Txt = Frame.Label2.Caption;
                    // The arguments are the heading, this model as holder of the keyed values, the
                    // memo key, and its three flag keys in pm/letter/modified order. The ncNotes
                    // option and the caller's report options are passed through unchanged.
                    ReportPage.AddNoteCb3(Txt, this, "descriptiontext-memo", new string[] {
                            "add-to-pm-description",
                            "add-to-letter-description",
                            "add-to-modified-description"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    Txt = Frame.Label9.Caption;
                    ReportPage.AddNoteCb3(Txt, this, "businessgoal-memo", new string[] {
                            "add-to-pm-business",
                            "add-to-letter-business",
                            "add-to-modified-business"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    Txt = Frame.Label20.Caption;
                    ReportPage.AddNoteCb3(Txt, this, "managementgoal-memo", new string[] {
                            "add-to-pm-management",
                            "add-to-letter-management",
                            "add-to-modified-management"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            finally {
                // This runs on both normal and exception paths, so a failing AddNoteCb3 does not
                // leave the frame allocated.
                TObjectHelper.Free(Frame);
            }
            // This is outside the try. If adding a note throws, the frame is still freed but the
            // risk data is not appended.
            TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
        }
        
        public TBusinessDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : 
                base(ItemMd) {
        }
        
        /// <summary>
        /// This constructor is used when a model is built from an XML element. It forwards the
        /// element, file version and change flags unchanged to the base; the flags fall back to the
        /// type's default when omitted.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TBusinessDescriptionModel(IXMLNode ModelElement, string FileVersion, [In(), DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa ChangeFlagsParameter) : 
                base(ModelElement, FileVersion, ChangeFlagsParameter) {
        }
    }
    
    public partial class TOwnerManagementDescriptionModel : TMvCompanyDescriptionModel {
        static TOwnerManagementDescriptionModel() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
        }
        
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In()] string FormCaption) {
            base.PageFactory(ItemMd, FormCaption);
            this.AddModel(new MvModelUnit.TStrMd("specialinterest-memo", ""), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-special-interest", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-special-interest", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-special-interest", false, true), true);
            this.AddModel(new MvModelUnit.TStrMd("generalcondition-memo", ""), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-pm-general-condition", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-letter-general-condition", false, true), true);
            this.AddModel(new MvModelUnit.TBoolMd("add-to-modified-general-condition", false, true), true);
        }
        
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage) {
            TMvCompanyDescriptionFrame Frame = default;
            // This follows the same pattern as the business model, with two notes instead of three
            // and the captions passed directly.
            Frame = new TMvCompanyDescriptionFrame(null);
            try {
                if ((Frame != null)) {
                    // The special interest memo and its flags reuse the keys registered in
                    // PageFactory above.
                    ReportPage.AddNoteCb3(Frame.Label29.Caption, this, "specialinterest-memo", new string[] {
                            "add-to-pm-special-interest",
                            "add-to-letter-special-interest",
                            "add-to-modified-special-interest"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    // The general condition note is added second, so it follows the special
                    // interest note in the call order.
                    ReportPage.AddNoteCb3(Frame.Label30.Caption, this, "generalcondition-memo", new string[] {
                            "add-to-pm-general-condition",
                            "add-to-letter-general-condition",
                            "add-to-modified-general-condition"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            finally {
                TObjectHelper.Free(Frame);
            }
            TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
        }
        
        public TOwnerManagementDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : 
                base(ItemMd) {
        }
        
        [TIdentifier("CreateXml")]
        public TOwnerManagementDescriptionModel(IXMLNode ModelElement, string FileVersion, [In(), DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa ChangeFlagsParameter) : 
                base(ModelElement, FileVersion, ChangeFlagsParameter) {
        }
    }
    
    public partial class TMvKeyRatioModel : TMvCompanyDescriptionModel {
        static TMvKeyRatioModel() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
        }
        
        public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In()] string FormCaption) {
            base.PageFactory(ItemMd, FormCaption);
            TAuditStorageUnit AuditStorageUnit = default;
            // This is an explicit cast. If the storage unit found from ItemMd is not a
            // TAuditStorageUnit, it throws InvalidCastException; a null result passes through as
            // null.
            AuditStorageUnit = ((TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd)));
            // The submodels for this page are registered by the key ratio frame rather than listed
            // here. The call selects the kz.bsb variant, uses the audit storage unit, and
            // registers into this model.
            KeyRatioFrameUnit.TKeyRatio_Frame.EstablishModels(KeyRatioFrameUnit.TKeyRatio_Frame.kz.bsb, AuditStorageUnit, this, true);
        }
        
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage) {
            KeyRatioFrameUnit.TKeyRatio_Frame Frame = default;
            // A key ratio frame, not a company description frame, is created here, because the
            // heading comes from its annotations label.
            Frame = new KeyRatioFrameUnit.TKeyRatio_Frame(null);
            try {
                if ((Frame != null)) {
                    // One note is keyed "annotations". None of the keys used in this call are
                    // added by this class itself; any registration happens inside EstablishModels.
                    ReportPage.AddNoteCb3(Frame.AnnotationsLabel1.Caption, this, "annotations", new string[] {
                            "add-to-pm-conclusion",
                            "add-to-letter-description",
                            "add-to-modified-description"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                }
            }
            finally {
                TObjectHelper.Free(Frame);
            }
            // As in the other models, the risk frame data is appended after the frame is freed.
            TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
        }

        /// <summary>
        /// This takes the navigation item and leaves all setup to the base constructor; the
        /// submodels are added later in PageFactory.
        /// </summary>
        public TMvKeyRatioModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : 
                base(ItemMd) {
        }
        
        [TIdentifier("CreateXml")]
        public TMvKeyRatioModel(IXMLNode ModelElement, string FileVersion, [In(), DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa ChangeFlagsParameter) : 
                base(ModelElement, FileVersion, ChangeFlagsParameter) {
        }
    }
}
