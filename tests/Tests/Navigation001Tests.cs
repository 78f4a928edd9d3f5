using System;
using System.Linq;
using AuditStorageUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's application as the program joins it (its WPF AuditApp does not run on Mono): a fresh audit file.</summary>
    static class Audit001
    {
        internal static AuditAppUnit.TAuditApp App => AuditAppUnit.Units.AuditAppUnit.AuditApp;

        /// <summary>A fresh audit file in the application started as 073 starts it (Host001), its key ratios loaded.</summary>
        internal static TAuditStorageUnit NewFile()
        {
            Host001.Start();
            if (App.ActiveStorageUnit != null) App.DeleteAll(false);
            var s = App.ForceActiveStorageUnit;
            s.KeyRatioManager.LoadDefaultKeyRatio(false, -1); // as reading the installation's file template does
            return s;
        }

        /// <summary>A new audit file as the program makes one (NewAppDocument: the template guide closed, the installation's templates).</summary>
        internal static TAuditStorageUnit NewAppFile()
        {
            Host001.Start();
            if (App.ActiveStorageUnit != null) App.DeleteAll(false);
            Assert.True(App.NewAppDocument());
            Host001.Idle(); // the shell goes idle: the documentation guide the template guide queued opens
            return App.ActiveStorageUnit;
        }

        /// <summary>A fresh file for 2023 whose key-ratio set (the file's own, beside it) holds one term with the year's value.</summary>
        internal static TAuditStorageUnit FileWithKeyRatio(string term, string name, double value) => FileWithKeyRatios((term, name, value));

        /// <summary>As FileWithKeyRatio, the set holding each of the terms with its value.</summary>
        internal static TAuditStorageUnit FileWithKeyRatios(params (string Term, string Name, double Value)[] terms)
        {
            var s = NewFile();
            string dir = System.IO.Path.GetDirectoryName(Temp("x")) + "/";
            Host001.Zip(dir + "KeyRatioResourceStrings:rsDefaultFileName", "KeyRatio", "default.xml", "<KeyRatioDefault Version=\"1\">" +
                string.Concat(terms.Select(t => "<KeyRatio><Term>" + t.Term + "</Term><Name>" + t.Name + "</Name><TypeOfUnit>Number</TypeOfUnit><Divider>1</Divider></KeyRatio>")) + "</KeyRatioDefault>");
            s.KeyRatioManager.PathToDefaultFile = dir;
            s.KeyRatioManager.LoadDefaultKeyRatio(false, -1);
            CompDataUnit.TCompData.SetFinancialYear(s, "2023-01-01", "2023-12-31");
            foreach (var t in terms)
                Assert.True(s.KeyRatioManager.UpdateCalculatedRow(new Borland.Delphi.TDateTime(2023, 1, 1), new Borland.Delphi.TDateTime(2023, 12, 31), t.Term, t.Value));
            return s;
        }

        internal static TMvFormItemMd Item(TAuditStorageUnit s, string model) => TMvFormItemMd.FindFormItemMd(model, s.GetTreeModel(true));

        internal static string Temp(string name)
        {
            string d = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "a001-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(d);
            return System.IO.Path.Combine(d, name);
        }

        /// <summary>What print sends to the printer: the Win32 stand-in's printer writes the printed pages as one PDF in
        /// WIN32STUB_PRINTDIR (a new folder here); its text, the letters in the PDF's WinAnsi encoding (Latin-1 for å, ä, ö).</summary>
        internal static string Printed(System.Action print)
        {
            string dir = System.IO.Path.GetDirectoryName(Temp("printer"));
            System.Environment.SetEnvironmentVariable("WIN32STUB_PRINTDIR", dir);
            try { print(); } finally { System.Environment.SetEnvironmentVariable("WIN32STUB_PRINTDIR", null); }
            return System.IO.File.ReadAllText(System.Linq.Enumerable.Single(System.IO.Directory.GetFiles(dir, "*.pdf")), System.Text.Encoding.GetEncoding("ISO-8859-1"));
        }
    }

    /// <summary>The user answering the program's questions (TMEPMessages): each with Answer, or as AnswerTo says; every message's number kept.</summary>
    internal class Answers : CYVEVIAMessagesUnit.IMEPMessages
    {
        public readonly System.Collections.Generic.List<int> Codes = new System.Collections.Generic.List<int>();
        public CYVEVIAMessagesUnit.TAskMsgResult Answer = CYVEVIAMessagesUnit.TAskMsgResult.Cancel;
        public Func<int, CYVEVIAMessagesUnit.TAskMsgResult> AnswerTo;
        public CYVEVIAMessagesUnit.TAskMsgResult AskMsg(int c, string m, string a, CYVEVIAMessagesUnit.TAskMsgBtn b, string h, CYVEVIAMessagesUnit.TAskMsgDefaultBtn d, bool s, ref bool dont) { Codes.Add(c); return AnswerTo != null ? AnswerTo(c) : Answer; }
        public void ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind k, int c, string m, string a, string h, bool s, ref bool dont) => Codes.Add(c);
    }

    /// <summary>001 navigation: the country's tree of audit documents (TBaseCountrySpecific.TreeFactory/Create*Data).</summary>
    [Collection("Licence")]
    public class Navigation001Tests
    {
        static string[] Captions(TMd md) => Enumerable.Range(0, md.ModelCount()).Select(i => ((TItemMd)md.GetModel(i)).Caption).ToArray();

        [Fact]
        public void SwedishFileGetsTheStagesWithTheirDocuments()
        {
            var s = Audit001.NewFile();
            TItemMd tree = s.GetTreeModel(true);
            Assert.Equal(new[] { "Grundläggande upplysningar", "Revision" }, Captions(tree));
            Assert.Equal(new[] { "Riskbedömning", "Riskhantering", "Avslutning", "Rapportering" }, Captions(tree.GetModel(1)));
            Assert.Equal("Bolagsuppgifter", Audit001.Item(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).Caption);
            Assert.NotNull(Audit001.Item(s, nameof(AuditReportSveDocumentUnit.TMvAuditReportSveModel)));
        }

        [Fact]
        public void DanishAndNorwegianTreesHoldTheirOwnStagesAndCompanyData()
        {
            var s = Audit001.NewFile();
            TItemMd dan = new CountrySpecificDanUnit.TDanCountrySpecific(s).TreeFactory();
            TItemMd nor = new CountrySpecificNorUnit.TNorCountrySpecific(s).TreeFactory();
            Assert.Equal(new[] { "Planlægning", "Udførelse", "Konklusion", "Rapportering" }, Captions(dan.GetModel(1)));
            Assert.Equal(new[] { "Planlegging", "Utførelse", "Konklusjon", "Rapportering" }, Captions(nor.GetModel(1)));
            Assert.Equal("Virksomhedsoplysninger", TMvFormItemMd.FindFormItemMd(nameof(MvFundamentalDataUnit.TMvFundamentalDataModel), dan).Caption);
            Assert.Equal("Selskapsopplysninger", TMvFormItemMd.FindFormItemMd(nameof(MvFundamentalDataUnit.TMvFundamentalDataModel), nor).Caption);
        }

        [Fact]
        public void ChosenDocumentIsShownInTheMainFormForEditing()
        {
            var s = Audit001.NewFile();
            var item = Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel));
            item.Execute();
            Assert.Same(s.AuditManager.InsertAuditMvModel(item.GetMvAddress()), Host001.Form.Model); // the document's view model, at its address
            Assert.False(((AuditMvViewUnit.TAuditMvViewOptions)Host001.Form.ShownOptions).ReadOnly); // the user may edit it
            Assert.Equal(item.Caption, Host001.Form.HeaderText);
        }

        /// <summary>073's tree node (NavigationTreeItemWrapper, which its TreeView shows and selects through bindings): it keeps
        /// only the item's address; chosen, it finds the item again and opens its document.</summary>
        [Fact]
        public void DocumentChosenInThe073TreeOpens()
        {
            var s = Audit001.NewFile();
            var item = Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel));
            var node = new WeltaTix.Classes.NavigationTreeItemWrapper(s, null, item);
            Assert.Equal(item.Caption, node.Caption);
            node.IsSelected = true;
            Assert.Same(s.AuditManager.InsertAuditMvModel(item.GetMvAddress()), Host001.Form.Model);
        }

        [Fact]
        public void DocumentsShowOnlyAtTheirAmountOfDocumentation()
        {
            var s = Audit001.NewFile();
            var fullOnly = Audit001.Item(s, nameof(MvDescriptionListUnit.TAI_VestedInterest));
            var limited = Audit001.Item(s, nameof(MvCompanyDescriptionUnit.TBusinessDescriptionModel));
            var guide = Audit001.Item(s, nameof(MvDocumentationGuideUnit.TMvDocumentationGuideModel)).FormDataNeeded();
            Assert.True(limited.GetVisible(s));
            Assert.False(fullOnly.GetVisible(s));
            ((TStrMd)guide.FindModel("amount-of-doc")).Value = "full";
            Assert.True(fullOnly.GetVisible(s));
            ((TStrMd)guide.FindModel("amount-of-doc")).Value = "minimal";
            Assert.False(limited.GetVisible(s));
        }

        [Fact]
        public void UnregisteredDocumentTypeCannotBeOpened()
        {
            var s = Audit001.NewFile();
            var item = (TMvFormItemMd)s.GetTreeModel(true).GetModel(0).AddModel(new TMvFormItemMd("TNoSuchModel", "Okänd", 0, "{00000000-0000-0000-0000-000000000001}", false, false, TItemType.itForm, true), true);
            var e = Assert.ThrowsAny<System.Exception>(() => item.FormDataNeeded());
            Assert.Contains("TNoSuchModel", e.Message);
        }

        static System.Collections.Generic.IEnumerable<TMvFormItemMd> FormItems(TMd md) => Enumerable.Range(0, md.ModelCount()).Select(md.GetModel).SelectMany(m => (m is TMvFormItemMd f ? new[] { f } : new TMvFormItemMd[0]).Concat(FormItems(m)));

        /// <summary>Each document of the three trees finds its model's address through its class reference's group and form id
        /// (TMvFormItemMd.GetMvAddress); left out: the Danish and Norwegian audit reports, which the first commit registers no form for.</summary>
        [Fact]
        public void EveryDocumentOfTheTreesGivesItsModelAddress()
        {
            var s = Audit001.NewFile();
            TItemMd dan = new CountrySpecificDanUnit.TDanCountrySpecific(s).TreeFactory();
            string[] open = { "TMvAuditReportDanModel", "TMvAuditReportNorModel" };
            var items = new[] { s.GetTreeModel(true), dan, new CountrySpecificNorUnit.TNorCountrySpecific(s).TreeFactory() }.SelectMany(FormItems)
                .Where(f => !open.Contains(f.AuditFormMdStr)).ToList();
            Assert.True(items.Count > 100);
            Assert.All(items, f => Assert.StartsWith("/root/years[1]/", f.GetMvAddress()));
            Assert.Equal("/root/years[1]/summary-review/followup", TMvFormItemMd.FindFormItemMd(nameof(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel), dan).GetMvAddress());
        }

        /// <summary>Every document of the Swedish tree opens (its model made, its checklist read from the installation's .xcl).</summary>
        [Fact]
        public void EveryDocumentOfTheSwedishTreeOpens()
        {
            var s = Audit001.NewFile();
            var items = FormItems(s.GetTreeModel(true)).ToList();
            Assert.True(items.Count > 100);
            Assert.All(items, f => Assert.NotNull(f.FormDataNeeded()));
        }

        [Fact]
        public void StoredAmountsOfDocumentationReadBackAndUnknownNamesAreDropped()
        {
            var c = CountrySpecificBaseUnit.TBaseCountrySpecific.ClassRef;
            var set = CountrySpecificBaseUnit.TBaseCountrySpecific.ConvertAmountOfDoc(c, "amLimited, amFull, amOkänd");
            Assert.Equal(TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull, set);
            Assert.Equal("amLimited,amFull", CountrySpecificBaseUnit.TBaseCountrySpecific.ConvertAmountOfDoc(c, set));
        }
    }
}
