object MvSummaryReviewFrame: TMvSummaryReviewFrame
  object MvMemo1: TMvMemo
    Address = 'conclusion'
  end
  object MvCheckBox1: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object MvCheckBox2: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object SignificantMvMemo: TMvMemo
    Address = 'significant-memo'
  end
  object SummationMvMemo: TMvMemo
    Address = 'summation-memo'
  end
  object Print_Description_to_PM_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-summary'
  end
  object AddToLetterMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-summary'
  end
  object AffirmationMvMemo: TMvMemo
    Address = 'affirmation-memo'
  end
  object ChangesMvMemo: TMvMemo
    Address = 'changes-memo'
  end
  object MinutesMvMemo: TMvMemo
    Address = 'minutes-memo'
  end
  object UpdateMvMemo: TMvMemo
    Address = 'update-memo'
  end
  object NoteMvMemo: TMvMemo
    Address = 'meeting-notes'
  end
  object SummaryMvMemo: TMvMemo
    Address = 'summary-memo'
  end
  object ConclusionMvMemo: TMvMemo
    Address = 'conclusion-memo'
  end
  object conclusionOfRiskMvMemo: TMvMemo
    Address = 'conclusionofrisk-memo'
  end
  object AddToModifiedMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-summary'
  end
  object MvCheckBox3: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
  object MvCheckBox4: TMvCheckBox
    Address = 'add-to-modified-conclusion2'
  end
  object MvCheckBox5: TMvCheckBox
    Address = 'add-to-letter-conclusion2'
  end
  object MvCheckBox6: TMvCheckBox
    Address = 'add-to-pm-conclusion2'
  end
end
