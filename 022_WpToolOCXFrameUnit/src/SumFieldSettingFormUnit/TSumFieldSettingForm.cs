/*
 * A modal dialog for a sum field that combines a field format frame with an optional field address
 * page. Init resolves the starting format through a fallback chain, fills both embedded frames and
 * chooses the opening tab. OK closes only after the format frame validates, and Execute then pulls
 * the format, the address flag, the address and the label flag back through GetData. The default
 * format is kept in the shared settings under the SumField section: GetDefaultFormat reads it and
 * the set-default button writes it.
 */
namespace SumFieldSettingFormUnit
{
    using System;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    using System.Runtime;
    
    [Borland.Delphi.TUnitName("SumFieldSettingFormUnit")]
    public class TSumFieldSettingForm : Borland.Vcl.TForm
    {
        public FieldFormatFrameUnit.TFieldFormatFrame FieldFormatFrame;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton SetDefaultButton;
        public Borland.Vcl.TPageControl MainPageControl;
        public Borland.Vcl.TTabSheet FormatTabSheet;
        public Borland.Vcl.TTabSheet FieldAddressTabSheet;
        public Borland.Vcl.TCheckBox UseAddressCheckBox;
        public FieldSettingFrameUnit.TFieldSettingFrame FieldSettingFrame;
        
        /// <summary>
        /// Sets mrOk only when the format passes ValidateFrame; otherwise the frame has already
        /// shown its message and the dialog stays open.
        /// </summary>
        public void OkButtonClick(System.Object Sender)
        {
            if (FieldFormatFrame.ValidateFrame())
            {
                base.ModalResult = Borland.Vcl.TModalResult.mrOk;
            }
        }
        
        /// <summary>
        /// Stores the frame's current format as the default without validating it and without
        /// closing the dialog; Init uses it the next time an empty format is passed.
        /// </summary>
        public void SetDefaultButtonClick(System.Object Sender)
        {
            string Fmt = default(string);
            FieldFormatFrame.GetData(ref Fmt);
            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteString("SumField", "default-format", Fmt, false);
        }
        
        /// <summary>
        /// The address tab is shown only while addressing is enabled.
        /// </summary>
        public void UseAddressCheckBoxClick(System.Object Sender)
        {
            FieldAddressTabSheet.TabVisible = UseAddressCheckBox.Checked;
        }
        
        /// <summary>
        /// The format falls back in three steps: the passed format, else the stored default, else a
        /// generated numeric format that shows zero and uses the locale separators. For example, an
        /// empty aFieldFormat with no stored default ends up numeric with ShowZero true.
        /// </summary>
        internal void Init(string aFieldFormat, bool UseAddress, NjXMLAddressManagerUnit.TXMLAddress aXMLAddress, bool aTreatAsLabel)
        {
            if (string.IsNullOrEmpty(aFieldFormat))
            {
                aFieldFormat = GetDefaultFormat();
            }
            if (string.IsNullOrEmpty(aFieldFormat))
            {
                NjXMLFieldFormatManagerUnit.TFieldFormat Format = new NjXMLFieldFormatManagerUnit.TFieldFormat();
                Format.Kind = NjXMLFieldFormatManagerUnit.TXMLFormatKind.fkNumeric;
                Format.ShowZero = true;
                Format.DecSeparator = Borland.Vcl.Units.SysUtils.DecimalSeparator;
                Format.ThousandsSeparator = Borland.Vcl.Units.SysUtils.ThousandSeparator;
                aFieldFormat = Format.ToString();
                Format.Free();
            }
            UseAddressCheckBox.Checked = UseAddress;
            // Passing false hides the frame's kind selection panel, so the kind taken from the
            // format cannot be switched in this dialog.
            FieldFormatFrame.InitFrame(aFieldFormat, false);
            FieldSettingFrame.InitFrame(aXMLAddress, aTreatAsLabel);
            // Checked is set beforehand, so this call makes the tab visibility match UseAddress;
            // the opening page then follows the same flag.
            UseAddressCheckBoxClick(null);
            if (UseAddress)
            {
                MainPageControl.ActivePage = FieldAddressTabSheet;
            }
            else
            {
                MainPageControl.ActivePage = FormatTabSheet;
            }
        }
        
        /// <summary>
        /// Copies back all four values whatever UseAddress is, so the address is returned even when
        /// addressing is off.
        /// </summary>
        internal void GetData(ref string aFieldFormat, ref bool UseAddress, ref NjXMLAddressManagerUnit.TXMLAddress aXMLAddress, ref bool aTreatAsLabel)
        {
            UseAddress = UseAddressCheckBox.Checked;
            FieldFormatFrame.GetData(ref aFieldFormat);
            FieldSettingFrame.GetData(ref aXMLAddress, ref aTreatAsLabel);
        }
        
        /// <summary>
        /// Returns true on OK and updates the ref arguments only in that case; the form has no
        /// owner and is freed in finally.
        /// </summary>
        public static bool Execute(ref string aFieldFormat, ref bool UseAddress, ref NjXMLAddressManagerUnit.TXMLAddress aXMLAddress, ref bool aTreatAsLabel)
        {
            TSumFieldSettingForm FormObject = new TSumFieldSettingForm(null);
            try
            {
                FormObject.Init(aFieldFormat, UseAddress, aXMLAddress, aTreatAsLabel);
                bool RET = (FormObject.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
                if (RET)
                {
                    FormObject.GetData(ref aFieldFormat, ref UseAddress, ref aXMLAddress, ref aTreatAsLabel);
                }
                return RET;
            }
            finally
            {
                FormObject.Free();
            }
        }
        
        /// <summary>
        /// Returns an empty string when no default has been stored, and Init treats that as having
        /// no default.
        /// </summary>
        public static string GetDefaultFormat()
        {
            return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("SumField", "default-format", "", false);
        }
        
        /// <summary>
        /// Forces the unit class constructor to run before this form type is used.
        /// </summary>
        static TSumFieldSettingForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SumFieldSettingFormUnit.Units.SumFieldSettingFormUnit).TypeHandle);
        }

        public TSumFieldSettingForm(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifier("CreateNew")]
        public TSumFieldSettingForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateNew) : 
                base(AOwner, Dummy, CreateNew)
        {
        }
    }
}
