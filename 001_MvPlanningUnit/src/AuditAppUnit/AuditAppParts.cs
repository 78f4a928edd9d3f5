#define WRAPPERS_DEFINED
#region DELPHI NAMESPACE ALIASES
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsiString = Borland.Delphi.AnsiString;
using AnsiChar = System.Char;
using WideString = System.String;
using Int64 = System.Int64;
using Variant = System.Object;
using VarRec_Fake = System.Object;
#endregion 

namespace AuditAppUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
internal partial class TAuditToolTipWindow : THintWindow
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vx : Borland.Vcl.THintWindow.__n217e352e9b8b2769e62aaf87
  {
    
    public vx()
      : base()
    {
      FInstanceTypeHandle = typeof( TAuditToolTipWindow ).TypeHandle;
      // The parent link points at the THintWindow metaclass, so inheritance checks on class
      // references pass through THintWindow.
      FClassParent = Borland.Vcl.THintWindow.__n217e352e9b8b2769e62aaf87.__nb235c1e93c71e7796b98d39c;
    }
    
    static vx()
    {
      // The shared instance is created before the class constructor of TAuditToolTipWindow is
      // forced to run.
      ccv = new vx();
      RuntimeHelpers.RunClassConstructor(typeof(TAuditToolTipWindow).TypeHandle);
    }
    /// <summary>
    /// Overrides the owner-based creation, so that making a hint window by reference yields this
    /// tooltip class.
    /// </summary>
    public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
    {
      return new TAuditToolTipWindow(AOwner);
    }
  }
}


internal partial class TReDateFormatHandler : MvModelViewControlsUnit.IDateFormatHandler
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vy : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vy()
      : base()
    {
      FInstanceTypeHandle = typeof( TReDateFormatHandler ).TypeHandle;
    }
    
    static vy()
    {
      // The shared instance is created before the class constructor of TReDateFormatHandler is
      // forced to run.
      ccw = new vy();
      RuntimeHelpers.RunClassConstructor(typeof(TReDateFormatHandler).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307()
    {
      return new TReDateFormatHandler();
    }
  }

  }
}
