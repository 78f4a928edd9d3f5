/*
 * Moves the dialog's state between three places: an XML settings string, the form controls, and an
 * audit storage model. LoadSettings walks the XML in `this.settings` and sets the matching
 * controls. SaveData, run from the closing handler, checks IsDirty and then either asks the user
 * or, when `btnCloseCalled` is set, saves at once. Saving calls SaveSettings and then
 * SaveDataToAuditorsReport, which refreshes the sections, copies the result texts and their use
 * flags into the qualified-opinion models, and stores `settingsBuilder` there too. IsDirty,
 * bResultIsLocked and btnCloseCalled are shared state that the button handlers, Reset and the save
 * path read and change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace AvvikRB
{
	public partial class frmMain : UserControl
    {

        /// <summary>
        /// Fills the controls from the XML held in `this.settings`, one element at a time, by
        /// matching each element name in the switch below. Element order decides which value is
        /// applied last. Names the switch does not list are skipped. Any exception stops the load
        /// at that point and is swallowed, so controls set before the failure keep their new values
        /// and the rest keep their old ones.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                // If `settings` is null, StringReader throws ArgumentNullException, and the empty
                // catch ends the method with no control changed.
                string sXmlData = this.settings;

                // The reader only moves forward, so each element's text must be taken with
                // ReadString while the reader is still on that element.
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(sXmlData)))
                {
                    //Read the document
                    while (reader.Read())
                    {
                        //we are only going to process element nodes here
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {

                            // Only start tags reach here, and matching is exact and
                            // case-sensitive. Each boolean element below sets Checked to true only
                            // for the exact text "true"; "True", "1" or an empty element leave the
                            // control unchecked.
                            switch (reader.Name)
                            {

                                case "section_0_OrgNo":
                                    txtOrgNo.Text = reader.ReadString();
                                    break;

                                case "section_0_YearStartDate":
                                    // The stored year dates are not read: both fields always take
                                    // `startDateFromApp` and `endDateFromApp`, so whatever sits in
                                    // these elements is ignored.
                                    txtYearStartDate.Text = startDateFromApp;
                                    break;

                                case "section_0_YearEndDate":
                                    // The reader is not advanced here, so the element's text node
                                    // is met on the next Read and skipped as a non-element.
                                    txtYearEndDate.Text = endDateFromApp;
                                    break;

                                case "section_0_ExampleIndex":
                                    // int.Parse throws FormatException on empty or non-numeric
                                    // text. An index outside the combo's items makes SelectedIndex
                                    // throw ArgumentOutOfRangeException. Either one ends the whole
                                    // load through the outer catch.
                                    cbo_section0.SelectedIndex = int.Parse(reader.ReadString());
                                    break;

                                case "section_1_no_errors":
                                    if (reader.ReadString() == "true") radio_section1_no_errors.Checked = true; else radio_section1_no_errors.Checked = false;
                                    break;

                                case "section_1_errors":
                                    if (reader.ReadString() == "true") radio_section1_errors.Checked = true; else radio_section1_errors.Checked = false;
                                    break;

                                case "section_1_txt":
                                    txt_section1.Text = reader.ReadString();
                                    break;

                                case "section_2_no_errors":
                                    if (reader.ReadString() == "true") radio_section2_no_errors.Checked = true; else radio_section2_no_errors.Checked = false;
                                    break;

                                case "section_2_errors":
                                    if (reader.ReadString() == "true") radio_section2_errors.Checked = true; else radio_section2_errors.Checked = false;
                                    break;

                                case "section_2_txt":
                                    txt_section2.Text = reader.ReadString();
                                    break;

                                case "section_2_amount":
                                    txt_section2_amount.Text = reader.ReadString();
                                    break;

                                case "section_2_crucial_error":
                                    if (reader.ReadString() == "true") radio_section2_crucial_error.Checked = true; else radio_section2_crucial_error.Checked = false;
                                    break;

                                case "section_2_no_crucial_error":
                                    if (reader.ReadString() == "true") radio_section2_no_crucial_error.Checked = true; else radio_section2_no_crucial_error.Checked = false;
                                    break;

                                case "section_2_RR":
                                    if (reader.ReadString() == "true") chk_section_2_RR.Checked = true; else chk_section_2_RR.Checked = false;
                                    break;

                                case "section_2_BR":
                                    if (reader.ReadString() == "true") chk_section_2_BR.Checked = true; else chk_section_2_BR.Checked = false;
                                    break;

                                case "section_3_no_errors":
                                    if (reader.ReadString() == "true") radio_section3_no_errors.Checked = true; else radio_section3_no_errors.Checked = false;
                                    break;

                                case "section_3_errors":
                                    if (reader.ReadString() == "true") radio_section3_errors.Checked = true; else radio_section3_errors.Checked = false;
                                    break;
                                case "section_3_txt":
                                    txt_section3.Text = reader.ReadString();
                                    break;

                                case "section_3_amount":
                                    txt_section3_amount.Text = reader.ReadString();
                                    break;

                                case "section_3_crucial_error":
                                    if (reader.ReadString() == "true") radio_section3_crucial_error.Checked = true; else radio_section3_crucial_error.Checked = false;
                                    break;

                                case "section_3_no_crucial_error":
                                    if (reader.ReadString() == "true") radio_section3_no_crucial_error.Checked = true; else radio_section3_no_crucial_error.Checked = false;
                                    break;

                                case "section_3_RR":
                                    if (reader.ReadString() == "true") chk_section_3_RR.Checked = true; else chk_section_3_RR.Checked = false;
                                    break;

                                case "section_3_BR":
                                    if (reader.ReadString() == "true") chk_section_3_BR.Checked = true; else chk_section_3_BR.Checked = false;
                                    break;

                                case "section_4_need_for_information":
                                    if (reader.ReadString() == "true") radio_section4_need_for_information.Checked = true; else radio_section4_need_for_information.Checked = false;
                                    break;

                                case "section_4_no_need_for_information":
                                    if (reader.ReadString() == "true") radio_section4_no_need_for_information.Checked = true; else radio_section4_no_need_for_information.Checked = false;
                                    break;

                                case "section_4_fortsatt_drift":
                                    txt_section4_fortsatt_drift.Text = reader.ReadString();
                                    break;

                                case "section_4_special_information":
                                    txt_section4_special_information.Text = reader.ReadString();
                                    break;

                                case "section_4_general_information":
                                    txt_section4_general_information.Text = reader.ReadString();
                                    break;

                                case "section_5_resultatdisposition_ok":
                                    if (reader.ReadString() == "true") radio_section5_resultatdisposition_ok.Checked = true; else radio_section5_resultatdisposition_ok.Checked = false;
                                    break;
                                case "section_5_resultatdisposition_not_ok":
                                    if (reader.ReadString() == "true") radio_section5_resultatdisposition_not_ok.Checked = true; else radio_section5_resultatdisposition_not_ok.Checked = false;
                                    break;
                                case "section_5_resultatdisposition_neither_ok_or_not":
                                    if (reader.ReadString() == "true") radio_section5_resultatdisposition_neither_ok_or_not.Checked = true; else radio_section5_resultatdisposition_neither_ok_or_not.Checked = false;
                                    break;
                                case "section_5_txt":
                                    txt_section5.Text = reader.ReadString();
                                    break;

                                case "section_6_1_1":
                                    if (reader.ReadString() == "true") radio_1_1.Checked = true; else radio_1_1.Checked = false;
                                    break;

                                case "section_6_1_2":
                                    if (reader.ReadString() == "true") radio_1_2.Checked = true; else radio_1_2.Checked = false;
                                    break;

                                case "section_6_1_3":
                                    if (reader.ReadString() == "true") radio_1_3.Checked = true; else radio_1_3.Checked = false;
                                    break;

                                case "section_6_2_1":
                                    if (reader.ReadString() == "true") radio_2_1.Checked = true; else radio_2_1.Checked = false;
                                    break;

                                case "section_6_2_2":
                                    if (reader.ReadString() == "true") radio_2_2.Checked = true; else radio_2_2.Checked = false;
                                    break;

                                case "section_6_2_3":
                                    if (reader.ReadString() == "true") radio_2_3.Checked = true; else radio_2_3.Checked = false;
                                    break;

                                case "section_6_3_1":
                                    if (reader.ReadString() == "true") radio_3_1.Checked = true; else radio_3_1.Checked = false;
                                    break;

                                case "section_6_3_2":
                                    if (reader.ReadString() == "true") radio_3_2.Checked = true; else radio_3_2.Checked = false;
                                    break;

                                case "section_6_3_3":
                                    if (reader.ReadString() == "true") radio_3_3.Checked = true; else radio_3_3.Checked = false;
                                    break;

                                case "section_6_4_1":
                                    if (reader.ReadString() == "true") radio_4_1.Checked = true; else radio_4_1.Checked = false;
                                    break;

                                case "section_6_4_2":
                                    if (reader.ReadString() == "true") radio_4_2.Checked = true; else radio_4_2.Checked = false;
                                    break;

                                case "section_6_4_3":
                                    if (reader.ReadString() == "true") radio_4_3.Checked = true; else radio_4_3.Checked = false;
                                    break;

                                case "section_6_ansvarsfrihet_ok":
                                    if (reader.ReadString() == "true") radio_section6_ansvarsfrihet_ok.Checked = true; else radio_section6_ansvarsfrihet_ok.Checked = false;
                                    break;


                                case "section_6_ansvarsfrihet_neither_ok_or_not":
                                    if (reader.ReadString() == "true") radio_section6_ansvarsfrihet_neither_ok_or_not.Checked = true; else radio_section6_ansvarsfrihet_neither_ok_or_not.Checked = false;
                                    break;


                                case "section_6_ansvarsfrihet_not_ok":
                                    if (reader.ReadString() == "true") radio_section6_ansvarsfrihet_not_ok.Checked = true; else radio_section6_ansvarsfrihet_not_ok.Checked = false;
                                    break;

                                case "section_7_no_remarks":
                                    if (reader.ReadString() == "true") radio_section7_no_remarks.Checked = true; else radio_section7_no_remarks.Checked = false;
                                    break;

                                case "section_7_remarks":
                                    if (reader.ReadString() == "true") radio_section7_remarks.Checked = true; else radio_section7_remarks.Checked = false;
                                    break;

                                case "section_7_RemarksIndex":
                                    // Only the index is restored, not free text, so a remark typed
                                    // into the combo but not chosen from its list does not come
                                    // back. An unparsable value stops the load the same way as
                                    // `section_0_ExampleIndex`.
                                    combo_section7_remarks.SelectedIndex = int.Parse(reader.ReadString());
                                    break;

                                case "section_7_txt":
                                    txt_section7.Text = reader.ReadString();
                                    break;

                                case "section_7_multipleremarks":
                                    if (reader.ReadString() == "true") chkMultipleRemarks.Checked = true; else chkMultipleRemarks.Checked = false;
                                    break;

                                case "result_edit_result":
                                    if (reader.ReadString() == "true") chk_edit_result.Checked = true; else chk_edit_result.Checked = false;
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

                                case "result_result_1FortsDriftR":
                                    result_1FortsattDriftR.Text = reader.ReadString();
                                    break;

                                case "result_result_1FortsDriftT":
                                    result_1FortsattDriftT.Text = reader.ReadString();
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




                            } //switch
                        } // node 
                    }
                    // The using block disposes the reader as well, so this explicit Close only
                    // matters if code is later added between here and the end of the block.
                    reader.Close();
                }

            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Writes the current result texts and block flags into the storage model at
        /// `/root/years[1]/report-data/audit-report-data/qualified-opininion`. If that path yields
        /// no model, nothing is written and no error is raised.
        /// </summary>
        public void SaveDataToAuditorsReport()
        {
            // Section state is refreshed before the result fields are read below.
            UpdateSections();

            //if results are locked, not the users input, but the auditor's org input is saved
            if (this.bResultIsLocked == true) SetResult();

            // Only this storage unit is changed. Saving it to disk is not done in this method.
            AuditStorageUnit.TAuditStorageUnit AuditStorage = QualifiedOpininionHandlerUnit.TQualifiedOpininionHandler.GetAuditStorageUnitQu();
            MvModelUnit.TMd DeloteringsBlockRoot = MvUtilsUnit.TMvUtil.GetModel(AuditStorage, "/root/years[1]/report-data/audit-report-data/qualified-opininion");

            if (DeloteringsBlockRoot != null)
            {
                //update result models
                (DeloteringsBlockRoot.FindModel("m1-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1GrundR.Text;
                // Each result field fills one mN-textblock, and its mN-use-block flag is true only
                // when that text is non-empty. For example, an empty `result_1GrundR` stores "" in
                // m1 and sets m1-use-block to false. Blocks m17 to m20 are always flagged true,
                // whatever their text. If any mN model is missing or of another type, the `as`
                // cast gives null and the assignment throws NullReferenceException. SaveData then
                // reports that exception to the user.
                if (result_1GrundR.Text != "") (DeloteringsBlockRoot.FindModel("m1-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m1-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m2-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1GrundT.Text;
                if (result_1GrundT.Text != "") (DeloteringsBlockRoot.FindModel("m2-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m2-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m3-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1UttR.Text;
                if (result_1UttR.Text != "") (DeloteringsBlockRoot.FindModel("m3-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m3-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m4-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1UttT.Text;
                if (result_1UttT.Text != "") (DeloteringsBlockRoot.FindModel("m4-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m4-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m5-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1SarskildUppR.Text;
                if (result_1SarskildUppR.Text != "") (DeloteringsBlockRoot.FindModel("m5-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m5-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m6-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1SarskildUppT.Text;
                if (result_1SarskildUppT.Text != "") (DeloteringsBlockRoot.FindModel("m6-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m6-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m7-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1OvrigUppR.Text;
                if (result_1OvrigUppR.Text != "") (DeloteringsBlockRoot.FindModel("m7-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m7-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m8-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1OvrigUppT.Text;
                if (result_1OvrigUppT.Text != "") (DeloteringsBlockRoot.FindModel("m8-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m8-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m9-textblock", false) as MvModelUnit.TStrMd).Value = this.result_2GrundR.Text;
                if (result_2GrundR.Text != "") (DeloteringsBlockRoot.FindModel("m9-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m9-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m10-textblock", false) as MvModelUnit.TStrMd).Value = this.result_2GrundT.Text;
                if (result_2GrundT.Text != "") (DeloteringsBlockRoot.FindModel("m10-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m10-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m11-textblock", false) as MvModelUnit.TStrMd).Value = this.result_2UttR.Text;
                if (result_2UttR.Text != "") (DeloteringsBlockRoot.FindModel("m11-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m11-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m12-textblock", false) as MvModelUnit.TStrMd).Value = this.result_2UttT.Text;
                if (result_2UttT.Text != "") (DeloteringsBlockRoot.FindModel("m12-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m12-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m13-textblock", false) as MvModelUnit.TStrMd).Value = this.result_2AnmR.Text;
                if (result_2AnmR.Text != "") (DeloteringsBlockRoot.FindModel("m13-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m13-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m14-textblock", false) as MvModelUnit.TStrMd).Value = this.result_2AnmT.Text;
                if (result_2AnmT.Text != "") (DeloteringsBlockRoot.FindModel("m14-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m14-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m15-textblock", false) as MvModelUnit.TStrMd).Value = del1_prolog;
                // The two prolog strings follow the same empty-means-unused rule as the text boxes
                // above.
                if (del1_prolog != "") (DeloteringsBlockRoot.FindModel("m15-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m15-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m16-textblock", false) as MvModelUnit.TStrMd).Value = del2_prolog;
                if (del2_prolog != "") (DeloteringsBlockRoot.FindModel("m16-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m16-use-block", false) as MvModelUnit.TBoolMd).Value = false;


                (DeloteringsBlockRoot.FindModel("m17-textblock", false) as MvModelUnit.TStrMd).Value = this.strInledning_Del_1;
                (DeloteringsBlockRoot.FindModel("m17-use-block", false) as MvModelUnit.TBoolMd).Value = true;

                (DeloteringsBlockRoot.FindModel("m18-textblock", false) as MvModelUnit.TStrMd).Value = this.strRevisors_Ansvar_Del_1;
                (DeloteringsBlockRoot.FindModel("m18-use-block", false) as MvModelUnit.TBoolMd).Value = true;

                (DeloteringsBlockRoot.FindModel("m19-textblock", false) as MvModelUnit.TStrMd).Value = this.strInledning_Del_2;
                (DeloteringsBlockRoot.FindModel("m19-use-block", false) as MvModelUnit.TBoolMd).Value = true;

                (DeloteringsBlockRoot.FindModel("m20-textblock", false) as MvModelUnit.TStrMd).Value = this.strRevisors_Ansvar_Del_2;
                (DeloteringsBlockRoot.FindModel("m20-use-block", false) as MvModelUnit.TBoolMd).Value = true;

                (DeloteringsBlockRoot.FindModel("m21-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1FortsattDriftR.Text;
                // m21 and m22 carry the going-concern texts for part 1.
                if (result_1FortsattDriftR.Text != "") (DeloteringsBlockRoot.FindModel("m21-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m21-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m22-textblock", false) as MvModelUnit.TStrMd).Value = this.result_1FortsattDriftT.Text;
                // m22 is also left unused when its text still equals `FortsDriftDefaultText`, so
                // the untouched default text is written into the model but not switched on.
                if (result_1FortsattDriftT.Text != "" && result_1FortsattDriftT.Text != this.FortsDriftDefaultText) (DeloteringsBlockRoot.FindModel("m22-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m22-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m23-textblock", false) as MvModelUnit.TStrMd).Value = "";
                // m23 to m25 get empty text and act only as switches taken from section 3. m23 is
                // on whenever the crucial-error radio is checked.
                if (radio_section3_crucial_error.Checked) (DeloteringsBlockRoot.FindModel("m23-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m23-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m24-textblock", false) as MvModelUnit.TStrMd).Value = "";
                // m24 is on when section 3 has no crucial error and BR is ticked, whatever the
                // state of RR.
                if (radio_section3_no_crucial_error.Checked && chk_section_3_BR.Checked) (DeloteringsBlockRoot.FindModel("m24-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m24-use-block", false) as MvModelUnit.TBoolMd).Value = false;

                (DeloteringsBlockRoot.FindModel("m25-textblock", false) as MvModelUnit.TStrMd).Value = "";
                // m25 is on only for no crucial error with RR ticked and BR not ticked, so m24 and
                // m25 are never on together. For example, RR ticked and BR not ticked gives m24
                // false and m25 true; both ticked gives m24 true and m25 false.
                if (radio_section3_no_crucial_error.Checked && chk_section_3_RR.Checked && !chk_section_3_BR.Checked) (DeloteringsBlockRoot.FindModel("m25-use-block", false) as MvModelUnit.TBoolMd).Value = true;
                else (DeloteringsBlockRoot.FindModel("m25-use-block", false) as MvModelUnit.TBoolMd).Value = false;


                // Unlike the mN models, a missing `user-input` model is skipped instead of
                // throwing. When present, it receives the full `settingsBuilder` text.
                MvModelUnit.TMd HiddendDataUserGuiField = DeloteringsBlockRoot.FindModel("user-input", false);
                if (HiddendDataUserGuiField != null)
                {
                    (HiddendDataUserGuiField as MvModelUnit.TStrMd).Value = settingsBuilder.ToString();
                }

            }
        }

        /// <summary>
        /// Returns the text that follows `Parameter` in the first entry of `arglist` that contains
        /// it, matched without regard to case. If no entry matches, it returns "". For example,
        /// {"/a", "-Org=Abc"} with "org=" matches the second entry, which gives "Abc" in its
        /// original casing.
        /// </summary>
        private string GetOneParam(string[] arglist, string Parameter)
        {
            for (int Index = 0; Index < arglist.Count(); Index++)
            {
                // Both sides are upper-cased only for the search. The substring taken below comes
                // from the original entry, so the returned value keeps its case.
                int Pos = arglist[Index].ToUpper().IndexOf(Parameter.ToUpper());
                if (Pos >= 0)
                {
                    int PrevPos;
                    int FacLen = Parameter.Length;
                    // The last occurrence is used to cut the value, so in "ORG=1ORG=2" the search
                    // for "org=" returns "2". The value runs to the end of the entry, so
                    // "org=abc;x=1" returns "abc;x=1".
                    PrevPos = arglist[Index].ToUpper().LastIndexOf(Parameter.ToUpper());
                    String ParameterValue = arglist[Index].Substring(PrevPos + FacLen);
                    return ParameterValue;
                };
            };
            return "";
        }

        /// <summary>
        /// Rebuilds the result texts from the section answers, but only after the user confirms,
        /// and only when something has changed since the last save or reset.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (IsDirty)
            {
                DialogResult result = DialogResult.None;

                // The prompt warns that the texts will be updated and reset, because SetResult
                // replaces any manual edits in the result fields.
                result = MessageBox.Show("Texterna kommer att uppdateras och återställas. Vill du fortsätta?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {

                    // Setting the lock first means that a later SaveDataToAuditorsReport call also
                    // runs SetResult again, so the generated texts, not hand edits, reach the
                    // report.
                    bResultIsLocked = true;
                    SetResult();
                    // Unticking edit mode follows the regeneration, so the new texts are shown in
                    // their locked state. IsDirty stays set, so the changes are still offered for
                    // saving on close.
                    chk_edit_result.Checked = false;

                }
                else
                {
                    return;
                }

            }
            else
            {
                // When nothing has changed, the user only gets an information box and the result
                // texts are left as they are.
                MessageBox.Show("Inga ändringar har identifierats.", "Guide för revisionsberättelse", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Runs the save logic when closing. `e.Cancel` is never set, so the close goes ahead even
        /// when the user declines or the save fails.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Saves only when IsDirty is set. There are two paths: if `btnCloseCalled` is set, it
        /// saves without asking; otherwise it asks the user first. IsDirty is cleared only after
        /// both the settings and the report write succeed.
        /// </summary>
        private void SaveData()
        {

            if (IsDirty)
            {

                DialogResult result = DialogResult.None;

                // When the close button has already set `btnCloseCalled`, the question is skipped
                // and the else branch saves directly.
                if (!btnCloseCalled) 
                {
                    result = DialogResult.None;
                    result = MessageBox.Show("Vill du spara gjorda ändringar?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {

                        try
                        {
                            // Settings are saved before the report write. SaveDataToAuditorsReport
                            // then copies `settingsBuilder` into the `user-input` model.
                            this.SaveSettings();
                            // Spara data i MUA - Write data to the Audit_RB file
                            SaveDataToAuditorsReport();
                            // Reached only if both calls return without throwing. A later close
                            // with no new edits then does nothing.
                            IsDirty = false;
                        }
                        catch (Exception E)
                        {
                            // Any failure in either save step is shown with its message, and then
                            // the whole application is shut down instead of returning to the
                            // dialog.
                            MessageBox.Show("Det gick inte att överföra noteringarna till revisionsberättelsen:\r\n" + E.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
                            Application.Exit();
                        };
                    }
                    else
                    {
                         // Answering No leaves IsDirty set and saves nothing.
                         return;
                    }
                }
                else //btnCloseCalled is true
                {
                    // The flag is cleared before saving, so the next close that does not come
                    // through the close button asks the user again, even if this save fails.
                    btnCloseCalled = false;
                    try
                    {
                        this.SaveSettings();
                        // Spara data i MUA - Write data to the Audit_RB file
                        SaveDataToAuditorsReport();
                        IsDirty = false;
                    }
                    catch (Exception E)
                    {
                        MessageBox.Show("Det gick inte att överföra noteringarna till revisionsberättelsen:\r\n" + E.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
                        Application.Exit();
                    };
                    }       
            }
        }

    /// <summary>
    /// Matches the EventHandler signature, so one method can be attached to the change events of
    /// many controls to mark unsaved edits.
    /// </summary>
    private void SetDirty(Object sender, EventArgs e) { IsDirty = true; }

    /// <summary>
    /// Clears the dialog only after the user confirms with Yes; any other answer leaves every
    /// control unchanged.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;
            result = MessageBox.Show("Är du säker på att du vill nollställa dialogen?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Reset();
            }
        }



        /// <summary>
        /// Returns true only when all seven section controls are enabled; one disabled section
        /// makes it false.
        /// </summary>
        private bool AllSectionsEnabled()
        {
            if (Section1.Enabled 
                && Section2.Enabled 
                && Section3.Enabled
                && Section4.Enabled
                && Section5.Enabled
                && Section6.Enabled
                && Section7.Enabled) return true;
            else return false;
        }


        /// <summary>
        /// Returns the dialog to its starting answers and marks it dirty. It does not touch the
        /// year dates, the org number, the result texts or the stored settings string.
        /// </summary>
        private void Reset()
        {
            // Both flags are cleared before the controls change, so any change handler that reads
            // them sees false.
            bVarkenTillAvstyrkResDisp = false;
            bAvstyrkResDisp = false;

            // Several radios set to true here are set back to false further down. Each change
            // still raises its CheckedChanged event on the way, but these radios end unchecked.
            radio_section1_no_errors.Checked = true;
            txt_section1.Text = "";
            radio_section2_no_errors.Checked = true;
            txt_section2.Text = "";
            txt_section2_amount.Text = "";
            radio_section2_crucial_error.Checked = false;
            radio_section2_no_crucial_error.Checked = false;
            // Both statement ticks start checked and neither crucial-error radio is chosen. With
            // no radio chosen, none of m23, m24 or m25 would be switched on by
            // SaveDataToAuditorsReport.
            chk_section_2_BR.Checked = true;
            chk_section_2_RR.Checked = true;

            radio_section3_no_errors.Checked = true;
            txt_section3.Text = "";
            txt_section3_amount.Text = "";
            radio_section3_crucial_error.Checked = false;
            radio_section3_no_crucial_error.Checked = false;
            chk_section_3_BR.Checked = true;
            chk_section_3_RR.Checked = true;

            radio_section4_no_need_for_information.Checked = true;
            // The going-concern box gets the default text instead of being cleared.
            txt_section4_fortsatt_drift.Text = FortsDriftDefaultText;
            txt_section4_special_information.Text = "";
            txt_section4_general_information.Text = "";

            radio_section5_resultatdisposition_ok.Checked = true;
            txt_section5.Text = "";

            // The middle option of each of the four section 6 rows is selected, and these are not
            // cleared later in the method, so they stay selected after a reset.
            radio_1_2.Checked = true;
            radio_2_2.Checked = true;
            radio_3_2.Checked = true;
            radio_4_2.Checked = true;

            txt_section7.Text = "";
            // Only the combo's text is cleared. Its SelectedIndex is not set here.
            combo_section7_remarks.Text = "";
            chkMultipleRemarks.Checked = false;

            // These radios end unchecked, so sections 1 to 5 and 7 are left without a chosen
            // answer, and the section 6 responsibility radio is cleared as well.
            radio_section1_no_errors.Checked = false;
            radio_section2_no_errors.Checked = false;
            radio_section3_no_errors.Checked = false;
            radio_section4_no_need_for_information.Checked = false;
            radio_section5_resultatdisposition_ok.Checked = false;
            radio_section6_ansvarsfrihet_ok.Checked = false;
            radio_section7_no_remarks.Checked = false;

            radio_section4_need_for_information.Checked = false;
            radio_section7_remarks.Checked = false;

            // Removing the images clears each section's status marker. Refresh then repaints the
            // headers at once.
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

            // Navigation items 2 to 7 (six items) are disabled; items 0 and 1 keep their current
            // state.
            for (int Index = 2; Index < 8; Index++) vNavPane1.Items[Index].Enabled = false;

            // Marking the dialog dirty makes the reset state count as an unsaved change, so
            // closing will offer to save it.
            IsDirty = true;

        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer. The base
            // class is always called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
