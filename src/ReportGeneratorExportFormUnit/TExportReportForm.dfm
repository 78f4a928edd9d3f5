object ExportReportForm: TExportReportForm
  object ExportMethodListBox: TListBox
    OnClick = ExportMethodListBoxClick
  end
  object OptionsPanel: TPanel
  end
  object OKButton: TButton
    ModalResult = mrOk
    OnClick = OKButtonClick
  end
end
