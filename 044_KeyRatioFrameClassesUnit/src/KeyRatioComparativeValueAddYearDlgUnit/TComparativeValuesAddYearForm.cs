/*
 * Runs a small modal dialog that asks for a four-digit year and a comparative-value type, then
 * hands both back to the caller. ShowDlg creates the form. FormCreate fills the type list and sets
 * a default, TypeComboBoxChange keeps TypeOfComparativeValues in step with the selection, and
 * OKButtonClick stops the dialog closing until the year text is valid. Only after ShowModal
 * returns OK does ShowDlg read the year and type, and it frees the form afterwards.
 */
namespace KeyRatioComparativeValueAddYearDlgUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using HelpSystemUnit;
    using System.Runtime.InteropServices;
    using KeyRatioUtilityClassesUnit;

    [TUnitName("KeyRatioComparativeValueAddYearDlgUnit")]
    public partial class TComparativeValuesAddYearForm : TForm
    {
        public TButton OKButton;

        public TButton CancelButton;

        public TButton HelpButton;

        public TBevel Bevel1;

        public TLabel Label1;

        public TEdit YearEdit;

        public TComboBox TypeComboBox;

        public TLabel Label2;

        /// <summary>
        /// Holds the type chosen in TypeComboBox; ShowDlg reads it after the dialog has closed.
        /// </summary>
        internal TTypeOfComparativeValues TypeOfComparativeValues;

        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp("DLG_KeyRatioComparativeValuesAddYear");
        }

        /// <summary>
        /// Key code 112 runs the same help call as the Help button.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key == 112)
            {
                this.HelpButtonClick(Sender);
            }
        }

        public void FormCreate(object Sender)
        {
            // The three items are added in the order TypeComboBoxChange maps by index: 0 country,
            // 1 region, 2 competitor.
            TypeComboBox.Items.Add(Borland.Delphi.Units.System.LoadResString(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeCountry"));
            TypeComboBox.Items.Add(Borland.Delphi.Units.System.LoadResString(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeRegion"));
            TypeComboBox.Items.Add(Borland.Delphi.Units.System.LoadResString(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsComparativeValueTypeCompetitor"));
            TypeComboBox.ItemIndex = 0;
            // Set directly so the field matches index 0 even when the user never changes the
            // selection.
            TypeOfComparativeValues = TTypeOfComparativeValues.tcvCountry;
        }

        public void TypeComboBoxChange(object Sender)
        {
            switch (TypeComboBox.ItemIndex)
            {
                case 0:
                {
                    TypeOfComparativeValues = TTypeOfComparativeValues.tcvCountry;
                }
                break;
                case 1:
                {
                    TypeOfComparativeValues = TTypeOfComparativeValues.tcvRegion;
                }
                break;
                case 2:
                {
                    TypeOfComparativeValues = TTypeOfComparativeValues.tvcCompetitor;
                }
                break;
                // Covers ItemIndex -1, when no item is selected.
                default:
                {
                    TypeOfComparativeValues = TTypeOfComparativeValues.tcvNotSpecified;
                }
                break;
            }
        }

        public void YearEditChange(object Sender)
        {
            // Only an empty edit disables OK; text made only of spaces enables it, and
            // OKButtonClick rejects that text after trimming.
            OKButton.Enabled = !string.IsNullOrEmpty(YearEdit.Text);
        }

        public void OKButtonClick(object Sender)
        {
            int i = 0;
            YearEdit.Text = SysUtils.Trim(YearEdit.Text);
            // The length test comes first, so Substring is only reached on four-character text.
            // Example: " 2023 " trims to "2023", parses and starts with "20", so it passes; "1899"
            // fails on its "18" prefix and "20a1" fails to parse.
            if (((YearEdit.Text != null) ? YearEdit.Text.Length : 0) != 4 || !SysUtils.TryStrToInt(YearEdit.Text, out i) || ((YearEdit.Text.Substring(0, 2) != "19") && (YearEdit.Text.Substring(0, 2) != "20")))
            {
                // Clearing ModalResult keeps ShowModal from returning, so the dialog stays open
                // with focus on the year.
                this.ModalResult = TModalResult.mrNone;
                YearEdit.SetFocus();
            }
        }

        [TMethod(4)]
        public static bool ShowDlg(TComparativeValuesAddYearForm.ax Self, out int oYear, out TTypeOfComparativeValues oTypeOfComparativeValues)
        {
            TComparativeValuesAddYearForm Form = null;
            bool ShowDlgRet = false;
            Form = new TComparativeValuesAddYearForm(null);
            // The form has no owner, so it is freed explicitly below, after its values have been
            // read.
            ShowDlgRet = Form.ShowModal() == TModalResult.mrOk;
            if (ShowDlgRet)
            {
                // This text parses because OKButtonClick lets mrOk stand only after TryStrToInt
                // has succeeded on it.
                oYear = SysUtils.StrToInt(Form.YearEdit.Text);
                oTypeOfComparativeValues = Form.TypeOfComparativeValues;
            }
            else
            {
                // On cancel the outputs are 0 and tcvNotSpecified; the return value, not these
                // outputs, tells whether a year was chosen.
                oYear = 0;
                oTypeOfComparativeValues = TTypeOfComparativeValues.tcvNotSpecified;
            }
            Form.Free();
            return ShowDlgRet;
        }

        public TComparativeValuesAddYearForm(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TComparativeValuesAddYearForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 b) : 
                base(AOwner, Dummy, b)
        {
        }
    }
}
