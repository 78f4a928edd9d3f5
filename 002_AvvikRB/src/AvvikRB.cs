/*
 * Starts a Windows Forms application, but first asks WMI who owns each running process with the
 * same executable name and exits quietly if the current Windows user already runs a copy. frmMain
 * is then run with or without the command-line arguments. frmNotes holds a TX Text Control editor
 * for notes. It loads the most recently written notes RTF file from the main form's TempDirectory
 * and saves it back on close, and on Enter it can open frmSpellCheck. frmSpellCheck splits text at
 * spaces and line breaks, checks each word with a Hunspell dictionary chosen in a combo box, and
 * replaces a picked suggestion either in the notes editor or in a named TextBox on the main form.
 */
using System;
using System.Collections;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Diagnostics;
using System.Reflection;
using TXTextControl;
using NHunspell;
using System.Collections.Generic;

namespace AvvikRB
{
    public partial class frmMain : Form
    {
    }

    /// <summary>
    /// Entry point holder; all startup work, including the single-instance check, happens inside
    /// one try block so any failure ends in a message box instead of an unhandled exception.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Main entry point for application
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Enables visual styles for the application.
                Application.EnableVisualStyles();
                
                // Sets the compatible state of the text renderer based on the DefaultCompatibleTextRenderingState setting
                Application.SetCompatibleTextRenderingDefault(false);

                /* Abort the program if the current user already has another instance of it running */
                Process[] processes = Process.GetProcessesByName
                   (Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location));

                string strNameOfCurrentUser = System.Convert.ToString
                    (System.Security.Principal.WindowsIdentity.GetCurrent().Name);
                string[] strFirstPart = strNameOfCurrentUser.Split('\\');
                string strUserCurrent = strFirstPart[strFirstPart.Length - 1];

                string strArg = "";
                // Counts running processes with this executable's name that belong to the current
                // user, this process included, so a value of 1 means only this instance.
                Int32 intCounter = 0;
                foreach (Process process in processes)
                {
                    // Each process is looked up again in Win32_Process by its id to read its
                    // owner.
                    ObjectQuery sq = new ObjectQuery
                            ("Select * From Win32_Process where ProcessId='" + process.Id + "'");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(sq);
                    // Only the first WMI result is looked at; both branches break, whether or not
                    // the owner matches.
                    foreach (ManagementObject oReturn in searcher.Get())
                    {
                        // GetOwner fills this array through its out parameters: index 0 receives
                        // the user name and index 1 the domain.
                        string[] strOwners = new string[2];
                        // GetOwner returns the name of the user as an out parm
                        oReturn.InvokeMethod("GetOwner", strOwners);
                        // A null owner becomes an empty string so the comparison below cannot fail
                        // on null.
                        strArg = strOwners[0] ?? "";
                        // Compared case-insensitively through ToLower, and without the domain, so
                        // a user with the same name in another domain also counts.
                        if (strUserCurrent.ToLower().Equals(strArg.ToLower()))
                        {
                            intCounter = intCounter + 1;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Because the count includes this process, more than one match means another copy
                // is already running for this user, and the program ends without showing anything.
                if (intCounter > 1)
                {
                    return;
                }

                // The arguments are only handed on when there are any; frmMain has a separate
                // constructor for each case.
                if (args.Length == 0)
                    Application.Run(new frmMain());
                else
                    Application.Run(new frmMain(args));
            }
            catch (Exception e)
            {
                // Any exception during startup or while the main form runs is shown as its bare
                // message, after which Main returns and the program ends.
                MessageBox.Show(e.Message);
            }
        }
    }
}

