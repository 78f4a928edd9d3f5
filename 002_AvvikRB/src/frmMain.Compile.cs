/*
 * Builds the two parts of an audit report (revisionsberättelse) from the key/value status lists
 * filled by seven form sections. Part 1 covers the annual report; part 2 covers the proposed
 * appropriation of profit or loss and the discharge from liability. Compile joins the seven lists,
 * sorts each pair by its key into per-part lists, merges several chosen headings into one
 * "respektive" heading, and puts that heading into the opinion texts, using standard wording when
 * a list is empty. It then reads the section 5 and 6 radio buttons and the combined opinion
 * heading to set no-opinion flags, which choose the introduction and responsibility paragraphs and
 * decide each part's prolog. All results go to form fields, so the order matters: basis headings
 * come before the texts that embed them, txtDispositioner before the paragraphs that quote it, and
 * the flags before the branches that read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using NHunspell;
using System.Security;

namespace AvvikRB
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds every output text on each call. The exceptions are FleraLydelser_del_1/2 and
        /// MessageAlreadyShown_del_1/2: this method only ever sets them to true, so their values
        /// carry over from earlier calls.
        /// </summary>
        private void Compile()
        {
            // When only section 1 reports errors, a default 1UttR pair with the heading
            // "Uttalanden" is appended to section 1's list. That list is a field, so each call
            // appends the pair again. The 1UttR case below skips headings it already holds, so the
            // repeated pair does not change the combined heading.
            if (radio_section1_errors.Checked && radio_section2_no_errors.Checked && radio_section3_no_errors.Checked)
            {
                StatusListSection1.Add("1UttR");
                StatusListSection1.Add("Uttalanden");
            }

            //Declare variables

            del1_grund_rubrik = "";
            // These outputs are reset together with the line above because the builders below test
            // for "" to tell the first item from later ones. They also use the standard wording
            // only when nothing was collected.
            del1_uttalanden_rubrik = "";
            del1_sarskilda_upplysningar_rubrik = "";
            del1_ovriga_upplysningar_rubrik = "";
            del1_grund_text = "";
            del1_uttalanden_text = "";
            del1_uttalanden_text_rattvisande_bild = "";
            del1_uttalanden_text_faststallande = "";
            del1_sarskilda_upplysningar_text = "";
            del1_ovriga_upplysningar_text = "";
            del2_grund_rubrik = "";
            del2_uttalanden_rubrik = "";
            del2_anmarkning_rubrik = "";
            del2_grund_text = "";
            del2_uttalanden_text = "";
            del2_uttalanden_text_resultatdisposition = "";
            del2_uttalanden_text_ansvarsfrihet = "";
            del2_anmarkning_text = "";
            // Each list gathers the values of one key. ListGrundTextRubrikDel1 runs parallel to
            // ListGrundTextDel1 and holds, at the same index, the heading each text stood under.
            ArrayList ListGrundRubrikDel1 = new ArrayList();
            ArrayList ListGrundTextDel1 = new ArrayList();
            ArrayList ListGrundTextRubrikDel1 = new ArrayList();
            String grundRubrikDel1 = "";
            ArrayList ListUttalandenRubrikDel1 = new ArrayList();
            ArrayList ListRattvisandeBildDel1 = new ArrayList();
            ArrayList ListFaststallandeDel1 = new ArrayList();
            ArrayList ListGrundRubrikDel2 = new ArrayList();
            ArrayList ListGrundTextDel2 = new ArrayList();
            ArrayList ListUttalandenRubrikDel2 = new ArrayList();
            ArrayList ListResultatdispositionDel2 = new ArrayList();
            ArrayList ListAnsvarsfrihetDel2 = new ArrayList();
            String s1 = "";
            String s2 = "";
            // r is the index of every loop below and is reset before each loop.
            int r = 0;
            ArrayList AllLines = new ArrayList();

            //Combine statuslist
            r = 0;
            // The seven section lists are appended in section order. Pairs from earlier sections
            // therefore come first, and for single-value keys a later section's value replaces an
            // earlier one.
            while (r < StatusListSection1.Count)
            {
                AllLines.Add(StatusListSection1[r]);
                r++;
            }

            r = 0;
            while (r < StatusListSection2.Count)
            {
                AllLines.Add(StatusListSection2[r]);
                r++;
            }

            r = 0;
            while (r < StatusListSection3.Count)
            {
                AllLines.Add(StatusListSection3[r]);
                r++;
            }

            r = 0;
            while (r < StatusListSection4.Count)
            {
                AllLines.Add(StatusListSection4[r]);
                r++;
            }

            r = 0;
            while (r < StatusListSection5.Count)
            {
                AllLines.Add(StatusListSection5[r]);
                r++;
            }

            r = 0;
            while (r < StatusListSection6.Count)
            {
                AllLines.Add(StatusListSection6[r]);
                r++;
            }

            r = 0;
            while (r < StatusListSection7.Count)
            {
                AllLines.Add(StatusListSection7[r]);
                r++;
            }

            // AllLines holds alternating entries: an even index is a key such as "1GrundR" and the
            // next index is its value. For example, ["1UttR", "Uttalanden", "1GrundT", "text"]
            // gives two pairs. Each section list must hold an even number of entries, because
            // AllLines[r + 1] is read for every even r.
            for (r = 0; r < AllLines.Count; r++)
            {
                if (r == 0 || r % 2 == 0)
                {
                    s1 = AllLines[r].ToString();
                    s2 = AllLines[r + 1].ToString();

                    // Keys starting with "1" feed part 1 and keys starting with "2" feed part 2.
                    // Heading and opinion-text keys collect into lists that skip repeats. The
                    // upplysningar and anmärkning keys keep only the last value seen. A key with
                    // no case here is ignored.
                    switch (s1)
                    {
                        case "1GrundR":

                            if (ListGrundRubrikDel1.Contains(s2) == false)
                            {
                                ListGrundRubrikDel1.Add(s2);
                            }
                            // grundRubrikDel1 is updated even when the heading was already listed,
                            // so the texts that follow are tagged with the most recent heading.
                            grundRubrikDel1 = s2;
                            break;

                        case "1GrundT":

                            // Basis texts have no repeat check, so the same text sent by two
                            // sections appears twice in the joined text.
                            ListGrundTextDel1.Add(s2);
                            // The heading given last before the text is the one it stands under.
                            ListGrundTextRubrikDel1.Add(grundRubrikDel1);
                            break;

                        case "1UttR":

                            if (ListUttalandenRubrikDel1.Contains(s2) == false)
                            {
                                ListUttalandenRubrikDel1.Add(s2);
                            }
                            break;

                        case "1UttRattvisande":

                            if (ListRattvisandeBildDel1.Contains(s2) == false)
                            {
                                ListRattvisandeBildDel1.Add(s2);
                            }
                            break;

                        case "1UttFaststallande":

                            if (ListFaststallandeDel1.Contains(s2) == false)
                            {
                                ListFaststallandeDel1.Add(s2);
                            }
                            break;

                        case "1OvrigUppR":

                            // Single-value fields are overwritten, so with two sections sending
                            // this key the later section's text is used.
                            del1_ovriga_upplysningar_rubrik = s2;
                            break;

                        case "1OvrigUppT":

                            del1_ovriga_upplysningar_text = s2;
                            break;

                        case "1SarskildUppR":

                            del1_sarskilda_upplysningar_rubrik = s2;
                            break;

                        case "1SarskildUppT":

                            del1_sarskilda_upplysningar_text = s2;
                            break;

                        case "2GrundR":

                            if (ListGrundRubrikDel2.Contains(s2) == false)
                            {
                                ListGrundRubrikDel2.Add(s2);
                            }
                            break;

                        case "2GrundT":

                            // Unlike part 1, part 2 texts are kept without their headings, so they
                            // cannot be removed per heading later.
                            ListGrundTextDel2.Add(s2);
                            break;

                        case "2UttR":

                            if (ListUttalandenRubrikDel2.Contains(s2) == false)
                            {
                                ListUttalandenRubrikDel2.Add(s2);
                            }
                            break;

                        case "2UttResultatdisposition":

                            if (ListResultatdispositionDel2.Contains(s2) == false)
                            {
                                ListResultatdispositionDel2.Add(s2);
                            }
                            break;

                        case "2UttAnsvarsfrihet":

                            if (ListAnsvarsfrihetDel2.Contains(s2) == false)
                            {
                                ListAnsvarsfrihetDel2.Add(s2);
                            }
                            break;

                        case "2AnmR":

                            del2_anmarkning_rubrik = s2;
                            break;

                        case "2AnmT":

                            del2_anmarkning_text = s2;
                            break;
                    }
                }
            }

            //Delete duplicates
            for (r = 0; r < ListGrundRubrikDel1.Count; r++)
            {
                for (int v = 0; v < ListGrundRubrikDel1.Count; v++)
                {
                    if (r != v && ListGrundRubrikDel1[r].ToString() == ListGrundRubrikDel1[v].ToString())
                    {
                        ListGrundRubrikDel1.Remove(ListGrundRubrikDel1[v]);
                    }
                }
            }

            //Delete duplicate lines for "Grund för uttalande med reservation"
            if (ListGrundRubrikDel1.Count > 2 && ListGrundRubrikDel1.Contains("Grund för uttalande med reservation"))
            {
                // Every text that stands under the reservation heading is removed. Texts are added
                // without a duplicate check, so they are matched by their own heading, not by the
                // position of the reservation heading.
                for (int p = ListGrundTextDel1.Count - 1; p >= 0; p--)
                {
                    if (ListGrundTextRubrikDel1[p].ToString() == "Grund för uttalande med reservation")
                    {
                        ListGrundTextDel1.RemoveAt(p);
                    }
                }
                // Once the reservation texts are gone, the heading itself is dropped. For example,
                // the headings reservation, avvikande mening and a third heading leave only the
                // last two to combine. With just two headings both remain.
                ListGrundRubrikDel1.Remove("Grund för uttalande med reservation");
            }

            // The first heading is kept in full, and each later heading adds a " respektive ..."
            // tail chosen by its text. For example, ["Grund för uttalande med reservation", "Grund
            // för uttalande med avvikande mening"] gives "Grund för uttalande med reservation
            // respektive uttalande med avvikande mening". Any other heading gets the "för att
            // avstå från uttalande" tail.
            for (r = 0; r < ListGrundRubrikDel1.Count; r++)
            {
                if (del1_grund_rubrik == "")
                {
                    del1_grund_rubrik = ListGrundRubrikDel1[r].ToString();
                }
                else
                {
                    string sep = "";
                    if (ListGrundRubrikDel1[r].ToString() == "Grund för uttalande med reservation")
                    {
                        sep = " respektive uttalande med reservation";
                    }
                    else if (ListGrundRubrikDel1[r].ToString() == "Grund för uttalande med avvikande mening")
                    {
                        sep = " respektive uttalande med avvikande mening";
                    }
                    else
                    {
                        sep = " respektive för att avstå från uttalande";
                    }
                    del1_grund_rubrik = del1_grund_rubrik + sep;
                }
            }

            for (r = 0; r < ListGrundTextDel1.Count; r++)
            {
                // Every text ends with CRLF, so the joined text has a trailing line break. An
                // empty list leaves "".
                del1_grund_text = del1_grund_text + ListGrundTextDel1[r].ToString() + "\r\n";
            }

            // Set when at least two different kinds of modified opinion were chosen. It is tested
            // before the "Uttalanden" and reservation headings are pruned, so it sees the headings
            // as collected.
            if (
                (ListUttalandenRubrikDel1.Contains("Uttalande med reservation") && ListUttalandenRubrikDel1.Contains("Uttalande med avvikande mening")) ||
                (ListUttalandenRubrikDel1.Contains("Uttalande med reservation") && ListUttalandenRubrikDel1.Contains("Inget uttalande görs")) ||
                (ListUttalandenRubrikDel1.Contains("Uttalande med avvikande mening") && ListUttalandenRubrikDel1.Contains("Inget uttalande görs"))
                )
            {
                FleraLydelser_del_1 = true;
            }

            for (r = 0; r < ListUttalandenRubrikDel1.Count; r++)
            {
                for (int v = 0; v < ListUttalandenRubrikDel1.Count; v++)
                {
                    if (r != v && ListUttalandenRubrikDel1[r].ToString() == ListUttalandenRubrikDel1[v].ToString())
                    {
                        ListUttalandenRubrikDel1.Remove(ListUttalandenRubrikDel1[v]);
                    }
                }
            }

            // "Uttalanden" is dropped only when three or more headings exist, so it stays beside
            // one other heading. For example, ["Uttalanden", "Uttalande med reservation"] gives
            // "Uttalanden respektive uttalande med reservation".
            if (ListUttalandenRubrikDel1.Count > 2 && ListUttalandenRubrikDel1.Contains("Uttalanden"))
            {
                ListUttalandenRubrikDel1.Remove("Uttalanden");
            }
            // The opinion-heading list and ListRattvisandeBildDel1 share indexes here: each
            // section gives one fair-presentation text, and a section with two headings gives the
            // reservation heading first.
            if (ListUttalandenRubrikDel1.Count > 2 && ListUttalandenRubrikDel1.Contains("Uttalande med reservation"))
            {
                for (int w = 0; w < ListUttalandenRubrikDel1.Count; w++)
                {
                    if (ListUttalandenRubrikDel1[w].ToString() == "Uttalande med reservation")
                    {
                        // The heading list is not changed inside this loop, so w still points at
                        // the matching fair-presentation text when that text is removed. The
                        // heading is removed only afterwards.
                        ListRattvisandeBildDel1.RemoveAt(w);
                    }
                }
                ListUttalandenRubrikDel1.Remove("Uttalande med reservation");
            }

            // Uses the same joining scheme as the basis headings, with a tail for each known
            // opinion heading. A heading with no case, such as "Inget uttalande görs", gets the
            // lower-case " respektive inget uttalande görs" tail. For example, ["Uttalande med
            // avvikande mening", "Inget uttalande görs"] gives "Uttalande med avvikande mening
            // respektive inget uttalande görs".
            for (r = 0; r < ListUttalandenRubrikDel1.Count; r++)
            {
                if (del1_uttalanden_rubrik == "")
                {
                    del1_uttalanden_rubrik = ListUttalandenRubrikDel1[r].ToString();
                }
                else
                {
                    string sep = "";
                    if (ListUttalandenRubrikDel1[r].ToString() == "Uttalanden")
                    {
                        sep = " respektive uttalanden";
                    }
                    else if (ListUttalandenRubrikDel1[r].ToString() == "Uttalande")
                    {
                        sep = " respektive uttalande";
                    }
                    else if (ListUttalandenRubrikDel1[r].ToString() == "Uttalande med reservation")
                    {
                        sep = " respektive uttalande med reservation";
                    }
                    else if (ListUttalandenRubrikDel1[r].ToString() == "Uttalande med avvikande mening")
                    {
                        sep = " respektive uttalande med avvikande mening";
                    }
                    else
                    {
                        sep = " respektive inget uttalande görs";
                    }
                    del1_uttalanden_rubrik = del1_uttalanden_rubrik + sep;
                }
            }
            // With no heading collected the plural default is used. Its first word ends in "n",
            // which makes the prolog below use the plural possessive.
            if (del1_uttalanden_rubrik == "")
            {
                del1_uttalanden_rubrik = "Uttalanden";
            }

            // Each text's placeholder "DEL 1 GRUND RUBRIK" is replaced by the combined basis
            // heading, so that heading must be final before this loop. Each text ends with CRLF.
            for (r = 0; r < ListRattvisandeBildDel1.Count; r++)
            {
                s1 = ListRattvisandeBildDel1[r].ToString();
                s1 = s1.Replace("DEL 1 GRUND RUBRIK", del1_grund_rubrik);
                if (del1_uttalanden_text_rattvisande_bild == "")
                {
                    del1_uttalanden_text_rattvisande_bild = s1 + "\r\n";
                }
                else
                {
                    del1_uttalanden_text_rattvisande_bild = del1_uttalanden_text_rattvisande_bild + s1 + "\r\n";
                }
            }

            // The review notice needs more than one fair-presentation text and mixed opinion
            // kinds. It appears at most once, because the flag set here is never cleared in this
            // method.
            if (MessageAlreadyShown_del_1 == false && ListRattvisandeBildDel1.Count > 1 && FleraLydelser_del_1)
            {
                MessageBox.Show("Då uttalandet i Del 1 blir en sammansatt lydelse behöver texten granskas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
                MessageAlreadyShown_del_1 = true;
            }

            // Picks one adoption statement: the first one in list order containing "avstyrk",
            // "varken" or "avstår", otherwise the last one. For example, ["... tillstyrker ...",
            // "... avstyrker ..."] yields the second entry, and ["A", "B"] with none of these
            // words yields "B".
            for (r = 0; r < ListFaststallandeDel1.Count; r++)
            {
                s1 = ListFaststallandeDel1[r].ToString();
                if (s1.Contains("avstyrk"))
                {
                    del1_uttalanden_text_faststallande = s1;
                    break;
                }
                else if (s1.Contains("varken"))
                {
                    del1_uttalanden_text_faststallande = s1;
                    break;
                }
                else if (s1.Contains("avstår"))
                {
                    del1_uttalanden_text_faststallande = s1;
                    break;
                }
                else
                {
                    del1_uttalanden_text_faststallande = s1;
                }
            }

            // With no collected text, the standard unmodified opinion is assembled from the
            // pronoun and company string fields and the date typed into txtYearEndDate.
            if (del1_uttalanden_text_rattvisande_bild == "")
            {
                del1_uttalanden_text_rattvisande_bild = "Enligt " + strMin_Var + " uppfattning har årsredovisningen" + strMbKc1 + " upprättats i enlighet med årsredovisningslagen och ger en i alla väsentliga avseenden rättvisande bild av " + strMbKc2 + " finansiella ställning per den " + txtYearEndDate.Text + " och av " + strDess_Dessas + " finansiella resultat" + cf + " för året enligt årsredovisningslagen. Förvaltningsberättelsen är förenlig med årsredovisningens" + strMbKc + " övriga delar.";
            }
            // strFaststallande is the adoption wording used when no section supplied one.
            if (del1_uttalanden_text_faststallande == "")
            {
                del1_uttalanden_text_faststallande = strFaststallande;
            }

            // A list-built fair-presentation text already ends in CRLF, so the added CRLF leaves
            // an empty line before the adoption statement. The standard text has no trailing
            // break, so it gets only one.
            del1_uttalanden_text = del1_uttalanden_text_rattvisande_bild + "\r\n" + del1_uttalanden_text_faststallande;

            //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2 //Del 2
            if (ListGrundRubrikDel2.Contains("Grund för uttalande med reservation") && ListGrundRubrikDel2.Contains("Grund för uttalande med avvikande mening"))
            {
                // In part 2, reservation gives way to avvikande mening whenever both are present,
                // without part 1's three-heading threshold. No texts are removed, because part 2
                // texts carry no heading tags.
                ListGrundRubrikDel2.Remove("Grund för uttalande med reservation");
            }

            // Joins the headings as in part 1. For example, ["Grund för uttalande med avvikande
            // mening", "Grund för att avstå från uttalande"] gives "Grund för uttalande med
            // avvikande mening respektive för att avstå från uttalande".
            for (r = 0; r < ListGrundRubrikDel2.Count; r++)
            {
                if (del2_grund_rubrik == "")
                {
                    del2_grund_rubrik = ListGrundRubrikDel2[r].ToString();
                }
                else
                {
                    string sep = "";
                    if (ListGrundRubrikDel2[r].ToString() == "Grund för uttalande med reservation")
                    {
                        sep = " respektive uttalande med reservation";
                    }
                    else if (ListGrundRubrikDel2[r].ToString() == "Grund för uttalande med avvikande mening")
                    {
                        sep = " respektive uttalande med avvikande mening";
                    }
                    else
                    {
                        sep = " respektive för att avstå från uttalande";
                    }
                    del2_grund_rubrik = del2_grund_rubrik + sep;
                }
            }

            for (r = 0; r < ListGrundTextDel2.Count; r++)
            {
                del2_grund_text = del2_grund_text + ListGrundTextDel2[r].ToString() + "\r\n";
            }

            if (
                (ListUttalandenRubrikDel2.Contains("Uttalande med reservation") && ListUttalandenRubrikDel2.Contains("Uttalande med avvikande mening")) ||
                (ListUttalandenRubrikDel2.Contains("Uttalande med reservation") && ListUttalandenRubrikDel2.Contains("Inget uttalande görs")) ||
                (ListUttalandenRubrikDel2.Contains("Uttalande med avvikande mening") && ListUttalandenRubrikDel2.Contains("Inget uttalande görs"))
                )
            {
                // As in part 1, this is tested on the headings as collected, before reservation is
                // pruned just below.
                FleraLydelser_del_2 = true;
            }

            if (ListUttalandenRubrikDel2.Contains("Uttalande med reservation") && ListUttalandenRubrikDel2.Contains("Uttalande med avvikande mening"))
            {
                ListUttalandenRubrikDel2.Remove("Uttalande med reservation");
            }
            // The tails match part 1 except that there is no case for "Uttalanden", so any
            // unlisted heading gets the "inget uttalande görs" tail.
            for (r = 0; r < ListUttalandenRubrikDel2.Count; r++)
            {
                if (del2_uttalanden_rubrik == "")
                {
                    del2_uttalanden_rubrik = ListUttalandenRubrikDel2[r].ToString();
                }
                else
                {
                    string sep = "";
                    if (ListUttalandenRubrikDel2[r].ToString() == "Uttalande")
                    {
                        sep = " respektive uttalande";
                    }
                    else if (ListUttalandenRubrikDel2[r].ToString() == "Uttalande med reservation")
                    {
                        sep = " respektive uttalande med reservation";
                    }
                    else if (ListUttalandenRubrikDel2[r].ToString() == "Uttalande med avvikande mening")
                    {
                        sep = " respektive uttalande med avvikande mening";
                    }
                    else
                    {
                        sep = " respektive inget uttalande görs";
                    }
                    del2_uttalanden_rubrik = del2_uttalanden_rubrik + sep;
                }
            }
            // A lone singular "Uttalande" is changed to the plural, as is an empty heading. Both
            // then give "Uttalanden" and a plural possessive in the prolog.
            if (del2_uttalanden_rubrik == "" || del2_uttalanden_rubrik == "Uttalande")
            {
                del2_uttalanden_rubrik = "Uttalanden";
            }

            for (r = 0; r < ListResultatdispositionDel2.Count; r++)
            {
                s1 = ListResultatdispositionDel2[r].ToString();
                // The placeholder "DEL 2 GRUND RUBRIK" takes the combined part 2 basis heading,
                // which is built above for this reason.
                s1 = s1.Replace("DEL 2 GRUND RUBRIK", del2_grund_rubrik);
                if (del2_uttalanden_text_resultatdisposition == "")
                {
                    del2_uttalanden_text_resultatdisposition = s1 + "\r\n";
                }
                else
                {
                    del2_uttalanden_text_resultatdisposition = del2_uttalanden_text_resultatdisposition + s1 + "\r\n";
                }
            }
            // The first text is kept, and a later text replaces it only if it contains "avstyrk",
            // so the last such later text wins. For example, ["... beviljar ...", "X avstyrker
            // ...", "Y avstyrker ..."] yields the "Y" entry. With no "avstyrk" text after the
            // first, the first stays.
            for (r = 0; r < ListAnsvarsfrihetDel2.Count; r++)
            {
                s1 = ListAnsvarsfrihetDel2[r].ToString();
                if (del2_uttalanden_text_ansvarsfrihet == "")
                {
                    del2_uttalanden_text_ansvarsfrihet = s1;
                }
                else
                {
                    if (s1.Contains("avstyrk"))
                    {
                        del2_uttalanden_text_ansvarsfrihet = s1;
                    }
                }
            }

            // When none of the four "neither" or "not ok" choices in sections 5 and 6 is checked,
            // the collected texts are ignored and the standard recommendation is written.
            // Otherwise the two collected parts are joined. A non-empty disposition text already
            // ends in CRLF, so this leaves an empty line between them.
            if (radio_section5_resultatdisposition_neither_ok_or_not.Checked == false && radio_section5_resultatdisposition_not_ok.Checked == false && radio_section6_ansvarsfrihet_neither_ok_or_not.Checked == false && radio_section6_ansvarsfrihet_not_ok.Checked == false)
            {
                del2_uttalanden_text = strVersalJag_Vi + " tillstyrker att årsstämman " + strVinst_Forlust + " enligt förslaget i förvaltningsberättelsen och beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för räkenskapsåret.";
            }
            else
            {
                del2_uttalanden_text = del2_uttalanden_text_resultatdisposition + "\r\n" + del2_uttalanden_text_ansvarsfrihet;
            }

            if (MessageAlreadyShown_del_2 == false)
            {
                // Unlike part 1, more than one text in either part 2 list is enough, together with
                // mixed opinion kinds. The notice is again shown once, as its flag is never
                // cleared here.
                if (ListResultatdispositionDel2.Count > 1 || ListAnsvarsfrihetDel2.Count > 1)
                {
                    if (FleraLydelser_del_2)
                    {
                        MessageBox.Show("Då uttalandet i Del 2 blir en sammansatt lydelse behöver texten granskas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
                        MessageAlreadyShown_del_2 = true;
                    }
                }
            }

            //Inget uttalande Del 1
            if (del1_uttalanden_rubrik.Contains("Inget uttalande görs") || del1_uttalanden_rubrik.Contains("Inga uttalanden görs"))
            {
                // Contains is case-sensitive, so only a combined heading starting with "Inget
                // uttalande görs" or "Inga uttalanden görs" sets this flag; the lower-case tail
                // does not. For example, "Uttalande med reservation respektive inget uttalande
                // görs" leaves it false.
                Inget_Uttalande_Del_1 = true;
            }
            else
            {
                Inget_Uttalande_Del_1 = false;
            }

            //Inget uttalande Del 2
            if (radio_section5_resultatdisposition_neither_ok_or_not.Checked && radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
            {
                // Part 2 has no opinion at all only when both the disposition and the discharge
                // sections are set to neither. The next two flags track each section on its own,
                // and the paragraph branches below read all three.
                Inget_Uttalande_Del_2 = true;
            }
            else
            {
                Inget_Uttalande_Del_2 = false;
            }

            if (radio_section5_resultatdisposition_neither_ok_or_not.Checked)
            {
                Inget_Uttalande_Del_2_Dispositioner = true;
            }
            else
            {
                Inget_Uttalande_Del_2_Dispositioner = false;
            }
            if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
            {
                Inget_Uttalande_Del_2_Ansvarsfrihet = true;
            }
            else
            {
                Inget_Uttalande_Del_2_Ansvarsfrihet = false;
            }

            //Prepare some text

            if (Utdelning.Equals("false"))
            {
                // Utdelning and UtdelningMedStadganden are strings compared with "false". Any
                // other value selects the longer wording or the " och bolagsordningen." ending.
                // For example, "false" and "true" give the short wording ending in " och
                // bolagsordningen.".
                txtDispositioner = "Som underlag för " + strMitt_Vårt + " uttalande om styrelsens förslag till dispositioner beträffande bolagets vinst eller förlust har " + strJag_Vi + " granskat om förslaget är förenligt med aktiebolagslagen";
            }
            else
            {
                txtDispositioner = "Som underlag för " + strMitt_Vårt + " uttalande om styrelsens förslag till dispositioner beträffande bolagets vinst eller förlust har " + strJag_Vi + " granskat styrelsens motiverade yttrande samt ett urval av underlagen för detta för att kunna bedöma om förslaget är förenligt med aktiebolagslagen";
            }

            if (UtdelningMedStadganden.Equals("false"))
            {
                // The sentence is closed only here, so txtDispositioner is complete after both
                // checks. It must be finished before the paragraphs below embed it.
                txtDispositioner = txtDispositioner + ".";
            }
            else
            {
                txtDispositioner = txtDispositioner + " och bolagsordningen.";
            }

            // With an opinion in part 1, part 2 has four cases: no opinion on dispositions only,
            // on discharge only, on both, or the standard text. Only the discharge-only and
            // standard paragraphs embed txtDispositioner.
            if (Inget_Uttalande_Del_1 == false)
            {
                strInledning_Del_1 = strVersalJag_Vi + " har utfört en revision av årsredovisningen" + strMbKc1 + " för " + CompName + " för " + FinYear + ".";
                strRevisors_Ansvar_Del_1 = strVersalMitt_Vårt + " ansvar är att uttala " + strMig_Oss + " om årsredovisningen" + strMbKc1 + " på grundval av " + strMin_Var + " revision. " + strVersalJag_Vi + " har utfört revisionen enligt International Standards on Auditing och god revisionssed i Sverige. Dessa standarder kräver att " + strJag_Vi + " följer yrkesetiska krav samt planerar och utför revisionen för att uppnå rimlig säkerhet att årsredovisningen" + strMbKc1 + " inte innehåller väsentliga felaktigheter.\r\nEn revision innefattar att genom olika åtgärder inhämta revisionsbevis om belopp och annan information i årsredovisningen" + strMbKc1 + ". Revisorn väljer vilka åtgärder som ska utföras, bland annat genom att bedöma riskerna för väsentliga felaktigheter i årsredovisningen" + strMbKc1 + ", vare sig dessa beror på oegentligheter eller på fel. Vid denna riskbedömning beaktar revisorn de delar av den interna kontrollen som är relevanta för hur bolaget upprättar årsredovisningen" + strMbKc1 + " för att ge en rättvisande bild i syfte att utforma granskningsåtgärder som är ändamålsenliga med hänsyn till omständigheterna, men inte i syfte att göra ett uttalande om effektiviteten i bolagets interna kontroll. En revision innefattar också en utvärdering av ändamålsenligheten i de redovisningsprinciper som har använts och av rimligheten i styrelsens uppskattningar i redovisningen, liksom en utvärdering av den övergripande presentationen i årsredovisningen" + strMbKc1 + ".";

                if (Inget_Uttalande_Del_2_Dispositioner && Inget_Uttalande_Del_2_Ansvarsfrihet == false)
                {
                    // Used when only the disposition section is set to neither. The introduction
                    // lists the annual report and the administration as audited, and the
                    // dispositions as only an engagement.
                    strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 + " samt styrelsens" + strVD2 + " förvaltning har " + strJag_Vi + " haft i uppdrag att utföra en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust för " + CompName + " för " + FinYear + ".";
                    strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för " + strMitt_Vårt + " uttalande om förslaget till dispositioner i revisionsberättelsen.";
                }
                else if (Inget_Uttalande_Del_2_Dispositioner == false && Inget_Uttalande_Del_2_Ansvarsfrihet)
                {
                    // Used when only the discharge section is set to neither. The dispositions
                    // were audited, so their review sentence is included before the no-evidence
                    // statement on discharge.
                    strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 + " och förslaget till dispositioner beträffande bolagets vinst eller förlust har " + strJag_Vi + " haft i uppdrag att utföra en revision av styrelsens" + strVD2 + " förvaltning för " + CompName + " för " + FinYear + ".";
                    strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god revisionssed i Sverige. \r\n" + txtDispositioner + "\r\nPå grund av det förhållande som beskrivs i stycket nedan som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för " + strMitt_Vårt + " uttalande om ansvarsfrihet i revisionsberättelsen.";
                }
                else if (Inget_Uttalande_Del_2)
                {
                    // Reached only when both part 2 flags are true, because the two single-section
                    // cases are taken first.
                    strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 + " har " + strJag_Vi + " haft i uppdrag att utföra en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust samt styrelsens" + strVD2 + " förvaltning för " + CompName + " för " + FinYear + ".";
                    strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " dock inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för uttalanden i revisionsberättelsen.";
                }
                else
                {
                    // Standard case: no part 2 no-opinion flag is set, and the responsibility text
                    // covers both the disposition review and the discharge review.
                    strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 + " har " + strJag_Vi + " även utfört en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust samt styrelsens" + strVD2 + " förvaltning för " + CompName + " för " + FinYear + ".";
                    strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av " + strMin_Var + " revision. " + strVersalJag_Vi + " har utfört revisionen enligt god revisionssed i Sverige.\r\n" + txtDispositioner + "\r\nSom underlag för " + strMitt_Vårt + " uttalande om ansvarsfrihet har " + strJag_Vi + " utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 + " granskat väsentliga beslut, åtgärder och förhållanden i bolaget för att kunna bedöma om " + strLedamot_Ledamoter2 + " är ersättningsskyldig mot bolaget. " + strVersalJag_Vi + " har även granskat om " + strLedamot_Ledamoter2 + " på annat sätt har handlat i strid med aktiebolagslagen, årsredovisningslagen eller bolagsordningen.";
                }
            }
            else
            {
                //Enbart ebr
                strInledning_Del_1 = strVersalJag_Vi + " har haft i uppdrag att utföra en revision av årsredovisningen" + strMbKc1 + " för " + CompName + " för " + FinYear + ".";
                // With no part 1 opinion, the introduction says the auditor was engaged ("haft i
                // uppdrag") rather than that the audit was performed. The responsibility paragraph
                // states that sufficient evidence could not be obtained.
                strRevisors_Ansvar_Del_1 = strVersalMitt_Vårt + " ansvar är att uttala " + strMig_Oss + " om årsredovisningen" + strMbKc1 + " på grundval av att " + strJag_Vi + " utfört revisionen enligt International Standards on Auditing och god revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " dock inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för uttalanden i revisionsberättelsen.";

                //Enbart/frivillig extra
                if (Inget_Uttalande_Del_2_Ansvarsfrihet == false)
                {
                    strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 + " samt styrelsens" + strVD2 + " förvaltning har " + strJag_Vi + " haft i uppdrag att utföra en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust för " + CompName + " för " + FinYear + ".";
                    strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för " + strMitt_Vårt + " uttalande om förslaget till dispositioner i revisionsberättelsen.";
                }
                //Enbart/inget extra
                else if (Inget_Uttalande_Del_2)
                {
                    // Reached when the discharge section is set to neither and both part 2
                    // sections lack an opinion. All three subjects are then described as
                    // engagements only.
                    strInledning_Del_2 = "Utöver att " + strJag_Vi + " haft i uppdrag att utföra en revision av årsredovisningen" + strMbKc1 + " har " + strJag_Vi + " haft i uppdrag att utföra en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust samt styrelsens" + strVD2 + " förvaltning för " + CompName + " för " + FinYear + ".";
                    strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " dock inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för uttalanden i revisionsberättelsen.";
                }
            }

            //PROLOG
            char[] delimiterChars = { ' ' };
            // The combined opinion heading is split on spaces so that its first word can decide
            // between the singular and plural possessive.
            string[] WordsDel1 = del1_uttalanden_rubrik.Split(delimiterChars);

            if (Inget_Uttalande_Del_1 == false && del1_uttalanden_rubrik != "")
            {
                // Built only when part 1 has an opinion. The sentence ends with a possessive, the
                // lower-cased combined heading, and a period.
                del1_prolog = strVersalJag_Vi + " anser att de revisionsbevis " + strJag_Vi + " har inhämtat är tillräckliga och ändamålsenliga som grund för ";
                string SingelPluralDel1 = del1_uttalanden_rubrik;
                if (del1_uttalanden_rubrik.Contains("respektive uttalanden"))
                {
                    // IndexOf + 10 points just past "respektive", which is ten characters, so the
                    // plural possessive goes before "uttalanden". For example, "Uttalande med
                    // reservation respektive uttalanden" becomes "... respektive " + strMina_Våra
                    // + " uttalanden".
                    SingelPluralDel1 = del1_uttalanden_rubrik.Insert(del1_uttalanden_rubrik.IndexOf("respektive uttalanden") + 10, " " + strMina_Våra);
                }
                // The second test excludes the plural case handled above, since "respektive
                // uttalanden" also contains "respektive uttalande".
                if (del1_uttalanden_rubrik.Contains("respektive uttalande") && del1_uttalanden_rubrik.Contains("respektive uttalanden") == false)
                {
                    SingelPluralDel1 = del1_uttalanden_rubrik.Insert(del1_uttalanden_rubrik.IndexOf("respektive uttalande") + 10, " " + strMitt_Vårt);
                }
                // A first word ending in "n" (such as "Uttalanden") selects strMina_Våra,
                // otherwise strMitt_Vårt is used. For example, "Uttalande med reservation" starts
                // with "Uttalande" and gets the singular. The whole heading, including any
                // inserted possessive, is lower-cased.
                if (WordsDel1[0][WordsDel1[0].Length - 1] == 'n')
                {
                    del1_prolog = del1_prolog + strMina_Våra + " " + SingelPluralDel1.ToLower() + ".";
                }
                else
                {
                    del1_prolog = del1_prolog + strMitt_Vårt + " " + SingelPluralDel1.ToLower() + ".";
                }
                // Only the no-opinion tail is cut, so part 1 keeps a prolog. For example,
                // "Uttalande med reservation respektive inget uttalande görs" ends as "... grund
                // för " + strMitt_Vårt + " uttalande med reservation.". No possessive was inserted
                // for it, since "respektive inget" does not contain "respektive uttalande".
                if (del1_prolog.Contains(" respektive inget uttalande görs"))
                {
                    del1_prolog = del1_prolog.Replace(" respektive inget uttalande görs", "");
                }
            }
            else
            {
                del1_prolog = "";
            }

            string[] WordsDel2 = del2_uttalanden_rubrik.Split(delimiterChars);
            if (Inget_Uttalande_Del_2 == false && del2_uttalanden_rubrik != "")
            {
                del2_prolog = strVersalJag_Vi + " anser att de revisionsbevis " + strJag_Vi + " har inhämtat är tillräckliga och ändamålsenliga som grund för ";
                string SingelPluralDel2 = del2_uttalanden_rubrik;
                if (del2_uttalanden_rubrik.Contains("respektive uttalanden"))
                {
                    // Length − 11 is the position before the final " uttalanden" (a space plus ten
                    // letters). It falls right after "respektive" only when the heading ends with
                    // "respektive uttalanden".
                    SingelPluralDel2 = del2_uttalanden_rubrik.Insert(del2_uttalanden_rubrik.Length - 11, " " + strMina_Våra);
                }
                if (del2_uttalanden_rubrik.Contains("respektive uttalande") && del2_uttalanden_rubrik.Contains("respektive uttalanden") == false)
                {
                    // As in part 1, the possessive is inserted right after "respektive", also when
                    // words follow "uttalande" ("respektive uttalande med avvikande mening").
                    SingelPluralDel2 = del2_uttalanden_rubrik.Insert(del2_uttalanden_rubrik.IndexOf("respektive uttalande") + 10, " " + strMitt_Vårt);
                }
                // Uses the same first-word rule as part 1. For example, "Uttalanden" gives
                // strMina_Våra and "Uttalande med avvikande mening" gives strMitt_Vårt.
                if (WordsDel2[0][WordsDel2[0].Length - 1] == 'n')
                {
                    del2_prolog = del2_prolog + strMina_Våra + " " + SingelPluralDel2.ToLower() + ".";
                }
                else
                {
                    del2_prolog = del2_prolog + strMitt_Vårt + " " + SingelPluralDel2.ToLower() + ".";
                }
                // Unlike part 1, any "inget uttalande görs" in the lower-cased prolog clears the
                // whole part 2 prolog instead of cutting a tail.
                if (del2_prolog.Contains("inget uttalande görs"))
                {
                    del2_prolog = "";
                }
            }
            else
            {
                // No prolog is written when both part 2 sections lack an opinion.
                del2_prolog = "";
            }
        }
    }
}
