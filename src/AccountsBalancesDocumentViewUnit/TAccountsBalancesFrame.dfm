object AccountsBalancesFrame: TAccountsBalancesFrame
  object PageControl: TPageControl
    ActivePage = AccountBalanceTabSheet
    object AccountBalanceTabSheet: TTabSheet
      object AccountListAccountsListComponent: TAccountsListComponent
        RegistrySection = 'AccountsBalances'
        OnActiveAccountChanged = AccountListAccountsListComponentActiveAccountChanged
        Columns = <
          item
            Caption = 'Konto'
            ColumnContent = alfAccId
          end
          item
            Caption = 'Kontonamn'
            ColumnContent = alfAccName
          end
          item
            Caption = 'SRU 1'
            ColumnContent = alfExtended
            ExtendedColumnClass = alfeccBalance
            ExtendedColumnShowZeros = False
            DBName = 'SRUCode1'
          end
          item
            Caption = 'SRU 2'
            ColumnContent = alfExtended
            ExtendedColumnClass = alfeccBalance
            ExtendedColumnShowZeros = False
            DBName = 'SRUCode2'
          end
          item
            Caption = 'Utgående saldo'
            ColumnContent = alfClosing
          end
          item
            Caption = 'Ingående saldo'
            ColumnContent = alfOpening
          end>
      end
    end
    object AccountPeriodTabSheet: TTabSheet
    end
  end
  object AMFinancialYearComboBox1: TAMFinancialYearComboBox
    AccountsListComponent = AccountListAccountsListComponent
  end
  object ShowDetailInfoAction: TAction
    ActionList = ActionList1
    Caption = 'Visa H&B'
    ImageIndex = 1
    OnExecute = ShowDetailInfoActionExecute
  end
  object ToolBar1: TToolBar
    object ToolButton1: TToolButton
      Action = ShowDetailInfoAction
    end
  end
end
