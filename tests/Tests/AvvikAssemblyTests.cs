extern alias avvik003;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AuditStorageUnit;
using CompDataUnit;
using MvModelUnit;
using QualifiedOpininionHandlerUnit;
using Xunit;
using frmMain = avvik003::AvvikRB.frmMain;

// 003 AvvikAssembly: the wizard as the control 073 hosts; it reads the company data from the active audit storage and
// saves its texts back into it.
[Collection("Licence")]
public class AvvikAssemblyTests
{
    static TAuditStorageUnit Storage;

    static frmMain Open()
    {
        Storage = Tests.Audit001.NewFile();
        TCompData.SetFirmName(Storage, "Test AB");
        TCompData.SetCompanyIdNo(Storage, "556677-8899");
        TCompData.SetFinancialYear(Storage, "2023-01-01", "2023-12-31");
        // The audit report form's data, with the qualified-opinion blocks under it, as LaunchDialog makes them
        TMd report = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(nameof(AuditReportSveDocumentUnit.TMvAuditReportSveModel), Storage.GetTreeModel(true)).FormDataNeeded();
        TQualifiedOpininionHandler.EstablishBasicMd(TQualifiedOpininionHandler.Meta.Instance, report);
        return new frmMain();
    }

    static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

    static void Errors(frmMain f, string text)
    {
        Get<RadioButton>(f, "radio_section1_errors").Checked = true;
        Get<TextBox>(f, "txt_section1").Text = text;
    }

    [Fact]
    public void ReadsCompanyDataFromTheAuditStorage()
    {
        using (var f = Open())
        {
            Assert.Equal("556677-8899", Get<TextBox>(f, "txtOrgNo").Text);
            Assert.Equal("Test AB", Get<TextBox>(f, "txtCompanyName").Text);
            Assert.Equal("2023-01-01", Get<TextBox>(f, "txtYearStartDate").Text);
            Assert.Equal("2023-12-31", Get<TextBox>(f, "txtYearEndDate").Text);
        }
    }

    [Fact]
    public void GoingConcernGetsItsOwnBlockInTheResult()
    {
        using (var f = Open())
        {
            Get<RadioButton>(f, "radio_section4_need_for_information").Checked = true;
            Get<TextBox>(f, "txt_section4_fortsatt_drift").Text = "Bolagets kortfristiga skulder överstiger dess tillgångar.";
            Call(f, "SetResult");
            Assert.Equal("Väsentlig osäkerhetsfaktor avseende antagandet om fortsatt drift", Get<TextBox>(f, "result_1FortsattDriftR").Text);
            Assert.Equal("Bolagets kortfristiga skulder överstiger dess tillgångar.", Get<TextBox>(f, "result_1FortsattDriftT").Text);
        }
    }

    [Fact]
    public void AutoGenerateTextWritesTheNotes()
    {
        string path = Path.Combine(Path.GetTempPath(), "avvikassembly-notes.txt");
        using (var f = Open())
        {
            Errors(f, "Varulagret är övervärderat.");
            f.AutoGenerateText(path);
            Assert.Contains("Varulagret är övervärderat.", File.ReadAllText(path, System.Text.Encoding.GetEncoding(1252)));
        }
    }

    [Fact]
    public void CloseSavesTheTextBlocksIntoTheAuditStorage()
    {
        using (var f = Open())
        {
            bool closed = false;
            f.CloseFormEvent += (s, e) => closed = true;
            Errors(f, "Varulagret är övervärderat.");
            Call(f, "btnClose_Click", null, EventArgs.Empty);
            TMd q = MvUtilsUnit.TMvUtil.GetModel(Storage, "/root/years[1]/report-data/audit-report-data/qualified-opininion");
            Assert.Equal("Grund för uttalanden", ((TStrMd)q.FindModel("m1-textblock", false)).Value); // one heading for every basis (Compile)
            Assert.True(((TBoolMd)q.FindModel("m1-use-block", false)).Value);
            Assert.Contains("Varulagret är övervärderat.", ((TStrMd)q.FindModel("m2-textblock", false)).Value);
            Assert.Contains("Varulagret är övervärderat.", ((TStrMd)q.FindModel("user-input", false)).Value);
            Assert.True(closed);
        }
    }