namespace AvvikRB.Properties
{
    /// <summary>
    /// Strongly typed access to the assembly's embedded resources named
    /// "AvvikRB.Properties.Resources".
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Cached ResourceManager; it stays null until the first read of ResourceManager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The first read builds the manager for this assembly's resource set; later reads
                // reuse the cached instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AvvikRB.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Holds a culture override for resource lookups; it is null until something assigns it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}

namespace AvvikRB.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// A single shared settings object, wrapped by Synchronized so that access from several
        /// threads goes through a synchronized wrapper.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

namespace AvvikRB
{
    /// <summary>
    /// Notes window: an RTF editor with rulers and a button bar, a button to rebuild notes from
    /// generated text, and a save-and-hide button.
    /// </summary>
    public class frmNotes : System.Windows.Forms.Form
	{
	    /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public because frmSpellCheck reads its text and changes its selection directly.
		/// </summary>
		public TXTextControl.TextControl textEditor;
		private TXTextControl.RulerBar rulerBar1;
		private TXTextControl.RulerBar rulerBar2;
		private TXTextControl.ButtonBar buttonBar1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnLoadAutoGeneratedNotes;

        /// <summary>
        /// Kept between key presses so an already open spell-check window can be reused instead of
        /// built again.
        /// </summary>
        private frmSpellCheck spellForm;
        /// <summary>
        /// Supplies the temp directory, file name prefix, spell-check checkbox, text generation and
        /// report saving used by this form.
        /// </summary>
        private frmMain mainForm;

        /// <summary>
        /// The ruler and button bars are attached after InitializeComponent, because only then do
        /// those controls exist.
        /// </summary>
        public frmNotes(frmMain fm)
		{
			InitializeComponent();

			textEditor.RulerBar = rulerBar2;
			textEditor.ButtonBar = buttonBar1;
			textEditor.VerticalRulerBar = rulerBar1;

            mainForm = fm;
		}
		
		/// <summary>
		/// Fills the editor from disk when the window is first loaded.
		/// </summary>
		private void frmNotes_Load(object sender, System.EventArgs e)
        {
            LoadFile();
        }
             
		/// <summary>
		/// The finalizer also saves, so notes are written even if the form is collected without the
		/// close button being used.
		/// </summary>
		~frmNotes()
        {
            SaveFile();
        }

		/// <summary>
		/// The form is hidden instead of closed, so this instance and its editor content can be
		/// shown again later.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
            SaveFile();

            this.Hide();
		}

		/// <summary>
		/// Spell checking runs only on Enter, only when the main form's checkbox is ticked, and
		/// only when the editor holds text.
		/// </summary>
		private void textControl1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ska stavningskontroll göras?
            if (e.KeyCode == Keys.Return && mainForm.chkSpellCheck.Checked && textEditor.Text != "")
            {
                // An open spell-check window is recognised only by its exact title text.
                bool boolFormExists = false;
                // Kolla så att inte formuläret med stavningskontroll redan ska visas
                FormCollection collection = Application.OpenForms;
                foreach (System.Windows.Forms.Form form in collection)
                {
                    if (form.Text == "Guide för revisionsberättelse - Kontrollera stavning")
                        boolFormExists = true;
                }

                // A new frmSpellCheck checks the editor text in its constructor, so its
                // MisspelledWordsExist is already set when read below.
                if (boolFormExists == false)
                {
                    spellForm = new frmSpellCheck(this);
                }

                // The window is shown only when at least one misspelled word was found; otherwise
                // it is closed at once.
                if (spellForm.MisspelledWordsExist==true)
                {
                    spellForm.Show();
                }
                else
                {
                    spellForm.Close();
                }
            }
		}

