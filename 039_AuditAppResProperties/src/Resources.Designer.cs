namespace AuditAppRes.Properties {
    /// <summary>
    ///   En typtestad, resurssökningsklass för att söka efter lokalt anpassade strängar osv.
    /// </summary>
    // Den här klassen har skapats automatiskt av StronglyTypedResourceBuilder
    // Klass via verktyget ResGen med en MSBuild-uppgift.
    // För att lägga till eller ta bort en medlem, redigera .ResX-filen och kör sedan ResGen
    // igen med /str, eller skapa om VS-projektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnerar cachelagrad ResourceManager-instans som används av den här klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AuditAppRes.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter CurrentUICulture-egenskapen för aktuell tråd för alla
        ///   resurssökningar som använder den här typtestade resursklassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar {0}_{1}.
        /// </summary>
        public static string AccountRowModelCollect_SplitAccMarkId {
            get {
                return ResourceManager.GetString("AccountRowModelCollect_SplitAccMarkId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar &apos;_&apos;.
        /// </summary>
        public static string AccountRowModelCollect_SplitAccountStr {
            get {
                return ResourceManager.GetString("AccountRowModelCollect_SplitAccountStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Det finns redan en eller flera externa filer med namnet {0}.
        ///
        ///Filer som importeras måste ha unika namn. Är du säker på att du vill ersätta den/de befintliga filerna?.
        /// </summary>
        public static string AttachExternalFileForm_ExternalFileDuplicateQustion {
            get {
                return ResourceManager.GetString("AttachExternalFileForm_ExternalFileDuplicateQustion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Du kan inte koppla mappar, endast filer. Vill du öppna mappen {0} i Utforskaren?.
        /// </summary>
        public static string AttachExternalFileForm_ExternalFileIsFolder {
            get {
                return ResourceManager.GetString("AttachExternalFileForm_ExternalFileIsFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Konvertering ej påbörjad..
        /// </summary>
        public static string AuditConvert_ConversionNotInitialized {
            get {
                return ResourceManager.GetString("AuditConvert_ConversionNotInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Konton.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_AccountsColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_AccountsColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Belopp.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_AmountColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_AmountColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Urvalsfrågan finns i granskningssteget/-en. Vill du bara ta bort den från steget eller från arbetsboken?
        ///
        ///Ja - ta bort från steget
        ///Nej - ta bort från arbetsboken.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_AskRemoveSelectionQueryFromTemplate {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_AskRemoveSelectionQueryFromTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Belopp D/K.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_BothAmountString {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_BothAmountString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Kredit.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_CreditAmountString {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_CreditAmountString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Datum.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_DateColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_DateColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Debet.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_DebitAmountString {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_DebitAmountString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Verifikationsdatum.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_JournalEntryEntryDateString {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_JournalEntryEntryDateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Verifikattyp-nr.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_JournalEntryIdColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_JournalEntryIdColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Verifikattyp.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_JournalIdColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_JournalIdColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Transaktionsdatum.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_LedgerEntryDateString {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_LedgerEntryDateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar MUS.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_MusColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_MusColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Urvalsfråga.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_QueryColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_QueryColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Verifikationstext.
        /// </summary>
        public static string AuditStepSelectionQueriesFrame_TextColumnCaption {
            get {
                return ResourceManager.GetString("AuditStepSelectionQueriesFrame_TextColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Nettoomsättningen saknas..
        /// </summary>
        public static string Diagram_Analysis_NetSalesAreEmpty {
            get {
                return ResourceManager.GetString("Diagram_Analysis_NetSalesAreEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Försäljnings-, adm.- och andra kostnader.
        /// </summary>
        public static string Diagram_Analysis_Overheads {
            get {
                return ResourceManager.GetString("Diagram_Analysis_Overheads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Kostnad för sålda varor.
        /// </summary>
        public static string Diagram_Analysis_Products {
            get {
                return ResourceManager.GetString("Diagram_Analysis_Products", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Årets resultat.
        /// </summary>
        public static string Diagram_Analysis_Result {
            get {
                return ResourceManager.GetString("Diagram_Analysis_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Nettoomsättning.
        /// </summary>
        public static string Diagram_Analysis_Sales {
            get {
                return ResourceManager.GetString("Diagram_Analysis_Sales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Personalkostnader.
        /// </summary>
        public static string Diagram_Analysis_Staff {
            get {
                return ResourceManager.GetString("Diagram_Analysis_Staff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Summa tillgångar.
        /// </summary>
        public static string Diagram_Analysis_TB {
            get {
                return ResourceManager.GetString("Diagram_Analysis_TB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar År.
        /// </summary>
        public static string Diagram_Analysis_XTitle {
            get {
                return ResourceManager.GetString("Diagram_Analysis_XTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar kr.
        /// </summary>
        public static string Diagram_Analysis_YKrTitle {
            get {
                return ResourceManager.GetString("Diagram_Analysis_YKrTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar %.
        /// </summary>
        public static string Diagram_Analysis_YProcTitle {
            get {
                return ResourceManager.GetString("Diagram_Analysis_YProcTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar kr (Tusental).
        /// </summary>
        public static string Diagram_Analysis_YTKrTitle {
            get {
                return ResourceManager.GetString("Diagram_Analysis_YTKrTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Bas konton.
        /// </summary>
        public static string MvAptaTestFrame_BaseAccountsCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_BaseAccountsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Kontrollkonto.
        /// </summary>
        public static string MvAptaTestFrame_ControlAccountCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_ControlAccountCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Checka debet- ..eller kreditpostering.
        /// </summary>
        public static string MvAptaTestFrame_DebitCreaditChoiceCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_DebitCreaditChoiceCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Verifikattyp.
        /// </summary>
        public static string MvAptaTestFrame_JournalIdCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_JournalIdCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Minst saldo på bas-konto i intervallet.
        /// </summary>
        public static string MvAptaTestFrame_LeasteSumOnBaseAccountCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_LeasteSumOnBaseAccountCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Minst saldoavvikelse.
        /// </summary>
        public static string MvAptaTestFrame_LeastSumDeviationCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_LeastSumDeviationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar  Antal godkända poster.
        /// </summary>
        public static string MvAptaTestFrame_NumberOfApprovedJournalEntriesCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_NumberOfApprovedJournalEntriesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Antal underkända poster.
        /// </summary>
        public static string MvAptaTestFrame_NumberOfRejectedJournalEntriesCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_NumberOfRejectedJournalEntriesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar %.
        /// </summary>
        public static string MvAptaTestFrame_PercentageCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_PercentageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Period (YYMM).
        /// </summary>
        public static string MvAptaTestFrame_PeriodCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_PeriodCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Urvalsfrågor.
        /// </summary>
        public static string MvAptaTestFrame_QueryCaption {
            get {
                return ResourceManager.GetString("MvAptaTestFrame_QueryCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Filer (*.{0})|*.{0}|Alla filer (*.*)|*.*.
        /// </summary>
        public static string MvAssignmentEntryView_FileFilterString_SharePart1 {
            get {
                return ResourceManager.GetString("MvAssignmentEntryView_FileFilterString_SharePart1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Filer ({0})|{0}.
        /// </summary>
        public static string MvAssignmentEntryView_FileFilterString_SharePart2 {
            get {
                return ResourceManager.GetString("MvAssignmentEntryView_FileFilterString_SharePart2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Backup.
        /// </summary>
        public static string MvAssignmentEntryView_FileShareBackupExtension {
            get {
                return ResourceManager.GetString("MvAssignmentEntryView_FileShareBackupExtension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Hittar inte dokumentkoden i arbetsboken! Kontakta support..
        /// </summary>
        public static string MvAuditStepModels_CanNotFindAuditStepRef {
            get {
                return ResourceManager.GetString("MvAuditStepModels_CanNotFindAuditStepRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Det finns inget i mallbiblioteket för spara granskningssteget..
        /// </summary>
        public static string MvAuditStepModels_NothingToSaveInAuditStepTemplate {
            get {
                return ResourceManager.GetString("MvAuditStepModels_NothingToSaveInAuditStepTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Vill du ta bort den markerade grafen?.
        /// </summary>
        public static string MvDiagram_AnalysisFrame_DeleteAGraph {
            get {
                return ResourceManager.GetString("MvDiagram_AnalysisFrame_DeleteAGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Diagramalternativ är ej valt..
        /// </summary>
        public static string MvDiagram_AnalysisFrame_NoDiagramModel {
            get {
                return ResourceManager.GetString("MvDiagram_AnalysisFrame_NoDiagramModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Kartläggning av påståenden..
        /// </summary>
        public static string MvDocumentationGuide_RisksAreSetOnAccountClaimsStr {
            get {
                return ResourceManager.GetString("MvDocumentationGuide_RisksAreSetOnAccountClaimsStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Test av systemet för intern kontroll..
        /// </summary>
        public static string MvDocumentationGuide_TestOfInternalControlsStr {
            get {
                return ResourceManager.GetString("MvDocumentationGuide_TestOfInternalControlsStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar U Godkänd mot huvudbok/redovisning 
        ///OSB Definitiv för huvudbok enligt påbörjad revision 
        ///G Godkänd för huvudbok 
        ///X Definitiv för huvudbok 
        ///&amp; Stämmer med huvudbok
        ///!  Ej avstämt mot huvudbok 
        ///$ Ej godkänd för huvudbok 
        ///N Granskad av ansvarig revisor .
        /// </summary>
        public static string MvDocumentationGuide_UseAptaDocumentationStr {
            get {
                return ResourceManager.GetString("MvDocumentationGuide_UseAptaDocumentationStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Bedömning av risk..
        /// </summary>
        public static string MvDocumentationGuide_UseSpecialRiskStr {
            get {
                return ResourceManager.GetString("MvDocumentationGuide_UseSpecialRiskStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Lås postningen.
        /// </summary>
        public static string MvErrorOnPostForm_LockButtonCaption {
            get {
                return ResourceManager.GetString("MvErrorOnPostForm_LockButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Lås upp postningen.
        /// </summary>
        public static string MvErrorOnPostForm_UnLockButtonCaption {
            get {
                return ResourceManager.GetString("MvErrorOnPostForm_UnLockButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Sid {0}.
        /// </summary>
        public static string MvNavigationTree_PageNumberString {
            get {
                return ResourceManager.GetString("MvNavigationTree_PageNumberString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar  Urvals-&amp;frågor.
        /// </summary>
        public static string MvWorkPaper_SelectionQueriesOnPostGroupCaption {
            get {
                return ResourceManager.GetString("MvWorkPaper_SelectionQueriesOnPostGroupCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Konto.
        /// </summary>
        public static string PrintAccountsBalances_Account {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Endast konton med saldon.
        /// </summary>
        public static string PrintAccountsBalances_AccountsWithoutZeroBalances {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_AccountsWithoutZeroBalances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Kontrollsummor: (MUS).
        /// </summary>
        public static string PrintAccountsBalances_Checksums {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_Checksums", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Ingående balans.
        /// </summary>
        public static string PrintAccountsBalances_IncomingBalance {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_IncomingBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Namn.
        /// </summary>
        public static string PrintAccountsBalances_Name {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Utgående balans.
        /// </summary>
        public static string PrintAccountsBalances_OutgoingBalance {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_OutgoingBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Utskrift av saldobalans.
        /// </summary>
        public static string PrintAccountsBalances_PrintCaption {
            get {
                return ResourceManager.GetString("PrintAccountsBalances_PrintCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Se bilaga.
        /// </summary>
        public static string PrintPlanning_SeeAttachment {
            get {
                return ResourceManager.GetString("PrintPlanning_SeeAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Skapa rapportrubrik.
        /// </summary>
        public static string PrintReportGeneratorSettingsForm_CreateReportHeader {
            get {
                return ResourceManager.GetString("PrintReportGeneratorSettingsForm_CreateReportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar  Urvalsfrågorna kommer att uppdateras med informationen som finns registrerad på filerna i revisionsplanens mappstruktur.
        ///
        ///Vill du fortsätta?.
        /// </summary>
        public static string ReAptaSelectionType_QueryTreesPostConnectionString {
            get {
                return ResourceManager.GetString("ReAptaSelectionType_QueryTreesPostConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Det finns inget dokument att läsa in från..
        /// </summary>
        public static string RecordStreamMessageDatabase_MsgDontExist {
            get {
                return ResourceManager.GetString("RecordStreamMessageDatabase_MsgDontExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Skapa och ändra standardtexter.
        /// </summary>
        public static string SentenceMenuBuilder_CreateAndChangeStandardTexts {
            get {
                return ResourceManager.GetString("SentenceMenuBuilder_CreateAndChangeStandardTexts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Alla filer (*.*)|*.*.
        /// </summary>
        public static string SharedFileListForm_AllMaskCaption {
            get {
                return ResourceManager.GetString("SharedFileListForm_AllMaskCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Alla Weltabex filer (*.wka20;*.wka)|*.wka20;*.wka.
        /// </summary>
        public static string SharedFileListForm_AllWKAFiles {
            get {
                return ResourceManager.GetString("SharedFileListForm_AllWKAFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Delad arbetsbok.
        /// </summary>
        public static string SharedFileListForm_CaptionText {
            get {
                return ResourceManager.GetString("SharedFileListForm_CaptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar OBSERVERA! Arbetsboken är tidigare är sammanslagen med andra granskare men saknar visst information i namnknuten och kommentarer. Tänk på att se till att informationen finns med i alla delade arbetsböcker!.
        /// </summary>
        public static string SharedFileListForm_MergeInfo {
            get {
                return ResourceManager.GetString("SharedFileListForm_MergeInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Organisera filerna.
        /// </summary>
        public static string SharedFileListForm_OrgMaskCaption {
            get {
                return ResourceManager.GetString("SharedFileListForm_OrgMaskCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar  Filen är exakt identisk mot den som tidigare är registrerad på den externa filen.
        ///
        ///Ingen information uppdateras..
        /// </summary>
        public static string SieUtils_CrcSame_NoImportOfSameFile {
            get {
                return ResourceManager.GetString("SieUtils_CrcSame_NoImportOfSameFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Kunde inte hitta någon arbetsskafare i tilldelningslistan.
        /// </summary>
        public static string SignatureFrame_FailToFindUsersInAssignmentList {
            get {
                return ResourceManager.GetString("SignatureFrame_FailToFindUsersInAssignmentList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Befattning saknas i tilldelningslistan..
        /// </summary>
        public static string SignatureFrame_NoPosInAssignment {
            get {
                return ResourceManager.GetString("SignatureFrame_NoPosInAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Mallbiblioteket är tomt.
        /// </summary>
        public static string TemplateGuideForm_TemplateLibrayIsEmpty {
            get {
                return ResourceManager.GetString("TemplateGuideForm_TemplateLibrayIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letar upp en lokaliserad sträng som liknar Mallbiblioteket är tomt.
        /// </summary>
        public static string TemplateGuideFormDan_TemplateLibrayIsEmpty {
            get {
                return ResourceManager.GetString("TemplateGuideFormDan_TemplateLibrayIsEmpty", resourceCulture);
            }
        }
    }
}
