using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AvvikRB
{
    partial class frmMain
    {
        private void LoadSettings()
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(settings)))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType != XmlNodeType.Element)
                            continue;

                        switch (reader.Name)
                        {
                            case "section_0_OrgNo":
                                txtOrgNo.Text = reader.ReadString();
                                break;
                            case "section_0_YearStartDate":
                                txtYearStartDate.Text = startDateFromApp;
                                break;
                            case "section_0_YearEndDate":
                                txtYearEndDate.Text = endDateFromApp;
                                break;
                            case "section_0_SpellCheck":
                                chkSpellCheck.Checked = reader.ReadString() == "true";
                                break;
                            case "section_0_ExampleIndex":
                                cbo_section0.SelectedIndex = int.Parse(reader.ReadString());
                                break;
                            case "section_1_no_errors":
                                radio_section1_no_errors.Checked = reader.ReadString() == "true";
                                break;
                            case "section_1_errors":
                                radio_section1_errors.Checked = reader.ReadString() == "true";
                                break;
                            case "section_1_txt":
                                txt_section1.Text = reader.ReadString();
                                break;
                            case "section_2_no_errors":
                                radio_section2_no_errors.Checked = reader.ReadString() == "true";
                                break;
                            case "section_2_errors":
                                radio_section2_errors.Checked = reader.ReadString() == "true";
                                break;
                            case "section_2_txt":
                                txt_section2.Text = reader.ReadString();
                                break;
                            case "section_2_amount":
                                txt_section2_amount.Text = reader.ReadString();
                                break;
                            case "section_2_crucial_error":
                                radio_section2_crucial_error.Checked = reader.ReadString() == "true";
                                break;
                            case "section_2_no_crucial_error":
                                radio_section2_no_crucial_error.Checked = reader.ReadString() == "true";
                                break;
                            case "section_2_RR":
                                chk_section_2_RR.Checked = reader.ReadString() == "true";
                                break;
                            case "section_2_BR":
                                chk_section_2_BR.Checked = reader.ReadString() == "true";
                                break;
                            case "section_3_no_errors":
                                radio_section3_no_errors.Checked = reader.ReadString() == "true";
                                break;
                            case "section_3_errors":
                                radio_section3_errors.Checked = reader.ReadString() == "true";
                                break;
                            case "section_3_txt":
                                txt_section3.Text = reader.ReadString();
                                break;
                            case "section_3_amount":
                                txt_section3_amount.Text = reader.ReadString();
                                break;
                            case "section_3_crucial_error":
                                radio_section3_crucial_error.Checked = reader.ReadString() == "true";
                                break;
                            case "section_3_no_crucial_error":
                                radio_section3_no_crucial_error.Checked = reader.ReadString() == "true";
                                break;
                            case "section_3_RR":
                                chk_section_3_RR.Checked = reader.ReadString() == "true";
                                break;
                            case "section_3_BR":
                                chk_section_3_BR.Checked = reader.ReadString() == "true";
                                break;
                            case "section_4_need_for_information":
                                radio_section4_need_for_information.Checked = reader.ReadString() == "true";
                                break;
                            case "section_4_no_need_for_information":
                                radio_section4_no_need_for_information.Checked = reader.ReadString() == "true";
                                break;
                            case "section_4_special_information":
                                txt_section4_special_information.Text = reader.ReadString();
                                break;
                            case "section_4_general_information":
                                txt_section4_general_information.Text = reader.ReadString();
                                break;
                            case "section_5_resultatdisposition_ok":
                                radio_section5_resultatdisposition_ok.Checked = reader.ReadString() == "true";
                                break;
                            case "section_5_resultatdisposition_not_ok":
                                radio_section5_resultatdisposition_not_ok.Checked = reader.ReadString() == "true";
                                break;
                            case "section_5_resultatdisposition_neither_ok_or_not":
                                radio_section5_resultatdisposition_neither_ok_or_not.Checked = reader.ReadString() == "true";
                                break;
                            case "section_5_txt":
                                txt_section5.Text = reader.ReadString();
                                break;
                            case "section_6_1_1":
                                radio_1_1.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_1_2":
                                radio_1_2.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_1_3":
                                radio_1_3.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_2_1":
                                radio_2_1.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_2_2":
                                radio_2_2.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_2_3":
                                radio_2_3.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_3_1":
                                radio_3_1.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_3_2":
                                radio_3_2.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_3_3":
                                radio_3_3.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_4_1":
                                radio_4_1.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_4_2":
                                radio_4_2.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_4_3":
                                radio_4_3.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_ansvarsfrihet_ok":
                                radio_section6_ansvarsfrihet_ok.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_ansvarsfrihet_neither_ok_or_not":
                                radio_section6_ansvarsfrihet_neither_ok_or_not.Checked = reader.ReadString() == "true";
                                break;
                            case "section_6_ansvarsfrihet_not_ok":
                                radio_section6_ansvarsfrihet_not_ok.Checked = reader.ReadString() == "true";
                                break;
                            case "section_7_no_remarks":
                                radio_section7_no_remarks.Checked = reader.ReadString() == "true";
                                break;
                            case "section_7_remarks":
                                radio_section7_remarks.Checked = reader.ReadString() == "true";
                                break;
                            case "section_7_RemarksIndex":
                                combo_section7_remarks.SelectedIndex = int.Parse(reader.ReadString());
                                break;
                            case "section_7_txt":
                                txt_section7.Text = reader.ReadString();
                                break;
                            case "section_7_multipleremarks":
                                chkMultipleRemarks.Checked = reader.ReadString() == "true";
                                break;
                            case "result_edit_result":
                                chk_edit_result.Checked = reader.ReadString() == "true";
                                break;
                            case "result_result_1GrundR":
                                result_1GrundR.Text = reader.ReadString();
                                break;
                            case "result_result_1GrundT":
                                result_1GrundT.Text = reader.ReadString();
                                break;
                            case "result_result_1UttR":
                                result_1UttR.Text = reader.ReadString();
                                break;
                            case "result_result_1UttT":
                                result_1UttT.Text = reader.ReadString();
                                break;
                            case "result_result_1SarskildUppR":
                                result_1SarskildUppR.Text = reader.ReadString();
                                break;
                            case "result_result_1SarskildUppT":
                                result_1SarskildUppT.Text = reader.ReadString();
                                break;
                            case "result_result_1OvrigUppR":
                                result_1OvrigUppR.Text = reader.ReadString();
                                break;
                            case "result_result_1OvrigUppT":
                                result_1OvrigUppT.Text = reader.ReadString();
                                break;
                            case "result_result_2GrundR":
                                result_2GrundR.Text = reader.ReadString();
                                break;
                            case "result_result_2GrundT":
                                result_2GrundT.Text = reader.ReadString();
                                break;
                            case "result_result_2UttR":
                                result_2UttR.Text = reader.ReadString();
                                break;
                            case "result_result_2UttT":
                                result_2UttT.Text = reader.ReadString();
                                break;
                            case "result_result_2AnmR":
                                result_2AnmR.Text = reader.ReadString();
                                break;
                            case "result_result_2AnmT":
                                result_2AnmT.Text = reader.ReadString();
                                break;
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private static void WriteTextBlock(XmlWriter writer, string elementName, string text, bool hasText)
        {
            writer.WriteStartElement(elementName);
            writer.WriteElementString("mtxtdata", text);
            writer.WriteElementString("mtxtbool", hasText ? "true" : "false");
            writer.WriteEndElement();
        }

        public void SaveDataToAuditorsReport()
        {
            UpdateSections();
            if (bResultIsLocked)
            {
                SetResult();
            }

            string reportFile = TempDirectory + cqFileMaskName + "Innehåll revisionsberättelse.xml";
            using (XmlWriter writer = XmlWriter.Create(reportFile))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("data");
                WriteTextBlock(writer, "mtxt1", result_1GrundR.Text, result_1GrundR.Text != "");
                WriteTextBlock(writer, "mtxt2", result_1GrundT.Text, result_1GrundT.Text != "");
                WriteTextBlock(writer, "mtxt3", result_1UttR.Text, result_1UttR.Text != "");
                WriteTextBlock(writer, "mtxt4", result_1UttT.Text, result_1UttT.Text != "");
                WriteTextBlock(writer, "mtxt5", result_1SarskildUppR.Text, result_1SarskildUppR.Text != "");
                WriteTextBlock(writer, "mtxt6", result_1SarskildUppT.Text, result_1SarskildUppT.Text != "");
                WriteTextBlock(writer, "mtxt7", result_1OvrigUppR.Text, result_1OvrigUppR.Text != "");
                WriteTextBlock(writer, "mtxt8", result_1OvrigUppT.Text, result_1OvrigUppT.Text != "");
                WriteTextBlock(writer, "mtxt9", result_2GrundR.Text, result_2GrundR.Text != "");
                WriteTextBlock(writer, "mtxt10", result_2GrundT.Text, result_2GrundT.Text != "");
                WriteTextBlock(writer, "mtxt11", result_2UttR.Text, result_2UttR.Text != "");
                WriteTextBlock(writer, "mtxt12", result_2UttT.Text, result_2UttT.Text != "");
                WriteTextBlock(writer, "mtxt13", result_2AnmR.Text, result_2AnmR.Text != "");
                WriteTextBlock(writer, "mtxt14", result_2AnmT.Text, result_2AnmT.Text != "");
                WriteTextBlock(writer, "mtxt15", del1_prolog, del1_prolog != "");
                WriteTextBlock(writer, "mtxt16", del2_prolog, del2_prolog != "");
                WriteTextBlock(writer, "mtxt17", strInledning_Del_1, true);
                WriteTextBlock(writer, "mtxt18", strRevisors_Ansvar_Del_1, true);
                WriteTextBlock(writer, "mtxt19", strInledning_Del_2, true);
                WriteTextBlock(writer, "mtxt20", strRevisors_Ansvar_Del_2, true);
                WriteTextBlock(writer, "user-input", sb.ToString(), true);
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

                do
                {
                } while (!File.Exists(reportFile));
            }
        }

        private string GetOneParam(string[] arglist, string Parameter)
        {
            for (int i = 0; i < arglist.Length; i++)
            {
                int found = arglist[i].ToUpper().IndexOf(Parameter.ToUpper());
                if (found >= 0)
                {
                    int paramLength = Parameter.Length;
                    int position = arglist[i].LastIndexOf(Parameter);
                    return arglist[i].Substring(position + paramLength);
                }
            }
            return "";
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (IsDirty)
            {
                DialogResult answer = MessageBox.Show("Texterna kommer att uppdateras och återställas. Vill du fortsätta?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
                if (answer == DialogResult.Yes)
                {
                    bResultIsLocked = true;
                    SetResult();
                    chk_edit_result.Checked = false;
                }
                return;
            }
            MessageBox.Show("Inga ändringar har identifierats.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveData();
            File.Create(Path.GetTempPath() + "kit.dat");
        }

        private void SaveData()
        {
            if (!IsDirty)
                return;

            if (!btnCloseCalled)
            {
                DialogResult answer = MessageBox.Show("Vill du spara gjorda ändringar?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
                if (answer != DialogResult.Yes)
                    return;
            }
            else
            {
                btnCloseCalled = false;
            }

            try
            {
                SaveSettings();
                SaveDataToAuditorsReport();
                IsDirty = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Det gick inte att överföra noteringarna till revisionsberättelsen:\r\n" + ex.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
                Application.Exit();
            }
        }

        private void SetDirty(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            DialogResult answer = MessageBox.Show("Är du säker på att du vill nollställa dialogen?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
            if (answer == DialogResult.Yes)
            {
                Reset();
            }
        }

        private bool AllSectionsEnabled()
        {
            return Section1.Enabled && Section2.Enabled && Section3.Enabled && Section4.Enabled
                && Section5.Enabled && Section6.Enabled && Section7.Enabled;
        }

        private void Reset()
        {
            bVarkenTillAvstyrkResDisp = false;
            bAvstyrkResDisp = false;
            radio_section1_no_errors.Checked = true;
            txt_section1.Text = "";
            radio_section2_no_errors.Checked = true;
            txt_section2.Text = "";
            txt_section2_amount.Text = "";
            radio_section2_crucial_error.Checked = false;
            radio_section2_no_crucial_error.Checked = false;
            chk_section_2_BR.Checked = false;
            chk_section_2_RR.Checked = true;
            radio_section3_no_errors.Checked = true;
            txt_section3.Text = "";
            txt_section3_amount.Text = "";
            radio_section3_crucial_error.Checked = false;
            radio_section3_no_crucial_error.Checked = false;
            chk_section_3_BR.Checked = false;
            chk_section_3_RR.Checked = true;
            radio_section4_no_need_for_information.Checked = true;
            txt_section4_special_information.Text = "";
            txt_section4_general_information.Text = "";
            radio_section5_resultatdisposition_ok.Checked = true;
            txt_section5.Text = "";
            radio_1_2.Checked = true;
            radio_2_2.Checked = true;
            radio_3_2.Checked = true;
            radio_4_2.Checked = true;
            radio_section6_ansvarsfrihet_ok.Checked = true;
            radio_section7_no_remarks.Checked = true;
            txt_section7.Text = "";
            combo_section7_remarks.Text = "";
            chkMultipleRemarks.Checked = false;
            radio_section1_no_errors.Checked = false;
            radio_section2_no_errors.Checked = false;
            radio_section3_no_errors.Checked = false;
            radio_section4_no_need_for_information.Checked = false;
            radio_section5_resultatdisposition_ok.Checked = false;
            radio_section6_ansvarsfrihet_ok.Checked = false;
            radio_section7_no_remarks.Checked = false;
            Section1.Image = null;
            Section2.Image = null;
            Section3.Image = null;
            Section4.Image = null;
            Section5.Image = null;
            Section6.Image = null;
            Section7.Image = null;
            Section1.Refresh();
            Section2.Refresh();
            Section3.Refresh();
            Section4.Refresh();
            Section5.Refresh();
            Section6.Refresh();
            Section7.Refresh();
            for (int i = 2; i < 8; i++)
            {
                vNavPane1.Items[i].Enabled = false;
            }
            IsDirty = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be 
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
