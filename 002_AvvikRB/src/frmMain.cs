/*
 * Collects the inputs for the wording of a Swedish audit report in a wizard form whose navigation
 * pane has nine sections, Section0 to Section8. The constructors take company and engagement flags
 * from command-line switches or from the text boxes, turn the start and end dates into
 * financial-year phrases, and UpdateData turns the flags into Swedish phrase fragments such as
 * pronouns and group or cash-flow additions. Those fragments are shared string fields that later
 * text building reads, so the dates must be derived before UpdateData runs. Next, Previous and
 * Accordion_ChangeSection move between sections; while bResultIsLocked is true they call
 * SetSectionStatus on the section being left, or SetResult on entering Section8.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TXTextControl;
using VIBlend.Utilities;
using VIBlend.WinForms.Controls;
using NHunspell;
using System.Linq;
using System.Security.Principal;
using System.Management;

namespace AvvikRB {
    public partial class frmMain : System.Windows.Forms.Form {

        /// <summary>
        /// One list per wizard section from 1 to 7; both constructors create all seven before
        /// anything else touches them.
        /// </summary>
        private ArrayList StatusListSection1, StatusListSection2, StatusListSection3, StatusListSection4, StatusListSection5, StatusListSection6, StatusListSection7;
        /// <summary>
        /// Index of the section that was expanded last. Accordion_ChangeSection reads it before
        /// overwriting it, so SetSectionStatus receives the section being left, not the one being
        /// entered.
        /// </summary>
        private int prevSection = 0;
        private bool bAvstyrkResDisp = false, bVarkenTillAvstyrkResDisp = false;

        frmSpellCheck sc = null;
        public frmNotes notesForm = null;

        private XmlNodeList Headers, Texts;
        private DateTime YearStartDate;
        private DateTime YearEndDate;

        private bool FleraLydelser_del_1 = false, MessageAlreadyShown_del_1 = false, FleraLydelser_del_2 = false, MessageAlreadyShown_del_2 = false;
        private Process pr;
        /// <summary>
        /// UpdateData sets this to true each time it runs.
        /// </summary>
        private bool IsDirty;
        private bool btnCloseCalled;

        // Prologtexter
        string del1_prolog = "", del2_prolog = "";

        // Begrepp
        string del1_grund_rubrik = "", del1_uttalanden_rubrik = "", del1_ovriga_upplysningar_rubrik = "", del1_sarskilda_upplysningar_rubrik = "";
        string del2_grund_rubrik = "", del2_uttalanden_rubrik = "", del2_anmarkning_rubrik = "";
        /// <summary>
        /// While true, changing section calls SetSectionStatus for the section being left, and
        /// entering Section8 calls SetResult. While false, both calls are skipped.
        /// </summary>
        bool bResultIsLocked = true;

        // Avvikande del 1 och 2
        string del1_grund_text = "" , del1_uttalanden_text = "" , del1_uttalanden_text_rattvisande_bild = "" , del1_uttalanden_text_faststallande = "" , del1_ovriga_upplysningar_text = "" , del1_sarskilda_upplysningar_text = "";
        string del2_grund_text = "" , del2_uttalanden_text = "" , del2_uttalanden_text_resultatdisposition = "" , del2_uttalanden_text_ansvarsfrihet = "" , del2_anmarkning_text = "";

        // INDATA / APPPARAMETRAR 
        private string OrgNo = "";
        /// <summary>
        /// Shown in txtCompanyName by the argument constructor and again by every UpdateData call.
        /// </summary>
        private string CompName = "";
        /// <summary>
        /// The default "true" matches the singular pronoun defaults below. UpdateData switches to
        /// the plural forms only when this holds exactly "false".
        /// </summary>
        private string MultipleAuditors = "true"; // Flera Revisorer
        /// <summary>
        /// These flags are strings, not bools. UpdateData compares them with the exact lowercase
        /// text "true" (or "false" for the auditor and board flags), so any other spelling counts
        /// as the opposite case.
        /// </summary>
        private string Profit = "false";
        private string MultipleBoardmembers = "false";
        private string Koncern = "false";
        private string VD = "false";
        private string CashFlow = "false";
        /// <summary>
        /// Holds " och kassaflöden" when CashFlow is "true" and is empty otherwise. The leading
        /// space lets it be appended directly after a word.
        /// </summary>
        private string cf = "";
        private string AnotherAccountant = "false";
        private string NoAuditLastYear = "false";
        private string DatePreviousAuditReport = "";
        private string Utdelning = "false";
        private string UtdelningMedStadganden = "false";
        private string txtDispositioner = "";
        /// <summary>
        /// The strMbKc fragments begin with a space, or are empty when Koncern is not "true".
        /// Appending one therefore either adds the group phrase or leaves the sentence unchanged.
        /// </summary>
        private string strMbKc = "";
        private string strMbKc1 = "";
        private string strMbKc2 = "", strMbKc3 = "";
        /// <summary>
        /// UpdateData sets this to "dessas" for a group and to "dess" otherwise.
        /// </summary>
        private string strDess_Dessas = "dess"; // ska vara med varje gång vi lägger till nåt om huruvida bolaget är moderbolag eller ej
        private string strJag_Vi = "jag"; // påverkar om en ha mer än 1 revisor...
        private string strMin_Var = "min"; // påverkar om en ha flera revisorer eller ej...
        private string strMitt_Vårt = "mitt"; // påverkar om en ha flera revisorer eller ej...
        private string strVersalMitt_Vårt = "Mitt"; // påverkar om en ha flera revisorer eller ej...
        private string strMina_Våra = "mina"; // påverkar om en ha mer än 1 revisor...
        private string strMig_Oss = "mig"; // påverkar om en ha mer än 1 revisor...
        private string strVersalJag_Vi = "Jag"; // påverkar om en ha mer än 1 revisor...
        /// <summary>
        /// UpdateData replaces this with "disponerar vinsten" when Profit is "true".
        /// </summary>
        private string strVinst_Forlust = "behandlar förlusten"; // påverkar om årets resultat är en vinst eller ej
        private string strLedamot_Ledamoter = "ledamot"; // påverkar om en ha mer än 1 styrelseledamot...
        private string strLedamot_Ledamoter2 = "styrelseledamoten"; // påverkar om en ha mer än 1 styrelseledamot...
        /// <summary>
        /// Empty unless VD is "true". In that case UpdateData sets a phrase that starts with a
        /// space, so it can be appended after the board wording.
        /// </summary>
        private string strVD = ""; // påverkar om en ha en VD...
        private string strVD2 = ""; // påverkar om en ha en VD...
        /// <summary>
        /// Raw /STARTDT and /STOPDT values. Only the first six characters are read, as two-digit
        /// year, month and day.
        /// </summary>
        private string startdt="",stopdt="";
        public string cqFileMaskName = "{27DAB73D-0CDA-4949-B8DB-7C0C4C822C99}";
        /// <summary>
        /// Filled from the /DPATH switch by the argument constructor.
        /// </summary>
        public string TempDirectory= "";
        // INDATA / APPPARAMETRAR 

        int iStartYearMinus1 = 0;
        /// <summary>
        /// Start and end years minus one. They stay 0 when the date text is empty or fails to
        /// parse, which then shows as "0" in the previous-year phrase.
        /// </summary>
        int iEndYearMinus1 = 0;
        /// <summary>
        /// True only when both dates fall in the same year and run from 01-01 to 12-31.
        /// </summary>
        bool CalendarYear = false;
        /// <summary>
        /// Either just the year, or the full range written as "start - end" with both dates in
        /// YYYY-MM-DD form.
        /// </summary>
        string str_this_financial_year = "";
        string str_previous_financial_year = "";
        /// <summary>
        /// Built once, at the end of each constructor, from the pronoun and group fragments current
        /// at that moment. UpdateData does not rebuild it, so later changes to those fragments
        /// leave it as it was.
        /// </summary>
        string strFaststallande = "";
        string startdate = "";
        string enddate = "";
        string year = "";
        string month = "";
        string day = "";
        string year2 = "";
        string month2 = "";
        string day2 = "";
        /// <summary>
        /// "år " plus the year for a calendar year, otherwise "räkenskapsåret " plus the full
        /// range.
        /// </summary>
        string FinYear = "";
        string strInledning_Del_1 = "";
        string strInledning_Del_2 = "";
        string strRevisors_Ansvar_Del_1 = "";
        string strRevisors_Ansvar_Del_2 = "";
        /// <summary>
        /// Dates rebuilt from the switches in the form "20YY-MM-DD". They become the text of the
        /// date boxes, which the constructor then parses again.
        /// </summary>
        string startDateFromApp = "";
        string endDateFromApp = "";
        /// <summary>
        /// Raw /USERINPUT value, after the quote correction in the argument constructor.
        /// </summary>
        string settings = "";

        /// <summary>
        /// Created empty by both constructors.
        /// </summary>
        StringBuilder sb;
        // remarks
        private string[] ExampleStrings = new string[] {""
                                                            ,"Revisionsberättelsen i standardutformning"
                                                            ,"Förbjudet lån"
                                                            ,"Sen årsredovisning"
                                                            ,"Kontrollbalansräkning inte upprättad"
                                                            ,"Kontrollbalansräkning inte upprättad – upplysning saknas i ÅR"
                                                            ,"Kontrollbalansräkning har inte upprättats, kapitalet är återställt"
                                                            ,"Första kontrollstämma har inte hållits"
                                                            ,"Andra kontrollstämma har inte hållits"
                                                            ,"Andra kontrollstämma har beslutat om fortsatt drift"
                                                            ,"Förvaltningsberättelsen innehåller inte uppgift om kontrollbalansräkning"
                                                            ,"Antagande om fortsatt drift"
                                                            ,"Extrastämma med beslut om för stor utdelning hållen efter balansdagen"
                                                        };

        
        bool Inget_Uttalande_Del_1 = false, Inget_Uttalande_Del_2 = false;
        bool Inget_Uttalande_Del_2_Dispositioner = false, Inget_Uttalande_Del_2_Ansvarsfrihet = false;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        /// <summary>
        /// The Next and Previous handlers address this pane's Items by index from 0 to 8. The pane
        /// therefore needs at least nine items, or those loops go out of range.
        /// </summary>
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
        private System.Windows.Forms.RadioButton radio_section6_ansvarsfrihet_neither_ok_or_not;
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
        private Button btnHelp;
        private VIBlend.WinForms.Controls.vNavPaneItem Section8;
        private TabControl tabControl1;
        private TabPage tab_resultat_del1;
        private TabPage tab_resultat_del2;
        private TextBox result_1SarskildUppT;
        private TextBox result_1SarskildUppR;
        private TextBox result_1UttT;
        private TextBox result_1UttR;
        private TextBox result_1GrundT;
        private TextBox result_1GrundR;
        private TextBox result_2AnmT;
        private TextBox result_2AnmR;
        private TextBox result_2UttT;
        private TextBox result_2UttR;
        private TextBox result_2GrundT;
        private TextBox result_2GrundR;
        private System.Windows.Forms.Button btnNote;
        public CheckBox chkSpellCheck;
        private Panel panel15;
        private Label label2;
        public TextBox txt_section4_general_information;
        private TextBox result_1OvrigUppT;
        private TextBox result_1OvrigUppR;
        private GroupBox groupResult;
        private CheckBox chk_edit_result;
        private TextBox txtOrgNo;
        private Label label12;
        private Label label10;
        private Label label7;
        private Label label3;
        private TextBox txtCompanyName;
        private TextBox txtYearEndDate;
        private TextBox txtYearStartDate;
        private GroupBox groupBox1;
        private ComboBox cbo_section0;
        private Button btnContinue;
        private TextBox txtExampleDescription;
        private Label lbl_section1;
        private Label lbl_section2;
        private Label lbl_section3;
        private Button btnFARExempel;
        private Button btnUpdate;
        private Button btnReset;
        private CheckBox chkMultipleRemarks;
        private GroupBox grp_section_2;
        private RadioButton chk_section_2_BR;
        private RadioButton chk_section_2_RR;
        private GroupBox grp_section_3;
        private RadioButton chk_section_3_BR;
        private RadioButton chk_section_3_RR;
        private IContainer components;

        /// <summary>
        /// Used when there are no switches. Company data and dates come from whatever the text
        /// boxes hold after InitializeComponent, and UpdateData is not called here.
        /// </summary>
        public frmMain() {
            InitializeComponent();
            Section0.Image = imageList1.Images[2];
            Section8.Image = imageList1.Images[3];

            // Sections 2 to 7 start disabled; Section0, Section1 and Section8 keep their designer
            // state. UpdateSections later enables sections 1 to 8.
            Section2.Enabled = false;
            Section3.Enabled = false;
            Section4.Enabled = false;
            Section5.Enabled = false;
            Section6.Enabled = false;
            Section7.Enabled = false;

            StatusListSection1 = new ArrayList();
            StatusListSection2 = new ArrayList();
            StatusListSection3 = new ArrayList();
            StatusListSection4 = new ArrayList();
            StatusListSection5 = new ArrayList();
            StatusListSection6 = new ArrayList();
            StatusListSection7 = new ArrayList();

            LoadRemarksAndExamples();
            // Setting SelectedIndex to 0 needs cbo_section0 to hold at least one item by now; on
            // an empty ComboBox WinForms throws ArgumentOutOfRangeException.
            cbo_section0.SelectedIndex = 0;
            sb = new StringBuilder();

            //Ladda settings
            LoadSettings();

            // Built before any UpdateData call, so it uses the field defaults, for example "Jag"
            // and an empty group fragment.
            strFaststallande = strVersalJag_Vi + " tillstyrker därför att årsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".";

            // Tolka datuminformationen och hämta ut year,month,day,year2,month2,day2
            startdate = txtYearStartDate.Text;
            enddate = txtYearEndDate.Text;

            // Tolka datuminformationen
            iStartYearMinus1 = 0;
            iEndYearMinus1 = 0;
            // With empty start text, year and year2 both stay "" and compare equal. As a result
            // str_this_financial_year becomes "" and str_previous_financial_year becomes "0".
            if (startdate != "") {
                try {
                    // Expects the fixed layout YYYY-MM-DD: characters 0–3 are the year, 5–6 the
                    // month and 8–9 the day. If a text is shorter, Substring throws, the empty
                    // catch swallows it, and any parts already read keep their values.
                    year = startdate.Substring(0, 4);
                    month = startdate.Substring(5, 2);
                    day = startdate.Substring(8, 2);

                    year2 = enddate.Substring(0, 4);
                    month2 = enddate.Substring(5, 2);
                    day2 = enddate.Substring(8, 2);
                    iStartYearMinus1 = Int32.Parse(year) - 1;
                    iEndYearMinus1 = Int32.Parse(year2) - 1;
                } catch (Exception e) {

                }
            }

            // Here any period inside one calendar year is written as just the year. The argument
            // constructor uses the short form only for a full 01-01 to 12-31 year.
            if (year == year2)
                str_this_financial_year = year;
            else
                str_this_financial_year = year + "-" + month + "-" + day + " - " + year2 + "-" + month2 + "-" + day2;



            // For a one-year period, the previous year is the end year minus one. Otherwise both
            // years in the range are lowered by one while month and day stay the same. For
            // example, a period from N-07-01 to (N+1)-06-30 gives (N-1)-07-01 - N-06-30.
            if (year == year2) {
                str_previous_financial_year = iEndYearMinus1.ToString();
            }
            else {
                str_previous_financial_year = iStartYearMinus1 + "-" + month + "-" + day + " - " + iEndYearMinus1 + "-" + month2 + "-" + day2;
            }

            // Every part is compared as text, so month and day must be zero-padded ("01", not "1")
            // to count as a calendar year.
            if ((year == year2) && (month == "01") && (day == "01") && (month2 == "12") && (day2 == "31")) {
                CalendarYear = true;
            }
            if (CalendarYear)
                FinYear = "år " + year;
            else
                FinYear = "räkenskapsåret " + str_this_financial_year;
        }

        //Overload constructor to get input parameters
        public frmMain(string[] args) {
           
            // Used when the form is started with switches. It fills the company fields from them
            // and locks those fields, then follows the same date derivation as the default
            // constructor, followed by UpdateData.
            InitializeComponent();
            Section0.Image = imageList1.Images[2];
            Section8.Image = imageList1.Images[3];

            Section2.Enabled = false;
            Section3.Enabled = false;
            Section4.Enabled = false;
            Section5.Enabled = false;
            Section6.Enabled = false;
            Section7.Enabled = false;

            StatusListSection1 = new ArrayList();
            StatusListSection2 = new ArrayList();
            StatusListSection3 = new ArrayList();
            StatusListSection4 = new ArrayList();
            StatusListSection5 = new ArrayList();
            StatusListSection6 = new ArrayList();
            StatusListSection7 = new ArrayList();

            // Each value is looked up by its switch name. Values that UpdateData tests later are
            // kept as raw strings, so their exact spelling decides which phrasing is chosen.
            MultipleAuditors = GetOneParam(args, "/MULTIPLEAUDITORS");
            MultipleBoardmembers = GetOneParam(args, "/MULTIPLEBOARDMEMBERS");
            Profit = GetOneParam(args, "/PROFIT");
            OrgNo = GetOneParam(args, "/SSN");
            // The boxes are filled right away and made read-only further down, because these
            // values come from the caller.
            txtOrgNo.Text = OrgNo;
            Koncern = GetOneParam(args, "/GROUP");
            VD = GetOneParam(args, "/VD");
            CompName = GetOneParam(args, "/CONAME");
            txtCompanyName.Text = CompName;
            CashFlow = GetOneParam(args, "/CASHFLOW");
            AnotherAccountant = GetOneParam(args, "/ANOTHERACCOUNTANT");
            NoAuditLastYear = GetOneParam(args, "/NOAUDITLASTYEAR");
            startdt = GetOneParam(args, "/STARTDT");
            stopdt = GetOneParam(args, "/STOPDT");
            DatePreviousAuditReport = GetOneParam(args, "/DATEPREVIOUSAUDITREPORT");
            settings = GetOneParam(args, "/USERINPUT");
            // A USERINPUT value of 34 characters or fewer, or one whose declaration has the single quotes
            // that 001's StripQuotes gives (valid XML), is left as it is. Only a longer string with the
            // declaration's quotes stripped gets the quote marks added around the fields that contain commas.
            if (settings.Length > 34 && settings[14] != '\'') // korrigera fel med variablerna som innehåller en kommatecken (lägg till citattecken)
            {
                // The inserts run from the highest position down (33, 27, 17, 14). Each insert
                // then lands before the places still to be used, so all four positions refer to
                // the string as it was received.
                string tmp = settings;
                tmp = tmp.Insert(33, "\"");
                tmp = tmp.Insert(27, "\"");
                tmp = tmp.Insert(17, "\"");
                tmp = tmp.Insert(14, "\"");
                settings = tmp;

            }

            // Reads the first six characters as YYMMDD and puts "20" in front of the year, so
            // digits AB CD EF become year "20AB", month "CD" and day "EF". A value of five
            // characters or fewer leaves year, month and day as they were, initially "".
            if (startdt.Length > 5) {
                year = "20" + startdt.Substring(0, 2);
                month = startdt.Substring(2, 2);
                day = startdt.Substring(4, 2);

            }
            // With a short or missing /STARTDT this gives "--".
            startDateFromApp = year + "-" + month + "-" + day;
            // Reuses the same year, month and day fields. If /STOPDT has five characters or fewer,
            // the end date text repeats the start date parts.
            if (stopdt.Length > 5) {
                year = "20" + stopdt.Substring(0, 2);
                month = stopdt.Substring(2, 2);
                day = stopdt.Substring(4, 2);
            }
            endDateFromApp = year + "-" + month + "-" + day;
            // These boxes are the input for the parsing below, which splits them into
            // year/month/day and year2/month2/day2.
            txtYearStartDate.Text = startDateFromApp;
            txtYearEndDate.Text = endDateFromApp;






            Utdelning = GetOneParam(args, "/DIVIDEND");
            UtdelningMedStadganden = GetOneParam(args, "/REGULATIONS");
            TempDirectory = GetOneParam(args, "/DPATH");




            // Company and period come from the switches, so the user cannot edit them here.
            txtOrgNo.Enabled = false;
            txtCompanyName.Enabled = false;
            txtYearStartDate.Enabled = false;
            txtYearEndDate.Enabled = false;
            LoadRemarksAndExamples();
            cbo_section0.SelectedIndex = 0;
            sb = new StringBuilder();

            //Ladda settings
            LoadSettings();

            // Tolka datuminformationen och hämta ut year,month,day,year2,month2,day2
            startdate = txtYearStartDate.Text;
            enddate = txtYearEndDate.Text;

            // Tolka datuminformationen
            iStartYearMinus1 = 0;
            iEndYearMinus1 = 0;
            if (startdate != "") {
                try {
                    year = startdate.Substring(0, 4);
                    month = startdate.Substring(5, 2);
                    day = startdate.Substring(8, 2);

                    year2 = enddate.Substring(0, 4);
                    month2 = enddate.Substring(5, 2);
                    day2 = enddate.Substring(8, 2);
                    iStartYearMinus1 = Int32.Parse(year) - 1;
                    iEndYearMinus1 = Int32.Parse(year2) - 1;
                } catch (Exception e) {

                }
            }

            // Both this year and the previous year use the short form only for a full calendar
            // year. Any other period, even one inside a single year, gets the full date range.
            if ((year == year2) && (month == "01") && (day == "01") && (month2 == "12") && (day2 == "31")) {
                str_this_financial_year = year;
                str_previous_financial_year = iEndYearMinus1.ToString();
                CalendarYear = true;
            }
            else {
                str_this_financial_year = year + "-" + month + "-" + day + " - " + year2 + "-" + month2 + "-" + day2;
                str_previous_financial_year = iStartYearMinus1 + "-" + month + "-" + day + " - " + iEndYearMinus1 + "-" + month2 + "-" + day2;
            }
            if (CalendarYear)
                FinYear = "år " + year;
            else
                FinYear = "räkenskapsåret " + str_this_financial_year;

            // UpdateData runs after the date texts above are derived, so the
            // NoAuditOrOtherAuditorLastYear text built here names the financial years.
            UpdateData();

            // Built after UpdateData, so the pronoun and the group suffix follow the switches.
            strFaststallande = strVersalJag_Vi + " tillstyrker därför att årsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".";
        }

        /// <summary>
        /// Maps each string flag to the phrase fragments that the report sentences are built from.
        /// It can run more than once, from the argument constructor and from UpdateSections, and
        /// each run overwrites every fragment.
        /// </summary>
        private void UpdateData() {
            // Bolagets namn
            txtCompanyName.Text = CompName;


            // Koncern ja eller nej
            if (Koncern == "true") {
                // Group case. Each fragment carries the group wording with its own leading space
                // or case ending, to fit the sentence that uses it.
                strMbKc = " och koncernredovisningens";
                strMbKc1 = " och koncernredovisningen";
                strMbKc2 = "moderbolagets och koncernens";
                strMbKc3 = " för moderbolaget och för koncernen";
                strDess_Dessas = "dessas";
            }
            else {
                strMbKc = "";
                strMbKc1 = "";
                strMbKc2 = "";
                strMbKc3 = "";
                strDess_Dessas = "dess";
            }

            // Kassaflöde ja eller nej
            if (CashFlow == "true")
                cf = " och kassaflöden";
            else
                cf = "";


            // Ett bolag flera revisorer?
            if (MultipleAuditors == "false") {
                // The exact value "false" selects the plural forms (vi, vår, oss, Vi, Vårt, vårt,
                // våra). Any other value, including "true" and an empty string, selects the
                // singular forms.
                strJag_Vi = "vi";
                strMin_Var = "vår";
                strMig_Oss = "oss";
                strVersalJag_Vi = "Vi";
                strVersalMitt_Vårt = "Vårt";
                strMitt_Vårt = "vårt";
                strMina_Våra = "våra";
            }
            else {
                strJag_Vi = "jag";
                strMin_Var = "min";
                strMig_Oss = "mig";
                strVersalJag_Vi = "Jag";
                strVersalMitt_Vårt = "Mitt";
                strMitt_Vårt = "mitt";
                strMina_Våra = "mina";
            }

            // Avyttring av vinstdisposition
            if (Profit == "true")
                strVinst_Forlust = "disponerar vinsten";
            else
                strVinst_Forlust = "behandlar förlusten";

            // Flera ledamöter
            if (MultipleBoardmembers == "false") {
                // The exact value "false" selects the plural "ledamöter" and "någon
                // styrelseledamot"; anything else selects the singular forms.
                strLedamot_Ledamoter = "ledamöter";
                strLedamot_Ledamoter2 = "någon styrelseledamot";
            }
            else {
                strLedamot_Ledamoter = "ledamot";
                strLedamot_Ledamoter2 = "styrelseledamoten";
            }

            // VD
            if (VD == "true") {
                strVD = " och verkställande direktören";
                strVD2 = " och verkställande direktörens";
            }
            else {
                strVD = "";
                strVD2 = "";
            }

            // Runs only when one of the two flags is exactly "true". It depends on the
            // financial-year strings and strMbKc1 already being set, and strMbKc1 is set earlier
            // in this method.
            if (AnotherAccountant == "true" || NoAuditLastYear == "true") {
                NoAuditOrOtherAuditorLastYear();
            }

            IsDirty = true;
        }

        /// <summary>
        /// Adds one sentence about the previous year to the section 4 general information. The
        /// sentence says either that another auditor did that audit or that there was no audit. The
        /// Contains checks stop a repeat call from appending the same sentence twice.
        /// </summary>
        private void NoAuditOrOtherAuditorLastYear() {
            string strOtherText = "";

            // Uses DatePreviousAuditReport as given. If that switch is empty, the sentence ends
            // with "daterad" followed directly by the next words.
            string strAnotherAccountant = @"Revisionen av årsredovisningen" + strMbKc1 + @" för räkenskapsåret " + str_previous_financial_year + @" har utförts av en annan revisor som lämnat en revisionsberättelse daterad " + DatePreviousAuditReport + @" med omodifierade uttalanden i Rapport om årsredovisningen" + strMbKc1 + ".";
            string strNoAuditLastYear = @"Årsredovisningen" + strMbKc1 + @" för räkenskapsåret " + str_previous_financial_year + @" har inte varit föremål för revision och någon revision av jämförelsetalen i årsredovisningen" + strMbKc1 + @" för räkenskapsåret " + str_this_financial_year + @" har därmed inte utförts.";

            // Finns redan texten så inte överskriv dessa
            if (AnotherAccountant == "true") {
                // AnotherAccountant is tested first, so when both flags are "true" only the
                // other-auditor sentence is added. The box is cleared only when its whole trimmed
                // text is exactly the no-audit sentence, so that one variant replaces the other
                // without removing text the user typed.
                if (!txt_section4_general_information.Text.Contains("lämnat en revisionsberättelse daterad")) {
                    if ((txt_section4_general_information.Text.Trim() == strNoAuditLastYear))
                        txt_section4_general_information.Text = "";
                   

                    strOtherText = strAnotherAccountant;
                }
                else {
                    // The sentence is already present, so the += below appends nothing.
                    strOtherText = String.Empty;
                }
            }
            else if (NoAuditLastYear == "true") {
                if (!txt_section4_general_information.Text.Contains("har inte varit föremål för revision")) {
                    // The same exact-match swap in the other direction: an exact other-auditor
                    // sentence is removed before the no-audit sentence is added.
                    if ((txt_section4_general_information.Text.Trim() == strAnotherAccountant))
                        txt_section4_general_information.Text = "";
                    strOtherText = strNoAuditLastYear;
                }
                else {
                    strOtherText = String.Empty;
                }
            }
            // Runs after either branch: section 4 is enabled and marked as needing information,
            // even when nothing new is appended.
            Section4.Enabled = true;
            radio_section4_need_for_information.Checked = true;
            // Appended with no separator, so a sentence follows any existing text directly.
            txt_section4_general_information.Text += strOtherText;
        }

        /// <summary>
        /// Scans from index 8 down to 1 for the expanded item and selects the item before it if
        /// that one is enabled. When item 0 is expanded nothing happens. When the previous item is
        /// disabled the scan goes on to lower indices.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e) {
            for (int i = 8; i > 0; i--) {
                if (vNavPane1.Items[i].IsExpanded) {
                    // Se till att det finns ett föregående avsnitt som möjligt att klicka på
                    if (vNavPane1.Items[i - 1].Enabled) {
                        vNavPane1.SelectItem(i - 1);
                        btnNext_UpdateEnabled();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Scans indices 0 to 7, so Items[i + 1] reaches at most index 8. When item 8 is expanded
        /// no index matches and the button does nothing.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e) {
            for (int i = 0; i < 8; i++) {
                if (vNavPane1.Items[i].IsExpanded) {
                    // Se till att det finns ett efterföljande avsnitt som möjligt att klicka på
                    if (vNavPane1.Items[i + 1].Enabled) {
                        vNavPane1.SelectItem(i + 1);
                        btnNext_UpdateEnabled();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enables Next only when the item after the expanded one is enabled. When item 8 is
        /// expanded, or none is, the loop finds nothing and btnNext keeps its current state.
        /// </summary>
        private void btnNext_UpdateEnabled() {
            for (int i = 0; i < 8; i++) {
                if (vNavPane1.Items[i].IsExpanded) {
                    // Se till att det finns ett efterföljande avsnitt som möjligt att klicka på
                    if (vNavPane1.Items[i + 1].Enabled) {
                        btnNext.Enabled = true;
                        return;
                    }
                    else {
                        btnNext.Enabled = false;
                        return;
                    }
                }
            }
        }

        private void Accordion_ChangeSection(object sender, VIBlend.WinForms.Controls.vNavItemEventArgs e) {
            string sItem = e.Item.Name;

            switch (sItem) {
                case "Section0":
                    if (bResultIsLocked) {
                        // Must run before prevSection is overwritten below, so that the status is
                        // set for the section being left.
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 0;
                    break;
                case "Section1":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 1;
                    break;
                case "Section2":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 2;
                    break;
                case "Section3":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 3;
                    break;
                case "Section4":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 4;
                    break;
                case "Section5":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 5;
                    break;
                case "Section6":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 6;
                    break;
                case "Section7":
                    if (bResultIsLocked) {
                        SetSectionStatus(prevSection);
                    }
                    
                    groupResult.Visible = false;
                    prevSection = 7;
                    break;
                case "Section8":
                    // Entering the result section does not call SetSectionStatus for the section
                    // being left. When locked it only rebuilds the result.
                    groupResult.Visible = true;

                    // The pane is redrawn before SetResult runs.
                    vNavPane1.Refresh();
                    if (bResultIsLocked) {
                        SetResult();
                    }
                    
                    prevSection = 8;
                    break;
            }
        }

        /// <summary>
        /// Writes the parsed date back in the current culture's short date format. An empty or
        /// unparseable entry becomes DateTime's default value, and that value's short date text is
        /// written back into the box.
        /// </summary>
        private void txtYearStartDate_Leave(object sender, EventArgs e) {
            YearStartDate = StringToDate(txtYearStartDate.Text);
            txtYearStartDate.Text = YearStartDate.ToShortDateString();
        }

        private void txtYearEndDate_Leave(object sender, EventArgs e) {
            YearEndDate = StringToDate(txtYearEndDate.Text);
            txtYearEndDate.Text = YearEndDate.ToShortDateString();
        }

        /// <summary>
        /// Turns user text into a DateTime. Empty text, or text that fails to parse, returns the
        /// default DateTime rather than throwing, and only the failure case shows a message.
        /// </summary>
        private DateTime StringToDate(string s) {
            DateTime dt = new DateTime();
            try {
                if (s != "") {
                    // Eight-digit text without hyphens, such as YYYYMMDD, is rewritten to
                    // YYYY-MM-DD. The insert at 6 comes first so that position 4 still points at
                    // the original spot. Non-digit text of length eight makes Int32.Parse throw,
                    // which ends in the format message.
                    if (!s.Contains('-') && s.Length == 8 && (Int32.Parse(s) > 10000000)) {
                        s = s.Insert(6, "-");
                        s = s.Insert(4, "-");
                    }
                    // DateTime.Parse uses the current culture, so text in other forms than
                    // YYYY-MM-DD can also succeed.
                    dt = DateTime.Parse(s);
                    return dt;
                }
                else { return dt; }
            }
            catch (Exception e) {
                MessageBox.Show("Datumet är inte av rätt format. Formatet ska vara: YYYY-MM-DD.", "Guide för revisionsberättelse");
                return dt;
            }
        }

        /// <summary>
        /// Enables sections 1 to 8 and re-runs UpdateData so that the fragments match the current
        /// flags. It then calls SetSectionStatus for indices 0 to 7; index 8 is left out.
        /// </summary>
        private void UpdateSections() {
            Section1.Enabled = true;
            Section2.Enabled = true;
            Section3.Enabled = true;
            Section4.Enabled = true;
            Section5.Enabled = true;
            Section6.Enabled = true;
            Section7.Enabled = true;
            Section8.Enabled = true;
            UpdateData();

            for (int i = 0; i < 8; i++) {
                SetSectionStatus(i);
            }
        }
    }
}
