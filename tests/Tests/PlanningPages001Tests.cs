using System.Collections.Generic;
using System.Reflection;
using Borland.Vcl.Units;
using GenericCheckListFrameUnit;
using MvModelUnit;
using MvPlanning_PreparationMeetingViewUnit;
using MvPlanning_SummaryViewUnit;
using MvPlanningUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's planning pages bound through their .dfm addresses: the planning summary (TMvPlanning_SummaryFrame) opened
    /// as the program opens it on a new file, its fields typed into as the user types, the values in the file's model and in the
    /// page's printout, and shown again when the page is reopened.</summary>
    [Collection("Licence")]
    public class PlanningPages001Tests
    {
        [Fact]
        public void SummaryPage_TypedMemosEditAndBoxReachTheModelAndPrintout_AndShowWhenReopened()
        {
            var s = Audit001.NewAppFile();
            // The user has been to the key-ratio page (its tree item executed makes its form data): the summary shows that
            // page's annotations in its key-ratio memo, the address the summary's printout reads them from.
            Audit001.Item(s, nameof(MvCompanyDescriptionUnit.TMvKeyRatioModel)).Execute();
            var messages = new List<string>();
            Dialogs.MessageHook = m => { messages.Add(m); return 0; };
            try
            {
                var view = MvPages001Tests.Open(s, nameof(TMvSummaryPlanningModel));
                var page = (TMvPlanning_SummaryFrame)view.Gui;
                Assert.Empty(MvPages001Tests.Unbound(page));
                MvPages001Tests.Type(page.MvMemo3, "Risk i lagret");
                MvPages001Tests.Type(page.MvMemo4, "Bedömning av kontroller");
                MvPages001Tests.Type(page.MvMemo5, "Urval av poster");
                MvPages001Tests.Type(page.MvMemo1, "Noteringar om strategin");
                MvPages001Tests.Type(page.StrMvEdit1, "Attest av fakturor");
                page.Print_to_PM_Conclusion_MvCheckBox.Toggle();
                Assert.Empty(messages); // no "Wrong model type at this address"

                var md = Audit001.Item(s, nameof(TMvSummaryPlanningModel)).FormDataNeeded();
                Assert.Equal("Risk i lagret", ((TStrMd)md.FindModel("risk")).Value);
                Assert.Equal("Bedömning av kontroller", ((TStrMd)md.FindModel("evaluation")).Value);
                Assert.Equal("Urval av poster", ((TStrMd)md.FindModel("selection")).Value);
                Assert.Equal("Noteringar om strategin", ((TStrMd)md.FindModel("annotations")).Value);
                Assert.Equal("Attest av fakturor", MvUtilsUnit.TMvUtil.GetGridCellStrValue(md, "controls-model-endless", "description-edit", 1));
                Assert.True(((TBoolMd)md.FindModel("add-to-pm")).Value);

                string printed = Audit001.Printed(() => view.Print(false));
                foreach (var text in new[] { "Risk i lagret", "Bedömning av kontroller", "Urval av poster", "Noteringar om strategin" })
                    Assert.Contains("(" + text + ")", printed);

                MvPages001Tests.Close(view);
                var again = (TMvPlanning_SummaryFrame)MvPages001Tests.Open(s, nameof(TMvSummaryPlanningModel)).Gui;
                Assert.Equal("Risk i lagret", again.MvMemo3.Text);
                Assert.Equal("Noteringar om strategin", again.MvMemo1.Text);
                Assert.Equal("Attest av fakturor", again.StrMvEdit1.Text);
                Assert.True(again.Print_to_PM_Conclusion_MvCheckBox.Checked);
            }
            finally { Dialogs.MessageHook = null; }
        }

        /// <summary>The planning meeting page makes its significant-events checklist as it opens (its Init, after InitGui). On a new
        /// file the switch is not offered (InitGui hides Panel7, where it sits) and the memo shows; a file whose meeting uses the
        /// checklist (the flag an older version stored, which the printout reads) shows the checklist, bound, in the memo's place
        /// (the switch's click handler sizing the panel to it: it threw while nothing made the checklist).</summary>
        [Fact]
        public void MeetingPageMakesItsChecklist_ShownWhereTheFileUsesIt()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TMvPreparationMeetingModel));
            var page = (TMvPlanning_PreparationMeetingFrame)view.Gui;
            var list = (TGenericCheckListFrame)typeof(TMvPlanning_PreparationMeetingFrame).GetField("FSignificantCheckList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            Assert.Same(page.Panel7, page.UseSignificantCheckListMvCheckBox.Parent);
            Assert.False(page.Panel7.Visible);
            Assert.False(list.Visible);
            Assert.True(page.SignificantMvMemo.Visible);
            MvPages001Tests.Close(view);

            var md = Audit001.Item(s, nameof(TMvPreparationMeetingModel)).FormDataNeeded();
            ((TBoolMd)md.FindModel("use-significant-checklist")).Value = true;
            page = (TMvPlanning_PreparationMeetingFrame)MvPages001Tests.Open(s, nameof(TMvPreparationMeetingModel)).Gui;
            list = (TGenericCheckListFrame)typeof(TMvPlanning_PreparationMeetingFrame).GetField("FSignificantCheckList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            Assert.True(page.UseSignificantCheckListMvCheckBox.Checked);
            Assert.True(list.Visible);
            Assert.False(page.SignificantMvMemo.Visible);
            Assert.Equal(list.Height, page.SignificantPanel.Height);
            Assert.Empty(MvPages001Tests.Unbound(page));
        }
    }
}
