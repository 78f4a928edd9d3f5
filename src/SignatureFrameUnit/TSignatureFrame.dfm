object SignatureFrame: TSignatureFrame
  object CreatedByMvLabel: TMvLabel
    Address = 'approved-by-sign'
  end
  object CreatedByDateMvLabel: TMvLabel
    Address = 'approved-by-date'
  end
  object ARDateMvLabel: TMvLabel
    Address = 'approved-by-audit-date'
  end
  object ARMvLabel: TMvLabel
    Address = 'approved-by-audit-position'
  end
  object ARSignMvLabel: TMvLabel
    Address = 'approved-by-audit-sign'
  end
  object CRDateMvLabel: TMvLabel
    Address = 'approved-by-client-date'
  end
  object CRMvLabel: TMvLabel
    Address = 'approved-by-client-position'
  end
  object CRSignMvLabel: TMvLabel
    Address = 'approved-by-client-sign'
  end
end
