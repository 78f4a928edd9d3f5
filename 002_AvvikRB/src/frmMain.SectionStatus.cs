/*
 * Turns the guide's section answers into report text. The radio handlers for sections 6 and 7 mark
 * a section's image, show or hide its inputs, unlock the next section and refresh the Next button.
 * SetSectionStatus rebuilds one section's ArrayList from the current radio buttons, check boxes
 * and text boxes, then calls Compile. A serious finding in section 2 or 3 also pushes section 5
 * into a matching stance: it checks the radio, pre-fills the text and rebuilds section 5
 * recursively. A flag per stance keeps that push to one time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml.XPath;
using VIBlend.WinForms.Controls;
using TXTextControl;
using NHunspell;

namespace AvvikRB
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Acts only when the radio becomes checked, because CheckedChanged also fires when a radio
        /// button is cleared. It marks Section6 with image 0 of imageList1, unlocks Section7 and
        /// lets btnNext_UpdateEnabled reassess the Next button.
        /// </summary>
        private void radio_section6_ansvarsfrihet_not_ok_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section6_ansvarsfrihet_not_ok.Checked)
            {
                Section6.Image = imageList1.Images[0];
                // Refresh repaints the section at once, so the new image shows before the rest of
                // the handler runs.
                Section6.Refresh();
                Section7.Enabled = true;
                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Choosing no remarks marks Section7 with image 1, hides panel10 and its remark inputs,
        /// and unlocks Section8 so the guide can go on.
        /// </summary>
        private void radio_section7_no_remarks_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section7_no_remarks.Checked)
            {
                Section7.Image = imageList1.Images[1];
                Section7.Refresh();
                panel10.Visible = false;
                Section8.Enabled = true;
                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Choosing remarks marks Section7 with image 0 and shows panel10 for the remark text.
        /// Unlike the no-remarks branch, it does not enable Section8, so Section8 keeps whatever
        /// state it already had.
        /// </summary>
        private void radio_section7_remarks_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_section7_remarks.Checked)
            {
                Section7.Image = imageList1.Images[0];
                Section7.Refresh();
                panel10.Visible = true;
                btnNext_UpdateEnabled();
            }
        }

        /// <summary>
        /// Rebuilds only section 7's list. SetSectionStatus(7) ends by calling Compile.
        /// </summary>
        private void btnSection7_Click(object sender, EventArgs e)
        {
            SetSectionStatus(7);
        }

        /// <summary>
        /// Takes the stock text from Texts at the combo's selected index, so the order of Texts has
        /// to match the order of the combo's items.
        /// </summary>
        private void combo_section7_remarks_SelectedIndexChanged(object sender, EventArgs e)
        {
            string newstring = Texts[combo_section7_remarks.SelectedIndex].InnerText;
            // Each "/NL" marker becomes a CRLF line break. Trim then removes leading and trailing
            // whitespace, including such breaks, so "Text/NL" becomes "Text\r\n" and then just
            // "Text".
            newstring = newstring.Replace("/NL", "\r\n");
            newstring = newstring.Trim();

            // An empty box is filled directly. Only a box that already holds text makes the user
            // choose between replacing and appending.
            if (txt_section7.Text != "")
            {
                DialogResult retval = MessageBox.Show("Vill du ersätta texten nedan?", "Avvikande revisionsberättelse", MessageBoxButtons.YesNo);
                // Yes replaces the text. No appends the new text after a blank line, so existing
                // "A" plus new "B" gives "A\r\n\r\nB".
                if (retval == DialogResult.Yes)
                {
                    txt_section7.Text = newstring;
                }
                else
                {
                    txt_section7.Text = txt_section7.Text + "\r\n" + "\r\n" + newstring;
                }
            }
            else
            {
                txt_section7.Text = newstring;
            }
        }
        /// <summary>
        /// Rebuilds the list for section i as a fresh ArrayList and then calls Compile. Entries
        /// always come in pairs: a key string such as 1GrundR, followed by the heading or body text
        /// for that key. Even positions hold keys and odd positions hold text. The method reads the
        /// form's controls and the str* wording fields and only writes its own section's list,
        /// except for the cascades from sections 2 and 3.
        /// </summary>
        private void SetSectionStatus(int i)
        {
            // Built before the switch because cases 1, 2 and 3 all use it. It takes the company
            // name and year-end date straight from the text boxes, while the adverse wording in
            // case 2 uses strMbKc2 instead.
            var standardOpinion = "Enligt " + strMin_Var + " uppfattning ger årsredovisningen" +
                                  strMbKc1 + ", förutom de möjliga effekterna av det förhållande som beskrivs i stycket " +
                                  "\"DEL 1 GRUND RUBRIK\", en i alla väsentliga avseenden rättvisande bild av " + txtCompanyName.Text +
                                  "s finansiella ställning per den " + txtYearEndDate.Text +
                                  " och av dess finansiella resultat" + cf +
                                  " för året enligt årsredovisningslagen. Förvaltningsberättelsen är förenlig med årsredovisningens" +
                                  strMbKc + " övriga delar.";

            // strMbKc2 defaults to the company name plus "s", so a name field holding Bolag gives
            // Bolags. Once strMbKc2 is non-empty it is never overwritten here, so a later change
            // to the name box does not reach it through this method.
            if (strMbKc2 == "")
            {
                strMbKc2 = txtCompanyName.Text + "s";
            }

            // Each case replaces its list before checking any radio button, so entries from an
            // earlier choice are dropped even when the new choice adds nothing. A value of i that
            // matches no case skips straight to Compile.
            switch (i)
            {
                #region Section1
                case 1:
                    StatusListSection1 = new ArrayList();
                    // With the errors radio unchecked, section 1's list stays empty.
                    if (radio_section1_errors.Checked)
                    {
                        StatusListSection1.Add("1GrundR");
                        StatusListSection1.Add("Grund för uttalande med reservation");
                        StatusListSection1.Add("1GrundT");
                        StatusListSection1.Add(txt_section1.Text);
                        StatusListSection1.Add("1UttR");
                        StatusListSection1.Add("Uttalande med reservation");
                        StatusListSection1.Add("1UttRattvisande");
                        StatusListSection1.Add(standardOpinion);
                    }
                    break;
                #endregion
                #region Section2
                case 2:
                    StatusListSection2 = new ArrayList();
                    if (radio_section2_errors.Checked)
                    {
                        // A crucial error produces the adverse-opinion set: the basis heading and
                        // text, the opinion heading, the adverse statement and a closing line that
                        // rejects adoption of both statements.
                        if (radio_section2_crucial_error.Checked)
                        {
                            StatusListSection2.Add("1GrundR");
                            StatusListSection2.Add("Grund för uttalande med avvikande mening");
                            StatusListSection2.Add("1GrundT");
                            // A non-empty amount adds a second line to the body text. The raw text
                            // goes through FormatNumber, so "1500" appears after "Felet bedöms
                            // uppgå till" in whatever form FormatNumber returns.
                            if (txt_section2_amount.Text != "")
                            {
                                StatusListSection2.Add(txt_section2.Text + "\r\n" + "Felet bedöms uppgå till " + FormatNumber(txt_section2_amount.Text) + " kr.");
                            }
                            else
                            {
                                StatusListSection2.Add(txt_section2.Text);
                            }

                            StatusListSection2.Add("1UttR");
                            StatusListSection2.Add("Uttalande med avvikande mening");
                            StatusListSection2.Add("1UttRattvisande");
                            StatusListSection2.Add("Enligt " + strMin_Var + " uppfattning ger årsredovisningen" + strMbKc1 + ", på grund av hur betydelsefullt det förhållande som diskuteras i stycket \"DEL 1 GRUND RUBRIK\" är, inte en rättvisande bild av " + strMbKc2 + " finansiella ställning per den " + txtYearEndDate.Text + " eller av dess finansiella resultat för året enligt årsredovisningslagen.");
                            StatusListSection2.Add("1UttFaststallande");
                            StatusListSection2.Add("Som en följd av uttalandet ovan avstyrker " + strJag_Vi + " att årsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");

                            // If section 5 is not already set to reject, this branch forces it to
                            // reject. bAvstyrkResDisp makes the prompt one-time. Once it is set,
                            // the return leaves SetSectionStatus before the Compile call at the
                            // end, so this call rebuilds section 2's list without compiling it.
                            if (!radio_section5_resultatdisposition_not_ok.Checked)
                            {
                                if (bAvstyrkResDisp)
                                {
                                    return;
                                }
                                // The order matters. Section5 is enabled, then its reject radio is
                                // checked, which raises that radio's CheckedChanged event. The
                                // text is pre-filled only when empty, so the user's own wording is
                                // kept. Then SetSectionStatus(5) rebuilds section 5's list and
                                // compiles, and only after that are Section6 enabled and the flag
                                // set.
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att avstyrkas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_not_ok.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    txt_section5.Text = txt_section5.Text + "Som framgår av " + strMin_Var + " Rapport om årsredovisningen" + strMbKc1 + " anser " + strJag_Vi + " att årsredovisningen" + strMbKc1 + " inte ger en rättvisande bild av bolagets resultat och ställning.";
                                }
                                // The recursion goes one level deep, because case 5 contains no
                                // further cascade.
                                SetSectionStatus(5);
                                Section6.Enabled = true;
                                bAvstyrkResDisp = true;
                            }
                        }
                        else if (radio_section2_no_crucial_error.Checked)
                        {
                            // With a non-crucial error, both basis headings go in under the same
                            // key 1GrundR, and below both opinion headings go in under 1UttR. So
                            // the list carries each key twice, each time with a different text.
                            StatusListSection2.Add("1GrundR");
                            StatusListSection2.Add("Grund för uttalande med reservation");

                            StatusListSection2.Add("1GrundR");
                            StatusListSection2.Add("Grund för uttalande med avvikande mening");

                            StatusListSection2.Add("1GrundT");
                            // The amount line is built as in the crucial branch above.
                            if (txt_section2_amount.Text != "")
                            {
                                StatusListSection2.Add(txt_section2.Text + "\r\n" + "Felet bedöms uppgå till " + FormatNumber(txt_section2_amount.Text) + " kr.");
                            }
                            else
                            {
                                StatusListSection2.Add(txt_section2.Text);
                            }
                            
                            StatusListSection2.Add("1UttR");
                            StatusListSection2.Add("Uttalande med reservation");
                            StatusListSection2.Add("1UttR");
                            StatusListSection2.Add("Uttalande med avvikande mening");
                            StatusListSection2.Add("1UttRattvisande");
                            StatusListSection2.Add(standardOpinion);

                            StatusListSection2.Add("1UttFaststallande");
                            // The two check boxes choose the adoption sentence. Both checked
                            // rejects both statements. Only RR rejects the income statement and
                            // approves the balance sheet. Only BR does the reverse. Neither
                            // checked falls back to strFaststallande.
                            if (chk_section_2_RR.Checked && chk_section_2_BR.Checked)
                            {
                                StatusListSection2.Add(strVersalJag_Vi + " avstyrker att årsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");
                            }
                            else if (chk_section_2_RR.Checked)
                            {
                                StatusListSection2.Add(strVersalJag_Vi + " avstyrker att årsstämman fastställer resultaträkningen" + strMbKc3 + ". " + strVersalJag_Vi + " tillstyrker att årsstämman fastställer balansräkningen" + strMbKc3 + ".");
                            }
                            else if (chk_section_2_BR.Checked)
                            {
                                StatusListSection2.Add(strVersalJag_Vi + " avstyrker att årsstämman fastställer balansräkningen" + strMbKc3 + ". " + strVersalJag_Vi + " tillstyrker att årsstämman fastställer resultaträkningen" + strMbKc3 + ".");
                            }
                            else
                            {
                                StatusListSection2.Add(strFaststallande);
                            }

                            // Here the cascade needs BR to be checked. A rejected income statement
                            // alone leaves section 5 untouched.
                            if (!radio_section5_resultatdisposition_not_ok.Checked && chk_section_2_BR.Checked)
                            {
                                if (bAvstyrkResDisp)
                                {
                                    return;
                                }
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att avstyrkas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_not_ok.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    // This pre-fill wording differs from the crucial branch: it
                                    // refers to the rejected balance sheet rather than to the
                                    // whole annual report.
                                    txt_section5.Text = txt_section5.Text + "Som framgår av " + strMin_Var + " Rapport om årsredovisningen så har " + strJag_Vi + " avstyrkt att årsstämman fastställer balansräkningen.";
                                }
                                SetSectionStatus(5);
                                Section6.Enabled = true;
                                bAvstyrkResDisp = true;
                            }
                        }
                    }
                    break;
                #endregion
                #region Section3
                case 3:
                    StatusListSection3 = new ArrayList();
                    if (radio_section3_errors.Checked)
                    {
                        // A crucial limitation produces the disclaimer set. The amount, when
                        // given, is worded as the value recorded in the annual report rather than
                        // as an error.
                        if (radio_section3_crucial_error.Checked)
                        {
                            StatusListSection3.Add("1GrundR");
                            StatusListSection3.Add("Grund för att avstå från uttalande");
                            StatusListSection3.Add("1GrundT");
                            // An empty amount box leaves the body as the plain text.
                            if (txt_section3_amount.Text != "")
                            {
                                StatusListSection3.Add(txt_section3.Text + "\r\n" + "Upptaget värde i årsredovisningen är " + FormatNumber(txt_section3_amount.Text) + " kr.");
                            }
                            else
                            {
                                StatusListSection3.Add(txt_section3.Text);
                            }

                            StatusListSection3.Add("1UttR");
                            StatusListSection3.Add("Inget uttalande görs");
                            StatusListSection3.Add("1UttRattvisande");
                            StatusListSection3.Add("På grund av att det förhållande som beskrivs i stycket \"DEL 1 GRUND RUBRIK\" är så betydelsefullt, har " + strJag_Vi + " inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för ett revisionsuttalande.");
                            StatusListSection3.Add("1UttFaststallande");
                            StatusListSection3.Add("Följaktligen avstår " + strJag_Vi + " från att uttala " + strMig_Oss + " om årsredovisningen" + strMbKc1 + ", om förvaltningsberättelsen är förenlig med årsredovisningens övriga delar samt varken till- eller avstyrker att årsstämman fastställer resultaträkningen och balansräkningen.");

                            // The guard skips the cascade when section 5 already either rejects or
                            // takes no position. bVarkenTillAvstyrkResDisp is separate from
                            // bAvstyrkResDisp, so each kind of cascade prompts at most once,
                            // independently of the other.
                            if (!radio_section5_resultatdisposition_not_ok.Checked && !radio_section5_resultatdisposition_neither_ok_or_not.Checked)
                            {
                                if (bVarkenTillAvstyrkResDisp)
                                {
                                    return;
                                }
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att varken till- eller avstyrkas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                // Sets the neither-approve-nor-reject stance. The steps that
                                // follow mirror the section 2 cascade, including the early return
                                // that skips Compile once the flag is set.
                                radio_section5_resultatdisposition_neither_ok_or_not.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    txt_section5.Text = txt_section5.Text + "Som framgår av " + strMin_Var + " Rapport om årsredovisningen" + strMbKc1 + " har " + strJag_Vi + " inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för ett revisionsuttalande.";
                                }
                                SetSectionStatus(5);
                                Section6.Enabled = true;
                                bVarkenTillAvstyrkResDisp = true;
                            }
                        }
                        else if (radio_section3_no_crucial_error.Checked)
                        {
                            // Like section 2's non-crucial branch, this adds two basis headings
                            // under 1GrundR and two opinion headings under 1UttR.
                            StatusListSection3.Add("1GrundR");
                            StatusListSection3.Add("Grund för uttalande med reservation");
                            
                            StatusListSection3.Add("1GrundR");
                            StatusListSection3.Add("Grund för att avstå från uttalande");
                            
                            StatusListSection3.Add("1GrundT");
                            if (txt_section3_amount.Text != "")
                            {
                                StatusListSection3.Add(txt_section3.Text + "\r\n" + "Upptaget värde i årsredovisningen är " + FormatNumber(txt_section3_amount.Text) + " kr.");
                            }
                            else
                            {
                                StatusListSection3.Add(txt_section3.Text);
                            }

                            StatusListSection3.Add("1UttR");
                            StatusListSection3.Add("Uttalande med reservation");
                            StatusListSection3.Add("1UttR");
                            StatusListSection3.Add("Inget uttalande görs");
                            StatusListSection3.Add("1UttRattvisande");
                            StatusListSection3.Add(standardOpinion);

                            StatusListSection3.Add("1UttFaststallande");
                            // Same four-way choice as in section 2, but the affected statement is
                            // neither approved nor rejected, and the other statement is approved.
                            if (chk_section_3_RR.Checked && chk_section_3_BR.Checked)
                            {
                                StatusListSection3.Add(strVersalJag_Vi + " varken till- eller avstyrker att årsstämman fastställer resultaträkningen och balansräkningen" + strMbKc3 + ".");
                            }
                            else if (chk_section_3_RR.Checked)
                            {
                                StatusListSection3.Add(strVersalJag_Vi + " varken till- eller avstyrker att årsstämman fastställer resultaträkningen" + strMbKc3 + ". " + strVersalJag_Vi + " tillstyrker att årsstämman fastställer balansräkningen" + strMbKc3 + ".");
                            }
                            else if (chk_section_3_BR.Checked)
                            {
                                StatusListSection3.Add(strVersalJag_Vi + " varken till- eller avstyrker att årsstämman fastställer balansräkningen" + strMbKc3 + ". " + strVersalJag_Vi + " tillstyrker att årsstämman fastställer resultaträkningen" + strMbKc3 + ".");
                            }
                            else
                            {
                                StatusListSection3.Add(strFaststallande);
                            }

                            // Cascades only when BR is checked and section 5 has neither stance
                            // yet.
                            if (!radio_section5_resultatdisposition_not_ok.Checked && !radio_section5_resultatdisposition_neither_ok_or_not.Checked && chk_section_3_BR.Checked)
                            {
                                if (bVarkenTillAvstyrkResDisp)
                                {
                                    return;
                                }
                                MessageBox.Show("Eftersom balansräkningen inte kan tillstyrkas kommer förslaget till resultatdisposition att varken till- eller avstyrkas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
                                Section5.Enabled = true;
                                radio_section5_resultatdisposition_neither_ok_or_not.Checked = true;
                                if (txt_section5.Text == "")
                                {
                                    // The pre-fill text is written only into an empty box, so text
                                    // already entered for section 5 is kept.
                                    txt_section5.Text = txt_section5.Text + "Som framgår av " + strMin_Var + " Rapport om årsredovisningen så har " + strJag_Vi + " inte kunnat tillstyrka att årsstämman fastställer balansräkningen.";
                                }
                                SetSectionStatus(5);
                                Section6.Enabled = true;
                                bVarkenTillAvstyrkResDisp = true;
                            }
                        }
                    }
                    break;
                #endregion
                #region Section4
                case 4:
                    StatusListSection4 = new ArrayList();
                    // The two information blocks are independent. Each is added only when its own
                    // box has text, so the list can end up with zero, two or four entries.
                    if (radio_section4_need_for_information.Checked)
                    {
                        if (txt_section4_special_information.Text != "")
                        {
                            StatusListSection4.Add("1SarskildUppR");
                            StatusListSection4.Add("Upplysningar av särskild betydelse");
                            StatusListSection4.Add("1SarskildUppT");
                            StatusListSection4.Add(txt_section4_special_information.Text);
                        }

                        if (txt_section4_general_information.Text != "")
                        {
                            StatusListSection4.Add("1OvrigUppR");
                            StatusListSection4.Add("Övriga upplysningar");
                            StatusListSection4.Add("1OvrigUppT");
                            StatusListSection4.Add(txt_section4_general_information.Text);
                        }
                    }
                    break;
                #endregion
                #region Section5
                case 5:
                    StatusListSection5 = new ArrayList();
                    // Three outcomes: reject, take no position, or approve. Approve is the default
                    // when neither of the first two radios is checked. txt_section5 goes into the
                    // list as it stands, including when it is empty.
                    if (radio_section5_resultatdisposition_not_ok.Checked)
                    {
                        // Section 5 and 6 keys start with 2, unlike the 1-prefixed keys of
                        // sections 1 to 4.
                        StatusListSection5.Add("2GrundR");
                        StatusListSection5.Add("Grund för uttalande med avvikande mening");
                        StatusListSection5.Add("2GrundT");
                        StatusListSection5.Add(txt_section5.Text);
                        StatusListSection5.Add("2UttR");
                        StatusListSection5.Add("Uttalande med avvikande mening");
                        StatusListSection5.Add("2UttResultatdisposition");
                        StatusListSection5.Add("Som en följd av de förhållanden som beskrivs i stycket \"DEL 2 GRUND RUBRIK\" avstyrker " + strJag_Vi + " att årsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen.");
                    }
                    else if (radio_section5_resultatdisposition_neither_ok_or_not.Checked)
                    {
                        StatusListSection5.Add("2GrundR");
                        StatusListSection5.Add("Grund för att avstå från uttalande");
                        StatusListSection5.Add("2GrundT");
                        StatusListSection5.Add(txt_section5.Text);
                        StatusListSection5.Add("2UttR");
                        StatusListSection5.Add("Inget uttalande görs");
                        StatusListSection5.Add("2UttResultatdisposition");
                        StatusListSection5.Add("Som en följd av de förhållanden som beskrivs i stycket \"DEL 2 GRUND RUBRIK\" kan " + strJag_Vi + " varken till- eller avstyrka att årsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen.");
                    }
                    else
                    {
                        // The approving default has no basis pair, only the opinion heading and
                        // the statement.
                        StatusListSection5.Add("2UttR");
                        StatusListSection5.Add("Uttalande");
                        StatusListSection5.Add("2UttResultatdisposition");
                        StatusListSection5.Add(strVersalJag_Vi + " tillstyrker att årsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen.");
                    }
                    break;
                #endregion
                #region Section6
                case 6:
                    StatusListSection6 = new ArrayList();
                    // Same three-way pattern as section 5. strLedamot_Ledamoter and strVD are
                    // joined with no separator, so any spacing between them must already be inside
                    // those strings.
                    if (radio_section6_ansvarsfrihet_not_ok.Checked)
                    {
                        StatusListSection6.Add("2UttR");
                        StatusListSection6.Add("Uttalande med avvikande mening");
                        StatusListSection6.Add("2UttAnsvarsfrihet");
                        StatusListSection6.Add(strVersalJag_Vi + " avstyrker att årsstämman beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.");
                    }
                    else if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
                    {
                        StatusListSection6.Add("2UttR");
                        StatusListSection6.Add("Inget uttalande görs");
                        StatusListSection6.Add("2UttAnsvarsfrihet");
                        StatusListSection6.Add(strVersalJag_Vi + " kan varken till- eller avstyrka att årsstämman beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.");
                    }
                    else
                    {
                        // When neither deviating radio is checked, the discharge is approved.
                        StatusListSection6.Add("2UttR");
                        StatusListSection6.Add("Uttalande");
                        StatusListSection6.Add("2UttAnsvarsfrihet");
                        StatusListSection6.Add(strVersalJag_Vi + " tillstyrker att årsstämman beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.");
                    }
                    break;
                #endregion
                #region Section7
                case 7:
                    StatusListSection7 = new ArrayList();
                    // Both conditions are needed. Choosing remarks but leaving the text empty
                    // gives an empty list, so no remark heading is emitted.
                    if (radio_section7_remarks.Checked && txt_section7.Text != "")
                    {
                        StatusListSection7.Add("2AnmR");
                        // chkMultipleRemarks picks the plural heading. The body text is the same
                        // either way.
                        if (chkMultipleRemarks.Checked)
                        {
                            StatusListSection7.Add("Anmärkningar");
                        }
                        else
                        {
                            StatusListSection7.Add("Anmärkning");
                        }

                        StatusListSection7.Add("2AnmT");
                        StatusListSection7.Add(txt_section7.Text);
                    }
                    break;
                #endregion
                #region Section8
                // Section 8 has no list, so this case only leads on to Compile.
                case 8:
                    break;
                #endregion
            }
            // Runs after every case unless a cascade in case 2 or 3 has already returned. A
            // cascade that runs fully calls Compile twice: once inside SetSectionStatus(5) and
            // once here.
            Compile();
        }
        
    }
}
