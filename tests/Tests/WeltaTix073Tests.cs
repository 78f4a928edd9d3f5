using System;
using System.Collections.Generic;
using System.Linq;
using AuditPrint;
using Borland.Delphi;
using ISieImportControlServiceUnit;
using SieModelLedgerEntryUnit;
using SieModelPart2Unit;
using SieModelUnit;
using WeltaTix.Classes;
using WeltaTix.Modules.Imports.Sie;
using Xunit;
using SysUtils = Borland.Vcl.Units.SysUtils;

// 073's jobs through its classes that run without WPF: the SIE import control's checks as 001's importer calls them,
// its import history, the printout settings the shell gives 001's printouts, the print tree's node, the Office export toggle.
// (AuditApp's command queue and NetMessages do not load on Mono: BaseCommand has a WPF field, NetMessages shows WPF message boxes.)
public class WeltaTix073Tests
{
    static TDateTime D(int y, int m, int d) => SysUtils.EncodeDate((ushort)y, (ushort)m, (ushort)d);

    // the import control as 001's SIE importer takes it (App's start registers it with TServiceProvider)
    static ISieImportControlService Control() => new SieImportControl();

    // two years: 2024's opening balance carries 2023's closing; vouchers of 2024 given as (id, amount on 1910, amount on 3010)
    static TSieModel Model(params (string id, decimal cash, decimal sale)[] vouchers)
    {
        var m = new TSieModel(null);
        m.AddFinancialYear(0, D(2024, 1, 1), D(2024, 12, 31), TFinancialYearClosed.fycFalse);
        m.AddFinancialYear(-1, D(2023, 1, 1), D(2023, 12, 31), TFinancialYearClosed.fycTrue);
        m.AddAccountName("1910", "Kassa", false); m.AddAccountType("1910", TAccountType.Asset);
        m.AddAccountName("3010", "Försäljning", false); m.AddAccountType("3010", TAccountType.Income);
        m.AddClosingBalance(-1, "1910", 1000m, 0m, "");
        m.AddOpeningBalance(0, "1910", 1000m, 0m, "");
        foreach (var v in vouchers)
        {
            m.AddJournalEntry("A", "Kassa", v.id, "Försäljning", D(2024, 2, 1), D(2024, 2, 1), "", out _, out _);
            m.AddLedgerEntry("1910", "", D(2024, 2, 1), v.cash, 0m, "", TLedgerEntryStatus.lesNormal);
            m.AddLedgerEntry("3010", "", D(2024, 2, 1), v.sale, 0m, "", TLedgerEntryStatus.lesNormal);
        }
        return m;
    }

    [Fact]
    public void ImportChecks_PassAConsistentSieFile()
    {
        var control = Control();
        var m = Model(("1", 100m, -100m), ("2", 50m, -50m));
        var errors = new List<TSieImportError>();
        Assert.True(control.CheckSIEModelKTYP(errors, null, m));
        Assert.True(control.CheckSieModelBalance(errors, null, m));
        Assert.True(control.CheckJournalEntriesBalances(errors, null, m));
        Assert.Empty(errors);
    }

    [Fact]
    public void JournalInfo_ListsMissingAndDoubleVoucherNumbers_OnlyWhenAllAreNumbers()
    {
        var control = Control();
        var m = Model(("1", 1m, -1m), ("2", 1m, -1m), ("2", 1m, -1m), ("5", 1m, -1m), ("9", 1m, -1m));
        var info = control.GetJournalInfoList(m, m.FinancialYearCollection.GetLastFinancialYear().UniqueId2).Single();
        Assert.Equal(5, info.NoOfJournalEntries);
        Assert.Equal(new[] { "3", "4", "6-8" }, info.MissingJournalEntryIds);
        Assert.Equal(new[] { "2" }, info.DoubbleJournalEntryIds);
        m = Model(("1", 1m, -1m), ("x", 1m, -1m), ("5", 1m, -1m));
        info = control.GetJournalInfoList(m, m.FinancialYearCollection.GetLastFinancialYear().UniqueId2).Single();
        Assert.Empty(info.MissingJournalEntryIds);
    }

    [Fact]
    public void PrintoutSettings_TheSwedishShellNeverPutsTextCommentsInTheReport()
    {
        var generator = typeof(PrintReportGeneratorUnit.TPrintReportGenerator);
        Assert.True((new Reports().GetSettings(generator).Options & TAuditPrintOptions.apoPutTextCommentsInReport) != 0);
        var options = new ReportsSve().GetSettings(generator).Options;
        Assert.Equal(TAuditPrintOptions.apoCurrentYear | TAuditPrintOptions.apoLastYear | TAuditPrintOptions.apoEmptyNote | TAuditPrintOptions.apoManualCompanyType | TAuditPrintOptions.apoPrintHistory | TAuditPrintOptions.apoOriginalNote, options);
    }

