namespace AvvikRB
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.vNavPane1 = new VIBlend.WinForms.Controls.vNavPane();
            this.Section0 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.panel15 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFARExempel = new System.Windows.Forms.Button();
            this.cbo_section0 = new System.Windows.Forms.ComboBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.txtExampleDescription = new System.Windows.Forms.TextBox();
            this.txtYearEndDate = new System.Windows.Forms.TextBox();
            this.txtYearStartDate = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtOrgNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkSpellCheck = new System.Windows.Forms.CheckBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.Section1 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.lbl_section1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_section1 = new System.Windows.Forms.TextBox();
            this.radio_section1_errors = new System.Windows.Forms.RadioButton();
            this.radio_section1_no_errors = new System.Windows.Forms.RadioButton();
            this.Section2 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.radio_section2_errors = new System.Windows.Forms.RadioButton();
            this.radio_section2_no_errors = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grp_section_2 = new System.Windows.Forms.GroupBox();
            this.chk_section_2_BR = new System.Windows.Forms.RadioButton();
            this.chk_section_2_RR = new System.Windows.Forms.RadioButton();
            this.lbl_section2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_section2_amount = new System.Windows.Forms.TextBox();
            this.txt_section2 = new System.Windows.Forms.TextBox();
            this.radio_section2_crucial_error = new System.Windows.Forms.RadioButton();
            this.radio_section2_no_crucial_error = new System.Windows.Forms.RadioButton();
            this.Section3 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.radio_section3_errors = new System.Windows.Forms.RadioButton();
            this.radio_section3_no_errors = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grp_section_3 = new System.Windows.Forms.GroupBox();
            this.chk_section_3_BR = new System.Windows.Forms.RadioButton();
            this.chk_section_3_RR = new System.Windows.Forms.RadioButton();
            this.lbl_section3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_section3_amount = new System.Windows.Forms.TextBox();
            this.txt_section3 = new System.Windows.Forms.TextBox();
            this.radio_section3_crucial_error = new System.Windows.Forms.RadioButton();
            this.radio_section3_no_crucial_error = new System.Windows.Forms.RadioButton();
            this.Section4 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.radio_section4_need_for_information = new System.Windows.Forms.RadioButton();
            this.radio_section4_no_need_for_information = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_section4_general_information = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_section4_special_information = new System.Windows.Forms.TextBox();
            this.Section5 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.radio_section5_resultatdisposition_not_ok = new System.Windows.Forms.RadioButton();
            this.radio_section5_resultatdisposition_neither_ok_or_not = new System.Windows.Forms.RadioButton();
            this.radio_section5_resultatdisposition_ok = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_section5 = new System.Windows.Forms.TextBox();
            this.Section6 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radio_section6_ansvarsfrihet_not_ok = new System.Windows.Forms.RadioButton();
            this.radio_section6_ansvarsfrihet_neither_ok_or_not = new System.Windows.Forms.RadioButton();
            this.radio_section6_ansvarsfrihet_ok = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radio_4_3 = new System.Windows.Forms.RadioButton();
            this.radio_4_2 = new System.Windows.Forms.RadioButton();
            this.radio_4_1 = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radio_3_3 = new System.Windows.Forms.RadioButton();
            this.radio_3_2 = new System.Windows.Forms.RadioButton();
            this.radio_3_1 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radio_2_3 = new System.Windows.Forms.RadioButton();
            this.radio_2_2 = new System.Windows.Forms.RadioButton();
            this.radio_2_1 = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radio_1_3 = new System.Windows.Forms.RadioButton();
            this.radio_1_2 = new System.Windows.Forms.RadioButton();
            this.radio_1_1 = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.Section7 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.radio_section7_remarks = new System.Windows.Forms.RadioButton();
            this.radio_section7_no_remarks = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chkMultipleRemarks = new System.Windows.Forms.CheckBox();
            this.combo_section7_remarks = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_section7 = new System.Windows.Forms.TextBox();
            this.Section8 = new VIBlend.WinForms.Controls.vNavPaneItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_resultat_del1 = new System.Windows.Forms.TabPage();
            this.result_1OvrigUppT = new System.Windows.Forms.TextBox();
            this.result_1OvrigUppR = new System.Windows.Forms.TextBox();
            this.result_1SarskildUppT = new System.Windows.Forms.TextBox();
            this.result_1SarskildUppR = new System.Windows.Forms.TextBox();
            this.result_1UttT = new System.Windows.Forms.TextBox();
            this.result_1UttR = new System.Windows.Forms.TextBox();
            this.result_1GrundT = new System.Windows.Forms.TextBox();
            this.result_1GrundR = new System.Windows.Forms.TextBox();
            this.tab_resultat_del2 = new System.Windows.Forms.TabPage();
            this.result_2AnmT = new System.Windows.Forms.TextBox();
            this.result_2AnmR = new System.Windows.Forms.TextBox();
            this.result_2UttT = new System.Windows.Forms.TextBox();
            this.result_2UttR = new System.Windows.Forms.TextBox();
            this.result_2GrundT = new System.Windows.Forms.TextBox();
            this.result_2GrundR = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupResult = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.chk_edit_result = new System.Windows.Forms.CheckBox();
            this.btnNote = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.vNavPane1.SuspendLayout();
            this.Section0.ItemPanel.SuspendLayout();
            this.panel15.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Section1.ItemPanel.SuspendLayout();
            this.Section2.ItemPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grp_section_2.SuspendLayout();
            this.Section3.ItemPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grp_section_3.SuspendLayout();
            this.Section4.ItemPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.Section5.ItemPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.Section6.ItemPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.Section7.ItemPanel.SuspendLayout();
            this.panel10.SuspendLayout();
            this.Section8.ItemPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_resultat_del1.SuspendLayout();
            this.tab_resultat_del2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(494, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Spara och stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(669, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 30);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Nästa >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // vNavPane1
            // 
            this.vNavPane1.Controls.Add(this.Section0);
            this.vNavPane1.Controls.Add(this.Section1);
            this.vNavPane1.Controls.Add(this.Section2);
            this.vNavPane1.Controls.Add(this.Section3);
            this.vNavPane1.Controls.Add(this.Section4);
            this.vNavPane1.Controls.Add(this.Section5);
            this.vNavPane1.Controls.Add(this.Section6);
            this.vNavPane1.Controls.Add(this.Section7);
            this.vNavPane1.Controls.Add(this.Section8);
            this.vNavPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vNavPane1.ImageList = this.imageList1;
            this.vNavPane1.Items.Add(this.Section0);
            this.vNavPane1.Items.Add(this.Section1);
            this.vNavPane1.Items.Add(this.Section2);
            this.vNavPane1.Items.Add(this.Section3);
            this.vNavPane1.Items.Add(this.Section4);
            this.vNavPane1.Items.Add(this.Section5);
            this.vNavPane1.Items.Add(this.Section6);
            this.vNavPane1.Items.Add(this.Section7);
            this.vNavPane1.Items.Add(this.Section8);
            this.vNavPane1.Location = new System.Drawing.Point(0, 0);
            this.vNavPane1.Name = "vNavPane1";
            this.vNavPane1.Size = new System.Drawing.Size(732, 577);
            this.vNavPane1.TabIndex = 30;
            this.vNavPane1.VIBlendTheme = VIBlend.Utilities.VIBLEND_THEME.WHIDBEY;
            this.vNavPane1.ExpandedChanged += new System.EventHandler<VIBlend.WinForms.Controls.vNavItemEventArgs>(this.Accordion_ChangeSection);
            // 
            // Section0
            // 
            this.Section0.BackColor = System.Drawing.Color.White;
            this.Section0.HeaderText = "Information";
            // 
            // Section0.ItemPanel
            // 
            this.Section0.ItemPanel.AutoScroll = true;
            this.Section0.ItemPanel.Controls.Add(this.panel15);
            this.Section0.ItemPanel.Controls.Add(this.textBox9);
            this.Section0.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section0.ItemPanel.Name = "ItemPanel";
            this.Section0.ItemPanel.Size = new System.Drawing.Size(730, 306);
            this.Section0.ItemPanel.TabIndex = 1;
            this.Section0.Location = new System.Drawing.Point(0, 0);
            this.Section0.Name = "Section0";
            this.Section0.Size = new System.Drawing.Size(732, 337);
            this.Section0.TabIndex = 7;
            this.Section0.Text = "vNavPaneItem8";
            this.Section0.TooltipText = "Information";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.btnReset);
            this.panel15.Controls.Add(this.groupBox1);
            this.panel15.Controls.Add(this.txtYearEndDate);
            this.panel15.Controls.Add(this.txtYearStartDate);
            this.panel15.Controls.Add(this.txtCompanyName);
            this.panel15.Controls.Add(this.txtOrgNo);
            this.panel15.Controls.Add(this.label12);
            this.panel15.Controls.Add(this.label10);
            this.panel15.Controls.Add(this.label7);
            this.panel15.Controls.Add(this.label3);
            this.panel15.Controls.Add(this.chkSpellCheck);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 73);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(730, 233);
            this.panel15.TabIndex = 21;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(246, 198);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(97, 25);
            this.btnReset.TabIndex = 30;
            this.btnReset.Text = "Nollställ";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFARExempel);
            this.groupBox1.Controls.Add(this.cbo_section0);
            this.groupBox1.Controls.Add(this.btnContinue);
            this.groupBox1.Controls.Add(this.txtExampleDescription);
            this.groupBox1.Location = new System.Drawing.Point(360, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 222);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exempel från FAR";
            // 
            // btnFARExempel
            // 
            this.btnFARExempel.Location = new System.Drawing.Point(144, 192);
            this.btnFARExempel.Name = "btnFARExempel";
            this.btnFARExempel.Size = new System.Drawing.Size(108, 25);
            this.btnFARExempel.TabIndex = 8;
            this.btnFARExempel.Text = "Hjälp";
            this.btnFARExempel.UseVisualStyleBackColor = true;
            this.btnFARExempel.Click += new System.EventHandler(this.btnFARExempel_Click);
            // 
            // cbo_section0
            // 
            this.cbo_section0.FormattingEnabled = true;
            this.cbo_section0.Location = new System.Drawing.Point(6, 19);
            this.cbo_section0.Name = "cbo_section0";
            this.cbo_section0.Size = new System.Drawing.Size(352, 21);
            this.cbo_section0.TabIndex = 7;
            this.cbo_section0.SelectedIndexChanged += new System.EventHandler(this.cbo_section0_SelectedIndexChanged);
            this.cbo_section0.Click += new System.EventHandler(this.SetDirty);
            // 
            // btnContinue
            // 
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(251, 192);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(108, 25);
            this.btnContinue.TabIndex = 6;
            this.btnContinue.Text = "Fortsätt";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // txtExampleDescription
            // 
            this.txtExampleDescription.Location = new System.Drawing.Point(6, 46);
            this.txtExampleDescription.Multiline = true;
            this.txtExampleDescription.Name = "txtExampleDescription";
            this.txtExampleDescription.ReadOnly = true;
            this.txtExampleDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExampleDescription.Size = new System.Drawing.Size(353, 141);
            this.txtExampleDescription.TabIndex = 5;
            // 
            // txtYearEndDate
            // 
            this.txtYearEndDate.Location = new System.Drawing.Point(137, 98);
            this.txtYearEndDate.Name = "txtYearEndDate";
            this.txtYearEndDate.Size = new System.Drawing.Size(72, 20);
            this.txtYearEndDate.TabIndex = 28;
            this.txtYearEndDate.Click += new System.EventHandler(this.SetDirty);
            this.txtYearEndDate.Leave += new System.EventHandler(this.txtYearEndDate_Leave);
            // 
            // txtYearStartDate
            // 
            this.txtYearStartDate.Location = new System.Drawing.Point(137, 73);
            this.txtYearStartDate.Name = "txtYearStartDate";
            this.txtYearStartDate.Size = new System.Drawing.Size(72, 20);
            this.txtYearStartDate.TabIndex = 27;
            this.txtYearStartDate.Click += new System.EventHandler(this.SetDirty);
            this.txtYearStartDate.Leave += new System.EventHandler(this.txtYearStartDate_Leave);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(136, 47);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(207, 20);
            this.txtCompanyName.TabIndex = 26;
            this.txtCompanyName.Click += new System.EventHandler(this.SetDirty);
            // 
            // txtOrgNo
            // 
            this.txtOrgNo.Location = new System.Drawing.Point(136, 22);
            this.txtOrgNo.Name = "txtOrgNo";
            this.txtOrgNo.Size = new System.Drawing.Size(73, 20);
            this.txtOrgNo.TabIndex = 25;
            this.txtOrgNo.Click += new System.EventHandler(this.SetDirty);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 101);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Räkenskapsåret slutar:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Räkenskapsåret startar:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Företagsnamn:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Organisationsnummer:";
            // 
            // chkSpellCheck
            // 
            this.chkSpellCheck.AutoSize = true;
            this.chkSpellCheck.BackColor = System.Drawing.Color.White;
            this.chkSpellCheck.Location = new System.Drawing.Point(11, 159);
            this.chkSpellCheck.Name = "chkSpellCheck";
            this.chkSpellCheck.Size = new System.Drawing.Size(147, 17);
            this.chkSpellCheck.TabIndex = 20;
            this.chkSpellCheck.Text = "Aktivera stavningskontroll";
            this.chkSpellCheck.UseVisualStyleBackColor = false;
            this.chkSpellCheck.Click += new System.EventHandler(this.SetDirty);
            // 
            // textBox9
            // 
            this.textBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox9.Location = new System.Drawing.Point(0, 0);
            this.textBox9.Multiline = true;
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(730, 73);
            this.textBox9.TabIndex = 19;
            this.textBox9.Text = resources.GetString("textBox9.Text");
            this.textBox9.Click += new System.EventHandler(this.SetDirty);
            // 
            // Section1
            // 
            this.Section1.BackColor = System.Drawing.Color.White;
            this.Section1.HeaderText = "a) Del 1 - Årsredovisningen - väsentliga brister enligt ÅRL och rättvisande bild";
            // 
            // Section1.ItemPanel
            // 
            this.Section1.ItemPanel.AutoScroll = true;
            this.Section1.ItemPanel.Controls.Add(this.lbl_section1);
            this.Section1.ItemPanel.Controls.Add(this.label1);
            this.Section1.ItemPanel.Controls.Add(this.txt_section1);
            this.Section1.ItemPanel.Controls.Add(this.radio_section1_errors);
            this.Section1.ItemPanel.Controls.Add(this.radio_section1_no_errors);
            this.Section1.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section1.ItemPanel.Name = "ItemPanel";
            this.Section1.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section1.ItemPanel.TabIndex = 1;
            this.Section1.Location = new System.Drawing.Point(0, 337);
            this.Section1.Name = "Section1";
            this.Section1.Size = new System.Drawing.Size(732, 30);
            this.Section1.TabIndex = 0;
            this.Section1.Text = "vNavPaneItem1";
            this.Section1.TooltipText = "a) Del 1 - Årsredovisningen - väsentliga brister enligt ÅRL och rättvisande bild";
            // 
            // lbl_section1
            // 
            this.lbl_section1.AutoSize = true;
            this.lbl_section1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_section1.Location = new System.Drawing.Point(7, 282);
            this.lbl_section1.Name = "lbl_section1";
            this.lbl_section1.Size = new System.Drawing.Size(186, 13);
            this.lbl_section1.TabIndex = 4;
            this.lbl_section1.Text = "Leder till ett uttalande med reservation";
            this.lbl_section1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Beskriv bristerna:";
            this.label1.Visible = false;
            // 
            // txt_section1
            // 
            this.txt_section1.Location = new System.Drawing.Point(16, 110);
            this.txt_section1.Multiline = true;
            this.txt_section1.Name = "txt_section1";
            this.txt_section1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section1.Size = new System.Drawing.Size(685, 73);
            this.txt_section1.TabIndex = 2;
            this.txt_section1.Visible = false;
            this.txt_section1.Click += new System.EventHandler(this.SetDirty);
            this.txt_section1.TextChanged += new System.EventHandler(this.txt_section1_TextChanged);
            this.txt_section1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section1_KeyUp);
            // 
            // radio_section1_errors
            // 
            this.radio_section1_errors.AutoSize = true;
            this.radio_section1_errors.Location = new System.Drawing.Point(16, 32);
            this.radio_section1_errors.Name = "radio_section1_errors";
            this.radio_section1_errors.Size = new System.Drawing.Size(406, 17);
            this.radio_section1_errors.TabIndex = 1;
            this.radio_section1_errors.TabStop = true;
            this.radio_section1_errors.Text = "Det finns väsentliga brister i årsredovisningen vad gäller ÅRL eller rättvisande " +
    "bild";
            this.radio_section1_errors.UseVisualStyleBackColor = true;
            this.radio_section1_errors.CheckedChanged += new System.EventHandler(this.radio_section1_errors_CheckedChanged);
            this.radio_section1_errors.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section1_no_errors
            // 
            this.radio_section1_no_errors.AutoSize = true;
            this.radio_section1_no_errors.Location = new System.Drawing.Point(16, 9);
            this.radio_section1_no_errors.Name = "radio_section1_no_errors";
            this.radio_section1_no_errors.Size = new System.Drawing.Size(183, 17);
            this.radio_section1_no_errors.TabIndex = 0;
            this.radio_section1_no_errors.TabStop = true;
            this.radio_section1_no_errors.Text = "Årsredovisningen kan godkännas";
            this.radio_section1_no_errors.UseVisualStyleBackColor = true;
            this.radio_section1_no_errors.CheckedChanged += new System.EventHandler(this.radio_section1_no_errors_CheckedChanged);
            this.radio_section1_no_errors.Click += new System.EventHandler(this.SetDirty);
            // 
            // Section2
            // 
            this.Section2.BackColor = System.Drawing.Color.White;
            this.Section2.HeaderText = "b) Del 1 - Årsredovisningen - väsentliga fel i balans- och resultaträkning";
            // 
            // Section2.ItemPanel
            // 
            this.Section2.ItemPanel.AutoScroll = true;
            this.Section2.ItemPanel.Controls.Add(this.radio_section2_errors);
            this.Section2.ItemPanel.Controls.Add(this.radio_section2_no_errors);
            this.Section2.ItemPanel.Controls.Add(this.panel2);
            this.Section2.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section2.ItemPanel.Name = "ItemPanel";
            this.Section2.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section2.ItemPanel.TabIndex = 1;
            this.Section2.Location = new System.Drawing.Point(0, 367);
            this.Section2.Name = "Section2";
            this.Section2.Size = new System.Drawing.Size(732, 30);
            this.Section2.TabIndex = 1;
            this.Section2.Text = "vNavPaneItem2";
            this.Section2.TooltipText = "b) Del 1 - Årsredovisningen - väsentliga fel i balans- och resultaträkning";
            // 
            // radio_section2_errors
            // 
            this.radio_section2_errors.AutoSize = true;
            this.radio_section2_errors.Location = new System.Drawing.Point(14, 24);
            this.radio_section2_errors.Name = "radio_section2_errors";
            this.radio_section2_errors.Size = new System.Drawing.Size(329, 17);
            this.radio_section2_errors.TabIndex = 1;
            this.radio_section2_errors.TabStop = true;
            this.radio_section2_errors.Text = "Det finns kvarstående väsentliga fel i balans- och resultaträkning";
            this.radio_section2_errors.UseVisualStyleBackColor = true;
            this.radio_section2_errors.CheckedChanged += new System.EventHandler(this.radio_section2_errors_CheckedChanged);
            this.radio_section2_errors.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section2_no_errors
            // 
            this.radio_section2_no_errors.AutoSize = true;
            this.radio_section2_no_errors.Location = new System.Drawing.Point(14, 4);
            this.radio_section2_no_errors.Name = "radio_section2_no_errors";
            this.radio_section2_no_errors.Size = new System.Drawing.Size(155, 17);
            this.radio_section2_no_errors.TabIndex = 0;
            this.radio_section2_no_errors.TabStop = true;
            this.radio_section2_no_errors.Text = "Det finns inga väsentliga fel";
            this.radio_section2_no_errors.UseVisualStyleBackColor = true;
            this.radio_section2_no_errors.CheckedChanged += new System.EventHandler(this.radio_section2_no_errors_CheckedChanged);
            this.radio_section2_no_errors.Click += new System.EventHandler(this.SetDirty);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grp_section_2);
            this.panel2.Controls.Add(this.lbl_section2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txt_section2_amount);
            this.panel2.Controls.Add(this.txt_section2);
            this.panel2.Controls.Add(this.radio_section2_crucial_error);
            this.panel2.Controls.Add(this.radio_section2_no_crucial_error);
            this.panel2.Location = new System.Drawing.Point(4, 44);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(708, 260);
            this.panel2.TabIndex = 10;
            this.panel2.Visible = false;
            // 
            // grp_section_2
            // 
            this.grp_section_2.Controls.Add(this.chk_section_2_BR);
            this.grp_section_2.Controls.Add(this.chk_section_2_RR);
            this.grp_section_2.Location = new System.Drawing.Point(36, 147);
            this.grp_section_2.Name = "grp_section_2";
            this.grp_section_2.Size = new System.Drawing.Size(169, 73);
            this.grp_section_2.TabIndex = 16;
            this.grp_section_2.TabStop = false;
            this.grp_section_2.Text = "Välj att avstyrka RR eller BR";
            this.grp_section_2.Visible = false;
            // 
            // chk_section_2_BR
            // 
            this.chk_section_2_BR.AutoSize = true;
            this.chk_section_2_BR.Location = new System.Drawing.Point(14, 41);
            this.chk_section_2_BR.Name = "chk_section_2_BR";
            this.chk_section_2_BR.Size = new System.Drawing.Size(78, 17);
            this.chk_section_2_BR.TabIndex = 1;
            this.chk_section_2_BR.Text = "Avstyrk BR";
            this.chk_section_2_BR.UseVisualStyleBackColor = true;
            // 
            // chk_section_2_RR
            // 
            this.chk_section_2_RR.AutoSize = true;
            this.chk_section_2_RR.Checked = true;
            this.chk_section_2_RR.Location = new System.Drawing.Point(14, 20);
            this.chk_section_2_RR.Name = "chk_section_2_RR";
            this.chk_section_2_RR.Size = new System.Drawing.Size(79, 17);
            this.chk_section_2_RR.TabIndex = 0;
            this.chk_section_2_RR.TabStop = true;
            this.chk_section_2_RR.Text = "Avstyrk RR";
            this.chk_section_2_RR.UseVisualStyleBackColor = true;
            // 
            // lbl_section2
            // 
            this.lbl_section2.AutoSize = true;
            this.lbl_section2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_section2.Location = new System.Drawing.Point(4, 237);
            this.lbl_section2.Name = "lbl_section2";
            this.lbl_section2.Size = new System.Drawing.Size(80, 13);
            this.lbl_section2.TabIndex = 15;
            this.lbl_section2.Text = "Meddelandefält";
            this.lbl_section2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Beskriv bristerna:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(178, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Bedöm felets storlek med ett belopp:";
            // 
            // txt_section2_amount
            // 
            this.txt_section2_amount.Location = new System.Drawing.Point(194, 57);
            this.txt_section2_amount.Name = "txt_section2_amount";
            this.txt_section2_amount.Size = new System.Drawing.Size(88, 20);
            this.txt_section2_amount.TabIndex = 13;
            this.txt_section2_amount.Click += new System.EventHandler(this.SetDirty);
            // 
            // txt_section2
            // 
            this.txt_section2.Location = new System.Drawing.Point(13, 20);
            this.txt_section2.Multiline = true;
            this.txt_section2.Name = "txt_section2";
            this.txt_section2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section2.Size = new System.Drawing.Size(685, 33);
            this.txt_section2.TabIndex = 10;
            this.txt_section2.Click += new System.EventHandler(this.SetDirty);
            this.txt_section2.TextChanged += new System.EventHandler(this.section2_Changed);
            this.txt_section2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section2_KeyUp);
            // 
            // radio_section2_crucial_error
            // 
            this.radio_section2_crucial_error.Location = new System.Drawing.Point(7, 77);
            this.radio_section2_crucial_error.Name = "radio_section2_crucial_error";
            this.radio_section2_crucial_error.Size = new System.Drawing.Size(685, 34);
            this.radio_section2_crucial_error.TabIndex = 1;
            this.radio_section2_crucial_error.TabStop = true;
            this.radio_section2_crucial_error.Text = "Felet bedöms vara av avgörande betydelse";
            this.radio_section2_crucial_error.UseVisualStyleBackColor = true;
            this.radio_section2_crucial_error.CheckedChanged += new System.EventHandler(this.section2_Changed);
            this.radio_section2_crucial_error.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section2_no_crucial_error
            // 
            this.radio_section2_no_crucial_error.Location = new System.Drawing.Point(7, 109);
            this.radio_section2_no_crucial_error.Name = "radio_section2_no_crucial_error";
            this.radio_section2_no_crucial_error.Size = new System.Drawing.Size(694, 32);
            this.radio_section2_no_crucial_error.TabIndex = 0;
            this.radio_section2_no_crucial_error.TabStop = true;
            this.radio_section2_no_crucial_error.Text = "Felet bedöms inte vara av avgörande betydelse";
            this.radio_section2_no_crucial_error.UseVisualStyleBackColor = true;
            this.radio_section2_no_crucial_error.CheckedChanged += new System.EventHandler(this.section2_Changed);
            this.radio_section2_no_crucial_error.Click += new System.EventHandler(this.SetDirty);
            // 
            // Section3
            // 
            this.Section3.BackColor = System.Drawing.Color.White;
            this.Section3.HeaderText = "c) Del 1 - Årsredovisningen - osäkerhet kring väsentliga poster";
            // 
            // Section3.ItemPanel
            // 
            this.Section3.ItemPanel.AutoScroll = true;
            this.Section3.ItemPanel.Controls.Add(this.radio_section3_errors);
            this.Section3.ItemPanel.Controls.Add(this.radio_section3_no_errors);
            this.Section3.ItemPanel.Controls.Add(this.panel3);
            this.Section3.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section3.ItemPanel.Name = "ItemPanel";
            this.Section3.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section3.ItemPanel.TabIndex = 1;
            this.Section3.Location = new System.Drawing.Point(0, 397);
            this.Section3.Name = "Section3";
            this.Section3.Size = new System.Drawing.Size(732, 30);
            this.Section3.TabIndex = 2;
            this.Section3.Text = "vNavPaneItem3";
            this.Section3.TooltipText = "c) Del 1 - Årsredovisningen - osäkerhet kring väsentliga poster";
            // 
            // radio_section3_errors
            // 
            this.radio_section3_errors.AutoSize = true;
            this.radio_section3_errors.Location = new System.Drawing.Point(14, 24);
            this.radio_section3_errors.Name = "radio_section3_errors";
            this.radio_section3_errors.Size = new System.Drawing.Size(374, 17);
            this.radio_section3_errors.TabIndex = 12;
            this.radio_section3_errors.TabStop = true;
            this.radio_section3_errors.Text = "Det råder osäkerhet kring väsentliga poster som gör att vi ej kan uttala oss";
            this.radio_section3_errors.UseVisualStyleBackColor = true;
            this.radio_section3_errors.CheckedChanged += new System.EventHandler(this.radio_section3_errors_CheckedChanged);
            this.radio_section3_errors.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section3_no_errors
            // 
            this.radio_section3_no_errors.AutoSize = true;
            this.radio_section3_no_errors.Location = new System.Drawing.Point(14, 4);
            this.radio_section3_no_errors.Name = "radio_section3_no_errors";
            this.radio_section3_no_errors.Size = new System.Drawing.Size(281, 17);
            this.radio_section3_no_errors.TabIndex = 11;
            this.radio_section3_no_errors.TabStop = true;
            this.radio_section3_no_errors.Text = "Det råder inte någon osäkerhet kring väsentliga poster";
            this.radio_section3_no_errors.UseVisualStyleBackColor = true;
            this.radio_section3_no_errors.CheckedChanged += new System.EventHandler(this.radio_section3_no_errors_CheckedChanged);
            this.radio_section3_no_errors.Click += new System.EventHandler(this.SetDirty);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grp_section_3);
            this.panel3.Controls.Add(this.lbl_section3);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txt_section3_amount);
            this.panel3.Controls.Add(this.txt_section3);
            this.panel3.Controls.Add(this.radio_section3_crucial_error);
            this.panel3.Controls.Add(this.radio_section3_no_crucial_error);
            this.panel3.Location = new System.Drawing.Point(4, 41);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(708, 264);
            this.panel3.TabIndex = 13;
            this.panel3.Visible = false;
            // 
            // grp_section_3
            // 
            this.grp_section_3.Controls.Add(this.chk_section_3_BR);
            this.grp_section_3.Controls.Add(this.chk_section_3_RR);
            this.grp_section_3.Location = new System.Drawing.Point(36, 161);
            this.grp_section_3.Name = "grp_section_3";
            this.grp_section_3.Size = new System.Drawing.Size(230, 64);
            this.grp_section_3.TabIndex = 20;
            this.grp_section_3.TabStop = false;
            this.grp_section_3.Text = "Välj att varken till- eller avstyrka RR eller BR";
            this.grp_section_3.Visible = false;
            // 
            // chk_section_3_BR
            // 
            this.chk_section_3_BR.AutoSize = true;
            this.chk_section_3_BR.Location = new System.Drawing.Point(23, 38);
            this.chk_section_3_BR.Name = "chk_section_3_BR";
            this.chk_section_3_BR.Size = new System.Drawing.Size(151, 17);
            this.chk_section_3_BR.TabIndex = 1;
            this.chk_section_3_BR.Text = "Varken till- eller avstyrk BR";
            this.chk_section_3_BR.UseVisualStyleBackColor = true;
            // 
            // chk_section_3_RR
            // 
            this.chk_section_3_RR.AutoSize = true;
            this.chk_section_3_RR.Checked = true;
            this.chk_section_3_RR.Location = new System.Drawing.Point(23, 16);
            this.chk_section_3_RR.Name = "chk_section_3_RR";
            this.chk_section_3_RR.Size = new System.Drawing.Size(152, 17);
            this.chk_section_3_RR.TabIndex = 0;
            this.chk_section_3_RR.TabStop = true;
            this.chk_section_3_RR.Text = "Varken till- eller avstyrk RR";
            this.chk_section_3_RR.UseVisualStyleBackColor = true;
            // 
            // lbl_section3
            // 
            this.lbl_section3.AutoSize = true;
            this.lbl_section3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_section3.Location = new System.Drawing.Point(7, 240);
            this.lbl_section3.Name = "lbl_section3";
            this.lbl_section3.Size = new System.Drawing.Size(80, 13);
            this.lbl_section3.TabIndex = 15;
            this.lbl_section3.Text = "Meddelandefält";
            this.lbl_section3.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(340, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Beskriv posten, situationen och varför du ej anser att du kan uttala dig:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(169, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Ange de osäkra posternas belopp:";
            // 
            // txt_section3_amount
            // 
            this.txt_section3_amount.Location = new System.Drawing.Point(185, 70);
            this.txt_section3_amount.Name = "txt_section3_amount";
            this.txt_section3_amount.Size = new System.Drawing.Size(100, 20);
            this.txt_section3_amount.TabIndex = 13;
            this.txt_section3_amount.Click += new System.EventHandler(this.SetDirty);
            // 
            // txt_section3
            // 
            this.txt_section3.Location = new System.Drawing.Point(13, 24);
            this.txt_section3.Multiline = true;
            this.txt_section3.Name = "txt_section3";
            this.txt_section3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section3.Size = new System.Drawing.Size(685, 42);
            this.txt_section3.TabIndex = 10;
            this.txt_section3.Click += new System.EventHandler(this.SetDirty);
            this.txt_section3.TextChanged += new System.EventHandler(this.section3_Changed);
            this.txt_section3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section3_KeyUp);
            // 
            // radio_section3_crucial_error
            // 
            this.radio_section3_crucial_error.Location = new System.Drawing.Point(9, 95);
            this.radio_section3_crucial_error.Name = "radio_section3_crucial_error";
            this.radio_section3_crucial_error.Size = new System.Drawing.Size(685, 34);
            this.radio_section3_crucial_error.TabIndex = 1;
            this.radio_section3_crucial_error.TabStop = true;
            this.radio_section3_crucial_error.Text = "Felet bedöms vara av avgörande betydelse";
            this.radio_section3_crucial_error.UseVisualStyleBackColor = true;
            this.radio_section3_crucial_error.CheckedChanged += new System.EventHandler(this.section3_Changed);
            this.radio_section3_crucial_error.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section3_no_crucial_error
            // 
            this.radio_section3_no_crucial_error.Location = new System.Drawing.Point(9, 124);
            this.radio_section3_no_crucial_error.Name = "radio_section3_no_crucial_error";
            this.radio_section3_no_crucial_error.Size = new System.Drawing.Size(695, 34);
            this.radio_section3_no_crucial_error.TabIndex = 0;
            this.radio_section3_no_crucial_error.TabStop = true;
            this.radio_section3_no_crucial_error.Text = "Felet bedöms inte vara av avgörande betydelse";
            this.radio_section3_no_crucial_error.UseVisualStyleBackColor = true;
            this.radio_section3_no_crucial_error.CheckedChanged += new System.EventHandler(this.section3_Changed);
            this.radio_section3_no_crucial_error.Click += new System.EventHandler(this.SetDirty);
            // 
            // Section4
            // 
            this.Section4.BackColor = System.Drawing.Color.White;
            this.Section4.HeaderText = "d) Del 1 - Årsredovisningen - behov av att lämna upplysningar";
            // 
            // Section4.ItemPanel
            // 
            this.Section4.ItemPanel.AutoScroll = true;
            this.Section4.ItemPanel.Controls.Add(this.radio_section4_need_for_information);
            this.Section4.ItemPanel.Controls.Add(this.radio_section4_no_need_for_information);
            this.Section4.ItemPanel.Controls.Add(this.panel4);
            this.Section4.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section4.ItemPanel.Name = "ItemPanel";
            this.Section4.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section4.ItemPanel.TabIndex = 1;
            this.Section4.Location = new System.Drawing.Point(0, 427);
            this.Section4.Name = "Section4";
            this.Section4.Size = new System.Drawing.Size(732, 30);
            this.Section4.TabIndex = 3;
            this.Section4.Text = "vNavPaneItem4";
            this.Section4.TooltipText = "d) Del 1 - Årsredovisningen - behov av att lämna upplysningar";
            // 
            // radio_section4_need_for_information
            // 
            this.radio_section4_need_for_information.AutoSize = true;
            this.radio_section4_need_for_information.Location = new System.Drawing.Point(14, 39);
            this.radio_section4_need_for_information.Name = "radio_section4_need_for_information";
            this.radio_section4_need_for_information.Size = new System.Drawing.Size(273, 17);
            this.radio_section4_need_for_information.TabIndex = 15;
            this.radio_section4_need_for_information.TabStop = true;
            this.radio_section4_need_for_information.Text = "Det finns anledning att lämna upplysningar till läsaren";
            this.radio_section4_need_for_information.UseVisualStyleBackColor = true;
            this.radio_section4_need_for_information.CheckedChanged += new System.EventHandler(this.radio_section4_need_for_information_CheckedChanged);
            this.radio_section4_need_for_information.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section4_no_need_for_information
            // 
            this.radio_section4_no_need_for_information.AutoSize = true;
            this.radio_section4_no_need_for_information.Location = new System.Drawing.Point(14, 16);
            this.radio_section4_no_need_for_information.Name = "radio_section4_no_need_for_information";
            this.radio_section4_no_need_for_information.Size = new System.Drawing.Size(350, 17);
            this.radio_section4_no_need_for_information.TabIndex = 14;
            this.radio_section4_no_need_for_information.TabStop = true;
            this.radio_section4_no_need_for_information.Text = "Det finns ingen anledning att lämna ytterligare upplysningar till läsaren";
            this.radio_section4_no_need_for_information.UseVisualStyleBackColor = true;
            this.radio_section4_no_need_for_information.CheckedChanged += new System.EventHandler(this.radio_section4_no_need_for_information_CheckedChanged);
            this.radio_section4_no_need_for_information.Click += new System.EventHandler(this.SetDirty);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txt_section4_general_information);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.txt_section4_special_information);
            this.panel4.Location = new System.Drawing.Point(4, 68);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(708, 233);
            this.panel4.TabIndex = 16;
            this.panel4.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Övriga upplysningar";
            // 
            // txt_section4_general_information
            // 
            this.txt_section4_general_information.Location = new System.Drawing.Point(10, 142);
            this.txt_section4_general_information.Multiline = true;
            this.txt_section4_general_information.Name = "txt_section4_general_information";
            this.txt_section4_general_information.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section4_general_information.Size = new System.Drawing.Size(685, 71);
            this.txt_section4_general_information.TabIndex = 12;
            this.txt_section4_general_information.Click += new System.EventHandler(this.SetDirty);
            this.txt_section4_general_information.TextChanged += new System.EventHandler(this.txt_section4_general_information_TextChanged);
            this.txt_section4_general_information.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section4_general_information_KeyUp);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Upplysning av särskild betydelse";
            // 
            // txt_section4_special_information
            // 
            this.txt_section4_special_information.Location = new System.Drawing.Point(10, 31);
            this.txt_section4_special_information.Multiline = true;
            this.txt_section4_special_information.Name = "txt_section4_special_information";
            this.txt_section4_special_information.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section4_special_information.Size = new System.Drawing.Size(685, 71);
            this.txt_section4_special_information.TabIndex = 10;
            this.txt_section4_special_information.Click += new System.EventHandler(this.SetDirty);
            this.txt_section4_special_information.TextChanged += new System.EventHandler(this.txt_section4_special_information_TextChanged);
            this.txt_section4_special_information.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section4_special_information_KeyUp);
            // 
            // Section5
            // 
            this.Section5.BackColor = System.Drawing.Color.White;
            this.Section5.HeaderText = "e) Del 2 - Andra krav om lagar och författningar - resultatdisposition";
            // 
            // Section5.ItemPanel
            // 
            this.Section5.ItemPanel.AutoScroll = true;
            this.Section5.ItemPanel.Controls.Add(this.radio_section5_resultatdisposition_not_ok);
            this.Section5.ItemPanel.Controls.Add(this.radio_section5_resultatdisposition_neither_ok_or_not);
            this.Section5.ItemPanel.Controls.Add(this.radio_section5_resultatdisposition_ok);
            this.Section5.ItemPanel.Controls.Add(this.panel5);
            this.Section5.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section5.ItemPanel.Name = "ItemPanel";
            this.Section5.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section5.ItemPanel.TabIndex = 1;
            this.Section5.Location = new System.Drawing.Point(0, 457);
            this.Section5.Name = "Section5";
            this.Section5.Size = new System.Drawing.Size(732, 30);
            this.Section5.TabIndex = 4;
            this.Section5.Text = "vNavPaneItem5";
            this.Section5.TooltipText = "e) Del 2 - Andra krav om lagar och författningar - resultatdisposition";
            // 
            // radio_section5_resultatdisposition_not_ok
            // 
            this.radio_section5_resultatdisposition_not_ok.AutoSize = true;
            this.radio_section5_resultatdisposition_not_ok.Location = new System.Drawing.Point(249, 9);
            this.radio_section5_resultatdisposition_not_ok.Name = "radio_section5_resultatdisposition_not_ok";
            this.radio_section5_resultatdisposition_not_ok.Size = new System.Drawing.Size(173, 17);
            this.radio_section5_resultatdisposition_not_ok.TabIndex = 15;
            this.radio_section5_resultatdisposition_not_ok.TabStop = true;
            this.radio_section5_resultatdisposition_not_ok.Text = "Resultatdispositionen avstyrkes";
            this.radio_section5_resultatdisposition_not_ok.UseVisualStyleBackColor = true;
            this.radio_section5_resultatdisposition_not_ok.CheckedChanged += new System.EventHandler(this.radio_section5_resultatdisposition_not_ok_CheckedChanged);
            this.radio_section5_resultatdisposition_not_ok.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section5_resultatdisposition_neither_ok_or_not
            // 
            this.radio_section5_resultatdisposition_neither_ok_or_not.AutoSize = true;
            this.radio_section5_resultatdisposition_neither_ok_or_not.Location = new System.Drawing.Point(438, 8);
            this.radio_section5_resultatdisposition_neither_ok_or_not.Name = "radio_section5_resultatdisposition_neither_ok_or_not";
            this.radio_section5_resultatdisposition_neither_ok_or_not.Size = new System.Drawing.Size(267, 17);
            this.radio_section5_resultatdisposition_neither_ok_or_not.TabIndex = 14;
            this.radio_section5_resultatdisposition_neither_ok_or_not.TabStop = true;
            this.radio_section5_resultatdisposition_neither_ok_or_not.Text = "Resultatdispositionen kan varken till- eller avstyrkas";
            this.radio_section5_resultatdisposition_neither_ok_or_not.UseVisualStyleBackColor = true;
            this.radio_section5_resultatdisposition_neither_ok_or_not.CheckedChanged += new System.EventHandler(this.radio_section5_resultatdisposition_neither_ok_or_not_CheckedChanged);
            this.radio_section5_resultatdisposition_neither_ok_or_not.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section5_resultatdisposition_ok
            // 
            this.radio_section5_resultatdisposition_ok.AutoSize = true;
            this.radio_section5_resultatdisposition_ok.Location = new System.Drawing.Point(21, 9);
            this.radio_section5_resultatdisposition_ok.Name = "radio_section5_resultatdisposition_ok";
            this.radio_section5_resultatdisposition_ok.Size = new System.Drawing.Size(191, 17);
            this.radio_section5_resultatdisposition_ok.TabIndex = 11;
            this.radio_section5_resultatdisposition_ok.TabStop = true;
            this.radio_section5_resultatdisposition_ok.Text = "Resultatdispositionen kan tillstyrkas";
            this.radio_section5_resultatdisposition_ok.UseVisualStyleBackColor = true;
            this.radio_section5_resultatdisposition_ok.CheckedChanged += new System.EventHandler(this.radio_section5_resultatdisposition_ok_CheckedChanged);
            this.radio_section5_resultatdisposition_ok.Click += new System.EventHandler(this.SetDirty);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.txt_section5);
            this.panel5.Location = new System.Drawing.Point(7, 33);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(708, 235);
            this.panel5.TabIndex = 13;
            this.panel5.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(308, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Beskriv  anledningen till ditt val av resultatdispositions-uttalande:";
            // 
            // txt_section5
            // 
            this.txt_section5.Location = new System.Drawing.Point(13, 36);
            this.txt_section5.Multiline = true;
            this.txt_section5.Name = "txt_section5";
            this.txt_section5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section5.Size = new System.Drawing.Size(685, 71);
            this.txt_section5.TabIndex = 10;
            this.txt_section5.Click += new System.EventHandler(this.SetDirty);
            this.txt_section5.TextChanged += new System.EventHandler(this.txt_section5_Changed);
            this.txt_section5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section5_KeyUp);
            // 
            // Section6
            // 
            this.Section6.BackColor = System.Drawing.Color.White;
            this.Section6.HeaderText = "f) Del 2 - Andra krav om lagar och författningar - ansvarsfrihet";
            // 
            // Section6.ItemPanel
            // 
            this.Section6.ItemPanel.AutoScroll = true;
            this.Section6.ItemPanel.Controls.Add(this.groupBox2);
            this.Section6.ItemPanel.Controls.Add(this.label20);
            this.Section6.ItemPanel.Controls.Add(this.panel9);
            this.Section6.ItemPanel.Controls.Add(this.panel8);
            this.Section6.ItemPanel.Controls.Add(this.panel7);
            this.Section6.ItemPanel.Controls.Add(this.label15);
            this.Section6.ItemPanel.Controls.Add(this.label14);
            this.Section6.ItemPanel.Controls.Add(this.label13);
            this.Section6.ItemPanel.Controls.Add(this.panel6);
            this.Section6.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section6.ItemPanel.Name = "ItemPanel";
            this.Section6.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section6.ItemPanel.TabIndex = 1;
            this.Section6.Location = new System.Drawing.Point(0, 487);
            this.Section6.Name = "Section6";
            this.Section6.Size = new System.Drawing.Size(732, 30);
            this.Section6.TabIndex = 5;
            this.Section6.Text = "vNavPaneItem6";
            this.Section6.TooltipText = "f) Del 2 - Andra krav om lagar och författningar - ansvarsfrihet";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_section6_ansvarsfrihet_not_ok);
            this.groupBox2.Controls.Add(this.radio_section6_ansvarsfrihet_neither_ok_or_not);
            this.groupBox2.Controls.Add(this.radio_section6_ansvarsfrihet_ok);
            this.groupBox2.Location = new System.Drawing.Point(11, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 88);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bedömning";
            // 
            // radio_section6_ansvarsfrihet_not_ok
            // 
            this.radio_section6_ansvarsfrihet_not_ok.AutoSize = true;
            this.radio_section6_ansvarsfrihet_not_ok.Location = new System.Drawing.Point(13, 65);
            this.radio_section6_ansvarsfrihet_not_ok.Name = "radio_section6_ansvarsfrihet_not_ok";
            this.radio_section6_ansvarsfrihet_not_ok.Size = new System.Drawing.Size(134, 17);
            this.radio_section6_ansvarsfrihet_not_ok.TabIndex = 2;
            this.radio_section6_ansvarsfrihet_not_ok.TabStop = true;
            this.radio_section6_ansvarsfrihet_not_ok.Text = "Ansvarsfrihet avstyrkes";
            this.radio_section6_ansvarsfrihet_not_ok.UseVisualStyleBackColor = true;
            this.radio_section6_ansvarsfrihet_not_ok.CheckedChanged += new System.EventHandler(this.radio_section6_ansvarsfrihet_not_ok_CheckedChanged);
            this.radio_section6_ansvarsfrihet_not_ok.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section6_ansvarsfrihet_neither_ok_or_not
            // 
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.AutoSize = true;
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.Location = new System.Drawing.Point(13, 42);
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.Name = "radio_section6_ansvarsfrihet_neither_ok_or_not";
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.Size = new System.Drawing.Size(228, 17);
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.TabIndex = 1;
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.TabStop = true;
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.Text = "Ansvarsfrihet kan varken till- eller avstyrkas";
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.UseVisualStyleBackColor = true;
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.CheckedChanged += new System.EventHandler(this.radio_section6_ansvarsfrihet_neither_ok_or_not_CheckedChanged);
            this.radio_section6_ansvarsfrihet_neither_ok_or_not.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section6_ansvarsfrihet_ok
            // 
            this.radio_section6_ansvarsfrihet_ok.AutoSize = true;
            this.radio_section6_ansvarsfrihet_ok.Location = new System.Drawing.Point(13, 19);
            this.radio_section6_ansvarsfrihet_ok.Name = "radio_section6_ansvarsfrihet_ok";
            this.radio_section6_ansvarsfrihet_ok.Size = new System.Drawing.Size(152, 17);
            this.radio_section6_ansvarsfrihet_ok.TabIndex = 0;
            this.radio_section6_ansvarsfrihet_ok.TabStop = true;
            this.radio_section6_ansvarsfrihet_ok.Text = "Ansvarsfrihet kan tillstyrkas";
            this.radio_section6_ansvarsfrihet_ok.UseVisualStyleBackColor = true;
            this.radio_section6_ansvarsfrihet_ok.CheckedChanged += new System.EventHandler(this.radio_section6_ansvarsfrihet_ok_CheckedChanged);
            this.radio_section6_ansvarsfrihet_ok.Click += new System.EventHandler(this.SetDirty);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(19, 9);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Rekvisit";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.radio_4_3);
            this.panel9.Controls.Add(this.radio_4_2);
            this.panel9.Controls.Add(this.radio_4_1);
            this.panel9.Controls.Add(this.label19);
            this.panel9.Location = new System.Drawing.Point(11, 131);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(702, 33);
            this.panel9.TabIndex = 6;
            // 
            // radio_4_3
            // 
            this.radio_4_3.AutoSize = true;
            this.radio_4_3.Location = new System.Drawing.Point(651, 12);
            this.radio_4_3.Name = "radio_4_3";
            this.radio_4_3.Size = new System.Drawing.Size(14, 13);
            this.radio_4_3.TabIndex = 3;
            this.radio_4_3.UseVisualStyleBackColor = true;
            this.radio_4_3.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_4_2
            // 
            this.radio_4_2.AutoSize = true;
            this.radio_4_2.Checked = true;
            this.radio_4_2.Location = new System.Drawing.Point(601, 12);
            this.radio_4_2.Name = "radio_4_2";
            this.radio_4_2.Size = new System.Drawing.Size(14, 13);
            this.radio_4_2.TabIndex = 2;
            this.radio_4_2.TabStop = true;
            this.radio_4_2.UseVisualStyleBackColor = true;
            this.radio_4_2.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_4_1
            // 
            this.radio_4_1.AutoSize = true;
            this.radio_4_1.Location = new System.Drawing.Point(553, 12);
            this.radio_4_1.Name = "radio_4_1";
            this.radio_4_1.Size = new System.Drawing.Size(14, 13);
            this.radio_4_1.TabIndex = 1;
            this.radio_4_1.UseVisualStyleBackColor = true;
            this.radio_4_1.Click += new System.EventHandler(this.SetDirty);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(396, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Finns det ett tydligt orsakssamband mellan händelsen och den uppkomna skadan?";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.radio_3_3);
            this.panel8.Controls.Add(this.radio_3_2);
            this.panel8.Controls.Add(this.radio_3_1);
            this.panel8.Controls.Add(this.label18);
            this.panel8.Location = new System.Drawing.Point(11, 97);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(702, 33);
            this.panel8.TabIndex = 5;
            // 
            // radio_3_3
            // 
            this.radio_3_3.AutoSize = true;
            this.radio_3_3.Location = new System.Drawing.Point(651, 12);
            this.radio_3_3.Name = "radio_3_3";
            this.radio_3_3.Size = new System.Drawing.Size(14, 13);
            this.radio_3_3.TabIndex = 3;
            this.radio_3_3.UseVisualStyleBackColor = true;
            this.radio_3_3.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_3_2
            // 
            this.radio_3_2.AutoSize = true;
            this.radio_3_2.Checked = true;
            this.radio_3_2.Location = new System.Drawing.Point(601, 12);
            this.radio_3_2.Name = "radio_3_2";
            this.radio_3_2.Size = new System.Drawing.Size(14, 13);
            this.radio_3_2.TabIndex = 2;
            this.radio_3_2.TabStop = true;
            this.radio_3_2.UseVisualStyleBackColor = true;
            this.radio_3_2.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_3_1
            // 
            this.radio_3_1.AutoSize = true;
            this.radio_3_1.Location = new System.Drawing.Point(553, 12);
            this.radio_3_1.Name = "radio_3_1";
            this.radio_3_1.Size = new System.Drawing.Size(14, 13);
            this.radio_3_1.TabIndex = 1;
            this.radio_3_1.UseVisualStyleBackColor = true;
            this.radio_3_1.Click += new System.EventHandler(this.SetDirty);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(252, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Har skadan skett pga oaktsamhet eller vårdslöshet?";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.radio_2_3);
            this.panel7.Controls.Add(this.radio_2_2);
            this.panel7.Controls.Add(this.radio_2_1);
            this.panel7.Controls.Add(this.label17);
            this.panel7.Location = new System.Drawing.Point(10, 63);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(702, 33);
            this.panel7.TabIndex = 4;
            // 
            // radio_2_3
            // 
            this.radio_2_3.AutoSize = true;
            this.radio_2_3.Location = new System.Drawing.Point(651, 12);
            this.radio_2_3.Name = "radio_2_3";
            this.radio_2_3.Size = new System.Drawing.Size(14, 13);
            this.radio_2_3.TabIndex = 3;
            this.radio_2_3.UseVisualStyleBackColor = true;
            this.radio_2_3.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_2_2
            // 
            this.radio_2_2.AutoSize = true;
            this.radio_2_2.Checked = true;
            this.radio_2_2.Location = new System.Drawing.Point(601, 12);
            this.radio_2_2.Name = "radio_2_2";
            this.radio_2_2.Size = new System.Drawing.Size(14, 13);
            this.radio_2_2.TabIndex = 2;
            this.radio_2_2.TabStop = true;
            this.radio_2_2.UseVisualStyleBackColor = true;
            this.radio_2_2.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_2_1
            // 
            this.radio_2_1.AutoSize = true;
            this.radio_2_1.Location = new System.Drawing.Point(553, 12);
            this.radio_2_1.Name = "radio_2_1";
            this.radio_2_1.Size = new System.Drawing.Size(14, 13);
            this.radio_2_1.TabIndex = 1;
            this.radio_2_1.UseVisualStyleBackColor = true;
            this.radio_2_1.Click += new System.EventHandler(this.SetDirty);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(221, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Har styrelseledamot eller VD orsakat skadan?";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(600, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Nej";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(633, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Kan ej avgöra";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(558, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Ja";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radio_1_3);
            this.panel6.Controls.Add(this.radio_1_2);
            this.panel6.Controls.Add(this.radio_1_1);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Location = new System.Drawing.Point(10, 29);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(702, 33);
            this.panel6.TabIndex = 0;
            // 
            // radio_1_3
            // 
            this.radio_1_3.AutoSize = true;
            this.radio_1_3.Location = new System.Drawing.Point(651, 12);
            this.radio_1_3.Name = "radio_1_3";
            this.radio_1_3.Size = new System.Drawing.Size(14, 13);
            this.radio_1_3.TabIndex = 3;
            this.radio_1_3.UseVisualStyleBackColor = true;
            this.radio_1_3.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_1_2
            // 
            this.radio_1_2.AutoSize = true;
            this.radio_1_2.Checked = true;
            this.radio_1_2.Location = new System.Drawing.Point(601, 12);
            this.radio_1_2.Name = "radio_1_2";
            this.radio_1_2.Size = new System.Drawing.Size(14, 13);
            this.radio_1_2.TabIndex = 2;
            this.radio_1_2.TabStop = true;
            this.radio_1_2.UseVisualStyleBackColor = true;
            this.radio_1_2.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_1_1
            // 
            this.radio_1_1.AutoSize = true;
            this.radio_1_1.Location = new System.Drawing.Point(553, 12);
            this.radio_1_1.Name = "radio_1_1";
            this.radio_1_1.Size = new System.Drawing.Size(14, 13);
            this.radio_1_1.TabIndex = 1;
            this.radio_1_1.UseVisualStyleBackColor = true;
            this.radio_1_1.Click += new System.EventHandler(this.SetDirty);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(148, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Har skada åsamkats bolaget?";
            // 
            // Section7
            // 
            this.Section7.BackColor = System.Drawing.Color.White;
            this.Section7.HeaderText = "g) Del 2 - Andra krav om lagar och författningar - anmärkning";
            // 
            // Section7.ItemPanel
            // 
            this.Section7.ItemPanel.AutoScroll = true;
            this.Section7.ItemPanel.Controls.Add(this.radio_section7_remarks);
            this.Section7.ItemPanel.Controls.Add(this.radio_section7_no_remarks);
            this.Section7.ItemPanel.Controls.Add(this.panel10);
            this.Section7.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section7.ItemPanel.Name = "ItemPanel";
            this.Section7.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section7.ItemPanel.TabIndex = 1;
            this.Section7.Location = new System.Drawing.Point(0, 517);
            this.Section7.Name = "Section7";
            this.Section7.Size = new System.Drawing.Size(732, 30);
            this.Section7.TabIndex = 6;
            this.Section7.Text = "vNavPaneItem7";
            this.Section7.TooltipText = "g) Del 2 - Andra krav om lagar och författningar - anmärkning";
            // 
            // radio_section7_remarks
            // 
            this.radio_section7_remarks.AutoSize = true;
            this.radio_section7_remarks.Location = new System.Drawing.Point(21, 40);
            this.radio_section7_remarks.Name = "radio_section7_remarks";
            this.radio_section7_remarks.Size = new System.Drawing.Size(168, 17);
            this.radio_section7_remarks.TabIndex = 15;
            this.radio_section7_remarks.TabStop = true;
            this.radio_section7_remarks.Text = "Anmärkningar behöver lämnas";
            this.radio_section7_remarks.UseVisualStyleBackColor = true;
            this.radio_section7_remarks.CheckedChanged += new System.EventHandler(this.radio_section7_remarks_CheckedChanged);
            this.radio_section7_remarks.Click += new System.EventHandler(this.SetDirty);
            // 
            // radio_section7_no_remarks
            // 
            this.radio_section7_no_remarks.AutoSize = true;
            this.radio_section7_no_remarks.Location = new System.Drawing.Point(21, 17);
            this.radio_section7_no_remarks.Name = "radio_section7_no_remarks";
            this.radio_section7_no_remarks.Size = new System.Drawing.Size(188, 17);
            this.radio_section7_no_remarks.TabIndex = 14;
            this.radio_section7_no_remarks.TabStop = true;
            this.radio_section7_no_remarks.Text = "Anmärkningar behöver inte lämnas";
            this.radio_section7_no_remarks.UseVisualStyleBackColor = true;
            this.radio_section7_no_remarks.CheckedChanged += new System.EventHandler(this.radio_section7_no_remarks_CheckedChanged);
            this.radio_section7_no_remarks.Click += new System.EventHandler(this.SetDirty);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.chkMultipleRemarks);
            this.panel10.Controls.Add(this.combo_section7_remarks);
            this.panel10.Controls.Add(this.label21);
            this.panel10.Controls.Add(this.txt_section7);
            this.panel10.Location = new System.Drawing.Point(11, 63);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(708, 226);
            this.panel10.TabIndex = 16;
            this.panel10.Visible = false;
            // 
            // chkMultipleRemarks
            // 
            this.chkMultipleRemarks.AutoSize = true;
            this.chkMultipleRemarks.Location = new System.Drawing.Point(13, 117);
            this.chkMultipleRemarks.Name = "chkMultipleRemarks";
            this.chkMultipleRemarks.Size = new System.Drawing.Size(500, 17);
            this.chkMultipleRemarks.TabIndex = 17;
            this.chkMultipleRemarks.Text = "Ovanstående text innehåller fler än en anmärkning (påverkar överskrift \"anmärkning" +
    "/anmärkningar\").";
            this.chkMultipleRemarks.UseVisualStyleBackColor = true;
            this.chkMultipleRemarks.Click += new System.EventHandler(this.SetDirty);
            // 
            // combo_section7_remarks
            // 
            this.combo_section7_remarks.FormattingEnabled = true;
            this.combo_section7_remarks.Location = new System.Drawing.Point(281, 7);
            this.combo_section7_remarks.Name = "combo_section7_remarks";
            this.combo_section7_remarks.Size = new System.Drawing.Size(417, 21);
            this.combo_section7_remarks.TabIndex = 13;
            this.combo_section7_remarks.SelectedIndexChanged += new System.EventHandler(this.combo_section7_remarks_SelectedIndexChanged);
            this.combo_section7_remarks.Click += new System.EventHandler(this.SetDirty);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(265, 13);
            this.label21.TabIndex = 11;
            this.label21.Text = "Beskriv bristerna. Du kan välja att utgå från textförslag:";
            // 
            // txt_section7
            // 
            this.txt_section7.Location = new System.Drawing.Point(13, 36);
            this.txt_section7.Multiline = true;
            this.txt_section7.Name = "txt_section7";
            this.txt_section7.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_section7.Size = new System.Drawing.Size(685, 71);
            this.txt_section7.TabIndex = 10;
            this.txt_section7.Click += new System.EventHandler(this.SetDirty);
            this.txt_section7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_section7_KeyUp);
            // 
            // Section8
            // 
            this.Section8.BackColor = System.Drawing.Color.White;
            this.Section8.HeaderText = "Resultat";
            // 
            // Section8.ItemPanel
            // 
            this.Section8.ItemPanel.AutoScroll = true;
            this.Section8.ItemPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Section8.ItemPanel.Controls.Add(this.tabControl1);
            this.Section8.ItemPanel.Location = new System.Drawing.Point(1, 30);
            this.Section8.ItemPanel.Name = "ItemPanel";
            this.Section8.ItemPanel.Size = new System.Drawing.Size(730, 0);
            this.Section8.ItemPanel.TabIndex = 1;
            this.Section8.Location = new System.Drawing.Point(0, 547);
            this.Section8.Name = "Section8";
            this.Section8.Size = new System.Drawing.Size(732, 30);
            this.Section8.TabIndex = 8;
            this.Section8.Text = "vNavPaneItem1";
            this.Section8.TooltipText = "Resultat";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_resultat_del1);
            this.tabControl1.Controls.Add(this.tab_resultat_del2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(730, 0);
            this.tabControl1.TabIndex = 0;
            // 
            // tab_resultat_del1
            // 
            this.tab_resultat_del1.Controls.Add(this.result_1OvrigUppT);
            this.tab_resultat_del1.Controls.Add(this.result_1OvrigUppR);
            this.tab_resultat_del1.Controls.Add(this.result_1SarskildUppT);
            this.tab_resultat_del1.Controls.Add(this.result_1SarskildUppR);
            this.tab_resultat_del1.Controls.Add(this.result_1UttT);
            this.tab_resultat_del1.Controls.Add(this.result_1UttR);
            this.tab_resultat_del1.Controls.Add(this.result_1GrundT);
            this.tab_resultat_del1.Controls.Add(this.result_1GrundR);
            this.tab_resultat_del1.Location = new System.Drawing.Point(4, 22);
            this.tab_resultat_del1.Name = "tab_resultat_del1";
            this.tab_resultat_del1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_resultat_del1.Size = new System.Drawing.Size(722, 0);
            this.tab_resultat_del1.TabIndex = 0;
            this.tab_resultat_del1.Text = "Del 1";
            this.tab_resultat_del1.UseVisualStyleBackColor = true;
            // 
            // result_1OvrigUppT
            // 
            this.result_1OvrigUppT.Location = new System.Drawing.Point(364, 164);
            this.result_1OvrigUppT.Multiline = true;
            this.result_1OvrigUppT.Name = "result_1OvrigUppT";
            this.result_1OvrigUppT.ReadOnly = true;
            this.result_1OvrigUppT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_1OvrigUppT.Size = new System.Drawing.Size(351, 105);
            this.result_1OvrigUppT.TabIndex = 7;
            this.result_1OvrigUppT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_1OvrigUppT_KeyUp);
            // 
            // result_1OvrigUppR
            // 
            this.result_1OvrigUppR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_1OvrigUppR.Location = new System.Drawing.Point(364, 141);
            this.result_1OvrigUppR.Name = "result_1OvrigUppR";
            this.result_1OvrigUppR.ReadOnly = true;
            this.result_1OvrigUppR.Size = new System.Drawing.Size(351, 20);
            this.result_1OvrigUppR.TabIndex = 6;
            // 
            // result_1SarskildUppT
            // 
            this.result_1SarskildUppT.Location = new System.Drawing.Point(364, 28);
            this.result_1SarskildUppT.Multiline = true;
            this.result_1SarskildUppT.Name = "result_1SarskildUppT";
            this.result_1SarskildUppT.ReadOnly = true;
            this.result_1SarskildUppT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_1SarskildUppT.Size = new System.Drawing.Size(351, 105);
            this.result_1SarskildUppT.TabIndex = 5;
            this.result_1SarskildUppT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_1SarskildUppT_KeyUp);
            // 
            // result_1SarskildUppR
            // 
            this.result_1SarskildUppR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_1SarskildUppR.Location = new System.Drawing.Point(364, 5);
            this.result_1SarskildUppR.Name = "result_1SarskildUppR";
            this.result_1SarskildUppR.ReadOnly = true;
            this.result_1SarskildUppR.Size = new System.Drawing.Size(351, 20);
            this.result_1SarskildUppR.TabIndex = 4;
            // 
            // result_1UttT
            // 
            this.result_1UttT.Location = new System.Drawing.Point(7, 164);
            this.result_1UttT.Multiline = true;
            this.result_1UttT.Name = "result_1UttT";
            this.result_1UttT.ReadOnly = true;
            this.result_1UttT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_1UttT.Size = new System.Drawing.Size(351, 105);
            this.result_1UttT.TabIndex = 3;
            this.result_1UttT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_1UttT_KeyUp);
            // 
            // result_1UttR
            // 
            this.result_1UttR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_1UttR.Location = new System.Drawing.Point(7, 141);
            this.result_1UttR.Name = "result_1UttR";
            this.result_1UttR.ReadOnly = true;
            this.result_1UttR.Size = new System.Drawing.Size(351, 20);
            this.result_1UttR.TabIndex = 2;
            // 
            // result_1GrundT
            // 
            this.result_1GrundT.Location = new System.Drawing.Point(7, 28);
            this.result_1GrundT.Multiline = true;
            this.result_1GrundT.Name = "result_1GrundT";
            this.result_1GrundT.ReadOnly = true;
            this.result_1GrundT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_1GrundT.Size = new System.Drawing.Size(351, 105);
            this.result_1GrundT.TabIndex = 1;
            this.result_1GrundT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_1GrundT_KeyUp);
            // 
            // result_1GrundR
            // 
            this.result_1GrundR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_1GrundR.Location = new System.Drawing.Point(7, 5);
            this.result_1GrundR.Name = "result_1GrundR";
            this.result_1GrundR.ReadOnly = true;
            this.result_1GrundR.Size = new System.Drawing.Size(351, 20);
            this.result_1GrundR.TabIndex = 0;
            // 
            // tab_resultat_del2
            // 
            this.tab_resultat_del2.Controls.Add(this.result_2AnmT);
            this.tab_resultat_del2.Controls.Add(this.result_2AnmR);
            this.tab_resultat_del2.Controls.Add(this.result_2UttT);
            this.tab_resultat_del2.Controls.Add(this.result_2UttR);
            this.tab_resultat_del2.Controls.Add(this.result_2GrundT);
            this.tab_resultat_del2.Controls.Add(this.result_2GrundR);
            this.tab_resultat_del2.Location = new System.Drawing.Point(4, 22);
            this.tab_resultat_del2.Name = "tab_resultat_del2";
            this.tab_resultat_del2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_resultat_del2.Size = new System.Drawing.Size(722, 0);
            this.tab_resultat_del2.TabIndex = 1;
            this.tab_resultat_del2.Text = "Del 2";
            this.tab_resultat_del2.UseVisualStyleBackColor = true;
            // 
            // result_2AnmT
            // 
            this.result_2AnmT.Location = new System.Drawing.Point(9, 218);
            this.result_2AnmT.Multiline = true;
            this.result_2AnmT.Name = "result_2AnmT";
            this.result_2AnmT.ReadOnly = true;
            this.result_2AnmT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_2AnmT.Size = new System.Drawing.Size(702, 55);
            this.result_2AnmT.TabIndex = 11;
            this.result_2AnmT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_2AnmT_KeyUp);
            // 
            // result_2AnmR
            // 
            this.result_2AnmR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_2AnmR.Location = new System.Drawing.Point(10, 191);
            this.result_2AnmR.Name = "result_2AnmR";
            this.result_2AnmR.ReadOnly = true;
            this.result_2AnmR.Size = new System.Drawing.Size(702, 20);
            this.result_2AnmR.TabIndex = 10;
            // 
            // result_2UttT
            // 
            this.result_2UttT.Location = new System.Drawing.Point(9, 129);
            this.result_2UttT.Multiline = true;
            this.result_2UttT.Name = "result_2UttT";
            this.result_2UttT.ReadOnly = true;
            this.result_2UttT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_2UttT.Size = new System.Drawing.Size(702, 55);
            this.result_2UttT.TabIndex = 9;
            this.result_2UttT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_2UttT_KeyUp);
            // 
            // result_2UttR
            // 
            this.result_2UttR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_2UttR.Location = new System.Drawing.Point(9, 101);
            this.result_2UttR.Name = "result_2UttR";
            this.result_2UttR.ReadOnly = true;
            this.result_2UttR.Size = new System.Drawing.Size(702, 20);
            this.result_2UttR.TabIndex = 8;
            // 
            // result_2GrundT
            // 
            this.result_2GrundT.Location = new System.Drawing.Point(9, 38);
            this.result_2GrundT.Multiline = true;
            this.result_2GrundT.Name = "result_2GrundT";
            this.result_2GrundT.ReadOnly = true;
            this.result_2GrundT.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.result_2GrundT.Size = new System.Drawing.Size(702, 55);
            this.result_2GrundT.TabIndex = 7;
            this.result_2GrundT.KeyUp += new System.Windows.Forms.KeyEventHandler(this.result_2GrundT_KeyUp);
            // 
            // result_2GrundR
            // 
            this.result_2GrundR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.result_2GrundR.Location = new System.Drawing.Point(9, 11);
            this.result_2GrundR.Name = "result_2GrundR";
            this.result_2GrundR.ReadOnly = true;
            this.result_2GrundR.Size = new System.Drawing.Size(702, 20);
            this.result_2GrundR.TabIndex = 6;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "bad.gif");
            this.imageList1.Images.SetKeyName(1, "good.gif");
            this.imageList1.Images.SetKeyName(2, "icon-info.gif");
            this.imageList1.Images.SetKeyName(3, "refresh.gif");
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.Location = new System.Drawing.Point(21, 32);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(222, 17);
            this.radioButton15.TabIndex = 12;
            this.radioButton15.TabStop = true;
            this.radioButton15.Text = "Resultatdispositionen kan inte godkännas";
            this.radioButton15.UseVisualStyleBackColor = true;
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.Location = new System.Drawing.Point(326, 57);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(267, 17);
            this.radioButton17.TabIndex = 14;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "Resultatdispositionen kan varken till- eller avstyrkas";
            this.radioButton17.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupResult);
            this.panel1.Controls.Add(this.btnNote);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 577);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(732, 50);
            this.panel1.TabIndex = 31;
            // 
            // groupResult
            // 
            this.groupResult.Controls.Add(this.btnUpdate);
            this.groupResult.Controls.Add(this.chk_edit_result);
            this.groupResult.Location = new System.Drawing.Point(9, 2);
            this.groupResult.Name = "groupResult";
            this.groupResult.Size = new System.Drawing.Size(228, 42);
            this.groupResult.TabIndex = 9;
            this.groupResult.TabStop = false;
            this.groupResult.Text = "Resultat";
            this.groupResult.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(137, 10);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(85, 30);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "Uppdatera";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // chk_edit_result
            // 
            this.chk_edit_result.AutoSize = true;
            this.chk_edit_result.Location = new System.Drawing.Point(10, 17);
            this.chk_edit_result.Name = "chk_edit_result";
            this.chk_edit_result.Size = new System.Drawing.Size(111, 17);
            this.chk_edit_result.TabIndex = 0;
            this.chk_edit_result.Text = "Redigera manuellt";
            this.chk_edit_result.UseVisualStyleBackColor = true;
            this.chk_edit_result.CheckedChanged += new System.EventHandler(this.chkResult_CheckedChanged);
            this.chk_edit_result.Click += new System.EventHandler(this.SetDirty);
            // 
            // btnNote
            // 
            this.btnNote.Location = new System.Drawing.Point(326, 12);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(85, 30);
            this.btnNote.TabIndex = 8;
            this.btnNote.Text = "Noteringar";
            this.btnNote.UseVisualStyleBackColor = true;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(410, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(85, 30);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "Hjälp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(610, 12);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(60, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<< Föreg";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 627);
            this.Controls.Add(this.vNavPane1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(748, 665);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(748, 665);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Guide för revisionsberättelse";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.vNavPane1.ResumeLayout(false);
            this.Section0.ItemPanel.ResumeLayout(false);
            this.Section0.ItemPanel.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Section1.ItemPanel.ResumeLayout(false);
            this.Section1.ItemPanel.PerformLayout();
            this.Section2.ItemPanel.ResumeLayout(false);
            this.Section2.ItemPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grp_section_2.ResumeLayout(false);
            this.grp_section_2.PerformLayout();
            this.Section3.ItemPanel.ResumeLayout(false);
            this.Section3.ItemPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grp_section_3.ResumeLayout(false);
            this.grp_section_3.PerformLayout();
            this.Section4.ItemPanel.ResumeLayout(false);
            this.Section4.ItemPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.Section5.ItemPanel.ResumeLayout(false);
            this.Section5.ItemPanel.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.Section6.ItemPanel.ResumeLayout(false);
            this.Section6.ItemPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.Section7.ItemPanel.ResumeLayout(false);
            this.Section7.ItemPanel.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.Section8.ItemPanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_resultat_del1.ResumeLayout(false);
            this.tab_resultat_del1.PerformLayout();
            this.tab_resultat_del2.ResumeLayout(false);
            this.tab_resultat_del2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupResult.ResumeLayout(false);
            this.groupResult.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
