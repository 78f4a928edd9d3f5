using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl;
using Xunit;

namespace Tests
{
    /// <summary>The dialogs the program shows and whose result its callers test: each made as its caller makes it (its owner
    /// constructor), shown, and its accepting button pressed as the user presses it (the button hands its ModalResult to the form,
    /// from the form's .dfm, then runs its OnClick or action): ShowModal gives the result the caller tests.</summary>
    [Collection("Licence")]
    public class DialogAcceptTests
    {
        /// <summary>Shows the dialog; while it is up, the user presses the button (a field of the form, or of a frame on it).</summary>
        internal static int Press(TCustomForm form, string button)
        {
            TCustomForm.ShowModalHook = f => { if (f == form) ((TControl)Field(form, button)).Click(); };
            try { return form.ShowModal(); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        static object Field(object o, string path)
        {
            foreach (var name in path.Split('.'))
                o = o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
            return o;
        }

        /// <summary>Each dialog (its class's full name), its accepting button and the result its caller tests.</summary>
        public static IEnumerable<object[]> Dialogs => new (string Form, string Button, TModalResult Result)[]
        {
            ("ChooseQueryTypeFormUnit.TChooseQueryTypeForm", "OKButton", TModalResult.mrOk), // 017 TTaQueryManager.CreateQuery
        }.Select(d => new object[] { d.Form, d.Button, (int)d.Result });

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void AcceptingButtonGivesTheResultItsCallerTests(string form, string button, int result)
        {
            Host001.Start();
            var type = typeof(AuditAppUnit.TAuditApp).Assembly.GetType(form, true);
            var dialog = (TCustomForm)Activator.CreateInstance(type, new object[] { null });
            Assert.Equal(result, Press(dialog, button));
        }
    }
}
