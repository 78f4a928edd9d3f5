/*
 * Handles the main form's text-box, button and result-panel events, and builds the text and XML
 * produced from the form's answers. Pressing Enter in a section or result box opens a spell-check
 * dialog, but only when misspellings are found. The result panel toggles between a locked mode and
 * a manual mode; in locked mode it is filled by SetResult, and bResultIsLocked records which mode
 * is active. AutoGenerateText turns the checked radio buttons and entered texts into a plain-text
 * report written in code page 1252. SaveSettings serialises every answer and every result box into
 * an XML string kept in the shared sb field. The Help and example buttons lower TopMost while an
 * external PDF process runs and restore it when that process exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.IO;
using VIBlend.WinForms.Controls;
using TXTextControl;
using NHunspell;
using System.Diagnostics;

namespace AvvikRB
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Enter in a section box spell-checks that box, and any other key is ignored. The section
        /// handlers do not read bResultIsLocked, so they run whether or not the result panel is
        /// locked.
        /// </summary>
        private void txt_section1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section1);
            }
        }

        private void txt_section2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section2);
            }
        }

        private void txt_section3_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section3);
            }
        }

        private void txt_section4_special_information_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section4_special_information);
            }
        }

        private void txt_section4_general_information_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section4_general_information);
            }
        }

        private void txt_section5_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section5);
            }
        }

        private void txt_section7_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Enter/return
            {
                DoSpellCheck(txt_section7);
            }
        }

        /// <summary>
        /// The result text boxes are spell-checked on Enter only while bResultIsLocked is false.
        /// That is the manual mode that chkResult_CheckedChanged turns on when chk_edit_result is
        /// checked.
        /// </summary>
        private void result_1GrundT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_1GrundT);
            }
        }

        private void result_1UttT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_1UttT);
            }
        }

        private void result_1SarskildUppT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_1SarskildUppT);
            }
        }

        private void result_1OvrigUppT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_1OvrigUppT);
            }
        }

        private void result_2GrundT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_2GrundT);
            }
        }

        private void result_2UttT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_2UttT);
            }
        }

        private void result_2AnmT_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !bResultIsLocked) // Enter/return
            {
                DoSpellCheck(result_2AnmT);
            }
        }

        /// <summary>
        /// Opens the spell-check dialog for one box, but only when it has something to correct. The
        /// sc field is replaced on every call that passes the checks.
        /// </summary>
        private void DoSpellCheck(TextBox tb)
        {
            // An empty box or a cleared chkSpellCheck returns at once, so no dialog is created in
            // either case.
            if (chkSpellCheck.Checked && tb.Text != "")
            {
                // The dialog receives the owner form and the box's control Name, not the box
                // itself. Renaming a text box therefore changes what the dialog is given.
                // MisspelledWordsExist is read straight after construction, and the form is either
                // shown non-modally or closed without ever appearing.
                sc = new frmSpellCheck(this, tb.Name);

                // Is it necessary to take further action?
                if (sc.MisspelledWordsExist)
                {
                    // Yes, there are misspelled words. Let's handle them.
                    sc.Show();
                }
                else
                {
                    // No, there aren't any misspelled words.
                    sc.Close();
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The form stops being topmost so the PDF reader can open in front of it. Only
                // pr_Exited sets TopMost back to true.
                TopMost = false;

                // pr is a shared field, and each click replaces it with a new Process. The Exited
                // handler below is attached only to this newest process.
                pr = new Process();
                // The name is a document, not a program, and is resolved against the current
                // working directory. Starting it depends on the shell opening the file with the
                // program associated with PDF files.
                pr.StartInfo.FileName = "Hjälptext.pdf";

                // Exited is raised only when EnableRaisingEvents is true. Without this line
                // pr_Exited would never run, and the form would stay non-topmost.
                pr.EnableRaisingEvents = true;
                pr.Exited += new EventHandler(pr_Exited);

                pr.Start();
            }
            catch (Exception ee)
            {
                // If Start throws, for example because the file or a reader is missing, this
                // message is shown. TopMost stays false because no process exit will reach
                // pr_Exited.
                MessageBox.Show("Fel vid start av PDF-läsare:" + "\r\n" + ee.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Same flow as btnHelp_Click, but it opens the examples PDF and reuses the shared pr field
        /// and the pr_Exited handler.
        /// </summary>
        private void btnFARExempel_Click(object sender, EventArgs e)
        {
            try
            {
                TopMost = false;

                pr = new Process();
                pr.StartInfo.FileName = "Exempel på avvikande revisionsberättelser.pdf";

                pr.EnableRaisingEvents = true;
                pr.Exited += new EventHandler(pr_Exited);

                pr.Start();
            }
            catch (Exception ee)
            {
                MessageBox.Show("Fel vid start av PDF-läsare:" + "\r\n" + ee.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
            }

        }

        
        /// <summary>
        /// Parameterless void delegate used to carry TM onto the UI thread from pr_Exited.
        /// </summary>
        delegate void SetTopMost();
        /// <summary>
        /// Restores the form to topmost. It runs on the UI thread through the Invoke call in
        /// pr_Exited.
        /// </summary>
        private void TM()
        {
            this.TopMost = true;
        }

        /// <summary>
        /// With no SynchronizingObject set, Process raises Exited on a thread-pool thread, so the
        /// form's TopMost cannot be set here directly. Invoke runs TM on the UI thread and blocks
        /// this thread until it has finished.
        /// </summary>
        void pr_Exited(object sender, EventArgs e)
        {
            SetTopMost deleg = new SetTopMost(TM);
            this.Invoke(deleg);
        }

        /// <summary>
        /// Shows the notes window, reusing one that is already open rather than creating a second.
        /// </summary>
        private void btnNote_Click(object sender, EventArgs e)
        {
            bool bNotesOpen = false;
            // Open forms are matched by their exact caption text. If frmNotes shows a different
            // caption, no match is found, and every click creates a new notes form.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == "Guide för revisionsberättelse - Noteringar")
                {
                    bNotesOpen = true;
                    break;
                }
            }

            // When a match was found, the existing notesForm reference is used as is, so that
            // field must still point to the open notes window.
            if (!bNotesOpen)
            {
                notesForm = new frmNotes(this);
            }

            // Restoring WindowState first brings a minimised notes window back before it is
            // activated and shown.
            notesForm.WindowState = FormWindowState.Normal;
            notesForm.Activate();
            notesForm.Show();
        }

        /// <summary>
        /// btnCloseCalled is set before SaveData runs, so it is already true while the data is
        /// being saved and the application exits.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Save settings
            btnCloseCalled = true;
            SaveData();
            Application.Exit();
        }

        /// <summary>
        /// Refreshes the section statuses for indexes 0 to 7, then copies the del1_ and del2_
        /// fields into the result panel. The R boxes receive the headings (rubrik) and the T boxes
        /// receive the texts. Any change the SetSectionStatus calls make to those fields is in
        /// place before the copy. Every box is overwritten, so manual edits in the result panel are
        /// lost on each call.
        /// </summary>
        private void SetResult()
        {
            //Auto-update results
            for (int i = 0; i < 8; i++)
            {
                // The loop bound 8 covers indexes 0 through 7; the index of each section is passed
                // as is.
                SetSectionStatus(i);
            }

            //Sätt ut texterna för result
            //Första delen, 1
            //I grunden
            result_1GrundR.Text = del1_grund_rubrik;
            //Uttalanden
            result_1UttR.Text = del1_uttalanden_rubrik;
            //Särskilda upplysningar
            result_1SarskildUppR.Text = del1_sarskilda_upplysningar_rubrik;
            //Övriga upplysningar
            result_1OvrigUppR.Text = del1_ovriga_upplysningar_rubrik;

            //Första delen, 1
            //I grunden
            result_1GrundT.Text = del1_grund_text;
            //Uttalanden
            result_1UttT.Text = del1_uttalanden_text;
            //Särskilda upplysningar
            result_1SarskildUppT.Text = del1_sarskilda_upplysningar_text;
            //Övriga upplysningar
            result_1OvrigUppT.Text = del1_ovriga_upplysningar_text;

            //Andra delen, 2
            //I grunden
            result_2GrundR.Text = del2_grund_rubrik;
            //Uttalanden
            result_2UttR.Text = del2_uttalanden_rubrik;
            //Anmärkning
            result_2AnmR.Text = del2_anmarkning_rubrik;

            //Andra delen, 2
            //I grunden
            result_2GrundT.Text = del2_grund_text;
            //Uttalanden
            result_2UttT.Text = del2_uttalanden_text;
            //Anmärkning
            result_2AnmT.Text = del2_anmarkning_text;
        }

        /// <summary>
        /// Switches the result panel between manual mode and the locked, auto-filled mode.
        /// </summary>
        private void chkResult_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means manual editing. Clearing the lock flag also lets the result KeyUp
            // handlers run the spell check.
            if (chk_edit_result.Checked)
            {
                bResultIsLocked = false;
                // The header text tells the user that automatic updates are switched off while in
                // this mode.
                Section8.HeaderText = "Resultat >> MANUELLT LÄGE - AUTOMATISK UPPDATERING ÄR FRÅNKOPPLAD";

                // All 14 result boxes are made writable, headings (R) as well as texts (T).
                result_1GrundR.ReadOnly = false;
                result_1GrundT.ReadOnly = false;
                result_1UttR.ReadOnly = false;
                result_1UttT.ReadOnly = false;
                result_1SarskildUppR.ReadOnly = false;
                result_1SarskildUppT.ReadOnly = false;
                result_1OvrigUppR.ReadOnly = false;
                result_1OvrigUppT.ReadOnly = false;
                result_2GrundR.ReadOnly = false;
                result_2GrundT.ReadOnly = false;
                result_2UttR.ReadOnly = false;
                result_2UttT.ReadOnly = false;
                result_2AnmR.ReadOnly = false;
                result_2AnmT.ReadOnly = false;
            }
            else
            {
                DialogResult dr = DialogResult.None;
                // Leaving manual mode regenerates the texts and discards edits, so the user must
                // confirm first.
                dr = MessageBox.Show("Texterna kommer att uppdateras och återställas. Vill du fortsätta?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // The order matters here: the lock flag is set, then SetResult overwrites all
                    // 14 boxes, and only then are they made read-only again.
                    bResultIsLocked = true;
                    SetResult();

                    Section8.HeaderText = "Resultat";
                    result_1GrundR.ReadOnly = true;
                    result_1GrundT.ReadOnly = true;
                    result_1UttR.ReadOnly = true;
                    result_1UttT.ReadOnly = true;
                    result_1SarskildUppR.ReadOnly = true;
                    result_1SarskildUppT.ReadOnly = true;
                    result_1OvrigUppR.ReadOnly = true;
                    result_1OvrigUppT.ReadOnly = true;
                    result_2GrundR.ReadOnly = true;
                    result_2GrundT.ReadOnly = true;
                    result_2UttR.ReadOnly = true;
                    result_2UttT.ReadOnly = true;
                    result_2AnmR.ReadOnly = true;
                    result_2AnmT.ReadOnly = true;

                    // Update paints any pending invalid regions, and Refresh repaints the pane, so
                    // the restored header and texts appear at once.
                    vNavPane1.Update();
                    vNavPane1.Refresh();
                }
                else
                {
                    // Re-checking the box raises CheckedChanged again, which runs the checked
                    // branch. The panel stays in manual mode and the user's edits are kept.
                    chk_edit_result.Checked = true;
                }
            }

        }

        /// <summary>
        /// Fills the remark-heading combo from remarks.xml and the example combo from
        /// ExampleStrings. Both lists are appended to and never cleared, so a second call would
        /// list every entry twice.
        /// </summary>
        private void LoadRemarksAndExamples()
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver means no external resources such as DTDs or external entities are
            // fetched while the file loads.
            doc.XmlResolver = null;
            // The relative path is resolved against the current working directory. A missing or
            // malformed file makes Load throw, and nothing here catches it.
            doc.Load("remarks.xml");

            // Both node lists keep document order, so combo item i corresponds to Headers[i]. Item
            // i pairs with Texts[i] only if every header has its text in the same order.
            Headers = doc.GetElementsByTagName("header");
            Texts = doc.GetElementsByTagName("text");

            // Add headers
            for (int i = 0; i < Headers.Count; i++)
            {
                // Each item is only the header's InnerText, so any markup inside the header
                // element is flattened to plain text.
                combo_section7_remarks.Items.Add(Headers[i].InnerText);
            }

            // Add examples
            cbo_section0.Items.AddRange(ExampleStrings);
        }

        /// <summary>
        /// Keeps only the digits and groups them in threes with dots from the right. For example,
        /// "1 234 567 kr" gives "1234567", and that becomes "1.234.567". An input with no digits
        /// returns an empty string, and any minus sign or decimal part after a comma is dropped.
        /// </summary>
        private String FormatNumber(String str)
        {
            string sTmp = "";

            // Kolla om strängen inte är en siffra, ta bort alla som inte är siffror
            for (int i = 0; i < str.Length; i++)
            {
                // Nothing after the first comma is read, so "12,5" yields "12". A period is not a
                // stop character, so "12.5" keeps both digit runs and yields "125".
                if (str[i] == ',')
                {
                    break;
                }
                if (char.IsDigit(str[i]))
                {
                    // The digits are collected one character at a time, in their original order.
                    sTmp += str[i];
                }
            }

            // Trimma strängen
            sTmp = sTmp.Trim();

            // k starts three characters from the right. For "12345678" (length 8), k is 5, which
            // gives "12345.678". Then k is 2, which gives "12.345.678". At k = -1 the loop stops.
            // Inserting from right to left keeps each remaining position valid, because an insert
            // shifts only the characters to its right.
            int k = sTmp.Length - 3;

            // Kolla längden, om längden är större än 3 - lägg till punkter
            if (sTmp.Length > 3)
            {
                // The loop needs k > 0, so no leading dot appears. Length 6 gives k = 3 and
                // "123.456", after which k = 0 ends the loop. Length 4 gives k = 1 and "1.234".
                // Lengths of 3 or less are never touched.
                for ( ; k > 0; k = k - 3)
                {
                    sTmp = sTmp.Insert(k, ".");
                }
            }

            return sTmp;
        }

        /// <summary>
        /// Builds a plain-text report from the form and writes it to path, overwriting any existing
        /// file. Sections 1–4 and 7 appear only when their "errors", "need" or "remarks" radio is
        /// checked. Sections 5 and 6 always appear. Each block ends with a blank line except the
        /// last.
        /// </summary>
        public void AutoGenerateText(String path)
        {
            string sContent = "";

            // Section 1
            if (radio_section1_errors.Checked)
            {
                // Section 1 adds its free text followed by a blank line, and adds nothing beyond
                // the heading when the box is empty.
                sContent += "Följande väsentliga brister enligt ÅRL och rättvisande bild har identifierats:" + "\r\n";
                if (txt_section1.Text != "")
                {
                    sContent += txt_section1.Text + "\r\n\r\n";
                }
            }

            // Section 2
            if (radio_section2_errors.Checked)
            {
                // Section 2 writes its heading, then the text, the formatted amount and the
                // crucial or non-crucial verdict, each only when present. If neither verdict radio
                // is checked, no verdict line is written.
                sContent += "Följande väsentliga brister i balans- och resultaträkning har identifierats:" + "\r\n";
                if (txt_section2.Text != "")
                {
                    sContent += txt_section2.Text + "\r\n";
                }
                if (txt_section2_amount.Text != "")
                {
                    // The amount goes through FormatNumber. For example, "1 500 000" becomes
                    // "1.500.000 kronor". Text with no digits still passes the check above and
                    // produces an empty number.
                    sContent += "Felets påverkan bedöms uppgå till " + FormatNumber(txt_section2_amount.Text) + " kronor." + "\r\n";
                }
                if (radio_section2_crucial_error.Checked)
                {
                    sContent += "Felet bedöms vara av avgörande betydelse." + "\r\n";
                }
                if (radio_section2_no_crucial_error.Checked)
                {
                    sContent += "Felet bedöms inte vara av avgörande betydelse." + "\r\n";
                }
                sContent += "\r\n";
            }

            // Section 3
            if (radio_section3_errors.Checked)
            {
                // Section 3 follows the same pattern as section 2 with its own heading and
                // controls, including the amount formatting and the optional verdict line.
                sContent += "Följande osäkerhet föreligger runt väsentliga poster:" + "\r\n";
                if (txt_section3.Text != "")
                {
                    sContent += txt_section3.Text + "\r\n";
                }
                if (txt_section3_amount.Text != "")
                {
                    sContent += "Felets påverkan bedöms uppgå till " + FormatNumber(txt_section3_amount.Text) + " kronor." + "\r\n";
                }
                if (radio_section3_crucial_error.Checked)
                {
                    sContent += "Felet bedöms vara av avgörande betydelse." + "\r\n";
                }
                if (radio_section3_no_crucial_error.Checked)
                {
                    sContent += "Felet bedöms inte vara av avgörande betydelse." + "\r\n";
                }
                sContent += "\r\n";
            }

            // Section 4
            if (radio_section4_need_for_information.Checked)
            {
                // Each section 4 heading is written only with its non-empty text. The trailing
                // blank line is added even when both boxes are empty.
                if (txt_section4_special_information.Text != "")
                {
                    sContent += "Följande upplysningar av särskild betydelse noterades:" + "\r\n";
                    sContent += txt_section4_special_information.Text + "\r\n";
                }
                if (txt_section4_general_information.Text != "")
                {
                    sContent += "Följande övriga upplysningar noterades:" + "\r\n";
                    sContent += txt_section4_general_information.Text + "\r\n";
                }
                sContent += "\r\n";
            }

            // Section 5 description
            sContent += "Följande bedömning gjordes av föreslagen resultatdisposition:" + "\r\n";
            // The section 5 heading is always written. The free text is added unless the "ok"
            // radio is checked, so approval shows only the fixed sentence.
            if (txt_section5.Text != "" && !radio_section5_resultatdisposition_ok.Checked)
            {
                sContent += txt_section5.Text + "\r\n";
            }
            if (radio_section5_resultatdisposition_ok.Checked)
            {
                sContent += "Resultatdispositionen tillstyrktes" + ".\r\n";
            }
            if (radio_section5_resultatdisposition_not_ok.Checked)
            {
                sContent += "Resultatdispositionen avstyrktes" + ".\r\n";
            }
            if (radio_section5_resultatdisposition_neither_ok_or_not.Checked)
            {
                sContent += "Resultatdispositionen varken till- eller avstyrktes" + ".\r\n";
            }
            sContent += "\r\n";

            // Section 6
            sContent += "Följande bedömning gjordes av ansvarsfrihet:" + "\r\n";
            // The detail lines are skipped only when all four "_2" radios are checked at once.
            // Otherwise every checked radio in the four groups adds its sentence. For example,
            // radio_1_2 with radio_2_1 checked writes both the "inte åsamkats" line and the "har
            // orsakat" line.
            if (!radio_1_2.Checked || !radio_2_2.Checked ||
               !radio_3_2.Checked || !radio_4_2.Checked)
            {
                if (radio_1_1.Checked)
                {
                    sContent += "Skada har åsamkats bolaget" + ".\r\n";
                }
                if (radio_1_2.Checked)
                {
                    sContent += "Skada har inte åsamkats bolaget" + ".\r\n";
                }
                if (radio_1_3.Checked)
                {
                    sContent += "Det går inte att avgöra om skada har åsamkats bolaget" + ".\r\n";
                }
                if (radio_2_1.Checked)
                {
                    sContent += "Styrelseledamot eller VD har orsakat skadan" + ".\r\n";
                }
                if (radio_2_2.Checked)
                {
                    sContent += "Styrelseledamot eller VD har inte orsakat skadan" + ".\r\n";
                }
                if (radio_2_3.Checked)
                {
                    sContent += "Det går inte att avgöra om styrelseledamot eller VD har orsakat skadan" + ".\r\n";
                }
                if (radio_3_1.Checked)
                {
                    sContent += "Skadan har skett på grund av oaktsamhet eller vårdslöshet" + ".\r\n";
                }
                if (radio_3_2.Checked)
                {
                    sContent += "Skadan har inte skett på grund av oaktsamhet eller vårdslöshet" + ".\r\n";
                }
                if (radio_3_3.Checked)
                {
                    sContent += "Det går inte att avgöra om skadan har skett på grund av oaktsamhet eller vårdslöshet" + ".\r\n";
                }
                if (radio_4_1.Checked)
                {
                    sContent += "Det finns ett tydligt orsakssamband mellan händelsen och den uppkomna skadan" + ".\r\n";
                }
                if (radio_4_2.Checked)
                {
                    sContent += "Det finns inte ett tydligt orsakssamband mellan händelsen och den uppkomna skadan" + ".\r\n";
                }
                if (radio_4_3.Checked)
                {
                    sContent += "Det går inte att avgöra om det finns ett tydligt orsakssamband mellan händelsen och den uppkomna skadan" + ".\r\n";
                }
            }
            // The discharge verdict lines are written whatever the four groups above contain. If
            // none of the three radios is checked, only the heading and the blank line appear.
            if (radio_section6_ansvarsfrihet_ok.Checked)
            {
                sContent += "Ansvarsfrihet tillstyrktes" + ".\r\n";
            }
            if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
            {
                sContent += "Ansvarsfrihet varken till- eller avstyrktes" + ".\r\n";
            }
            if (radio_section6_ansvarsfrihet_not_ok.Checked)
            {
                sContent += "Ansvarsfrihet avstyrktes" + ".\r\n";
            }
            sContent += "\r\n";

            // Section 7
            if (radio_section7_remarks.Checked)
            {
                // The heading is written even when txt_section7 is empty, and the text gets no
                // trailing newline, so the file ends with its last character.
                sContent += "Följande anmärkningar lämnades:" + "\r\n";
                sContent += txt_section7.Text;
            }

            // ANSI-enkodning!!
            using (StreamWriter sw = new StreamWriter(@path, false, Encoding.GetEncoding(1252)))
            {
                // Code page 1252 holds the Swedish letters used above. Characters outside it are
                // written with the encoding's replacement character, and the false argument
                // truncates any existing file.
                sw.Write(sContent);
                sw.Close();
            }
        }

        /// <summary>
        /// Serialises every answer, flag and result box into an indented XML string under a single
        /// data root. The output goes into the shared sb field, not a file, and each call replaces
        /// the previous builder.
        /// </summary>
        private void SaveSettings()
        {
            // A fresh builder on each call means sb holds only the latest snapshot.
            sb = new StringBuilder();

            // Create an XmlWriterSettings object with the correct options. 
            Encoding encUTF8 = new UTF8Encoding(false);
            // Indent puts each element on its own line in the generated string.
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = encUTF8;

            // Create an XmlWriter object to write to a string.
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb, settings))
            {
                // Write the start tag.
                writer.WriteStartDocument();
                // The element names below are the keys under which each value is stored. Renaming
                // one changes the stored format.
                writer.WriteStartElement("data");

                // AUTO - FIELD
                writer.WriteElementString("section_0_OrgNo", txtOrgNo.Text);
                writer.WriteElementString("section_0_YearStartDate", txtYearStartDate.Text);
                writer.WriteElementString("section_0_YearEndDate", txtYearEndDate.Text);

                // Check states are stored as the literal strings "true" and "false".
                if (chkSpellCheck.Checked)
                {
                    writer.WriteElementString("section_0_SpellCheck", "true");
                }
                else
                {
                    writer.WriteElementString("section_0_SpellCheck", "false");
                }

                // Save selected example
                writer.WriteElementString("section_0_ExampleIndex", cbo_section0.SelectedIndex.ToString());

                // Each radio of a pair gets its own element, so both the selected and the
                // unselected state are written out explicitly.
                if (radio_section1_no_errors.Checked)
                {
                    writer.WriteElementString("section_1_no_errors", "true");
                }
                else
                {
                    writer.WriteElementString("section_1_no_errors", "false");
                }

                if (radio_section1_errors.Checked)
                {
                    writer.WriteElementString("section_1_errors", "true");
                }
                else
                {
                    writer.WriteElementString("section_1_errors", "false");
                }

                writer.WriteElementString("section_1_txt", txt_section1.Text);

                // AUTO - ARTICLES
                if (radio_section2_no_errors.Checked)
                {
                    writer.WriteElementString("section_2_no_errors", "true");
                }
                else
                {
                    writer.WriteElementString("section_2_no_errors", "false");
                }

                if (radio_section2_errors.Checked)
                {
                    writer.WriteElementString("section_2_errors", "true");
                }
                else
                {
                    writer.WriteElementString("section_2_errors", "false");
                }

                writer.WriteElementString("section_2_txt", txt_section2.Text);

                // The amount is stored as typed, unformatted, while FormatNumber is applied only
                // in AutoGenerateText.
                writer.WriteElementString("section_2_amount", txt_section2_amount.Text);

                if (radio_section2_crucial_error.Checked)
                {
                    writer.WriteElementString("section_2_crucial_error", "true");
                }
                else
                {
                    writer.WriteElementString("section_2_crucial_error", "false");
                }

                if (radio_section2_no_crucial_error.Checked)
                {
                    writer.WriteElementString("section_2_no_crucial_error", "true");
                }
                else
                {
                    writer.WriteElementString("section_2_no_crucial_error", "false");
                }

                // Save section 2 - Apply results
                if (chk_section_2_RR.Checked)
                {
                    writer.WriteElementString("section_2_RR", "true");
                }
                else
                {
                    writer.WriteElementString("section_2_RR", "false");
                }
                if (chk_section_2_BR.Checked)
                {
                    writer.WriteElementString("section_2_BR", "true");
                }
                else
                {
                    writer.WriteElementString("section_2_BR", "false");
                }

                if (radio_section3_no_errors.Checked)
                {
                    writer.WriteElementString("section_3_no_errors", "true");
                }
                else
                {
                    writer.WriteElementString("section_3_no_errors", "false");
                }

                if (radio_section3_errors.Checked)
                {
                    writer.WriteElementString("section_3_errors", "true");
                }
                else
                {
                    writer.WriteElementString("section_3_errors", "false");
                }

                writer.WriteElementString("section_3_txt", txt_section3.Text);

                writer.WriteElementString("section_3_amount", txt_section3_amount.Text);

                if (radio_section3_crucial_error.Checked)
                {
                    writer.WriteElementString("section_3_crucial_error", "true");
                }
                else
                {
                    writer.WriteElementString("section_3_crucial_error", "false");
                }

                if (radio_section3_no_crucial_error.Checked)
                {
                    writer.WriteElementString("section_3_no_crucial_error", "true");
                }
                else
                {
                    writer.WriteElementString("section_3_no_crucial_error", "false");
                }

                // Save section 3 - Apply results
                if (chk_section_3_RR.Checked)
                {
                    writer.WriteElementString("section_3_RR", "true");
                }
                else
                {
                    writer.WriteElementString("section_3_RR", "false");
                }
                if (chk_section_3_BR.Checked)
                {
                    writer.WriteElementString("section_3_BR", "true");
                }
                else
                {
                    writer.WriteElementString("section_3_BR", "false");
                }

                if (radio_section4_need_for_information.Checked)
                {
                    writer.WriteElementString("section_4_need_for_information", "true");
                }
                else
                {
                    writer.WriteElementString("section_4_need_for_information", "false");
                }

                if (radio_section4_no_need_for_information.Checked)
                {
                    writer.WriteElementString("section_4_no_need_for_information", "true");
                }
                else
                {
                    writer.WriteElementString("section_4_no_need_for_information", "false");
                }

                writer.WriteElementString("section_4_special_information", txt_section4_special_information.Text);
                writer.WriteElementString("section_4_general_information", txt_section4_general_information.Text);

                if (radio_section5_resultatdisposition_ok.Checked)
                {
                    writer.WriteElementString("section_5_resultatdisposition_ok", "true");
                }
                else
                {
                    writer.WriteElementString("section_5_resultatdisposition_ok", "false");
                }

                if (radio_section5_resultatdisposition_not_ok.Checked)
                {
                    writer.WriteElementString("section_5_resultatdisposition_not_ok", "true");
                }
                else
                {
                    writer.WriteElementString("section_5_resultatdisposition_not_ok", "false");
                }

                if (radio_section5_resultatdisposition_neither_ok_or_not.Checked)
                {
                    writer.WriteElementString("section_5_resultatdisposition_neither_ok_or_not", "true");
                }
                else
                {
                    writer.WriteElementString("section_5_resultatdisposition_neither_ok_or_not", "false");
                }

                writer.WriteElementString("section_5_txt", txt_section5.Text);

                if (radio_1_1.Checked)
                {
                    writer.WriteElementString("section_6_1_1", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_1_1", "false");
                }

                if (radio_1_2.Checked)
                {
                    writer.WriteElementString("section_6_1_2", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_1_2", "false");
                }

                if (radio_1_3.Checked)
                {
                    writer.WriteElementString("section_6_1_3", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_1_3", "false");
                }

                if (radio_2_1.Checked)
                {
                    writer.WriteElementString("section_6_2_1", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_2_1", "false");
                }

                if (radio_2_2.Checked)
                {
                    writer.WriteElementString("section_6_2_2", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_2_2", "false");
                }

                if (radio_2_3.Checked)
                {
                    writer.WriteElementString("section_6_2_3", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_2_3", "false");
                }

                if (radio_3_1.Checked)
                {
                    writer.WriteElementString("section_6_3_1", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_3_1", "false");
                }

                if (radio_3_2.Checked)
                {
                    writer.WriteElementString("section_6_3_2", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_3_2", "false");
                }

                if (radio_3_3.Checked)
                {
                    writer.WriteElementString("section_6_3_3", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_3_3", "false");
                }

                if (radio_4_1.Checked)
                {
                    writer.WriteElementString("section_6_4_1", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_4_1", "false");
                }

                if (radio_4_2.Checked)
                {
                    writer.WriteElementString("section_6_4_2", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_4_2", "false");
                }

                if (radio_4_3.Checked)
                {
                    writer.WriteElementString("section_6_4_3", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_4_3", "false");
                }

                if (radio_section6_ansvarsfrihet_ok.Checked)
                {
                    writer.WriteElementString("section_6_ansvarsfrihet_ok", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_ansvarsfrihet_ok", "false");
                }
                if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
                {
                    writer.WriteElementString("section_6_ansvarsfrihet_neither_ok_or_not", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_ansvarsfrihet_neither_ok_or_not", "false");
                }
                if (radio_section6_ansvarsfrihet_not_ok.Checked)
                {
                    writer.WriteElementString("section_6_ansvarsfrihet_not_ok", "true");
                }
                else
                {
                    writer.WriteElementString("section_6_ansvarsfrihet_not_ok", "false");
                }

                if (radio_section7_no_remarks.Checked)
                {
                    writer.WriteElementString("section_7_no_remarks", "true");
                }
                else
                {
                    writer.WriteElementString("section_7_no_remarks", "false");
                }

                if (radio_section7_remarks.Checked)
                {
                    writer.WriteElementString("section_7_remarks", "true");
                }
                else
                {
                    writer.WriteElementString("section_7_remarks", "false");
                }
                // SelectedIndex is -1 when nothing is selected, so "-1" is stored. The same
                // applies to section_0_ExampleIndex above.
                writer.WriteElementString("section_7_RemarksIndex", combo_section7_remarks.SelectedIndex.ToString());
                writer.WriteElementString("section_7_txt", txt_section7.Text);

                if (chkMultipleRemarks.Checked)
                {
                    writer.WriteElementString("section_7_multipleremarks", "true");
                }
                else
                {
                    writer.WriteElementString("section_7_multipleremarks", "false");
                }

                // The manual-mode flag is stored next to the result texts, so the saved state
                // records whether those texts were hand-edited.
                if (chk_edit_result.Checked)
                {
                    writer.WriteElementString("result_edit_result", "true");
                }
                else
                {
                    writer.WriteElementString("result_edit_result", "false");
                }

                // Result
                writer.WriteElementString("result_result_1GrundR", result_1GrundR.Text);
                // Both heading (R) and text (T) boxes are stored with their current contents,
                // including any manual edits.
                writer.WriteElementString("result_result_1GrundT", result_1GrundT.Text);
                writer.WriteElementString("result_result_1UttR", result_1UttR.Text);
                writer.WriteElementString("result_result_1UttT", result_1UttT.Text);
                writer.WriteElementString("result_result_1SarskildUppR", result_1SarskildUppR.Text);
                writer.WriteElementString("result_result_1SarskildUppT", result_1SarskildUppT.Text);
                writer.WriteElementString("result_result_1OvrigUppR", result_1OvrigUppR.Text);
                writer.WriteElementString("result_result_1OvrigUppT", result_1OvrigUppT.Text);
                writer.WriteElementString("result_result_2GrundR", result_2GrundR.Text);
                writer.WriteElementString("result_result_2GrundT", result_2GrundT.Text);
                writer.WriteElementString("result_result_2UttR", result_2UttR.Text);
                writer.WriteElementString("result_result_2UttT", result_2UttT.Text);
                writer.WriteElementString("result_result_2AnmR", result_2AnmR.Text);
                writer.WriteElementString("result_result_2AnmT", result_2AnmT.Text);


                // End tag
                writer.WriteEndElement();
                writer.WriteEndDocument();

                // Closing the writer flushes all the output into sb, so the builder's content is
                // complete only once this block has ended.
                writer.Close();
            }
        }
    }
}
