object MvErrorNotationSummaryFrame: TMvErrorNotationSummaryFrame
  object AllErrorsPanel: TPanel
    object ErrorMvEndless: TMvEndless
      ColumData = (
        'ver 3'
        ''
        120
        0
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_Post_MvLabel'
        True
        'ver 3'
        ''
        250
        0
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_ConfirmedError_StrMvEdit'
        True
        'ver 3'
        ''
        60
        1
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_SizeOfSelection_IntMvEdit'
        True
        'ver 3'
        ''
        60
        1
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_Population_IntMvEdit'
        True
        'ver 3'
        ''
        60
        1
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_Deviation_IntMvEdit'
        True
        'ver 3'
        ''
        60
        1
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_CorrDeviation_IntMvEdit'
        True
        'ver 3'
        ''
        60
        1
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_ClassifyingError_IntMvEdit'
        True
        'ver 3'
        ''
        60
        1
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_CorrClassifyingError_IntMvEdit'
        True
        'ver 3'
        ''
        40
        0
        False
        'MvErrorNotationSummaryFrame.ConfirmedErrorList_ValueDiff_MvCheckBox'
        True)
    end
  end
  object ConfirmedErrorList_Post_MvLabel: TMvLabel
    Address = '/error-list/error-endless/post'
  end
  object ConfirmedErrorList_ConfirmedError_StrMvEdit: TStrMvEdit
    Address = '/error-list/error-endless/text'
  end
  object ConfirmedErrorList_SizeOfSelection_IntMvEdit: TIntMvEdit
    Address = '/error-list/error-endless/sizeofsel'
  end
  object ConfirmedErrorList_Population_IntMvEdit: TIntMvEdit
    Address = '/error-list/error-endless/population'
  end
  object ConfirmedErrorList_Deviation_IntMvEdit: TIntMvEdit
    Address = '/error-list/error-endless/deviation'
  end
  object ConfirmedErrorList_CorrDeviation_IntMvEdit: TIntMvEdit
    Address = '/error-list/error-endless/corr-deviation'
  end
  object ConfirmedErrorList_ClassifyingError_IntMvEdit: TIntMvEdit
    Address = '/error-list/error-endless/class'
  end
  object ConfirmedErrorList_CorrClassifyingError_IntMvEdit: TIntMvEdit
    Address = '/error-list/error-endless/corr-class'
  end
  object ConfirmedErrorList_ValueDiff_MvCheckBox: TMvCheckBox
    Address = '/error-list/error-endless/value-diff'
  end
  object MvMemo1: TMvMemo
    Address = 'note'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
end
