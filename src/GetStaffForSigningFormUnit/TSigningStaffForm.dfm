object SigningStaffForm: TSigningStaffForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
