/*
 * A modal dialog lets the user choose between two work-paper printout options with a single
 * checkbox, and a helper turns an option into a Swedish label. ShowDlg creates the form without an
 * owner and sets the checkbox from the current option. It shows the form modally, writes the
 * choice back only on OK, and frees the form in a finally block.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace SelectWokPaperPrintoutOptionsFormUnit
{
    [TUnitName("SelectWokPaperPrintoutOptionsFormUnit")]
    public partial class TSelectWorkPaperPrintoutOptions : TForm
    {
        public TButton OKBtn;
        
        public TButton CancelBtn;
        
        /// <summary>
        /// Checked stands for aspoNormalWLongText and unchecked for aspoNormal.
        /// </summary>
        public TCheckBox LongText_CheckBox;

        /// <summary>
        /// Returns true only when the dialog closes with mrOk; on any other result Options is left
        /// unchanged. Any incoming value other than aspoNormalWLongText shows as unchecked, so on
        /// OK it becomes aspoNormal.
        /// </summary>
        [TMethod(4)]
        public static bool ShowDlg(MetaClass Self, ref TWorkPaperPrintoutOptions Options)
        {
            // The form has no owner, so this method must free it itself.
            TSelectWorkPaperPrintoutOptions _ = new TSelectWorkPaperPrintoutOptions(null);
            bool Result;
            
            try
            {
                _.LongText_CheckBox.Checked = Options == TWorkPaperPrintoutOptions.aspoNormalWLongText;
                Result = _.ShowModal() == Borland.Vcl.Units.Controls.mrOk;

                if (Result)
                    if (_.LongText_CheckBox.Checked) Options = TWorkPaperPrintoutOptions.aspoNormalWLongText;
                    else Options = TWorkPaperPrintoutOptions.aspoNormal;
            }
            finally
            {
                _.Free();
            }
            
            return Result;
        }

        /// <summary>
        /// Returns the "with description" label for aspoNormalWLongText and the "without
        /// description" label for aspoNormal. Any other value returns null, because Result starts
        /// at its default.
        /// </summary>
        [TMethod(4)]
        public static string CnvPrintoutOptionsToString(MetaClass Self, TWorkPaperPrintoutOptions Options)
        {
            string Result = default;

            switch (Options)
            {
                case TWorkPaperPrintoutOptions.aspoNormalWLongText:
                    Result = "Med åtgärdens beskrivning";
                    break;
                case TWorkPaperPrintoutOptions.aspoNormal:
                    Result = "Utan åtgärdens beskrivning";
                    break;

            }

            return Result;
        }

        static TSelectWorkPaperPrintoutOptions() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectWokPaperPrintoutOptionsFormUnit.Units.SelectWokPaperPrintoutOptionsFormUnit).TypeHandle);

        public TSelectWorkPaperPrintoutOptions(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// The CreateNew overload passes its owner and extra arguments straight to the base form.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TSelectWorkPaperPrintoutOptions(Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [global::System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310)), global::System.Runtime.InteropServices.In()] TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a)
        {
        }
    }
}
