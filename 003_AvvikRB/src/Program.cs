using System;
using System.Windows.Forms;


namespace AvvikRB
{

	public partial class frmMain : UserControl
	{
        // Methods

        private void UpdateSections()
        {
            // All eight sections are enabled directly because a preset fills every section at
            // once, while the per-section handlers only unlock sections one by one as each is
            // completed. Some of those handlers may have disabled a later section mid-preset, for
            // example while a radio was checked before its text was filled.
            Section1.Enabled = true;
            Section2.Enabled = true;
            Section3.Enabled = true;
            Section4.Enabled = true;
            Section5.Enabled = true;
            Section6.Enabled = true;
            Section7.Enabled = true;
            Section8.Enabled = true;
            // UpdateData runs after every section is enabled and before the status loop, so
            // SetSectionStatus sees the fully populated form.
            UpdateData();
            // SetSectionStatus is called with 0 through 7, eight calls in all, one for each of the
            // eight Section controls enabled above.
            for (int index = 0; index < 8; index++)
            {
                SetSectionStatus(index);
            }
        }

        /// <summary>
        /// Applies the example chosen in cbo_section0 to the whole form after the user confirms.
        /// Each branch calls Reset, checks one radio button per section in order from section 1 to
        /// 7, sets any example text, and ends with UpdateSections.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            // The Yes/No question is asked before the selected index is examined. Every branch
            // acts only on Yes, so answering No leaves the form exactly as it was.
            DialogResult result = System.Windows.Forms.MessageBox.Show("Vill du utforma revisionsberättelsen med detta exempel som grund?", "Guide för revisionsberättelse", System.Windows.Forms.MessageBoxButtons.YesNo);
            // Indices 1 to 12 each have their own branch. For any other index, nothing happens
            // after the dialog closes.
            if (cbo_section0.SelectedIndex == 1)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Reset comes first in every branch; the checks and texts that follow are
                    // applied on top of whatever state it leaves.
                    Reset();
                    // Setting Checked to true raises the radio's CheckedChanged event when the
                    // value changes. Handlers such as radio_section1_no_errors_CheckedChanged can
                    // therefore update images and unlock the next section during each assignment.
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    // Example 1 puts every section in its no-problem state, sets section 7 to no
                    // remarks and fills in no text.
                    radio_section7_no_remarks.Checked = true;
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 2)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    // Examples 2, 3, 4, 6, 7 and 8 differ from example 1 only in section 7: it is
                    // set to remarks and txt_section7 gets the example's remark. The "XX" in the
                    // text is left for the user to replace.
                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Styrelsen/Verkställande direktören har under året beviljat ett lån på XX kronor i strid med 21 kap. aktiebolagslagen.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 3)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // The remark in example 3 concerns the timing of the annual report relative to
                    // the general meeting, matching the description shown for index 3.
                    txt_section7.Text = "Årsredovisningen har inte upprättats i sådan tid att det varit möjligt att, enligt 7 kap. 10 § aktiebolagslagen, hålla bolagsstämma inom sex månader efter räkenskapsårets utgång.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 4)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // Example 4 records that no control balance sheet was drawn up. Example 5
                    // reuses the same section 7 text word for word.
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen har en skyldighet att, enligt 25 kap. 13 § aktiebolagslagen, upprätta en kontrollbalansräkning. Någon kontrollbalansräkning har inte upprättats.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 5)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    // Example 5 is example 4 plus an error in section 1. The radio is checked
                    // while txt_section1 is still whatever Reset left, so
                    // radio_section1_errors_CheckedChanged may disable Section2 at first. Setting
                    // the text on the next line can re-enable it through txt_section1_TextChanged,
                    // and UpdateSections enables it in any case.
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
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // Example 6 describes a capital shortfall during the year, not one shown on
                    // the balance sheet. That is the only difference from the text used in example
                    // 4.
                    txt_section7.Text = "Under året har bolagets egna kapital understigit hälften av aktiekapitalet, varför styrelsen har haft en skyldighet att, enligt 25 kap. 13 § aktiebolagslagen, upprätta en kontrollbalansräkning. Någon kontrollbalansräkning har inte upprättats.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 7)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // The parenthetical "(alt. ...)" in this text offers the user an alternative
                    // wording to keep or delete.
                    txt_section7.Text = "Under året har bolagets egna kapital understigit hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 § aktiebolagslagen, har upprättat en kontrollbalansräkning. Styrelsen har dock inte kallat till en första kontrollstämma. (alt. Någon första kontrollstämma har dock inte hållits).";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 8)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // "den XX" is a date placeholder the user must fill in. This remark cites a
                    // different chapter section than the earlier control balance sheet remarks.
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 § aktiebolagslagen, har upprättat en kontrollbalansräkning. En första kontrollstämma hölls den XX. Eftersom någon andra kontrollstämma inte hållits inom åtta månader har styrelsen i strid med 25 kap. 17§ aktiebolagslagen underlåtit att ansöka hos tingsrätten om att bolaget ska gå i likvidation.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 9)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // Example 9's section 7 text covers two control balance sheets and no
                    // liquidation application. Example 11 reuses it unchanged.
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 och 16 §§ aktiebolagslagen, har upprättat två kontrollbalansräkningar. Även den andra kontrollbalansräkningen utvisar att det egna kapitalet understiger aktiekapitalet. Någon ansökan hos tingsrätten om beslut om likvidation, enligt 25 kap. 17 § aktiebolagslagen, har inte gjorts trots att det förflutit mer än två veckor efter den andra kontrollstämman.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 10)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    // Example 10 reports only a section 1 error, about a control balance sheet
                    // missing from the directors' report, and sets section 7 to no remarks. As in
                    // example 5, the error radio is checked before its text is filled.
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
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    // Example 11 is the only preset that uses section 4. The radio is checked
                    // first, and radio_section4_need_for_information_CheckedChanged looks only at
                    // the special and general text boxes, so with those empty it shows image 0 and
                    // disables Section5. Filling txt_section4_fortsatt_drift next raises
                    // section4_Changed, which re-enables Section5 once that text differs from
                    // FortsDriftDefaultText.
                    radio_section4_need_for_information.Checked = true;
                    // The amounts, "not X" and year "20X1" in this text are placeholders from the
                    // worked example for the user to adapt.
                    txt_section4_fortsatt_drift.Text = "Utan att det påverkar mina uttalanden ovan vill jag fästa uppmärksamheten på förvaltningsberättelsen och not X i årsredovisningen av vilka framgår att bolaget redovisar en förlust på 1 000 tkr för det år som slutade den 31 december 20X1 och att bolagets kortfristiga skulder per detta datum översteg dess totala tillgångar med 500 tkr. Dessa förhållanden tyder, tillsammans med de andra omständigheter som nämns i not X, på att det finns en väsentlig osäkerhetsfaktor som kan leda till betydande tvivel om företagets förmåga att fortsätta verksamheten.";
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    txt_section7.Text = "Som framgår av årsredovisningens balansräkning understiger bolagets egna kapital hälften av aktiekapitalet, varför styrelsen, enligt 25 kap. 13 och 16 §§ aktiebolagslagen, har upprättat två kontrollbalansräkningar. Även den andra kontrollbalansräkningen utvisar att det egna kapitalet understiger aktiekapitalet. Någon ansökan hos tingsrätten om beslut om likvidation, enligt 25 kap. 17 § aktiebolagslagen, har inte gjorts trots att det förflutit mer än två veckor efter den andra kontrollstämman.";
                    UpdateSections();
                }
            }
            else if (cbo_section0.SelectedIndex == 12)
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Reset();
                    radio_section1_no_errors.Checked = true;
                    radio_section2_no_errors.Checked = true;
                    radio_section3_no_errors.Checked = true;
                    radio_section4_no_need_for_information.Checked = true;
                    radio_section5_resultatdisposition_ok.Checked = true;
                    radio_section6_ansvarsfrihet_ok.Checked = true;
                    radio_section7_remarks.Checked = true;
                    // Example 12's remark concerns a dividend paid out after an extraordinary
                    // general meeting. The date "DD februari ÅÅÅÅ" and the bracketed words are
                    // left for the user to complete or remove.
                    txt_section7.Text = "Vid en extra bolagsstämma den DD februari ÅÅÅÅ fattades beslut om utdelning uppgående till ett belopp om 1 000 tkr, vilket senare har utbetalats till aktieägarna. Eftersom bolagets senast fastställda balansräkning vid tidpunkten enbart utvisade att det fria egna kapitalet uppgick till 500 tkr skulle styrelsen, enligt 17 kap. aktiebolagslagen, ha vägrat att verkställa beslutet till den del som översteg 500 tkr. Om aktieägarna inte återbetalar det felaktigt utbetalda beloppet kan styrelseledamöterna [och den verkställande direktören] bli skyldiga att täcka denna brist.";
                    UpdateSections();
                }
            }
        }


        /// <summary>
        /// Shows the description of the chosen example and decides whether btnContinue can be
        /// pressed. Indices 0 and 1 clear the description and disable the button; indices 2 to 12
        /// show a text and enable it. Any other index, including -1 when nothing is selected,
        /// matches no case, so the description and button keep their previous state.
        /// </summary>
        private void cbo_section0_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cbo_section0.SelectedIndex)
            {
                // Index 0 and index 1 get identical handling: no description and btnContinue
                // disabled, even though btnContinue_Click has a preset for index 1.
                case 0:
                    this.txtExampleDescription.Text = "";
                    this.btnContinue.Enabled = false;
                    return;

                case 1:
                    this.txtExampleDescription.Text = "";
                    this.btnContinue.Enabled = false;
                    return;

                // From here on, every case sets the description before enabling btnContinue, so
                // the button is never enabled with stale text from another example.
                case 2:
                    this.txtExampleDescription.Text = "Vid revisionen framkommer det att VD under året har plockat ut 100 000 kr ur bolaget som han använt för att finansiera ett privat inköp av en bil. VD har för avsikt att återbetala beloppet. Revisorn bedömer att VD har ekonomiska möjligheter att återbetala den uppkomna fordran.";
                    this.btnContinue.Enabled = true;
                    return;

                case 3:
                    this.txtExampleDescription.Text = "Bolaget, som har kalenderår som räkenskapsår, överlämnar årsredovisningen till revisorn först i mitten av juni. Till följd av de revisionsåtgärder som revisorn måste vidta kan revisionsberättelsen inte skrivas under förrän i mitten av juli. I detta fall förtjänar att påpekas att anmärkningen görs för brott mot aktiebolagslagen och inte för brott mot årsredovisningslagen. Detta eftersom en anmärkning för brott mot årsredovisningslagen ska ta sikte på att årsredovisningen har upprättats, dvs. undertecknats av styrelsen, i rätt tid men av någon anledning därefter inte skickats i tid till revisorn.";
                    this.btnContinue.Enabled = true;
                    return;

                case 4:
                    this.txtExampleDescription.Text = "Av balansräkningen i bolagets årsredovisning framgår att mer än hälften av bolagets aktiekapital är förbrukat. Styrelsen har dock inte upprättat någon kontrollbalansräkning trots att den borde ha gjort detta. Bolaget har dock i förvaltningsberättelsen redogjort för att en kontrollbalansräkning borde ha upprättats.";
                    this.btnContinue.Enabled = true;
                    return;

                case 5:
                    this.txtExampleDescription.Text = "Av balansräkningen i bolagets årsredovisning framgår att mer än hälften av bolagets aktiekapital är förbrukat. Styrelsen har dock inte upprättat någon kontrollbalansräkning trots att den borde ha gjort detta. Till skillnad från föregående exempel har styrelsen inte skrivit i förvaltningsberättelsen att styrelsen är skyldig att upprätta en kontrollbalansräkning.";
                    this.btnContinue.Enabled = true;
                    return;

                case 6:
                    this.txtExampleDescription.Text = "I början av året har bolagets kapital understigit hälften av det registrerade aktiekapitalet. För att åtgärda situationen har ägaren tio månader senare gjort ett aktieägartillskott, varför årsredovisningens balansräkning inte utvisar någon brist. Någon kontrollbalansräkning upprättades dock inte. Erforderlig information har lämnats i förvaltningsberättelsen.";
                    this.btnContinue.Enabled = true;
                    return;

                case 7:
                    this.txtExampleDescription.Text = "Under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Kontrollbalansräkningen utvisade att mer än hälften av aktiekapitalet var förbrukat. Eftersom styrelsen uppfattade att bolagets kapitalsituation snart skulle förbättras hölls aldrig någon första kontrollstämma. Erforderlig information har lämnats i förvaltningsberättelsen. Den formella anmärkningen som görs handlar dock inte om att stämman inte hölls eftersom det krav som aktiebolagslagen ställer på styrelsen är att den ska utfärda en kallelse till en sådan stämma. Om bolaget är ett mindre bolag, vari kallelser till stämma normalt inte utfärdas, kan det dock inte anses vara fel att göra en anmärkning på att någon kontrollstämma inte har hållits.";
                    this.btnContinue.Enabled = true;
                    return;

                case 8:
                    this.txtExampleDescription.Text = "Under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Vid den efterföljande kontrollstämman beslöt aktieägarna att driva bolaget vidare. Någon andra kontrollstämma har dock inte hållits. Erforderlig information har lämnats i förvaltningsberättelsen. Även i detta fall ska den formella anmärkningen inte göras på att stämman inte har hållits eller att någon andra kontrollbalansräkning inte upprättats. I stället ska revisorn anmärka på att styrelsen inte vidtagit den åtgärd som lagen ålägger den när stämma inte har hållits, nämligen att ansöka om att bolaget ska försättas i likvidation.";
                    this.btnContinue.Enabled = true;
                    return;

                case 9:
                    this.txtExampleDescription.Text = "Under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Bolaget har därefter hållit både en första och en andra kontrollstämma. Vid dessa har aktieägarna beslutat om fortsatt drift, trots att de båda kontrollbalansräkningarna som styrelsen upprättat utvisar att bolagets kapital inte är intakt. Erforderlig information har lämnats i förvaltningsberättelsen.";
                    this.btnContinue.Enabled = true;
                    return;

                case 10:
                    this.txtExampleDescription.Text = "Under året har bolaget upprättat en kontrollbalansräkning. Kapitalet har därefter återställts och bolaget har då upprättat en ny kontrollbalansräkning som utvisar detta. I förvaltningsberättelsen finns dock ingen uppgift om att bolaget drabbats av kapitalbrist och att kontrollbalansräkning upprättats.";
                    this.btnContinue.Enabled = true;
                    return;

                case 11:
                    this.txtExampleDescription.Text = "Bolaget har under en rad år redovisat förluster. Årets förlust uppgår till 1000 tkr och under året har bolaget drabbats av en kapitalbrist, varför styrelsen upprättat en kontrollbalansräkning. Vid de två därefter följande kontrollstämmorna har aktieägarna beslutat om fortsatt drift trots att bolagets kapital alltjämt inte är intakt. Revisorn gör bedömningen att bolaget inom tolv månader inte har förmåga att betala sina skulder om inte aktieägarna gör aktieägartillskott. Bolaget har i förvaltningsberättelsen beskrivit problemet och revisorn gör bedömningen att beskrivningen är korrekt och ger en rättvisande bild av bolagets situation.";
                    this.btnContinue.Enabled = true;
                    return;

                case 12:
                    this.txtExampleDescription.Text = "Bolaget, som har kalenderår som räkenskapsår, har i sin senast fastställda balansräkning ett fritt eget kapital på 500 tkr. Verksamheten går bra och på balansdagen uppgår det fria egna kapitalet till 1 500 tkr. I årsredovisningens balansräkning anges därför det fria egna kapitalet till 1 500 tkr. Vid en extra bolagsstämma i februari, efter att årsredovisningen upprättats men innan revisionsberättelsen avgivits, beslutar stämman om utdelning på 1 000 tkr till aktieägarna. I sitt förslag till disposition föreslår styrelsen att årets vinst balanseras vidare i ny räkning. Eftersom beslutet om vinstudelning tagits på stämma efter balansdagen kommer detta inte att påverka årsredovisningens balansräkning. Det blir därför inte aktuellt med något modifierat uttalande i första delen. Eftersom dispositionsförslaget endast innebär att årets resultat ska föras över i ny räkning finns det ingen grund för att avstyrka detta. Om förslaget däremot innebär en vinstutdelning så måste självfallet den extra utdelningen beaktas. Detta leder i sin tur till att mer än 500 tkr inte är tillgängligt för utdelning vid den ordinarie stämman, trots att balansräkningen utvisar ett eget kapital på 1 500 tkr. Revisionsberättelsen kommer dock att innehålla en övrig upplysning eftersom utdelningen i februari stred mot kapitalskyddsreglerna i 17 kap. aktiebolagslagen. Upplysningen som görs riktas dock inte mot själva utdelningsbeslutet, eftersom detta fattats av bolagsstämman som revisorn inte utövar tillsyn över. I stället ska det upplysas om att styrelsen verkställt beslutet, trots att det stred mot aktiebolagslagen. Det bör även upplysas om att styrelseledamöterna kan bli skyldiga att betala tillbaka beloppet till bolaget. Någon påverkan på frågan om styrelsens ansvarsfrihet får inte beslutet, varken detta år eller nästa, eftersom det här är fråga om en särreglerad ersättningsskyldighet i aktiebolagslagen och inte en fråga om skadestånd enligt 29 kap. i aktiebolagslagen. Revisionsberättelsen för nästa räkenskapsår, det räkenskapsår då beslutet verkställts, kommer att innehålla en anmärkning.";
                    this.btnContinue.Enabled = true;
                    // This last case ends with break rather than return. The effect is the same,
                    // because the switch is the final statement of the method.
                    break;
            }
        }



        /// <summary>
        /// Section 1 needs no text when "no errors" is chosen, so it is marked done (image 1) and
        /// Section2 is unlocked straight away. label1, txt_section1 and lbl_section1 are hidden
        /// because they only apply to the error choice.
        /// </summary>
        private void radio_section1_no_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section1_no_errors.Checked)
            {
                this.Section1.Image = this.imageList1.Images[1];
                this.Section1.Refresh();
                this.label1.Visible = false;
                this.txt_section1.Visible = false;
                this.Section2.Enabled = true;
                // unusedFlag2 records that Section2 has been unlocked. The section 1 handlers
                // disable Section2 only while this flag is false, and none of the handlers here
                // set it back to false.
                this.unusedFlag2 = true;
                this.btnNext_UpdateEnabled();
                this.lbl_section1.Visible = false;
            }
        }
        /// <summary>
        /// Choosing "errors" marks section 1 with image 0 and shows the text box for describing the
        /// error. Section2 is unlocked only if that text, after Trim, is non-empty; a box holding "
        /// " trims to "" and does not count.
        /// </summary>
        private void radio_section1_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section1_errors.Checked)
            {
                this.Section1.Image = this.imageList1.Images[0];
                this.Section1.Refresh();
                this.label1.Visible = true;
                this.txt_section1.Visible = true;
                if (this.txt_section1.Text.Trim() != "")
                {
                    this.Section2.Enabled = true;
                    this.unusedFlag2 = true;
                    this.btnNext_UpdateEnabled();
                }
                else if (!this.unusedFlag2)
                {
                    this.Section2.Enabled = false;
                    this.btnNext_UpdateEnabled();
                }
                this.lbl_section1.Visible = true;
            }
        }

        /// <summary>
        /// Re-applies the section 1 unlock rule on every keystroke. After
        /// radio_section1_no_errors_CheckedChanged has run, unusedFlag2 is true, so text edits made
        /// while "no errors" is checked leave Section2 enabled.
        /// </summary>
        private void txt_section1_TextChanged(object sender, EventArgs e)
        {
            if (radio_section1_errors.Checked && (txt_section1.Text.Trim() != ""))
            {
                // Typing the first non-blank character unlocks Section2 and sets unusedFlag2.
                // Deleting the text afterwards therefore leaves Section2 enabled.
                this.Section2.Enabled = true;
                this.unusedFlag2 = true;
                this.btnNext_UpdateEnabled();
            }
            else if (!this.unusedFlag2)
            {
                this.Section2.Enabled = false;
                this.btnNext_UpdateEnabled();
            }
        }
        // Section 2
        private void radio_section2_no_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section2_no_errors.Checked)
            {
                this.Section2.Image = this.imageList1.Images[1];
                this.Section2.Refresh();
                this.panel2.Visible = false;
                this.Section3.Enabled = true;
                this.unusedFlag3 = true;
                this.btnNext_UpdateEnabled();
            }
        }
        /// <summary>
        /// For section 2 errors, unlocking Section3 needs two things: non-blank text in
        /// txt_section2 and one of the two severity radios checked. For example, text without a
        /// severity choice leaves Section3 locked unless unusedFlag3 is already true.
        /// </summary>
        private void radio_section2_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section2_errors.Checked)
            {
                this.Section2.Image = this.imageList1.Images[0];
                this.Section2.Refresh();
                this.panel2.Visible = true;
                if ((this.txt_section2.Text.Trim() != "") && (this.radio_section2_no_crucial_error.Checked || this.radio_section2_crucial_error.Checked))
                {
                    this.Section3.Enabled = true;
                    this.unusedFlag3 = true;
                    this.btnNext_UpdateEnabled();
                }
                else if (!this.unusedFlag3)
                {
                    this.Section3.Enabled = false;
                    this.btnNext_UpdateEnabled();
                }
            }
        }
        /// <summary>
        /// Shared handler for the section 2 inputs. The sender is not used; the method re-reads all
        /// the controls each time. The first part applies the same unlock rule as
        /// radio_section2_errors_CheckedChanged, and the second part updates the explanatory label
        /// for the chosen severity.
        /// </summary>
        private void section2_Changed(object sender, EventArgs e)
        {
            if (this.radio_section2_errors.Checked && ((this.txt_section2.Text.Trim() != "") && (this.radio_section2_no_crucial_error.Checked || this.radio_section2_crucial_error.Checked)))
            {
                this.Section3.Enabled = true;
                this.unusedFlag3 = true;
                this.btnNext_UpdateEnabled();
            }
            else if (!this.unusedFlag3)
            {
                this.Section3.Enabled = false;
                this.btnNext_UpdateEnabled();
            }
            // The non-crucial severity shows the RR and BR check boxes so the user can pick which
            // statement the text "RR och/eller BR" refers to.
            if (this.radio_section2_no_crucial_error.Checked)
            {
                this.lbl_section2.Visible = true;
                this.chk_section_2_RR.Visible = true;
                this.chk_section_2_BR.Visible = true;
                this.lbl_section2.Text = "Leder till ett uttalande med reservation samt ett avstyrkande av RR och/eller BR";
            }
            // The crucial severity hides both check boxes, because its label text already names
            // both RR and BR. If neither severity radio is checked, lbl_section2 and the check
            // boxes keep whatever state they had.
            if (this.radio_section2_crucial_error.Checked)
            {
                this.lbl_section2.Visible = true;
                this.chk_section_2_RR.Visible = false;
                this.chk_section_2_BR.Visible = false;
                this.lbl_section2.Text = "Leder till ett uttalande med avvikande mening samt ett avstyrkande av RR och BR";
            }
        }
        /// <summary>
        /// Mirrors section 2 one step further on: "no errors" hides panel3 and unlocks Section4,
        /// setting unusedFlag4 so later section 3 edits cannot disable it.
        /// </summary>
        private void radio_section3_no_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section3_no_errors.Checked)
            {
                this.Section3.Image = this.imageList1.Images[1];
                this.Section3.Refresh();
                this.panel3.Visible = false;
                this.Section4.Enabled = true;
                this.unusedFlag4 = true;
                this.btnNext_UpdateEnabled();
            }
        }
        /// <summary>
        /// Section 3 errors need non-blank txt_section3 and a severity radio before Section4 is
        /// unlocked. Without them, Section4 is disabled only if unusedFlag4 is still false.
        /// </summary>
        private void radio_section3_errors_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section3_errors.Checked)
            {
                this.Section3.Image = this.imageList1.Images[0];
                this.Section3.Refresh();
                this.panel3.Visible = true;
                if ((this.txt_section3.Text.Trim() != "") && (this.radio_section3_no_crucial_error.Checked || this.radio_section3_crucial_error.Checked))
                {
                    this.Section4.Enabled = true;
                    this.unusedFlag4 = true;
                    this.btnNext_UpdateEnabled();
                }
                else if (!this.unusedFlag4)
                {
                    this.Section4.Enabled = false;
                    this.btnNext_UpdateEnabled();
                }
            }
        }
        /// <summary>
        /// Same two-part structure as section2_Changed: first the unlock rule for Section4, then
        /// the label and RR/BR check boxes for the chosen severity. The label texts differ from
        /// section 2's.
        /// </summary>
        private void section3_Changed(object sender, EventArgs e)
        {
            if (this.radio_section3_errors.Checked && ((this.txt_section3.Text.Trim() != "") && (this.radio_section3_no_crucial_error.Checked || this.radio_section3_crucial_error.Checked)))
            {
                this.Section4.Enabled = true;
                this.unusedFlag4 = true;
                this.btnNext_UpdateEnabled();
            }
            else if (!this.unusedFlag4)
            {
                this.Section4.Enabled = false;
                this.btnNext_UpdateEnabled();
            }
            if (this.radio_section3_no_crucial_error.Checked)
            {
                this.lbl_section3.Visible = true;
                this.chk_section_3_RR.Visible = true;
                this.chk_section_3_BR.Visible = true;
                this.lbl_section3.Text = "Leder till ett uttalande med reservation samt varken till- eller avstyrkande av RR och/eller BR";
            }
            // For the crucial severity, the check boxes are hidden because the label covers both
            // RR and BR together.
            if (this.radio_section3_crucial_error.Checked)
            {
                this.lbl_section3.Visible = true;
                this.chk_section_3_RR.Visible = false;
                this.chk_section_3_BR.Visible = false;
                this.lbl_section3.Text = "Leder till att inget uttalande görs samt varken till- eller avstyrkande av RR och BR";
            }

        }
        /// <summary>
        /// Unlike the other sections, the section 4 handlers never set a flag when they unlock
        /// Section5. A later call to section4_Changed can therefore disable Section5 again even
        /// after this handler enabled it.
        /// </summary>
        private void radio_section4_no_need_for_information_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section4_no_need_for_information.Checked)
            {
                this.Section4.Image = this.imageList1.Images[1];
                this.Section4.Refresh();
                this.panel4.Visible = false;
                this.Section5.Enabled = true;
                this.btnNext_UpdateEnabled();
            }
        }
        /// <summary>
        /// Choosing "need for information" counts only the special and general text boxes: if
        /// either has non-blank text, the section shows image 1 and Section5 is unlocked. Otherwise
        /// it shows image 0 and Section5 is disabled. txt_section4_fortsatt_drift is not consulted
        /// here.
        /// </summary>
        private void radio_section4_need_for_information_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section4_need_for_information.Checked)
            {
                if ((this.txt_section4_special_information.Text.Trim() != "") || (this.txt_section4_general_information.Text.Trim() != ""))
                {
                    this.Section4.Image = this.imageList1.Images[1];
                    this.Section5.Enabled = true;
                    this.btnNext_UpdateEnabled();
                }
                else
                {
                    this.Section4.Image = this.imageList1.Images[0];
                    this.Section5.Enabled = false;
                    this.btnNext_UpdateEnabled();
                }
                // Refresh runs after either branch so the image just assigned is redrawn at once.
                // panel4 is then shown for entering the information.
                this.Section4.Refresh();
                this.panel4.Visible = true;
            }
        }
        /// <summary>
        /// Each of the three section 4 text boxes routes to section4_Changed, so a change in any
        /// one re-evaluates the whole section.
        /// </summary>
        private void txt_section4_special_information_TextChanged(object sender, EventArgs e)
        {
            section4_Changed();
        }
        
        private void txt_section4_general_information_TextChanged(object sender, EventArgs e)
        {
            section4_Changed();
        }

        private void txt_section4_fortsatt_drift_TextChanged(object sender, EventArgs e)
        {
            section4_Changed();
        }

        /// <summary>
        /// Re-evaluates whether Section5 should be enabled, without checking which section 4 radio
        /// is selected and without changing the section image. Section5 is enabled if the special
        /// or general text is non-blank, or if the going-concern text differs from
        /// FortsDriftDefaultText. The last comparison uses no Trim, so adding a single trailing
        /// space to the default text already counts as a change. When all three are empty or
        /// default, Section5 is disabled.
        /// </summary>
        private void section4_Changed()
        {
            if (((this.txt_section4_special_information.Text.Trim() != "") || (this.txt_section4_general_information.Text.Trim() != "")) || (this.txt_section4_fortsatt_drift.Text != FortsDriftDefaultText))
            {
                this.Section4.Refresh();
                this.Section5.Enabled = true;
                this.btnNext_UpdateEnabled();
            }
            else
            {
                this.Section4.Refresh();
                this.Section5.Enabled = false;
                this.btnNext_UpdateEnabled();
            }
        }
        /// <summary>
        /// Approving the result disposition needs no text, so Section5 gets image 1, panel5 is
        /// hidden and Section6 is unlocked, with unusedFlag6 set so it stays enabled.
        /// </summary>
        private void radio_section5_resultatdisposition_ok_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section5_resultatdisposition_ok.Checked)
            {
                this.Section5.Image = this.imageList1.Images[1];
                this.Section5.Refresh();
                this.panel5.Visible = false;
                this.Section6.Enabled = true;
                this.unusedFlag6 = true;
                this.btnNext_UpdateEnabled();
            }
        }
        /// <summary>
        /// The "neither approve nor reject" choice marks section 5 with image 0 and shows panel5.
        /// It requires non-blank txt_section5 before Section6 is unlocked; without text, Section6
        /// is disabled only if unusedFlag6 is false.
        /// </summary>
        private void radio_section5_resultatdisposition_neither_ok_or_not_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section5_resultatdisposition_neither_ok_or_not.Checked)
            {
                this.Section5.Image = this.imageList1.Images[0];
                this.Section5.Refresh();
                this.panel5.Visible = true;
                if (this.txt_section5.Text.Trim() != "")
                {
                    this.Section6.Enabled = true;
                    this.unusedFlag6 = true;
                    this.btnNext_UpdateEnabled();
                }
                else if (!this.unusedFlag6)
                {
                    this.Section6.Enabled = false;
                    this.btnNext_UpdateEnabled();
                }
            }
        }
        /// <summary>
        /// The "not ok" choice runs exactly the same steps as the "neither" choice: both show
        /// panel5 and gate Section6 on txt_section5.
        /// </summary>
        private void radio_section5_resultatdisposition_not_ok_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_section5_resultatdisposition_not_ok.Checked)
            {
                this.Section5.Image = this.imageList1.Images[0];
                this.Section5.Refresh();
                this.panel5.Visible = true;
                if (this.txt_section5.Text.Trim() != "")
                {
                    this.Section6.Enabled = true;
                    this.unusedFlag6 = true;
                    this.btnNext_UpdateEnabled();
                }
                else if (!this.unusedFlag6)
                {
                    this.Section6.Enabled = false;
                    this.btnNext_UpdateEnabled();
                }
            }
        }
        /// <summary>
        /// Text changes in section 5 unlock Section6 only while one of the two non-approving radios
        /// is checked and the trimmed text is non-empty. Once unusedFlag6 is true, the else branch
        /// never disables Section6 again.
        /// </summary>
        private void txt_section5_Changed(object sender, EventArgs e)
        {
            if ((this.radio_section5_resultatdisposition_neither_ok_or_not.Checked || this.radio_section5_resultatdisposition_not_ok.Checked) && (this.txt_section5.Text.Trim() != ""))
            {
                this.Section6.Enabled = true;
                this.unusedFlag6 = true;
                this.btnNext_UpdateEnabled();
            }
            else if (!this.unusedFlag6)
            {
                this.Section6.Enabled = false;
                this.btnNext_UpdateEnabled();
            }
        }
    }
}
