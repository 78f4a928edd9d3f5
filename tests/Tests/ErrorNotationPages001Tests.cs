using System.Linq;
using System.Reflection;
using AuditMvViewUnit;
using Borland.Vcl;
using MvEndlessControlUnit;
using MvErrorNotationSummaryDocumentUnit;
using MvErrorNotationSummaryFrameUnit;
using MvErrorOnPostFormUnit;
using MvErrorOnPostUnit;
using MvModelUnit;
using MvUtilsUnit;
using MvWorkPaperUnit;
using MvWorkPaperViewUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's error notations: the errors the user enters on a work paper, in the form its error button opens
    /// (TErrorOnPostForm; a row each), reach the file's error notations and the error summary page, which lists every
    /// post's errors and adds them up.</summary>
    [Collection("Licence")]
    public class ErrorNotationPages001Tests
    {
        /// <summary>The user presses the work paper's error button; while the form is shown, the user's work, then Close.</summary>
        static void ErrorNotations(TMvWorkPaperFrame paper, System.Action<TErrorOnPostForm> user)
        {
            bool shown = false;
            TCustomForm.ShowModalHook = f =>
            {
                var form = (TErrorOnPostForm)f;
                shown = true;
                Assert.Empty(MvPages001Tests.Unbound(form));
                user(form);
                form.CloseButton.Click();
                Assert.Equal(TModalResult.mrOk, form.ModalResult);
            };
            try { paper.ErrorNoteButton.Click(); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.True(shown);
        }

        [Fact]
        public void AnErrorEnteredOnAWorkPaperIsInTheErrorSummary()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TMvWorkPaperModel));
            var paper = (TMvWorkPaperFrame)view.Gui;
            string post = Audit001.Item(s, nameof(TMvWorkPaperModel)).FormDataNeeded().Id;
            ErrorNotations(paper, form =>
            {
                MvPages001Tests.EditCell(form.ErrorMvEndless, 0, 1);
                MvPages001Tests.Type(form.ConfirmedErrorList_ConfirmedError_StrMvEdit, "Felaktig periodisering av hyra");
                MvPages001Tests.EditCell(form.ErrorMvEndless, 4, 1);
                MvPages001Tests.Type(form.ConfirmedErrorList_Deviation_IntMvEdit, "12000");
                MvPages001Tests.EditCell(form.ErrorMvEndless, form.ErrorMvEndless.ColCount - 1, 1);
                MvPages001Tests.Press(form.ErrorMvEndless, 13); // Enter in the last cell: a row for the next error
                MvPages001Tests.EditCell(form.ErrorMvEndless, 0, 2);
                MvPages001Tests.Type(form.ConfirmedErrorList_ConfirmedError_StrMvEdit, "Inkurans i lagret");
                MvPages001Tests.EditCell(form.ErrorMvEndless, 4, 2);
                MvPages001Tests.Type(form.ConfirmedErrorList_Deviation_IntMvEdit, "3000");
                Assert.Equal("15000", form.SumDevErrorIntMvEdit.Text); // the post's total
                Assert.Equal("15000", form.MvErrorNotationSummaryFrame.TotalConfirmedDevErrorIntMvEdit.Text); // all posts' total
            });
            var errors = (TGridMd)TErrorOnPost.GetErrorNotationModel(s, post).FindModel("error-endless");
            Assert.Equal(new[] { "Felaktig periodisering av hyra", "Inkurans i lagret" }, new[] { 1, 2 }.Select(r => TMvUtil.GetGridCellStrValue(errors, "text", r)));
            Assert.Equal(new[] { 12000, 3000 }, new[] { 1, 2 }.Select(r => TMvUtil.GetGridCellIntValue(errors, "deviation", r)));
            Assert.Equal("15000", paper.Outcome_Error_IntMvEdit.Text);
            MvPages001Tests.Close(view);

            view = MvPages001Tests.Open(s, nameof(TMvErrorNotationSummaryModel));
            var summary = (TMvErrorNotationSummaryFrame)view.Gui;
            var all = ((TTotalErrorOnPosts)typeof(TMvErrorNotationSummaryFrame).GetField("FTotalErrorOnPosts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summary)).AllErrorsGrid;
            Assert.Equal(2, all.RowCount());
            Assert.Equal(post, TMvUtil.GetGridCellStrValue(all, "post", 1));
            Assert.Equal(new[] { "Felaktig periodisering av hyra", "Inkurans i lagret" }, new[] { 1, 2 }.Select(r => TMvUtil.GetGridCellStrValue(all, "text", r)));
            Assert.Equal("15000", summary.TotalConfirmedDevErrorIntMvEdit.Text);
            MvPages001Tests.EditCell(summary.ErrorMvEndless, 1, 1);
            Assert.Equal("Felaktig periodisering av hyra", summary.ConfirmedErrorList_ConfirmedError_StrMvEdit.Text);
            Assert.Contains("(Felaktig periodisering av hyra)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);

            // the work paper's errors again: the stored row shown
            ErrorNotations((TMvWorkPaperFrame)MvPages001Tests.Open(s, nameof(TMvWorkPaperModel)).Gui, form =>
            {
                MvPages001Tests.EditCell(form.ErrorMvEndless, 0, 1);
                Assert.Equal("Felaktig periodisering av hyra", form.ConfirmedErrorList_ConfirmedError_StrMvEdit.Text);
            });
        }

        /// <summary>Making the file a template (TAuditConversion.ClearUserDataInRemFile) clears the error notations: each post's
        /// item comes back once, in its place (each used to come back twice).</summary>
        [Fact]
        public void ClearingTheErrorNotationsKeepsOneItemAPost()
        {
            var s = Audit001.NewAppFile();
            TErrorOnPost.Factory(s, "1510");
            TErrorOnPost.Factory(s, "2440");
            TErrorOnPost.ClearAllErrorNotationModels(s);
            var folder = AuditFormMdUnit.TAuditFormMd.GetBaseModel(s, "/root/years[1]/", "errors-folder", false);
            Assert.Equal(new[] { "1510", "2440" }, Enumerable.Range(0, folder.ModelCount()).Select(i => folder.GetModel(i).Id));
        }
    }
}
