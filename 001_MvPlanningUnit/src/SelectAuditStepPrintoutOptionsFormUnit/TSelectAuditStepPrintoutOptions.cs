/*
 * Modal dialog in which the user picks which audit steps to include in a printout. ShowDlg creates
 * the form, preselects the radio item that matches the incoming option and shows the form modally.
 * It writes the chosen item back only when the dialog closes with OK, and frees the form either
 * way. CnvPrintoutOptionsToString turns an option into its Swedish label. The help button and an
 * unmodified F1 key both open the same help topic.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Classes;
using Borland.Delphi.Windows;
using Borland.Delphi.Messages;
using Borland.Delphi.Consts;
using Borland.Delphi.Graphics;
using Borland.Delphi.Types;
using HelpSystemUnit;

namespace SelectAuditStepPrintoutOptionsFormUnit
{
    #region TSelectAuditStepPrintoutOptions

    /// <summary>
    /// Dialog som låter användaren välja vilka åtgärdssteg i granskningslogiken, i en given granskningsmodell, som skall inkluderas i utskriften.
    /// </summary>
    [TUnitName("SelectAuditStepPrintoutOptionsFormUnit")]
    public partial class TSelectAuditStepPrintoutOptions : TForm
    {
        /// <summary>
        /// Windows virtual-key code for F1.
        /// </summary>
        private const ushort VK_F1 = 0x70;
        /// <summary>
        /// Modal result that ShowModal returns when the dialog is closed with OK.
        /// </summary>
        private const int mrOk = 1;

        public TButton OKBtn;
        public TButton CancelBtn;
        public TButton HelpButton;
        public TRadioGroup AuditStepRadioGroup;

        /// <summary>
        /// visar aktuellt hjälpsystem
        /// </summary>
        public void HelpButtonClick(object Sender) => THelpSystem.ShowHelp("SelectAuditPrintOptions_DLG");
        /// <summary>
        /// stödjer snabbtangenten F1 som anropar hjälpen
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Only a plain F1 opens help. With Shift, Ctrl or Alt held, the shift state is not
            // empty and the key is ignored.
            if (Key == VK_F1 && Shift == new TShiftState())
                HelpButtonClick(Sender);
        }
        
        public TSelectAuditStepPrintoutOptions(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Visar dialogen (modal) och returnerar true om användaren han klicka i sig fram till ett giltigt val (ok).
        /// </summary>
        [TMethod(DelphiCallingConvention.Register, DelphiMethodKind.Function)]
        public static bool ShowDlg(ua Self, ref TAuditStepPrintoutOptions Options)
        {
            // Created without an owner, so the finally block is what frees it, even when ShowModal
            // throws.
            TSelectAuditStepPrintoutOptions SelectAuditStepPrintoutOptions = new TSelectAuditStepPrintoutOptions(null);
            try
            {
                // The option's byte value is used directly as the zero-based radio index. For
                // example, a value of 2 selects the third item, so the item order in the group
                // must match the enum order.
                SelectAuditStepPrintoutOptions.AuditStepRadioGroup.ItemIndex = ((byte)Options);
                bool Result = SelectAuditStepPrintoutOptions.ShowModal() == mrOk;
                if (Result)
                {
                    // Reached only on OK. On Cancel or any other result, Options keeps the value
                    // the caller passed in.
                    Options = (TAuditStepPrintoutOptions)((byte)(SelectAuditStepPrintoutOptions.AuditStepRadioGroup.ItemIndex));
                }
                return Result;
            }
            finally 
            {
                SelectAuditStepPrintoutOptions.Free();
            }
        }

        /// <summary>
        /// Hjälpfunktion där ett av valen från TAuditStepPrintoutOptions konverteras till motsvarande text.
        /// </summary>
        [TMethod(DelphiCallingConvention.Register, DelphiMethodKind.Function)]
        public static string CnvPrintoutOptionsToString(ua Self, TAuditStepPrintoutOptions Options)
        {
            switch (Options)
            {
                case TAuditStepPrintoutOptions.aspoSelectedSteps:
                    {
                        return "Valda åtgärder";
                    }
                case TAuditStepPrintoutOptions.aspoUnselectedSteps:
                    {
                        return "Ej valda åtgärder";
                    }
                case TAuditStepPrintoutOptions.aspoAllSteps:
                    {
                        return "Alla åtgärder";
                    }
                // Any value outside the three named options falls through to the null result
                // below.
                default:
                    break;
            }

            return null;
        }
        static TSelectAuditStepPrintoutOptions() => RuntimeHelpers.RunClassConstructor(typeof(Units.SelectAuditStepPrintoutOptionsFormUnit).TypeHandle);
        /// <summary>
        /// Constructor exposed under the name CreateNew. Dummy and the border style are passed
        /// unchanged to the base form constructor.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TSelectAuditStepPrintoutOptions(System.ComponentModel.Component AOwner, int Dummy = 0, [In] TBorderStyle a = TBorderStyle.bsNone) : base( AOwner, Dummy, a)
    {
        }
    }

    #endregion

}
