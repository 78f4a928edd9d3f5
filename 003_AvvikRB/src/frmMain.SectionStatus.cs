/*
 * Handles the wizard's radio choices for sections 6 and 7, and rebuilds each section's status list
 * when a section is updated. Each radio handler sets its section's header image and shows or hides
 * related controls. It unlocks the next section in every case except the section 7 remarks choice,
 * then re-evaluates the Next button. SetSectionStatus(i) rebuilds section i's ArrayList as
 * tag/text pairs from the current controls and shared wording fields, then calls Compile. In
 * sections 2 and 3 it can also force section 5 to a matching choice, fill its text, rebuild it
 * through a nested call and enable section 6, with a flag for each kind of notice so each is shown
 * once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections;
using System.Management;



namespace AvvikRB
{
    public partial class frmMain : UserControl
    {
        /// <summary>
        /// CheckedChanged fires both for the radio being selected and for the one being cleared, so
        /// the Checked guard lets only the newly selected choice act. Approving uses image index 1,
        /// and the other two section 6 choices use index 0.
        /// </summary>
        private void radio_section6_ansvarsfrihet_ok_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section6_ansvarsfrihet_ok.Checked)
            {
                Section6.Image = imageList1.Images[1];
                // Refresh forces an immediate repaint of the section header, so the new image
                // shows before the following steps run.
                Section6.Refresh();

                // Any answer in section 6 unlocks section 7. The three section 6 handlers differ
                // only in the image and in the alert box.
                Section7.Enabled = true;

                // The Next button is re-evaluated last, after the image and Section7 have changed.
                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// This handler also acts when its radio is cleared. Its else branch hides the alert box as
        /// soon as another section 6 choice is picked, so the alert is visible only while this
        /// middle choice is selected.
        /// </summary>
        private void radio_section6_ansvarsfrihet_neither_ok_or_not_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
            {
                Section6.Image = imageList1.Images[0];
                // Of the three section 6 choices, only this one shows the alert box.
                Section6_MsgBox.Visible = true;
                Section6.Refresh();

                Section7.Enabled = true;

                btnNext_UpdateEnabled();
            }
            else
                Section6_MsgBox.Visible = false; // Dölj alert-meddelandet inför ansvarsfrihet
        }

        /// <summary>
        /// Disapproving shares image index 0 with the middle choice but shows no alert box.
        /// </summary>
        private void radio_section6_ansvarsfrihet_not_ok_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section6_ansvarsfrihet_not_ok.Checked)
            {
                Section6.Image = imageList1.Images[0];
                Section6.Refresh();

                Section7.Enabled = true;

                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Selecting "no remarks" hides the remarks panel and unlocks section 8. A user switching
        /// back from remarks therefore loses the panel again.
        /// </summary>
        private void radio_section7_no_remarks_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section7_no_remarks.Checked)
            {
                Section7.Image = imageList1.Images[1];
                Section7.Refresh();

                // panel10 holds the remarks input and is shown only while the remarks choice is
                // selected.
                panel10.Visible = false;
                Section8.Enabled = true;

                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Selecting remarks shows panel10 but leaves Section8's Enabled state as it is. Section 8
        /// is enabled only in the no-remarks handler.
        /// </summary>
        private void radio_section7_remarks_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section7_remarks.Checked)
            {
                Section7.Image = imageList1.Images[0];
                Section7.Refresh();

                // Showing the panel lets the user enter or choose remark text before section 7 is
                // rebuilt with the button below.
                panel10.Visible = true;

                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Rebuilds only section 7's status list, then recompiles.
        /// </summary>
        private void btnSection7_Click(object sender, EventArgs e)
        {
            SetSectionStatus(7);
        }

        /// <summary>
        /// Loads the remark template chosen in the combo into txt_section7. The template marks line
        /// breaks with /NL, which become CRLF, and surrounding whitespace is trimmed. Example: the
        /// template " Text A/NLText B " becomes "Text A\r\nText B".
        /// </summary>
        private void combo_section7_remarks_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strReplaceWith = txt_section7.Text;
            strReplaceWith = Texts[combo_section7_remarks.SelectedIndex].InnerText;
            strReplaceWith = strReplaceWith.Replace("/NL", "\r\n");
            strReplaceWith = strReplaceWith.Trim();

            // If the box already has text, the user chooses: Yes replaces it, and No appends the
            // template after a blank line, so "X" plus template "Y" gives "X\r\n\r\nY". An empty
            // box is filled without asking.
            if (txt_section7.Text != "")
            {
                DialogResult dr = MessageBox.Show("Vill du ersätta texten nedan?", "Avvikande revisionsberättelse",
                    MessageBoxButtons.YesNo);

                if (dr == DialogResult.Yes)
                    txt_section7.Text = strReplaceWith;
                else
                    txt_section7.Text += "\r\n\r\n" + strReplaceWith;
            }
            else
                txt_section7.Text = strReplaceWith;
        }

        /// <summary>
        /// Replaces the status list for section i (1–7) with a fresh list built from the current
        /// controls, then calls Compile unless case 2 or 3 returns early. Each list holds pairs: a
        /// tag string followed by the text stored under that tag, so entries are always added two
        /// at a time. Case 8 and numbers outside 1–8 build nothing and only reach Compile.
        /// </summary>
        private void SetSectionStatus(int i)
        {
            // The qualified-opinion paragraph used by section 1 and by the non-crucial branches of
            // sections 2 and 3. It is rebuilt on every call from the shared wording fields, the
            // company or group name and the year-end text box, so changes to any of these show up
            // at the next rebuild.
            string strStandardUlkTillstyrkHelaOblandad = "Enligt " + strMin_Var + " uppfattning har årsredovisningen"
                + strMbKc1 + ", förutom effekterna av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\", "
                + "upprättats i enlighet med årsredovisningslagen och "
                + "ger en i alla väsentliga avseenden rättvisande bild av " + CompNameOrGroup + " finansiella ställning per den "
                + txtYearEndDate.Text + " och av " + strDess_Dessas + " finansiella resultat" + ResultQualifier + " för året enligt årsredovisningslagen. "
                + "Förvaltningsberättelsen är förenlig med årsredovisningens" + strMbKc + " övriga delar.";

            // Fallback for strMbKc2, which is used only in the section 2 crucial-error paragraph:
            // the company name plus 's', so "Bolaget AB" becomes "Bolaget ABs". The field keeps
            // this value across later calls.
            if (strMbKc2 == "")
                strMbKc2 = txtCompanyName.Text + 's';


            // Each case starts by replacing its own list with a new ArrayList. A section with
            // nothing selected therefore ends up with an empty list rather than its previous
            // entries.
            switch (i)
            {
                #region Section 1. Felaktiga uppgifter i årsredovisning med mera


                case 1: // Delsammanfattning.
                    #region Initialisera StatusListSection1
                    StatusListSection1 = new ArrayList();
                    #endregion
                    #region Allt i sektion 1. Felaktiga uppgifter i årsredovisningen med mera
                    // Section 1 has one outcome: a qualified opinion with the user's reason text
                    // followed by the standard paragraph.
                    if (radio_section1_errors.Checked)
                    {
                        StatusListSection1.Add("1GrundR");
                        StatusListSection1.Add("Grund för uttalande med reservation");
                        StatusListSection1.Add("1GrundT");
                        StatusListSection1.Add(txt_section1.Text);

                        StatusListSection1.Add("1UttR");
                        StatusListSection1.Add("Uttalande med reservation");

                        StatusListSection1.Add("1UttRattvisande");
                        StatusListSection1.Add(strStandardUlkTillstyrkHelaOblandad);
                    }                    
                    #endregion

                    break;

                    #endregion
                #region Section 2. Felaktiga uppgifter i årsredovisning med mera

                case 2: // Delsammanfattning
                    #region Initialisera StatusListSection2
                    StatusListSection2 = new ArrayList();
                    #endregion
                    #region Allt i sektion 2. Felaktiga uppgifter i årsredovisning med mera

                    // When errors are selected, a crucial error gives an adverse opinion and a
                    // non-crucial one gives a reservation. If neither sub-choice is checked, the
                    // list stays empty.
                    if (radio_section2_errors.Checked)
                    {
                        

                        if (radio_section2_crucial_error.Checked) // Most crucial error.
                        {
                            #region  Felet är så pass betydande att revisorn på grund av endast detta fel ska ge ett uttalande med avvikande mening.
                            StatusListSection2.Add("1GrundR");
                            StatusListSection2.Add("Grund för uttalande med avvikande mening");
                            StatusListSection2.Add("1GrundT");
                            // A non-empty amount is formatted by FormatNumber and appended on its
                            // own line after the reason. An empty amount field leaves the reason
                            // text unchanged.
                            if (txt_section2_amount.Text != "")
                                StatusListSection2.Add(txt_section2.Text +
                                    "\r\nFelet bedöms uppgå till " + FormatNumber(txt_section2_amount.Text) + " kr.");
                            else
                                StatusListSection2.Add(txt_section2.Text);

                            StatusListSection2.Add("1UttR");
                            StatusListSection2.Add("Uttalanden med avvikande mening");

                            StatusListSection2.Add("1UttRattvisande");
                            // The adverse paragraph uses strMbKc2, filled above if it was empty,
                            // where the standard paragraph uses CompNameOrGroup.
                            StatusListSection2.Add("Enligt " + strMin_Var + " uppfattning har årsredovisningen" + strMbKc1 + ", på grund av hur betydelsefullt det förhållande som beskrivs i avsnittet "
                                + "\"DEL 1 GRUND RUBRIK\" är, inte upprättats i enlighet med årsredovisningslagen och ger inte en rättvisande bild av "
                                + strMbKc2 + " finansiella ställning per den " + txtYearEndDate.Text + " och av " + strDess_Dessas + " finansiella resultat"
                                + ResultQualifier + " för året enligt årsredovisningslagen. Förvaltningsberättelsen är förenlig med årsredovisningens"
                                + strMbKc + " övriga delar."
                                );

                            // For a crucial error, the adoption text disapproves of both the
                            // income statement and the balance sheet together.
                            StatusListSection2.Add("1UttFaststallande");
                            StatusListSection2.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" " 
                                + "avstyrker " + strJag_Vi + " att bolagsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");

                            // Givet att revisorn avstyrker fastställelse av den ena delen av årsredovisningen (i detta fall balansräkningen)
                            // kommer denne också att avstyrka förslaget till resultatdisposition. Detta ska kommuniceras med användaren.
                            // Förslaget beskrivs även detaljerat på avsektion-rubrik "Avstyrkan av förslaget till resultatdisposition".
                            if (!radio_section5_resultatdisposition_not_ok.Checked)
                            {
                                // Reached only when section 5 is not already set to disapproval.
                                // The flag records that the forced-disapproval notice has been
                                // shown; once it is set, the method returns here, before the
                                // section 5 rebuild and before the Compile call at the end.
                                if (bAvstyrkResDisp == true)
                                    return;
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att avstyrkas.",
                                    "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                // Section 5 is enabled before its radio is set, and then
                                // disapproval is checked. Setting Checked raises that radio's
                                // CheckedChanged event.
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_not_ok.Checked = true;
                                // The default reason is written only into an empty box, so text
                                // the user typed is kept.
                                if (txt_section5.Text == "")
                                {
                                    txt_section5.Text += "Som framgår av " + strMin_Var + " Rapport om årsredovisningen" + strMbKc1 + " avstyrker "
                                        + strJag_Vi + " bland annat att balansräkningen ska fastställas" + strMbKc3 + ".";
                                }
                                // Nested call: rebuilds StatusListSection5 and compiles, then
                                // control returns here. Compile runs once more at the end of this
                                // outer call.
                                SetSectionStatus(5); // Uppdatera sektion = sektion "Avstyrkan av förslaget till resultatdisposition"
                                Section6.Enabled = true;
                                // The flag is set only after section 5 and section 6 have been
                                // updated.
                                bAvstyrkResDisp = true; // Notera att meddelande skickats till användaren angående att förslaget till resultatdisp. nu avstyrkts
                            }

                            #endregion
                        }
                        else if (radio_section2_no_crucial_error.Checked) // Inget avgörande fel.
                        {
                            #region Det finns ett fel, men varken uttalande med avvikande mening eller avstyrkan stöds av Aktiebolagslagen. Obligatorisk text "Grund" för reservation resp avvikande mening, tot 2 st.
                            // Both reason headings are queued before one shared reason text,
                            // giving the order 1GrundR, reservation heading, 1GrundR, adverse
                            // heading, 1GrundT, reason text.
                            StatusListSection2.Add("1GrundR");
                            StatusListSection2.Add("Grund för uttalande med reservation");
                            
                            StatusListSection2.Add("1GrundR");
                            StatusListSection2.Add("Grund för uttalande med avvikande mening");
                            StatusListSection2.Add("1GrundT");
                            if (txt_section2_amount.Text != "")
                                StatusListSection2.Add(txt_section2.Text +
                                    "\r\nFelet bedöms uppgå till " + FormatNumber(txt_section2_amount.Text) + " kr.");
                            else
                                StatusListSection2.Add(txt_section2.Text);

                            // Both opinion headings follow in the same way, before any optional
                            // third heading.
                            StatusListSection2.Add("1UttR");
                            StatusListSection2.Add("Uttalande med reservation");

                            StatusListSection2.Add("1UttR");
                            StatusListSection2.Add("Uttalande med avvikande mening");

                            // A third, plain opinion heading is added when exactly one of RR and
                            // BR is checked. RR only or BR only adds it; both or neither does not.
                            if ((chk_section_2_RR.Checked || chk_section_2_BR.Checked) && !(chk_section_2_RR.Checked && chk_section_2_BR.Checked))
                            {
                                StatusListSection2.Add("1UttR");
                                StatusListSection2.Add("Uttalande");
                            }

                            StatusListSection2.Add("1UttRattvisande");
                            StatusListSection2.Add(strStandardUlkTillstyrkHelaOblandad);

                            StatusListSection2.Add("1UttFaststallande");
                            // The adoption text depends on RR and BR. Both checked disapproves of
                            // both statements; one checked disapproves of that statement and
                            // approves the other; neither checked falls back to strFaststallande.
                            if (chk_section_2_RR.Checked && chk_section_2_BR.Checked)
                                StatusListSection2.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" " 
                                    + "avstyrker " + strJag_Vi + " att bolagsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");
                            else if (chk_section_2_RR.Checked)
                                StatusListSection2.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" "
                                    + "avstyrker " + strJag_Vi + " att bolagsstämman fastställer resultaträkningen" + strMbKc3 + ". "
                                    + strVersalJag_Vi + " tillstyrker att bolagsstämman fastställer balansräkningen" + strMbKc3 + ".");
                            else if (chk_section_2_BR.Checked)
                                StatusListSection2.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" "
                                    + "avstyrker " + strJag_Vi + " att bolagsstämman fastställer balansräkningen" + strMbKc3 + ". "
                                    + strVersalJag_Vi + " tillstyrker att bolagsstämman fastställer resultaträkningen" + strMbKc3 + ".");
                            else
                                StatusListSection2.Add(strFaststallande);

                            // Givet att revisorn avstyrker fastställelse av den ena delen av årsredovisningen (i detta fall balansräkningen)
                            // kommer denne också att avstyrka förslaget till resultatdisposition. Detta ska kommuniceras med användaren.
                            // Förslaget beskrivs även detaljerat på avsektion-rubrik "Avstyrkan av förslaget till resultatdisposition".
                            if ((!radio_section5_resultatdisposition_not_ok.Checked) && chk_section_2_BR.Checked)
                            {
                                // Here only a checked BR forces section 5; RR alone does not. This
                                // branch shares bAvstyrkResDisp with the crucial branch, so the
                                // notice appears once whichever branch triggers it first.
                                if (bAvstyrkResDisp == true)
                                    return;
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att avstyrkas.",
                                        "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_not_ok.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    txt_section5.Text += "Som framgår av " + strMin_Var + " Rapport om årsredovisningen" + strMbKc1 + " avstyrker "
                                        + strJag_Vi + " bland annat att balansräkningen ska fastställas" + strMbKc3 + ".";
                                }
                                // Same nested rebuild of section 5 as in the crucial branch, using
                                // the same default text when the box was empty.
                                SetSectionStatus(5);
                                Section6.Enabled = true;
                                bAvstyrkResDisp = true;
                            }
                            #endregion
                        }
                    }

                    break;
                #endregion
                #endregion
                #region Section 3. Felaktiga uppgifter i årsredovisning med mera

                case 3: // Delsammanfattning.
                    #region Initialisera StatusListSection3
                    StatusListSection3 = new ArrayList();
                    #endregion
                    #region Allt i sektion 3. Felaktiga uppgifter i årsredovisning med mera

                    // Section 3 follows section 2's structure with abstention instead of an
                    // adverse opinion. A crucial limitation means no opinion is given; a
                    // non-crucial one gives a reservation together with an abstention.
                    if (radio_section3_errors.Checked)
                    {
                        if (radio_section3_crucial_error.Checked) // Allvarliga inskränkningar i granskningen gör det omöjligt för revisorn att förvissa sig om revisionsbevisen är tillräckliga och ändamålsenliga
                        {
                            #region  Grund för avståendet är endast inskränkningen i granskningen
                            StatusListSection3.Add("1GrundR");
                            StatusListSection3.Add("Grund för att avstå från uttalande");
                            StatusListSection3.Add("1GrundT");
                            // Here the amount is presented as the value stated in the annual
                            // report, formatted the same way as in section 2.
                            if (txt_section3_amount.Text != "")
                                StatusListSection3.Add(txt_section3.Text +
                                    "\r\nUpptaget värde i årsredovisningen är " + FormatNumber(txt_section3_amount.Text) + " kr.");
                            else
                                StatusListSection3.Add(txt_section3.Text);


                            StatusListSection3.Add("1UttR");
                            StatusListSection3.Add("Inga uttalanden görs");

                            StatusListSection3.Add("1UttRattvisande");
                            // Besides the fields used by the standard paragraph, this text also
                            // uses entityPronoun, strMig_Oss and strVersalJag_Vi.
                            StatusListSection3.Add("Som en följd av hur betydelsefullt det förhållande som beskrivs i avsnittet "
                                + "\"DEL 1 GRUND RUBRIK\" är kan " + strJag_Vi + " inte uttala " + strMig_Oss + " om huruvida årsredovisningen" + strMbKc1 + " upprättats i enlighet med "
                                + "årsredovisningslagen, eller om" + entityPronoun + " ger en rättvisande bild av " + CompNameOrGroup + " finansiella ställning "
                                + "per den " + txtYearEndDate.Text + " eller av " + strDess_Dessas + " finansiella resultat" + ResultQualifier + " för året enligt årsredovisningslagen. "
                                + strVersalJag_Vi + " kan heller inte uttala " + strMig_Oss + " om huruvida förvaltningsberättelsen är förenlig med årsredovisningens"
                                + strMbKc + " övriga delar.");

                            // Neither approves nor disapproves adoption of both statements.
                            StatusListSection3.Add("1UttFaststallande");
                            StatusListSection3.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" " 
                                + "kan " + strJag_Vi + " varken till- eller avstyrka att bolagsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");

                            // Section 5 is moved to the neither-approve-nor-disapprove choice only
                            // when it is in neither negative state. An existing disapproval, such
                            // as one forced by section 2, is therefore left as it is.
                            if ((!radio_section5_resultatdisposition_not_ok.Checked) && (!radio_section5_resultatdisposition_neither_ok_or_not.Checked))
                            {
                                // This flag is separate from section 2's, so this notice can still
                                // appear after the disapproval notice, but only once itself.
                                if (bVarkenTillAvstyrkResDisp == true)
                                    return;
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att varken till- eller avstyrkas.",
                                    "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_neither_ok_or_not.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    txt_section5.Text += "Som framgår av " + strMin_Var + " Rapport om årsredovisningen" + strMbKc1 + " kan "
                                        + strJag_Vi + " bland annat varken till- eller avstyrka att balansräkningen fastställs" + strMbKc3 + ".";
                                }
                                // Section 5's text box now holds either the user's text or the
                                // abstention default, and the nested call rebuilds its list from
                                // it.
                                SetSectionStatus(5); // Uppdatera sektion = sektion "Avstyrkan av förslaget till resultatdisposition"
                                Section6.Enabled = true;
                                bVarkenTillAvstyrkResDisp = true; // Notera att meddelande skickats till användaren angående att förslaget till resultatdisp. nu varken till- eller avstyrkts
                            }

                            #endregion
                        }
                        else if (radio_section3_no_crucial_error.Checked) // Allvarliga inskränkningar i granskningen gör det inte omöjligt för revisorn att förvissa sig om revisionsbevisen är tillräckliga och ändamålsenliga, detta gäller enbart en viss post i balansräkningen
                        {
                            #region Grund för reservation och fortsatt avstående
                            // As in section 2, both reason headings come before the single reason
                            // text.
                            StatusListSection3.Add("1GrundR");
                            StatusListSection3.Add("Grund för uttalande med reservation");

                            StatusListSection3.Add("1GrundR");
                            StatusListSection3.Add("Grund för att avstå från uttalande");
                            StatusListSection3.Add("1GrundT");
                            if (txt_section3_amount.Text != "")
                                StatusListSection3.Add(txt_section3.Text +
                                    "\r\nUpptaget värde i årsredovisningen är " + FormatNumber(txt_section3_amount.Text) + " kr.");
                            else
                                StatusListSection3.Add(txt_section3.Text);


                            StatusListSection3.Add("1UttR");
                            StatusListSection3.Add("Uttalande med reservation");

                            StatusListSection3.Add("1UttR");
                            StatusListSection3.Add("Inget uttalande görs");

                            // Same exactly-one test as in section 2: a plain opinion heading is
                            // added only when RR or BR, but not both, is checked.
                            if ((chk_section_3_RR.Checked || chk_section_3_BR.Checked) && !(chk_section_3_RR.Checked && chk_section_3_BR.Checked))
                            {
                                StatusListSection3.Add("1UttR");
                                StatusListSection3.Add("Uttalande");
                            }

                            StatusListSection3.Add("1UttRattvisande");
                            StatusListSection3.Add(strStandardUlkTillstyrkHelaOblandad);


                            StatusListSection3.Add("1UttFaststallande");
                            // Both checked gives abstention on both statements. One checked gives
                            // abstention on that statement and approval of the other. Neither
                            // checked falls back to strFaststallande.
                            if (chk_section_3_RR.Checked && chk_section_3_BR.Checked)
                                StatusListSection3.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" " 
                                    + "kan " + strJag_Vi + " varken till- eller avstyrka att bolagsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");
                            else if (chk_section_3_RR.Checked)
                                StatusListSection3.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" "
                                    + "varken till- eller avstyrker " + strJag_Vi + " att bolagsstämman fastställer resultaträkningen" + strMbKc3 + ". "
                                    + strVersalJag_Vi + " tillstyrker att bolagsstämman fastställer balansräkningen" + strMbKc3 + ".");
                            else if (chk_section_3_BR.Checked)
                                StatusListSection3.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 1 GRUND RUBRIK\" "
                                    + "varken till- eller avstyrker " + strJag_Vi + " att bolagsstämman fastställer balansräkningen" + strMbKc3 + ". "
                                    + strVersalJag_Vi + " tillstyrker att bolagsstämman fastställer resultaträkningen" + strMbKc3 + ".");
                            else
                                StatusListSection3.Add(strFaststallande);

                            // As in section 2, only BR can force section 5 here, and either
                            // negative section 5 state blocks it.
                            if ((!radio_section5_resultatdisposition_not_ok.Checked) && (!radio_section5_resultatdisposition_neither_ok_or_not.Checked) && chk_section_3_BR.Checked)
                            {
                                if (bVarkenTillAvstyrkResDisp == true) 
                                    return;
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att varken till- eller avstyrkas.",
                                        "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_neither_ok_or_not.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    txt_section5.Text += "Som framgår av " + strMin_Var + " Rapport om årsredovisningen" + strMbKc1 + " kan "
                                        + strJag_Vi + " bland annat varken till- eller avstyrka att balansräkningen fastställs" + strMbKc3 + ".";
                                }
                                SetSectionStatus(5);
                                Section6.Enabled = true;
                                bVarkenTillAvstyrkResDisp = true;
                            }
                            #endregion
                        }
                    }

                    break;
                #endregion
                #endregion
                #region Section 4. Väsentlig osäkerhetsfaktor och Särskilt betydelsefulla upplysningar

                case 4://  Delsammanfattning.
                    #region Initialisera StatusListSection4
                    StatusListSection4 = new ArrayList();
                    #endregion
                    #region Allt i sektion 4. Väsentlig osäkerhetsfaktor och Särskilt betydelsefulla upplysningar
                    // Up to three subsections, each added only when its text box has content. Any
                    // combination can appear, always in this order.
                    if (radio_section4_need_for_information.Checked) // Allt i sektion 4
                    {
                        // Rubriker och textinnehåll för avsnittet "Väsentlig osäkerhetsfaktor – Fortsatt drift"
                        if (txt_section4_fortsatt_drift.Text != "" && txt_section4_fortsatt_drift.Text != FortsDriftDefaultText)
                        {
                            // The going-concern box also counts as empty while it still holds
                            // FortsDriftDefaultText, so the untouched default never reaches the
                            // list.
                            StatusListSection4.Add("1FortsDriftR");
                            StatusListSection4.Add("Väsentlig osäkerhetsfaktor avseende antagandet om fortsatt drift");

                            StatusListSection4.Add("1FortsDriftT");
                            StatusListSection4.Add(txt_section4_fortsatt_drift.Text);
                        }

                        // Rubriker och textinnehåll för avsnittet "Upplysningar av särskild betydelse"
                        if (txt_section4_special_information.Text != "")
                        {
                            // Special-information text is added exactly as typed, without a
                            // default-text check.
                            StatusListSection4.Add("1SarskildUppR");
                            StatusListSection4.Add("Upplysningar av särskild betydelse");

                            StatusListSection4.Add("1SarskildUppT");
                            StatusListSection4.Add(txt_section4_special_information.Text);
                        }

                        // Rubriker och textinnehåll för avsnittet "Övriga upplysningar"
                        if (txt_section4_general_information.Text != "")
                        {
                            // General-information text is handled the same way as the
                            // special-information text.
                            StatusListSection4.Add("1OvrigUppR");
                            StatusListSection4.Add("Övriga upplysningar");

                            StatusListSection4.Add("1OvrigUppT");
                            StatusListSection4.Add(txt_section4_general_information.Text);
                        }
                    }

                    break;
                #endregion
                #endregion
                #region Section 5. Avstyrkan av förslaget till resultatdisposition

                case 5:
                    #region Initialisera StatusListSection5
                    StatusListSection5 = new ArrayList();
                    #endregion
                    #region Allt i sektion 5
                    // Three outcomes, checked in order: disapproval, neither, and otherwise
                    // approval. The approval branch has no reason pair, so its list has two pairs
                    // instead of four.
                    if (radio_section5_resultatdisposition_not_ok.Checked)
                    {
                        StatusListSection5.Add("2GrundR");
                        StatusListSection5.Add("Grund för uttalande med avvikande mening");

                        StatusListSection5.Add("2GrundT");
                        // The reason is taken from txt_section5 as is, including a default that
                        // section 2 or 3 may have filled in.
                        StatusListSection5.Add(txt_section5.Text);

                        StatusListSection5.Add("2UttR");
                        StatusListSection5.Add("Uttalande med avvikande mening");

                        StatusListSection5.Add("2UttResultatdisposition");
                        // strVinst_Forlust supplies the wording for the proposed disposition of
                        // the result.
                        StatusListSection5.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 2 GRUND RUBRIK\" " 
                            + "avstyrker " + strJag_Vi + " att bolagsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen.");

                    }
                    else if (radio_section5_resultatdisposition_neither_ok_or_not.Checked)
                    {
                        StatusListSection5.Add("2GrundR");
                        StatusListSection5.Add("Grund för att avstå från uttalande");

                        StatusListSection5.Add("2GrundT");
                        // Same reason source as the disapproval branch, under an abstention
                        // heading.
                        StatusListSection5.Add(txt_section5.Text);

                        StatusListSection5.Add("2UttR");
                        StatusListSection5.Add("Inget uttalande görs");

                        StatusListSection5.Add("2UttResultatdisposition");
                        StatusListSection5.Add("Som en följd av det förhållande som beskrivs i avsnittet \"DEL 2 GRUND RUBRIK\" " 
                            + "kan " + strJag_Vi + " varken till- eller avstyrka att bolagsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen.");
                    }
                    else
                    {
                        // This branch is also reached when no section 5 radio is checked.
                        StatusListSection5.Add("2UttR");
                        StatusListSection5.Add("Uttalande");

                        StatusListSection5.Add("2UttResultatdisposition");
                        StatusListSection5.Add(strVersalJag_Vi + " tillstyrker att bolagsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen.");
                    }

                    #endregion

                    break;
                #endregion
                #region Section 6. Uttalande i fråga om ansvarsfrihet och Avstyrkan av förslaget till resultatdisposition

                case 6:
                    #region Initialisera StatusListSection6
                    StatusListSection6 = new ArrayList();
                    #endregion
                    #region Allt i sektion 6
                    // Like section 5, falls through to approval when neither negative radio is
                    // checked, including when no section 6 radio is selected.
                    if (radio_section6_ansvarsfrihet_not_ok.Checked)
                    {
                        StatusListSection6.Add("2UttR");
                        StatusListSection6.Add("Uttalande med avvikande mening");

                        StatusListSection6.Add("2UttAnsvarsfrihet");
                        // The discharge text is assembled from strLedamot_Ledamoter and strVD
                        // after the board reference.
                        StatusListSection6.Add(strVersalJag_Vi + " avstyrker att bolagsstämman beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.");
                    }
                    else if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
                    {
                        StatusListSection6.Add("2UttR");
                        StatusListSection6.Add("Inget uttalande görs");

                        StatusListSection6.Add("2UttAnsvarsfrihet");
                        // The middle choice states that discharge can be neither approved nor
                        // disapproved.
                        StatusListSection6.Add(strVersalJag_Vi + " kan varken till- eller avstyrka att bolagsstämman beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.");
                    }
                    else // Ansvarsfrihet tillstyrks
                    {
                        StatusListSection6.Add("2UttR");
                        StatusListSection6.Add("Uttalande");

                        StatusListSection6.Add("2UttAnsvarsfrihet");
                        StatusListSection6.Add(strVersalJag_Vi + " tillstyrker att bolagsstämman beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.");
                    }

                    #endregion

                    break;
                #endregion
                #region Section 7. Anmärkningar med mera

                case 7:
                    #region Initialisera StatusListSection7
                    StatusListSection7 = new ArrayList();
                    #endregion
                    #region Allt i sektion 7

                    // Remarks are added only when the remarks radio is checked and the text box
                    // has content; otherwise the list stays empty.
                    if (radio_section7_remarks.Checked && txt_section7.Text != "")
                    {
                        StatusListSection7.Add("2AnmR");

                        // The heading is plural when chkMultipleRemarks is checked and singular
                        // otherwise, so the count of remarks in the text is not inspected.
                        if (chkMultipleRemarks.Checked)
                            StatusListSection7.Add("Anmärkningar");
                        else
                            StatusListSection7.Add("Anmärkning");
                        StatusListSection7.Add("2AnmT");

                        // The remark text goes in exactly as entered or as loaded from the
                        // template combo.
                        StatusListSection7.Add(txt_section7.Text);
                    }

                    #endregion

                    break;

                #endregion

                // Section 8 has no list of its own; this case only leads on to Compile.
                case 8:
                    break;


            }

            // Runs after whichever list was rebuilt, and also for case 8 and for numbers that
            // match no case.
            Compile();
        }

    }
}
