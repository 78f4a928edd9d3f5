#define DELPHI // the Borland units are in this build
using System;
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
using HelpSystemUnit;
using TaQueryMiscellaneousRoutinesUnit;

    using TaExpressionUnit;
    using TaQueryManagerUnit;
    using DateExpressionUnit;
#endregion

namespace DateFormUnit 
{
  public class TDateForm : TForm 
  {
    public TPanel ChooseDateExpressionTypePanel ;
    public TLabel DateExpressionTypeLabel ;
    public TRadioButton DateRadioButton ;
    public TRadioButton DayNumberRadioButton ;
    public TRadioButton PeriodRadioButton ;
    public TPanel ButtonPanel ;
    public TButton OKButton ;
    public TButton CancelButton ;
    public TButton HelpButton ;
    public TPageControl PageControl ;
    public TTabSheet DateTabSheet ;
    public TTabSheet DayNumberTabSheet ;
    public TTabSheet PeriodTabSheet ;
    public TLabel DateLabel ;
    public TComboBox DateOperatorComboBox ;
    public TEdit DateEdit1 ;
    public TLabel DateToLabel ;
    public TEdit DateEdit2 ;
    public TLabel DayNumberLabel ;
    public TComboBox DayNumberOperatorComboBox ;
    public TComboBox DayNumber1ComboBox ;
    public TLabel DayNumberToLabel ;
    public TComboBox DayNumber2ComboBox ;
    public TLabel PeriodLabel ;
    public TComboBox PeriodOperatorComboBox ;
    public TComboBox Period1ComboBox ;
    public TLabel PeriodToLabel ;
    public TComboBox Period2ComboBox ;
    internal TDateUiHandler FUiHandler ;
    internal String FHelpTopicId ;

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

    public void OKButtonClick( Object Sender) 
    {
      OKButton.SetFocus() ;
      if ( ! FUiHandler.OkPressedValidate() )
        this.ModalResult = Borland.Vcl.TModalResult.None ;
    }

    public void DateOperatorComboBoxExit( Object Sender) 
    {
      DateOperatorComboBox.Text = SysUtils.Trim( DateOperatorComboBox.Text ) ;
    }

    internal void Init( TaQueryManagerUnit.TTaQueryManager TaQueryManager, DateExpressionUnit.TDateExpression AExpression ) 
    {
      FUiHandler = new TDateUiHandler( TaQueryManager, true, PageControl,
        ChooseDateExpressionTypePanel, DateExpressionTypeLabel, DateRadioButton,
        DayNumberRadioButton, PeriodRadioButton, DateTabSheet, DateLabel,
        DateOperatorComboBox, DateEdit1, DateToLabel, DateEdit2,
        DayNumberTabSheet, DayNumberLabel, DayNumberOperatorComboBox,
        DayNumber1ComboBox, DayNumberToLabel, DayNumber2ComboBox,
        PeriodTabSheet, PeriodLabel,
        PeriodOperatorComboBox, Period1ComboBox, PeriodToLabel, Period2ComboBox ) ;
      FUiHandler.Init( AExpression ) ;
      FHelpTopicId = AExpression.EditExpressionFormHelpTopicId ;
      Caption = AExpression.EditExpressionFormCaption ;
    }

    internal void GetData( DateExpressionUnit.TDateExpression AExpression ) 
    {
      FUiHandler.GetData( AExpression ) ;
    }

    static public int ShowDateForm( TaQueryManagerUnit.TTaQueryManager TaQueryManager, DateExpressionUnit.TDateExpression AExpression ) 
    {
      TDateForm DateForm = new TDateForm( null );
      try
      {
        DateForm.Init( TaQueryManager, AExpression ) ;
        int Result = DateForm.ShowModal() ;
        if ( Result == (int) System.Windows.Forms.DialogResult.OK )
        {
          DateForm.GetData( AExpression ) ;
        }
        return Result;
      }
      finally
      {
        DateForm.Free();
      }
    }

    public TDateForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    [TIdentifier("CreateNew")]
    public TDateForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [ In][DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 Reserved)    : base(AOwner, Dummy, Reserved)
    {
    }
  }
}
