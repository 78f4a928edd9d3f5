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

namespace WorkInProgressMessageFormUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("WorkInProgressMessageFormUnit")]
public partial class TWorkInProgressMessageForm : TForm
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vq : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
  {
    
    public vq()
      : base()
    {
      FInstanceTypeHandle = typeof( TWorkInProgressMessageForm ).TypeHandle;
      // The parent link points at the TForm metaclass, so inheritance checks on class references
      // pass through TForm.
      FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
    }
    
    static vq()
    {
      // The shared instance is created before the class constructor of TWorkInProgressMessageForm
      // is forced to run.
      cco = new vq();
      RuntimeHelpers.RunClassConstructor(typeof(TWorkInProgressMessageForm).TypeHandle);
    }
    /// <summary>
    /// Overrides the form creation by owner, so that creating this class by reference yields the
    /// derived form.
    /// </summary>
    public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
    {
      return new TWorkInProgressMessageForm(AOwner);
    }

    /// <summary>
    /// Dummy and Marker only pick the matching constructor overload and are passed on unchanged.
    /// </summary>
    public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.None), In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Marker)
    {
      return new TWorkInProgressMessageForm(AOwner, Dummy, Marker);
    }
  }

  }
}
