/*
 * Shows a multi-year diagram for an audit form, next to conclusion and summary memos that can take
 * over last year's text. InitGui links the frame to its storage unit and form model and embeds the
 * top panel. It then either rebuilds the diagram through Update_ButtonClick (for "-conclusion"
 * forms) or redraws the one stored under "diagram-list". Update_ButtonClick picks a graph builder
 * from the form id, and when there are enough coordinate points it keeps the result in
 * FDiagramContainerMd, draws it and saves it back. CreateDiagram turns the model into a
 * GraphDataCarrier with CreateADiagram, renders it to a temporary PNG and loads that file into
 * PolynomialDiagramImage.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;
using GraphDataCarrierBaseUnit;
using GraphDotNetImplementationAssembly;
using AuditStorageUnit;
using BaseAppStorageUnit;
using MvUtilsUnit;
using static Borland.Vcl.Units.Forms;
using ColorStyleUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using System.Drawing.Imaging;
using MvDiagram_AnalysisUnit;
using Diagram_AnalysisEngineUnit;
using Diagram_AnalysisUnit;
using AuditAppRes.Properties;
using AuditMvViewUnit;
using CyveviaSystemUtils;
using MvViewUnit;
using AuditBasicUnit;
using Borland.Vcl.Units;
using AuditAppUnit.Units;
using CompDataUnit;
using AuditFormMdUnit;
using TopPanelFrameUnit;
using AMUtilitiesUnit;
using CYVEVIAMessagesUnit;

namespace MvDiagram_AnalysisFrameUnit
{
  public partial class TMvDiagram_AnalysisFrame : TFrame, IAuditViewGui
  {
    // components
    public TPanel MainTopPanel;
    public TScrollBox BottomScrollBox;
    public TPanel BottomPanel;
    public TPanel Main_DiagramPanel;
    public TView Diagram_AnalysisModelView;
    public TPanel ConclusionPanel;
    public TShape Shape2;
    public TLabel ConclusionLabel;
    public TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
    public TMvMemo ConclusionTextMvMemo;
    public TMvCheckBox Print_Description_to_PM_MvCheckBox;
    public TMvCheckBox AddToLetterMvCheckBox;
    public TPanel SummaryPanel;
    public TShape Shape4;
    public TLabel SummaryText_Label;
    public TMvLinkLabel GetPrevYears_Summary_MvLinkLabel;
    public TMvMemo SummaryText_MvMemo;
    public TMvCheckBox Print_to_PM_Summary_MvCheckBox;
    public TMvCheckBox AddToLetterSummaryMvCheckBox;
    public TPanel PolyDiagramPanel;
    public TPanel DiagramButton_Panel;
    public TButton Update_Button;
    public TImage PolynomialDiagramImage;
    public TMvCheckBox AddToModifiedMvCheckBox;
    public TMvCheckBox AddToModifiedSummaryMvCheckBox;



    // code
    internal double FScaleRatio;
    /// <summary>
    /// Set by InitGui and cast to TAuditStorageUnit wherever the model manager or the
    /// country-specific help lookup is needed.
    /// </summary>
    internal TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// Form model whose Id chooses the graph type, and whose sub-models "diagram-list",
    /// "conclusion-last-year" and "summary-last-year" hold the saved diagram and last year's texts.
    /// </summary>
    internal TMvDiagram_AnalysisModel FFormData;
    internal TTopPanel_Frame TopPanel_Frame;
    /// <summary>
    /// Diagram container currently shown; written by Update_ButtonClick and InitDiagram, and read
    /// by SaveGraph, so it must be assigned before SaveGraph runs.
    /// </summary>
    internal TMd FDiagramContainerMd;

    /// <summary>
    /// Also called directly from InitGui for conclusion forms, so it runs every time such a form
    /// opens.
    /// </summary>
    public void Update_ButtonClick(object Sender)
    {
      TAuditStorageUnit ASU = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      TMd DgMD;
      TMd AMD;
      TMd coordMD;
      string Name;
      TGraphSetting GS = new TGraphSetting();
      // The first and last dates of the financial year with index 1 bound the check for imported
      // journal entries.
      TDateTime fFirstDate = TCompData.GetStartFinancialYearTDateTime(ASU, 1);
      TDateTime fLastDate = TCompData.GetEndFinancialYearTDateTime(ASU, 1);
      // With no entries in that range there is nothing to chart, so an information message is
      // shown and the current diagram is left unchanged.
      if (!TAMUtilities.CheckPresenceOfJournalEntrys(fFirstDate, fLastDate, ASU.AccountsManager))
      {
        TMEPMessages.ErrMsg(TErrMsgKind.emInformation, 1498, "Du har inte importerat en SIE4-fil.\r\n\r\nFör att kunna använda Flerårsdiagram, Test av verifikat/konteringsmönster eller Urvalsfrågor på din klient, krävs att en SIE4-fil, med årets alla transaktioner, har importerats i revisionsfilen.", "", "");
        return;
      }
      Name = "";
      GS.ChangeSign = false;
      GS.Trend = TTrend.ttNo;
      DgMD = null;
      // ThisForm matches by substring, so a "graph1-conclusion" form also takes this branch; if no
      // branch matches, DgMD stays null and the method does nothing more.
      if (ThisForm("graph1"))
      {
        GS.DiagramName = Name;
        GS.YAxCaption = Resources.Diagram_Analysis_YTKrTitle;
        DgMD = TDiagramAnalysis.CreateGraph1Md(FAppStorageUnit, GS);
      }
      else if (ThisForm("graph2"))  // Bruttovinstmarginal
      {
        GS.DiagramName = Name;
        GS.YAxCaption = Resources.Diagram_Analysis_YProcTitle;
        DgMD = TDiagramAnalysis.CreateGraph2Md(FAppStorageUnit, GS);
      }
      else if (ThisForm("graph3"))
      {
        GS.DiagramName = Name;
        GS.YAxCaption = Resources.Diagram_Analysis_YTKrTitle;
        DgMD = TDiagramAnalysis.CreateGraph3Md(FAppStorageUnit, GS);
      }
      else if (ThisForm("graph4"))
      {
        GS.DiagramName = Name;
        GS.YAxCaption = Resources.Diagram_Analysis_YTKrTitle;
        // A trend band is requested only when more than one financial year exists.
        if (TCompData.GetFinancialYearCount(FAppStorageUnit) > 1)
        {
          GS.Trend = TTrend.tt1;
        }
        DgMD = TDiagramAnalysis.CreateGraph4Md(FAppStorageUnit, GS);
      }
      if (DgMD != null)
      {
        // Only the first graph in the new container is inspected for its coordinate count.
        AMD = DgMD.GetModel(0);
        if (AMD != null && AMD.ModelCount() > 0)
        {
          coordMD = AMD.GetModelWithAddress("coordinate-list");
          // At least twelve coordinate points are required; with fewer the diagram is
          // neither shown nor saved, and the previous one is kept.
          if (coordMD != null && coordMD.ModelCount() > 11)
          {
            // The container must be stored before CreateDiagram and SaveGraph, because SaveGraph
            // adds FDiagramContainerMd to the form model.
            FDiagramContainerMd = DgMD;
            CreateDiagram(FDiagramContainerMd);
            SaveGraph();
          }
          else
          {
            TMEPMessages.ErrMsg(TErrMsgKind.emError, 1496, "Det finns endast tolv perioder inlästa. Diagrammet kommer att bli tomt och kommer inte att visas.", "", "");
          }
        }
      }
    }

    public void SaveGraph()
    {
      // Replaces the first entry of "diagram-list" with the current container, so reopening the
      // form redraws this diagram through InitDiagram.
      TMd md = FFormData.GetModelWithAddress("diagram-list");
      if (md != null && md.ModelCount() > 0) md.DeleteModel(0, true);
      md.AddModel(FDiagramContainerMd, true);
    }

    public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender)
    {
      // Appends last year's stored conclusion text to the memo.
      InsertLastYearMemoText(ConclusionTextMvMemo, "conclusion-last-year");
    }

    public void GetPrevYears_Summary_MvLinkLabelClick(object Sender)
    {
      InsertLastYearMemoText(SummaryText_MvMemo, "summary-last-year");
    }

    /// <summary>
    /// Creates the top panel frame inside MainTopPanel; InitGui depends on TopPanel_Frame existing
    /// when it calls TopPanel_Frame.Init.
    /// </summary>
    internal void Init()
    {
      TopPanel_Frame = new TTopPanel_Frame(this);
      TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
      TopPanel_Frame.Parent = MainTopPanel;
      TopPanel_Frame.Visible = true;
      PolyDiagramPanel.Caption = "";
    }

    internal bool FilterNavigationKeys()
    {
      return true;
    }
    
    internal bool DiagramExist(string aDateName)
    {
      return false;
    }

    /// <summary>
    /// A null model leaves the data carrier without series, which renders an empty image.
    /// </summary>
    internal void CreateDiagram(TMd aGraphMd)
    {
      GraphModule GraphMod = new GraphModule();
      GraphMod.Init();
      GraphDataCarrier Data = default;
      string FileName = default;

      CreateADiagram(this, aGraphMd, out Data);

      Data.Dpi = Screen.PixelsPerInch;
      // Converts the image's pixel size to 96-DPI units, e.g. 480 px at 120 DPI gives round(480 /
      // 120 * 96) = 384.
      Data.GraphWidth = (int)System.Math.Round(PolynomialDiagramImage.Width / (double)Screen.PixelsPerInch * 96);
      Data.GraphHeight = (int)System.Math.Round(PolynomialDiagramImage.Height / (double)Screen.PixelsPerInch * 96);
      Data.TitleColor = global::System.Drawing.Color.Black;
      Data.TitleColorTo = global::System.Drawing.Color.Black;
      Data.TitleTitleFont = new Font("Times New Roman", 12);

      GraphMod.SetDataCarrier(Data);

      try
      {
        // A GUID file name keeps concurrent renders apart, and the finally block deletes the
        // temporary file even when rendering or loading fails.
        FileName = SysUtils.IncludeTrailingBackslash(TFileUtils.GetTempPath()) + TAuditBasic.CreateGUID(true) + ".png";
        GraphMod.GetGraphAsFile(FileName);
        PolynomialDiagramImage.Picture.LoadFromFile(FileName);
      }
      finally
      {
        SysUtils.DeleteFile(FileName);
      }
    }

    /// <summary>
    /// Pos is 1-based and returns 0 when the text is absent, so a result above 0 means aForm occurs
    /// somewhere in the form id; a null or empty aForm gives false.
    /// </summary>
    internal bool ThisForm(string aForm)
    {
      if (!string.IsNullOrEmpty(aForm))
        return Borland.Delphi.Units.System.Pos(aForm, FFormData.Id) > 0;
      else
        return false;
    }

    /// <summary>
    /// The model found at aAddress is read as a string model; when it is missing or its value is
    /// empty, the memo is neither focused nor changed.
    /// </summary>
    internal void InsertLastYearMemoText(TMvMemo aMemo, string aAddress)
    {
      TMd md = FFormData.GetModelWithAddress(aAddress);
      string LastYearText;
      if (md != null)
        LastYearText = ((TStrMd)md).Value;
      else
        LastYearText = "";
      if (!string.IsNullOrEmpty(LastYearText))
      {
        aMemo.SetFocus();
        aMemo.Text = TAuditBasic.AddTextToMemoText(aMemo.Text, LastYearText);
      }
    }

    /// <summary>
    /// Redraws the first saved diagram, or draws a blank image when "diagram-list" is empty.
    /// </summary>
    internal void InitDiagram()
    {
      TMd md = FFormData.GetModelWithAddress("diagram-list");
      if (md.ModelCount() > 0)
      {
        FDiagramContainerMd = md.GetModel(0);
        CreateDiagram(FDiagramContainerMd);
      }
      else
        CreateDiagram(null);
    }

    /// <summary>
    /// Keeps the ratio, e.g. M = 120 and D = 96 gives 1.25. The diagram is then redrawn for the new
    /// image size, but only once InitGui has set FFormData.
    /// </summary>
    protected internal override void ChangeScale(int M, int D)
    {
      FScaleRatio = M / (double)D;
      base.ChangeScale(M, D);
      if (FFormData != null)
        InitDiagram();
    }

    /// <summary>
    /// The order matters: the fields are set before Init, and ModelManager and BaseAddress are
    /// assigned before GetModel("") is passed to the top panel.
    /// </summary>
    public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
    {
      FScaleRatio = 1;
      FAppStorageUnit = AppStorageUnit;
      FFormData = (TMvDiagram_Analysis_Model)AuditFormMd;
      Init();
      Diagram_AnalysisModelView.ModelManager = ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
      Diagram_AnalysisModelView.BaseAddress = FFormData.GetAddress().GetAsString();
      BottomScrollBox.Color = TColorStyle.GetMainPanelColor(null);
      MainTopPanel.Color = TColorStyle.GetTopPanelColor(null);
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, Diagram_AnalysisModelView.GetModel(""), true);
      TopPanel_Frame.Align = TAlign.alClient;
      // Conclusion forms hide and disable the update button and always build a fresh diagram;
      // other forms show the saved one.
      if (ThisForm("-conclusion"))
      {
        DiagramButton_Panel.Visible = false;
        DiagramButton_Panel.Enabled = false;
        Update_ButtonClick(this);
      }
      else
        InitDiagram();
      // Each group of three checkboxes gets its captions, and the third box of each group is shown
      // only when the shared setting allows it.
      TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
      AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
      TCompData.SetCbCaption(Print_to_PM_Summary_MvCheckBox, AddToLetterSummaryMvCheckBox, AddToModifiedSummaryMvCheckBox);
      AddToModifiedSummaryMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
    }

    public void DoneGui()
    {
    }

    /// <summary>
    /// Looks up a country-specific help id first, then falls back to fixed ids per graph form; any
    /// other form id returns an empty string.
    /// </summary>
    public string GetHelpId()
    {
      string Result = "";
      string HelpId;
      if (((TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out HelpId))
        Result = HelpId;
      else if (FFormData.Id == "graph1" || FFormData.Id == "graph1-conclusion")
        Result = "APTAResultGraph";
      else if (FFormData.Id == "graph2" || FFormData.Id == "graph2-conclusion")
        Result = "APTABGrossGraph";
      else if (FFormData.Id == "graph3" || FFormData.Id == "graph3-conclusion")
        Result = "APTALiquidityGraph";
      else if (FFormData.Id == "graph4" || FFormData.Id == "graph4-conclusion")
        Result = "APTAReviewGraph";
      return Result;
    }

    /// <summary>
    /// Each child of the container becomes one data series. GraphTitle and XAxisValues are
    /// overwritten per chart, so the last chart sets the title date and the X labels.
    /// </summary>
    public static void CreateADiagram(TMvDiagram_AnalysisFrame Self,
      TMd DiagramContainerList, out GraphDataCarrier DataCarrier)
    {

      DataCarrier = new GraphDataCarrier();

      var DataC = DataCarrier;
      if (DiagramContainerList != null && DiagramContainerList.ModelCount() > 0)
      {
        int NoOfCharts = DiagramContainerList.ModelCount();
        for (int ChartNo = 0; ChartNo <= NoOfCharts - 1; ChartNo++)
        {
          TMd GraphMD = DiagramContainerList.GetModel(ChartNo);
          TMd CoordMd = GraphMD.GetModelWithAddress("coordinate-list");
          string Name = TMvUtil.GetStrModelValue(GraphMD, "graph-name");
          Currency diag_Error = (Currency)TMvUtil.GetFloatModelValue(GraphMD, "result-error");
          string yAxCaption = TMvUtil.GetStrModelValue(GraphMD, "yax-caption");
          TTrend Trend = TDiagramAnalysEngine.TrendStrToTrend(null, TMvUtil.GetStrModelValue(GraphMD, "trend-type"));
          string StrDate = TMvUtil.GetStrModelValue(GraphMD, "diagram-data-create-date");
          // Values are shown in thousands when the Y caption equals the YTKr resource title, e.g.
          // a coordinate of 250000 becomes 250.
          bool DivBy1000 = (yAxCaption ==
            Resources.Diagram_Analysis_YTKrTitle);
          DataC.GraphTitle = StrDate;
          double[] YC = new double[CoordMd.ModelCount()];
          string[] XC = new string[CoordMd.ModelCount()];
          for (int ValNo = 0; ValNo <= CoordMd.ModelCount() - 1; ValNo++)
          {
            TMd CoordValMd = CoordMd.GetModel(ValNo);
            Currency CoordVal = (Currency)TMvUtil.GetFloatModelValue(CoordValMd, "coordinate-value");
            string XVal = TMvUtil.GetStrModelValue(CoordValMd, "coordinate-date");
            YC[ValNo] = Borland.Vcl.Units.Math.IfThen(DivBy1000, CoordVal / (Currency)1000, (double)CoordVal);
            XC[ValNo] = XVal;
          }
          DataC.XAxisValues = XC;
          DataC.SetDataSerie(Name, "", YC);

          DataC.XAxisTitle = Resources.Diagram_Analysis_XTitle;
          DataC.YAxisTitle = yAxCaption;

          // A trend adds three linear trend lines over the point index: the values, the values
          // plus the error and the values minus the error. For example, an error of 5000 becomes
          // 5, so a point of 120 gives a band from 115 to 125.
          if (Trend == TTrend.tt1)
          {
            double[] Data = new double[CoordMd.ModelCount()];
            double[] Max = new double[CoordMd.ModelCount()];
            double[] Min = new double[CoordMd.ModelCount()];
            double[] Index = new double[CoordMd.ModelCount()];
            diag_Error = (diag_Error / (Currency)1000);
            for (int i = 0; i <= CoordMd.ModelCount() - 1; i++)
            {
              Data[i] = YC[i];
              Max[i] = (double)((Currency)YC[i] + diag_Error);
              Min[i] = (double)((Currency)YC[i] - diag_Error);
              Index[i] = i;
            }
            DataC.AddTrend("", Index, Data, 7, GraphTrendTypes.ttLinear);
            DataC.AddTrend("", Index, Max, 7, GraphTrendTypes.ttLinear);
            DataC.AddTrend("", Index, Min, 7, GraphTrendTypes.ttLinear);
          }
        }
        // A legend is shown only when there is more than one series to tell apart.
        DataC.LegendVisible = DataC.NoOfSeries() > 1;
      }
    }

    public TMvDiagram_AnalysisFrame(System.ComponentModel.Component AOwner) : base(AOwner) { }
  }
}

namespace Diagram_AnalysisEngineUnit
{

  /// <summary>
  /// Passes the diagram name, Y-axis caption, sign flag and trend choice from Update_ButtonClick to
  /// the TDiagramAnalysis graph builders.
  /// </summary>
  public struct TGraphSetting
  {
    public string GraphName;
    public string YAxCaption;
    public bool ChangeSign;
    public string DiagramName;
    public TTrend Trend;
  }
}
