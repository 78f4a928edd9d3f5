namespace WeltaTix.Properties {
 [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
 [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
 [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
 public class Resources {
  private static global::System.Resources.ResourceManager resourceMan;
  private static global::System.Globalization.CultureInfo resourceCulture;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
  internal Resources() {
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  public static global::System.Resources.ResourceManager ResourceManager {
   get {
    if (object.ReferenceEquals(resourceMan, null)) {
     global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WkAudit.Properties.Resources", typeof(Resources).Assembly);
     resourceMan = temp;
    }
    return resourceMan;
   }
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  public static global::System.Globalization.CultureInfo Culture {
   get {
    return resourceCulture;
   }
   set {
    resourceCulture = value;
   }
  }

  public static string AuditContentView_AuditFile_Tab {
   get {
    return ResourceManager.GetString("AuditContentView_AuditFile_Tab", resourceCulture);
   }
  }

  public static string AuditContentView_WordProcessorTemplate_Tab {
   get {
    return ResourceManager.GetString("AuditContentView_WordProcessorTemplate_Tab", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Caption {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Caption", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_CloseButton {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_CloseButton", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Col_Created {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Col_Created", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Col_Delete {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Col_Delete", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Col_DeleteMouseOver {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Col_DeleteMouseOver", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Col_DocumentsOrFiles {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Col_DocumentsOrFiles", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Col_ExtLink {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Col_ExtLink", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_Col_FinancialYear {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_Col_FinancialYear", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeleteAllPermanentlyQuestion {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeleteAllPermanentlyQuestion", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeleteButton {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeleteButton", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeleteLinkQuestion {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeleteLinkQuestion", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeletePermanentlyAndLinksQuestion {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeletePermanentlyAndLinksQuestion" +
        "", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeletePermanentlyQuestion {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeletePermanentlyQuestion", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeleteSelectedButton {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeleteSelectedButton", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DeleteWPDocQuestion {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DeleteWPDocQuestion", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_DescriptionCaption {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_DescriptionCaption", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_FilePathCaption {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_FilePathCaption", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_FinancialYearCaption {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_FinancialYearCaption", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_HelpButton {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_HelpButton", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_LinksAndRef {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_LinksAndRef", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_PhysicalFiles {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_PhysicalFiles", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_PrintButton {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_PrintButton", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_ShowButton {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_ShowButton", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_WpDocuments {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_WpDocuments", resourceCulture);
   }
  }

  public static string AuditDocumentListWindow_YearIndependent {
   get {
    return ResourceManager.GetString("AuditDocumentListWindow_YearIndependent", resourceCulture);
   }
  }

  public static string AuditPasswordDlg_Cancel {
   get {
    return ResourceManager.GetString("AuditPasswordDlg_Cancel", resourceCulture);
   }
  }

  public static string AuditPasswordDlg_Confirm {
   get {
    return ResourceManager.GetString("AuditPasswordDlg_Confirm", resourceCulture);
   }
  }

  public static string AuditPasswordDlg_Ok {
   get {
    return ResourceManager.GetString("AuditPasswordDlg_Ok", resourceCulture);
   }
  }

  public static string AuditPasswordDlg_Password {
   get {
    return ResourceManager.GetString("AuditPasswordDlg_Password", resourceCulture);
   }
  }

  public static string AuditPasswordDlg_Title {
   get {
    return ResourceManager.GetString("AuditPasswordDlg_Title", resourceCulture);
   }
  }

  public static string CybeNognDlg_Clear_Appr_1_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Clear_Appr_1_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_Clear_Appr_2_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Clear_Appr_2_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_Clear_Signed_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Clear_Signed_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_ClearLabel {
   get {
    return ResourceManager.GetString("CybeNognDlg_ClearLabel", resourceCulture);
   }
  }

  public static string CybeNognDlg_Close_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Close_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_DateLabel {
   get {
    return ResourceManager.GetString("CybeNognDlg_DateLabel", resourceCulture);
   }
  }

  public static string CybeNognDlg_Header_Approved_1 {
   get {
    return ResourceManager.GetString("CybeNognDlg_Header_Approved_1", resourceCulture);
   }
  }

  public static string CybeNognDlg_Header_Approved_2 {
   get {
    return ResourceManager.GetString("CybeNognDlg_Header_Approved_2", resourceCulture);
   }
  }

  public static string CybeNognDlg_Header_Documents_To_Sign {
   get {
    return ResourceManager.GetString("CybeNognDlg_Header_Documents_To_Sign", resourceCulture);
   }
  }

  public static string CybeNognDlg_Header_Signed_By {
   get {
    return ResourceManager.GetString("CybeNognDlg_Header_Signed_By", resourceCulture);
   }
  }

  public static string CybeNognDlg_Help_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Help_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_Select_All {
   get {
    return ResourceManager.GetString("CybeNognDlg_Select_All", resourceCulture);
   }
  }

  public static string CybeNognDlg_Sign_Appr_1_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Sign_Appr_1_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_Sign_Appr_2_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Sign_Appr_2_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_Sign_Signed_Button {
   get {
    return ResourceManager.GetString("CybeNognDlg_Sign_Signed_Button", resourceCulture);
   }
  }

  public static string CybeNognDlg_SignLabel {
   get {
    return ResourceManager.GetString("CybeNognDlg_SignLabel", resourceCulture);
   }
  }

  public static string CybeNognDlg_Title {
   get {
    return ResourceManager.GetString("CybeNognDlg_Title", resourceCulture);
   }
  }

  public static string CybeNognDlg_Unselect_All {
   get {
    return ResourceManager.GetString("CybeNognDlg_Unselect_All", resourceCulture);
   }
  }

  public static string CybeNognDlg_UserLabel {
   get {
    return ResourceManager.GetString("CybeNognDlg_UserLabel", resourceCulture);
   }
  }

  public static string CybeNognViewModel_NotAllowedToSetStatusOnSharedFile {
   get {
    return ResourceManager.GetString("CybeNognViewModel_NotAllowedToSetStatusOnSharedFile", resourceCulture);
   }
  }

  public static string AuditStepView_Caption {
   get {
    return ResourceManager.GetString("AuditStepView_Caption", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue__Close_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue__Close_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Browse_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Browse_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_ChangeText_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_ChangeText_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Column_Date {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Column_Date", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Column_Description {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Column_Description", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Column_FileName {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Column_FileName", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Delete_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Delete_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Help_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Help_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Ok_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Ok_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Print_Button {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Print_Button", resourceCulture);
   }
  }

  public static string AuditTemplateFileCatalogue_Title {
   get {
    return ResourceManager.GetString("AuditTemplateFileCatalogue_Title", resourceCulture);
   }
  }

  public static string AuditTitle {
   get {
    return ResourceManager.GetString("AuditTitle", resourceCulture);
   }
  }

  public static string ChangeExtFileFYWindow_Caption {
   get {
    return ResourceManager.GetString("ChangeExtFileFYWindow_Caption", resourceCulture);
   }
  }

  public static string CommandsView_CreateDocument_Button {
   get {
    return ResourceManager.GetString("CommandsView_CreateDocument_Button", resourceCulture);
   }
  }

  public static string CommandsView_CreateOwnReport_Button {
   get {
    return ResourceManager.GetString("CommandsView_CreateOwnReport_Button", resourceCulture);
   }
  }

  public static string CommandsView_SetOrShowClientStatus_Button {
   get {
    return ResourceManager.GetString("CommandsView_SetOrShowClientStatus_Button", resourceCulture);
   }
  }

  public static string CommandsView_SetStatusOnBureau_Button {
   get {
    return ResourceManager.GetString("CommandsView_SetStatusOnBureau_Button", resourceCulture);
   }
  }

  public static string DeleteFileError {
   get {
    return ResourceManager.GetString("DeleteFileError", resourceCulture);
   }
  }

  public static string EditableDgdTemplatesView_Close_Button {
   get {
    return ResourceManager.GetString("EditableDgdTemplatesView_Close_Button", resourceCulture);
   }
  }

  public static string EditableDgdTemplatesView_Open_Button {
   get {
    return ResourceManager.GetString("EditableDgdTemplatesView_Open_Button", resourceCulture);
   }
  }

  public static string EditableDgdTemplatesView_Save_Button {
   get {
    return ResourceManager.GetString("EditableDgdTemplatesView_Save_Button", resourceCulture);
   }
  }

  public static string EditableDgdTemplatesView_Title {
   get {
    return ResourceManager.GetString("EditableDgdTemplatesView_Title", resourceCulture);
   }
  }

  public static string Help_AuditTemplateFileCatalogueDlg {
   get {
    return ResourceManager.GetString("Help_AuditTemplateFileCatalogueDlg", resourceCulture);
   }
  }

  public static string InfoView_AttachedFiles_Tab {
   get {
    return ResourceManager.GetString("InfoView_AttachedFiles_Tab", resourceCulture);
   }
  }

  public static string InfoView_AuditControl_Tab {
   get {
    return ResourceManager.GetString("InfoView_AuditControl_Tab", resourceCulture);
   }
  }

  public static string InfoView_ChangeFYearQuestion {
   get {
    return ResourceManager.GetString("InfoView_ChangeFYearQuestion", resourceCulture);
   }
  }

  public static string InfoView_DeleteLinkQuestion {
   get {
    return ResourceManager.GetString("InfoView_DeleteLinkQuestion", resourceCulture);
   }
  }

  public static string InfoView_DeleteLinkQuestion_Caption {
   get {
    return ResourceManager.GetString("InfoView_DeleteLinkQuestion_Caption", resourceCulture);
   }
  }

  public static string InfoView_DeleteLinkQuestionFileSharde {
   get {
    return ResourceManager.GetString("InfoView_DeleteLinkQuestionFileSharde", resourceCulture);
   }
  }

  public static string InfoView_DeleteLinkQuestionNew {
   get {
    return ResourceManager.GetString("InfoView_DeleteLinkQuestionNew", resourceCulture);
   }
  }

  public static string InfoView_Popup_AddLinkToExternalFile {
   get {
    return ResourceManager.GetString("InfoView_Popup_AddLinkToExternalFile", resourceCulture);
   }
  }

  public static string InfoView_Popup_AttachFile {
   get {
    return ResourceManager.GetString("InfoView_Popup_AttachFile", resourceCulture);
   }
  }

  public static string InfoView_Popup_ChangeConnectionToReference {
   get {
    return ResourceManager.GetString("InfoView_Popup_ChangeConnectionToReference", resourceCulture);
   }
  }

  public static string InfoView_Popup_ChangeDescription {
   get {
    return ResourceManager.GetString("InfoView_Popup_ChangeDescription", resourceCulture);
   }
  }

  public static string InfoView_Popup_ChangeFiYear {
   get {
    return ResourceManager.GetString("InfoView_Popup_ChangeFiYear", resourceCulture);
   }
  }

  public static string InfoView_Popup_Delete {
   get {
    return ResourceManager.GetString("InfoView_Popup_Delete", resourceCulture);
   }
  }

  public static string InfoView_Popup_ReferenceWebPage {
   get {
    return ResourceManager.GetString("InfoView_Popup_ReferenceWebPage", resourceCulture);
   }
  }

  public static string InfoView_Popup_SaveCopyOutsideAuditFile {
   get {
    return ResourceManager.GetString("InfoView_Popup_SaveCopyOutsideAuditFile", resourceCulture);
   }
  }

  public static string InfoView_Title {
   get {
    return ResourceManager.GetString("InfoView_Title", resourceCulture);
   }
  }

  public static string LoggView_Clear {
   get {
    return ResourceManager.GetString("LoggView_Clear", resourceCulture);
   }
  }

  public static string LoggView_Close {
   get {
    return ResourceManager.GetString("LoggView_Close", resourceCulture);
   }
  }

  public static string LoggView_CopyAll {
   get {
    return ResourceManager.GetString("LoggView_CopyAll", resourceCulture);
   }
  }

  public static string LoggView_Heading {
   get {
    return ResourceManager.GetString("LoggView_Heading", resourceCulture);
   }
  }

  public static string LoggView_LoggFilePath {
   get {
    return ResourceManager.GetString("LoggView_LoggFilePath", resourceCulture);
   }
  }

  public static string LoggView_Tab_CriticalErrors {
   get {
    return ResourceManager.GetString("LoggView_Tab_CriticalErrors", resourceCulture);
   }
  }

  public static string LoggView_Tab_FunctionCounter {
   get {
    return ResourceManager.GetString("LoggView_Tab_FunctionCounter", resourceCulture);
   }
  }

  public static string LoggView_Tab_Loggs {
   get {
    return ResourceManager.GetString("LoggView_Tab_Loggs", resourceCulture);
   }
  }

  public static string LoggView_Tab_States {
   get {
    return ResourceManager.GetString("LoggView_Tab_States", resourceCulture);
   }
  }

  public static string LoggView_ViewPath {
   get {
    return ResourceManager.GetString("LoggView_ViewPath", resourceCulture);
   }
  }

  public static System.Drawing.Bitmap LogotypeImage {
   get {
    object obj = ResourceManager.GetObject("LogotypeImage", resourceCulture);
    return ((System.Drawing.Bitmap)(obj));
   }
  }

  public static string MainView_Search_Default_Text {
   get {
    return ResourceManager.GetString("MainView_Search_Default_Text", resourceCulture);
   }
  }

  public static string MainView_Search_Label {
   get {
    return ResourceManager.GetString("MainView_Search_Label", resourceCulture);
   }
  }

  public static string MainView_Support_Label {
   get {
    return ResourceManager.GetString("MainView_Support_Label", resourceCulture);
   }
  }

  public static string MainView_Support_Url {
   get {
    return ResourceManager.GetString("MainView_Support_Url", resourceCulture);
   }
  }

  public static string Menu_About {
   get {
    return ResourceManager.GetString("Menu_About", resourceCulture);
   }
  }

  public static string Menu_About_Hint {
   get {
    return ResourceManager.GetString("Menu_About_Hint", resourceCulture);
   }
  }

  public static string Menu_AccountBalanceView {
   get {
    return ResourceManager.GetString("Menu_AccountBalanceView", resourceCulture);
   }
  }

  public static string Menu_AccountBalanceView_Hint {
   get {
    return ResourceManager.GetString("Menu_AccountBalanceView_Hint", resourceCulture);
   }
  }

  public static string Menu_AccountRowManagerBsView {
   get {
    return ResourceManager.GetString("Menu_AccountRowManagerBsView", resourceCulture);
   }
  }

  public static string Menu_AccountRowManagerBsView_Hint {
   get {
    return ResourceManager.GetString("Menu_AccountRowManagerBsView_Hint", resourceCulture);
   }
  }

  public static string Menu_AccountRowManagerIsView {
   get {
    return ResourceManager.GetString("Menu_AccountRowManagerIsView", resourceCulture);
   }
  }

  public static string Menu_AccountRowManagerIsView_Hint {
   get {
    return ResourceManager.GetString("Menu_AccountRowManagerIsView_Hint", resourceCulture);
   }
  }

  public static string Menu_Add_Header_Footer_Group {
   get {
    return ResourceManager.GetString("Menu_Add_Header_Footer_Group", resourceCulture);
   }
  }

  public static string Menu_Add_Header_Footer_Group_Hint {
   get {
    return ResourceManager.GetString("Menu_Add_Header_Footer_Group_Hint", resourceCulture);
   }
  }

  public static string Menu_Auditing_Program_PDF_File {
   get {
    return ResourceManager.GetString("Menu_Auditing_Program_PDF_File", resourceCulture);
   }
  }

  public static string Menu_Auditing_Program_PDF_File_Hint {
   get {
    return ResourceManager.GetString("Menu_Auditing_Program_PDF_File_Hint", resourceCulture);
   }
  }

  public static string Menu_AuditStepView {
   get {
    return ResourceManager.GetString("Menu_AuditStepView", resourceCulture);
   }
  }

  public static string Menu_AuditStepView_Hint {
   get {
    return ResourceManager.GetString("Menu_AuditStepView_Hint", resourceCulture);
   }
  }

  public static string Menu_Backward {
   get {
    return ResourceManager.GetString("Menu_Backward", resourceCulture);
   }
  }

  public static string Menu_Backward_Hint {
   get {
    return ResourceManager.GetString("Menu_Backward_Hint", resourceCulture);
   }
  }

  public static string Menu_BureauCatalogue {
   get {
    return ResourceManager.GetString("Menu_BureauCatalogue", resourceCulture);
   }
  }

  public static string Menu_BureauCatalogue_Hint {
   get {
    return ResourceManager.GetString("Menu_BureauCatalogue_Hint", resourceCulture);
   }
  }

  public static string Menu_Calculator {
   get {
    return ResourceManager.GetString("Menu_Calculator", resourceCulture);
   }
  }

  public static string Menu_Calculator_Hint {
   get {
    return ResourceManager.GetString("Menu_Calculator_Hint", resourceCulture);
   }
  }

  public static string Menu_Catalogue {
   get {
    return ResourceManager.GetString("Menu_Catalogue", resourceCulture);
   }
  }

  public static string Menu_Catalogue_Hint {
   get {
    return ResourceManager.GetString("Menu_Catalogue_Hint", resourceCulture);
   }
  }

  public static string Menu_Change_Password {
   get {
    return ResourceManager.GetString("Menu_Change_Password", resourceCulture);
   }
  }

  public static string Menu_Change_Password_Hint {
   get {
    return ResourceManager.GetString("Menu_Change_Password_Hint", resourceCulture);
   }
  }

  public static string Menu_CheckInstalationDianostic {
   get {
    return ResourceManager.GetString("Menu_CheckInstalationDianostic", resourceCulture);
   }
  }

  public static string Menu_Clear_Document {
   get {
    return ResourceManager.GetString("Menu_Clear_Document", resourceCulture);
   }
  }

  public static string Menu_Clear_Document_Hint {
   get {
    return ResourceManager.GetString("Menu_Clear_Document_Hint", resourceCulture);
   }
  }

  public static string Menu_Close {
   get {
    return ResourceManager.GetString("Menu_Close", resourceCulture);
   }
  }

  public static string Menu_Close_Hint {
   get {
    return ResourceManager.GetString("Menu_Close_Hint", resourceCulture);
   }
  }

  public static string Menu_Close_Wordprocessing_Templates {
   get {
    return ResourceManager.GetString("Menu_Close_Wordprocessing_Templates", resourceCulture);
   }
  }

  public static string Menu_Close_Wordprocessing_Templates_Hint {
   get {
    return ResourceManager.GetString("Menu_Close_Wordprocessing_Templates_Hint", resourceCulture);
   }
  }

  public static string Menu_Contact_Renbenor_Juridik {
   get {
    return ResourceManager.GetString("Menu_Contact_Renbenor_Juridik", resourceCulture);
   }
  }

  public static string Menu_Contact_Renbenor_Juridik_Hint {
   get {
    return ResourceManager.GetString("Menu_Contact_Renbenor_Juridik_Hint", resourceCulture);
   }
  }

  public static string Menu_Contents {
   get {
    return ResourceManager.GetString("Menu_Contents", resourceCulture);
   }
  }

  public static string Menu_Contents_Hint {
   get {
    return ResourceManager.GetString("Menu_Contents_Hint", resourceCulture);
   }
  }

  public static string Menu_Copy {
   get {
    return ResourceManager.GetString("Menu_Copy", resourceCulture);
   }
  }

  public static string Menu_Copy_Hint {
   get {
    return ResourceManager.GetString("Menu_Copy_Hint", resourceCulture);
   }
  }

  public static string Menu_Cut {
   get {
    return ResourceManager.GetString("Menu_Cut", resourceCulture);
   }
  }

  public static string Menu_Cut_Hint {
   get {
    return ResourceManager.GetString("Menu_Cut_Hint", resourceCulture);
   }
  }

  public static string Menu_Delete {
   get {
    return ResourceManager.GetString("Menu_Delete", resourceCulture);
   }
  }

  public static string Menu_Delete_Hint {
   get {
    return ResourceManager.GetString("Menu_Delete_Hint", resourceCulture);
   }
  }

  public static string Menu_Document_Information {
   get {
    return ResourceManager.GetString("Menu_Document_Information", resourceCulture);
   }
  }

  public static string Menu_Document_Information_Hint {
   get {
    return ResourceManager.GetString("Menu_Document_Information_Hint", resourceCulture);
   }
  }

  public static string Menu_Document_Page_Setup {
   get {
    return ResourceManager.GetString("Menu_Document_Page_Setup", resourceCulture);
   }
  }

  public static string Menu_Document_Page_Setup_Hint {
   get {
    return ResourceManager.GetString("Menu_Document_Page_Setup_Hint", resourceCulture);
   }
  }

  public static string Menu_Dump_MvXmlStructure {
   get {
    return ResourceManager.GetString("Menu_Dump_MvXmlStructure", resourceCulture);
   }
  }

  public static string Menu_Dump_MvXmlStructure_Hint {
   get {
    return ResourceManager.GetString("Menu_Dump_MvXmlStructure_Hint", resourceCulture);
   }
  }

  public static string Menu_Edit {
   get {
    return ResourceManager.GetString("Menu_Edit", resourceCulture);
   }
  }

  public static string Menu_Edit_Checklist {
   get {
    return ResourceManager.GetString("Menu_Edit_Checklist", resourceCulture);
   }
  }

  public static string Menu_Edit_Checklist_Hint {
   get {
    return ResourceManager.GetString("Menu_Edit_Checklist_Hint", resourceCulture);
   }
  }

  public static string Menu_Edit_Field {
   get {
    return ResourceManager.GetString("Menu_Edit_Field", resourceCulture);
   }
  }

  public static string Menu_Edit_Field_Hint {
   get {
    return ResourceManager.GetString("Menu_Edit_Field_Hint", resourceCulture);
   }
  }

  public static string Menu_Exit {
   get {
    return ResourceManager.GetString("Menu_Exit", resourceCulture);
   }
  }

  public static string Menu_Exit_Hint {
   get {
    return ResourceManager.GetString("Menu_Exit_Hint", resourceCulture);
   }
  }

  public static string Menu_Export_SIE {
   get {
    return ResourceManager.GetString("Menu_Export_SIE", resourceCulture);
   }
  }

  public static string Menu_Export_SIE_Hint {
   get {
    return ResourceManager.GetString("Menu_Export_SIE_Hint", resourceCulture);
   }
  }

  public static string Menu_Faq {
   get {
    return ResourceManager.GetString("Menu_Faq", resourceCulture);
   }
  }

  public static string Menu_Faq_Hint {
   get {
    return ResourceManager.GetString("Menu_Faq_Hint", resourceCulture);
   }
  }

  public static string Menu_FAR_Auditing_Book {
   get {
    return ResourceManager.GetString("Menu_FAR_Auditing_Book", resourceCulture);
   }
  }

  public static string Menu_Fetch_Fielddata {
   get {
    return ResourceManager.GetString("Menu_Fetch_Fielddata", resourceCulture);
   }
  }

  public static string Menu_Fetch_Fielddata_Hint {
   get {
    return ResourceManager.GetString("Menu_Fetch_Fielddata_Hint", resourceCulture);
   }
  }

  public static string Menu_File {
   get {
    return ResourceManager.GetString("Menu_File", resourceCulture);
   }
  }

  public static string Menu_Filename_GeneralTerms {
   get {
    return ResourceManager.GetString("Menu_Filename_GeneralTerms", resourceCulture);
   }
  }

  public static string Menu_Filename_Guide {
   get {
    return ResourceManager.GetString("Menu_Filename_Guide", resourceCulture);
   }
  }

  public static string Menu_Filename_Guide_SE {
   get {
    return ResourceManager.GetString("Menu_Filename_Guide_SE", resourceCulture);
   }
  }

  public static string Menu_Filename_IntStandards {
   get {
    return ResourceManager.GetString("Menu_Filename_IntStandards", resourceCulture);
   }
  }

  public static string Menu_Filename_MissionControl {
   get {
    return ResourceManager.GetString("Menu_Filename_MissionControl", resourceCulture);
   }
  }

  public static string Menu_Filename_News {
   get {
    return ResourceManager.GetString("Menu_Filename_News", resourceCulture);
   }
  }

  public static string Menu_Filename_QualityControl1 {
   get {
    return ResourceManager.GetString("Menu_Filename_QualityControl1", resourceCulture);
   }
  }

  public static string Menu_Filename_QualityControl2 {
   get {
    return ResourceManager.GetString("Menu_Filename_QualityControl2", resourceCulture);
   }
  }

  public static string Menu_Filename_ReportInfo {
   get {
    return ResourceManager.GetString("Menu_Filename_ReportInfo", resourceCulture);
   }
  }

  public static string Menu_Filename_UserManual {
   get {
    return ResourceManager.GetString("Menu_Filename_UserManual", resourceCulture);
   }
  }

  public static string Menu_Font {
   get {
    return ResourceManager.GetString("Menu_Font", resourceCulture);
   }
  }

  public static string Menu_Font_Hint {
   get {
    return ResourceManager.GetString("Menu_Font_Hint", resourceCulture);
   }
  }

  public static string Menu_Format {
   get {
    return ResourceManager.GetString("Menu_Format", resourceCulture);
   }
  }

  public static string Menu_Forward {
   get {
    return ResourceManager.GetString("Menu_Forward", resourceCulture);
   }
  }

  public static string Menu_Forward_Hint {
   get {
    return ResourceManager.GetString("Menu_Forward_Hint", resourceCulture);
   }
  }

  public static string Menu_GeneralTermsOfUse {
   get {
    return ResourceManager.GetString("Menu_GeneralTermsOfUse", resourceCulture);
   }
  }

  public static string Menu_GeneralTermsOfUse_Hint {
   get {
    return ResourceManager.GetString("Menu_GeneralTermsOfUse_Hint", resourceCulture);
   }
  }

  public static string Menu_Generate_Flat_MvModel_File {
   get {
    return ResourceManager.GetString("Menu_Generate_Flat_MvModel_File", resourceCulture);
   }
  }

  public static string Menu_Generate_Flat_MvModel_File_Hint {
   get {
    return ResourceManager.GetString("Menu_Generate_Flat_MvModel_File_Hint", resourceCulture);
   }
  }

  public static string Menu_GetCurrentMvAdress_Hint {
   get {
    return ResourceManager.GetString("Menu_GetCurrentMvAdress_Hint", resourceCulture);
   }
  }

  public static string Menu_GoTo_ImportData_Form {
   get {
    return ResourceManager.GetString("Menu_GoTo_ImportData_Form", resourceCulture);
   }
  }

  public static string Menu_GoTo_ImportData_Form_Hint {
   get {
    return ResourceManager.GetString("Menu_GoTo_ImportData_Form_Hint", resourceCulture);
   }
  }

  public static string Menu_Guide_For_The_New_Version_Of_Renbenor_Audit {
   get {
    return ResourceManager.GetString("Menu_Guide_For_The_New_Version_Of_Renbenor_Audit", resourceCulture);
   }
  }

  public static string Menu_Guide_For_The_New_Version_Of_Renbenor_Audit_Hint {
   get {
    return ResourceManager.GetString("Menu_Guide_For_The_New_Version_Of_Renbenor_Audit_Hint", resourceCulture);
   }
  }

  public static string Menu_Guide_WkAudit {
   get {
    return ResourceManager.GetString("Menu_Guide_WkAudit", resourceCulture);
   }
  }

  public static string Menu_Guide_WkAudit_Hint {
   get {
    return ResourceManager.GetString("Menu_Guide_WkAudit_Hint", resourceCulture);
   }
  }

  public static string Menu_Help {
   get {
    return ResourceManager.GetString("Menu_Help", resourceCulture);
   }
  }

  public static string Menu_Help_NoUpdateRights {
   get {
    return ResourceManager.GetString("Menu_Help_NoUpdateRights", resourceCulture);
   }
  }

  public static string Menu_Hide_Show_Governcharacter {
   get {
    return ResourceManager.GetString("Menu_Hide_Show_Governcharacter", resourceCulture);
   }
  }

  public static string Menu_Hide_Show_Governcharacter_Hint {
   get {
    return ResourceManager.GetString("Menu_Hide_Show_Governcharacter_Hint", resourceCulture);
   }
  }

  public static string Menu_Hide_Show_Information_Window {
   get {
    return ResourceManager.GetString("Menu_Hide_Show_Information_Window", resourceCulture);
   }
  }

  public static string Menu_Hide_Show_Information_Window_Hint {
   get {
    return ResourceManager.GetString("Menu_Hide_Show_Information_Window_Hint", resourceCulture);
   }
  }

  public static string Menu_Hide_Show_Navigation_Tree {
   get {
    return ResourceManager.GetString("Menu_Hide_Show_Navigation_Tree", resourceCulture);
   }
  }

  public static string Menu_Hide_Show_Navigation_Tree_Hint {
   get {
    return ResourceManager.GetString("Menu_Hide_Show_Navigation_Tree_Hint", resourceCulture);
   }
  }

  public static string Menu_Import_CSV_File {
   get {
    return ResourceManager.GetString("Menu_Import_CSV_File", resourceCulture);
   }
  }

  public static string Menu_Import_Export {
   get {
    return ResourceManager.GetString("Menu_Import_Export", resourceCulture);
   }
  }

  public static string Menu_Import_Export_Hint {
   get {
    return ResourceManager.GetString("Menu_Import_Export_Hint", resourceCulture);
   }
  }

  public static string Menu_Import_From_Bokslut {
   get {
    return ResourceManager.GetString("Menu_Import_From_Bokslut", resourceCulture);
   }
  }

  public static string Menu_Import_From_Bokslut_Hint {
   get {
    return ResourceManager.GetString("Menu_Import_From_Bokslut_Hint", resourceCulture);
   }
  }

  public static string Menu_Import_Saft {
   get {
    return ResourceManager.GetString("Menu_Import_Saft", resourceCulture);
   }
  }

  public static string Menu_Import_Saft_Hint {
   get {
    return ResourceManager.GetString("Menu_Import_Saft_Hint", resourceCulture);
   }
  }

  public static string Menu_Import_SIE {
   get {
    return ResourceManager.GetString("Menu_Import_SIE", resourceCulture);
   }
  }

  public static string Menu_Import_SIE_Hint {
   get {
    return ResourceManager.GetString("Menu_Import_SIE_Hint", resourceCulture);
   }
  }

  public static string Menu_Import_Text_File {
   get {
    return ResourceManager.GetString("Menu_Import_Text_File", resourceCulture);
   }
  }

  public static string Menu_Import_Text_File_Hint {
   get {
    return ResourceManager.GetString("Menu_Import_Text_File_Hint", resourceCulture);
   }
  }

  public static string Menu_Insert {
   get {
    return ResourceManager.GetString("Menu_Insert", resourceCulture);
   }
  }

  public static string Menu_Insert_Field {
   get {
    return ResourceManager.GetString("Menu_Insert_Field", resourceCulture);
   }
  }

  public static string Menu_Insert_Field_Hint {
   get {
    return ResourceManager.GetString("Menu_Insert_Field_Hint", resourceCulture);
   }
  }

  public static string Menu_Insert_Hint {
   get {
    return ResourceManager.GetString("Menu_Insert_Hint", resourceCulture);
   }
  }

  public static string Menu_Insert_Image {
   get {
    return ResourceManager.GetString("Menu_Insert_Image", resourceCulture);
   }
  }

  public static string Menu_Insert_Image_Hint {
   get {
    return ResourceManager.GetString("Menu_Insert_Image_Hint", resourceCulture);
   }
  }

  public static string Menu_Insert_Pagebreak {
   get {
    return ResourceManager.GetString("Menu_Insert_Pagebreak", resourceCulture);
   }
  }

  public static string Menu_Insert_Pagebreak_Hint {
   get {
    return ResourceManager.GetString("Menu_Insert_Pagebreak_Hint", resourceCulture);
   }
  }

  public static string Menu_Knowledge_About_The_Bussiness_PDF_File {
   get {
    return ResourceManager.GetString("Menu_Knowledge_About_The_Bussiness_PDF_File", resourceCulture);
   }
  }

  public static string Menu_Knowledge_About_The_Bussiness_PDF_File_Hint {
   get {
    return ResourceManager.GetString("Menu_Knowledge_About_The_Bussiness_PDF_File_Hint", resourceCulture);
   }
  }

  public static string Menu_LockFile {
   get {
    return ResourceManager.GetString("Menu_LockFile", resourceCulture);
   }
  }

  public static string Menu_LockFile_Hint {
   get {
    return ResourceManager.GetString("Menu_LockFile_Hint", resourceCulture);
   }
  }

  public static string Menu_Logging {
   get {
    return ResourceManager.GetString("Menu_Logging", resourceCulture);
   }
  }

  public static string Menu_LoggingActive {
   get {
    return ResourceManager.GetString("Menu_LoggingActive", resourceCulture);
   }
  }

  public static string Menu_LoggingActive_Hint {
   get {
    return ResourceManager.GetString("Menu_LoggingActive_Hint", resourceCulture);
   }
  }

  public static string Menu_RallaraSoeg {
   get {
    return ResourceManager.GetString("Menu_RallaraSoeg", resourceCulture);
   }
  }

  public static string Menu_RallaraSoeg_Hint {
   get {
    return ResourceManager.GetString("Menu_RallaraSoeg_Hint", resourceCulture);
   }
  }

  public static string Menu_Make_A_Safetycopy {
   get {
    return ResourceManager.GetString("Menu_Make_A_Safetycopy", resourceCulture);
   }
  }

  public static string Menu_Make_A_Safetycopy_Hint {
   get {
    return ResourceManager.GetString("Menu_Make_A_Safetycopy_Hint", resourceCulture);
   }
  }

  public static string Menu_ManualInstructions {
   get {
    return ResourceManager.GetString("Menu_ManualInstructions", resourceCulture);
   }
  }

  public static string Menu_Mark_All {
   get {
    return ResourceManager.GetString("Menu_Mark_All", resourceCulture);
   }
  }

  public static string Menu_Mark_All_Hint {
   get {
    return ResourceManager.GetString("Menu_Mark_All_Hint", resourceCulture);
   }
  }

  public static string Menu_New {
   get {
    return ResourceManager.GetString("Menu_New", resourceCulture);
   }
  }

  public static string Menu_New_Financial_Year {
   get {
    return ResourceManager.GetString("Menu_New_Financial_Year", resourceCulture);
   }
  }

  public static string Menu_New_Financial_Year_Hint {
   get {
    return ResourceManager.GetString("Menu_New_Financial_Year_Hint", resourceCulture);
   }
  }

  public static string Menu_New_Hint {
   get {
    return ResourceManager.GetString("Menu_New_Hint", resourceCulture);
   }
  }

  public static string Menu_News {
   get {
    return ResourceManager.GetString("Menu_News", resourceCulture);
   }
  }

  public static string Menu_News_Hint {
   get {
    return ResourceManager.GetString("Menu_News_Hint", resourceCulture);
   }
  }

  public static string Menu_Newsletter_Subscription {
   get {
    return ResourceManager.GetString("Menu_Newsletter_Subscription", resourceCulture);
   }
  }

  public static string Menu_Newsletter_Subscription_Hint {
   get {
    return ResourceManager.GetString("Menu_Newsletter_Subscription_Hint", resourceCulture);
   }
  }

  public static string Menu_Next_Page {
   get {
    return ResourceManager.GetString("Menu_Next_Page", resourceCulture);
   }
  }

  public static string Menu_Next_Page_Hint {
   get {
    return ResourceManager.GetString("Menu_Next_Page_Hint", resourceCulture);
   }
  }

  public static string Menu_Renbenor_Direkt {
   get {
    return ResourceManager.GetString("Menu_Renbenor_Direkt", resourceCulture);
   }
  }

  public static string Menu_Renbenor_Direkt_Hint {
   get {
    return ResourceManager.GetString("Menu_Renbenor_Direkt_Hint", resourceCulture);
   }
  }

  public static string Menu_Open {
   get {
    return ResourceManager.GetString("Menu_Open", resourceCulture);
   }
  }

  public static string Menu_Open_A_New_Templatelibrary {
   get {
    return ResourceManager.GetString("Menu_Open_A_New_Templatelibrary", resourceCulture);
   }
  }

  public static string Menu_Open_A_New_Templatelibrary_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_A_New_Templatelibrary_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_And_Show_Editable_Templates {
   get {
    return ResourceManager.GetString("Menu_Open_And_Show_Editable_Templates", resourceCulture);
   }
  }

  public static string Menu_Open_And_Show_Editable_Templates_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_And_Show_Editable_Templates_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_Client_Template {
   get {
    return ResourceManager.GetString("Menu_Open_Client_Template", resourceCulture);
   }
  }

  public static string Menu_Open_Client_Template_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_Client_Template_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_Document {
   get {
    return ResourceManager.GetString("Menu_Open_Document", resourceCulture);
   }
  }

  public static string Menu_Open_Document_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_Document_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_Lists {
   get {
    return ResourceManager.GetString("Menu_Open_Lists", resourceCulture);
   }
  }

  public static string Menu_Open_Lists_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_Lists_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_Report_Or_Document {
   get {
    return ResourceManager.GetString("Menu_Open_Report_Or_Document", resourceCulture);
   }
  }

  public static string Menu_Open_Report_Or_Document_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_Report_Or_Document_Hint", resourceCulture);
   }
  }

  public static string Menu_Open_Windows_Explorer {
   get {
    return ResourceManager.GetString("Menu_Open_Windows_Explorer", resourceCulture);
   }
  }

  public static string Menu_Open_Windows_Explorer_Hint {
   get {
    return ResourceManager.GetString("Menu_Open_Windows_Explorer_Hint", resourceCulture);
   }
  }

  public static string Menu_Operation_Status {
   get {
    return ResourceManager.GetString("Menu_Operation_Status", resourceCulture);
   }
  }

  public static string Menu_Operation_Status_Hint {
   get {
    return ResourceManager.GetString("Menu_Operation_Status_Hint", resourceCulture);
   }
  }

  public static string Menu_Options {
   get {
    return ResourceManager.GetString("Menu_Options", resourceCulture);
   }
  }

  public static string Menu_Options_Hint {
   get {
    return ResourceManager.GetString("Menu_Options_Hint", resourceCulture);
   }
  }

  public static string Menu_Page_Footer {
   get {
    return ResourceManager.GetString("Menu_Page_Footer", resourceCulture);
   }
  }

  public static string Menu_Page_Footer_Hint {
   get {
    return ResourceManager.GetString("Menu_Page_Footer_Hint", resourceCulture);
   }
  }

  public static string Menu_Page_Header {
   get {
    return ResourceManager.GetString("Menu_Page_Header", resourceCulture);
   }
  }

  public static string Menu_Page_Header_Hint {
   get {
    return ResourceManager.GetString("Menu_Page_Header_Hint", resourceCulture);
   }
  }

  public static string Menu_Pagehelp {
   get {
    return ResourceManager.GetString("Menu_Pagehelp", resourceCulture);
   }
  }

  public static string Menu_Pagehelp_Hint {
   get {
    return ResourceManager.GetString("Menu_Pagehelp_Hint", resourceCulture);
   }
  }

  public static string Menu_Paragraph {
   get {
    return ResourceManager.GetString("Menu_Paragraph", resourceCulture);
   }
  }

  public static string Menu_Paragraph_Hint {
   get {
    return ResourceManager.GetString("Menu_Paragraph_Hint", resourceCulture);
   }
  }

  public static string Menu_Paste {
   get {
    return ResourceManager.GetString("Menu_Paste", resourceCulture);
   }
  }

  public static string Menu_Paste_Hint {
   get {
    return ResourceManager.GetString("Menu_Paste_Hint", resourceCulture);
   }
  }

  public static string Menu_PerformPageDown {
   get {
    return ResourceManager.GetString("Menu_PerformPageDown", resourceCulture);
   }
  }

  public static string Menu_PerformPageDown_Hint {
   get {
    return ResourceManager.GetString("Menu_PerformPageDown_Hint", resourceCulture);
   }
  }

  public static string Menu_PerformPageUp {
   get {
    return ResourceManager.GetString("Menu_PerformPageUp", resourceCulture);
   }
  }

  public static string Menu_PerformPageUp_Hint {
   get {
    return ResourceManager.GetString("Menu_PerformPageUp_Hint", resourceCulture);
   }
  }

  public static string Menu_Preview {
   get {
    return ResourceManager.GetString("Menu_Preview", resourceCulture);
   }
  }

  public static string Menu_Preview_Hint {
   get {
    return ResourceManager.GetString("Menu_Preview_Hint", resourceCulture);
   }
  }

  public static string Menu_Previous_Page {
   get {
    return ResourceManager.GetString("Menu_Previous_Page", resourceCulture);
   }
  }

  public static string Menu_Previous_Page_Hint {
   get {
    return ResourceManager.GetString("Menu_Previous_Page_Hint", resourceCulture);
   }
  }

  public static string Menu_Print {
   get {
    return ResourceManager.GetString("Menu_Print", resourceCulture);
   }
  }

  public static string Menu_Print_Hint {
   get {
    return ResourceManager.GetString("Menu_Print_Hint", resourceCulture);
   }
  }

  public static string Menu_PrintDialog {
   get {
    return ResourceManager.GetString("Menu_PrintDialog", resourceCulture);
   }
  }

  public static string Menu_PrintDialog_Hint {
   get {
    return ResourceManager.GetString("Menu_PrintDialog_Hint", resourceCulture);
   }
  }

  public static string Menu_Printdocument_Format {
   get {
    return ResourceManager.GetString("Menu_Printdocument_Format", resourceCulture);
   }
  }

  public static string Menu_Printdocument_Format_Hint {
   get {
    return ResourceManager.GetString("Menu_Printdocument_Format_Hint", resourceCulture);
   }
  }

  public static string Menu_Printer_Options {
   get {
    return ResourceManager.GetString("Menu_Printer_Options", resourceCulture);
   }
  }

  public static string Menu_Printer_Options_Hint {
   get {
    return ResourceManager.GetString("Menu_Printer_Options_Hint", resourceCulture);
   }
  }

  public static string Menu_QualityControl {
   get {
    return ResourceManager.GetString("Menu_QualityControl", resourceCulture);
   }
  }

  public static string Menu_QualityControl1Command {
   get {
    return ResourceManager.GetString("Menu_QualityControl1Command", resourceCulture);
   }
  }

  public static string Menu_QualityControl1Command_Hint {
   get {
    return ResourceManager.GetString("Menu_QualityControl1Command_Hint", resourceCulture);
   }
  }

  public static string Menu_QualityControl2Command {
   get {
    return ResourceManager.GetString("Menu_QualityControl2Command", resourceCulture);
   }
  }

  public static string Menu_QualityControl2Command_Hint {
   get {
    return ResourceManager.GetString("Menu_QualityControl2Command_Hint", resourceCulture);
   }
  }

  public static string Menu_Remove_Field_Connection {
   get {
    return ResourceManager.GetString("Menu_Remove_Field_Connection", resourceCulture);
   }
  }

  public static string Menu_Remove_Field_Connection_Hint {
   get {
    return ResourceManager.GetString("Menu_Remove_Field_Connection_Hint", resourceCulture);
   }
  }

  public static string Menu_Reopen {
   get {
    return ResourceManager.GetString("Menu_Reopen", resourceCulture);
   }
  }

  public static string Menu_Reopen_Hint {
   get {
    return ResourceManager.GetString("Menu_Reopen_Hint", resourceCulture);
   }
  }

  public static string Menu_RepairDb {
   get {
    return ResourceManager.GetString("Menu_RepairDb", resourceCulture);
   }
  }

  public static string Menu_RepairDb_Hint {
   get {
    return ResourceManager.GetString("Menu_RepairDb_Hint", resourceCulture);
   }
  }

  public static string Menu_RS_Auditing_Standard_In_Sweden_PDF_File {
   get {
    return ResourceManager.GetString("Menu_RS_Auditing_Standard_In_Sweden_PDF_File", resourceCulture);
   }
  }

  public static string Menu_RS_Auditing_Standard_In_Sweden_PDF_File_Hint {
   get {
    return ResourceManager.GetString("Menu_RS_Auditing_Standard_In_Sweden_PDF_File_Hint", resourceCulture);
   }
  }

  public static string Menu_Run_Renbenor_Clientprogram {
   get {
    return ResourceManager.GetString("Menu_Run_Renbenor_Clientprogram", resourceCulture);
   }
  }

  public static string Menu_Run_Renbenor_Clientprogram_Hint {
   get {
    return ResourceManager.GetString("Menu_Run_Renbenor_Clientprogram_Hint", resourceCulture);
   }
  }

  public static string Menu_Run_Renbenor_Transaktionsanalys {
   get {
    return ResourceManager.GetString("Menu_Run_Renbenor_Transaktionsanalys", resourceCulture);
   }
  }

  public static string Menu_Run_Renbenor_Transaktionsanalys_Hint {
   get {
    return ResourceManager.GetString("Menu_Run_Renbenor_Transaktionsanalys_Hint", resourceCulture);
   }
  }

  public static string Menu_Save {
   get {
    return ResourceManager.GetString("Menu_Save", resourceCulture);
   }
  }

  public static string Menu_Save_Actiondatabase_As_Firmtemplate {
   get {
    return ResourceManager.GetString("Menu_Save_Actiondatabase_As_Firmtemplate", resourceCulture);
   }
  }

  public static string Menu_Save_Actiondatabase_As_Firmtemplate_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_Actiondatabase_As_Firmtemplate_Hint", resourceCulture);
   }
  }

  public static string Menu_Save_As {
   get {
    return ResourceManager.GetString("Menu_Save_As", resourceCulture);
   }
  }

  public static string Menu_Save_As_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_As_Hint", resourceCulture);
   }
  }

  public static string Menu_Save_As_New_Client_Template {
   get {
    return ResourceManager.GetString("Menu_Save_As_New_Client_Template", resourceCulture);
   }
  }

  public static string Menu_Save_As_New_Client_Template_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_As_New_Client_Template_Hint", resourceCulture);
   }
  }

  public static string Menu_Save_Client_Template {
   get {
    return ResourceManager.GetString("Menu_Save_Client_Template", resourceCulture);
   }
  }

  public static string Menu_Save_Client_Template_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_Client_Template_Hint", resourceCulture);
   }
  }

  public static string Menu_Save_Document {
   get {
    return ResourceManager.GetString("Menu_Save_Document", resourceCulture);
   }
  }

  public static string Menu_Save_Document_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_Document_Hint", resourceCulture);
   }
  }

  public static string Menu_Save_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_Hint", resourceCulture);
   }
  }

  public static string Menu_Save_Word_Processing_Template {
   get {
    return ResourceManager.GetString("Menu_Save_Word_Processing_Template", resourceCulture);
   }
  }

  public static string Menu_Save_Word_Processing_Template_Hint {
   get {
    return ResourceManager.GetString("Menu_Save_Word_Processing_Template_Hint", resourceCulture);
   }
  }

  public static string Menu_SaveDb {
   get {
    return ResourceManager.GetString("Menu_SaveDb", resourceCulture);
   }
  }

  public static string Menu_SaveDb_Hint {
   get {
    return ResourceManager.GetString("Menu_SaveDb_Hint", resourceCulture);
   }
  }

  public static string Menu_Search {
   get {
    return ResourceManager.GetString("Menu_Search", resourceCulture);
   }
  }

  public static string Menu_Search_ {
   get {
    return ResourceManager.GetString("Menu_Search_", resourceCulture);
   }
  }

  public static string Menu_Search_And_Replace {
   get {
    return ResourceManager.GetString("Menu_Search_And_Replace", resourceCulture);
   }
  }

  public static string Menu_Search_And_Replace_Hint {
   get {
    return ResourceManager.GetString("Menu_Search_And_Replace_Hint", resourceCulture);
   }
  }

  public static string Menu_Search_Hint {
   get {
    return ResourceManager.GetString("Menu_Search_Hint", resourceCulture);
   }
  }

  public static string Menu_Seek_Next {
   get {
    return ResourceManager.GetString("Menu_Seek_Next", resourceCulture);
   }
  }

  public static string Menu_Seek_Next_Hint {
   get {
    return ResourceManager.GetString("Menu_Seek_Next_Hint", resourceCulture);
   }
  }

  public static string Menu_Send_Email_PDF {
   get {
    return ResourceManager.GetString("Menu_Send_Email_PDF", resourceCulture);
   }
  }

  public static string Menu_Send_Email_PDF_Hint {
   get {
    return ResourceManager.GetString("Menu_Send_Email_PDF_Hint", resourceCulture);
   }
  }

  public static string Menu_Send_File_By_Email {
   get {
    return ResourceManager.GetString("Menu_Send_File_By_Email", resourceCulture);
   }
  }

  public static string Menu_Send_File_By_Email_Hint {
   get {
    return ResourceManager.GetString("Menu_Send_File_By_Email_Hint", resourceCulture);
   }
  }

  public static string Menu_Send_PDF_File {
   get {
    return ResourceManager.GetString("Menu_Send_PDF_File", resourceCulture);
   }
  }

  public static string Menu_Send_PDF_File_Hint {
   get {
    return ResourceManager.GetString("Menu_Send_PDF_File_Hint", resourceCulture);
   }
  }

  public static string Menu_SendTo {
   get {
    return ResourceManager.GetString("Menu_SendTo", resourceCulture);
   }
  }

  public static string Menu_SendTo_Hint {
   get {
    return ResourceManager.GetString("Menu_SendTo_Hint", resourceCulture);
   }
  }

  public static string Menu_Shortcuts {
   get {
    return ResourceManager.GetString("Menu_Shortcuts", resourceCulture);
   }
  }

  public static string Menu_Shortcuts_Hint {
   get {
    return ResourceManager.GetString("Menu_Shortcuts_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_External_Templates_Folder {
   get {
    return ResourceManager.GetString("Menu_Show_External_Templates_Folder", resourceCulture);
   }
  }

  public static string Menu_Show_External_Templates_Folder_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_External_Templates_Folder_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_Mission_Control {
   get {
    return ResourceManager.GetString("Menu_Show_Mission_Control", resourceCulture);
   }
  }

  public static string Menu_Show_Mission_Control_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_Mission_Control_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_The_Folder_Where_Customer_Files_Are_Saved {
   get {
    return ResourceManager.GetString("Menu_Show_The_Folder_Where_Customer_Files_Are_Saved", resourceCulture);
   }
  }

  public static string Menu_Show_The_Folder_Where_Customer_Files_Are_Saved_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_The_Folder_Where_Customer_Files_Are_Saved_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_The_Folder_X {
   get {
    return ResourceManager.GetString("Menu_Show_The_Folder_X", resourceCulture);
   }
  }

  public static string Menu_Show_The_Folder_X_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_The_Folder_X_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_The_Program_Folder {
   get {
    return ResourceManager.GetString("Menu_Show_The_Program_Folder", resourceCulture);
   }
  }

  public static string Menu_Show_The_Program_Folder_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_The_Program_Folder_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_The_SIE_File_Folder {
   get {
    return ResourceManager.GetString("Menu_Show_The_SIE_File_Folder", resourceCulture);
   }
  }

  public static string Menu_Show_The_SIE_File_Folder_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_The_SIE_File_Folder_Hint", resourceCulture);
   }
  }

  public static string Menu_Show_The_Templates_Folder {
   get {
    return ResourceManager.GetString("Menu_Show_The_Templates_Folder", resourceCulture);
   }
  }

  public static string Menu_Show_The_Templates_Folder_Hint {
   get {
    return ResourceManager.GetString("Menu_Show_The_Templates_Folder_Hint", resourceCulture);
   }
  }

  public static string Menu_ShowGuide {
   get {
    return ResourceManager.GetString("Menu_ShowGuide", resourceCulture);
   }
  }

  public static string Menu_ShowGuide_Hint {
   get {
    return ResourceManager.GetString("Menu_ShowGuide_Hint", resourceCulture);
   }
  }

  public static string Menu_ShowIntStandards {
   get {
    return ResourceManager.GetString("Menu_ShowIntStandards", resourceCulture);
   }
  }

  public static string Menu_ShowIntStandards_Hint {
   get {
    return ResourceManager.GetString("Menu_ShowIntStandards_Hint", resourceCulture);
   }
  }

  public static string Menu_ShowLoggWindow {
   get {
    return ResourceManager.GetString("Menu_ShowLoggWindow", resourceCulture);
   }
  }

  public static string Menu_ShowLoggWindow_Hint {
   get {
    return ResourceManager.GetString("Menu_ShowLoggWindow_Hint", resourceCulture);
   }
  }

  public static string Menu_ShowReportInfoCommand {
   get {
    return ResourceManager.GetString("Menu_ShowReportInfoCommand", resourceCulture);
   }
  }

  public static string Menu_ShowReportInfoCommand_Hint {
   get {
    return ResourceManager.GetString("Menu_ShowReportInfoCommand_Hint", resourceCulture);
   }
  }

  public static string Menu_ShutOffIsBureauConnected {
   get {
    return ResourceManager.GetString("Menu_ShutOffIsBureauConnected", resourceCulture);
   }
  }

  public static string Menu_ShutOffIsBureauConnected_Hint {
   get {
    return ResourceManager.GetString("Menu_ShutOffIsBureauConnected_Hint", resourceCulture);
   }
  }

  public static string Menu_ShutOffIsBureauUsed {
   get {
    return ResourceManager.GetString("Menu_ShutOffIsBureauUsed", resourceCulture);
   }
  }

  public static string Menu_ShutOffIsBureauUsed_Hint {
   get {
    return ResourceManager.GetString("Menu_ShutOffIsBureauUsed_Hint", resourceCulture);
   }
  }

  public static string Menu_Sign_Multiple_Forms {
   get {
    return ResourceManager.GetString("Menu_Sign_Multiple_Forms", resourceCulture);
   }
  }

  public static string Menu_Sign_Multiple_Forms_Hint {
   get {
    return ResourceManager.GetString("Menu_Sign_Multiple_Forms_Hint", resourceCulture);
   }
  }

  public static string Menu_Tabulator {
   get {
    return ResourceManager.GetString("Menu_Tabulator", resourceCulture);
   }
  }

  public static string Menu_Tabulator_Hint {
   get {
    return ResourceManager.GetString("Menu_Tabulator_Hint", resourceCulture);
   }
  }

  public static string Menu_Templateguide {
   get {
    return ResourceManager.GetString("Menu_Templateguide", resourceCulture);
   }
  }

  public static string Menu_Templateguide_Hint {
   get {
    return ResourceManager.GetString("Menu_Templateguide_Hint", resourceCulture);
   }
  }

  public static string Menu_Templates {
   get {
    return ResourceManager.GetString("Menu_Templates", resourceCulture);
   }
  }

  public static string Menu_Templates_Hint {
   get {
    return ResourceManager.GetString("Menu_Templates_Hint", resourceCulture);
   }
  }

  public static string Menu_The_Way_To_Work {
   get {
    return ResourceManager.GetString("Menu_The_Way_To_Work", resourceCulture);
   }
  }

  public static string Menu_The_Way_To_Work_Hint {
   get {
    return ResourceManager.GetString("Menu_The_Way_To_Work_Hint", resourceCulture);
   }
  }

  public static string Menu_ToggleOfficeExportFunctionVersion_Hint {
   get {
    return ResourceManager.GetString("Menu_ToggleOfficeExportFunctionVersion_Hint", resourceCulture);
   }
  }

  public static string Menu_Tools {
   get {
    return ResourceManager.GetString("Menu_Tools", resourceCulture);
   }
  }

  public static string Menu_Transfer_From_Bokslut {
   get {
    return ResourceManager.GetString("Menu_Transfer_From_Bokslut", resourceCulture);
   }
  }

  public static string Menu_Transfer_From_Bokslut_Hint {
   get {
    return ResourceManager.GetString("Menu_Transfer_From_Bokslut_Hint", resourceCulture);
   }
  }

  public static string Menu_Transfer_To_Field {
   get {
    return ResourceManager.GetString("Menu_Transfer_To_Field", resourceCulture);
   }
  }

  public static string Menu_Transfer_To_Field_Hint {
   get {
    return ResourceManager.GetString("Menu_Transfer_To_Field_Hint", resourceCulture);
   }
  }

  public static string Menu_Undo {
   get {
    return ResourceManager.GetString("Menu_Undo", resourceCulture);
   }
  }

  public static string Menu_Undo_Hint {
   get {
    return ResourceManager.GetString("Menu_Undo_Hint", resourceCulture);
   }
  }

  public static string Menu_Update_All_Guide_Texts {
   get {
    return ResourceManager.GetString("Menu_Update_All_Guide_Texts", resourceCulture);
   }
  }

  public static string Menu_Update_All_Guide_Texts_Hint {
   get {
    return ResourceManager.GetString("Menu_Update_All_Guide_Texts_Hint", resourceCulture);
   }
  }

  public static string Menu_Update_Calculations {
   get {
    return ResourceManager.GetString("Menu_Update_Calculations", resourceCulture);
   }
  }

  public static string Menu_Update_Calculations_Hint {
   get {
    return ResourceManager.GetString("Menu_Update_Calculations_Hint", resourceCulture);
   }
  }

  public static string Menu_Update_Renbenor_Revision {
   get {
    return ResourceManager.GetString("Menu_Update_Renbenor_Revision", resourceCulture);
   }
  }

  public static string Menu_Update_Renbenor_Revision_Hint {
   get {
    return ResourceManager.GetString("Menu_Update_Renbenor_Revision_Hint", resourceCulture);
   }
  }

  public static string Menu_Update_Saldo_Balance_From_Current_Imported_File {
   get {
    return ResourceManager.GetString("Menu_Update_Saldo_Balance_From_Current_Imported_File", resourceCulture);
   }
  }

  public static string Menu_Update_Saldo_Balance_From_Current_Imported_File_Hint {
   get {
    return ResourceManager.GetString("Menu_Update_Saldo_Balance_From_Current_Imported_File_Hint" +
        "", resourceCulture);
   }
  }

  public static string Menu_UpdateRowManager {
   get {
    return ResourceManager.GetString("Menu_UpdateRowManager", resourceCulture);
   }
  }

  public static string Menu_UpdateRowManager_Hint {
   get {
    return ResourceManager.GetString("Menu_UpdateRowManager_Hint", resourceCulture);
   }
  }

  public static string Menu_UpdateWorkPage {
   get {
    return ResourceManager.GetString("Menu_UpdateWorkPage", resourceCulture);
   }
  }

  public static string Menu_UpdateWorkPage_Hint {
   get {
    return ResourceManager.GetString("Menu_UpdateWorkPage_Hint", resourceCulture);
   }
  }

  public static string Menu_User_Information {
   get {
    return ResourceManager.GetString("Menu_User_Information", resourceCulture);
   }
  }

  public static string Menu_User_Information_Hint {
   get {
    return ResourceManager.GetString("Menu_User_Information_Hint", resourceCulture);
   }
  }

  public static string Menu_UserManual {
   get {
    return ResourceManager.GetString("Menu_UserManual", resourceCulture);
   }
  }

  public static string Menu_UserManual_Hint {
   get {
    return ResourceManager.GetString("Menu_UserManual_Hint", resourceCulture);
   }
  }

  public static string Menu_View {
   get {
    return ResourceManager.GetString("Menu_View", resourceCulture);
   }
  }

  public static string Menu_Window {
   get {
    return ResourceManager.GetString("Menu_Window", resourceCulture);
   }
  }

  public static string MessageBox_Confimation_Header {
   get {
    return ResourceManager.GetString("MessageBox_Confimation_Header", resourceCulture);
   }
  }

  public static string MessageBox_Question_Header {
   get {
    return ResourceManager.GetString("MessageBox_Question_Header", resourceCulture);
   }
  }

  public static string MessageBoxManager_Abort {
   get {
    return ResourceManager.GetString("MessageBoxManager_Abort", resourceCulture);
   }
  }

  public static string MessageBoxManager_Cancel {
   get {
    return ResourceManager.GetString("MessageBoxManager_Cancel", resourceCulture);
   }
  }

  public static string MessageBoxManager_Ignore {
   get {
    return ResourceManager.GetString("MessageBoxManager_Ignore", resourceCulture);
   }
  }

  public static string MessageBoxManager_No {
   get {
    return ResourceManager.GetString("MessageBoxManager_No", resourceCulture);
   }
  }

  public static string MessageBoxManager_OK {
   get {
    return ResourceManager.GetString("MessageBoxManager_OK", resourceCulture);
   }
  }

  public static string MessageBoxManager_Retry {
   get {
    return ResourceManager.GetString("MessageBoxManager_Retry", resourceCulture);
   }
  }

  public static string MessageBoxManager_Yes {
   get {
    return ResourceManager.GetString("MessageBoxManager_Yes", resourceCulture);
   }
  }

  public static string NavigationView_Audit {
   get {
    return ResourceManager.GetString("NavigationView_Audit", resourceCulture);
   }
  }

  public static string NavigationView_Audit_Hint {
   get {
    return ResourceManager.GetString("NavigationView_Audit_Hint", resourceCulture);
   }
  }

  public static string NavigationView_Conclusion {
   get {
    return ResourceManager.GetString("NavigationView_Conclusion", resourceCulture);
   }
  }

  public static string NavigationView_Conclusion_Hint {
   get {
    return ResourceManager.GetString("NavigationView_Conclusion_Hint", resourceCulture);
   }
  }

  public static string NavigationView_DeleteWpModelQuestion {
   get {
    return ResourceManager.GetString("NavigationView_DeleteWpModelQuestion", resourceCulture);
   }
  }

  public static string NavigationView_Examening {
   get {
    return ResourceManager.GetString("NavigationView_Examening", resourceCulture);
   }
  }

  public static string NavigationView_Examening_Hint {
   get {
    return ResourceManager.GetString("NavigationView_Examening_Hint", resourceCulture);
   }
  }

  public static string NavigationView_Fundamental {
   get {
    return ResourceManager.GetString("NavigationView_Fundamental", resourceCulture);
   }
  }

  public static string NavigationView_Fundamental_Hint {
   get {
    return ResourceManager.GetString("NavigationView_Fundamental_Hint", resourceCulture);
   }
  }

  public static string NavigationView_Planning {
   get {
    return ResourceManager.GetString("NavigationView_Planning", resourceCulture);
   }
  }

  public static string NavigationView_Planning_Hint {
   get {
    return ResourceManager.GetString("NavigationView_Planning_Hint", resourceCulture);
   }
  }

  public static string NavigationView_Popup_CollapseAll {
   get {
    return ResourceManager.GetString("NavigationView_Popup_CollapseAll", resourceCulture);
   }
  }

  public static string NavigationView_Popup_DeleteWp {
   get {
    return ResourceManager.GetString("NavigationView_Popup_DeleteWp", resourceCulture);
   }
  }

  public static string NavigationView_Popup_ExpandAll {
   get {
    return ResourceManager.GetString("NavigationView_Popup_ExpandAll", resourceCulture);
   }
  }

  public static string NavigationView_Popup_ToggleExpandMinimize {
   get {
    return ResourceManager.GetString("NavigationView_Popup_ToggleExpandMinimize", resourceCulture);
   }
  }

  public static string NavigationView_Reporting {
   get {
    return ResourceManager.GetString("NavigationView_Reporting", resourceCulture);
   }
  }

  public static string NavigationView_Reporting_Hint {
   get {
    return ResourceManager.GetString("NavigationView_Reporting_Hint", resourceCulture);
   }
  }

  public static string NavigationView_ShowProcess {
   get {
    return ResourceManager.GetString("NavigationView_ShowProcess", resourceCulture);
   }
  }

  public static string NavigationViewModel_AllPosts {
   get {
    return ResourceManager.GetString("NavigationViewModel_AllPosts", resourceCulture);
   }
  }

  public static string NavigationViewModel_PostsWithAccountsOrNotes {
   get {
    return ResourceManager.GetString("NavigationViewModel_PostsWithAccountsOrNotes", resourceCulture);
   }
  }

  public static string NavigationViewModel_PostsWithHighCombinedRisk {
   get {
    return ResourceManager.GetString("NavigationViewModel_PostsWithHighCombinedRisk", resourceCulture);
   }
  }

  public static string NavigationViewModel_PostsWithHighMateriality {
   get {
    return ResourceManager.GetString("NavigationViewModel_PostsWithHighMateriality", resourceCulture);
   }
  }

  public static string NetMessages_ErrorCaption {
   get {
    return ResourceManager.GetString("NetMessages_ErrorCaption", resourceCulture);
   }
  }

  public static string NetMessages_InformationCaption {
   get {
    return ResourceManager.GetString("NetMessages_InformationCaption", resourceCulture);
   }
  }

  public static string NetMessages_QuestionCaption {
   get {
    return ResourceManager.GetString("NetMessages_QuestionCaption", resourceCulture);
   }
  }

  public static string NetMessages_WarningCaption {
   get {
    return ResourceManager.GetString("NetMessages_WarningCaption", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_Caption {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_Caption", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_CbLock {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_CbLock", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_CbLockHlp {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_CbLockHlp", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_CbPdf {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_CbPdf", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_CbPdfAndExtDoc {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_CbPdfAndExtDoc", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_CbPdfAndExtDocHlp {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_CbPdfAndExtDocHlp", resourceCulture);
   }
  }

  public static string NewYearDocumentationPdfDlg_CbPdfHlp {
   get {
    return ResourceManager.GetString("NewYearDocumentationPdfDlg_CbPdfHlp", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_AccountId {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_AccountId", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_AccountName {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_AccountName", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_CancelButton {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_CancelButton", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_ChoosenAccounts {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_ChoosenAccounts", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_ClosingBalance {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_ClosingBalance", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_COAT_New {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_COAT_New", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_COAT_Old {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_COAT_Old", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_Description {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_Description", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_OkButton {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_OkButton", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_OpeningBalance {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_OpeningBalance", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_SearchAccount {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_SearchAccount", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_Title {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_Title", resourceCulture);
   }
  }

  public static string SelectAccountsDlg_WriteAsSeparateAccounts {
   get {
    return ResourceManager.GetString("SelectAccountsDlg_WriteAsSeparateAccounts", resourceCulture);
   }
  }

  public static string SelectDeletedAptaTestQueriesView_Cancel {
   get {
    return ResourceManager.GetString("SelectDeletedAptaTestQueriesView_Cancel", resourceCulture);
   }
  }

  public static string SelectDeletedAptaTestQueriesView_Caption {
   get {
    return ResourceManager.GetString("SelectDeletedAptaTestQueriesView_Caption", resourceCulture);
   }
  }

  public static string SelectDeletedAptaTestQueriesView_ColumnCaption {
   get {
    return ResourceManager.GetString("SelectDeletedAptaTestQueriesView_ColumnCaption", resourceCulture);
   }
  }

  public static string SelectDeletedAptaTestQueriesView_HelpBody {
   get {
    return ResourceManager.GetString("SelectDeletedAptaTestQueriesView_HelpBody", resourceCulture);
   }
  }

  public static string SelectDeletedAptaTestQueriesView_HelpCaption {
   get {
    return ResourceManager.GetString("SelectDeletedAptaTestQueriesView_HelpCaption", resourceCulture);
   }
  }

  public static string SelectDeletedAptaTestQueriesView_Ok {
   get {
    return ResourceManager.GetString("SelectDeletedAptaTestQueriesView_Ok", resourceCulture);
   }
  }

  public static string SelectWpModelsDlg_AllButton {
   get {
    return ResourceManager.GetString("SelectWpModelsDlg_AllButton", resourceCulture);
   }
  }

  public static string SelectWpModelsDlg_CancelButton {
   get {
    return ResourceManager.GetString("SelectWpModelsDlg_CancelButton", resourceCulture);
   }
  }

  public static string SelectWpModelsDlg_Description {
   get {
    return ResourceManager.GetString("SelectWpModelsDlg_Description", resourceCulture);
   }
  }

  public static string SelectWpModelsDlg_HelpButton {
   get {
    return ResourceManager.GetString("SelectWpModelsDlg_HelpButton", resourceCulture);
   }
  }

  public static string SelectWpModelsDlg_OkButton {
   get {
    return ResourceManager.GetString("SelectWpModelsDlg_OkButton", resourceCulture);
   }
  }

  public static string SelectWpModelsDlg_Title {
   get {
    return ResourceManager.GetString("SelectWpModelsDlg_Title", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_AddCurrentWKAFile {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_AddCurrentWKAFile", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_AddLogFile {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_AddLogFile", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Button_AddFile {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Button_AddFile", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Button_Cancel {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Button_Cancel", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Button_DeleteFile {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Button_DeleteFile", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Button_Send {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Button_Send", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_column_Directory {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_column_Directory", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_column_Name {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_column_Name", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_column_Type {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_column_Type", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_comment {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_comment", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Disclaimer {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Disclaimer", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Error1 {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Error1", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Recipient {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Recipient", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_SendersName {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_SendersName", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_SendersPhone {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_SendersPhone", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Sendmessage {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Sendmessage", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Subject {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Subject", resourceCulture);
   }
  }

  public static string SendToSupportModelWindow_Title {
   get {
    return ResourceManager.GetString("SendToSupportModelWindow_Title", resourceCulture);
   }
  }

  public static string SieImport_Test1_Info {
   get {
    return ResourceManager.GetString("SieImport_Test1_Info", resourceCulture);
   }
  }

  public static string SieImport_Test2_Info {
   get {
    return ResourceManager.GetString("SieImport_Test2_Info", resourceCulture);
   }
  }

  public static string SieImport_Test3_Info {
   get {
    return ResourceManager.GetString("SieImport_Test3_Info", resourceCulture);
   }
  }

  public static string SieImport_Test4_Info {
   get {
    return ResourceManager.GetString("SieImport_Test4_Info", resourceCulture);
   }
  }

  public static string SieImport_Test5_Info {
   get {
    return ResourceManager.GetString("SieImport_Test5_Info", resourceCulture);
   }
  }

  public static string SieImport_Test6_Info {
   get {
    return ResourceManager.GetString("SieImport_Test6_Info", resourceCulture);
   }
  }

  public static string SieImport_Test7_Info {
   get {
    return ResourceManager.GetString("SieImport_Test7_Info", resourceCulture);
   }
  }

  public static string SieImportControlView_CancelButton {
   get {
    return ResourceManager.GetString("SieImportControlView_CancelButton", resourceCulture);
   }
  }

  public static string SieImportControlView_Close {
   get {
    return ResourceManager.GetString("SieImportControlView_Close", resourceCulture);
   }
  }

  public static string SieImportControlView_CloseButton {
   get {
    return ResourceManager.GetString("SieImportControlView_CloseButton", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnAccountName {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnAccountName", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnAccountNo {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnAccountNo", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnAccountType {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnAccountType", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnCbInAccountManager {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnCbInAccountManager", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnCbInFile {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnCbInFile", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnCbPrevYear {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnCbPrevYear", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnChecksum {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnChecksum", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnDate {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnDate", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnDeviation {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnDeviation", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnDiff {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnDiff", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnFinancialYearCB_OB {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnFinancialYearCB_OB", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnJournalEntry {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnJournalEntry", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnObCurrentYear {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnObCurrentYear", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnObInAccountsBalance {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnObInAccountsBalance", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnObInFile {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnObInFile", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnSumCredit {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnSumCredit", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnSumDebet {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnSumDebet", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnText {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnText", resourceCulture);
   }
  }

  public static string SieImportControlView_ColumnVoucher {
   get {
    return ResourceManager.GetString("SieImportControlView_ColumnVoucher", resourceCulture);
   }
  }

  public static string SieImportControlView_DuplicatedVouchers_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_DuplicatedVouchers_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_HelpButton {
   get {
    return ResourceManager.GetString("SieImportControlView_HelpButton", resourceCulture);
   }
  }

  public static string SieImportControlView_Import {
   get {
    return ResourceManager.GetString("SieImportControlView_Import", resourceCulture);
   }
  }

  public static string SieImportControlView_IncorrectBalance_Description {
   get {
    return ResourceManager.GetString("SieImportControlView_IncorrectBalance_Description", resourceCulture);
   }
  }

  public static string SieImportControlView_IncorrectBalance_Header {
   get {
    return ResourceManager.GetString("SieImportControlView_IncorrectBalance_Header", resourceCulture);
   }
  }

  public static string SieImportControlView_IncorrectBalance_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_IncorrectBalance_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_JournalEntryNotBalanced_Description {
   get {
    return ResourceManager.GetString("SieImportControlView_JournalEntryNotBalanced_Description", resourceCulture);
   }
  }

  public static string SieImportControlView_JournalEntryNotBalanced_Header {
   get {
    return ResourceManager.GetString("SieImportControlView_JournalEntryNotBalanced_Header", resourceCulture);
   }
  }

  public static string SieImportControlView_JournalEntryNotBalanced_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_JournalEntryNotBalanced_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_PrintButton {
   get {
    return ResourceManager.GetString("SieImportControlView_PrintButton", resourceCulture);
   }
  }

  public static string SieImportControlView_SieAccountKTYP_Description {
   get {
    return ResourceManager.GetString("SieImportControlView_SieAccountKTYP_Description", resourceCulture);
   }
  }

  public static string SieImportControlView_SieAccountKTYP_Header {
   get {
    return ResourceManager.GetString("SieImportControlView_SieAccountKTYP_Header", resourceCulture);
   }
  }

  public static string SieImportControlView_SieBalanceImport_BalanceText {
   get {
    return ResourceManager.GetString("SieImportControlView_SieBalanceImport_BalanceText", resourceCulture);
   }
  }

  public static string SieImportControlView_SieClosingTest_Description {
   get {
    return ResourceManager.GetString("SieImportControlView_SieClosingTest_Description", resourceCulture);
   }
  }

  public static string SieImportControlView_SieClosingTest_Header {
   get {
    return ResourceManager.GetString("SieImportControlView_SieClosingTest_Header", resourceCulture);
   }
  }

  public static string SieImportControlView_SieClosingTest_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_SieClosingTest_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_SieFileJournalEntryNotBalanced_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_SieFileJournalEntryNotBalanced_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_SieFileYear_Description {
   get {
    return ResourceManager.GetString("SieImportControlView_SieFileYear_Description", resourceCulture);
   }
  }

  public static string SieImportControlView_SieFileYear_Header {
   get {
    return ResourceManager.GetString("SieImportControlView_SieFileYear_Header", resourceCulture);
   }
  }

  public static string SieImportControlView_SieFileYear_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_SieFileYear_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_SieFileYearTest_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_SieFileYearTest_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_SieKTYP_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_SieKTYP_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_SieOpeningTest_Description {
   get {
    return ResourceManager.GetString("SieImportControlView_SieOpeningTest_Description", resourceCulture);
   }
  }

  public static string SieImportControlView_SieOpeningTest_Header {
   get {
    return ResourceManager.GetString("SieImportControlView_SieOpeningTest_Header", resourceCulture);
   }
  }

  public static string SieImportControlView_SieOpeningTest_TabCaption {
   get {
    return ResourceManager.GetString("SieImportControlView_SieOpeningTest_TabCaption", resourceCulture);
   }
  }

  public static string SieImportControlView_Title {
   get {
    return ResourceManager.GetString("SieImportControlView_Title", resourceCulture);
   }
  }

  public static string StartMasterPage_ApplicationName {
   get {
    return ResourceManager.GetString("StartMasterPage_ApplicationName", resourceCulture);
   }
  }

  public static string StartPage_CalendarEntryDlg_Cancel {
   get {
    return ResourceManager.GetString("StartPage_CalendarEntryDlg_Cancel", resourceCulture);
   }
  }

  public static string StartPage_CalendarEntryDlg_Caption {
   get {
    return ResourceManager.GetString("StartPage_CalendarEntryDlg_Caption", resourceCulture);
   }
  }

  public static string StartPage_CalendarEntryDlg_Date {
   get {
    return ResourceManager.GetString("StartPage_CalendarEntryDlg_Date", resourceCulture);
   }
  }

  public static string StartPage_CalendarEntryDlg_OK {
   get {
    return ResourceManager.GetString("StartPage_CalendarEntryDlg_OK", resourceCulture);
   }
  }

  public static string StartPage_CalendarEntryDlg_Text {
   get {
    return ResourceManager.GetString("StartPage_CalendarEntryDlg_Text", resourceCulture);
   }
  }

  public static string StartPage_CalendarEntryDlg_Title {
   get {
    return ResourceManager.GetString("StartPage_CalendarEntryDlg_Title", resourceCulture);
   }
  }

  public static string StartPage_GotoDateDlg_Cancel {
   get {
    return ResourceManager.GetString("StartPage_GotoDateDlg_Cancel", resourceCulture);
   }
  }

  public static string StartPage_GotoDateDlg_Caption {
   get {
    return ResourceManager.GetString("StartPage_GotoDateDlg_Caption", resourceCulture);
   }
  }

  public static string StartPage_GotoDateDlg_Date {
   get {
    return ResourceManager.GetString("StartPage_GotoDateDlg_Date", resourceCulture);
   }
  }

  public static string StartPage_GotoDateDlg_OK {
   get {
    return ResourceManager.GetString("StartPage_GotoDateDlg_OK", resourceCulture);
   }
  }

  public static string StartView_Calendar_Header {
   get {
    return ResourceManager.GetString("StartView_Calendar_Header", resourceCulture);
   }
  }

  public static string StartView_CalendarContextMenu_Add {
   get {
    return ResourceManager.GetString("StartView_CalendarContextMenu_Add", resourceCulture);
   }
  }

  public static string StartView_CalendarContextMenu_Delete {
   get {
    return ResourceManager.GetString("StartView_CalendarContextMenu_Delete", resourceCulture);
   }
  }

  public static string StartView_CalendarContextMenu_Edit {
   get {
    return ResourceManager.GetString("StartView_CalendarContextMenu_Edit", resourceCulture);
   }
  }

  public static string StartView_CalendarContextMenu_Goto {
   get {
    return ResourceManager.GetString("StartView_CalendarContextMenu_Goto", resourceCulture);
   }
  }

  public static string StartView_CalendarGroupDateFormat {
   get {
    return ResourceManager.GetString("StartView_CalendarGroupDateFormat", resourceCulture);
   }
  }

  public static string StartView_DateFormat {
   get {
    return ResourceManager.GetString("StartView_DateFormat", resourceCulture);
   }
  }

  public static string StartView_DeleteCalendarEntryCaption {
   get {
    return ResourceManager.GetString("StartView_DeleteCalendarEntryCaption", resourceCulture);
   }
  }

  public static string StartView_DeleteCalendarEntryText {
   get {
    return ResourceManager.GetString("StartView_DeleteCalendarEntryText", resourceCulture);
   }
  }

  public static string StartView_Info_Header {
   get {
    return ResourceManager.GetString("StartView_Info_Header", resourceCulture);
   }
  }

  public static string StartView_Info_LinkText {
   get {
    return ResourceManager.GetString("StartView_Info_LinkText", resourceCulture);
   }
  }

  public static string StartView_LastUpdated {
   get {
    return ResourceManager.GetString("StartView_LastUpdated", resourceCulture);
   }
  }

  public static string StartView_Link_Homepage {
   get {
    return ResourceManager.GetString("StartView_Link_Homepage", resourceCulture);
   }
  }

  public static string StartView_Link_Homepage_Hint {
   get {
    return ResourceManager.GetString("StartView_Link_Homepage_Hint", resourceCulture);
   }
  }

  public static string StartView_Link_News {
   get {
    return ResourceManager.GetString("StartView_Link_News", resourceCulture);
   }
  }

  public static string StartView_Link_News_Hint {
   get {
    return ResourceManager.GetString("StartView_Link_News_Hint", resourceCulture);
   }
  }

  public static string StartView_Link_Support {
   get {
    return ResourceManager.GetString("StartView_Link_Support", resourceCulture);
   }
  }

  public static string StartView_Link_Support_Hint {
   get {
    return ResourceManager.GetString("StartView_Link_Support_Hint", resourceCulture);
   }
  }

  public static string StartView_Link_Teamviewer {
   get {
    return ResourceManager.GetString("StartView_Link_Teamviewer", resourceCulture);
   }
  }

  public static string StartView_Link_Teamviewer_Hint {
   get {
    return ResourceManager.GetString("StartView_Link_Teamviewer_Hint", resourceCulture);
   }
  }

  public static string StartView_Link_Workflow {
   get {
    return ResourceManager.GetString("StartView_Link_Workflow", resourceCulture);
   }
  }

  public static string StartView_Link_Workflow_Hint {
   get {
    return ResourceManager.GetString("StartView_Link_Workflow_Hint", resourceCulture);
   }
  }

  public static string StartView_Links_Header {
   get {
    return ResourceManager.GetString("StartView_Links_Header", resourceCulture);
   }
  }

  public static string StartView_Mru_Header {
   get {
    return ResourceManager.GetString("StartView_Mru_Header", resourceCulture);
   }
  }

  public static string StartView_New_Header {
   get {
    return ResourceManager.GetString("StartView_New_Header", resourceCulture);
   }
  }

  public static string StartView_NewButton_Hint {
   get {
    return ResourceManager.GetString("StartView_NewButton_Hint", resourceCulture);
   }
  }

  public static string StartView_NewButtonText {
   get {
    return ResourceManager.GetString("StartView_NewButtonText", resourceCulture);
   }
  }

  public static string StartView_News_Url {
   get {
    return ResourceManager.GetString("StartView_News_Url", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFile_Header {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFile_Header", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFileButton_Hint {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFileButton_Hint", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFileButtonText {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFileButtonText", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFileFromFileList {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFileFromFileList", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFileFromFileListButton_Hint {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFileFromFileListButton_Hint", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFileInBureauButton_Hint {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFileInBureauButton_Hint", resourceCulture);
   }
  }

  public static string StartView_OpenExistingFileInBureauButtonText {
   get {
    return ResourceManager.GetString("StartView_OpenExistingFileInBureauButtonText", resourceCulture);
   }
  }

  public static string StartView_ProgramQuestionsButtonText {
   get {
    return ResourceManager.GetString("StartView_ProgramQuestionsButtonText", resourceCulture);
   }
  }

  public static string StartView_ProgramQuestionsLabel {
   get {
    return ResourceManager.GetString("StartView_ProgramQuestionsLabel", resourceCulture);
   }
  }

  public static string StartView_RegCalendarSection {
   get {
    return ResourceManager.GetString("StartView_RegCalendarSection", resourceCulture);
   }
  }

  public static string StartView_RegisterButtonText {
   get {
    return ResourceManager.GetString("StartView_RegisterButtonText", resourceCulture);
   }
  }

  public static string StartView_RegisterLabel {
   get {
    return ResourceManager.GetString("StartView_RegisterLabel", resourceCulture);
   }
  }

  public static string StartView_RegUserDefinedCount {
   get {
    return ResourceManager.GetString("StartView_RegUserDefinedCount", resourceCulture);
   }
  }

  public static string StartView_RegUserDefinedDeletedEntries {
   get {
    return ResourceManager.GetString("StartView_RegUserDefinedDeletedEntries", resourceCulture);
   }
  }

  public static string StartView_RegUserDefinedPrefix {
   get {
    return ResourceManager.GetString("StartView_RegUserDefinedPrefix", resourceCulture);
   }
  }

  public static string StartView_TechnicalQuestionsButtonText {
   get {
    return ResourceManager.GetString("StartView_TechnicalQuestionsButtonText", resourceCulture);
   }
  }

  public static string StartView_TechnicalQuestionsLabel {
   get {
    return ResourceManager.GetString("StartView_TechnicalQuestionsLabel", resourceCulture);
   }
  }

  public static string StartView_Url_Homepage {
   get {
    return ResourceManager.GetString("StartView_Url_Homepage", resourceCulture);
   }
  }

  public static string StartView_Url_News {
   get {
    return ResourceManager.GetString("StartView_Url_News", resourceCulture);
   }
  }

  public static string StartView_Url_Teamviewer {
   get {
    return ResourceManager.GetString("StartView_Url_Teamviewer", resourceCulture);
   }
  }

  public static string StartView_Url_Workflow {
   get {
    return ResourceManager.GetString("StartView_Url_Workflow", resourceCulture);
   }
  }

  public static string StartView_WebService_Language {
   get {
    return ResourceManager.GetString("StartView_WebService_Language", resourceCulture);
   }
  }

  public static string TeamView_DownloadMessage {
   get {
    return ResourceManager.GetString("TeamView_DownloadMessage", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_Cancel {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_Cancel", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearAttachedFilesInTree {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearAttachedFilesInTree", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearCheckList {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearCheckList", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearControlRisk {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearControlRisk", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearInherentRisk_IfNotSR {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearInherentRisk_IfNotSR", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearInherentRisk_IfSR {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearInherentRisk_IfSR", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearNotConnectedWpFiles {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearNotConnectedWpFiles", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearNotesOnWorkpaper {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearNotesOnWorkpaper", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearPmOnPages {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearPmOnPages", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearSigningOnPages {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearSigningOnPages", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_ClearStatusOnWorkpapers {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_ClearStatusOnWorkpapers", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_Description {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_Description", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_HelpBody {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_HelpBody", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_HelpCaption {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_HelpCaption", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_Ok {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_Ok", resourceCulture);
   }
  }

  public static string TemplateClearOptionsDlg_Title {
   get {
    return ResourceManager.GetString("TemplateClearOptionsDlg_Title", resourceCulture);
   }
  }

  public static string Test1_Caption {
   get {
    return ResourceManager.GetString("Test1_Caption", resourceCulture);
   }
  }

  public static string Test1_Info {
   get {
    return ResourceManager.GetString("Test1_Info", resourceCulture);
   }
  }

  public static string Test2_Caption {
   get {
    return ResourceManager.GetString("Test2_Caption", resourceCulture);
   }
  }

  public static string Test2_Info {
   get {
    return ResourceManager.GetString("Test2_Info", resourceCulture);
   }
  }

  public static string Test3_Caption {
   get {
    return ResourceManager.GetString("Test3_Caption", resourceCulture);
   }
  }

  public static string Test3_Info {
   get {
    return ResourceManager.GetString("Test3_Info", resourceCulture);
   }
  }

  public static string Test4_Caption {
   get {
    return ResourceManager.GetString("Test4_Caption", resourceCulture);
   }
  }

  public static string Test4_Info {
   get {
    return ResourceManager.GetString("Test4_Info", resourceCulture);
   }
  }

  public static string Test5_Caption {
   get {
    return ResourceManager.GetString("Test5_Caption", resourceCulture);
   }
  }

  public static string Test5_Info {
   get {
    return ResourceManager.GetString("Test5_Info", resourceCulture);
   }
  }

  public static string Test6_Caption {
   get {
    return ResourceManager.GetString("Test6_Caption", resourceCulture);
   }
  }

  public static string Test6_Info {
   get {
    return ResourceManager.GetString("Test6_Info", resourceCulture);
   }
  }

  public static string Test7_Caption {
   get {
    return ResourceManager.GetString("Test7_Caption", resourceCulture);
   }
  }

  public static string Test7_Info {
   get {
    return ResourceManager.GetString("Test7_Info", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Caption {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Caption", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Option1 {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Option1", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Option2 {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Option2", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Option3 {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Option3", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Sure1 {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Sure1", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Sure2 {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Sure2", resourceCulture);
   }
  }

  public static string UpdateAllegationsDialog_Sure3 {
   get {
    return ResourceManager.GetString("UpdateAllegationsDialog_Sure3", resourceCulture);
   }
  }

  public static string UserControlHandler_WrongPassword {
   get {
    return ResourceManager.GetString("UserControlHandler_WrongPassword", resourceCulture);
   }
  }

  public static string ViewManagerView_AuditSteps {
   get {
    return ResourceManager.GetString("ViewManagerView_AuditSteps", resourceCulture);
   }
  }

  public static string ViewManagerView_CombinedRisk {
   get {
    return ResourceManager.GetString("ViewManagerView_CombinedRisk", resourceCulture);
   }
  }

  public static string ViewManagerView_Workpaper {
   get {
    return ResourceManager.GetString("ViewManagerView_Workpaper", resourceCulture);
   }
  }

  public static System.Drawing.Bitmap WK_LogotypeImage {
   get {
    object obj = ResourceManager.GetObject("WK_LogotypeImage", resourceCulture);
    return ((System.Drawing.Bitmap)(obj));
   }
  }

  public static string WpDialogs_Close {
   get {
    return ResourceManager.GetString("WpDialogs_Close", resourceCulture);
   }
  }

  public static string WpDialogs_Print {
   get {
    return ResourceManager.GetString("WpDialogs_Print", resourceCulture);
   }
  }

  public static string Www_Faq {
   get {
    return ResourceManager.GetString("Www_Faq", resourceCulture);
   }
  }

  public static string Www_IntStandards {
   get {
    return ResourceManager.GetString("Www_IntStandards", resourceCulture);
   }
  }

  public static string Www_News {
   get {
    return ResourceManager.GetString("Www_News", resourceCulture);
   }
  }

  public static string Www_QualityControl1 {
   get {
    return ResourceManager.GetString("Www_QualityControl1", resourceCulture);
   }
  }

  public static string Www_QualityControl2 {
   get {
    return ResourceManager.GetString("Www_QualityControl2", resourceCulture);
   }
  }

  public static string Www_Report {
   get {
    return ResourceManager.GetString("Www_Report", resourceCulture);
   }
  }

  public static string Www_Search {
   get {
    return ResourceManager.GetString("Www_Search", resourceCulture);
   }
  }

  public static string Www_Shortcuts {
   get {
    return ResourceManager.GetString("Www_Shortcuts", resourceCulture);
   }
  }

  public static string Www_ShowGuide {
   get {
    return ResourceManager.GetString("Www_ShowGuide", resourceCulture);
   }
  }

  public static string Www_TeamViewer {
   get {
    return ResourceManager.GetString("Www_TeamViewer", resourceCulture);
   }
  }

  public static string Www_UserManual {
   get {
    return ResourceManager.GetString("Www_UserManual", resourceCulture);
   }
  }
 }
}
