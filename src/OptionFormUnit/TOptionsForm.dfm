object OptionsForm: TOptionsForm
  object OKButton: TButton
    ModalResult = mrOk
  end
  object CancelButton: TButton
    ModalResult = mrCancel
  end
  object ClientPanel: TPanel
    object Panel1: TPanel
      object ClientNetRadioButton: TRadioButton
        OnClick = ClientRadioButtonClick
      end
      object ClientLocalRadioButton: TRadioButton
        OnClick = ClientRadioButtonClick
      end
    end
    object NormalFileHandlingRadioButton: TRadioButton
    end
    object UseClientDBRadioButton: TRadioButton
      OnClick = NormalFileHandlingRadioButtonClick
    end
    object UseNetworkChechOutRadioButton: TRadioButton
      OnClick = NormalFileHandlingRadioButtonClick
    end
    object Panel3: TPanel
      object NetworkCheckOutRadioButton: TRadioButton
        OnClick = SimpleCheckOutStateRadioButtonClick
      end
      object LocalCheckOutRadioButton: TRadioButton
        OnClick = SimpleCheckOutStateRadioButtonClick
      end
    end
  end
end
