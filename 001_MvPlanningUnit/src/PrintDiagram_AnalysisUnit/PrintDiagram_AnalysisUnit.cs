/*
 * Prints the body of two report sections from models stored under a base address. Each class's
 * PrintBodyContent override forwards to a static routine. That routine reads caption lines from a
 * language text file and fetches string models at BasicAddress plus a suffix through the storage
 * unit's ModelManager. It then writes them to the passed report. The head variant prints a
 * checklist, a conclusion memo and the attachment list. The other variant renders the first
 * diagram of the diagram list as a picture, then prints conclusion and summary memos.
 */
namespace PrintDiagram_AnalysisUnit {
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using System;
using System.Drawing;

[TUnitName("PrintDiagram_AnalysisUnit")]
public partial class TPrintDiagram_AnalysisHead : AuditPrint.TAuditMvPrintout {
    [TMethod(4)]
    static internal void PrintBodyContentToReport(TMeta Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
        // The list is freed in the finally block, so every exit releases it, including an
        // exception from a model lookup.
        Borland.Vcl.TStringList langStrings = new Borland.Vcl.TStringList();
        try {
            if (AuditPrint.Units.AuditPrint.FillStringListFromFile(langStrings, "Diagram_Analysis_Head.txt") && (langStrings.Count >1)) {
                if (langStrings.Count >0) {
                    Report.PrintCheckList(langStrings.get_Strings(0), MvFormItemMd);
                }
                
                // The model at BasicAddress + "/conclusion-memo" is cast straight to TStrMd; for
                // BasicAddress "form/a" the lookup address is "form/a/conclusion-memo".
                string conclusion = ((MvModelUnit.TStrMd)(((AuditStorageUnit.TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "conclusion-memo"))).Value;
                
                // An empty conclusion prints no memo block at all, caption included.
                if (!string.IsNullOrEmpty(conclusion)) {
                    Report.PrintMemo(langStrings.get_Strings(1), conclusion);
                }
                
            }
        }
        finally {
            langStrings.Free();
        }
        // This runs after the finally, so attachments print even when the language file failed to
        // load, but not when an exception escaped the try.
        Report.PrintAttachmentList(MvFormItemMd);
    }
    
    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
        // Passes the class's metadata instance as Self so the static routine can serve the virtual
        // override.
        PrintBodyContentToReport(TPrintDiagram_AnalysisHead.TMeta.Instance, BasicAddress, MvFormItemMd, Report);
    }
    
    static TPrintDiagram_AnalysisHead() {
        // Forces the unit class's static constructor to run first, so unit-level initialization is
        // done before this class is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDiagram_AnalysisUnit.Units.PrintDiagram_AnalysisUnit).TypeHandle);
    }
    
    public TPrintDiagram_AnalysisHead(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
    }
}


[TUnitName("PrintDiagram_AnalysisUnit")]
public partial class TPrintDiagram_Analysis : AuditPrint.TAuditMvPrintout {
    [TMethod(4)]
    static internal void PrintBodyContentToReport(TMeta Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
        Borland.Vcl.TStringList langStrings = new Borland.Vcl.TStringList();
        try {
            Borland.Vcl.TImage image;
            
            // The load result is ignored here; instead, the Count check before each memo decides
            // whether its caption exists.
            AuditPrint.Units.AuditPrint.FillStringListFromFile(langStrings, "Diagram_Analysis.txt");
            GraphDotNetImplementationAssembly.GraphModule graphModule = new GraphDotNetImplementationAssembly.GraphModule();
            // Init must come before the SetDataCarrier and GetGraphAsFile calls below.
            graphModule.Init();
            MvModelUnit.TMd diagramList = ((AuditStorageUnit.TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "diagram-list");
            
            if (diagramList != null) {
                // Only the first diagram (index 0) is printed; a null or empty list skips straight
                // to the memos.
                if (diagramList.ModelCount() >0) {
                    MvModelUnit.TMd diagramModel = diagramList.GetModel(0);
                    GraphDotNetImplementationAssembly.GraphDataCarrier dataCarrier = default(GraphDotNetImplementationAssembly.GraphDataCarrier);
                    // CreateADiagram fills dataCarrier from the model; the assignments after it
                    // override its resolution, gradient, size and title styling for print.
                    MvDiagram_AnalysisFrameUnit.TMvDiagram_AnalysisFrame.CreateADiagram(null, diagramModel, out dataCarrier);
                    dataCarrier.Dpi = 300;
                    dataCarrier.UseGradient = false;
                    dataCarrier.GraphWidth = 600;
                    dataCarrier.GraphHeight = 350;
                    dataCarrier.TitleColor = System.Drawing.Color.Black;
                    dataCarrier.TitleColorTo = System.Drawing.Color.Black;
                    dataCarrier.TitleTitleFont = new System.Drawing.Font("Times New Roman", 12F);
                    graphModule.SetDataCarrier(dataCarrier);
                    image = new Borland.Vcl.TImage(null);
                    try {
                        // A GUID-based name in the temp folder keeps each render from overwriting
                        // another file there.
                        string fileName = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemUtils.TFileUtils.GetTempPath()) + AuditBasicUnit.TAuditBasic.CreateGUID(true) + ".png";
                        try {
                            graphModule.GetGraphAsFile(fileName);
                            image.Picture.LoadFromFile(fileName);
                        }
                        finally {
                            // The temp file is deleted even if writing or loading it raised an
                            // exception.
                            Borland.Vcl.Units.SysUtils.DeleteFile(fileName);
                        }
                        // Each side is divided by the carrier's Dpi and multiplied by 300; with
                        // Dpi set to 300 above, an 1800 by 1050 picture is drawn at 1800 by 1050.
                        Report.DrawPicture(image.Picture, 0, ((int)(System.Math.Round(image.Picture.Width / graphModule.GetDataCarrier().Dpi * 300))), ((int)(System.Math.Round(image.Picture.Height / graphModule.GetDataCarrier().Dpi * 300))));
                        Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingSingle, null);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.RowSpacingSingle, null);
                    }
                    finally {
                        image.Free();
                    }
                }
                
            }
            
            string memo = ((MvModelUnit.TStrMd)(((AuditStorageUnit.TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "conclusion-memo"))).Value;
            
            if ((langStrings.Count >0) && !string.IsNullOrEmpty(memo)) {
                Report.PrintMemo(langStrings.get_Strings(0), memo);
            }
            
            memo = ((MvModelUnit.TStrMd)(((AuditStorageUnit.TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "summary-memo"))).Value;
            
            if ((langStrings.Count >1) && !string.IsNullOrEmpty(memo)) {
                Report.PrintMemo(langStrings.get_Strings(1), memo);
            }
            
        }
        finally {
            langStrings.Free();
        }
    }
    
    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
        PrintBodyContentToReport(TPrintDiagram_Analysis.TMeta.Instance, BasicAddress, MvFormItemMd, Report);
    }
    
    static TPrintDiagram_Analysis() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDiagram_AnalysisUnit.Units.PrintDiagram_AnalysisUnit).TypeHandle);
    }
    
    public TPrintDiagram_Analysis(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
        : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
    }
}

}