    // b) and c) both "not crucial" (income statement only): the basis gets both sections' own texts
    [Fact]
    public void NotCrucialErrorsInSectionsBAndCKeepBothBasisTexts()
    {
        using (var f = Open())
        {
            foreach (string n in new[] { "2", "3" })
            {
                Get<RadioButton>(f, "radio_section" + n + "_errors").Checked = true;
                Get<TextBox>(f, "txt_section" + n).Text = n == "2" ? "Varulagret är övervärderat." : "Kassan kunde inte räknas.";
                Get<RadioButton>(f, "radio_section" + n + "_no_crucial_error").Checked = true;
                Get<CheckBox>(f, "chk_section_" + n + "_RR").Checked = true;
                Get<CheckBox>(f, "chk_section_" + n + "_BR").Checked = false;
            }
            Call(f, "SetResult");
            Assert.Contains("Varulagret är övervärderat.", Get<TextBox>(f, "result_1GrundT").Text);
            Assert.Contains("Kassan kunde inte räknas.", Get<TextBox>(f, "result_1GrundT").Text);
        }
    }

    // e) profit disposition approved, f) discharge refused: the saved Del 2 prolog names both statements
    [Fact]
    public void DischargeRefusedGivesAWholePrologForDel2()
    {
        using (var f = Open())
        {
            f.CloseFormEvent += (s, e) => { };
            Get<RadioButton>(f, "radio_section5_resultatdisposition_ok").Checked = true;
            Get<RadioButton>(f, "radio_section6_ansvarsfrihet_not_ok").Checked = true;
            Call(f, "btnClose_Click", null, EventArgs.Empty);
            TMd q = MvUtilsUnit.TMvUtil.GetModel(Storage, "/root/years[1]/report-data/audit-report-data/qualified-opininion");
            Assert.EndsWith("som grund för mitt uttalande respektive mitt uttalande med avvikande mening.", ((TStrMd)q.FindModel("m16-textblock", false)).Value);
        }
    }

    // b) "not crucial": the RR/BR choice shows; the user keeps only BR, is told the profit disposition is refused too, and the
    // saved text refuses the balance sheet, not the income statement
    [Fact]
    public void NotCrucialErrorInSectionBShowsTheRrBrChoice_AndBrAloneRefusesTheBalanceSheet()
    {
        var shown = new List<string>();
        Tests.Sie001Tests.Answering(() =>
        {
            using (var host = new Form())
            {
                var f = Open();
                f.CloseFormEvent += (s, e) => host.Close();
                host.Controls.Add(f);
                host.Show();
                Call(f, "btnNext_Click", null, EventArgs.Empty);
                Get<RadioButton>(f, "radio_section1_no_errors").Checked = true;
                Call(f, "btnNext_Click", null, EventArgs.Empty);
                Get<RadioButton>(f, "radio_section2_errors").Checked = true;
                Get<TextBox>(f, "txt_section2").Text = "Varulagret är övervärderat.";
                Get<RadioButton>(f, "radio_section2_no_crucial_error").Checked = true;
                Assert.True(Get<CheckBox>(f, "chk_section_2_RR").Visible && Get<CheckBox>(f, "chk_section_2_BR").Visible);
                Get<CheckBox>(f, "chk_section_2_RR").Checked = false;
                Get<CheckBox>(f, "chk_section_2_BR").Checked = true;
                Call(f, "btnClose_Click", null, EventArgs.Empty);
            }
            return true;
        }, shown);
        Assert.Contains(shown, m => m.Contains("balansräkningen inte kan tillstyrkas"));
        TMd q = MvUtilsUnit.TMvUtil.GetModel(Storage, "/root/years[1]/report-data/audit-report-data/qualified-opininion");
        string texts = string.Join("\n", Enumerable.Range(1, 20).Select(i => ((TStrMd)q.FindModel("m" + i + "-textblock", false)).Value));
        Assert.Matches("avstyrker \\w+ att bolagsstämman fastställer balansräkningen", texts);
        Assert.DoesNotMatch("avstyrker \\w+ att bolagsstämman fastställer resultaträkningen", texts);
    }
}
