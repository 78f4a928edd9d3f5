#define DELPHI // the Borland units are in this build
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
#if DELPHI
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
#else
#endif

#region Using directives.

using TransactionAnalysisUIStrings;

using AccountsManagerUnit;

using TaQueryMiscellaneousRoutinesUnit;
using HelpSystemUnit;

    using TaQueryManagerUnit;
    using AmountExpressionUnit;
    using TaExpressionUnit;
#endregion

namespace AmountFormUnit 
{
  public class TAmountForm : TForm 
  {
    public TLabel AmountLabel;
    public TComboBox AmountDebitCreditComboBox ;
    public TComboBox OperatorComboBox ;
    public TEdit AmountEdit1 ;
    public TLabel ToLabel;
    public TEdit AmountEdit2 ;
    public TLabel CurrencyLabel;
    public TButton OKButton ;
    public TButton CancelButton ;
    public TButton HelpButton ;
    public TSpeedButton Amount1OptionsSpeedButton ;
    public TSpeedButton Amount2OptionsSpeedButton ;
    internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager ;
    internal String FHelpTopicId ;
    internal String FWhatItIsMessageStr ;
    internal int FCurrencyLabelPlace1 ;
    internal int FCurrencyLabelPlace2 ;
    internal AmountExpressionUnit.TAmountExpression FExpression ;

    // clWindow
    internal const int clWindowColor = -16777211 ;
    // clBtnFace
    internal const int clBtnFaceColor = -16777201 ;

    public void FormKeyDown( Object Sender, ref UInt16 Key, TShiftState Shift)
    {
      if ( ( Key == 112 ) && ( Shift == new TShiftState() ) )
      {
        this.HelpButtonClick( Sender ) ;
      }

    }

    public void HelpButtonClick( Object Sender) 
    {
      THelpSystem.ShowHelp( FHelpTopicId ) ;
    }

    public void AmountDebitCreditComboBoxChange( Object Sender) 
    {
    }

    public void OperatorComboBoxChange( Object Sender) 
    {
      if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0 )
      {
        AmountEdit1.Visible = true ;
        CurrencyLabel.Visible = true ;
      }
      else
      {
        AmountEdit1.Visible = false ;
        CurrencyLabel.Visible = false ;
      }

