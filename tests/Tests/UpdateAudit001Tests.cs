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
        class Answers : IMEPMessages
        {
            public readonly List<int> Codes = new List<int>();
            public TAskMsgResult AskMsg(int c, string m, string a, TAskMsgBtn b, string h, TAskMsgDefaultBtn d, bool s, ref bool dont) { Codes.Add(c); return c == 4971 ? TAskMsgResult.OK : TAskMsgResult.Yes; }
            public void ErrMsg(TErrMsgKind k, int c, string m, string a, string h, bool s, ref bool dont) => Codes.Add(c);
        }

        [Fact]
        public void DemoCannotSaveTheFileFirst_SoTheActionBankIsNotOpened()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, AuditStep001Tests.Template());
            s.FileName = Audit001.Temp("Kund.wka");
            int shown = 0;
            var answers = new Answers();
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