		/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.textEditor = new TXTextControl.TextControl();
            this.rulerBar1 = new TXTextControl.RulerBar();
            this.rulerBar2 = new TXTextControl.RulerBar();
            this.buttonBar1 = new TXTextControl.ButtonBar();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLoadAutoGeneratedNotes = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEditor
            // 
            this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditor.Font = new System.Drawing.Font("Arial", 10F);
            this.textEditor.Location = new System.Drawing.Point(25, 53);
            this.textEditor.Name = "textEditor";
            this.textEditor.Size = new System.Drawing.Size(878, 513);
            this.textEditor.TabIndex = 0;
            this.textEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textControl1_KeyUp);
            // 
            // rulerBar1
            // 
            this.rulerBar1.Alignment = TXTextControl.RulerBarAlignment.topRight;
            this.rulerBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.rulerBar1.Location = new System.Drawing.Point(0, 53);
            this.rulerBar1.Name = "rulerBar1";
            this.rulerBar1.Size = new System.Drawing.Size(25, 513);
            this.rulerBar1.TabIndex = 2;
            this.rulerBar1.Text = "rulerBar1";
            // 
            // rulerBar2
            // 
            this.rulerBar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.rulerBar2.Location = new System.Drawing.Point(0, 28);
            this.rulerBar2.Name = "rulerBar2";
            this.rulerBar2.Size = new System.Drawing.Size(903, 25);
            this.rulerBar2.TabIndex = 3;
            this.rulerBar2.Text = "rulerBar2";
            // 
            // buttonBar1
            // 
            this.buttonBar1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBar1.Location = new System.Drawing.Point(0, 0);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.Size = new System.Drawing.Size(903, 28);
            this.buttonBar1.TabIndex = 4;
            this.buttonBar1.Text = "buttonBar1";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(791, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 38);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Spara och stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLoadAutoGeneratedNotes);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 566);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(903, 61);
            this.panel1.TabIndex = 0;
            // 
            // btnLoadAutoGeneratedNotes
            // 
            this.btnLoadAutoGeneratedNotes.Location = new System.Drawing.Point(686, 11);
            this.btnLoadAutoGeneratedNotes.Name = "btnLoadAutoGeneratedNotes";
            this.btnLoadAutoGeneratedNotes.Size = new System.Drawing.Size(99, 38);
            this.btnLoadAutoGeneratedNotes.TabIndex = 2;
            this.btnLoadAutoGeneratedNotes.Text = "Uppdatera";
            this.btnLoadAutoGeneratedNotes.UseVisualStyleBackColor = true;
            this.btnLoadAutoGeneratedNotes.Click += new System.EventHandler(this.btnLoadAutoGeneratedNotes_Click);
            // 
            // frmNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 627);
            this.Controls.Add(this.textEditor);
            this.Controls.Add(this.rulerBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rulerBar2);
            this.Controls.Add(this.buttonBar1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(919, 665);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(919, 665);
            this.Name = "frmNotes";
            this.Text = "Guide för revisionsberättelse - Noteringar";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmNotes_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the notes from the template Noteringar.rtf in the working directory, has the
		/// main form write Notes.txt and appends that file as plain text in a new paragraph. With
		/// an empty editor this happens at once; otherwise it happens only when the user answers
		/// Yes, and No or Cancel leave the notes as they are.
		/// </summary>
		private void btnLoadAutoGeneratedNotes_Click(object sender, EventArgs e)
        {
            if (textEditor.Text == "")
            {
                textEditor.Load("Noteringar.rtf", StreamType.RichTextFormat);
                mainForm.AutoGenerateText("Notes.txt");
                textEditor.Append("Notes.txt", StreamType.PlainText, AppendSettings.StartWithNewParagraph);
            }
            else
            {
                DialogResult result = MessageBox.Show
                    ("Vill du ersätta gjorda noteringar?", "Guide för revisionsberättelse - Noteringar", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    textEditor.Load("Noteringar.rtf", StreamType.RichTextFormat);
                    mainForm.AutoGenerateText("Notes.txt");

                    textEditor.Append("Notes.txt", StreamType.PlainText, AppendSettings.StartWithNewParagraph);
                }
            }
        }

        /// <summary>
        /// Writes the notes to TempDirectory + cqFileMaskName + "Noteringar
        /// revisionsberättelse.rtf" and then asks the main form to save the report data. An empty
        /// editor is not saved, and neither is the report data.
        /// </summary>
        private void SaveFile()
        {
            try
            {
                if (textEditor.Text != "")
                {
                    textEditor.Save(mainForm.TempDirectory + mainForm.cqFileMaskName + "Noteringar revisionsberättelse.rtf", StreamType.RichTextFormat);
                    mainForm.SaveDataToAuditorsReport();
                }
            }
            catch (Exception e)
            {
                // A failed save is reported to the user but not rethrown, so closing or finalizing
                // goes on.
                MessageBox.Show("Det gick inte att spara noteringarna:\r\n" + e.Message, "Guide för revisionsberättelse - Noteringar");
                return;
            }
        }
        /// <summary>
        /// Collects every file whose path contains "Noteringar revisionsberättelse.rtf" in
        /// TempDirectory and in its direct subfolders (one level only), then loads the one written
        /// most recently.
        /// </summary>
        private void LoadFile()
        {
            ArrayList arrFilesFound = new ArrayList();
            string strLatestFile = "";
            try
            {
                // Check in current directory
                // ##########################
                string[] strFilesInCurrentDirectory = Directory.GetFiles(mainForm.TempDirectory);
                foreach (string strFile in strFilesInCurrentDirectory)
                {
                    if (strFile.Contains("Noteringar revisionsberättelse.rtf"))
                    {
                        arrFilesFound.Add(strFile);
                    }
                }

                // Subfolders
                // ##########
                string[] subDirectoryEntries = Directory.GetDirectories(mainForm.TempDirectory);
                foreach (string subDirectory in subDirectoryEntries)
                {
                    string[] strFilesInSubDirectory = Directory.GetFiles(subDirectory);
                    foreach (string strFile in strFilesInSubDirectory)
                    {
                        if (strFile.Contains("Noteringar revisionsberättelse.rtf"))
                        {
                            arrFilesFound.Add(strFile);
                        }
                    }
                }

                int intCounterFilesFound;
                DateTime dateInFile;
                DateTime dateInLatestFile;
                int intReturnValue;
                // Keeps the file with the latest last-write time; on equal times the
                // earlier-listed file stays. Example: times 10:00, 12:00, 11:00 give 12:00 after
                // the second file, and 11:00 compares lower, so 12:00 is loaded.
                for (intCounterFilesFound = 0; intCounterFilesFound < arrFilesFound.Count; intCounterFilesFound++)
                {
                    // First iteration
                    // ---------------
                    if (intCounterFilesFound == 0)
                    {
                        strLatestFile = arrFilesFound[intCounterFilesFound].ToString();
                    }
                    else
                    {   // Kollar om filen arrFilesFound[i] har ett senare datum än strLatestFile
                        dateInFile = File.GetLastWriteTime(arrFilesFound[intCounterFilesFound].ToString());
                        dateInLatestFile = File.GetLastWriteTime(strLatestFile);
                        intReturnValue = DateTime.Compare(dateInFile, dateInLatestFile);
                        if (intReturnValue > 0)
                        {
                            strLatestFile = arrFilesFound[intCounterFilesFound].ToString();
                        }
                    }
                }

                // Existing text is only replaced when the user answers Yes; No or Cancel keep it.
                if (textEditor.Text != "")
                {
                    DialogResult result = MessageBox.Show
                                            ("Vill du ersätta gjorda noteringar?", "Guide för revisionsberättelse - Noteringar", MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Yes)
                    {
                        textEditor.Load(strLatestFile, StreamType.RichTextFormat);
                    }
                }
                else
                { 
                    // With an empty editor the latest file is loaded without asking.
                    textEditor.Load(strLatestFile, StreamType.RichTextFormat);
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Spell-check window working on one of two text sources: the notes editor, or a named TextBox
    /// on the main form.
    /// </summary>
    public class frmSpellCheck : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced by a new Hunspell instance on each check, using the dictionary for the language
        /// chosen at that time.
        /// </summary>
        private Hunspell hunspell;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lstMisspelledWords;
        private System.Windows.Forms.ListBox lstSuggestions;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnReplaceWord;
        private frmNotes fn;
        private frmMain fm;
        private System.Windows.Forms.Button btnCheckSpelling;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Control found on the main form; ReplaceWord later writes corrected text back into it.
        /// </summary>
        private System.Windows.Forms.Control ctrl;
        /// <summary>
        /// Set to true when a check finds a misspelled word, and set back to false only when the
        /// last listed word has been replaced.
        /// </summary>
        public bool MisspelledWordsExist = false;
        private string strNameOfControl = "";
        /// <summary>
        /// Either "Notes" or "Main"; it decides where PerformSpellCheck reads text and where
        /// ReplaceWord writes.
        /// </summary>
        private string caller = "";

        /// <summary>
        /// fn and caller must be set before SelectedIndex, because setting it raises
        /// SelectedIndexChanged, which already runs a check; the explicit call afterwards checks
        /// again.
        /// </summary>
        public frmSpellCheck(frmNotes notesForm)
        {
            this.InitializeComponent();
            fn = notesForm;
            caller = "Notes";
            this.cboLanguage.SelectedIndex = 0; // Svenska
            this.PerformSpellCheck();
        }

        /// <summary>
        /// ControlName is the Name of the control to check, searched for below the main form's
        /// vNavPane1.
        /// </summary>
        public frmSpellCheck(frmMain mainForm, string ControlName)
        {
            this.InitializeComponent();
            fm = mainForm;
            caller = "Main";
            strNameOfControl = ControlName;
            this.cboLanguage.SelectedIndex = 0; // Svenska
            this.PerformSpellCheck();
        }

        /// <summary>
        /// Reruns the check and tells the user when no misspelled words were found.
        /// </summary>
        private void btnCheckSpelling_Click(object sender, System.EventArgs e)
        {
            PerformSpellCheck();
            if (this.lstMisspelledWords.Items.Count == 0)
            {
                MessageBox.Show("Inga felstavade ord hittades", "Guide för revisionsberättelse - Kontrollera stavning");
            }
        }

        /// <summary>
        /// Changing the language rechecks the text with the new dictionary.
        /// </summary>
        private void cboLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PerformSpellCheck();
        }

        /// <summary>
        /// Clears both lists, loads the dictionary matching the combo text (paths are relative to
        /// the working directory), and checks the text of the current source; unknown combo text
        /// falls back to Swedish.
        /// </summary>
        private void PerformSpellCheck()
        {
            this.lstMisspelledWords.Items.Clear();
            this.lstSuggestions.Items.Clear();

            switch (this.cboLanguage.Text)
            {
                case "Svenska":
                    hunspell = new Hunspell("./Ordlistor/sv_SE.aff", "./Ordlistor/sv_SE.dic");
                    break;
                case "Engelska (GB)":
                    hunspell = new Hunspell("./Ordlistor/en_GB.aff", "./Ordlistor/en_GB.dic");
                    break;
                case "Engelska (US)":
                    hunspell = new Hunspell("./Ordlistor/en_US.aff", "./Ordlistor/en_US.dic");
                    break;
                case "Tyska":
                    hunspell = new Hunspell("./Ordlistor/de_DE_igerman98.aff", "./Ordlistor/de_DE_igerman98.dic");
                    break;
                default:
                    hunspell = new Hunspell("./Ordlistor/sv_SE.aff", "./Ordlistor/sv_SE.dic");
                    break;
            }

            if (caller == "Notes")
            {
                Spell(fn.textEditor.Text);
            }

            // Only a control that is exactly a TextBox is checked; for any other control type both
            // lists stay empty.
            if (caller == "Main")
            {
                // OBS måste sökas i hela fliken, inte i hela formuläret
                ctrl = FindControl(fm.vNavPane1, strNameOfControl);
                if (ctrl.GetType() == typeof(System.Windows.Forms.TextBox))
                {
                    Spell(ctrl.Text);
                }
            }
        }

        private void Spell(string s)
        {
            int intStart = 0;
            int intSlut = 0;
            string strWord = "";
            // Space, CR, LF and the end of the text end a word. Each later substring starts at the previous separator,
            // and Trim removes it. For "Hej du ", i=3 gives "Hej", and i=6 gives " du", which
            // becomes "du".
            for (int i = 0; i <= s.Length; i++)
            {
                if (i == s.Length || IsSpaceRet(s[i]))
                {
                    // intSlut is the length of the piece, from the previous separator up to but
                    // not including the current one.
                    intSlut = i - intStart;
                    strWord = s.Substring(intStart, intSlut);
                    // Commas, quotes, brackets, colons, semicolons and full stops are removed
                    // everywhere in the piece, not only at its ends.
                    strWord = strWord.Replace(",", "");
                    strWord = strWord.Replace("\"", "");
                    strWord = strWord.Replace("(", "");
                    strWord = strWord.Replace(")", "");
                    strWord = strWord.Replace(":", "");
                    strWord = strWord.Replace(";", "");
                    strWord = strWord.Replace(".", "");
                    strWord = strWord.Trim();
                    // The next piece starts at this separator, which is why Trim above is needed.
                    intStart = i;

                    // Each failing occurrence is added, so a word misspelled twice appears twice
                    // in the list.
                    if (!hunspell.Spell(strWord))
                    {
                        MisspelledWordsExist = true;
                        lstMisspelledWords.Items.Add(strWord);
                    }
                }
            }
        }

        /// <summary>
        /// Only CR, LF and space end a word; tabs and other whitespace stay inside it.
        /// </summary>
        private static bool IsSpaceRet(char c)
        {
            return (c == '\r' || c == '\n' || c == ' ');
        }

        /// <summary>
        /// Returns the first control named target: root itself, then its direct children, then a
        /// recursive search from each grandchild, so a match higher up wins over a deeper one.
        /// Returns null when nothing matches.
        /// </summary>
        private static System.Windows.Forms.Control FindControl(System.Windows.Forms.Control root, string target)
        {
            if (root.Name.Equals(target)) return root;

            for (int i = 0; i < root.Controls.Count; i++)
            {
                if (root.Controls[i].Name.Equals(target)) return root.Controls[i];
            }

            for (int index = 0; index < root.Controls.Count; index++)
            {
                int q = 0;
                for (; q < root.Controls[index].Controls.Count; ++q)
                {
                    Control found = FindControl(root.Controls[index].Controls[q], target);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>
        /// This attribute lets the catch block below also catch corrupted-state exceptions raised
        /// from the native Hunspell code.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void lstMisspelledWords_Click(object sender, EventArgs e)
        {
            // Clicking a word selects its first occurrence in the notes editor and lists
            // Hunspell's suggestions for it.
            string strSelectedWord = lstMisspelledWords.Text;
            lstSuggestions.Items.Clear();

            SelectText(strSelectedWord);

            // Load suggestions
            if (strSelectedWord != "")
            {
                try
                {
                    List<string> strEnumSuggestions = hunspell.Suggest(strSelectedWord);

                    foreach (string strEnumVar in strEnumSuggestions)
                    {
                        lstSuggestions.Items.Add(strEnumVar);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kunde inte hitta stavningsförslag.\r\n" + ex.Message, "Guide för revisionsberättelse - Kontrollera stavning");
                }
            }
        }
		
		/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
			
		#region Windows Form Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.lstMisspelledWords = new System.Windows.Forms.ListBox();
            this.lstSuggestions = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReplaceWord = new System.Windows.Forms.Button();
            this.btnCheckSpelling = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lstMisspelledWords
            // 
            this.lstMisspelledWords.FormattingEnabled = true;
            this.lstMisspelledWords.Location = new System.Drawing.Point(15, 63);
            this.lstMisspelledWords.Name = "lstMisspelledWords";
            this.lstMisspelledWords.Size = new System.Drawing.Size(178, 264);
            this.lstMisspelledWords.TabIndex = 0;
            this.lstMisspelledWords.Click += new System.EventHandler(this.lstMisspelledWords_Click);
            // 
            // lstSuggestions
            // 
            this.lstSuggestions.FormattingEnabled = true;
            this.lstSuggestions.Location = new System.Drawing.Point(204, 63);
            this.lstSuggestions.Name = "lstSuggestions";
            this.lstSuggestions.Size = new System.Drawing.Size(179, 264);
            this.lstSuggestions.TabIndex = 1;
            this.lstSuggestions.DoubleClick += new System.EventHandler(this.lstSuggestions_DoubleClick);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(204, 378);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(179, 34);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Stäng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReplaceWord
            // 
            this.btnReplaceWord.Location = new System.Drawing.Point(204, 338);
            this.btnReplaceWord.Name = "btnReplaceWord";
            this.btnReplaceWord.Size = new System.Drawing.Size(179, 34);
            this.btnReplaceWord.TabIndex = 3;
            this.btnReplaceWord.Text = "Ersätt ord";
            this.btnReplaceWord.UseVisualStyleBackColor = true;
            this.btnReplaceWord.Click += new System.EventHandler(this.btnReplaceWord_Click);
            // 
            // btnCheckSpelling
            // 
            this.btnCheckSpelling.Location = new System.Drawing.Point(14, 338);
            this.btnCheckSpelling.Name = "btnCheckSpelling";
            this.btnCheckSpelling.Size = new System.Drawing.Size(179, 34);
            this.btnCheckSpelling.TabIndex = 4;
            this.btnCheckSpelling.Text = "Kontrollera stavning";
            this.btnCheckSpelling.UseVisualStyleBackColor = true;
            this.btnCheckSpelling.Click += new System.EventHandler(this.btnCheckSpelling_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Välj språk:";
            // 
            // cboLanguage
            // 
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Items.AddRange(new object[] {
            "Svenska",
            "Engelska (GB)",
            "Engelska (US)",
            "Tyska"});
            this.cboLanguage.Location = new System.Drawing.Point(74, 12);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(307, 21);
            this.cboLanguage.TabIndex = 6;
            this.cboLanguage.SelectedIndexChanged += new System.EventHandler(this.cboLanguage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Felstavade ord:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(201, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Stavningsförslag:";
            // 
            // frmSpellCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 420);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCheckSpelling);
            this.Controls.Add(this.btnReplaceWord);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstSuggestions);
            this.Controls.Add(this.lstMisspelledWords);
            this.Name = "frmSpellCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Guide för revisionsberättelse - Kontrollera stavning";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Double-clicking a suggestion does the same as the replace button.
        /// </summary>
        private void lstSuggestions_DoubleClick(object sender, EventArgs e)
        {
            this.ReplaceWord();
        }

        private void btnReplaceWord_Click(object sender, System.EventArgs e)
        {
            this.ReplaceWord();
        }

        /// <summary>
        /// Does nothing unless a suggestion is selected. In the notes editor the word is first
        /// selected again, and it is replaced only if the selection matches it exactly.
        /// </summary>
        private void ReplaceWord()
        {
            if (lstSuggestions.SelectedItem != null)
            {
                string strWordToCorrect = lstMisspelledWords.Text;

                if (caller == "Notes")
                {
                    this.SelectText(strWordToCorrect);
                    if (fn.textEditor.Selection.Text == strWordToCorrect)
                        fn.textEditor.Selection.Text = lstSuggestions.Text;
                }

                if (caller == "Main")
                {
                    // string.Replace changes every occurrence in the TextBox, including matches
                    // inside longer words.
                    string newText = ctrl.Text.Replace(strWordToCorrect, lstSuggestions.Text);
                    ctrl.Text = newText;
                }

                // The corrected word leaves the list; when none remain, the flag is reset and the
                // window closes.
                lstMisspelledWords.Items.RemoveAt(lstMisspelledWords.SelectedIndex);
                lstSuggestions.Items.Clear();

                if (lstMisspelledWords.Items.Count == 0)
                {
                    lstSuggestions.Items.Clear();
                    MisspelledWordsExist = false;
                    Close();
                }
            }
        }

        /// <summary>
        /// Only acts for the notes editor. Find searches from position 0 with matching case, so the
        /// first occurrence is always the one selected; a negative result means no match and
        /// nothing is selected.
        /// </summary>
        private void SelectText(string strToFind)
        {
            if (caller == "Notes")
            {
                ActiveForm.Select();
                int intFound = fn.textEditor.Find(strToFind, 0, FindOptions.MatchCase);
                if (intFound < 0)
                    return;
                fn.textEditor.Selection.Start = intFound;
                fn.textEditor.Selection.Length = strToFind.Length;
            }
        }

        /// <summary>
        /// Empties both lists before closing the window.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            lstMisspelledWords.Items.Clear();
            lstSuggestions.Items.Clear();
            this.Close();
        }
	}
}
