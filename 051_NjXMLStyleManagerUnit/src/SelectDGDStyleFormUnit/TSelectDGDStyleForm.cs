/*
 * Shows a modal form in which the user picks a style template for a style model manager. Execute
 * fills the embedded frame from the manager and reports success only when the form closes with OK
 * and the frame's selection succeeds. The form is freed whether or not the selection succeeds.
 */
namespace SelectDGDStyleFormUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using DGDStyleModelManagerUnit;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TUnitName("SelectDGDStyleFormUnit")]
    public partial class TSelectDGDStyleForm : TForm
    {
        static TSelectDGDStyleForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.SelectDGDStyleFormUnit).TypeHandle);
        }

        public TSelectDGDStyleForm(Component AOwner)
            : base(AOwner)
        {
        }

        public TButton OkButton;

        public TButton CancelButton;

        public DGDStyleFrameUnit.TSelectDGDStyle SelectDGDStyle;

        [TMethod(TMethodFlags.mfClass)]
        public static bool Execute(TSelectDGDStyleForm.TMeta Self, TDGDStyleModelManager DGDStyleModelManager)
        {
            TSelectDGDStyleForm WindowForm = new TSelectDGDStyleForm(null);
            bool Result;
            try
            {
                WindowForm.SelectDGDStyle.Init(DGDStyleModelManager);

                // Because of the short-circuit, SelectStyleTemplates runs only after OK;
                // cancelling skips it and returns false.
                if (WindowForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk && WindowForm.SelectDGDStyle.SelectStyleTemplates())
                {
                    Result = true;
                }
                else
                {
                    Result = false;
                }
            }
            finally
            {
                WindowForm.Free();
            }

            return Result;
        }
    }
}
