/*
 * Compile builds the text of a Swedish audit report from the selections gathered in seven
 * per-section status lists (StatusListSection1 to StatusListSection7) and from the radio buttons
 * on the form. It joins those lists into one flat sequence of tag/text pairs and sorts each pair
 * into local lists or straight into the del1_ and del2_ fields. From those it composes the
 * headings, the basis texts and the opinion texts for part 1 and part 2. It then writes the
 * introduction and auditor-responsibility paragraphs and finally the two prologue sentences. Each
 * step reads fields set by earlier steps, such as del1_grund_rubrik, del1_uttalanden_rubrik and
 * the Inget_Uttalande_ flags, so the order of the steps matters. Several flags
 * (FleraLydelser_del_1/2, MessageAlreadyShown_del_1/2) are only ever set to true here, so they
 * keep that value across later calls.
 */
using System.Xml.Xsl;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System;
using System.Management;
using System.Windows.Forms;
using System.Collections;
using VIBlend.WinForms.Controls;


namespace AvvikRB
{
    public partial class frmMain : UserControl
    {
        #region Compile() method 
        /// <summary>
        /// Compiles the opinion.
        /// </summary>
        private void Compile()
        {
            // With an error chosen in section 1 and none in sections 2 and 3, a plain "Uttalande"
            // opinion heading is queued under the 1UttR tag. It goes into the StatusListSection1
            // field, not a local list, so each call that meets this condition adds another pair.
            // The Contains checks further down keep the heading from being listed twice.
            if (radio_section1_errors.Checked && radio_section2_no_errors.Checked && radio_section3_no_errors.Checked)
            {
                StatusListSection1.Add("1UttR");
                StatusListSection1.Add("Uttalande");
            }

                // Every output field is cleared first, so each call starts from an empty result.
                // Fields filled by "last value wins" tags below, such as
                // del1_ovriga_upplysningar_text, stay empty when no pair carries their tag.
                del1_grund_rubrik = "";
                del1_uttalanden_rubrik = "";
                del1_fortsatt_drift_rubrik = "";
                del1_sarskilda_upplysningar_rubrik = "";
                del1_ovriga_upplysningar_rubrik = "";
                del1_grund_text = "";
                del1_uttalanden_text = "";
                del1_uttalanden_text_rattvisande_bild = "";
                del1_uttalanden_text_faststallande = "";
                del1_fortsatt_drift_text = "";
                del1_sarskilda_upplysningar_text = "";
                del1_ovriga_upplysningar_text = "";

                // Part 2 outputs are reset the same way. del2_prolog is not among them and is
                // handled separately at the end.
                del2_grund_rubrik = "";
                del2_uttalanden_rubrik = "";
                del2_anmarkning_rubrik = "";
                del2_grund_text = "";
                del2_uttalanden_text = "";
                del2_uttalanden_text_resultatdisposition = "";
                del2_uttalanden_text_ansvarsfrihet = "";
                del2_anmarkning_text = "";

                // The heading lists (unique_*) take each heading text once. grundList, grund2List
                // and grund_textrubrikList accept repeats, and the opinion-text lists take each
                // distinct text once. grund_textrubrikList always holds as many items as
                // grundList, because both are appended together.
                ArrayList unique_grund_rubrikList = new ArrayList();
                ArrayList grundList = new ArrayList();
                ArrayList grund_textrubrikList = new ArrayList();

                ArrayList unique_uttalande_rubrikList = new ArrayList();
                ArrayList uttalande_rattvisande_bildList = new ArrayList();
                ArrayList uttalande_faststallandeList = new ArrayList();

                ArrayList unique_grund2_rubrikList = new ArrayList();
                ArrayList grund2List = new ArrayList();

                ArrayList unique_uttalande2_rubrikList = new ArrayList();
                ArrayList uttalande2_resultatdispList = new ArrayList();
                ArrayList uttalande2_ansvarsfriList = new ArrayList();

                ArrayList ovrig_uppList = new ArrayList();
                ArrayList fortsatt_driftList = new ArrayList();
                ArrayList sarskilda_upplysningarList = new ArrayList();
                ArrayList anmarkningList = new ArrayList();

                // current_grund_rubrik remembers the most recent 1GrundR heading, so a following
                // 1GrundT text can be linked to it. A text that arrives before any heading is
                // linked to the empty string.
                string line_rubrik = "";
                string line_text = "";
                string current_grund_rubrik = "";

                int i = 0;
                // The sections are copied in fixed order 1 to 7. That order decides which
                // single-value tags win and the order in which headings and texts appear in the
                // composed output.
                ArrayList StatusList = new ArrayList();

                i = 0;
                while (i < StatusListSection1.Count)
                {
                    StatusList.Add(StatusListSection1[i]);
                    i++;
                }
                i = 0;
                while (i < StatusListSection2.Count)
                {
                    StatusList.Add(StatusListSection2[i]);
                    i++;
                }
                i = 0;
                while (i < StatusListSection3.Count)
                {
                    StatusList.Add(StatusListSection3[i]);
                    i++;
                }
                i = 0;
                while (i < StatusListSection4.Count)
                {
                    StatusList.Add(StatusListSection4[i]);
                    i++;
                }
                i = 0;
                while (i < StatusListSection5.Count)
                {
                    StatusList.Add(StatusListSection5[i]);
                    i++;
                }
                i = 0;
                while (i < StatusListSection6.Count)
                {
                    StatusList.Add(StatusListSection6[i]);
                    i++;
                }
                i = 0;
                while (i < StatusListSection7.Count)
                {
                    StatusList.Add(StatusListSection7[i]);
                    i++;
                }
                
                i = 0;
                // StatusList must hold tag/text pairs: even positions are tags and the next
                // position is the text. An odd count makes StatusList[i + 1] go past the end on
                // the last tag, which throws for an ArrayList. Texts at odd positions are never
                // used as tags.
                while (i < StatusList.Count)
                {
                    // Only even positions start a pair. Zero already satisfies i % 2 == 0, so the
                    // first test adds no extra case.
                    if (i == 0 || (i % 2) == 0)
                    {
                        line_rubrik = StatusList[i].ToString();
                        line_text = StatusList[i + 1].ToString();

                        // A tag that matches no case is skipped without error. Headings and
                        // opinion texts are gathered into lists, while the Ovrig, FortsDrift,
                        // SarskildUpp and Anm tags write straight into fields, so a later pair
                        // with the same tag replaces an earlier one.
                        switch (line_rubrik)
                        {
                            // Besides recording the heading once, this updates
                            // current_grund_rubrik on every occurrence. A repeated heading
                            // therefore still claims the texts that follow it.
                            case "1GrundR":
                                current_grund_rubrik = line_text;
                                if (!unique_grund_rubrikList.Contains(line_text))
                                {
                                    unique_grund_rubrikList.Add(line_text);
                                }
                                break;
                            // Basis texts are not de-duplicated, unlike the headings. Each text is
                            // stored with the heading it was reported under, so it can be pruned
                            // together with that heading further down.
                            case "1GrundT":
                                grundList.Add(line_text);
                                grund_textrubrikList.Add(current_grund_rubrik);
                                break;
                            case "1UttR":
                                if (!unique_uttalande_rubrikList.Contains(line_text))
                                {
                                    unique_uttalande_rubrikList.Add(line_text);
                                }
                                break;
                            case "1UttRattvisande":
                                if (!uttalande_rattvisande_bildList.Contains(line_text))
                                {
                                    uttalande_rattvisande_bildList.Add(line_text);
                                }
                                break;
                            case "1UttFaststallande":
                                if (!uttalande_faststallandeList.Contains(line_text))
                                {
                                    uttalande_faststallandeList.Add(line_text);
                                }
                                break;
                            // Example of "last value wins": if sections 2 and 5 both send a
                            // 1OvrigUppT pair, the text from section 5 remains, because the
                            // sections were copied in order.
                            case "1OvrigUppR":
                                del1_ovriga_upplysningar_rubrik = line_text;
                                break;
                            case "1OvrigUppT":
                                del1_ovriga_upplysningar_text = line_text;
                                break;
                            case "1FortsDriftR":
                                del1_fortsatt_drift_rubrik = line_text;
                                break;
                            case "1FortsDriftT":
                                del1_fortsatt_drift_text = line_text;
                                break;
                            case "1SarskildUppR":
                                del1_sarskilda_upplysningar_rubrik = line_text;
                                break;
                            case "1SarskildUppT":
                                del1_sarskilda_upplysningar_text = line_text;
                                break;
                            // Part 2 basis headings are de-duplicated but not tracked per text, so
                            // 2GrundT texts cannot be removed along with their heading later on.
                            case "2GrundR":
                                if (!unique_grund2_rubrikList.Contains(line_text))
                                {
                                    unique_grund2_rubrikList.Add(line_text);
                                }
                                break;
                            case "2GrundT":
                                grund2List.Add(line_text);
                                break;
                            case "2UttR":
                                if (!unique_uttalande2_rubrikList.Contains(line_text))
                                {
                                    unique_uttalande2_rubrikList.Add(line_text);
                                }
                                break;
                            case "2UttResultatdisposition":
                                if (!uttalande2_resultatdispList.Contains(line_text))
                                {
                                    uttalande2_resultatdispList.Add(line_text);
                                }
                                break;
                            case "2UttAnsvarsfrihet":
                                if (!uttalande2_ansvarsfriList.Contains(line_text))
                                {
                                    uttalande2_ansvarsfriList.Add(line_text);
                                }
                                break;
                            case "2AnmR":
                                del2_anmarkning_rubrik = line_text;
                                break;
                            case "2AnmT":
                                del2_anmarkning_text = line_text;
                                break;
                        }
                    }
                    i++;
                }

                // Del 1 - Grund
                i = 0;
                // Every pair of headings is compared by their string value, and a copy is removed
                // when two match. Removing inside the inner loop shrinks the list while j keeps
                // counting, so the loop bounds are re-read on each pass.
                while (i < unique_grund_rubrikList.Count)
                {
                    int j = 0;
                    while (j < unique_grund_rubrikList.Count)
                    {
                        if (i != j && unique_grund_rubrikList[i].ToString() == unique_grund_rubrikList[j].ToString())
                        {
                            unique_grund_rubrikList.Remove(unique_grund_rubrikList[j]);
                        }
                        j++;
                    }
                    i++;
                }
                // With three or more distinct basis headings, the reservation basis is dropped.
                // Every text reported under that heading is removed from grundList as well.
                if (unique_grund_rubrikList.Count > 2)
                {
                    // Only the heading texts stored under exactly this heading are removed. The
                    // loop runs backwards so that RemoveAt does not shift entries that have not
                    // been checked yet. grundList and grund_textrubrikList are index-aligned, but
                    // only grundList is trimmed here.
                    if (unique_grund_rubrikList.Contains("Grund för uttalande med reservation"))
                    {
                        int j = grundList.Count - 1;
                        while (j >= 0)
                        {
                            if (grund_textrubrikList[j].ToString() == "Grund för uttalande med reservation")
                            {
                                grundList.RemoveAt(j);
                            }
                            j--;
                        }
                        unique_grund_rubrikList.Remove("Grund för uttalande med reservation");
                    }
                }
                // The first heading is kept as it is and each further one adds a " respektive ..."
                // suffix picked by its text. Any heading other than the reservation and
                // deviating-opinion ones gets the "avstå från uttalande" suffix.
                i = 0;
                while (i < unique_grund_rubrikList.Count)
                {
                    if (del1_grund_rubrik == "")
                    {
                        del1_grund_rubrik = unique_grund_rubrikList[i].ToString();
                    }
                    else
                    {
                        string textToAdd = "";
                        if (unique_grund_rubrikList[i].ToString() == "Grund för uttalande med reservation")
                        {
                            textToAdd = " respektive uttalande med reservation";
                        }
                        else if (unique_grund_rubrikList[i].ToString() == "Grund för uttalande med avvikande mening")
                        {
                            textToAdd = " respektive uttalande med avvikande mening";
                        }
                        else
                        {
                            textToAdd = " respektive för att avstå från uttalande";
                        }

                        del1_grund_rubrik += textToAdd;
                    }
                    
                    i++;
                }
                // Whatever the loop built, a non-empty heading is replaced here by the fixed
                // plural heading. del1_grund_rubrik therefore ends as either "" or "Grund för
                // uttalanden", and that value is later put in place of the DEL 1 GRUND RUBRIK
                // placeholder.
                if (del1_grund_rubrik != "")
                {
                    del1_grund_rubrik = "Grund för uttalanden";
                }
                i = 0;
                // Each basis text is followed by CRLF, including the last one. Two texts "A" and
                // "B" give "A\r\nB\r\n", and an empty list leaves "".
                while (i < grundList.Count)
                {
                    del1_grund_text = del1_grund_text + grundList[i].ToString() + "\r\n";
                    i++;
                }

                //Del 1 - Uttalanden
                if (unique_uttalande_rubrikList.Contains("Uttalande med reservation") && unique_uttalande_rubrikList.Contains("Uttalande med avvikande mening") ||
                    unique_uttalande_rubrikList.Contains("Uttalande med reservation") && unique_uttalande_rubrikList.Contains("Inget uttalande görs") ||
                    unique_uttalande_rubrikList.Contains("Uttalande med avvikande mening") && unique_uttalande_rubrikList.Contains("Inget uttalande görs"))
                {
                    // The flag is set when any two of the three modified-opinion headings appear
                    // together. It is never cleared in this method, so once set it stays true for
                    // later calls on this instance and keeps the combined-wording warning
                    // possible.
                    FleraLydelser_del_1 = true;
                }

                i = 0;
                while (i < unique_uttalande_rubrikList.Count)
                {
                    int j = 0;
                    while (j < unique_uttalande_rubrikList.Count)
                    {
                        if (i != j && unique_uttalande_rubrikList[i].ToString() == unique_uttalande_rubrikList[j].ToString())
                        {
                            unique_uttalande_rubrikList.Remove(unique_uttalande_rubrikList[j]);
                        }
                        j++;
                    }
                    i++;
                }
                // With more than three distinct headings, the generic plural heading is dropped
                // first to shorten the composed heading.
                if (unique_uttalande_rubrikList.Count > 3)
                {
                    if (unique_uttalande_rubrikList.Contains("Uttalanden"))
                    {
                        unique_uttalande_rubrikList.Remove("Uttalanden");
                    }
                }
               
                // If four or more headings remain, the reservation heading is removed. The
                // position of that heading in unique_uttalande_rubrikList is used as the index for
                // the RemoveAt on uttalande_rattvisande_bildList.
                if (unique_uttalande_rubrikList.Count > 3)
                {
                    if (unique_uttalande_rubrikList.Contains("Uttalande med reservation"))
                    {
                        int j = 0;
                        while (j < unique_uttalande_rubrikList.Count)
                        {
                            if (unique_uttalande_rubrikList[j].ToString() == "Uttalande med reservation")
                            {
                                uttalande_rattvisande_bildList.RemoveAt(j);
                            }
                            j++;
                        }
                        unique_uttalande_rubrikList.Remove("Uttalande med reservation");
                    }
                }

                i = 0;
                // Joins the headings into one phrase. The first is kept verbatim, middle entries
                // are added after ", " in lower case, and the last after " respektive ". Example:
                // ["Uttalande med reservation", "Uttalande med avvikande mening", "Inget uttalande
                // görs"] gives "Uttalande med reservation, uttalande med avvikande mening
                // respektive inget uttalande görs".
                while (i < unique_uttalande_rubrikList.Count)
                {

                    if (del1_uttalanden_rubrik == "")
                    {
                        del1_uttalanden_rubrik = unique_uttalande_rubrikList[i].ToString();
                    }
                    else
                    {
                        string textToAdd = "";
                        if (unique_uttalande_rubrikList[i].ToString() == "Uttalanden")
                        {
                            if (i == unique_uttalande_rubrikList.Count - 1)
                            {
                                textToAdd += " respektive uttalanden";
                            }
                            else
                            {
                                textToAdd += ", uttalanden";
                            }
                        }
                        else if (unique_uttalande_rubrikList[i].ToString() == "Uttalande")
                        {
                            if (i == unique_uttalande_rubrikList.Count - 1)
                            {
                                textToAdd += " respektive uttalande";
                            }
                            else
                            {
                                textToAdd += ", uttalande";
                            }
                        }
                        else if (unique_uttalande_rubrikList[i].ToString() == "Uttalande med reservation")
                        {
                            if (i == unique_uttalande_rubrikList.Count - 1)
                            {
                                textToAdd += " respektive uttalande med reservation";
                            }
                            else
                            {
                                textToAdd += ", uttalande med reservation";
                            }
                        }
                        else if (unique_uttalande_rubrikList[i].ToString() == "Uttalande med avvikande mening")
                        {
                            if (i == unique_uttalande_rubrikList.Count - 1)
                            {
                                textToAdd += " respektive uttalande med avvikande mening";
                            }
                            else
                            {
                                textToAdd += ", uttalande med avvikande mening";
                            }
                        }
                        else
                        {
                            // Any heading not matched above, not just "Inget uttalande görs", is
                            // written as "inget uttalande görs".
                            if (i == unique_uttalande_rubrikList.Count - 1)
                            {
                                textToAdd += " respektive inget uttalande görs";
                            }
                            else
                            {
                                textToAdd += ", inget uttalande görs";
                            }
                        }

                        del1_uttalanden_rubrik += textToAdd;
                    }

                    i++;
                }

                // With no opinion heading collected at all, the generic plural heading is used, so
                // the prologue step below always has a non-empty part 1 heading.
                if (del1_uttalanden_rubrik == "")
                {
                    del1_uttalanden_rubrik = "Uttalanden";
                }


                i = 0;
                // Each fair-presentation text has its placeholder replaced by the final basis
                // heading and is followed by CRLF. Two texts give "X\r\nY\r\n". That trailing CRLF
                // leaves a blank line when this text is joined with the adoption text further
                // down.
                while (i < uttalande_rattvisande_bildList.Count)
                {
                    string s = uttalande_rattvisande_bildList[i].ToString();
                        s = s.Replace("DEL 1 GRUND RUBRIK", del1_grund_rubrik);
                        if (del1_uttalanden_text_rattvisande_bild == "")
                        {
                            del1_uttalanden_text_rattvisande_bild = s + "\r\n";
                        }
                        else
                            del1_uttalanden_text_rattvisande_bild = del1_uttalanden_text_rattvisande_bild + s + "\r\n";
                    i++;
                }
                // The review prompt appears at most once for each instance of this control, and
                // only when more than one fair-presentation text was collected and two
                // modified-opinion kinds occur together.
                if (!MessageAlreadyShown_del_1 && uttalande_rattvisande_bildList.Count > 1 && FleraLydelser_del_1)
                {
                    MessageBox.Show("Då uttalandet i Del 1 blir en sammansatt lydelse behöver texten granskas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);

                    MessageAlreadyShown_del_1 = true;
                }

                i = 0;
                // The first text in list order that contains "avstyrk", "varken" or "avstår" is
                // taken and the loop stops. If none does, the last text in the list is kept.
                // Example: ["... tillstyrker ...", "... avstyrker ...", "... tillstyrker ..."]
                // yields the second text.
                while (i < uttalande_faststallandeList.Count)
                {
                    string s = uttalande_faststallandeList[i].ToString();
                    if (s.Contains("DEL 1 GRUND RUBRIK"))
                        s = s.Replace("DEL 1 GRUND RUBRIK", del1_grund_rubrik);
                    if (s.Contains("avstyrk"))
                    {
                        del1_uttalanden_text_faststallande = s;
                        break;
                    }
                    else if (s.Contains("varken"))
                    {
                        del1_uttalanden_text_faststallande = s;
                        break;
                    }
                    else if (s.Contains("avstår"))
                    {
                        del1_uttalanden_text_faststallande = s;
                        break;
                    }
                    else
                        del1_uttalanden_text_faststallande = s;
                    i++;
                }


                // With no fair-presentation text collected, the unmodified standard wording is
                // built from the pronoun and plural-form fields, the year-end date box and
                // ResultQualifier. It has no trailing CRLF.
                if (del1_uttalanden_text_rattvisande_bild == "")
                    del1_uttalanden_text_rattvisande_bild = "Enligt " + strMin_Var + " uppfattning " +
                        "har årsredovisningen" + strMbKc1 + " upprättats i enlighet med årsredovisningslagen och ger en i alla väsentliga avseenden " +
                        "rättvisande bild av " + strMbKc2 + " finansiella ställning per den " + txtYearEndDate.Text + " och av " +
                        strDess_Dessas + " finansiella resultat" + ResultQualifier + " för året enligt årsredovisningslagen. Förvaltningsberättelsen är förenlig med årsredovisningens" +
                        strMbKc + " övriga delar.";

                // strFaststallande supplies the standard adoption sentence when no adoption text
                // was collected.
                if (del1_uttalanden_text_faststallande == "")
                    del1_uttalanden_text_faststallande = strFaststallande;


                // The fair-presentation part and the adoption part are joined with CRLF. The
                // result is never empty, because both parts have defaults.
                del1_uttalanden_text = del1_uttalanden_text_rattvisande_bild + "\r\n" +
                    del1_uttalanden_text_faststallande;

                //Del 2 - Grund
                if (unique_grund2_rubrikList.Contains("Grund för uttalande med reservation") && unique_grund2_rubrikList.Contains("Grund för uttalande med avvikande mening"))
                    unique_grund2_rubrikList.Remove("Grund för uttalande med reservation");

                // By this point the reservation heading has been dropped whenever the
                // deviating-opinion heading is also present. Unlike part 1, the part 2 basis texts
                // stay in grund2List because they carry no heading. The suffix rules match those
                // used for part 1.
                i = 0;
                while (i < unique_grund2_rubrikList.Count)
                {
                    if (del2_grund_rubrik == "")
                    {
                        del2_grund_rubrik = unique_grund2_rubrikList[i].ToString();
                    }
                    else
                    {
                        string textToAdd = "";
                        if (unique_grund2_rubrikList[i].ToString() == "Grund för uttalande med reservation")
                        {
                            textToAdd = " respektive uttalande med reservation";
                        }
                        else if (unique_grund2_rubrikList[i].ToString() == "Grund för uttalande med avvikande mening")
                        {
                            textToAdd = " respektive uttalande med avvikande mening";
                        }
                        else
                        {
                            textToAdd = " respektive för att avstå från uttalande";
                        }

                        del2_grund_rubrik += textToAdd;
                    }
                    i++;
                }
                // As in part 1, any non-empty part 2 basis heading ends up as the fixed plural
                // heading, and that value fills the DEL 2 GRUND RUBRIK placeholder below.
                if (del2_grund_rubrik != "")
                {
                    del2_grund_rubrik = "Grund för uttalanden";
                }
                i = 0;
                while (i < grund2List.Count)
                {
                    del2_grund_text = del2_grund_text + grund2List[i].ToString() + "\r\n";
                    i++;
                }

                // Del 2 - Uttalanden
                if (unique_uttalande2_rubrikList.Contains("Uttalande med reservation") && unique_uttalande2_rubrikList.Contains("Uttalande med avvikande mening") ||
                    unique_uttalande2_rubrikList.Contains("Uttalande med reservation") && unique_uttalande2_rubrikList.Contains("Inget uttalande görs") ||
                    unique_uttalande2_rubrikList.Contains("Uttalande med avvikande mening") && unique_uttalande2_rubrikList.Contains("Inget uttalande görs"))
                {
                    // Like the part 1 flag, this is only ever set to true and stays set on later
                    // calls.
                    FleraLydelser_del_2 = true;
                }

                // The reservation heading is dropped only from the heading list. The
                // result-allocation and discharge texts gathered for it stay in their lists.
                if (unique_uttalande2_rubrikList.Contains("Uttalande med reservation") && unique_uttalande2_rubrikList.Contains("Uttalande med avvikande mening"))
                    unique_uttalande2_rubrikList.Remove("Uttalande med reservation");

                // Unlike part 1, every heading after the first is joined with " respektive " and
                // no commas, whatever its position. A heading not matched by name gets the "inget
                // uttalande görs" suffix.
                i = 0;
                while (i < unique_uttalande2_rubrikList.Count)
                {
                    
                    if (del2_uttalanden_rubrik == "")
                    {
                        del2_uttalanden_rubrik = unique_uttalande2_rubrikList[i].ToString();
                    }
                    else
                    {
                        string textToAdd = "";
                        if (unique_uttalande2_rubrikList[i].ToString() == "Uttalande")
                        {
                            textToAdd = " respektive uttalande";
                        }
                        else if (unique_uttalande2_rubrikList[i].ToString() == "Uttalande med reservation")
                        {
                            textToAdd = " respektive uttalande med reservation";
                        }
                        else if (unique_uttalande2_rubrikList[i].ToString() == "Uttalande med avvikande mening")
                        {
                            textToAdd = " respektive uttalande med avvikande mening";
                        }
                        else
                        {
                            textToAdd = " respektive inget uttalande görs";
                        }
                        del2_uttalanden_rubrik += textToAdd;
                    }

                    i++;
                }
                // A lone singular "Uttalande" heading is turned into the plural as well, so a part
                // 2 result with a single plain opinion reads "Uttalanden".
                if (del2_uttalanden_rubrik == "" || del2_uttalanden_rubrik == "Uttalande")
                {
                    del2_uttalanden_rubrik = "Uttalanden";
                }
               
                i = 0;
                // Result-allocation texts get their placeholder replaced by the final part 2 basis
                // heading, and each is followed by CRLF.
                while (i < uttalande2_resultatdispList.Count)
                {
                    string s = uttalande2_resultatdispList[i].ToString();
                    s = s.Replace("DEL 2 GRUND RUBRIK", del2_grund_rubrik);
                    if (del2_uttalanden_text_resultatdisposition == "")
                        del2_uttalanden_text_resultatdisposition = s + "\r\n";
                    else
                        del2_uttalanden_text_resultatdisposition = del2_uttalanden_text_resultatdisposition + s + "\r\n";
                    i++;
                }

                i = 0;
                // The first discharge text is taken, and a later one replaces it only if it
                // contains "avstyrk". Example: ["tillstyrker A", "avstyrker B", "avstyrker C"]
                // ends with "avstyrker C", and ["tillstyrker A", "tillstyrker B"] ends with
                // "tillstyrker A".
                while (i < uttalande2_ansvarsfriList.Count)
                {
                    string s = uttalande2_ansvarsfriList[i].ToString();
                    if (del2_uttalanden_text_ansvarsfrihet == "")
                        del2_uttalanden_text_ansvarsfrihet = s;
                    else
                        if (s.Contains("avstyrk"))
                        del2_uttalanden_text_ansvarsfrihet = s;
                    i++;
                }

                // When neither section 5 nor section 6 has a "not ok" or "neither" choice, the
                // standard approving sentence is used and the collected part 2 texts are ignored.
                // Otherwise the result-allocation and discharge texts are joined with CRLF.
                if (!radio_section5_resultatdisposition_neither_ok_or_not.Checked &&
                        !radio_section5_resultatdisposition_not_ok.Checked &&
                        !radio_section6_ansvarsfrihet_neither_ok_or_not.Checked &&
                        !radio_section6_ansvarsfrihet_not_ok.Checked)
                {
                    del2_uttalanden_text = strVersalJag_Vi + " tillstyrker att bolagsstämman " + strVinst_Forlust + " enligt " +
                "förslaget i förvaltningsberättelsen och beviljar styrelsens " + strLedamot_Ledamoter + strVD + " ansvarsfrihet för " +
                "räkenskapsåret.";
                }
                else
                    del2_uttalanden_text = del2_uttalanden_text_resultatdisposition + "\r\n" + del2_uttalanden_text_ansvarsfrihet;

               
                // The part 2 prompt is shown at most once for each instance and only when a
                // combined wording arises in either text list.
                if (!MessageAlreadyShown_del_2 && (uttalande2_resultatdispList.Count > 1 || uttalande2_ansvarsfriList.Count > 1 ) && FleraLydelser_del_2)
                {
                    MessageBox.Show("Då uttalandet i Del 2 blir en sammansatt lydelse behöver texten granskas.", "Guide för revisionsberättelse", MessageBoxButtons.OK);

                    MessageAlreadyShown_del_2 = true;
                }

                // Contains is ordinal and case-sensitive. The capitalised phrase appears only when
                // that heading opens the composed heading, because later entries are appended in
                // lower case.
                if (del1_uttalanden_rubrik.Contains("Inget uttalande görs") || del1_uttalanden_rubrik.Contains("Inga uttalanden görs"))
                    Inget_Uttalande_Del_1 = true;
                else
                    Inget_Uttalande_Del_1 = false;

                // The two part 2 no-opinion flags come straight from the "neither" radio buttons
                // of sections 5 and 6. They steer the choice of introduction text below.
                if (radio_section5_resultatdisposition_neither_ok_or_not.Checked)
                    Inget_Uttalande_Del_2_Dispositioner = true;
                else
                    Inget_Uttalande_Del_2_Dispositioner = false;

                if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
                    Inget_Uttalande_Del_2_Ansvarsfrihet = true;
                else Inget_Uttalande_Del_2_Ansvarsfrihet = false;

/*          Compile Opinion Inledning & Revisors Ansvar                 */

            if (Utdelning.Equals("false"))
            {
                // Utdelning is compared to the exact string "false", so any other value, including
                // different casing, selects the longer wording that mentions the board's reasoned
                // statement.
                txtDispositioner = "Som underlag för " + strMitt_Vårt + " uttalande om styrelsens förslag " +
                "till dispositioner beträffande bolagets vinst eller förlust har " + strJag_Vi + " granskat om förslaget"+
                " är förenligt med aktiebolagslagen";
            }
            else
            txtDispositioner = "Som underlag för " + strMitt_Vårt + " uttalande om styrelsens förslag " +
                "till dispositioner beträffande bolagets vinst eller förlust har " + strJag_Vi + " granskat styrelsens " +
                "motiverade yttrande samt ett urval av underlagen för detta för att kunna bedöma om förslaget" +
                " är förenligt med aktiebolagslagen";

            // The sentence is ended here. With UtdelningMedStadganden set, the articles of
            // association are added as a second yardstick.
            if (!UtdelningMedStadganden)
            {
                txtDispositioner += ".";
            }
            else {
                txtDispositioner += " och bolagsordningen.";
            }
            // Part 1 either is a normal audit or, in the else branch, carries a disclaimer of
            // opinion. Each branch then picks the part 2 introduction and responsibility texts
            // from the part 2 no-opinion flags.
            if (!Inget_Uttalande_Del_1)
            {
                strInledning_Del_1 = strVersalJag_Vi + " har utfört en revision av årsredovisningen" +
                                    strMbKc1 + " för " + CompName + " för " + FinYear + ".";

                strRevisors_Ansvar_Del_1 = strVersalMitt_Vårt + " ansvar är att uttala " + strMig_Oss +
                    " om årsredovisningen" + strMbKc1 + " på grundval av " + strMin_Var + " revision. " +
                    strVersalJag_Vi + " har utfört revisionen enligt International Standards on Auditing " +
                    "och god revisionssed i Sverige. Dessa standarder kräver att " + strJag_Vi +
                    " följer yrkesetiska krav samt planerar och utför revisionen för att uppnå rimlig " +
                    "säkerhet att årsredovisningen" + strMbKc1 + " inte innehåller väsentliga felaktigheter.\r\n" +
                    "En revision innefattar att genom olika åtgärder inhämta revisionsbevis om belopp och " +
                    "annan information i årsredovisningen" + strMbKc1 + ". Revisorn väljer vilka åtgärder som " +
                    "ska utföras, bland annat genom att bedöma riskerna för väsentliga felaktigheter i " +
                    "årsredovisningen" + strMbKc1 + ", vare sig dessa beror på oegentligheter eller misstag. Vid denna " +
                    "riskbedömning beaktar revisorn de delar av den interna kontrollen som är relevanta för " +
                    "hur bolaget upprättar årsredovisningen" + strMbKc1 + " för att ge en rättvisande bild i syfte att " +
                    "utforma granskningsåtgärder som är ändamålsenliga med hänsyn till omständigheterna, men inte " +
                    "i syfte att göra ett uttalande om effektiviteten i bolagets interna kontroll. En revision " +
                    "innefattar också en utvärdering av ändamålsenligheten i de redovisningsprinciper som har " +
                    "använts och av rimligheten i styrelsens uppskattningar i redovisningen, liksom en " +
                    "utvärdering av den övergripande presentationen i årsredovisningen" + strMbKc1 + ".";

            // This case covers no opinion on the result allocation with an opinion on discharge.
            // The responsibility text here does not include txtDispositioner, unlike the
            // discharge-only and standard cases below.
            if (Inget_Uttalande_Del_2_Dispositioner && !Inget_Uttalande_Del_2_Ansvarsfrihet)
            {
                strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 +
                    " samt styrelsens" + strVD2 + " förvaltning har " + strJag_Vi + " haft i uppdrag att utföra " +
                    "en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust för " +
                    CompName + " för " + FinYear + ".";

                strRevisors_Ansvar_Del_2 =
                           strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss +
                           " om förslaget till dispositioner beträffande bolagets vinst eller förlust och " +
                           "om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god " +
                           "revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger " +
                           "grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " inte " +
                           "kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för " +
                           strMitt_Vårt + " uttalande om förslaget till dispositioner i revisionsberättelsen.";
            }
            else if (!Inget_Uttalande_Del_2_Dispositioner && Inget_Uttalande_Del_2_Ansvarsfrihet)
            {

                // This case covers an opinion on the allocation with none on discharge.
                // txtDispositioner is placed between two CRLFs inside the paragraph.
                strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 +
                    " och förslaget till dispositioner beträffande bolagets vinst eller förlust har " + strJag_Vi + 
                    " haft i uppdrag att utföra en revision av styrelsens" + strVD2 + " förvaltning för " +
                    CompName + " för " + FinYear + ".";

                strRevisors_Ansvar_Del_2 =
                    strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss +
                    " om förslaget till dispositioner beträffande bolagets vinst eller förlust och " +
                    "om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god " +
                    "revisionssed i Sverige. \r\n" + txtDispositioner + "\r\nPå grund av det förhållande som beskrivs i stycket nedan " +
                    "som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " inte " +
                    "kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för " +
                    strMitt_Vårt + " uttalande om ansvarsfrihet i revisionsberättelsen.";

            }
            else if (Inget_Uttalande_Del_2)
            {
                // Inget_Uttalande_Del_2 is read here but not assigned in this method, so its value
                // comes from elsewhere on the control.
                strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 +
                    " har " + strJag_Vi + " haft i uppdrag att utföra en revision av förslaget till " +
                    "dispositioner beträffande bolagets vinst eller förlust samt styrelsens" + strVD2 + " förvaltning för " +
                    CompName + " för " + FinYear + ".";

                strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss +
                    " om förslaget till dispositioner beträffande bolagets vinst eller förlust och " +
                    "om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god " +
                    "revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger " +
                    "grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " dock inte " +
                    "kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för uttalanden i " +
                    "revisionsberättelsen.";
            }
            else
            {
                // In the standard case both part 2 opinions are given. The paragraph includes
                // txtDispositioner and the discharge review wording, which uses
                // strLedamot_Ledamoter2.
                strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 +
                   " har " + strJag_Vi + " även utfört en revision av förslaget till dispositioner beträffande " +
                   "bolagets vinst eller förlust samt styrelsens" + strVD2 + " förvaltning för " + CompName +
                   " för " + FinYear + ".";

                strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss + " om "+
                    "förslaget till dispositioner beträffande bolagets vinst eller förlust och om förvaltningen på grundval av "+
                    strMin_Var + " revision. " + strVersalJag_Vi + " har utfört revisionen enligt god revisionssed i Sverige.\r\n" +
                    txtDispositioner + "\r\nSom underlag för " + strMitt_Vårt + " uttalande om ansvarsfrihet har " + strJag_Vi +
                    " utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 +
                    " granskat väsentliga beslut, åtgärder och förhållanden i bolaget för att kunna bedöma om " +
                    strLedamot_Ledamoter2 + " är ersättningsskyldig mot bolaget. " + strVersalJag_Vi + " har även granskat " +
                    "om " + strLedamot_Ledamoter2 + " på annat sätt har handlat i strid med aktiebolagslagen, " +
                    "årsredovisningslagen eller bolagsordningen.";
            }
            }
            else
            {
                // With no opinion in part 1, the introduction says the auditor "was engaged to"
                // audit, and the responsibility text states that sufficient evidence could not be
                // obtained.
                strInledning_Del_1 = strVersalJag_Vi + " har haft i uppdrag att utföra en revision av årsredovisningen" +
                                    strMbKc1 + " för " + CompName + " för " + FinYear + ".";

                strRevisors_Ansvar_Del_1 = strVersalMitt_Vårt + " ansvar är att uttala " + strMig_Oss +
                " om årsredovisningen" + strMbKc1 + " på grundval av att " + strJag_Vi + " utfört revisionen enligt " +
                "International Standards on Auditing och god revisionssed i Sverige. På grund av det förhållande som beskrivs i " +
                "stycket som anger grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", " +
                "har " + strJag_Vi + " dock inte kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som " +
                "grund för uttalanden i revisionsberättelsen.";

                    // Here the first test looks only at the discharge flag. If neither test
                    // matches, strInledning_Del_2 and strRevisors_Ansvar_Del_2 are not assigned
                    // and keep whatever they held before this call.
                    if (!Inget_Uttalande_Del_2_Ansvarsfrihet)
                    {
                        strInledning_Del_2 = "Utöver " + strMin_Var + " revision av årsredovisningen" + strMbKc1 +
                    " samt styrelsens" + strVD2 + " förvaltning har " + strJag_Vi + " haft i uppdrag att utföra " +
                    "en revision av förslaget till dispositioner beträffande bolagets vinst eller förlust för " +
                    CompName + " för " + FinYear + ".";

                        strRevisors_Ansvar_Del_2 =
                                   strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss +
                                   " om förslaget till dispositioner beträffande bolagets vinst eller förlust och " +
                                   "om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god " +
                                   "revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger " +
                                   "grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " inte " +
                                   "kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för " +
                                   strMitt_Vårt + " uttalande om förslaget till dispositioner i revisionsberättelsen.";
                    }
                    else if (Inget_Uttalande_Del_2)
                    {

                        // When part 1 is also disclaimed, this introduction repeats the "haft i
                        // uppdrag" wording for the annual report instead of saying an audit was
                        // performed.
                        strInledning_Del_2 = "Utöver att " + strJag_Vi + " haft i uppdrag att utföra en revision av årsredovisningen" + strMbKc1 +
                            " har " + strJag_Vi + " haft i uppdrag att utföra en revision av förslaget till " +
                            "dispositioner beträffande bolagets vinst eller förlust samt styrelsens" + strVD2 + " förvaltning för " +
                            CompName + " för " + FinYear + ".";

                        strRevisors_Ansvar_Del_2 = strVersalMitt_Vårt + " ansvar är att med rimlig säkerhet uttala " + strMig_Oss +
                            " om förslaget till dispositioner beträffande bolagets vinst eller förlust och " +
                            "om förvaltningen på grundval av att " + strJag_Vi + " utfört revisionen enligt god " +
                            "revisionssed i Sverige. På grund av det förhållande som beskrivs i stycket nedan som anger " +
                            "grunden för att " + strJag_Vi + " avstår från att uttala " + strMig_Oss + ", har " + strJag_Vi + " dock inte " +
                            "kunnat inhämta tillräckliga och ändamålsenliga revisionsbevis som grund för uttalanden i " +
                            "revisionsberättelsen.";
                    }
            }

            // The first word of the opinion heading decides between the plural and singular
            // possessive in the prologues.
            string[] rubrikWords;

            /* Del 1 */
            if (!Inget_Uttalande_Del_1 && del1_uttalanden_rubrik != "")
            {
                // A prologue is written only when part 1 has an opinion. Splitting on a single
                // space means rubrikWords[0] is the heading's first word, which is always
                // non-empty for the headings composed above.
                rubrikWords = del1_uttalanden_rubrik.Split(' ');
                del1_prolog = strVersalJag_Vi + " anser att de revisionsbevis " + strJag_Vi +
                    " har inhämtat är tillräckliga och ändamålsenliga som grund för ";
                string s = del1_uttalanden_rubrik;
                // IndexOf + 10 points just past "respektive", which has ten letters, so the plural
                // possessive lands between it and "uttalanden". Example: "Uttalande med
                // reservation respektive uttalanden" becomes "... respektive <strMina_Våra>
                // uttalanden".
                if (del1_uttalanden_rubrik.Contains("respektive uttalanden"))
                    s = del1_uttalanden_rubrik.Insert(del1_uttalanden_rubrik.IndexOf("respektive uttalanden") + 10, " " + strMina_Våra);
                // The singular pronoun is added only when the plural form is absent. "respektive
                // uttalande med reservation" also matches, so the pronoun is added there too.
                if (del1_uttalanden_rubrik.Contains("respektive uttalande") && !del1_uttalanden_rubrik.Contains("respektive uttalanden"))
                    s = del1_uttalanden_rubrik.Insert(del1_uttalanden_rubrik.IndexOf("respektive uttalande") + 10, " " + strMitt_Vårt);

                // A first word ending in 'n' ("Uttalanden") takes the plural possessive, and any
                // other ending ("Uttalande", "Inget") takes the singular. The whole heading,
                // including any added pronoun, is lower-cased before it is appended.
                if (rubrikWords[0][rubrikWords[0].Length - 1] == 'n')
                    del1_prolog = del1_prolog + strMina_Våra + " " + s.ToLower() + ".";
                else
                    del1_prolog = del1_prolog + strMitt_Vårt + " " + s.ToLower() + ".";

                // The "no opinion" part is cut from the sentence, because the prologue only speaks
                // of evidence behind the opinions actually given. An entry joined with a comma is
                // not matched by this pattern.
                if (del1_prolog.Contains(" respektive inget uttalande görs"))
                    del1_prolog = del1_prolog.Replace(" respektive inget uttalande görs", "");
            }
            else
                del1_prolog = "";

            // Part 2 uses the same pronoun rules. There is no else branch, so del2_prolog keeps
            // its earlier value when this block is skipped, except for the check below.
            if (!Inget_Uttalande_Del_2 && del2_uttalanden_rubrik != "")
            {
                rubrikWords = del2_uttalanden_rubrik.Split(' ');
                del2_prolog = strVersalJag_Vi + " anser att de revisionsbevis " + strJag_Vi +
                    " har inhämtat är tillräckliga och ändamålsenliga som grund för ";

                // Length - 11 is the space before a final ten-letter "uttalanden". Inserting " X"
                // there gives "respektive X uttalanden", but only when that word ends the heading.
                string s = del2_uttalanden_rubrik;
                if (del2_uttalanden_rubrik.Contains("respektive uttalanden"))
                    s = del2_uttalanden_rubrik.Insert(del2_uttalanden_rubrik.Length - 11, " " + strMina_Våra);
                // Here the pronoun goes right after "respektive", found by its position.
                if (del2_uttalanden_rubrik.Contains("respektive uttalande") && !del2_uttalanden_rubrik.Contains("respektive uttalanden"))
                    s = del2_uttalanden_rubrik.Insert(del2_uttalanden_rubrik.IndexOf("respektive uttalande") + 10, " " + strMitt_Vårt);

                // The heading's first word picks the possessive in the same way as for part 1.
                if (rubrikWords[0][rubrikWords[0].Length - 1] == 'n')
                    del2_prolog = del2_prolog + strMina_Våra + " " + s.ToLower() + ".";
                else
                    del2_prolog = del2_prolog + strMitt_Vårt + " " + s.ToLower() + ".";
            }
            // After lower-casing, any part 2 heading that included a no-opinion entry contains
            // this phrase. In that case the whole prologue is cleared rather than trimmed as in
            // part 1, and this also clears a value left over from an earlier call.
            if (del2_prolog.Contains("inget uttalande görs"))
                del2_prolog = "";

        }
        #endregion
    }
}
