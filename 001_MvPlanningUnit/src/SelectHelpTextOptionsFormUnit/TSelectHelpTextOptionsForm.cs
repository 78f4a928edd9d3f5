/*
 * Modal dialog that lets the user pick a help-text printout option from a radio group, plus a
 * helper that turns an option into its display text. The option is written to and read back from
 * the radio group's item index, so the item order must match the order of the THelpTextOptions
 * values.
 */
using Borland.Vcl;
using System.ComponentModel;
using AuditBasicUnit;

namespace SelectHelpTextOptionsFormUnit
{
    public class TSelectHelpTextOptionsForm : Borland.Vcl.TForm
    {
        public TRadioGroup HelpOptionsRadioGroup;
        public TButton OkButton;
        public TButton CancelButton;

        /// <summary>
        /// Returns true only when the dialog closes with OK; on cancel Options keeps its incoming
        /// value. The form is created without an owner and freed in finally.
        /// </summary>
        public static bool ShowDlg(ref THelpTextOptions Options)
        {
            TSelectHelpTextOptionsForm SelectHelpTextOptionsForm;
            bool _ShowDlg = default;
            SelectHelpTextOptionsForm = new TSelectHelpTextOptionsForm(null);
            try
            {
                SelectHelpTextOptionsForm.HelpOptionsRadioGroup.ItemIndex = (int)Options;
                _ShowDlg = SelectHelpTextOptionsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (_ShowDlg)
                {
                    // The item index is cast through byte back to the enum's ordinal.
                    Options = (THelpTextOptions)(byte)SelectHelpTextOptionsForm.HelpOptionsRadioGroup.ItemIndex;
                } /* ENDIF */
            } /* ENDTRY */
            finally
            {
                SelectHelpTextOptionsForm.Free();
            }
            return _ShowDlg;
        }

        /// <summary>
        /// Any option outside the three listed cases leaves the result at its default, null.
        /// </summary>
        public static string CnvPrintoutOptionsToString(THelpTextOptions Options)
        {
            string _CnvPrintoutOptionsToString = default;

            switch (Options)
            {
            case THelpTextOptions.htoDescriptionWithoutHelptext: _CnvPrintoutOptionsToString = TAuditBasic.GetMsgText(333); break;
            case THelpTextOptions.htoDescriptionWithHelptext: _CnvPrintoutOptionsToString = TAuditBasic.GetMsgText(334); break;
            case THelpTextOptions.htoFormWithHelptext: _CnvPrintoutOptionsToString = TAuditBasic.GetMsgText(690); break;
                /* ENDCASE */
            }
            return _CnvPrintoutOptionsToString;
        }

        public TSelectHelpTextOptionsForm(Component AOwner) : base(AOwner)
        {
        }
    }
}
