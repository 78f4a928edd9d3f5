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
using IxreVo;

using AppRegisterFieldUnit;
using HelpSystemUnit;

    using TaExpressionUnit;
    using TaQueryManagerUnit;
#endregion

namespace AmountOptionFormUnit 
{
  public partial class TAmountOptionForm : TForm 
  {
    public TPanel AddressFactoryFramePanel ;
    public TPanel Panel2 ;
    public TButton OkButton ;
    public TButton CancelButton ;
    public TButton HelpButton ;
    public TPanel ValueTypePanel ;
    public TRadioButton AmountValueRadioButton ;
    public TRadioButton VariableAmountValueRadioButton ;
    public TComboBox AddressTypeComboBox ;
    public TEdit AmountValueEdit ;

    public void AddressTypeComboBoxChange( Object Sender ) 
    {
    }

    public void HelpButtonClick( Object Sender ) 
    {
      THelpSystem.ShowHelp( "EditTaAmountOption" ) ;
    }

    internal void InsertRegisteredOptions() 
    {
      int Address;
      int Stop_;
      Stop_ = TTaAppRegisterField.AmountCount - 1 ;
      Address = 0 ;
      if ( Stop_ >= Address )
      {
        Stop_++ ;
        do
        {
          if ( TTaAppRegisterField.get_AmountItems(Address).Address != null )
          {
            AddressTypeComboBox.Items.Add( TTaAppRegisterField.get_AmountItems(Address).Address.Caption ) ;
          }
          else if ( TTaAppRegisterField.get_AmountItems(Address).Factory != null )
          {
            AddressTypeComboBox.Items.Add( TTaAppRegisterField.get_AmountItems(Address).Factory.Caption ) ;
          }
          Address++;
        } while(!(Address == Stop_));
      }
    }

    internal void AmountValueToForm( AmountExpressionUnit.TAmountValue AmountValue, [DefaultParameterValue("")] string CaptionFromFields )
    {
      InsertRegisteredOptions() ;
      if ( AmountValue.IsNothing )
      {
        AmountValueRadioButton.Checked = true ;
        AmountValueEdit.Text = SysUtils.EmptyStr ;
      }
      else
      {
      if ( AmountValue.AmmountAddress != null )
      {
        AmountValueRadioButton.Checked = false ;
        VariableAmountValueRadioButton.Checked = true ;
        ActivateAddress( AmountValue.AmmountAddress ) ;
      }
      else
      {
        AmountValueRadioButton.Checked = true ;
        VariableAmountValueRadioButton.Checked = false ;
        AmountValueEdit.Text = SysUtils.CurrToStr( AmountValue.Amount ) ;
      };
      };

      if ( ! String.IsNullOrEmpty( CaptionFromFields ) )
      {
        VariableAmountValueRadioButton.Caption = CaptionFromFields ;
      }
    }

    internal void FormToAmountValue( AmountExpressionUnit.TAmountValue AmountValue )
    {
      if ( AmountValueRadioButton.Checked )
      {
        if ( SysUtils.Trim( AmountValueEdit.Text ) == SysUtils.EmptyStr )
        {
          AmountValue.Clear() ;
        }
        else
        {
          try
          {
            AmountValue.Amount = SysUtils.StrToCurr( AmountValueEdit.Text ) ;
          }
          catch (Exception E)
          {
            AmountValue.Clear() ;
          }
        }
      }
      else if ( VariableAmountValueRadioButton.Checked )
      {
        int Index = AddressTypeComboBox.ItemIndex ;
        if ( Index >= 0 )
        {
          if ( TTaAppRegisterField.get_AmountItems(Index).Address != null )
          {
            AmountValue.AmmountAddress = TTaAppRegisterField.get_AmountItems(Index).Address.Duplicate();
          }
        }
        else
        {
          AmountValue.Clear() ;
        }
      }
    }

    internal void ActivateAddress( IxreVo.ICyveviaAddress Address ) 
    {
      int Stop_;
      int i;
      Stop_ = TTaAppRegisterField.AmountCount - 1 ;
      i = 0 ;
      if ( Stop_ >= i )
      {
        Stop_++ ;
        do
        {
          ICyveviaAddress OptionAddress = TTaAppRegisterField.get_AmountItems(i).Address ;
          if ( OptionAddress != null )
            if ( OptionAddress.Equal( Address ) )
            {
              AddressTypeComboBox.ItemIndex = i ;
              break ;
            }
          i++;
        } while(!(i == Stop_));
      }
    }

    [TMethod(0x4)]
    static public bool ShowDlg( TAmountOptionForm.m Self, AmountExpressionUnit.TAmountValue AmountValue,
      [DefaultParameterValue("")] string CaptionFromFields )
    {
      TAmountOptionForm AmountOptionForm = new TAmountOptionForm( null );
      bool Result = false;
      try
      {
        AmountOptionForm.AmountValueToForm( AmountValue, CaptionFromFields ) ;
        if ( AmountOptionForm.ShowModal() == (int) DialogResult.OK )
        {
          AmountOptionForm.FormToAmountValue( AmountValue ) ;
          Result = true ;
        }
        return Result;
      }
      finally
      {
        AmountOptionForm.Free();
      }
    }

    public TAmountOptionForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    [TIdentifier("CreateNew")]
    public TAmountOptionForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [ In][DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None)] TCustomForm.__n0be0df517a220723ab663310 Reserved)    : base(AOwner, Dummy, Reserved)
    {
    }
  }
}
