/*
 * Handles the result and output side of the audit-report guide control: opening the help PDFs,
 * filling the result text boxes and switching them between locked and editable modes, loading
 * remark headings from an XML file, writing a plain-text summary of the answers, and serialising
 * every answer into XML. The del1_ and del2_ fields feed the result boxes through SetResult, and
 * the edit checkbox decides whether those boxes may be edited by hand. SaveSettings leaves its XML
 * in the settingsBuilder field rather than on disk. Closing always saves first and only then
 * raises the close event to the host.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VIBlend.WinForms.Controls;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Management;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace AvvikRB
{
	public partial class frmMain : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Opens the help PDF with whatever the system uses for a file path given to Process.Start;
		/// the started process is kept in the shared pdfReaderProcess field.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A new Process object replaces the one from any earlier click, so only the latest
				// one is held in the field.
				pdfReaderProcess = new System.Diagnostics.Process();
				// Only a bare file name is given, so it is resolved against the process's current
				// working directory, unlike remarks.xml, which is looked up next to the assembly.
				pdfReaderProcess.StartInfo.FileName = "Hjälptext.pdf";
				pdfReaderProcess.Start();
			}
			catch(Exception ex)
			{
			// Any failure to start, such as a missing file or no associated reader, is shown to
			// the user here and not rethrown.
			MessageBox.Show("Fel vid start av PDF-läsare:\r\n" + ex.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Same pattern as btnHelp_Click, but for the document of example reports; it shares the
		/// pdfReaderProcess field and the error message.
		/// </summary>
		private void btnFARExempel_Click(object sender, System.EventArgs e)
		{
			try
			{
				pdfReaderProcess = new System.Diagnostics.Process();
				pdfReaderProcess.StartInfo.FileName = "Exempel på avvikande revisionsberättelser.pdf";
				pdfReaderProcess.Start();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fel vid start av PDF-läsare:\r\n" + ex.Message, "Guide för revisionsberättelse - fel", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Public entry point so the hosting form can save without going through the close button.
		/// </summary>
		public void DoSave()
		{
			SaveData();
		}

		/// <summary>
		/// Signature for subscribers that want to be told when the host form should close.
		/// </summary>
		public delegate void CloseHostFormEventHandler(object sender,
			System.EventArgs e);
		/// <summary>
		/// Uses explicit accessors so that subscribers are kept in the closeFormHandler field,
		/// which btnClose_Click invokes directly.
		/// </summary>
		public event CloseHostFormEventHandler CloseFormEvent
		{
			add { closeFormHandler += value; }
			remove { closeFormHandler -= value; }
		}

		/// <summary>
		/// The order is fixed: the flag is set, the data is saved, and only then are the close
		/// subscribers called.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Set before SaveData runs, so anything that reads the flag during the save already
			// sees a close in progress.
			btnCloseCalled = true;
			SaveData();
			EventArgs args = new EventArgs();
			// Subscribers run synchronously, after the save has finished.
			this.closeFormHandler(this, args);
		}

		/// <summary>
		/// Refreshes the status of sections 0 through 7, then copies each heading field into its R
		/// box and each text field into its T box for part 1 and part 2. Any manual edits in those
		/// boxes are overwritten.
		/// </summary>
		private void SetResult()
		{
			// The status pass runs before the text copy, so it happens first on every refresh.
			for(int n=0;n<8;n++)
				SetSectionStatus(n);

			// Del 1
			result_1GrundR.Text = del1_grund_rubrik;
			result_1UttR.Text = del1_uttalanden_rubrik;
			result_1FortsattDriftR.Text = del1_fortsatt_drift_rubrik;
			result_1SarskildUppR.Text = del1_sarskilda_upplysningar_rubrik;
			result_1OvrigUppR.Text = del1_ovriga_upplysningar_rubrik;
			result_1GrundT.Text = del1_grund_text;
			result_1UttT.Text = del1_uttalanden_text;
			result_1FortsattDriftT.Text = del1_fortsatt_drift_text;
			result_1SarskildUppT.Text = del1_sarskilda_upplysningar_text;
			result_1OvrigUppT.Text = del1_ovriga_upplysningar_text;

			// Del 2
			result_2GrundR.Text = del2_grund_rubrik;
			result_2UttR.Text = del2_uttalanden_rubrik;
			result_2AnmR.Text = del2_anmarkning_rubrik;
			result_2GrundT.Text = del2_grund_text;
			result_2UttT.Text = del2_uttalanden_text;
			result_2AnmT.Text = del2_anmarkning_text;
		}

		/// <summary>
		/// Toggles the result boxes between manual editing and automatic, read-only mode. Leaving
		/// manual mode needs the user's confirmation, because it regenerates all the texts.
		/// </summary>
		private void chkResult_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chk_edit_result.Checked)
			{
				bResultIsLocked = false;
				// The section header tells the user that automatic updating is off while the boxes
				// are editable.
				Section8.HeaderText = "Resultat >> MANUELLT LÄGE - AUTOMATISK UPPDATERING ÄR FRÅNKOPPLAD";
				result_1GrundR.ReadOnly = false;
				result_1GrundT.ReadOnly = false;
				result_1UttR.ReadOnly = false;
				result_1UttT.ReadOnly = false;
				result_1FortsattDriftR.ReadOnly = false;
				result_1FortsattDriftT.ReadOnly = false;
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
				DialogResult dia = DialogResult.None;
				// If the user answers No, the checkbox is set back to checked. That raises this
				// handler again, which runs the editable branch, so the manual texts are kept.
				dia = MessageBox.Show("Texterna kommer att uppdateras och återställas. Vill du fortsätta?", "Guide för revisionsberättelse", MessageBoxButtons.YesNo);
				if(dia == DialogResult.Yes)
				{
					// The lock flag is set before SetResult, so it is already true when the texts
					// are regenerated.
					bResultIsLocked = true;
					// Regenerates the texts from the current answers, discarding the user's manual
					// changes, before the boxes become read-only.
					SetResult();
					Section8.HeaderText = "Resultat";
					result_1GrundR.ReadOnly = true;
					result_1GrundT.ReadOnly = true;
					result_1UttR.ReadOnly = true;
					result_1UttT.ReadOnly = true;
					result_1FortsattDriftR.ReadOnly = true;
					result_1FortsattDriftT.ReadOnly = true;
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
					// Forces the navigation pane to repaint so the restored header text shows at
					// once.
					vNavPane1.Update();
					vNavPane1.Refresh();
				}
				else
					chk_edit_result.Checked = true;
			}
		}
		/// <summary>
		/// Reads remarks.xml from the assembly's folder into the Headers and Texts node lists and
		/// fills the remark combo with the header texts. If the file is absent, nothing is loaded
		/// and neither combo box is filled.
		/// </summary>
		private void LoadRemarksAndExamples()
		{
			XmlDocument doc = new XmlDocument();
			// Builds the path from the assembly location, not the working directory, so it does
			// not depend on where the program was started.
			string assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			String xmlPath = Path.Combine(assemblyPath, "remarks.xml");
			if(File.Exists(xmlPath))
			{
				// Load is not wrapped in a try block, so malformed XML raises an exception to the
				// caller.
				doc.Load(xmlPath);
				// Combo item n is Headers[n].InnerText, so a combo index can be used directly as
				// an index into Headers.
				this.Headers = doc.GetElementsByTagName("header");
				this.Texts = doc.GetElementsByTagName("text");

				for(int n=0;n<this.Headers.Count;n++)
					this.combo_section7_remarks.Items.Add(this.Headers[n].InnerText);

				// The example strings are added only when remarks.xml exists, because this call
				// sits inside the same branch.
				this.cbo_section0.Items.AddRange(ExampleStrings);
			}
		}		
		
		/// <summary>
		/// Keeps only the digits of the input and puts a dot before every group of three, counting
		/// from the right. For example, "1234567" gives "1.234.567", and "12 345,50" gives
		/// "12.345" because the space is dropped and a comma ends the number. Input with no digits gives "".
		/// </summary>
		private string FormatNumber(string str)
		{
			string temp = "";
			// The scan stops at the first comma, so decimals are dropped. Characters after that
			// point are never examined.
			for(int n=0;n<str.Length && str[n]!=',';n++)
				if(Char.IsDigit(str[n]))
					temp += str[n];
			temp = temp.Trim();

			// Dots go in from the right, every three digits. For "123456", index starts at 3,
			// which gives "123.456"; index then becomes 0 and the loop stops. The "> 0" test keeps
			// a dot from being placed at the front.
			int index = temp.Length - 3;
			if(temp.Length > 3)
			{
				while(index > 0)
				{
					temp = temp.Insert(index, ".");
					index -= 3;
				}
			}

			return temp;
		}

		/// <summary>
		/// Builds a plain-text summary of the answers, section by section, and writes it to path.
		/// Each block is added only when its radio button or text field says so. The file is
		/// overwritten, not appended to.
		/// </summary>
		public void AutoGenerateText(string path)
		{
			string temp = "";
			// The section heading is written whenever errors are marked, even when the description
			// box is empty.
			if(this.radio_section1_errors.Checked)
			{
				temp += "Följande väsentliga brister enligt ÅRL och rättvisande bild har identifierats:\r\n";
				if(this.txt_section1.Text != "")
					temp += this.txt_section1.Text + "\r\n\r\n";
			}

			if(this.radio_section2_errors.Checked)
			{
				temp += "Följande väsentliga brister i balans- och resultaträkning har identifierats:\r\n";
				if(this.txt_section2.Text != "")
					temp += this.txt_section2.Text + "\r\n";
				// The amount goes through FormatNumber, so "1234567" is written as "1.234.567
				// kronor".
				if(this.txt_section2_amount.Text != "")
					temp += "Felets påverkan bedöms uppgå till " + FormatNumber(this.txt_section2_amount.Text) + " kronor.\r\n";
				// The two importance radios are tested separately, so the text holds a line for
				// whichever one is checked and none if neither is.
				if(this.radio_section2_crucial_error.Checked)
					temp += "Felet bedöms vara av avgörande betydelse.\r\n";
				if(this.radio_section2_no_crucial_error.Checked)
					temp += "Felet bedöms inte vara av avgörande betydelse.\r\n";

				temp += "\r\n";
			}

			if(this.radio_section3_errors.Checked)
			{
				temp += "Följande osäkerhet föreligger runt väsentliga poster:\r\n";
				if(this.txt_section3.Text != "")
					temp += this.txt_section3.Text + "\r\n";
				if(this.txt_section3_amount.Text != "")
					temp += "Felets påverkan bedöms uppgå till " + FormatNumber(this.txt_section3_amount.Text) + " kronor.\r\n";
				if(this.radio_section3_crucial_error.Checked)
					temp += "Felet bedöms vara av avgörande betydelse.\r\n";
				if(this.radio_section3_no_crucial_error.Checked)
					temp += "Felet bedöms inte vara av avgörande betydelse.\r\n";

				temp += "\r\n";
			}

			// Each information block gets its own heading only when its box has text. A blank line
			// still follows even if both boxes are empty.
			if(this.radio_section4_need_for_information.Checked)
			{
				if(this.txt_section4_special_information.Text != "")
				{
					temp += "Följande upplysningar av särskild betydelse noterades:\r\n";
					temp += this.txt_section4_special_information.Text + "\r\n";
				}
				if(this.txt_section4_general_information.Text != "")
				{
					temp += "Följande övriga upplysningar noterades:\r\n";
					temp += this.txt_section4_general_information.Text + "\r\n";
				}
				temp += "\r\n";
			}

			// The assessment of the proposed disposition of the result is always included,
			// whatever the other answers.
			temp += "Följande bedömning gjordes av föreslagen resultatdisposition:\r\n";
			// The free-text assessment is left out when the disposition is approved.
			if(this.txt_section5.Text != "" && !this.radio_section5_resultatdisposition_ok.Checked)
				temp += this.txt_section5.Text + "\r\n";
			if(this.radio_section5_resultatdisposition_ok.Checked)
				temp += "Resultatdispositionen tillstyrktes.\r\n";
			if(this.radio_section5_resultatdisposition_not_ok.Checked)
				temp += "Resultatdispositionen avstyrktes.\r\n";
			if(this.radio_section5_resultatdisposition_neither_ok_or_not.Checked)
				temp += "Resultatdispositionen varken till- eller avstyrktes.\r\n";
			temp += "\r\n";

			temp += "Följande bedömning gjordes av ansvarsfrihet:\r\n";
			// The condition is false only when radio_1_2, radio_2_2, radio_3_2 and radio_4_2 are
			// all checked; in every other case the four factor lines below are written.
			if( !this.radio_1_2.Checked ||
				!this.radio_2_2.Checked ||
				!this.radio_3_2.Checked ||
				!this.radio_4_2.Checked )
			{
				// Each of the four factors has three radios. The line for the checked one is
				// written, and a factor with none checked adds nothing.
				if(this.radio_1_1.Checked)
					temp += "Skada har åsamkats bolaget.\r\n";
				if(this.radio_1_2.Checked)
					temp += "Skada har inte åsamkats bolaget.\r\n";
				if(this.radio_1_3.Checked)
					temp += "Det går inte att avgöra om skada har åsamkats bolaget.\r\n";

				if(this.radio_2_1.Checked)
					temp += "Styrelseledamot eller VD har orsakat skadan.\r\n";
				if(this.radio_2_2.Checked)
					temp += "Styrelseledamot eller VD har inte orsakat skadan.\r\n";
				if(this.radio_2_3.Checked)
					temp += "Det går inte att avgöra om styrelseledamot eller VD har orsakat skadan.\r\n";

				if(this.radio_3_1.Checked)
					temp += "Skadan har skett på grund av oaktsamhet eller vårdslöshet.\r\n";
				if(this.radio_3_2.Checked)
					temp += "Skadan har inte skett på grund av oaktsamhet eller vårdslöshet.\r\n";
				if(this.radio_3_3.Checked)
					temp += "Det går inte att avgöra om skadan har skett på grund av oaktsamhet eller vårdslöshet.\r\n";

				if(this.radio_4_1.Checked)
					temp += "Det finns ett tydligt orsakssamband mellan händelsen och den uppkomna skadan.\r\n";
				if(this.radio_4_2.Checked)
					temp += "Det finns inte ett tydligt orsakssamband mellan händelsen och den uppkomna skadan.\r\n";
				if(this.radio_4_3.Checked)
					temp += "Det går inte att avgöra om det finns ett tydligt orsakssamband mellan händelsen och den uppkomna skadan.\r\n";
			}
			// These verdict lines are written outside the factor condition above, so they appear
			// regardless of the factor answers.
			if(this.radio_section6_ansvarsfrihet_ok.Checked)
					temp += "Ansvarsfrihet tillstyrktes.\r\n";
      if (this.radio_section6_ansvarsfrihet_neither_ok_or_not.Checked)
        temp += "Ansvarsfrihet varken till- eller avstyrktes.\r\n";
      if (this.radio_section6_ansvarsfrihet_not_ok.Checked)
					temp += "Ansvarsfrihet avstyrktes.\r\n";
			temp += "\r\n";

			// The remarks text is added last, with no line break after it, so the file ends with
			// the user's own text.
			if(this.radio_section7_remarks.Checked)
			{
				temp += "Följande anmärkningar lämnades:\r\n";
				temp += this.txt_section7.Text;
			}



			// The second argument, false, overwrites any existing file, and the text is written
			// with the Windows-1252 code page.
			using(StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.GetEncoding(1252)))
			{
				sw.Write(temp);
				sw.Close();
			}
		}
		/// <summary>
		/// Serialises every answer, the example and remark combo indices, the edit-mode flag and
		/// all 16 result texts into XML held in settingsBuilder. Nothing is written to disk here;
		/// the XML is available in that field once the method returns.
		/// </summary>
		private void SaveSettings()
		{
			// A new builder is created on every call, so earlier XML is discarded and not added
			// to.
			settingsBuilder = new System.Text.StringBuilder();
			System.Text.UTF8Encoding UTF8WithoutBom = new System.Text.UTF8Encoding(false);
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent =true;
			settings.Encoding = UTF8WithoutBom;

			using(XmlWriter xw = XmlWriter.Create(settingsBuilder, settings))
			{
				xw.WriteStartDocument();
				xw.WriteStartElement("data");
				xw.WriteElementString("section_0_OrgNo", txtOrgNo.Text);
				xw.WriteElementString("section_0_YearStartDate", txtYearStartDate.Text);
				xw.WriteElementString("section_0_YearEndDate", txtYearEndDate.Text);
				// SelectedIndex is stored as text, so "-1" means nothing was selected.
				xw.WriteElementString("section_0_ExampleIndex", cbo_section0.SelectedIndex.ToString());
				// Each radio button and checkbox has its own element containing "true" or "false",
				// written whatever its state, so every element is always present.
				if(radio_section1_no_errors.Checked) xw.WriteElementString("section_1_no_errors", "true"); else xw.WriteElementString("section_1_no_errors", "false");
				if(radio_section1_errors.Checked) xw.WriteElementString("section_1_errors", "true"); else xw.WriteElementString("section_1_errors", "false");
				xw.WriteElementString("section_1_txt", txt_section1.Text);
				if(radio_section2_no_errors.Checked) xw.WriteElementString("section_2_no_errors", "true"); else xw.WriteElementString("section_2_no_errors", "false");
				if(radio_section2_errors.Checked) xw.WriteElementString("section_2_errors", "true"); else xw.WriteElementString("section_2_errors", "false");
				xw.WriteElementString("section_2_txt", txt_section2.Text);
				xw.WriteElementString("section_2_amount", txt_section2_amount.Text);
				if(radio_section2_crucial_error.Checked) xw.WriteElementString("section_2_crucial_error", "true"); else xw.WriteElementString("section_2_crucial_error", "false");
				if(radio_section2_no_crucial_error.Checked) xw.WriteElementString("section_2_no_crucial_error", "true"); else xw.WriteElementString("section_2_no_crucial_error", "false");
				if(chk_section_2_RR.Checked) xw.WriteElementString("section_2_RR", "true"); else xw.WriteElementString("section_2_RR", "false");
				if(chk_section_2_BR.Checked) xw.WriteElementString("section_2_BR", "true"); else xw.WriteElementString("section_2_BR", "false");
				if(radio_section3_no_errors.Checked) xw.WriteElementString("section_3_no_errors", "true"); else xw.WriteElementString("section_3_no_errors", "false");
				if(radio_section3_errors.Checked) xw.WriteElementString("section_3_errors", "true"); else xw.WriteElementString("section_3_errors", "false");
				xw.WriteElementString("section_3_txt", txt_section3.Text);
				xw.WriteElementString("section_3_amount", txt_section3_amount.Text);
				if(radio_section3_crucial_error.Checked) xw.WriteElementString("section_3_crucial_error", "true"); else xw.WriteElementString("section_3_crucial_error", "false");
				if(radio_section3_no_crucial_error.Checked) xw.WriteElementString("section_3_no_crucial_error", "true"); else xw.WriteElementString("section_3_no_crucial_error", "false");
				if(chk_section_3_RR.Checked) xw.WriteElementString("section_3_RR", "true"); else xw.WriteElementString("section_3_RR", "false");
				if(chk_section_3_BR.Checked) xw.WriteElementString("section_3_BR", "true"); else xw.WriteElementString("section_3_BR", "false");
				if(radio_section4_need_for_information.Checked) xw.WriteElementString("section_4_need_for_information", "true"); else xw.WriteElementString("section_4_need_for_information", "false");
				if(radio_section4_no_need_for_information.Checked) xw.WriteElementString("section_4_no_need_for_information", "true"); else xw.WriteElementString("section_4_no_need_for_information", "false");
				xw.WriteElementString("section_4_fortsatt_drift", txt_section4_fortsatt_drift.Text);
				xw.WriteElementString("section_4_special_information", txt_section4_special_information.Text);
				xw.WriteElementString("section_4_general_information", txt_section4_general_information.Text);
				if(radio_section5_resultatdisposition_ok.Checked) xw.WriteElementString("section_5_resultatdisposition_ok", "true"); else xw.WriteElementString("section_5_resultatdisposition_ok", "false");
				if(radio_section5_resultatdisposition_not_ok.Checked) xw.WriteElementString("section_5_resultatdisposition_not_ok", "true"); else xw.WriteElementString("section_5_resultatdisposition_not_ok", "false");
				if(radio_section5_resultatdisposition_neither_ok_or_not.Checked) xw.WriteElementString("section_5_resultatdisposition_neither_ok_or_not", "true"); else xw.WriteElementString("section_5_resultatdisposition_neither_ok_or_not", "false");
				xw.WriteElementString("section_5_txt", txt_section5.Text);
				if(radio_1_1.Checked) xw.WriteElementString("section_6_1_1", "true"); else xw.WriteElementString("section_6_1_1", "false");
				if(radio_1_2.Checked) xw.WriteElementString("section_6_1_2", "true"); else xw.WriteElementString("section_6_1_2", "false");
				if(radio_1_3.Checked) xw.WriteElementString("section_6_1_3", "true"); else xw.WriteElementString("section_6_1_3", "false");
				if(radio_2_1.Checked) xw.WriteElementString("section_6_2_1", "true"); else xw.WriteElementString("section_6_2_1", "false");
				if(radio_2_2.Checked) xw.WriteElementString("section_6_2_2", "true"); else xw.WriteElementString("section_6_2_2", "false");
				if(radio_2_3.Checked) xw.WriteElementString("section_6_2_3", "true"); else xw.WriteElementString("section_6_2_3", "false");
				if(radio_3_1.Checked) xw.WriteElementString("section_6_3_1", "true"); else xw.WriteElementString("section_6_3_1", "false");
				if(radio_3_2.Checked) xw.WriteElementString("section_6_3_2", "true"); else xw.WriteElementString("section_6_3_2", "false");
				if(radio_3_3.Checked) xw.WriteElementString("section_6_3_3", "true"); else xw.WriteElementString("section_6_3_3", "false");
				if(radio_4_1.Checked) xw.WriteElementString("section_6_4_1", "true"); else xw.WriteElementString("section_6_4_1", "false");
				if(radio_4_2.Checked) xw.WriteElementString("section_6_4_2", "true"); else xw.WriteElementString("section_6_4_2", "false");
				if(radio_4_3.Checked) xw.WriteElementString("section_6_4_3", "true"); else xw.WriteElementString("section_6_4_3", "false");
				if(radio_section6_ansvarsfrihet_ok.Checked) xw.WriteElementString("section_6_ansvarsfrihet_ok", "true"); else xw.WriteElementString("section_6_ansvarsfrihet_ok", "false");
        if (radio_section6_ansvarsfrihet_neither_ok_or_not.Checked) xw.WriteElementString("section_6_ansvarsfrihet_neither_ok_or_not", "true"); else xw.WriteElementString("section_6_ansvarsfrihet_neither_ok_or_not", "false");
        if (radio_section6_ansvarsfrihet_not_ok.Checked) xw.WriteElementString("section_6_ansvarsfrihet_not_ok", "true"); else xw.WriteElementString("section_6_ansvarsfrihet_not_ok", "false");
				if(radio_section7_no_remarks.Checked) xw.WriteElementString("section_7_no_remarks", "true"); else xw.WriteElementString("section_7_no_remarks", "false");
				if(radio_section7_remarks.Checked) xw.WriteElementString("section_7_remarks", "true"); else xw.WriteElementString("section_7_remarks", "false");
				xw.WriteElementString("section_7_RemarksIndex", combo_section7_remarks.SelectedIndex.ToString());
				xw.WriteElementString("section_7_txt", txt_section7.Text);
				if(chkMultipleRemarks.Checked) xw.WriteElementString("section_7_multipleremarks", "true"); else xw.WriteElementString("section_7_multipleremarks", "false");
				// The edit flag is stored along with the result texts, and those texts are saved
				// as shown, whether they were edited by hand or generated.
				if(chk_edit_result.Checked) xw.WriteElementString("result_edit_result", "true"); else xw.WriteElementString("result_edit_result", "false");
				xw.WriteElementString("result_result_1GrundR", result_1GrundR.Text);
				xw.WriteElementString("result_result_1GrundT", result_1GrundT.Text);
				xw.WriteElementString("result_result_1UttR", result_1UttR.Text);
				xw.WriteElementString("result_result_1UttT", result_1UttT.Text);
				// The element names here use "FortsDrift" while the controls use "FortsattDrift",
				// so anything reading the XML back must use these element names.
				xw.WriteElementString("result_result_1FortsDriftR", result_1FortsattDriftR.Text);
				xw.WriteElementString("result_result_1FortsDriftT", result_1FortsattDriftT.Text);
				xw.WriteElementString("result_result_1SarskildUppR", result_1SarskildUppR.Text);
				xw.WriteElementString("result_result_1SarskildUppT", result_1SarskildUppT.Text);
				xw.WriteElementString("result_result_1OvrigUppR", result_1OvrigUppR.Text);
				xw.WriteElementString("result_result_1OvrigUppT", result_1OvrigUppT.Text);

				xw.WriteElementString("result_result_2GrundR", result_2GrundR.Text);
				xw.WriteElementString("result_result_2GrundT", result_2GrundT.Text);
				xw.WriteElementString("result_result_2UttR", result_2UttR.Text);
				xw.WriteElementString("result_result_2UttT", result_2UttT.Text);
				xw.WriteElementString("result_result_2AnmR", result_2AnmR.Text);
				xw.WriteElementString("result_result_2AnmT", result_2AnmT.Text);
	
				xw.WriteEndElement();
				xw.WriteEndDocument();
				// Closing the writer flushes it, so the complete XML is in settingsBuilder when
				// the method returns.
				xw.Close();
			}
		}
	}
}
