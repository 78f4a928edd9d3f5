object AddNodeForm: TAddNodeForm
  object OkButton: TButton
    ModalResult = mrOk
  end
end
