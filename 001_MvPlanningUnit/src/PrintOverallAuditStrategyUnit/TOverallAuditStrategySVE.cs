/*
 * Builds a printed audit-strategy report from the audit storage model. Header prints the client
 * name, ssn, page number and a financial-year title, and Body prints fixed captions followed by
 * text taken from model fields. The helpers AddFieldText, AddHeader and AddCheckListFields each
 * take the running text and return it extended. Body threads one string through chains of these
 * calls, prints it with LongTextPrint at the end of a section, then resets it. Most fields are
 * included only when CheckTreeItem finds their navigation-tree entry by GUID and it is visible,
 * and every lookup goes through FAppStorageUnit, set once in the constructor.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace PrintOverallAuditStrategyUnit {
[Borland.Delphi.TUnitName("PrintOverallAuditStrategyUnit")]
public partial class TOverallAuditStrategySVE : AlreVia.TCyveviaReport {
  /// <summary>
  /// Storage for the report data, assigned in the constructor. The constructor's base call casts it
  /// to TAuditStorageUnit, so an object only exists when that cast succeeded, and the later casts
  /// in AddCheckListFields and AddFieldText rely on that.
  /// </summary>
  internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
  /// <summary>
  /// Font codes passed as the font argument of the print calls; cFontSizeCaption is used for
  /// section captions and cFontSizeNormal for body text.
  /// </summary>
  internal const string cFontSizeNormal = "NM";
  internal const string cFontSizeCaption = "BM";
  /// <summary>
  /// Line break used to join headers, labels and field values inside the assembled text blocks.
  /// </summary>
  internal const string cCrLf = "\r\n";
  internal const char cSpace = ' ';
  /// <summary>
  /// Returns true only when a tree item with this GUID is found in FAppStorageUnit and reports
  /// itself visible; a missing item counts as hidden, so its section is skipped rather than
  /// failing.
  /// </summary>
  internal bool CheckTreeItem([System.Runtime.InteropServices.InAttribute()] string Guid) {
    MvNavigationTreeUnit.TItemMd item=MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(Guid, FAppStorageUnit);
    int visible;
    if ((item==null) || (!item.GetVisible(FAppStorageUnit)))
      visible=0;
    else
      visible=1;
    return visible!=0;
  }
  /// <summary>
  /// Appends a checklist's note and conclusion under one header, and only when the checklist's tree
  /// item exists and is visible. Unlike CheckTreeItem, it looks the GUID up in
  /// storage.GetTreeModel(false). Example from empty text with note "A" and conclusion "B": the
  /// note step gives CrLf+Header+CrLf+"A", and the conclusion step then adds "   B". With no note,
  /// the conclusion gets its own header. Blank or non-string fields add nothing, and the text comes
  /// back unchanged.
  /// </summary>
  internal string AddCheckListFields(string Header, string TreeGuid, string NoteAddress, string ConclusionAddress, string TotalTextSoFar) {
    AuditStorageUnit.TAuditStorageUnit storage=(AuditStorageUnit.TAuditStorageUnit)@FAppStorageUnit;
    MvNavigationTreeUnit.TItemMd item;
    MvModelUnit.TMd model;
    bool noteAdded = false;
    item = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid(TreeGuid, storage.GetTreeModel(false));
    if ((item != null) && (item.GetVisible(storage))) {
      if (!string.IsNullOrEmpty(NoteAddress)) {
        model=storage.ModelManager.GetModelWithAddress(NoteAddress);
        if ((model!=null) && ((model is MvModelUnit.TStrMd)) && (!string.IsNullOrEmpty(SysUtils.Trim((model as MvModelUnit.TStrMd).Value)))) {
          // Three spaces separate this checklist from whatever earlier text is already present;
          // nothing is added at the start of an empty text.
          if (!string.IsNullOrEmpty(TotalTextSoFar))
            @TotalTextSoFar+="   ";
          // Sets noteAdded, so the conclusion below is appended without repeating the header.
          TotalTextSoFar+=cCrLf+@Header+cCrLf+SysUtils.Trim((model as MvModelUnit.TStrMd).Value);
          noteAdded=true;
        }
      }
      if (!string.IsNullOrEmpty(ConclusionAddress)) {
        model=storage.ModelManager.GetModelWithAddress(ConclusionAddress);
        if ((model!=null) && ((model is MvModelUnit.TStrMd)) && (!string.IsNullOrEmpty(SysUtils.Trim((model as MvModelUnit.TStrMd).Value)))) {
          // After a note has been written the text is never empty here, so note and conclusion
          // always end up separated by three spaces.
          if (!string.IsNullOrEmpty(TotalTextSoFar))
            @TotalTextSoFar+="   ";
          if (noteAdded)
            TotalTextSoFar+=SysUtils.Trim((model as MvModelUnit.TStrMd).Value);
          else
            TotalTextSoFar+=cCrLf+@Header+cCrLf+SysUtils.Trim((model as MvModelUnit.TStrMd).Value);
        }
      }
    }
    return TotalTextSoFar;
  }
  /// <summary>
  /// Appends one string field to TotalTextSoFar, in the order PreFieldText, then Header with a line
  /// break, then the trimmed value. A missing model, a non-TStrMd model or a value that trims to
  /// empty returns TotalTextSoFar untouched, so PreFieldText and Header are dropped too.
  /// PreFieldText therefore works as a separator or label that only appears with real content.
  /// </summary>
  internal string AddFieldText(string Header, string StrMdAddress, string PreFieldText, string TotalTextSoFar) {
    MvModelUnit.TMd model;
    AuditStorageUnit.TAuditStorageUnit storage=(AuditStorageUnit.TAuditStorageUnit)@FAppStorageUnit;
    model=storage.ModelManager.GetModelWithAddress(StrMdAddress);
    if ((model!=null) && ((model is MvModelUnit.TStrMd)))
      if (!string.IsNullOrEmpty(SysUtils.Trim((model as MvModelUnit.TStrMd).Value)))
        if (!string.IsNullOrEmpty(SysUtils.Trim(@Header)))
          return TotalTextSoFar+PreFieldText+Header+cCrLf+SysUtils.Trim((model as MvModelUnit.TStrMd).Value);
        else
          return TotalTextSoFar+PreFieldText+SysUtils.Trim((model as MvModelUnit.TStrMd).Value);
      else
        return TotalTextSoFar;
    else
      return TotalTextSoFar;
  }
  /// <summary>
  /// Puts Header above TextBlock, with a line break between them and one before them when earlier
  /// text is non-blank. Example: text "X" with block "Y" gives "X"+CrLf+Header+CrLf+"Y". A block
  /// that trims to empty adds no header, and the result is CrLf+TotalTextSoFar.
  /// </summary>
  internal string AddHeader(string Header, string TextBlock, string TotalTextSoFar) {
    if (!string.IsNullOrEmpty(SysUtils.Trim(TextBlock)))
      if (!string.IsNullOrEmpty(SysUtils.Trim(TotalTextSoFar)))
        return TotalTextSoFar+cCrLf+Header+cCrLf+TextBlock;
      else
        return Header+cCrLf+TextBlock;
    else
      return cCrLf+TotalTextSoFar;
  }
  /// <summary>
  /// The storage is cast to TAuditStorageUnit to get the data provider for the base report, so a
  /// storage of any other type throws before the field is assigned.
  /// </summary>
  public TOverallAuditStrategySVE(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetDataProvider(), "Övergripande revisionsplan") {
    FAppStorageUnit=AppStorageUnit;
  }
  /// <summary>
  /// Disposed_ makes repeated Destroy calls run base.Destroy only once.
  /// </summary>
  public override void Destroy() {
    if (!Disposed_) {
      base.Destroy();
      Disposed_ = true;
    }
  }
  /// <summary>
  /// Prints the page heading: the "name" field with the page number at the right margin, then
  /// "ssn", then the financial-year title in the "H2" font.
  /// </summary>
  public override void Header(int aPage) {
    TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0, cFontSizeCaption, ReportTypesUnit.TTabAlignment.taLeftJustify, false, -1, null);
    PageNumberPrint("%P (%T)", GlueToRightMargin(), cFontSizeNormal, ReportTypesUnit.TTabAlignment.taRightJustify, null);
    NewRow();
    TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("ssn"), 0, cFontSizeCaption, ReportTypesUnit.TTabAlignment.taLeftJustify, false, -1, null);
    NewRow();
    NewRow();
    // %0:S and %1:S are indexed Format specifiers, filled by args[0] and args[1] with the start
    // and end of financial year 1.
    string format="Övergripande revisionsstrategi för räkenskapsår %0:S--%1:S";
    object[] args=new  object[2];
    args[0]=CompDataUnit.TCompData.GetStartFinancialYear(FAppStorageUnit, 1);
    args[1]=CompDataUnit.TCompData.GetEndFinancialYear(FAppStorageUnit, 1);
    TextPrint(@SysUtils.Format(format, args), 0, "H2", ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    NewRow();
  }
  /// <summary>
  /// Prints the report sections in order. Each section is a caption followed by text assembled
  /// through the helpers and printed with LongTextPrint, and the text is then reset. The
  /// planned-measures section prints its memo directly, and the report ends with a date and
  /// signature block.
  /// </summary>
  public override void Body() {
    TextPrint("Analysmodellen",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    LongTextPrint("Prövning om det finns omständigheter, som kan rubba förtroendet för min opartiskhet eller självständighet i mina ställningstaganden i egenskap av revisor framgår av utförd oberoendeanalys. Uppdraget behålls.",0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    TextPrint("Uppdragsbeskrivning",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    LongTextPrint("Uppdraget består i att genomföra revision och revisionsrådgivning.",0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    // text accumulates the first section. AddHeader, AddFieldText and the checklist helper all
    // return it extended, so each result must be assigned back.
    string text="";
    TextPrint("Bedömning av företaget, ledningen/ägare, verksamheten och ekonomiskt utfall",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    if (CheckTreeItem("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}"))
      text=AddFieldText("(Förståelse av företaget och dess miljö/Sammanfattning)","root/years[1]/company-description/summary/descriptiontext-memo","",text);
    MvAuditStepModelsUnit.TPostMd post;
    int index;
    MvModelUnit.TMd postList;
    bool materialListed;
    FormatListUnit.TFormatDateTime dateFormat;
    string clientResponsible,auditResponsible,block;
    // Fields inside a block are joined by one space. The first uses "" as PreFieldText and the
    // rest use " ", so "v1" and "v2" become "v1 v2". A blank first value leaves a leading space,
    // and AddHeader adds the block only if it trims non-empty.
    if (CheckTreeItem("{0FB35BC5-4C43-4266-8D42-7551D61B7961}")) {
      block="";
      block=AddFieldText("","root/years[1]/company-description/business/descriptiontext-memo","",block);
      block=AddFieldText("","root/years[1]/company-description/business/businessgoal-memo"," ",block);
      block=AddFieldText("","root/years[1]/company-description/business/managementgoal-memo"," ",block);
      text=AddHeader("(Verksamhet)",block,text);
    }
    if (CheckTreeItem("{28E899DD-7883-40D9-BA88-32A768CEE3C3}"))
      text=AddFieldText("(Nyckeltal)","root/years[1]/company-description/KeyRatio/annotations",cCrLf,text);
    if (CheckTreeItem("{04E23631-CF28-4328-890C-38ECE9D30CA4}"))
      text=AddFieldText("(Historik/ekonomisk utveckling)","root/years[1]/company-description/historical-development/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{25346112-F9EC-482B-B59F-C930E9C354E4}"))
      text=AddFieldText("(Finansiell situation)","root/years[1]/company-description/financial-situation/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{E6869588-7EA3-4416-97E8-48ED8387A099}"))
      text=AddFieldText("(Långtidsplaner)","root/years[1]/company-description/long-term-planning/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{EC73C668-2649-45E2-8843-CB82CF6DF507}"))
      text=AddFieldText("(Marknadssituation och kritiska framgångsfaktorer)","root/years[1]/company-description/business-situation/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{F3C7C091-140A-4D95-8B42-644F3223C220}"))
      text=AddFieldText("(Organisation)","root/years[1]/company-description/organization/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{5ADCA2FA-D9D3-4E04-A1D9-9F2DDF06FDB8}"))
      text=AddFieldText("(Personalsituation)","root/years[1]/company-description/personnel/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{E7F93E40-5F3A-48F9-AF17-6E64E0A85DC9}"))
      text=AddFieldText("(Kunder och försäljning)","root/years[1]/company-description/customers-and-sales/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{4185EC06-4AEC-4B73-AD0F-5A582E73ECBA}"))
      text=AddFieldText("(Leverantörer och inköp)","root/years[1]/company-description/contractor-and-purchasing/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{81956062-7436-4F4B-8B5E-0ADF811FB5A5}"))
      text=AddFieldText("(Produkter/Produktion/tjänster)","root/years[1]/company-description/production-services/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{5675914F-85C4-41E3-98EA-C8CD2D551242}"))
      text=AddFieldText("(Bokföringsorganisation och ekonomistyrning)","root/years[1]/company-description/financial-control/descriptiontext-memo",cCrLf,text);
    if (CheckTreeItem("{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}")) {
      block="";
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/punctualtext-memo","",block);
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/consolidation-principlestext-memo"," ",block);
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/other-principlestext-memo"," ",block);
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/fiscaltext-memo"," ",block);
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/chargetext-memo"," ",block);
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/audittext-memo"," ",block);
      // This last field of the block starts on a new line instead of being space-joined.
      block=AddFieldText("","root/years[1]/company-description/bookkeeping-principles/conclusiontext-memo",cCrLf,block);
      text=AddHeader("(Bokföringsprinciper och andra problemställningar)",block,text);
    }
    if (CheckTreeItem("{7B18ABB3-4B8F-4DAB-9D04-852F23D11318}"))
      text=AddFieldText("(Övrig information om företaget)","root/years[1]/company-description/other/descriptiontext-memo"," ",text);
    if (CheckTreeItem("{0FE2733A-CE54-40C3-964C-3049C5222EE2}")) {
      block="";
      // Here PreFieldText is a label line, so each materiality figure prints as its label, a line
      // break, then the value. A blank figure drops its label as well.
      block=AddFieldText("","root/years[1]/company-description/MaterialityNumber/total-result-error-in-qualified-opinion","Totalt acceptabelt resultatfel\r\n",block);
      block=AddFieldText("","root/years[1]/company-description/MaterialityNumber/limit-balance-sheet-item","Gräns för väsentliga balansposter\r\n",block);
      block=AddFieldText("","root/years[1]/company-description/MaterialityNumber/classification-error","Klassificeringsfel\r\n",block);
      block=AddFieldText("","root/years[1]/company-description/MaterialityNumber/distribution-amount-single-post","Gräns för fel som skall noteras\r\n",block);
      block=AddFieldText("","root/years[1]/company-description/MaterialityNumber/annotations","",block);
      text=AddHeader("(Väsentlighetstal)",block,text);
    }
    // Prints the accumulated first section, and text is cleared before the next section starts.
    LongTextPrint(text,0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    text="";
    TextPrint("Bedömning av redovisningssystemet och systemet för intern kontroll",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    if (CheckTreeItem("{87A46439-2DE1-4F76-A7DD-438A9B53A601}")) {
      block="";
      block=AddFieldText("","root/years[1]/company-description/information-system/auditor-memo","",block);
      block=AddFieldText("","root/years[1]/company-description/information-system/summary-memo"," ",block);
      text=AddHeader("(IT-system)",block,text);
    }
    if (CheckTreeItem("{FA24AD49-1F97-4E86-A67C-C3BA173EB432}"))
      text=AddFieldText("(Bedömning av intern kontroll på företagsnivå)","root/years[1]/company-description/it-environment/summary-memo",cCrLf,text);
    // This field has no tree-visibility check, so it is added whenever its value is non-blank.
    text=AddFieldText("(Rutinbeskrivningar med \"Vad kan gå fel\")","root/years[1]/routine-description/head/conclusion-memo",cCrLf,text);
    LongTextPrint(text,0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    text="";
    TextPrint("Bedömning av väsentlighet och risk",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    if (CheckTreeItem("{E1AE7843-CE7F-43B1-B47E-A0FF4DA0B26F}"))
      text=AddFieldText("(Intressenter och ramvillkor)","root/years[1]/company-description/owner-and-management/specialinterest-memo","",text);
    // The PreFieldText carries a sub-heading between line breaks, followed by the header line and
    // the value. Like the others, this is skipped entirely when the value is blank, and no tree
    // check applies.
    text=AddFieldText("Bedömning av inneboende risk på årsredovisningsnivå:","root/years[1]/planning/Summary/inherred-risk-on-annual-report","\r\n(Revisionsstrategi/Sammanfattning)\r\n",text);
    materialListed=false;
    // Lists the posts of year 1 whose materiality is high. The first one adds an intro line, a
    // line break and its name, and later ones add ", name". Example: high posts A and B give the
    // intro line+CrLf+"A, B", and no high posts add nothing.
    postList=MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
    if (postList!=null) {
      {int _stop_ = (postList.ModelCount() - 1) + 1;
      // _stop_ equals ModelCount, so index covers 0 to ModelCount-1.
      for(index = 0; index<_stop_; index++)
      {
        // A hard cast, so an entry that is not a TPostMd throws InvalidCastException.
        post=(MvAuditStepModelsUnit.TPostMd)postList.GetModel(index);
        if (post.Materiality==MvAuditStepModelsUnit.TMateriality.mtHigh)
          if (!materialListed) {
            // The line break before the intro is added only when earlier text exists, so an empty
            // section does not start with a blank line.
            if (!string.IsNullOrEmpty(text))
              text+=cCrLf;
            text+="Följande poster bedöms som väsentliga:"+cCrLf+CompDataUnit.TAccountConnections.GetVisualPostAndName(FAppStorageUnit, post.Id);
            materialListed=true;
          }
          else
            text+=", "+CompDataUnit.TAccountConnections.GetVisualPostAndName(FAppStorageUnit, post.Id);
      }}
    }
    LongTextPrint(text,0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    TextPrint("Planerade revisionsåtgärder",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    TextPrint("(Revisionsstrategi/Sammanfattning)",0,cFontSizeNormal,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    // The planned-measures memo is printed straight from its model address rather than assembled
    // through the helpers.
    @MemoAddrPrint(new MvNorteRen.TMvCyveviaAddress("root/years[1]/planning/Summary/annotations"),0,GlueToRightMargin(),cFontSizeNormal,ReportTypesUnit.TRowSpacing.rs100,12,true);
    NewRow();
    text="";
    TextPrint("Andra förhållanden",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    if (CheckTreeItem("{0B0012CD-7AA0-4229-BE89-C504D4CC6105}"))
      text=AddFieldText("(Bedömning av risk för oegentligheter)","root/years[1]/company-description/inregularity-and-errors/conclusion-memo","",text);
    // Each checklist call sees the text produced by the one before, so the order of these lines is
    // the order in the printout.
    text=AddCheckListFields("(Förvaltning)","{62187BBA-D9D5-470A-A979-4405D263CCBA}","root/years[1]/administration-check-list/note","root/years[1]/administration-check-list/conclusion",text);
    text=AddCheckListFields("(Penningtvätt)","{5CD1BE06-040C-4383-8DAD-689450CB8ABB}","root/years[1]/money-laundering/note","root/years[1]/money-laundering/conclusion",text);
    text=AddCheckListFields("(Bedömning av oegentligheter och fel)","{A8BEE98D-3BFF-4F21-853E-502086E591C3}","root/years[1]/evaluation-of-irregularity-and-errors/note","root/years[1]/evaluation-of-irregularity-and-errors/conclusion",text);
    text=AddCheckListFields("(Närstående parter)","{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}","root/years[1]/related-party/note","root/years[1]/related-party/conclusion",text);
    text=AddCheckListFields("(Överväganden vid anlitande av servicebyrå)","{27E11E41-4685-43A2-9F18-421870EE882B}","root/years[1]/service-organization/note","root/years[1]/service-organization/conclusion",text);
    text=AddCheckListFields("(Användning av andras arbeten)","{2AEF1150-8E0B-43DE-BA53-7E99141242DD}","root/years[1]/using-other-experts-work/note","root/years[1]/using-other-experts-work/conclusion",text);
    text=AddCheckListFields("(Händelser efter räkenskapsårets slut)","{597CFCA2-3C8C-469B-BE24-29CC16952328}","root/years[1]/event-after-the-balance-sheet-date/note","root/years[1]/event-after-the-balance-sheet-date/conclusion",text);
    text=AddCheckListFields("(Fortsatt drift)","{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}","root/years[1]/going-on-concern/note","root/years[1]/going-on-concern/conclusion",text);
    text=AddCheckListFields("(Uttalanden från företagsledningen)","{EAF239D4-173E-45AC-8F05-166FBA40150E}","root/years[1]/written-statement-from-the-board-of-directors/note","root/years[1]/written-statement-from-the-board-of-directors/conclusion",text);
    LongTextPrint(text,0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    TextPrint("Uppdragsorganisation och budget",0,cFontSizeCaption,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    LongTextPrint("För uppdragsorganisationen, budget och tidsplan se i dokumentationen bilagda dokument för uppdragsanmälan och revisionsbudget.",0,GlueToRightMargin(),cFontSizeNormal);
    NewRow();
    // The date and signature block is placed between NoPgBreakBegin and NoPgBreakEnd.
    NoPgBreakBegin();
    // dateFormat is created only for the DateTimePrint call and freed right after it.
    dateFormat=new FormatListUnit.TFormatDateTime("%C%Y-%M-%D", FormatListUnit.TFormatDateTime.__n70abf4b4c7bcb25c2806b24e.ftFormat);
    DateTimePrint(0,cFontSizeNormal,ReportTypesUnit.TTabAlignment.taLeftJustify,dateFormat,null);
    NewRow();
    NewRow();
    NewRow();
    {
      // FreeAndNil takes its argument by ref as object, so the reference goes through an object
      // variable. The result, null after the free, is copied back, leaving dateFormat unusable
      // past this point.
      object tmp2 = dateFormat;
      SysUtils.FreeAndNil(ref tmp2);
      dateFormat=(FormatListUnit.TFormatDateTime)tmp2;
    }
    auditResponsible=CompDataUnit.TCompData.GetAuditResponsible(FAppStorageUnit);
    clientResponsible=CompDataUnit.TCompData.GetClientResponsible(FAppStorageUnit);
    // The auditor label and name print in column 0 only when a name exists. The client-approval
    // label and name always print at column 70, even when the client name is empty.
    if (!string.IsNullOrEmpty(auditResponsible))
      TextPrint("Revisionsansvarig:",0,cFontSizeNormal,ReportTypesUnit.TTabAlignment.taLeftJustify);
    TextPrint("Godkänt av (Klientansvarig):",70,cFontSizeNormal,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    if (!string.IsNullOrEmpty(auditResponsible))
      TextPrint(auditResponsible,0,cFontSizeNormal,ReportTypesUnit.TTabAlignment.taLeftJustify);
    TextPrint(clientResponsible,70,cFontSizeNormal,ReportTypesUnit.TTabAlignment.taLeftJustify);
    NewRow();
    NewRow();
    NewRow();
    NoPgBreakEnd();
  }
  /// <summary>
  /// Adds no footer content of its own and only delegates to the base report.
  /// </summary>
  public override void Footer(int aPage) {
    base.Footer(aPage);
  }
}
}
