using System.Collections.Generic;
using System.Linq;
using CompDataUnit;
using MvDescriptionListUnit;
using MvFundamentalDataViewUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's company data page and the independence pages as the program opens them, their fields bound by the
    /// pages' .dfm texts (src/MvFundamentalDataViewUnit, src/MvDescriptionListViewUnit, src/ExtentEndlessFrameUnit).</summary>
    [Collection("Licence")]
    public class FundamentalPages001Tests
    {
        /// <summary>The user fills in the company data page of a new file: what the fields take is what TCompData gives back and
        /// what the page prints; a contact person stored in the file (as the company register's import stores it) shows when
        /// the page is opened again.</summary>
        [Fact]
        public void CompanyDataTyped_IsTheFilesCompanyData_PrintedAndShownAgain()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel));
            var page = (TMvFundamentalDataFrame)view.Gui;
            MvPages001Tests.Type(page.ContactPerson_StrMvEdit, "Karin Lund");
            MvPages001Tests.Type(page.Address_Street_StrMvEdit, "Storgatan 12");
            MvPages001Tests.Type(page.Address_Town_StrMvEdit, "Kvarnbo");
            MvPages001Tests.Type(page.Email_StrMvEdit, "karin@kvarnbo.se");
            MvPages001Tests.Type(page.CompanyType_StrMvComboBox, "Aktiebolag");
            MvPages001Tests.Type(page.NoOf_A_Shares_IntMvEdit, "1000");

            Assert.Equal("Karin Lund", TCompData.GetContactPerson(s));
            Assert.Equal("Storgatan 12", TCompData.GetFirmAddress_Street(s));
            Assert.Equal("Kvarnbo", TCompData.GetFirmAddress_Town(s));
            Assert.Equal("karin@kvarnbo.se", TCompData.GetEmailAddr(s));
            Assert.Equal("Aktiebolag", TCompData.GetCompanyType(s));
            Assert.Equal(1000, TCompData.GetShares_NoOfAShares(s));
            string printed = Audit001.Printed(() => view.Print(false));
            foreach (var typed in new[] { "Karin Lund", "Storgatan 12", "Kvarnbo", "karin@kvarnbo.se", "Aktiebolag" })
                Assert.Contains("(" + typed + ")", printed);
            MvPages001Tests.Close(view);

            TCompData.SetContactPerson(s, "Per Holm");
            page = (TMvFundamentalDataFrame)MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).Gui;
            Assert.Equal("Per Holm", page.ContactPerson_StrMvEdit.Text);
            Assert.Equal("Kvarnbo", page.Address_Town_StrMvEdit.Text);
        }

        /// <summary>The user types a date into the company data page's date of registration (a TDateMvEdit) and leaves it: the
        /// program's date handler (TReDateFormatHandler, which 001's AuditAppUnit registers at the start) reads it by the date
        /// rules, so the file's date model holds that date, and the field shows it as the machine shows dates.</summary>
        [Fact]
        public void DateTyped_ReachesTheFilesDateModel()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel));
            var page = (TMvFundamentalDataFrame)view.Gui;
            MvPages001Tests.Type(page.DateMvEdit1, "2023-12-31");

            var md = (MvModelUnit.TDateMd)s.ModelManager.GetModelWithAddress("/root/years[1]/fundamentaldata/fundamental data/" + page.DateMvEdit1.Address);
            Assert.Equal(new System.DateTime(2023, 12, 31), md.Value.ToDateTime());
            Assert.Equal(md.Value, TCompData.GetParentRegDate(s)); // as the program reads it
            Assert.Equal(Borland.Vcl.Units.SysUtils.DateToStr(md.Value), page.DateMvEdit1.Text);
            MvPages001Tests.Close(view);
        }

        /// <summary>A text that the date rules read as no date (a day the month lacks) is refused when the user leaves the
        /// field: the edit reports it (the page sets no error handler), the model keeps its date and the field shows it again.
        /// An emptied field is no date: the model's date is cleared.</summary>
        [Fact]
        public void NoDateTyped_IsRefused_AnEmptiedFieldClearsTheDate()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel));
            var page = (TMvFundamentalDataFrame)view.Gui;
            MvPages001Tests.Type(page.DateMvEdit1, "2023-12-31");
            string shown = page.DateMvEdit1.Text;
            var e = Assert.Throws<System.Exception>(() => MvPages001Tests.Type(page.DateMvEdit1, "2023-02-30"));
            Assert.Equal(MvModelViewControlsUnit.Units.MvModelViewControlsUnit.ConvertTextToDateError, e.Message); // its resource string, hidden
            Assert.Equal(new System.DateTime(2023, 12, 31), TCompData.GetParentRegDate(s).ToDateTime());
            Assert.Equal(shown, page.DateMvEdit1.Text);

            MvPages001Tests.Type(page.DateMvEdit1, " ");
            Assert.Equal(0.0, TCompData.GetParentRegDate(s).Value);
            Assert.Equal("", page.DateMvEdit1.Text);
            MvPages001Tests.Close(view);
        }

        /// <summary>One page class shows the eight independence documents; each document's model makes only the elements of the
        /// panels it shows (the top list, the note, the number boxes, the extent list, the print-to flags). On each document a
        /// control left unbound addresses an element that document does not make (never an element of another kind), and no
        /// control is left unbound on all of them. The extent list is the assignment entry's, as after the user has opened it.</summary>
        [Fact]
        public void IndependencePages_LeaveUnboundOnlyWhatTheirDocumentDoesNotMake()
        {
            var s = Audit001.NewAppFile();
            Audit001.Item(s, nameof(MvAssignmentEntryUnit.TMvAssignmentEntryModel)).FormDataNeeded();
            IEnumerable<string> unboundOnAll = null;
            foreach (var model in new[] { nameof(TAI_VestedInterest), nameof(TAI_PartnerStanding), nameof(TAI_InternalScrutiny), nameof(TAI_Friendship),
                nameof(TAI_Fright), nameof(TAI_SelfInterest), nameof(TAI_Other), nameof(TAI_SummaryJudgement) })
            {
                var view = MvPages001Tests.Open(s, model);
                var unbound = MvPages001Tests.Unbound(view.Gui).ToList();
                Assert.All(unbound, u => Assert.EndsWith("-> none", u));
                unboundOnAll = unboundOnAll == null ? unbound : unboundOnAll.Intersect(unbound).ToList();
                MvPages001Tests.Close(view);
            }
            Assert.Empty(unboundOnAll);
        }
    }
}