      if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1 )
      {
        ToLabel.Visible = true ;
        AmountEdit2.Visible = true ;
        Amount2OptionsSpeedButton.Visible = true ;
        int SubWeight = this.Width - ( CurrencyLabel.Left + CurrencyLabel.Width ) ;
        CurrencyLabel.Left = FCurrencyLabelPlace2 ;
        this.Width = CurrencyLabel.Left + CurrencyLabel.Width + SubWeight ;
      }
      else
      {
        ToLabel.Visible = false ;
        AmountEdit2.Visible = false ;
        Amount2OptionsSpeedButton.Visible = false ;

        int SubWeight = this.Width - ( CurrencyLabel.Left + CurrencyLabel.Width ) ;
        CurrencyLabel.Left = FCurrencyLabelPlace1 ;
        this.Width = CurrencyLabel.Left + CurrencyLabel.Width + SubWeight ;
      }

    }

    public void OKButtonClick( Object Sender) 
    {
      if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] != 0 )
      {
        OKButton.SetFocus() ;

        TStringList WhatIsSt = new TStringList() ;
        try
        {
          bool Amount1IsValid = true ;
          bool Amount2IsValid = true ;
          string ErrMes = SysUtils.EmptyStr ;

          WhatIsSt.Text = this.FWhatItIsMessageStr ;

          if ( FExpression.Amount1.AmmountAddress == null )
          {
            try
            {
              decimal T = (decimal)SysUtils.StrToCurr( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators( AmountEdit1.Text ) ) ;
              if ( T < 0 )
              {
                Amount1IsValid = false ;
                ErrMes = " " + SysUtils.Format( TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNegativeNotAllowed, WhatIsSt.get_Strings( 0 ) ) ;
              }
            }
            catch ( Exception E )
            {
              Amount1IsValid = false ;
            }    ;
          }

          if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1 )
            if ( FExpression.Amount2.AmmountAddress == null )
            {
            try
            {
              decimal T = (decimal)SysUtils.StrToCurr( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators( AmountEdit2.Text ) ) ;
              if ( T < 0 )
              {
                Amount2IsValid = false ;
                ErrMes = " " + SysUtils.Format( TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNegativeNotAllowed, WhatIsSt.get_Strings( 0 ) ) ;
              }
            }
            catch ( Exception E1 )
            {
              Amount2IsValid = false ;
            }    ;
            }

          if ( ! ( Amount1IsValid && Amount2IsValid ) )
          {
            this.ModalResult = Borland.Vcl.TModalResult.None ;
          }
        }
        finally
        {
          WhatIsSt.Free() ;
        }
      }
    }

    public void Amount1OptionsSpeedButtonClick( Object Sender) 
    {
      if ( AmountOptionFormUnit.TAmountOptionForm.ShowDlg( AmountOptionFormUnit.TAmountOptionForm.m.cc, FExpression.Amount1, "" ) )
      {
        if ( FExpression.Amount1.AmmountAddress != null )
        {
          AmountEdit1.Text = FExpression.Amount1.AmmountAddress.Caption ;
          AmountEdit1.Enabled = false ;
        }
        else
        {
          AmountEdit1.Text = SysUtils.CurrToStr( FExpression.Amount1.Amount ) ;
          AmountEdit1.Enabled = true ;
        }
      }
    }

    public void Amount2OptionsSpeedButtonClick( Object Sender) 
    {
      if ( AmountOptionFormUnit.TAmountOptionForm.ShowDlg( AmountOptionFormUnit.TAmountOptionForm.m.cc, FExpression.Amount2, "" ) )
      {
        if ( FExpression.Amount2.AmmountAddress != null )
        {
          AmountEdit2.Text = FExpression.Amount2.AmmountAddress.Caption ;
          AmountEdit2.Enabled = false ;
        }
        else
        {
          AmountEdit2.Text = SysUtils.CurrToStr( FExpression.Amount2.Amount ) ;
          AmountEdit2.Enabled = true ;
        }
      }
    }

    internal String GetAmountText( AmountExpressionUnit.TAmountValue AmountValue, out bool ShouldBeEnabled ) 
    {
      String Result;
      if ( AmountValue.AmmountAddress != null )
      {
        ShouldBeEnabled = false ;
        Result = AmountValue.AmmountAddress.Caption ;
      }
      else
      {
        ShouldBeEnabled = true ;
        Result = SysUtils.CurrToStr( AmountValue.Amount ) ;
      }
      return Result;
    }

    internal void Init( TaQueryManagerUnit.TTaQueryManager TaQueryManager, AmountExpressionUnit.TAmountExpression AExpression ) 
    {
      FExpression = AExpression ;
      FTaQueryManager = TaQueryManager ;
      TOperatorInExpression LOperator ;
      if ( AExpression.ContainsSomething() )
        LOperator = AExpression.Operator ;
      else
        LOperator = AExpression.DefaultOperator ;

      FHelpTopicId = AExpression.EditExpressionFormHelpTopicId ;
      FWhatItIsMessageStr = AExpression.EditExpressionFormWhatItIsMessageStr ;
      Caption = AExpression.EditExpressionFormCaption ;
      AmountLabel.Caption = AExpression.EditExpressionFormAmountLabelCaption ;
      FCurrencyLabelPlace1 = ToLabel.Left ;
      FCurrencyLabelPlace2 = CurrencyLabel.Left ;

      switch ( AExpression.AmountDebitCreditChoice )
      {
        case TAmountDebitCreditChoice.adccDebit:
          AmountDebitCreditComboBox.ItemIndex = 1 ;
          break ;
        case TAmountDebitCreditChoice.adccCredit:
          AmountDebitCreditComboBox.ItemIndex = 2 ;
          break ;
        default:
          AmountDebitCreditComboBox.ItemIndex = 0 ;
          break ;
      }

      switch ( LOperator )
      {
        case TOperatorInExpression.oieEqualTo:
          OperatorComboBox.ItemIndex = 1 ;
          break ;
        case TOperatorInExpression.oieNotEqualTo:
          OperatorComboBox.ItemIndex = 2 ;
          break ;
        case TOperatorInExpression.oieGreatherThan:
          OperatorComboBox.ItemIndex = 3 ;
          break ;
        case TOperatorInExpression.oieGreatherThanOrEqualTo:
          OperatorComboBox.ItemIndex = 4 ;
          break ;
        case TOperatorInExpression.oieLessThan:
          OperatorComboBox.ItemIndex = 5 ;
          break ;
        case TOperatorInExpression.oieLessThanOrEqualTo:
          OperatorComboBox.ItemIndex = 6 ;
          break ;
        case TOperatorInExpression.oieInInterval:
          OperatorComboBox.ItemIndex = 7 ;
          break ;
        case TOperatorInExpression.oieNotInInterval:
          OperatorComboBox.ItemIndex = 8 ;
          break ;
        default:
          OperatorComboBox.ItemIndex = 0 ;
          break ;
      }

      AmountEdit1.Text = SysUtils.EmptyStr ;
      AmountEdit2.Text = SysUtils.EmptyStr ;
      bool ShouldBeEnabled ;
      if ( ( AExpression.ContainsSomething() ) && ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0 ) )
      {
        AmountEdit1.Text = GetAmountText( AExpression.Amount1, out ShouldBeEnabled ) ;
        AmountEdit1.Enabled = ShouldBeEnabled ;
        AmountEdit1.Color = (Borland.Vcl.TColor) ( Borland.Vcl.Units.Math.IfThen( ShouldBeEnabled, clWindowColor, clBtnFaceColor ) ) ;
        if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1 )
        {
          AmountEdit2.Text = GetAmountText( AExpression.Amount2, out ShouldBeEnabled ) ;
          AmountEdit2.Enabled = ShouldBeEnabled ;
          AmountEdit2.Color = (Borland.Vcl.TColor) ( Borland.Vcl.Units.Math.IfThen( ShouldBeEnabled, clWindowColor, clBtnFaceColor ) ) ;
        }
      }

      OperatorComboBoxChange( null ) ;
    }

    internal void GetData( AmountExpressionUnit.TAmountExpression AExpression ) 
    {
      switch ( AmountDebitCreditComboBox.ItemIndex )
      {
        case 1:
          AExpression.AmountDebitCreditChoice = TAmountDebitCreditChoice.adccDebit ;
          break ;
        case 2:
          AExpression.AmountDebitCreditChoice = TAmountDebitCreditChoice.adccCredit ;
          break ;
        default:
          AExpression.AmountDebitCreditChoice = TAmountDebitCreditChoice.adccAmount ;
          break ;
      }

      switch ( OperatorComboBox.ItemIndex )
      {
        case 1:
          AExpression.Operator = TOperatorInExpression.oieEqualTo ;
          break ;
        case 2:
          AExpression.Operator = TOperatorInExpression.oieNotEqualTo ;
          break ;
        case 3:
          AExpression.Operator = TOperatorInExpression.oieGreatherThan ;
          break ;
        case 4:
          AExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo ;
          break ;
        case 5:
          AExpression.Operator = TOperatorInExpression.oieLessThan ;
          break ;
        case 6:
          AExpression.Operator = TOperatorInExpression.oieLessThanOrEqualTo ;
          break ;
        case 7:
          AExpression.Operator = TOperatorInExpression.oieInInterval ;
          break ;
        case 8:
          AExpression.Operator = TOperatorInExpression.oieNotInInterval ;
          break ;
        default:
          AExpression.Operator = TOperatorInExpression.oieNoExpression ;
          break ;
      }

      if ( AmountEdit1.Enabled )
        AExpression.Amount1.Amount = 0 ;
      if ( AmountEdit2.Enabled )
        AExpression.Amount2.Amount = 0 ;

      if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 0 )
      {
        if ( AmountEdit1.Enabled )
          AExpression.Amount1.Amount = SysUtils.StrToCurr( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators( AmountEdit1.Text ) ) ;

        if ( AmountFormUnit.Units.AmountFormUnit.OperatorComboBoxParameterCount[OperatorComboBox.ItemIndex] > 1 )
        {
          if ( AmountEdit2.Enabled )
            AExpression.Amount2.Amount = SysUtils.StrToCurr( TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators( AmountEdit2.Text ) ) ;

          if ( AExpression.Amount1.IsEqual( AExpression.Amount2 ) )
          {
            if ( AExpression.Operator == TOperatorInExpression.oieInInterval )
              AExpression.Operator = TOperatorInExpression.oieEqualTo ;
            if ( AExpression.Operator == TOperatorInExpression.oieNotInInterval )
              AExpression.Operator = TOperatorInExpression.oieNotEqualTo ;
          }
        }
      }
      else
      {
        AExpression.AmountDebitCreditChoice = TAmountDebitCreditChoice.adccAmount ;
      }

    }

    static public int ShowAmountForm( TaQueryManagerUnit.TTaQueryManager TaQueryManager, AmountExpressionUnit.TAmountExpression AExpression ) 
    {
      TAmountForm AmountForm = new TAmountForm( null );
      try
      {
        AmountForm.Init( TaQueryManager, AExpression ) ;
        int Result = AmountForm.ShowModal() ;
        if ( Result == (int) System.Windows.Forms.DialogResult.OK )
        {
          AmountForm.GetData( AExpression ) ;
        }
        return Result;
      }
      finally
      {
        AmountForm.Free();
      }
    }

    public TAmountForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    [TIdentifier("CreateNew")]
    public TAmountForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [ In][DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 Reserved)    : base(AOwner, Dummy, Reserved)
    {
    }
  }
}
