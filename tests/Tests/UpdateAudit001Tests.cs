using System.Collections.Generic;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using MvAuditStepModelsUnit;
using UpdateAuditFormUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 action bank: TUpdateAuditForm updates the file's audit steps from a step template (.xtg); the file is saved first.</summary>
    [Collection("Licence")]
    public class UpdateAudit001Tests
    {
        [Fact]
        public void DemoCannotSaveTheFileFirst_SoTheActionBankIsNotOpened()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, AuditStep001Tests.Template());
            s.FileName = Audit001.Temp("Kund.wka");
            int shown = 0;
            var answers = new Answers { AnswerTo = c => c == 4971 ? TAskMsgResult.OK : TAskMsgResult.Yes };
            TMEPMessages.SetInterface(answers);
            TCustomForm.ShowModalHook = f => shown++;
            try { TUpdateAuditForm.ShowDlg(TUpdateAuditForm.ne.buf, null, s, "10"); }
            finally { TCustomForm.ShowModalHook = null; TMEPMessages.SetInterface(null); }
            Assert.Contains(4971, answers.Codes);
            Assert.Equal(0, shown);
            Assert.False(System.IO.File.Exists(s.FileName));
        }
    }
}
