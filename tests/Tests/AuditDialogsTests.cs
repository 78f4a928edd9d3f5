using Xunit;

namespace Tests
{
    /// <summary>001's small dialogs and services that build without TAuditApp (the stand-in's ShowModal gives mrCancel).</summary>
    public class AuditDialogsTests
    {
        [Fact]
        public void CancelledGraphNameDialogGivesNoName()
        {
            Assert.False(SaveGraph_NameDlg.TSaveGraph_Name.ShowDlg(null, out var name));
            Assert.Equal("", name);
        }

        [Fact]
        public void ConversionChoicesKeepTheirDefaultsWhenClosed()
        {
            bool updateAI = false, useFI = true;
            ReConvertChoicesDlg.TConvertChoicesDlg.ShowDlg(null, ref updateAI, ref useFI);
            Assert.True(updateAI);
            Assert.False(useFI);
        }

        [Fact]
        public void CancelledImportSourceDialogImportsNothing()
        {
            Assert.Equal(ImportFileDlg_DKUnit.TImportFrom.ifNone, ImportFileDlg_DKUnit.TImportFromDlg_DKForm.Execute(null, false));
        }

        [Fact]
        public void TemplateListChangeReachesTheRegisteredHandler()
        {
            var svc = OpenDgdTemplatesService.TOpenDgdTemplatesService.OpenDgdTemplatesServiceEventHandler;
            OpenDgdTemplatesService.TOpenDgdTemplatesEvent? got = null;
            OpenDgdTemplatesService.TOpenDgdTemplatesService.OpenDgdTemplatesServiceEventHandler = (e, s) => got = e;
            try { OpenDgdTemplatesService.TOpenDgdTemplatesService.Notify(OpenDgdTemplatesService.TOpenDgdTemplatesEvent.odteListSaved, this); }
            finally { OpenDgdTemplatesService.TOpenDgdTemplatesService.OpenDgdTemplatesServiceEventHandler = svc; }
            Assert.Equal(OpenDgdTemplatesService.TOpenDgdTemplatesEvent.odteListSaved, got);
        }
        [Fact]
        public void PostConnectionIsReadBackFromItsXml()
        {
            var post = new ReTellanexSelectionTypeUnit.TPostConnection("24B");
            post.Queries.Add("q1");
            var step = new ReTellanexSelectionTypeUnit.TStepConnection("{S1}");
            step.Queries.Add("q2");
            post.StepConnections.Add(step);
            var posts = Borland.Vcl.Units.XmlDoc.NewXMLDocument().AddChild("posts");
            post.SaveToXml(posts);
            var back = new ReTellanexSelectionTypeUnit.TPostConnection();
            back.LoadFromXml(posts.GetChildNodes().FindNode("post-connection"));
            Assert.Equal("24B", back.Post);
            Assert.Equal("q1", back.Queries.get_Strings(0));
            var backStep = (ReTellanexSelectionTypeUnit.TStepConnection)back.StepConnections.get_Items(0);
            Assert.Equal("{S1}", backStep.StepGuid);
            Assert.Equal("q2", backStep.Queries.get_Strings(0));
        }

        [Fact]
        public void WorkInProgressMessageShowsTheTextUntilHidden()
        {
            WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.HideMessage((WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.MetaTWorkInProgressMessageForm)null);
            WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.ShowMessage((WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.MetaTWorkInProgressMessageForm)null, "Sparar...");
            WorkInProgressMessageFormUnit.TWorkInProgressMessageForm form = null;
            var screen = Borland.Vcl.TControl.Screen;
            for (int i = 0; i < screen.CustomFormCount; i++)
                form = screen.get_CustomForms(i) as WorkInProgressMessageFormUnit.TWorkInProgressMessageForm ?? form;
            Assert.Equal("Sparar...", form.MessageLabel.Caption);
            Assert.True(form.Visible);
            WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.HideMessage((WorkInProgressMessageFormUnit.TWorkInProgressMessageForm.MetaTWorkInProgressMessageForm)null);
            Assert.False(form.Visible);
        }

        [Fact]
        public void CancelledParameterListDialogReportsNoChange()
        {
            var list = "a=1";
            Assert.False(ParameterList_DebugWindowUnit.TParameterListForm.ShowDlg(null, ref list));
        }

        [Fact]
        public void ParameterListEditedAndConfirmedReachesTheCaller()
        {
            var list = "a=1";
            Borland.Vcl.TCustomForm.ShowModalHook = f =>
            {
                var d = (ParameterList_DebugWindowUnit.TParameterListForm)f;
                d.Parameter_Memo.Text = "a=2";
                d.Close_Button.Click();
            };
            try { Assert.True(ParameterList_DebugWindowUnit.TParameterListForm.ShowDlg(null, ref list)); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
            Assert.Equal("a=2", list);
        }
    }
}