    [Fact]
    public void ImportHistory_KeepsTheNewestImportWithItsErrorsInTheAuditFile_AndANewPeriodHidesIt()
    {
        var history = Control().NewImportHistory();
        var m = Model(("1", 100m, -90m));
        history.Add(new List<TSieImportError>(), false, "old.se", "Anna", "Fortnox", TImportMethod.imSieFile, "");
        history.Add(new List<TSieImportError> { new JournalEntryNotBalancedError("A1 Försäljning", 100m, 90m, 10m) }, false, "new.se", "Anna", "Fortnox",
            TImportMethod.imSieFile, "", D(2024, 1, 1), D(2024, 12, 31), 1, 2, D(2024, 2, 1), Control().GetJournalInfoList(m, m.FinancialYearCollection.GetLastFinancialYear().UniqueId2));
        var s = new Borland.Vcl.TMemoryStream();
        history.Write(s);
        s.Position = 0;
        var read = (ImportHistory)Control().NewImportHistory();
        read.Read(s);
        Assert.Equal("new.se", read.LatestImportedFile);
        Assert.Equal(new DateTime(2024, 12, 31), read.LatestImportPeriodEnd);
        var item = Assert.Single(read.ImportItems);
        Assert.Equal(10m, Assert.IsType<JournalEntryNotBalancedError>(Assert.Single(item.Errors)).Diff);
        Assert.Equal(2, Assert.Single(read.LatestDetailImportInfo).NoOfLedgerEntries);
        read.ConvertPeriod();
        Assert.Equal("", read.LatestImportedFile);
        Assert.False(read.LatestImportHasErrors);
    }

    [Fact]
    public void PrintTree_GetsANodeForTheImportControlOnly()
    {
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(MvNavigationTreeUnit.IFactoryPrintNode_Command), typeof(PrintNodeFactory)); // as App's start registers it
        var factory = (MvNavigationTreeUnit.IFactoryPrintNode_Command)DelphiUnityUnit.TDelphiUnity.GetInstance().Resolve(typeof(MvNavigationTreeUnit.IFactoryPrintNode_Command));
        var node = factory.CreatePrintNode(null, new MvNavigationTreeUnit.TCommandItemMd("ShowImportControlView", "Importkontroll", default, "{1}"));
        Assert.IsType<SieImportControlPrintNode>(node);
        Assert.Null(factory.CreatePrintNode(null, new MvNavigationTreeUnit.TCommandItemMd("ShowAccountBalanceView", "Saldon", default, "{2}")));
    }

    // the sign dialog's tree (its WPF window does not run here): a tick box sets its node's IsChecked, as the binding does
    [Fact]
    public void SignTree_TickingAGrandchild_RefreshesEveryAncestor()
    {
        var type = typeof(SieImportControl).Assembly.GetType("WeltaTix.Dialogs.CybeNognDlg.SignNode", true);
        object Node() => Activator.CreateInstance(type, true);
        object Add(object parent, object child) => type.GetMethod("Add").Invoke(parent, new[] { child });
        var isChecked = type.GetProperty("IsChecked");
        var root = Node();
        var folder = Add(root, Node());
        var sub = Add(folder, Node());
        var form = Add(sub, Node());
        var other = Add(folder, Node());
        type.GetMethod("Initialize").Invoke(root, null);
        isChecked.SetValue(form, true);
        Assert.Equal(true, isChecked.GetValue(sub));
        Assert.Null(isChecked.GetValue(folder));
        isChecked.SetValue(other, true);
        Assert.Equal(true, isChecked.GetValue(folder));
        Assert.Equal(true, isChecked.GetValue(root));
    }

    [Fact]
    public void OfficeExportVersion_TogglesTheStoredChoice()
    {
        DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(ExportToExcelUnit.IOfficeExport), typeof(OfficeExportImpl)); // as App's start registers it
        var office = (ExportToExcelUnit.IOfficeExport)DelphiUnityUnit.TDelphiUnity.GetInstance().Resolve(typeof(ExportToExcelUnit.IOfficeExport));
        bool before = office.UseOldFunctionVersion();
        office.ToggleUseOldFunctionVersion();
        Assert.NotEqual(before, office.UseOldFunctionVersion());
        office.ToggleUseOldFunctionVersion();
        Assert.Equal(before, office.UseOldFunctionVersion());
    }
}
