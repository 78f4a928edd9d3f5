object TopPanel_Frame: TTopPanel_Frame
  object HelpTextMvMemo: TMvMemo
    Address = 'helptext-memo'
  end
end
