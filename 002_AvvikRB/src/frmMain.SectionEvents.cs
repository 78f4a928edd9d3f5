/*
 * Runs a seven-step guided form for building an audit report. A combo box offers prepared example
 * cases, and each step's radio buttons and text boxes decide whether the next step's control
 * (Section2 to Section7) is enabled. When the user confirms an example, the form calls Reset and
 * then checks radio buttons and fills text boxes; each assignment raises the change handlers
 * below, so the unlock chain runs from step 1 forward before UpdateSections is called. The shared
 * b-flags keep a step unlocked once it has been reached, and every change to a step's Enabled
 * state is followed by btnNext_UpdateEnabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TXTextControl;
using NHunspell;

namespace AvvikRB
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// b2, b3, b4 and b6 are set when Section2, Section3, Section4 and Section6 are unlocked.
        /// The handlers in this file only ever set them to true, and they consult a flag before
        /// disabling its step, so a step that has been unlocked once stays enabled even when the
        /// earlier step later becomes incomplete.
        /// </summary>
        bool b2 = false, b3 = false, b4 = false, b5 = false, b6 = false;
        
        #region Events

        /// <summary>
        /// Applies the example chosen in cbo_section0. It does this by driving the same radio
        /// buttons and text boxes the user would, so the handlers below compute the icons and
        /// unlock states. It does not set those states directly.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            // The Yes/No question is asked before the index is examined, so it appears for any
            // index. For indices that match no branch, such as 0 or anything above 12, the answer
            // is ignored. Index 0 normally cannot get here because the combo handler disables
            // btnContinue for it.
            DialogResult dr = MessageBox.Show("Vill du utforma revisionsberättelsen med detta exempel som grund?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
            
            // Each index from 1 to 12 is one preset. The presets share a base of "no issue"
            // choices in steps 1 to 6 and differ mostly in step 7. Index 1 is the plain base with
            // no step-7 remark.
            if (cbo_section0.SelectedIndex == 1)
            {
                // Answering No leaves every control exactly as it was.
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // Reset is called before any control is set, so nothing it does can overwrite
                    // the preset values that follow.
                    Reset();

                    // Setting Checked on a radio button clears its siblings in the same container
                    // and raises CheckedChanged. Each handler then unlocks the next step, so this
                    // sequence walks the chain from step 1 to step 7. If a radio is already
                    // checked, the assignment raises no event.
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_no_remarks.Checked = true;

                    // Called only after every control of the preset has been set, so it sees the
                    // finished combination and not an intermediate one.
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 2)
            {
                // Same base as index 1, but step 7 is switched to remarks and given a prepared
                // sentence. Indices 3, 4, 6, 7, 8, 9 and 12 follow this same pattern, each with a
                // different sentence.
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    // The remark text is assigned after the remarks radio is checked, so the text
                    // box's change handling runs with step 7 already in its remarks state.
                    txt_section7.Text = "Styrelsen/Verkställande direktören har under året beviljat ett lån på XX kronor i strid med 21 kap. aktiebolagslagen.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 3)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Årsredovisningen har inte upprättats i sådan tid att det varit möjligt att, enligt 7 kap. 10 § aktiebolagslagen, hålla årsstämma inom sex månader efter räkenskapsårets utgång.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 4)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    // Indices 4 and 5 use the same step-7 sentence. Index 5 differs only in that
                    // step 1 is also marked as having errors, with its own text.
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen har en skyldighet att, enligt 25 kap. 13 § aktiebolagslagen, upprätta en kontrollbalansräkning. Någon kontrollbalansräkning har inte upprättats.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 5)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    // Traced for this preset: checking the errors radio runs
                    // radio_section1_errors_CheckedChanged, which shows txt_section1. Assigning
                    // the text on the next line then raises txt_section1_TextChanged. Because the
                    // radio is already on errors and the text is not blank, that handler enables
                    // Section2 and sets b2.
                    radio_section1_errors.Checked = true;
                    txt_section1.Text = "I förvaltningsberättelsen saknas upplysning om att det föreligger en skyldighet för styrelsen att upprätta en kontrollbalansräkning.";
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    
                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen har en skyldighet att, enligt 25 kap. 13 § aktiebolagslagen, upprätta en kontrollbalansräkning. Någon kontrollbalansräkning har inte upprättats.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 6)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Under året har bolagets egna kapital understigit hälften av aktiekapitalet, varför styrelsen har haft en skyldighet att, enligt 25 kap. 13 § aktiebolagslagen, upprätta en kontrollbalansräkning. Någon kontrollbalansräkning har inte upprättats.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 7)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Under året har bolagets egna kapital understigit hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 § aktiebolagslagen, har upprättat en kontrollbalansräkning. Styrelsen har dock inte kallat till en första kontrollstämma. (alt. Någon första kontrollstämma har dock inte hållits).";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 8)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 § aktiebolagslagen, har upprättat en kontrollbalansräkning. En första kontrollstämma hölls den XX. Eftersom någon andra kontrollstämma inte hållits inom åtta månader har styrelsen i strid med 17§ underlåtit att ansöka hos tingsrätten om att bolaget ska gå i likvidation.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 9)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    // Indices 9 and 11 assign the identical step-7 sentence.
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 och 16 §§ aktiebolagslagen, har upprättat två kontrollbalansräkningar. Även den andra kontrollbalansräkningen utvisar att det egna kapitalet understiger aktiekapitalet. Någon ansökan hos tingsrätten om beslut om likvidation, enligt 25 kap. 17 § aktiebolagslagen, har inte gjorts trots att det förflutet mer än två veckor efter den andra kontrollstämman.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 10)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    // Index 10 is the only preset with a step-1 error and no step-7 remark.
                    radio_section1_errors.Checked = true;
                    txt_section1.Text = "Under året har styrelsen upprättat en kontrollbalansräkning, vilket är en väsentlig händelse som ska beskrivas i årsredovisningens förvaltningsberättelse. Någon uppgift om att kontrollbalansräkning har upprättats finns dock inte.";
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_no_remarks.Checked = true;

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 11)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;

                    // Traced for this preset: checking this radio runs its handler while the two
                    // step-4 boxes may still be blank. In that case the handler shows Images[0]
                    // and disables Section5. The text assignment on the next line then raises
                    // section4_Changed, which finds a non-blank box, switches to Images[1] and
                    // enables Section5 again before steps 5 and 6 are set.
                    radio_section4_need_for_information.Checked = true;
                    txt_section4_special_information.Text = "Utan att det påverkar mina uttalanden ovan vill jag fästa uppmärksamheten på förvaltningsberättelsen och not X i årsredovisningen av vilka framgår att bolaget redovisar en förlust på 1 000 tkr för det år som slutade den 31 december 20X1 och att bolagets kortfristiga skulder per detta datum översteg dess totala tillgångar med 500 tkr. Dessa förhållanden tyder, tillsammans med de andra omständigheter som nämns i not X, på att det finns en väsentlig osäkerhetsfaktor som kan leda till betydande tvivel om företagets förmåga att fortsätta verksamheten.";
                    
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;

                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 och 16 §§ aktiebolagslagen, har upprättat två kontrollbalansräkningar. Även den andra kontrollbalansräkningen utvisar att det egna kapitalet understiger aktiekapitalet. Någon ansökan hos tingsrätten om beslut om likvidation, enligt 25 kap. 17 § aktiebolagslagen, har inte gjorts trots att det förflutet mer än två veckor efter den andra kontrollstämman.";

                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 12)
            {
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();

                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    
                    radio_section7_remarks.Checked = true;
                    // Index 12 keeps every step from 1 to 6 at its no-issue choice and puts the
                    // whole case into the step-7 remark.
                    txt_section7.Text = "Vid en extra bolagsstämma den xx februari 201X fattades beslut om utdelning uppgående till ett belopp om 1 000 tkr, vilket senare har utbetalats till aktieägarna. Eftersom bolagets senast fastställda balansräkning vid tidpunkten enbart utvisade att det fria egna kapitalet uppgick till 500 tkr skulle styrelsen, enligt 17 kap. aktiebolagslagen, i vart fall ha vägrat att verkställa beslutet till den del som översteg 500 tkr. Om aktieägarna inte återbetalar det felaktigt utbetalda beloppet kan styrelseledamöterna och den verkställande direktören bli skyldiga att täcka denna brist.";
                    
                    UpdateSections();
                }
            }

        }

        /// <summary>
        /// Shows a description for the highlighted example and decides whether btnContinue may be
        /// pressed. This handler only reads the index; the presets themselves are applied in
        /// btnContinue_Click.
        /// </summary>
        private void cbo_section0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside 0 to 12 matches no case; this includes -1, which a ComboBox reports
            // when nothing is selected. The previous description and button state are then left as
            // they were.
            switch (cbo_section0.SelectedIndex)
            {
                // Index 0 is the "no example" entry. It empties the description and disables the
                // button, which keeps btnContinue_Click from being reached for it.
                case 0:
                    {
                        txtExampleDescription.Text = "";
                        btnContinue.Enabled = false;

                        return;
                    }
                // Each case from 1 to 12 pairs with the branch of the same index in
                // btnContinue_Click. It sets a fixed description and enables the button.
                case 1:
                    {
                        txtExampleDescription.Text = "Revisionsberättelsen i standardutformning.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 2:
                    {
                        txtExampleDescription.Text = "Vid revisionen framkommer det att VD under året har plockat ut 100 000 kr ur bolaget som han använt för att finansiera ett privat inköp av en bil. VD har för avsikt att återbetala beloppet. Revisorn bedömer att VD har ekonomiska möjligheter att återbetala den uppkomna fordran.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 3:
                    {
                        txtExampleDescription.Text = "Bolaget, som har kalenderår som räkenskapsår, överlämnar årsredovisningen till revisorn först i mitten av juni. Till följd av de revisionsåtgärder som revisorn måste vidta kan revisionsberättelsen inte skrivas under förrän i mitten av juli. I detta fall förtjänar att påpekas att anmärkningen görs för brott mot aktiebolagslagen och inte för brott mot årsredovisningslagen. Detta eftersom en anmärkning för brott mot årsredovisningslagen ska ta sikte på att årsredovisningen har upprättats, dvs. undertecknats av styrelsen, i rätt tid men av någon anledning därefter inte skickats i tid till revisorn.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 4:
                    {
                        txtExampleDescription.Text = "Av balansräkningen i bolagets årsredovisning framgår att mer än hälften av bolagets eget bundet kapital är förbrukat. Styrelsen har dock inte upprättat någon kontrollbalansräkning trots att den borde ha gjort detta. Bolaget har dock i förvaltningsberättelsen redogjort för att en kontrollbalansräkning borde ha upprättats.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 5:
                    {
                        txtExampleDescription.Text = "Av balansräkningen i bolagets årsredovisning framgår att mer än hälften av bolagets eget bundet kapital är förbrukat. Styrelsen har dock inte upprättat någon kontrollbalansräkning trots att den borde ha gjort detta. Till skillnad från föregående exempel har styrelsen inte skrivit i förvaltningsberättelsen att styrelsen är skyldig att upprätta en kontrollbalansräkning.";
                        btnContinue.Enabled = true;
                        return;
                    }
                
                case 6:
                    {
                        txtExampleDescription.Text = "I början av året har bolagets kapital understigit hälften av det registrerade aktiekapitalet. För att åtgärda situationen har ägaren tio månader senare gjort ett aktieägartillskott, varför årsredovisningens balansräkning inte utvisar någon brist. Någon kontrollbalansräkning upprättades dock inte. Erforderlig information har lämnats i förvaltningsberättelsen.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 7:
                    {
                        txtExampleDescription.Text = "Under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Kontrollbalansräkningen utvisade att mer än hälften av aktiekapitalet var förbrukat. Eftersom styrelsen uppfattade att bolagets kapitalsituation snart skulle förbättras hölls aldrig någon första kontrollstämma. Erforderlig information har lämnats i förvaltningsberättelsen. Den formella anmärkningen som görs handlar dock inte om att stämman inte hölls eftersom det krav som aktiebolagslagen ställer på styrelsen är att den ska utfärda en kallelse till en sådan stämma. Om bolaget är ett mindre bolag, vari kallelser till stämma normalt inte utfärdas, kan det dock inte anses vara fel att göra en anmärkning på att någon kontrollstämma inte har hållits.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 8:
                    {
                        txtExampleDescription.Text = "Under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Vid den efterföljande kontrollstämman beslöt aktieägarna att driva bolaget vidare. Någon andra kontrollstämma har dock inte hållits. Erforderlig information har lämnats i förvaltningsberättelsen. Även i detta fall ska den formella anmärkningen inte göras på att stämman inte har hållits eller att någon andra kontrollbalansräkning inte upprättats. I stället ska revisorn anmärka på att styrelsen inte vidtagit den åtgärd som lagen ålägger den när stämma inte har hållits, nämligen att ansöka om att bolaget ska försättas i likvidation.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 9:
                    {
                        txtExampleDescription.Text = "Under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Bolaget har därefter hållit både en första och en andra kontrollstämma. Vid dessa har aktieägarna beslutat om fortsatt drift, trots att de båda kontrollbalansräkningarna som styrelsen upprättat utvisar att bolagets kapital inte är intakt. Erforderlig information har lämnats i förvaltningsberättelsen.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 10:
                    {
                        txtExampleDescription.Text = "Under året har bolaget upprättat en kontrollbalansräkning. Kapitalet har därefter återställts och bolaget har då upprättat en ny kontrollbalansräkning som utvisar detta. I förvaltningsberättelsen finns dock ingen uppgift om att bolaget drabbats av kapitalbrist och att kontrollbalansräkning upprättats.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 11:
                    {
                        txtExampleDescription.Text = "Företaget har under en rad år redovisat förluster. Årets förlust uppgår till 1000 tkr och under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Vid de två därefter följande kontrollstämmorna har aktieägarna beslutat om fortsatt drift trots att bolagets kapital alltjämt inte är intakt. Revisorn gör bedömningen att bolaget inom tolv månader inte har förmåga att betala sina skulder om inte aktieägarna gör aktieägartillskott. Bolaget har i förvaltningsberättelsen beskrivit problemet och revisorn gör bedömningen att beskrivningen är korrekt och ger en rättvisande bild av bolagets situation.";
                        btnContinue.Enabled = true;
                        return;
                    }
                case 12:
                    {
                        txtExampleDescription.Text = "Bolaget, som har kalenderår som räkenskapsår, har i sin senast fastställda balansräkning ett fritt eget kapital på 500 tkr. Verksamheten går bra och på balansdagen uppgår det fria egna kapitalet till 1 500 tkr. I årsredovisningens balansräkning anges därför det fria egna kapitalet till 1 500 tkr. Vid en extra bolagsstämma i februari, innan årsredovisningen upprättats, beslutar stämman om utdelning på 1 000 tkr till aktieägarna. I sitt förslag till disposition föreslår styrelsen att årets vinst balanseras vidare i ny räkning. Eftersom beslutet om vinstudelning tagits på stämma efter balansdagen kommer detta inte att påverka årsredovisningens balansräkning. Det blir därför inte aktuellt med något modifierat uttalande i första delen. Eftersom dispositionsförslaget endast innebär att årets resultat ska föras över i ny räkning finns det ingen grund för att avstyrka detta. Om förslaget däremot innebär en vinstutdelning så måste självfallet den extra utdelningen beaktas. Detta leder i sin tur till att mer än 500 tkr inte är tillgängligt för utdelning vid den ordinarie stämman, trots att balansräkningen utvisar ett eget kapital på 1 500 tkr. Revisionsberättelsen kommer dock att avvika från standard eftersom utdelningen i februari stred mot kapitalskyddsreglerna i 17 kap. ABL. Anmärkningen som görs riktas dock inte mot själva utdelningsbeslutet, eftersom detta fattats av bolagsstämman som revisorn inte utövar tillsyn över. I stället ska det anmärkas på att styrelsen verkställt beslutet, trots att det stred mot aktiebolagslagen. Det bör även anmärkas på att styrelseledamöterna kan bli skyldiga att betala tillbaka beloppet till bolaget. Någon påverkan på frågan om styrelsens ansvarsfrihet får inte beslutet, varken detta år eller nästa, eftersom det här är fråga om en särreglerad ersättningsskyldighet i ABL och inte en fråga om skadestånd enligt 29 kap. i ABL.";
                        btnContinue.Enabled = true;
                        return;
                    }
            }

        }
        //Sections
        //Del 1
        private void radio_section1_no_errors_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs both when this radio becomes checked and when it becomes unchecked.
            // The if limits the work to the checked transition, and the sibling radio's own
            // handler covers the other state.
            if (radio_section1_no_errors.Checked == true)
            {
                // Images[1] is used for the no-issue choice of each step, and Images[0] for a
                // choice that reports a problem. Refresh repaints the control at once, not on the
                // next paint cycle.
                Section1.Image = imageList1.Images[1];
                Section1.Refresh();

                label1.Visible = false;
                // The text box is only hidden, not cleared. If the user switches back to errors,
                // the earlier text reappears and, if it is not blank, unlocks step 2 at once.
                txt_section1.Visible = false;

                // Choosing "no errors" needs no further input, so step 2 is unlocked
                // unconditionally and the latch is set.
                Section2.Enabled = true;
                b2 = true;

                btnNext_UpdateEnabled();

                lbl_section1.Visible = false;
            }
            
        }

        /// <summary>
        /// Reporting errors requires an explanation. Step 2 is unlocked only when txt_section1
        /// holds more than whitespace.
        /// </summary>
        private void radio_section1_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section1_errors.Checked == true)
            {
                Section1.Image = imageList1.Images[0];
                Section1.Refresh();

                label1.Visible = true;
                txt_section1.Visible = true;

                // Trim makes whitespace-only input count as empty. For example, "   " trims to ""
                // and does not unlock step 2.
                if (txt_section1.Text.Trim() != "")
                {
                    Section2.Enabled = true;
                    b2 = true;
                    btnNext_UpdateEnabled();
                }
                else
                {
                    // Example: the user picks "no errors" (b2 becomes true), then switches to
                    // errors with an empty box. Because b2 is already true, Section2 stays
                    // enabled.
                    if (!b2)
                    {
                        Section2.Enabled = false;
                        btnNext_UpdateEnabled();
                    }
                }

                lbl_section1.Visible = true;
            }
        }

        /// <summary>
        /// Re-evaluates step 1 on every keystroke, using the same rule as the errors radio handler.
        /// </summary>
        private void txt_section1_TextChanged(object sender, EventArgs e)
        {
            if (radio_section1_errors.Checked == true && txt_section1.Text.Trim() != "")
            {
                Section2.Enabled = true;
                b2 = true;
                btnNext_UpdateEnabled();
            }
            else
            {
                // When the no-errors radio is checked, b2 was already set by its handler, so this
                // branch changes nothing in that state.
                if (!b2)
                {
                    Section2.Enabled = false;
                    btnNext_UpdateEnabled();
                }
            }
        }

        //Del 2
        private void radio_section2_no_errors_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding panel2 keeps its text and severity choices, so they are restored if errors is
            // chosen again.
            if (radio_section2_no_errors.Checked == true)
            {
                Section2.Image = imageList1.Images[1];
                Section2.Refresh();

                panel2.Visible = false;

                Section3.Enabled = true;
                b3 = true;
                btnNext_UpdateEnabled();
            }
        }

        private void radio_section2_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section2_errors.Checked == true)
            {
                Section2.Image = imageList1.Images[0];
                Section2.Refresh();

                panel2.Visible = true;

                // Step 3 unlocks only when two conditions hold: the description is not blank, and
                // one of the two severity radio buttons is chosen. Text alone or severity alone is
                // not enough.
                if (txt_section2.Text.Trim() != "" && (radio_section2_no_crucial_error.Checked == true || radio_section2_crucial_error.Checked == true))
                {
                    Section3.Enabled = true;
                    b3 = true;
                    btnNext_UpdateEnabled();
                }
                else
                {
                    if (!b3)
                    {
                        Section3.Enabled = false;
                        btnNext_UpdateEnabled();
                    }
                }

            }
        }

        /// <summary>
        /// Combines the step-2 unlock rule with the choice of explanatory label. It reads all of
        /// the relevant controls each time, so it gives the same result whichever of them triggered
        /// it.
        /// </summary>
        private void section2_Changed(object sender, EventArgs e)
        {
            if (radio_section2_errors.Checked == true && txt_section2.Text.Trim() != "" && (radio_section2_no_crucial_error.Checked == true || radio_section2_crucial_error.Checked == true))
            {
                Section3.Enabled = true;
                b3 = true;
                btnNext_UpdateEnabled();
            }
            else
            {
                if (!b3)
                {
                    Section3.Enabled = false;
                    btnNext_UpdateEnabled();
                }
            }

            // The non-crucial severity shows both lbl_section2 and grp_section_2. Any other state
            // hides the group.
            if (radio_section2_no_crucial_error.Checked == true)
            {
                lbl_section2.Visible = true;
                grp_section_2.Visible = true;
                lbl_section2.Text = "Leder till ett uttalande med reservation och avvikande mening samt ett avstyrkande av antingen RR eller BR";
            }
            else
            {
                grp_section_2.Visible = false;
            }

            // This check runs after the one above. For the crucial severity, the group has already
            // been hidden by the else branch, and here only the label text changes. If neither
            // severity is chosen, lbl_section2 keeps whatever visibility and text it had before.
            if (radio_section2_crucial_error.Checked == true)
            {
                lbl_section2.Visible = true;
                grp_section_2.Visible = false;
                lbl_section2.Text = "Leder till ett uttalande med avvikande mening samt ett avstyrkande av RR och BR";
            }
        }

        //Del 3
        private void radio_section3_no_errors_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors step 2's no-errors handler: it hides panel3 without clearing it, then
            // unlocks Section4 and sets b4.
            if (radio_section3_no_errors.Checked == true)
            {
                Section3.Image = imageList1.Images[1];
                Section3.Refresh();

                panel3.Visible = false;

                Section4.Enabled = true;
                b4 = true;
                btnNext_UpdateEnabled();
            }
        }

        private void radio_section3_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section3_errors.Checked == true)
            {
                Section3.Image = imageList1.Images[0];
                Section3.Refresh();

                panel3.Visible = true;

                // Same two-part condition as step 2: a non-blank description and a chosen
                // severity, here for step 3's controls.
                if (txt_section3.Text.Trim() != "" && (radio_section3_no_crucial_error.Checked == true || radio_section3_crucial_error.Checked == true))
                {
                    Section4.Enabled = true;
                    b4 = true;
                    btnNext_UpdateEnabled();
                }
                else
                {
                    // Thanks to the b4 latch, a step 4 that has already been reached stays enabled
                    // while the step-3 input is incomplete.
                    if (!b4)
                    {
                        Section4.Enabled = false;
                        btnNext_UpdateEnabled();
                    }
                }

            }
        }

        /// <summary>
        /// Same structure as section2_Changed, applied to step 3's controls and label texts.
        /// </summary>
        private void section3_Changed(object sender, EventArgs e)
        {
            if (radio_section3_errors.Checked == true && txt_section3.Text.Trim() != "" && (radio_section3_no_crucial_error.Checked == true || radio_section3_crucial_error.Checked == true))
            {
                Section4.Enabled = true;
                b4 = true;
                btnNext_UpdateEnabled();
            }
            else
            {
                if (!b4)
                {
                    Section4.Enabled = false;
                    btnNext_UpdateEnabled();
                }
            }

            // As in step 2, the non-crucial severity shows both the label and grp_section_3, and
            // the crucial one shows only the label with different text.
            if (radio_section3_no_crucial_error.Checked == true)
            {
                lbl_section3.Visible = true;
                grp_section_3.Visible = true;
                lbl_section3.Text = "Leder till ett uttalande med reservation samt varken till- eller avstyrkande av antingen RR eller BR";
            }
            else
            {
                grp_section_3.Visible = false;
            }

            if (radio_section3_crucial_error.Checked == true)
            {
                lbl_section3.Visible = true;
                grp_section_3.Visible = false;
                lbl_section3.Text = "Leder till att inget uttalande görs samt varken till- eller avstyrkande av RR och BR";
            }
        }
        //Del 4
        private void radio_section4_no_need_for_information_CheckedChanged(object sender, EventArgs e)
        {
            // Step 4 has no latch flag. Section5 follows the current input directly, with no
            // memory of having been unlocked.
            if (radio_section4_no_need_for_information.Checked == true)
            {
                Section4.Image = imageList1.Images[1];
                Section4.Refresh();

                panel4.Visible = false;

                Section5.Enabled = true;
                btnNext_UpdateEnabled();
            }
        }

        private void radio_section4_need_for_information_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section4_need_for_information.Checked == true)
            {
                // Either text box is enough: step 5 unlocks when the special or the general
                // information box contains more than whitespace.
                if (txt_section4_special_information.Text.Trim() != "" || txt_section4_general_information.Text.Trim() != "")
                {
                    Section4.Image = imageList1.Images[1];
                    Section5.Enabled = true;
                    btnNext_UpdateEnabled();
                }
                else
                {
                    // Unlike the latched steps, Section5 is disabled here whenever both boxes are
                    // blank, even if it was enabled before.
                    Section4.Image = imageList1.Images[0];
                    Section5.Enabled = false;
                    btnNext_UpdateEnabled();
                }

                // A single Refresh covers both branches, since each of them changed the image.
                Section4.Refresh();

                panel4.Visible = true;
            }
        }

        /// <summary>
        /// Both step-4 text boxes route to the same method, so the rule is evaluated identically
        /// whichever box changed.
        /// </summary>
        private void txt_section4_special_information_TextChanged(object sender, EventArgs e)
        {
            section4_Changed();
        }

        private void txt_section4_general_information_TextChanged(object sender, EventArgs e)
        {
            section4_Changed();
        }

        /// <summary>
        /// The outcome depends only on the two text boxes and not on which step-4 radio is checked.
        /// Clearing both boxes therefore shows Images[0] and disables Section5 in either radio
        /// state.
        /// </summary>
        private void section4_Changed()
        {
            if (txt_section4_special_information.Text.Trim() != "" || txt_section4_general_information.Text.Trim() != "")
            {
                Section4.Image = imageList1.Images[1];
                Section4.Refresh();
                Section5.Enabled = true;
                btnNext_UpdateEnabled();
            }
            else
            {
                Section4.Image = imageList1.Images[0];
                Section4.Refresh();
                Section5.Enabled = false;
                btnNext_UpdateEnabled();
            }
        }
        //Del 5
        private void radio_section5_resultatdisposition_ok_CheckedChanged(object sender, EventArgs e)
        {
            // Approving the proposed appropriation needs no text, so Section6 is unlocked at once
            // and b6 is set.
            if (radio_section5_resultatdisposition_ok.Checked == true)
            {
                Section5.Image = imageList1.Images[1];
                Section5.Refresh();

                panel5.Visible = false;

                Section6.Enabled = true;
                b6 = true;
                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// The "neither" choice requires an explanation in txt_section5 before step 6 unlocks. It
        /// shows Images[0] whether or not that text is present yet.
        /// </summary>
        private void radio_section5_resultatdisposition_neither_ok_or_not_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section5_resultatdisposition_neither_ok_or_not.Checked == true)
            {
                Section5.Image = imageList1.Images[0];
                Section5.Refresh();

                panel5.Visible = true;

                if (txt_section5.Text.Trim() != "")
                {
                    Section6.Enabled = true;
                    b6 = true;
                    btnNext_UpdateEnabled();
                }
                else
                {
                    if (!b6)
                    {
                        Section6.Enabled = false;
                        btnNext_UpdateEnabled();
                    }
                }

            }
        }

        /// <summary>
        /// Has the same body as the "neither" handler. Both problem choices share panel5 and
        /// txt_section5 and follow the same unlock rule.
        /// </summary>
        private void radio_section5_resultatdisposition_not_ok_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section5_resultatdisposition_not_ok.Checked == true)
            {
                Section5.Image = imageList1.Images[0];
                Section5.Refresh();

                panel5.Visible = true;

                if (txt_section5.Text.Trim() != "")
                {
                    Section6.Enabled = true;
                    b6 = true;
                    btnNext_UpdateEnabled();
                }
                else
                {
                    if (!b6)
                    {
                        Section6.Enabled = false;
                        btnNext_UpdateEnabled();
                    }
                }

            }
        }

        private void txt_section5_Changed(object sender, EventArgs e)
        {
            // Accepts either problem choice together with non-blank text. With the approving radio
            // checked, b6 is already true, so the else branch does nothing.
            if ((radio_section5_resultatdisposition_neither_ok_or_not.Checked ==  true || radio_section5_resultatdisposition_not_ok.Checked == true) && txt_section5.Text.Trim() != "")
            {
                Section6.Enabled = true;
                b6 = true;
                btnNext_UpdateEnabled();
            }
            else
            {
                if (!b6)
                {
                    Section6.Enabled = false;
                    btnNext_UpdateEnabled();
                }
            }
        }
        //Del 6
        private void radio_section6_ansvarsfrihet_ok_CheckedChanged(object sender, EventArgs e)
        {
            // Step 6 has no text box in this file, and either choice shown here unlocks Section7
            // at once. No latch is needed because nothing in this file disables Section7.
            if (radio_section6_ansvarsfrihet_ok.Checked == true)
            {
                Section6.Image = imageList1.Images[1];
                Section6.Refresh();
                Section7.Enabled = true;
                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Reaches the same unlock as the approving choice; only the icon differs (Images[0]
        /// instead of Images[1]).
        /// </summary>
        private void radio_section6_ansvarsfrihet_neither_ok_or_not_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked == true)
            {
                Section6.Image = imageList1.Images[0];
                Section6.Refresh();
                Section7.Enabled = true;
                btnNext_UpdateEnabled();
            }
        }

        #endregion
                
    }
}
