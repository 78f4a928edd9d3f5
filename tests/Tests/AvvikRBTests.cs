using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AvvikRB;
using Xunit;

// 002 AvvikRB.exe: the wizard driven in-process (its data files sit beside AvvikRB.exe, copied to this output); its windows
// are shown one at a time with 001's start of AvvikRB.exe, whose button a test clicks by its name.
[Collection("Licence")]
public class AvvikRBTests
{
    static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string Out = Path.Combine(Path.GetTempPath(), "avvikrb-test") + "/";

    static frmMain Open()
    {
        Directory.SetCurrentDirectory(Dir);
        Directory.CreateDirectory(Out);
        return new frmMain(new[] { "/SSN556677-8899", "/CONAME\"Test AB\"", "/STARTDT230101", "/STOPDT231231", "/PROFIT100000", "/DPATH" + Out });
    }

    static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

    static void Errors(frmMain f, string text)
    {
        Get<RadioButton>(f, "radio_section1_errors").Checked = true;
        Get<TextBox>(f, "txt_section1").Text = text;
    }

    [Fact]
    public void ReadsCompanyDataFromTheCommandLine()
    {
        using (var f = Open())
        {
            Assert.Equal("556677-8899", Get<TextBox>(f, "txtOrgNo").Text);
            Assert.Equal("\"Test AB\"", Get<TextBox>(f, "txtCompanyName").Text);
            Assert.Equal("2023-01-01", Get<TextBox>(f, "txtYearStartDate").Text);
            Assert.Equal("2023-12-31", Get<TextBox>(f, "txtYearEndDate").Text);
        }
    }

    // 001 passes that another auditor audited the year before: d)'s other information names that year
    [Fact]
    public void AnotherAuditorLastYearNamesThePreviousYearInSection4()
    {
        Directory.SetCurrentDirectory(Dir);
        using (var f = new frmMain(new[] { "/SSN556677-8899", "/CONAME\"Test AB\"", "/STARTDT230101", "/STOPDT231231", "/ANOTHERACCOUNTANTtrue", "/DATEPREVIOUSAUDITREPORT2023-03-15", "/DPATH" + Out }))
        {
            Assert.Contains("för räkenskapsåret 2022 har utförts av en annan revisor", Get<TextBox>(f, "txt_section4_general_information").Text);
        }
    }

    [Fact]
    public void ErrorsInSection1GiveAQualifiedOpinion()
    {
        using (var f = Open())
        {
            Errors(f, "Varulagret är övervärderat.");
            Call(f, "SetResult");
            Assert.Equal("Grund för uttalande med reservation", Get<TextBox>(f, "result_1GrundR").Text);
            Assert.Contains("Varulagret är övervärderat.", Get<TextBox>(f, "result_1GrundT").Text);
            Assert.Contains("rättvisande bild", Get<TextBox>(f, "result_1UttT").Text);
        }
    }

    // b) with an amount typed with öre after a decimal comma: the report gives the whole kronor
    [Fact]
    public void AmountWithADecimalCommaIsReportedInWholeKronor()
    {
        using (var f = Open())
        {
            Get<RadioButton>(f, "radio_section2_errors").Checked = true;
            Get<TextBox>(f, "txt_section2_amount").Text = "12500,50";
            Get<RadioButton>(f, "radio_section2_no_crucial_error").Checked = true;
            Get<TextBox>(f, "txt_section2").Text = "Varulagret är övervärderat.";
            Call(f, "SetResult");
            Assert.Contains("Felet bedöms uppgå till 12.500 kr.", Get<TextBox>(f, "result_1GrundT").Text);
        }
    }

    // b) and c) both not crucial: three basis headings, the reservation one dropped from the heading, and both texts kept
    [Fact]
    public void NotCrucialErrorsInBAndCKeepBothBasisTexts()
    {
        using (var f = Open())
        {
            Get<RadioButton>(f, "radio_section2_errors").Checked = true;
            Get<RadioButton>(f, "radio_section2_no_crucial_error").Checked = true;
            Get<TextBox>(f, "txt_section2").Text = "Varulagret är övervärderat.";
            Get<RadioButton>(f, "radio_section3_errors").Checked = true;
            Get<RadioButton>(f, "radio_section3_no_crucial_error").Checked = true;
            Get<TextBox>(f, "txt_section3").Text = "Kassan har inte kunnat inventeras.";
            Call(f, "SetResult");
            Assert.Equal("Grund för uttalande med avvikande mening respektive för att avstå från uttalande", Get<TextBox>(f, "result_1GrundR").Text);
            Assert.Contains("Varulagret är övervärderat.", Get<TextBox>(f, "result_1GrundT").Text);
            Assert.Contains("Kassan har inte kunnat inventeras.", Get<TextBox>(f, "result_1GrundT").Text);
        }
    }

    // f) discharge refused, e) approved: part 2's prolog names both opinions, each with its possessive
    [Fact]
    public void DischargeRefusedGivesAPart2PrologWithBothOpinions()
    {
        using (var f = Open())
        {
            Get<RadioButton>(f, "radio_section6_ansvarsfrihet_not_ok").Checked = true;
            Call(f, "SetResult");
            Assert.EndsWith(" uttalande respektive mitt uttalande med avvikande mening.", Get<string>(f, "del2_prolog"));
        }
    }

