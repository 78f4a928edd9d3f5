object MvFundamentalDataFrame: TMvFundamentalDataFrame
  object CompanyType_StrMvComboBox: TStrMvComboBox
    Address = 'company-type-combo'
  end
  object ContactPerson_StrMvEdit: TStrMvEdit
    Address = 'contact-person-edit'
  end
  object Address_Street_StrMvEdit: TStrMvEdit
    Address = 'address-street-edit'
  end
  object Address_ZipCode_StrMvEdit: TStrMvEdit
    Address = 'address-zipcode-edit'
  end
  object Address_Town_StrMvEdit: TStrMvEdit
    Address = 'address-town-edit'
  end
  object Address_Country_StrMvEdit: TStrMvEdit
    Address = 'address-country-edit'
  end
  object Email_StrMvEdit: TStrMvEdit
    Address = 'email-edit'
  end
  object HomePage_StrMvEdit: TStrMvEdit
    Address = 'web-addr-edit'
  end
  object CellPhoneNo_Prefix_StrMvEdit: TStrMvEdit
    Address = 'cellphone-prefix-edit'
  end
  object CellPhoneNo_AreaCode_StrMvEdit: TStrMvEdit
    Address = 'cellphone-ac-edit'
  end
  object TelephoneNo_Prefix_StrMvEdit: TStrMvEdit
    Address = 'telephone-prefix-edit'
  end
  object TelephoneNo_AreaCode_StrMvEdit: TStrMvEdit
    Address = 'telephone-ac-edit'
  end
  object TelephoneNo_StrMvEdit: TStrMvEdit
    Address = 'telephone-number-edit'
  end
  object TelephoneNo_Extension_StrMvEdit: TStrMvEdit
    Address = 'telephone-ext-edit'
  end
  object FaxNo_Prefix_StrMvEdit: TStrMvEdit
    Address = 'fax-prefix-edit'
  end
  object FaxNo_AreaCode_StrMvEdit: TStrMvEdit
    Address = 'fax-ac-edit'
  end
  object FaxNo_StrMvEdit: TStrMvEdit
    Address = 'fax-number-edit'
  end
  object FaxNo_Extension_StrMvEdit: TStrMvEdit
    Address = 'fax-ext-edit'
  end
  object CellPhoneNo_Extension_StrMvEdit: TStrMvEdit
    Address = 'cellphone-ext-edit'
  end
  object CellPhoneNo_StrMvEdit: TStrMvEdit
    Address = 'cellphone-number-edit'
  end
  object ClientNo_StrMvEdit: TStrMvEdit
    Address = 'clientnumber-edit'
  end
  object AuthorizedSignatory1_StrMvEdit: TStrMvEdit
    Address = 'authorized-signatory-1-edit'
  end
  object Domicile_StrMvEdit: TStrMvEdit
    Address = 'parent-domicile-edit'
  end
  object ParentCompany_Id_StrMvEdit: TStrMvEdit
    Address = 'parent-company-idno-edit'
  end
  object AuthorizedSignatory2_StrMvEdit: TStrMvEdit
    Address = 'authorized-signatory-2-edit'
  end
  object DateMvEdit1: TDateMvEdit
    Address = 'date-of-registration-dateedit'
  end
  object StockAndShareholdersMvEndless: TMvEndless
    Address = 'stock-and-shareholders'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'MvFundamentalDataFrame.FirstNameStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvFundamentalDataFrame.LastNameStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvFundamentalDataFrame.SSNStrMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'MvFundamentalDataFrame.ShareAIntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'MvFundamentalDataFrame.VoteAIntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'MvFundamentalDataFrame.ShareBIntMvEdit'
      True
      'ver 3'
      ''
      60
      1
      False
      'MvFundamentalDataFrame.VoteBIntMvEdit'
      True)
  end
  object NoOf_A_Shares_IntMvEdit: TIntMvEdit
    Address = 'no-of-a-shares-intedit'
  end
  object NoOf_B_Shares_IntMvEdit: TIntMvEdit
    Address = 'no-of-b-shares-intedit'
  end
  object NoOf_A_Votes_IntMvEdit: TIntMvEdit
    Address = 'no-of-a-votes-intedit'
  end
  object NoOf_B_Votes_IntMvEdit: TIntMvEdit
    Address = 'no-of-b-votes-intedit'
  end
  object FirstNameStrMvEdit: TStrMvEdit
    Address = 'stock-and-shareholders/firstname'
  end
  object LastNameStrMvEdit: TStrMvEdit
    Address = 'stock-and-shareholders/last_companyname'
  end
  object SSNStrMvEdit: TStrMvEdit
    Address = 'stock-and-shareholders/ssn'
  end
  object ShareAIntMvEdit: TIntMvEdit
    Address = 'stock-and-shareholders/a-share-amount'
  end
  object VoteAIntMvEdit: TIntMvEdit
    Address = 'stock-and-shareholders/a-share-votes'
  end
  object ShareBIntMvEdit: TIntMvEdit
    Address = 'stock-and-shareholders/b-share-amount'
  end
  object VoteBIntMvEdit: TIntMvEdit
    Address = 'stock-and-shareholders/b-share-votes'
  end
  object IntMvEdit1: TIntMvEdit
    Address = 'a-share-amount-sum'
  end
  object IntMvEdit2: TIntMvEdit
    Address = 'a-share-votes-sum'
  end
  object IntMvEdit3: TIntMvEdit
    Address = 'b-share-amount-sum'
  end
  object IntMvEdit4: TIntMvEdit
    Address = 'b-share-votes-sum'
  end
  object ShareParticipationValueFloatMvEdit: TFloatMvEdit
    Address = 'share-participation-value'
  end
  object SalesInterval_StrMvComboBox: TStrMvComboBox
    Address = 'sales-interval-combo'
  end
  object EmployeeInterval_StrMvComboBox: TStrMvComboBox
    Address = 'employee-interval-combo'
  end
  object OwnersMvEndless: TMvEndless
    Address = 'owners'
    FixedCols = 0
    EndlessOptions = [eoAllowDeleteRow, eoAllowInsertRow, eoAllowAddRow]
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'MvFundamentalDataFrame.NameStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvFundamentalDataFrame.SSNOwnerStrMvEdit'
      True
      'ver 3'
      ''
      150
      0
      False
      'MvFundamentalDataFrame.FunctionMvEdit'
      True)
  end
  object NameStrMvEdit: TStrMvEdit
    Address = 'owners/name'
  end
  object SSNOwnerStrMvEdit: TStrMvEdit
    Address = 'owners/ssn'
  end
  object FunctionMvEdit: TStrMvEdit
    Address = 'owners/function'
  end
  object BookKeepingAgency_StrMvEdit: TStrMvEdit
    Address = 'bookkeeping-agency-edit'
  end
  object EstablishList_MvEndless: TMvEndless
    Address = 'establishlist-endless'
    ColumData = (
      'ver 3'
      ''
      150
      0
      False
      'MvFundamentalDataFrame.EstablishLabelText_StrMvEdit'
      True
      'ver 3'
      ''
      20
      0
      False
      'MvFundamentalDataFrame.EstablishChkBox_MvCheckBox'
      False)
  end
  object EstablishChkBox_MvCheckBox: TMvCheckBox
    Address = 'establishlist-endless/chkbox'
  end
  object EstablishLabelText_StrMvEdit: TStrMvEdit
    Address = 'establishlist-endless/labeltext'
  end
  object Consult_StrMvEdit: TStrMvEdit
    Address = 'consult-edit'
  end
  object Telephone_StrMvEdit: TStrMvEdit
    Address = 'Telephone-edit'
  end
  object FileName_StrMvEdit: TStrMvEdit
    Address = 'file-name-edit'
  end
  object ApplicationName_StrMvEdit: TStrMvEdit
    Address = 'application-name-edit'
  end
  object DateOfFileImport_DateMvEdit: TDateMvEdit
    Address = 'date-of-file-import-dateedit'
  end
  object NominalValue_FloatMvEdit: TFloatMvEdit
    Address = 'nominal-value-edit'
  end
  object BusinessCode_StrMvEdit: TStrMvEdit
    Address = 'business-code-edit'
  end
  object ClosingAcc_FileName_StrMvEdit: TStrMvEdit
    Address = 'closing-acc-file-name-edit'
  end
  object ClosingAcc_DateOfFileImport_DateMvEdit: TDateMvEdit
    Address = 'closing-acc-rowmanager-date-of-file-import-dateedit'
  end
  object DateMvEdit2: TDateMvEdit
    Address = 'closing-acc-accmanager-date-of-file-import-dateedit'
  end
  object DateMvEdit3: TDateMvEdit
    Address = 'closing-acc-fundamentaldata-date-of-file-import-dateedit'
  end
  object StrMvEdit1: TStrMvEdit
    Address = 'address-street-2-edit'
  end
end
