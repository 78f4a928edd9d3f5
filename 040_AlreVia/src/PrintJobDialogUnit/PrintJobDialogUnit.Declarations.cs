using Borland.Vcl;
using Borland.Delphi;
using ReportTypesUnit;

namespace PrintJobDialogUnit
{
#if UNIT_REPEAT // repeat of TPrintJobDialog.cs
    public class TPrintJobDialog : TForm
    {
        /// <summary>
        /// A call with only AOwner binds here: C# prefers the overload that needs no defaulted
        /// parameters.
        /// </summary>
        public TPrintJobDialog (System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Dummy only sets this signature apart from the one-argument constructor; BorderStyle
        /// defaults to bsNone.
        /// </summary>
        public TPrintJobDialog (System.ComponentModel.Component AOwner, int Dummy = 0, [System.Runtime.InteropServices.InAttribute()] TFormBorderStyle BorderStyle = TFormBorderStyle.bsNone) : base(AOwner)
        {
        }
    }

#endif
    public partial class TPrintJobDialogFactory : IDialogFactory
    {
    }
}
