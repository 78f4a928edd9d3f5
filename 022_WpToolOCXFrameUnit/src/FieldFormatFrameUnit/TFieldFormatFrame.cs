/*
 * Edits a field format string through tabbed pages, one per format kind, so a hosting dialog can
 * embed it. InitFrame parses the string into a TFieldFormat, copies the values for its kind into
 * the controls, then syncs the visible page and the enabled controls. GetData does the reverse: it
 * fills a fresh TFieldFormat from the controls of the selected kind and serializes it back to a
 * string. The combo box index, the page index and the TXMLFormatKind ordinal are used
 * interchangeably, so their orders must stay aligned. ValidateFrame is the check a host runs
 * before taking the data.
 */
namespace FieldFormatFrameUnit
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime;
    
    [Borland.Delphi.TUnitName("FieldFormatFrameUnit")]
    public class TFieldFormatFrame : Borland.Vcl.TFrame
    {
        /// <summary>
        /// Controls of the frame, read and written by the methods below; the numeric page holds the
        /// separator, decimal-count and sign options, while the other pages hold one or two text
        /// edits each.
        /// </summary>
        public Borland.Vcl.TPanel SettingsPanel;
        public Borland.Vcl.TPageControl FormatPageControl;
        public Borland.Vcl.TTabSheet DefaultTabSheet;
        public Borland.Vcl.TLabel DefaultFormatLabel;
        public Borland.Vcl.TTabSheet NumericTabSheet;
        public Borland.Vcl.TLabel DecimalCharLabel;
        public Borland.Vcl.TLabel MinDecimalLabel;
        public Borland.Vcl.TLabel MaxDecimalLabel;
        public Borland.Vcl.TLabel ThousendCharLabel;
        public Borland.Vcl.TCheckBox ZeroCheckBox;
        public Borland.Vcl.TCheckBox ToTextCheckBox;
        public Borland.Vcl.TEdit DecimalCharEdit;
        public Borland.Vcl.TEdit MinDecimalEdit;
        public Borland.Vcl.TEdit MaxDecimalEdit;
        public Borland.Vcl.TEdit ThousendCharEdit;
        public Borland.Vcl.TCheckBox UseThousendCheckBox;
        public Borland.Vcl.TCheckBox ChangeSignCheckBox;
        public Borland.Vcl.TTabSheet BooleanTabSheet;
        public Borland.Vcl.TLabel BooleanTrueTextLabel;
        public Borland.Vcl.TLabel BooleanFalseTextLabel;
        public Borland.Vcl.TEdit BooleanTrueTextEdit;
        public Borland.Vcl.TEdit BooleanFalseTextEdit;
        public Borland.Vcl.TTabSheet DateTabSheet;
        public Borland.Vcl.TLabel DateFormatLabel;
        public Borland.Vcl.TEdit DateFormatEdit;
        public Borland.Vcl.TTabSheet TimeTabSheet;
        public Borland.Vcl.TLabel TimeFormatLabel;
        public Borland.Vcl.TEdit TimeFormatEdit;
        public Borland.Vcl.TPanel SelectionPanel;
        public Borland.Vcl.TLabel TypeFormatLabel;
        public Borland.Vcl.TComboBox TypeFormatComboBox;
        public Borland.Vcl.TPanel OptionsPanel;
        public Borland.Vcl.TCheckBox DivisorCheckBox;
        public Borland.Vcl.TCheckBox UseMaxDecimalsIfAnyCheckBox;
        
        /// <summary>
        /// Shows the tab sheet at the same index as the selected combo item, so item N must belong
        /// to page N; for example, item 2 shows the third page. Sender is never read, which lets
        /// InitFrame call this with null.
        /// </summary>
        public void TypeFormatComboBoxChange(System.Object Sender)
        {
            FormatPageControl.ActivePageIndex = TypeFormatComboBox.ItemIndex;
        }
        
        /// <summary>
        /// GetData skips every numeric option when ToText is checked, so the separator, decimal and
        /// sign controls are disabled while it is checked and enabled again when it is cleared.
        /// </summary>
        public void ToTextCheckBoxClick(System.Object Sender)
        {
            ChangeSignCheckBox.Enabled = (!ToTextCheckBox.Checked);
            ZeroCheckBox.Enabled = (!ToTextCheckBox.Checked);
            ThousendCharEdit.Enabled = (!ToTextCheckBox.Checked);
            UseThousendCheckBox.Enabled = (!ToTextCheckBox.Checked);
            DecimalCharEdit.Enabled = (!ToTextCheckBox.Checked);
            MinDecimalEdit.Enabled = (!ToTextCheckBox.Checked);
            MaxDecimalEdit.Enabled = (!ToTextCheckBox.Checked);
            UseMaxDecimalsIfAnyCheckBox.Enabled = (!ToTextCheckBox.Checked);
        }
        
        /// <summary>
        /// The separator edit is editable only while the separator is in use; GetData writes an
        /// empty separator when this box is unchecked.
        /// </summary>
        public void UseThousendCheckBoxClick(System.Object Sender)
        {
            ThousendCharEdit.Enabled = UseThousendCheckBox.Checked;
        }
        
        /// <summary>
        /// Loads aFieldFormat into the controls; ShowSelection shows or hides the panel holding the
        /// kind combo box, so a host can keep the user from switching kinds.
        /// </summary>
        public void InitFrame(string aFieldFormat, bool ShowSelection)
        {
            {
                SelectionPanel.Visible = ShowSelection;
                // The locale separators are filled in first, so the numeric edits still show
                // usable values when the format is not numeric or is converted to text and the
                // branch below leaves them untouched.
                ThousendCharEdit.Text = Borland.Vcl.Units.SysUtils.ThousandSeparator;
                DecimalCharEdit.Text = Borland.Vcl.Units.SysUtils.DecimalSeparator;
                NjXMLFieldFormatManagerUnit.TFieldFormat Format = new NjXMLFieldFormatManagerUnit.TFieldFormat(aFieldFormat);
                try
                {
                    // The kind's ordinal becomes the combo index, which is why the combo items
                    // must follow the TXMLFormatKind order.
                    TypeFormatComboBox.ItemIndex = (int)Format.Kind;
                    DivisorCheckBox.Checked = Format.UseDivisor;
                    switch (Format.Kind)
                    {
                        case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkNumeric:
                            {
                                // When ToText is set, the remaining numeric values are not loaded,
                                // and the controls keep their locale defaults and earlier states.
                                ToTextCheckBox.Checked = Format.ToText;
                                if (!ToTextCheckBox.Checked)
                                {
                                    ZeroCheckBox.Checked = Format.ShowZero;
                                    ChangeSignCheckBox.Checked = Format.ChangeSign;
                                    ThousendCharEdit.Text = Format.ThousandsSeparator;
                                    // The checkbox is derived rather than stored: a format whose
                                    // thousands separator is "" loads unchecked, and GetData
                                    // writes "" back for it, so the round trip keeps the value.
                                    UseThousendCheckBox.Checked = (!string.IsNullOrEmpty(ThousendCharEdit.Text));
                                    DecimalCharEdit.Text = Format.DecSeparator;
                                    MinDecimalEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(Format.MinDec);
                                    MaxDecimalEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(Format.MaxDec);
                                    UseMaxDecimalsIfAnyCheckBox.Checked = Format.ShowMaxDecIfAnyDecimals;
                                }
                            
                        }
                        break;
                        case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkBoolean:
                            {
                                BooleanTrueTextEdit.Text = Format.TrueText;
                                BooleanFalseTextEdit.Text = Format.FalseText;
                            
                        }
                        break;
                        case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkDate:
                            {
                                DateFormatEdit.Text = Format.FormatText;
                            
                        }
                        break;
                        case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkTime:
                            {
                                TimeFormatEdit.Text = Format.FormatText;
                            
                        }
                        break;
                    }
                }
                finally
                {
                    // The parsed format is freed in finally, so an exception while copying values
                    // does not leak it.
                    Format.Free();
                }
                // Calls the handlers directly with a null sender, so the active page and the
                // enabled states reflect the values just loaded.
                TypeFormatComboBoxChange(null);
                ToTextCheckBoxClick(null);
                UseThousendCheckBoxClick(null);
            }
        }
        
        /// <summary>
        /// Builds a format string from the controls into aFieldFormat. Only the properties of the
        /// selected kind are set; the rest stay as a new TFieldFormat holds them. Nothing is
        /// validated here.
        /// </summary>
        public void GetData(ref string aFieldFormat)
        {
            NjXMLFieldFormatManagerUnit.TFieldFormat Format = new NjXMLFieldFormatManagerUnit.TFieldFormat();
            try
            {
                // This is the inverse of the cast in InitFrame: the combo index is narrowed to
                // byte and taken as the enum ordinal.
                Format.Kind = ((NjXMLFieldFormatManagerUnit.TXMLFormatKind)(byte)(TypeFormatComboBox.ItemIndex));
                Format.UseDivisor = DivisorCheckBox.Checked;
                switch (Format.Kind)
                {
                    case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkNumeric:
                        {
                            Format.ToText = ToTextCheckBox.Checked;
                            if (!ToTextCheckBox.Checked)
                            {
                                Format.ShowZero = ZeroCheckBox.Checked;
                                Format.ChangeSign = ChangeSignCheckBox.Checked;
                                if (UseThousendCheckBox.Checked)
                                {
                                    Format.ThousandsSeparator = ThousendCharEdit.Text;
                                }
                                else
                                {
                                    Format.ThousandsSeparator = "";
                                }
                                Format.DecSeparator = DecimalCharEdit.Text;
                                // Text that does not parse falls back to 0, so "abc" or an empty
                                // edit yields MinDec = 0; the same holds for MaxDec.
                                Format.MinDec = Borland.Vcl.Units.SysUtils.StrToIntDef(MinDecimalEdit.Text, 0);
                                Format.MaxDec = Borland.Vcl.Units.SysUtils.StrToIntDef(MaxDecimalEdit.Text, 0);
                                Format.ShowMaxDecIfAnyDecimals = UseMaxDecimalsIfAnyCheckBox.Checked;
                            }
                        
                    }
                    break;
                    case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkBoolean:
                        {
                            Format.TrueText = BooleanTrueTextEdit.Text;
                            Format.FalseText = BooleanFalseTextEdit.Text;
                        
                    }
                    break;
                    case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkDate:
                        {
                            Format.FormatText = DateFormatEdit.Text;
                        
                    }
                    break;
                    case NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkTime:
                        {
                            Format.FormatText = TimeFormatEdit.Text;
                        
                    }
                    break;
                }
                // Serialization runs inside try while the object is still alive; the object is
                // freed afterwards in finally.
                aFieldFormat = Format.ToString();
            }
            finally
            {
                Format.Free();
            }
        }
        
        /// <summary>
        /// Returns true when the separator inputs are usable; otherwise it shows a message for the
        /// first problem found and returns false. With ToText checked it checks nothing, and it
        /// reads the numeric controls whatever kind is selected.
        /// </summary>
        public bool ValidateFrame()
        {
            bool RET = default(bool);
            string Msg = default(string);
            if (ToTextCheckBox.Checked)
            {
                RET = true;
            }
            else
            {
                RET = false;
                // The thousands separator only has to be non-empty while it is in use; the decimal
                // separator is required in every case.
                if (UseThousendCheckBox.Checked && string.IsNullOrEmpty(ThousendCharEdit.Text))
                {
                    Msg = "Invalid thousend separator";
                }
                else
                {
                    if (string.IsNullOrEmpty(DecimalCharEdit.Text))
                    {
                        Msg = "Invalid decimal separator";
                    }
                    else
                    {
                        RET = true;
                    }
                }
                if (!RET)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage(Msg);
                }
            }
            return RET;
        }
        
        /// <summary>
        /// Runs the class constructor of FieldFormatFrameUnit.Units.FieldFormatFrameUnit before
        /// this type is used, so unit-level initialization is in place first.
        /// </summary>
        static TFieldFormatFrame()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldFormatFrameUnit.Units.FieldFormatFrameUnit).TypeHandle);
        }

        /// <summary>
        /// Passes the owner through to the TFrame base constructor.
        /// </summary>
        public TFieldFormatFrame(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
