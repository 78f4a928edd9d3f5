/*
 * Defines the data behind the key ratio summary review form. PageFactory adds the top panel models
 * (basic caption, approval, and client and auditor sign-and-date) and then the key ratio models
 * from TKeyRatio_Frame. The static GetKeyRatioSummaryModel overloads find a form's model in app
 * storage by year and form id. Report output covers only the annotations text, and only for the
 * form whose Id equals the hard-coded form id. A temporary TKeyRatio_Frame supplies the heading
 * caption.
 */
using Borland.Delphi;
using AuditFormMdUnit;
using AuditReportGeneratorUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CustMsgUnit;
using KeyRatioFrameUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using PrintOwnReportUnit;
using ReTypes;
using TopPanelFrameUnit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MvKeyRatioSummaryReviewUnit
{
    [Borland.Delphi.TUnitNameAttribute("MvKeyRatioSummaryReviewUnit")]
    public partial class TMvKeyRatioSummaryReviewModel : TAuditFormMd
    {
        public override void PageFactory(TMvFormItemMd ItemMd, [In]string FormCaption)
        {
            string TmpCaption = default;
            TAuditStorageUnit StorageUnit = default;
            // ItemMd must lead to a TAuditStorageUnit, otherwise the cast throws; EstablishModels
            // needs that storage unit.
            StorageUnit = (TAuditStorageUnit)((object)TMvUtil.GetAppStorageUnitFromModel(ItemMd));
            TmpCaption = FormCaption;
            TTopPanel_Frame.EstablishBasicMd(TTopPanel_Frame.hb.boh, this, TmpCaption, TCustomerOverrideMsg.GetMsg(TCustomerOverrideMsg.hh.bon, 1358));
            // The approval and sign-off models start with empty strings and a zero date.
            TTopPanel_Frame.EstablishApprovedByMd(TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0);
            TTopPanel_Frame.EstablishClientRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TTopPanel_Frame.hb.boh, this, "", "", (Borland.Delphi.TDateTime)0, false);
            TKeyRatio_Frame.EstablishModels(TKeyRatio_Frame.kz.bsb, StorageUnit, this, false);
        } // PageFactory
        
        /// <summary>
        /// The instance overload returns this model itself, so no storage lookup is made.
        /// </summary>
        public TMvKeyRatioSummaryReviewModel GetKeyRatioSummaryModel()
        {
            return this;
        } // GetKeyRatioSummaryModel
        
        [TMethodAttribute((ushort)4)]
        public static TMvKeyRatioSummaryReviewModel GetKeyRatioSummaryModel(TMvKeyRatioSummaryReviewModel.pe Self, TBaseAppStorageUnit AppStorageUnit, [In]string aYear, [In]string FormId)
        {
            TMvKeyRatioSummaryReviewModel Result = default;
            // The lookup address is aYear, then the pe.bwc group string, then "/" and FormId, all
            // lower-cased by AnsiLowerCase. For example, aYear "Y1" and FormId "KR" give "y1", the
            // group string in lower case, then "/kr". The result is cast to this type, so a model
            // of another type at that address throws.
            Result = (TMvKeyRatioSummaryReviewModel)(object)TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + TMvKeyRatioSummaryReviewModel.pe.bwc.GroupString() + @"/" + FormId));
            return Result;
        } // GetKeyRatioSummaryModel
        
        [TMethodAttribute((ushort)4)]
        public static TMvKeyRatioSummaryReviewModel GetKeyRatioSummaryModel(TMvKeyRatioSummaryReviewModel.pe Self, TMvFormItemMd ItemMd)
        {
            // Takes the storage unit, year string and form id from ItemMd and delegates to the
            // overload above.
            return GetKeyRatioSummaryModel(Self, TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        } // GetKeyRatioSummaryModel
        
        public override bool GetHasData(TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result = default;
            TMd MdAnnotation;
            Result = false;
            
            // Only the annotations string is checked; a missing model or text that trims to empty
            // means no data.
            MdAnnotation = this.GetModelWithAddress("annotations");
            if (!Result && (MdAnnotation == null || System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((TStrMd)(MdAnnotation)).Value)))) Result = false;
            else Result = true;
            
            return Result;
        } // GetHasData
        
        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
        {
            TReportGeneratorData Result = default;
            TKeyRatio_Frame F;
            string Msg = default;
            Result = new TReportGeneratorData();
            // CompareOrdinal is case-sensitive. For any other Id the returned data stays empty.
            if (System.String.CompareOrdinal(Id, TMvKeyRatioSummaryReviewModel.pe.bwc.HardCodedFormId()) == 0)
            {
                F = new TKeyRatio_Frame(null);
                try
                {
                    if (F != null)
                    {
                        Msg = F.AnnotationsLabel1.Caption;
                        // The flags are tried in report, letter, modified order. Each later call
                        // runs only when the previous AddComment returns false, and each receives
                        // whether its status bit is set in Settings.Statuses.
                        if (!Result.AddComment(Msg, this, "annotations", "add-to-pm-conclusion", (Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0))
                        if (!Result.AddComment(Msg, this, "annotations", "add-to-letter-description", (Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0))
                        Result.AddComment(Msg, this, "annotations", "add-to-modified-description", (Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0);
                    }
                }
                finally
                {
                    F.Free();
                }
            }
            return Result;
        } // GenerateReport
        
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, TOwnReportOptions ReportOptions, TOwnReportPage ReportPage)
        {
            TKeyRatio_Frame F;
            string Msg = default;
            
            // For any other form id, nothing is added to the page.
            if (System.String.CompareOrdinal(Id, TMvKeyRatioSummaryReviewModel.pe.bwc.HardCodedFormId()) == 0)
            {
                F = new TKeyRatio_Frame(null);
                
                try
                {
                    if (F != null)
                    {
                        Msg = F.AnnotationsLabel1.Caption;
                        // Annotations are added as a notes item with the same three flag addresses
                        // in report, letter, modified order.
                        ReportPage.AddNoteCb3(Msg, this, "annotations", new string[]{"add-to-pm-conclusion", "add-to-letter-description", "add-to-modified-description"}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
                    }
                }
                finally
                {
                    F.Free();
                }
            }
        } // AddOwnReportData
        
        static TMvKeyRatioSummaryReviewModel()
        {
            Type SelfType = typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit);
            RuntimeHelpers.RunClassConstructor(SelfType.TypeHandle);
        }
        
        public TMvKeyRatioSummaryReviewModel(TMvFormItemMd ItemMd) : base(ItemMd)
        {
            
        }
        
        [TIdentifierAttribute(@"CreateXml")]
        public TMvKeyRatioSummaryReviewModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In]TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) : base(ModelElement, FileVersion, a)
        {
            
        }
    }
}
