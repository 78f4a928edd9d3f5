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
    }
}
