/*
 * Dialog that hosts a TFieldSettingFrame. OkButtonClick sets the OK result only when ValidateFrame
 * passes; otherwise the frame has already shown its message, and the dialog stays open.
 */
namespace SectionFieldFormUnit {
    using Borland.Delphi;
    using System;
    [Borland.Delphi.TUnitNameAttribute("SectionFieldFormUnit")]
    public class TSectionFieldForm : Borland.Vcl.TForm {
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public FieldSettingFrameUnit.TFieldSettingFrame FieldSettingFrame;
        public TSectionFieldForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        public void OkButtonClick(System.Object Sender) {
            if (FieldSettingFrame.ValidateFrame()) {
                ModalResult = Borland.Vcl.TModalResult.mrOk;
            }
        }
    }
}