    [Fact]
    public void AutoGenerateTextWritesTheNotes()
    {
        using (var f = Open())
        {
            Errors(f, "Varulagret är övervärderat.");
            f.AutoGenerateText(Out + "Notes.txt");
            Assert.Contains("Varulagret är övervärderat.", File.ReadAllText(Out + "Notes.txt", System.Text.Encoding.GetEncoding(1252)));
        }
    }

    // The user's way through the accordion: "Nästa >>" from Information to a), each answer enabling the next
    // section up to Resultat, a section opened again by its header, then "Spara och stäng".
    [Fact]
    public void WizardWalksTheSectionsAndClosingSavesTheAnswers()
    {
        string xml = Out + "{27DAB73D-0CDA-4949-B8DB-7C0C4C822C99}" + "Innehåll revisionsberättelse.xml", kit = Path.GetTempPath() + "kit.dat";
        File.Delete(xml); File.Delete(kit);
        var f = Open();
        f.Show();
        var pane = Get<VIBlend.WinForms.Controls.vNavPane>(f, "vNavPane1");
        Assert.True(pane.Items[0].IsExpanded);
        Assert.True(pane.Items[0].Height > pane.Items[1].Height);
        Call(f, "btnNext_Click", null, EventArgs.Empty);
        Errors(f, "Varulagret är övervärderat.");
        foreach (string answer in new[] { "section2_no_errors", "section3_no_errors", "section4_no_need_for_information",
            "section5_resultatdisposition_ok", "section6_ansvarsfrihet_ok", "section7_no_remarks" })
        {
            Call(f, "btnNext_Click", null, EventArgs.Empty);
            Get<RadioButton>(f, "radio_" + answer).Checked = true;
        }
        Call(f, "btnNext_Click", null, EventArgs.Empty);
        Assert.True(pane.Items[8].IsExpanded);
        Assert.True(Get<GroupBox>(f, "groupResult").Visible);
        Label header = pane.Items[1].Controls.OfType<Label>().Single();
        header.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { EventArgs.Empty });
        Assert.True(pane.Items[1].IsExpanded && !pane.Items[8].IsExpanded);
        Call(f, "btnClose_Click", null, EventArgs.Empty);
        Application.DoEvents();
        Assert.Contains("Varulagret är övervärderat.", File.ReadAllText(xml));
        Assert.True(File.Exists(kit));
    }

    [Fact]
    public void NotesFormLoadsTemplateAppendsNotesAndSavesRtf()
    {
        using (var f = Open())
        using (var n = new frmNotes(f))
        {
            Errors(f, "Varulagret är övervärderat.");
            Call(n, "btnLoadAutoGeneratedNotes_Click", null, EventArgs.Empty);
            Assert.StartsWith("Noteringar", n.textEditor.Text);
            Assert.Contains("Varulagret är övervärderat.", n.textEditor.Text);
            Call(n, "SaveFile");
            Assert.Contains("Varulagret", File.ReadAllText(Out + f.cqFileMaskName + "Noteringar revisionsberättelse.rtf"));
        }
    }

    // The user turns the spell check on and ends a line in a) with Enter: Debian's Swedish dictionary takes the sentence; a
    // misspelt word is listed, and clicking it offers the right one
    [Fact]
    public void SpellCheckAcceptsSwedishAndOffersSuggestionsForAMisspeltWord()
    {
        using (var f = Open())
        {
            Get<CheckBox>(f, "chkSpellCheck").Checked = true;
            Errors(f, "Bolaget har inte någon större skuld\r\n");
            Call(f, "txt_section1_KeyUp", null, new KeyEventArgs(Keys.Return));
            Assert.False(Get<frmSpellCheck>(f, "sc").MisspelledWordsExist);
            Errors(f, "Bolaget har inte någon störe skuld\r\n");
            Call(f, "txt_section1_KeyUp", null, new KeyEventArgs(Keys.Return));
            using (var s = Get<frmSpellCheck>(f, "sc"))
            {
                var words = Get<ListBox>(s, "lstMisspelledWords");
                Assert.Equal(new object[] { "störe" }, words.Items.Cast<object>());
                words.SelectedIndex = 0;
                Call(s, "lstMisspelledWords_Click", null, EventArgs.Empty);
                Assert.Contains("större", Get<ListBox>(s, "lstSuggestions").Items.Cast<object>());
            }
        }
    }

    // The real start: Program.Main asks the WMI stand-in who owns each AvvikRB process, finds only this
    // user's own copy (Mono names other mono processes "mono-sgen") and opens the wizard's window.
    [Fact]
    public void StartCommandPassesTheSingleInstanceCheckAndShowsTheWizard()
    {
        var p = Process.Start(new ProcessStartInfo("mono", "AvvikRB.exe /SSN556677-8899 /CONAME\"Test AB\" /DPATH" + Out) { WorkingDirectory = Dir, UseShellExecute = false });
        try
        {
            string windows = "";
            for (int i = 0; i < 40 && !windows.Contains("\"Guide för revisionsberättelse\""); i++)
            {
                System.Threading.Thread.Sleep(500);
                windows = AuditApp001Tests.Run("xwininfo", "-root -tree");
            }
            Assert.Contains("\"Guide för revisionsberättelse\"", windows);
            Assert.False(p.HasExited);
        }
        finally { p.Kill(); }
    }
}
