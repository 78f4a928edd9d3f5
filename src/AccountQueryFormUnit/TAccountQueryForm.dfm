object AccountQueryForm: TAccountQueryForm
  object PageControl: TPageControl
    object TabSheet1: TTabSheet
    end
    object TabSheet2: TTabSheet
    end
  end
end
