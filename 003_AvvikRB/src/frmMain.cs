/*
 * Runs a step-by-step wizard, hosted as a UserControl, that collects audit answers and prepares
 * Swedish audit-report wording. The constructor reads company and engagement facts from
 * QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler and turns the host's six-character
 * dates into yyyy-MM-dd text. It then calls UpdateData, which chooses phrase fragments held in
 * string fields: singular or plural, group or single company, profit or loss. The Prev and Next
 * buttons and Accordion_ChangeSection move between vNavPane items 0 to 8. While bResultIsLocked is
 * true, Accordion_ChangeSection recalculates the status of the section being left or, on Section8,
 * the result. The constructor and UpdateData write shared fields such as year, month, day and
 * CalendarYear in a set order, so reordering those calls changes the financial-year wording.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using System.Xml;
using System.Xml.XPath;
using CompDataUnit;
using AuditStorageUnit;
namespace AvvikRB 

{ 
    public partial class frmMain : UserControl
    {
        /// <summary>
        /// Heading and body strings for the first part of the result, grouped by subsection. All
        /// start empty.
        /// </summary>
        private String del1_prolog = "";
        private String del1_grund_rubrik = "";
        private String del1_uttalanden_rubrik = "";
        private String del1_ovriga_upplysningar_rubrik = "";
        private String del1_fortsatt_drift_rubrik = "";
        private String del1_sarskilda_upplysningar_rubrik = "";
        private String del1_grund_text = "";
        private String del1_uttalanden_text = "";
        private String del1_uttalanden_text_rattvisande_bild = "";
        private String del1_uttalanden_text_faststallande = "";
        private String del1_ovriga_upplysningar_text = "";
        private String del1_fortsatt_drift_text = "";
        private String del1_sarskilda_upplysningar_text = "";
         
        /// <summary>
        /// Heading and body strings for the second part of the result. Like the first-part strings,
        /// they start empty.
        /// </summary>
        private String del2_prolog = "";
        private String del2_grund_rubrik = "";
        private String del2_uttalanden_rubrik = "";
        private String del2_anmarkning_rubrik = "";
        private String del2_grund_text = "";
        private String del2_uttalanden_text = "";
        private String del2_uttalanden_text_resultatdisposition = "";
        private String del2_uttalanden_text_ansvarsfrihet = "";
        private String del2_anmarkning_text = "";

        private bool unusedFlag2 = false;
        private bool unusedFlag3 = false;
        private bool unusedFlag4 = false;
        private bool unusedFlag6 = false;
        /// <summary>
        /// Starts true. While it stays true, Accordion_ChangeSection calls SetSectionStatus for
        /// each section left and SetResult on entering Section8. When it is false, neither call
        /// runs, so the result boxes keep their current text.
        /// </summary>
        private bool bResultIsLocked = true;
        
        /// <summary>
        /// One list per wizard section 1 to 7. The constructor assigns a fresh ArrayList to each
        /// again after InitializeComponent, replacing the instances created here.
        /// </summary>
        private ArrayList StatusListSection1 = new ArrayList();
        private ArrayList StatusListSection2 = new ArrayList();
        private ArrayList StatusListSection3 = new ArrayList();
        private ArrayList StatusListSection4 = new ArrayList();
        private ArrayList StatusListSection5 = new ArrayList();
        private ArrayList StatusListSection6 = new ArrayList();
        private ArrayList StatusListSection7 = new ArrayList();

        /// <summary>
        /// Index of the section most recently entered, starting at Section0.
        /// Accordion_ChangeSection passes it to SetSectionStatus on the next change, so status is
        /// always computed for the section being left, not the one being opened.
        /// </summary>
        private int prevSection = 0;
        private bool bAvstyrkResDisp = false;
        private bool bVarkenTillAvstyrkResDisp = false;
        private string FortsDriftDefaultText = "Utan att det påverkar mina uttalanden ovan vill jag fästa uppmärksamhet på förvaltningsberättelsen (och not x) i årsredovisningen, av vilka framgår…";


       
        ///////////// XML-stuff
        private XmlNodeList Headers;
        private XmlNodeList Texts;

        public string OrgNo = "";
        public string CompName;





        //add variables
        private System.DateTime YearStartDate;
        private System.DateTime YearEndDate;
        private string CompNameOrGroup = "";
        private string entityPronoun = "";
        /// <summary>
        /// Filled from the host in the constructor. UpdateData reads it to choose pronouns: false
        /// selects the vi/vår/oss set, true selects the jag/min/mig set.
        /// </summary>
        public bool MultipleAuditors = true;
        public bool Profit = false;
        public bool MultipleBoardmembers = false;
        public bool Koncern = false;
        public bool VD = false;
        public bool CashFlow = false;
        public string ResultQualifier = "";
        public bool AnotherAccountant = false;
        public bool NoAuditLastYear = false;
        public string DatePreviousAuditReport = "";
        public bool Utdelning = false;
        public bool UtdelningMedStadganden = false;
        public string txtDispositioner = "";

        private string strMbKc = "";
        private string strMbKc1 = "";
        private string strMbKc2 = "";
        private string strMbKc3 = "";
        /// <summary>
        /// The pronoun and phrase fields start with the singular forms. UpdateData overwrites all
        /// of them on every run, so these initial values only last until the constructor calls
        /// UpdateData.
        /// </summary>
        private string strDess_Dessas = "dess";
        private string strJag_Vi = "jag";
        private string strMin_Var = "min";
        private string strMitt_Vårt = "mitt";
        private string strVersalMitt_Vårt = "Mitt";
        private string strMina_Våra = "mina";
        private string strMig_Oss = "mig";
        private string strVersalJag_Vi = "Jag";
        /// <summary>
        /// Set by UpdateData from Profit to one of two verb phrases, for either the profit or the
        /// loss.
        /// </summary>
        private string strVinst_Forlust = "behandlar förlusten";
        /// <summary>
        /// UpdateData sets both fields from MultipleBoardmembers. The false branch stores the
        /// plural noun and "någon styrelseledamot", the true branch the singular forms.
        /// </summary>
        private string strLedamot_Ledamoter = "ledamot";
        private string strLedamot_Ledamoter2 = "styrelseledamoten";
        private string strVD = "";
        private string strVD2 = "";
        
        
   


        //file variables
        public string startdt = "";
        public string stopdt = "";
        public string cqFileMaskName = "{27DAB73D-0CDA-4949-B8DB-7C0C4C822C99}";
        public string TempDirectory = "";

        private Boolean FleraLydelser_del_1 = false;
        private Boolean MessageAlreadyShown_del_1 = false;
        private Boolean FleraLydelser_del_2 = false;
        private Boolean MessageAlreadyShown_del_2 = false;


        private Process pdfReaderProcess = null;

        private string strFaststallande = "";

        /// <summary>
        /// Set to true at the end of every UpdateData call, which includes the call made during
        /// construction.
        /// </summary>
        private Boolean IsDirty = false;
        private Boolean btnCloseCalled = false;
        private StringBuilder settingsBuilder;
        /// <summary>
        /// Receives the host's saved user input in the constructor before LoadSettings runs. The
        /// companion settingsBuilder is only created right before that call.
        /// </summary>
        public string settings = "";

        /// <summary>
        /// Indexed by position. Entries 0 and 1 are empty strings, so real example labels begin at
        /// index 2.
        /// </summary>
        private string[] ExampleStrings = {"", "", "Förbjudet lån", "Sen årsredovisning", "Kontrollbalansräkning inte upprättad", "Kontrollbalansräkning inte upprättad – upplysning saknas i ÅR", "Kontrollbalansräkning har inte upprättats, kapitalet är återställt", "Första kontrollstämma har inte hållits", "Andra kontrollstämma har inte hållits", "Andra kontrollstämma har beslutat om fortsatt drift", "Förvaltningsberättelsen innehåller inte uppgift om kontrollbalansräkning", "Antagande om fortsatt drift"};

        /// <summary>
        /// Set only when the constructor can parse the dates. UpdateData uses iEndYearMinus1 as the
        /// previous year's label in the calendar-year case, so it stays 0 if parsing failed.
        /// </summary>
        int iStartYearMinus1 = 0;
        int iEndYearMinus1 = 0;
        string str_this_financial_year = "";
        string str_previous_financial_year;

        /// <summary>
        /// Shared scratch fields for date parts. The constructor first fills year, month and day
        /// from the start date, then overwrites them with the end date. Later it reparses both text
        /// boxes, putting the start parts here and the end parts in year2, month2 and day2.
        /// </summary>
        string startdate = "";
        string enddate = "";
        string year = "";
        string month = "";
        string day = "";

        /// <summary>
        /// End-date parts, filled only by the constructor's second parsing step. Until then they
        /// are empty strings.
        /// </summary>
        string year2 = "";
        string month2 = "";
        string day2 = "";

        /// <summary>
        /// Becomes true only when the start and end dates are January 1 and December 31 of the same
        /// year. Nothing in this class sets it back to false.
        /// </summary>
        bool CalendarYear = false;
        string FinYear = "";
 
        bool Inget_Uttalande_Del_1 = false; 
        bool Inget_Uttalande_Del_2 = false; 
        bool Inget_Uttalande_Del_2_Dispositioner = false; 
        bool Inget_Uttalande_Del_2_Ansvarsfrihet = false; 
        
        string strInledning_Del_1 = "";
        string strInledning_Del_2 = "";
        string strRevisors_Ansvar_Del_1 = "";
        string strRevisors_Ansvar_Del_2 = "";

        /// <summary>
        /// The host dates rewritten as "yyyy-MM-dd". The constructor puts them into the read-only
        /// date boxes.
        /// </summary>
        private string startDateFromApp = "";
        private string endDateFromApp = "";

        private frmMain.CloseHostFormEventHandler closeFormHandler;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        public VIBlend.WinForms.Controls.vNavPane vNavPane1;
        private VIBlend.WinForms.Controls.vNavPaneItem Section1;
        private VIBlend.WinForms.Controls.vNavPaneItem Section2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.RadioButton radio_section1_errors;
        private System.Windows.Forms.RadioButton radio_section1_no_errors;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txt_section1;
        private System.Windows.Forms.RadioButton radio_section2_errors;
        private System.Windows.Forms.RadioButton radio_section2_no_errors;
        private VIBlend.WinForms.Controls.vNavPaneItem Section3;
        private VIBlend.WinForms.Controls.vNavPaneItem Section4;
        private VIBlend.WinForms.Controls.vNavPaneItem Section5;
        private VIBlend.WinForms.Controls.vNavPaneItem Section6;
        private VIBlend.WinForms.Controls.vNavPaneItem Section7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radio_section2_crucial_error;
        private System.Windows.Forms.RadioButton radio_section2_no_crucial_error;
        private System.Windows.Forms.TextBox txt_section2_amount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txt_section2;
        private System.Windows.Forms.RadioButton radio_section3_errors;
        private System.Windows.Forms.RadioButton radio_section3_no_errors;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_section3_amount;
        public System.Windows.Forms.TextBox txt_section3;
        private System.Windows.Forms.RadioButton radio_section3_crucial_error;
        private System.Windows.Forms.RadioButton radio_section3_no_crucial_error;
        private System.Windows.Forms.RadioButton radio_section4_need_for_information;
        private System.Windows.Forms.RadioButton radio_section4_no_need_for_information;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txt_section4_special_information;
        private VIBlend.WinForms.Controls.vNavPaneItem Section0;
        private System.Windows.Forms.RadioButton radioButton15;
        private System.Windows.Forms.RadioButton radio_section5_resultatdisposition_ok;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txt_section5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radio_1_3;
        private System.Windows.Forms.RadioButton radio_1_2;
        private System.Windows.Forms.RadioButton radio_1_1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radio_4_3;
        private System.Windows.Forms.RadioButton radio_4_2;
        private System.Windows.Forms.RadioButton radio_4_1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radio_3_3;
        private System.Windows.Forms.RadioButton radio_3_2;
        private System.Windows.Forms.RadioButton radio_3_1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radio_2_3;
        private System.Windows.Forms.RadioButton radio_2_2;
        private System.Windows.Forms.RadioButton radio_2_1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radio_section6_ansvarsfrihet_not_ok;
        private System.Windows.Forms.RadioButton radio_section6_ansvarsfrihet_ok;
        private System.Windows.Forms.RadioButton radio_section7_remarks;
        private System.Windows.Forms.RadioButton radio_section7_no_remarks;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox combo_section7_remarks;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txt_section7;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.RadioButton radioButton17;
        private System.Windows.Forms.RadioButton radio_section5_resultatdisposition_not_ok;
        private System.Windows.Forms.RadioButton radio_section5_resultatdisposition_neither_ok_or_not;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnHelp;
        private VIBlend.WinForms.Controls.vNavPaneItem Section8;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_resultat_del1;
        private System.Windows.Forms.TabPage tab_resultat_del2;
        private System.Windows.Forms.TextBox result_1SarskildUppT;
        private System.Windows.Forms.TextBox result_1SarskildUppR;
        private System.Windows.Forms.TextBox result_1UttT;
        private System.Windows.Forms.TextBox result_1UttR;
        private System.Windows.Forms.TextBox result_1GrundT;
        private System.Windows.Forms.TextBox result_1GrundR;
        private System.Windows.Forms.TextBox result_2AnmT;
        private System.Windows.Forms.TextBox result_2AnmR;
        private System.Windows.Forms.TextBox result_2UttT;
        private System.Windows.Forms.TextBox result_2UttR;
        private System.Windows.Forms.TextBox result_2GrundT;
        private System.Windows.Forms.TextBox result_2GrundR;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txt_section4_general_information;
        private System.Windows.Forms.TextBox result_1OvrigUppT;
        private System.Windows.Forms.TextBox result_1OvrigUppR;
        private System.Windows.Forms.GroupBox groupResult;
        private System.Windows.Forms.CheckBox chk_edit_result;
        private System.Windows.Forms.TextBox txtOrgNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.TextBox txtYearEndDate;
        private System.Windows.Forms.TextBox txtYearStartDate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbo_section0;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.TextBox txtExampleDescription;
        private System.Windows.Forms.Label lbl_section1;
        private System.Windows.Forms.Label lbl_section2;
        private System.Windows.Forms.Label lbl_section3;
        private System.Windows.Forms.Button btnFARExempel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.CheckBox chk_section_2_BR;
        private System.Windows.Forms.CheckBox chk_section_2_RR;
        private System.Windows.Forms.CheckBox chk_section_3_BR;
        private System.Windows.Forms.CheckBox chk_section_3_RR;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.CheckBox chkMultipleRemarks;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt_section4_fortsatt_drift;
        private System.Windows.Forms.TextBox result_1FortsattDriftR;
        private System.Windows.Forms.TextBox result_1FortsattDriftT;
        private System.Windows.Forms.RadioButton radio_section6_ansvarsfrihet_neither_ok_or_not;
        private System.Windows.Forms.RichTextBox Section6_MsgBox;

        /// <summary>
        /// Recomputes the financial-year labels and every grammar fragment from the current flag
        /// fields, writes the company name into its box, and may prefill the comparatives text. It
        /// must run after the flags are loaded, because every branch reads them.
        /// </summary>
        private void UpdateData()
        {

            TAuditStorageUnit Storage;
            // Storage is only needed for the non-calendar-year branch, where TCompData supplies
            // the whole-period labels.
            Storage = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetAuditStorageUnitQu();

            // Calendar-year test. For example, 2024-01-01 to 2024-12-31 gives
            // str_this_financial_year "2024", the previous year from iEndYearMinus1 ("2023" if
            // parsing succeeded) and FinYear "år 2024". During construction year2, month2 and day2
            // are still empty here, so the else branch is taken until the constructor repeats this
            // test itself.
            if (year == year2 && month == "01" && day == "01" && month2 == "12" && day2 == "31")
            {
                str_this_financial_year = year;
                str_previous_financial_year = iEndYearMinus1.ToString();
                CalendarYear = true;
            }
            else
            {
                // Index 1 asks for the current period and index 2 for the previous one. The texts
                // built in NoAuditOrOtherAuditorLastYear use these strings as returned.
                str_this_financial_year = TCompData.GetWholeFinancialYear(Storage, 1);
                str_previous_financial_year = TCompData.GetWholeFinancialYear(Storage, 2);
            }


            // FinYear either names a plain year ("år 2024") or prefixes "räkenskapsåret" to the
            // whole period label from storage.
            if (CalendarYear)
                FinYear = "år " + year;
            else
                FinYear = "räkenskapsåret " + str_this_financial_year;

            


        // The name must be in the text box before the non-group branch below, because that branch
        // builds the possessive form from txtCompanyName.Text, not from CompName.
        txtCompanyName.Text = CompName;

           

            // Group mode adds the parent-and-group phrases. Single-company mode empties them, so
            // the same sentence templates can be concatenated in both cases without extra checks.
            if (Koncern)
            {
                strMbKc = " och koncernredovisningens";
                strMbKc1 = " och koncernredovisningen";
                strMbKc2 = "moderbolagets och koncernens";
                strMbKc3 = " för moderbolaget och koncernen";
                strDess_Dessas = "dessas";
                entityPronoun = " de";
                CompNameOrGroup = strMbKc2; //"moderbolagets och koncernens";
            }
            else
            {
                strMbKc = "";
                strMbKc1 = "";
                strMbKc2 = "";
                strMbKc3 = "";
                strDess_Dessas = "dess";
                entityPronoun = " den";
                // Possessive by appending "s". For example, a company named "Alfa AB" becomes
                // "Alfa ABs".
                CompNameOrGroup = txtCompanyName.Text + "s";
            }


            // Either " och kassaflöde" or an empty string, meant to be appended directly after the
            // result wording.
            if (this.CashFlow) this.ResultQualifier = " och kassaflöde"; else this.ResultQualifier = "";


            // MultipleAuditors false picks the vi/vår/vårt/våra/oss forms and true picks the
            // jag/min/mitt/mina/mig forms. Both the lowercase and capitalised variants are set
            // together, so sentences can start with either.
            if (MultipleAuditors == false)
            {
                strJag_Vi = "vi";
                strMin_Var = "vår";
                strMig_Oss = "oss";
                strVersalJag_Vi = "Vi";
                strVersalMitt_Vårt = "Vårt";
                strMitt_Vårt = "vårt";
                strMina_Våra = "våra";
            }
            else
            {
                strJag_Vi = "jag";
                strMin_Var = "min";
                strMig_Oss = "mig";
                strVersalJag_Vi = "Jag";
                strVersalMitt_Vårt = "Mitt";
                strMitt_Vårt = "mitt";
                strMina_Våra = "mina";
            }


            // Profit selects between two verb phrases. The board-member and VD fields below follow
            // the same pattern of one flag picking one of two fixed strings.
            if (Profit) strVinst_Forlust = "disponerar vinsten"; else strVinst_Forlust = "behandlar förlusten";
            if (MultipleBoardmembers == false)
            {
                strLedamot_Ledamoter = "ledamöter";
                strLedamot_Ledamoter2 = "någon styrelseledamot";
            }
            else
            {
                strLedamot_Ledamoter = "ledamot";
                strLedamot_Ledamoter2 = "styrelseledamoten";

            }
            // Leading spaces in these phrases let them be appended straight after a preceding
            // word. When VD is false they become empty so the sentence reads without them.
            if (VD)
            {
                this.strVD = " och verkställande direktören";
                this.strVD2 = " och verkställande direktörens";
            }
            else
            {
                this.strVD = "";
                this.strVD2 = "";
            }


            // Only when last year had another auditor or no audit is the comparatives text
            // prefilled and Section4 enabled.
            if (AnotherAccountant || NoAuditLastYear)
                NoAuditOrOtherAuditorLastYear();
            // Marks the form as changed on every call, even when no flag affected the output.
            IsDirty = true;


        }//end UpdateData


        /// <summary>
        /// Puts a standard sentence about last year's audit into the general-information box and
        /// opens Section4 with "need for information" selected. AnotherAccountant wins when both
        /// flags are true.
        /// </summary>
        private void NoAuditOrOtherAuditorLastYear()
        {
            // Sentence for a previous audit done by another auditor. It reads
            // DatePreviousAuditReport and the previous-year label as they stand, so an empty date
            // leaves a gap in the sentence.
            string text1 = "Revisionen av årsredovisningen" + strMbKc1 + " för räkenskapsåret " + this.str_previous_financial_year + " har utförts av en annan revisor som lämnat en revisionsberättelse daterad " + DatePreviousAuditReport + " med omodifierade uttalanden i Rapport om årsredovisningen" + strMbKc1 + ".";
            // Sentence for an unaudited previous year. It names both the previous and the current
            // period labels.
            string text2 = "Årsredovisningen" + strMbKc1 + " för räkenskapsåret " + this.str_previous_financial_year + " har inte varit föremål för revision och någon revision av jämförelsetalen i årsredovisningen" + strMbKc1 + " för räkenskapsåret " + this.str_this_financial_year + " har därmed inte utförts.";

            if (this.AnotherAccountant == true)
            {
                // The box is overwritten only if it lacks the marker phrase. Text the user has
                // edited but that still contains the phrase is kept, and repeated UpdateData calls
                // do not replace it.
                if (this.txt_section4_general_information.Text.Contains("lämnat en revisionsberättelse daterad") == false)
                {
                    {
                        this.txt_section4_general_information.Text = text1;
                    }
                }
            }
            else if (this.NoAuditLastYear == true)
            {
                // Same guard for the no-audit case, keyed on its own marker phrase, so switching
                // between the two cases replaces the other case's text.
                if (this.txt_section4_general_information.Text.Contains("har inte varit föremål för revision") == false)
                {
                    {
                        this.txt_section4_general_information.Text = text2;
                    }
                }
            }
            // Runs in either case, even if the box already held the text, so Section4 is always
            // reachable once one of the flags is set.
            Section4.Enabled = true;
            radio_section4_need_for_information.Checked = true;
        }//end NoAuditOrOtherAuditorLastYear

        /// <summary>
        /// Moves to the nearest earlier item when it is enabled. The downward scan finds the
        /// expanded item; if the item before it is disabled, nothing is selected.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Starts at index 8 and stops at 1, because index 0 has no earlier item. Pressing Prev
            // on Section0 therefore does nothing.
            for (int i = 8; i > 0; i--)
            {
                if (vNavPane1.Items[i].IsExpanded == true)
                {
                    // Only the directly preceding item is tried. Disabled sections are not skipped
                    // over to reach an earlier enabled one.
                    if (vNavPane1.Items[i - 1].Enabled == true)
                    {
                        vNavPane1.SelectItem(i - 1);
                        btnNext_UpdateEnabled();
                        return;
                    }
                }
            }
        }//end btnPrev_Click

        /// <summary>
        /// Mirrors btnPrev_Click. It finds the expanded item and selects the next one only if it is
        /// enabled, then refreshes btnNext's enabled state for the new position.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {

            // The bound of 8 keeps i + 1 within items 0 to 8, so on Section8 the loop finds no
            // match and nothing happens.
            for (int i = 0; i < 8; i++)
            {
                if (vNavPane1.Items[i].IsExpanded == true)
                {
                    if (vNavPane1.Items[i + 1].Enabled == true)
                    {
                        vNavPane1.SelectItem(i + 1);
                        btnNext_UpdateEnabled();
                        return;
                    }

                }
            }

        }//end btnNext_Click



        /// <summary>
        /// Sets btnNext.Enabled from whether the item after the expanded one is enabled. If
        /// Section8 is expanded, no index matches and the button keeps its previous state.
        /// </summary>
        private void btnNext_UpdateEnabled()
        {

            for (int i = 0; i < 8; i++)
            {
                if (vNavPane1.Items[i].IsExpanded == true)
                {
                    if (vNavPane1.Items[i + 1].Enabled == true)
                    {
                        btnNext.Enabled = true;
                        return;
                    }
                    else
                    {
                        btnNext.Enabled = false;
                        return;
                    }

                }
            }

        }//end btnNext_UpdateEnabled

        /// <summary>
        /// Handles item changes by name, so renaming a vNavPane item in the designer silently
        /// removes it from this switch.
        /// </summary>
        private void Accordion_ChangeSection(object sender, VIBlend.WinForms.Controls.vNavItemEventArgs e)
        {

            switch (e.Item.Name)
            {
                case "Section0":
                    {
                        // Status is computed for prevSection, the section being left, before
                        // prevSection is updated to the new one. Sections 0 to 7 all repeat this
                        // pattern and hide the result group.
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);

                        groupResult.Visible = false;
                        prevSection = 0;

                        break;
                    }
                case "Section1":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 1;
                        break;
                    }
                case "Section2":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 2;

                        break;
                    }
                case "Section3":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 3;

                        break;
                    }
                case "Section4":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 4;

                        break;
                    }
                case "Section5":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 5;

                        break;
                    }
                case "Section6":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 6;

                        break;
                    }
                case "Section7":
                    {
                        if (bResultIsLocked)
                            SetSectionStatus(prevSection);
                        
                        groupResult.Visible = false;
                        prevSection = 7;

                        break;
                    }
                // Entering Section8 shows the result group and rebuilds it through SetResult,
                // instead of calling SetSectionStatus for the section being left.
                case "Section8":
                    {
                        groupResult.Visible = true;
                        this.vNavPane1.Refresh();

                        {
                            // When bResultIsLocked is false, SetResult is skipped and prevSection
                            // is still set to 8.
                            if (bResultIsLocked)
                            {
                                SetResult();
                            }
                            prevSection = 8;

                        }


                        break;
                    }
            }
        }

        /// <summary>
        /// Normalises the typed start date. On a parse failure StringToDate returns the default
        /// DateTime, and its short-date text replaces what was typed.
        /// </summary>
        private void txtYearStartDate_Leave(object sender, EventArgs e)
        {
            YearStartDate = StringToDate(txtYearStartDate.Text);
            // Rewrites the box in the current culture's short-date format, which may differ from
            // the yyyy-MM-dd form the constructor writes.
            txtYearStartDate.Text = YearStartDate.ToShortDateString();
        }

        private void txtYearEndDate_Leave(object sender, EventArgs e)
        {
            YearEndDate = StringToDate(txtYearEndDate.Text);
            txtYearEndDate.Text = YearEndDate.ToShortDateString();
        }

        /// <summary>
        /// Converts text to a date. An empty string or a failed parse returns the default DateTime,
        /// and only a parse failure shows a message box.
        /// </summary>
        private DateTime StringToDate(string s)
        {
            // The default DateTime, the year-1 minimum value, is returned unchanged for empty
            // input or after the catch.
            DateTime date = new DateTime();
            try
            {
                if (s != "")
                {
                    // Accepts compact eight-digit input. For example, "20240131" becomes
                    // "202401-31" and then "2024-01-31"; the later insert goes first so the
                    // earlier position is not shifted. Eight-character non-numeric text makes
                    // int.Parse throw, which the catch below handles.
                    if (!s.Contains('-') && s.Length == 8 && int.Parse(s) > 10000000)
                    {
                        s = s.Insert(6, "-");
                        s = s.Insert(4, "-");
                    }
                    // DateTime.Parse uses the current culture, so forms other than yyyy-MM-dd may
                    // be read differently on other machines.
                    date = DateTime.Parse(s);
                }
            }
            catch (Exception)
            {
                // Shown for any exception, including the int.Parse failure above, and then the
                // default date is returned.
                MessageBox.Show("Datumet är inte av rätt format. Formatet ska vara: YYYY-MM-DD.", "Guide för revisionsberättelse");
            }
            // Callers cannot tell a failed parse from empty input except by comparing against the
            // default DateTime.
            return date;
        }//end StringToDate

        /// <summary>
        /// Builds the control and loads host data in a fixed order: flags and dates first, then
        /// remarks, settings and UpdateData. The fixed strings that depend on UpdateData come next,
        /// and finally the financial-year labels are recomputed from the date boxes.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Section0 and Section8 get fixed images from imageList1, so the list must hold at
            // least four images.
            Section0.Image = imageList1.Images[2];
            Section8.Image = imageList1.Images[3];


            // Sections 2 to 7 start disabled, so Next cannot pass Section1 until other code
            // enables them. NoAuditOrOtherAuditorLastYear enables Section4.
            Section2.Enabled = false;
            Section3.Enabled = false;
            Section4.Enabled = false;
            Section5.Enabled = false;
            Section6.Enabled = false;
            Section7.Enabled = false;

            



            // Replaces the lists created by the field initialisers with new empty ones.
            StatusListSection1 = new ArrayList();
            StatusListSection2 = new ArrayList();
            StatusListSection3 = new ArrayList();
            StatusListSection4 = new ArrayList();
            StatusListSection5 = new ArrayList();
            StatusListSection6 = new ArrayList();
            StatusListSection7 = new ArrayList();



            //Get info from delphi and update texts

            OrgNo = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetCompanySSNQu();
            // The organisation-number box shows the host value and is disabled further down, so
            // the host value is the only source.
            txtOrgNo.Text = OrgNo;


            CompName = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetCompanyNameQu();

            // Host dates arrive as text whose first six characters are parsed below as yyMMdd.
            startdt = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetFYStartQu();
            stopdt = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetFYEndQu();

            // Each flag below feeds UpdateData's phrase choices, so all of them must be read
            // before UpdateData runs.
            MultipleAuditors = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetMultipleAuditorsQu();

            Profit = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetProfitQu();

            AnotherAccountant = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetAnotherAccountantQu();

            NoAuditLastYear = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetNoAuditLastYearQu();

            CashFlow = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetCashflowQu();

            MultipleBoardmembers = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetMultipleBorderMembersQu();

            UtdelningMedStadganden = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetRegulationsQu();

            // Raw saved user input, read here and consumed by LoadSettings later in this
            // constructor.
            settings = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetUserInputQu();


            Utdelning = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetDividendQu();

            DatePreviousAuditReport = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetDatePreviousAuditReportQu();


            Koncern = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetGroupQu();

            VD = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetVdQu();



            // Dates of six or more characters are split as yyMMdd with a "20" century prefix. For
            // example, "240101" gives year "2024", month "01", day "01", and "99" would give
            // "2099".
            if (startdt.Length > 5)
            {
                year = "20" + startdt.Substring(0, 2);
                month = startdt.Substring(2, 2);
                day = startdt.Substring(4, 2);

            }

            // When startdt is shorter than six characters the parts stay empty, and this becomes
            // "--".
            startDateFromApp = year + "-" + month + "-" + day;

            // If stopdt is too short, year, month and day still hold the start-date parts, so the
            // end date repeats the start date.
            if (stopdt.Length > 5)
            {
                year = "20" + stopdt.Substring(0, 2);
                month = stopdt.Substring(2, 2);
                day = stopdt.Substring(4, 2);
            }
            // After this line year, month and day hold the end date, which is what UpdateData sees
            // during construction.
            endDateFromApp= year + "-" + month + "-" + day;

            txtYearStartDate.Text = startDateFromApp;
            txtYearEndDate.Text = endDateFromApp;

            TempDirectory = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetDocumentPathQu();

            //Lock textboxes for company information box
            txtOrgNo.Enabled = false;
            // All four company boxes are read-only, so their Leave handlers are not reached by
            // user editing.
            txtCompanyName.Enabled = false;
            txtYearStartDate.Enabled = false;
            txtYearEndDate.Enabled = false;



            //Load predefined remarks
            LoadRemarksAndExamples();
            // Selects the first example entry after the remarks and examples have been loaded into
            // the combo box.
            cbo_section0.SelectedIndex = 0;

            settingsBuilder = new StringBuilder();

            // Runs after settingsBuilder exists and before UpdateData, so loaded settings are in
            // place before the phrases are chosen.
            LoadSettings();
            // UpdateData runs here with year2, month2 and day2 still empty, so its financial-year
            // labels come from storage. The block below recomputes them.
            UpdateData();
            // Built after UpdateData because it needs the chosen capitalised pronoun and the group
            // suffix. With a single auditor and no group, for example, it starts "Jag
            // tillstyrker".
            strFaststallande = strVersalJag_Vi + " tillstyrker därför att bolagsstämman fastställer resultaträkningen och balansräkningen" + this.strMbKc3 + ".";

            // Reads the normalised yyyy-MM-dd texts back from the boxes to get separate start and
            // end parts.
            startdate = this.txtYearStartDate.Text;
            enddate = this.txtYearEndDate.Text;
            iStartYearMinus1 = 0;
            iEndYearMinus1 = 0;

            // "--" is not empty, so a missing host date still enters the try. There Substring
            // throws, the catch swallows it, and the date parts and year-minus-one values keep
            // whatever they held before.
            if (startdate != "")
            {
                try
                {
                    // Fixed offsets for "yyyy-MM-dd": year at 0, month at 5, day at 8.
                    year = startdate.Substring(0, 4);
                    month = startdate.Substring(5, 2);
                    day = startdate.Substring(8, 2);
                    year2 = enddate.Substring(0, 4);
                    month2 = enddate.Substring(5, 2);
                    day2 = enddate.Substring(8, 2);

                    // A non-numeric year throws here, leaving both values at the 0 set just above.
                    iStartYearMinus1 = int.Parse(year) - 1;
                    iEndYearMinus1 = int.Parse(year2) - 1;


                }
                catch (Exception)
                {
                }
            }


            TAuditStorageUnit Storage;
            Storage = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetAuditStorageUnitQu();

            // Same calendar-year test as in UpdateData, now with all six parts filled. For
            // example, 2024-01-01 to 2024-12-31 sets CalendarYear and labels the previous year
            // "2023".
            if (year == year2 && month == "01" && day == "01" && month2 == "12" && day2 == "31")
            {
                str_this_financial_year = year;
                str_previous_financial_year = iEndYearMinus1.ToString();
                CalendarYear = true;
            }
            else
            {
                str_this_financial_year = TCompData.GetWholeFinancialYear(Storage, 1);
                str_previous_financial_year = TCompData.GetWholeFinancialYear(Storage, 2);
            }

            // Final FinYear for the constructed control. Later UpdateData calls recompute it from
            // the same fields.
            if (CalendarYear)
                FinYear = "år " + year;
            else
                FinYear = "räkenskapsåret " + str_this_financial_year;
        }//end default contructor
    }
}
