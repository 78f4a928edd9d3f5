/*
 * Serves a checklist audit form: it builds the form's models, reports whether the checklist holds
 * data, turns flagged checklist rows and the conclusion into report comments, and loads help text.
 * PageFactory has to run before the others, because it creates the top panel and checklist models
 * that GenerateReport later looks up by address. Most of the work is handed to static methods of
 * TTopPanel_Frame and TGenericCheckListFrame, reached through their Meta.Instance. The static
 * GetCheckListModel overloads find an already loaded checklist model in the storage unit's model
 * manager under the year string joined with the form id.
 */
using System;

namespace GenericCheckListDocumentUnit
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using AuditFormMdUnit;
    using AuditReportGeneratorUnit;
    using AuditStorageUnit;
    using BaseAppStorageUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvUtilsUnit;
    using PrintOwnReportUnit;
    
    
    [Borland.Delphi.TUnitNameAttribute("GenericCheckListDocumentUnit")]
    public partial class TGenericCheckListModel : TAuditFormMd
    {
        /// <summary>
        /// The top panel caption comes from ItemMd.Caption. The approval and both sign-off blocks
        /// start with empty strings, a zero TDateTime and a false flag.
        /// </summary>
        public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption)
        {
            string FormId = ItemMd.FormId;
            TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.Meta.Instance, this, ItemMd.Caption, "");
            TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.Meta.Instance, this, "", "", (Borland.Delphi.TDateTime) 0);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.Meta.Instance, this, "", "", (Borland.Delphi.TDateTime) 0, false);
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.Meta.Instance, this, "", "", (Borland.Delphi.TDateTime) 0, false);
            // The checklist models are keyed by the form id. The final false is passed through to
            // EstablishModels as is.
            GenericCheckListFrameUnit.TGenericCheckListFrame.EstablishModels(GenericCheckListFrameUnit.TGenericCheckListFrame.Meta.Instance, this, FormId, false);
        }
        
        public override bool GetHasData(TBaseAppStorageUnit AppStorageUnit)
        {
            return GenericCheckListFrameUnit.TGenericCheckListFrame.HasData(GenericCheckListFrameUnit.TGenericCheckListFrame.Meta.Instance, this);
        }
        
        /// <summary>
        /// Only rows whose "add-to-pm" cell is true and whose trimmed "col-note" is not empty
        /// become comments, captioned by the row's trimmed "caption". Whether the comment goes to
        /// PM is the rgsToPM bit of Settings.Statuses. The conclusion is then added through the
        /// three-step chain below.
        /// </summary>
        public override TReportGeneratorData GenerateReport(TReportGeneratorSettings Settings)
        {
            TReportGeneratorData Result;
            Result = new TReportGeneratorData();
            TGridMd Md = ((TGridMd) GetModelWithAddress("checklist"));
            int i = 0;
            // An empty grid gives -1, so the check below skips the loop entirely.
            int LastRow = Md.RowCount() - 1;
            int Row = i;
            if (LastRow >= Row)
            {
                // Incrementing LastRow once turns it into an exclusive bound. For example, with
                // RowCount 3, LastRow goes from 2 to 3 and Row visits 0, 1 and 2.
                for (LastRow++; (LastRow != Row); Row++)
                {
                    if (((TBoolMd) ((TColMd) Md.FindModel("add-to-pm", false))[Row]).Value)
                    {
                        string Caption1 = Borland.Vcl.Units.SysUtils.Trim(((TStrMd) ((TColMd) Md.FindModel("caption", false))[Row]).Value);
                        string Conclusion1 = Borland.Vcl.Units.SysUtils.Trim(((TStrMd) ((TColMd) Md.FindModel("col-note", false))[Row]).Value);
                        // A row with a blank note is skipped even when it is flagged for PM.
                        if (!string.IsNullOrEmpty(Conclusion1))
                            Result.AddComment(Caption1, Conclusion1, ((Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0));
                    }
                }
            }
            
            TStrMd Md1 = ((TStrMd) GetModelWithAddress("conclusion-caption"));
            // The && short-circuit fixes the order. The letter target is tried only if the PM
            // AddComment call returned false, and the modified target only if both returned false.
            // A missing "conclusion-caption" model skips all three.
            if (((Md1 != null)
                        && (! Result.AddComment(Md1.Value, this, "conclusion", "add-to-pm-conclusion", ((Settings.Statuses & TReportGeneratorStatuses.rgsToPM) != 0)))
                        && (! Result.AddComment(Md1.Value, this, "conclusion", "add-to-letter-conclusion", ((Settings.Statuses & TReportGeneratorStatuses.rgsLetterToBoard) != 0)))))
            {
                Result.AddComment(Md1.Value, this, "conclusion", "add-to-modified-conclusion", ((Settings.Statuses & TReportGeneratorStatuses.rgsToModified) != 0));
            }
            
            return Result;
        }
        
        public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, TOwnReportPage ReportPage)
        {
            GenericCheckListFrameUnit.TGenericCheckListFrame.AddOwnReportData(GenericCheckListFrameUnit.TGenericCheckListFrame.Meta.Instance, AppStorageUnit, TreeMd, this, ReportOptions, ReportPage);
        }
        
        /// <summary>
        /// A nonzero GuideTextNumber keeps the base behaviour. Otherwise the help comes from an
        /// ".xcl" file named either by the audit form's multiple-checklist file name or by the form
        /// id; for example, form id "A12" reads "A12.xcl".
        /// </summary>
        public override void ReloadHelpText(TMvFormItemMd ItemMd)
        {
            if (ItemMd.GuideTextNumber != 0)
            {
                base.ReloadHelpText(ItemMd);
            }
            
            else
            {
                TAuditFormMd AuditFormMd = ((TAuditFormMd) ItemMd.GetAuditFormMd());
                string HelpText;
                string FileName;
                // Each FindModel result is null-checked before it is cast. Because &&
                // short-circuits, no cast runs on a missing model.
                if ((AuditFormMd.FindModel("use-multiple-checklist", false) != null)
                            && ((TBoolMd) AuditFormMd.FindModel("use-multiple-checklist", false)).Value
                            && (AuditFormMd.FindModel("multiplechecklistfilename", false) != null)
                            && !string.IsNullOrEmpty(((TStrMd) AuditFormMd.FindModel("multiplechecklistfilename", false)).Value))
                {
                    FileName = ((TStrMd) AuditFormMd.FindModel("multiplechecklistfilename", false)).Value;
                }
                
                else
                {
                    FileName = ItemMd.FormId;
                }
                
                HelpText = GenericCheckListFrameUnit.TGenericCheckListFrame.ReloadHelpTextFromFile(GenericCheckListFrameUnit.TGenericCheckListFrame.Meta.Instance, (FileName + ".xcl"));
                // Blank or whitespace-only help text leaves the top panel's existing help
                // unchanged.
                if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(HelpText)))
                {
                    TopPanelFrameUnit.TTopPanel_Frame.SetHelpText(TopPanelFrameUnit.TTopPanel_Frame.Meta.Instance, this, HelpText);
                }
                
            }
            
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static TItemMd FindGroupMenu(Meta Self, TBaseAppStorageUnit AppStorageUnit)
        {
            // Always returns null here, whatever storage unit is given.
            return null;
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static TGenericCheckListModel GetCheckListModel(Meta Self, TMvFormItemMd ItemMd)
        {
            // Takes the storage unit, year string and form id from ItemMd, then uses the address
            // lookup below.
            return GetCheckListModel(Self, TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static TGenericCheckListModel GetCheckListModel(Meta Self, TBaseAppStorageUnit AppStorageUnit, [In] string Year, [In] string FormId)
        {
            // The address is plain concatenation; Year "Y1" and FormId "F2" give "Y1F2".
            // AppStorageUnit must be a TAuditStorageUnit, because otherwise `as` yields null and
            // the ModelManager access throws.
            return ((TGenericCheckListModel)((AppStorageUnit as TAuditStorageUnit).ModelManager.GetModelWithAddress((Year + FormId))));
        }
        
        static TGenericCheckListModel()
        {
            // Forces the unit-level class constructor to run first, so unit initialisation happens
            // before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit).TypeHandle);
        }
        
        public TGenericCheckListModel(TMvFormItemMd ItemMd) : 
                base(ItemMd)
        {
        }
        
        /// <summary>
        /// Constructor used when loading from an XML node. The node, the file version and a are
        /// passed straight to the base.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TGenericCheckListModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) : 
                base(ModelElement, FileVersion, a)
        {
        }
    }
}
