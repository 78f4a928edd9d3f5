#define WRAPPERS_DEFINED
#region DELPHI NAMESPACE ALIASES
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsiString = Borland.Delphi.AnsiString;
using AnsiChar = System.Char;
using WideString = System.String;
using Int64 = System.Int64;
using Variant = System.Object;
using VarRec_Fake = System.Object;
#endregion 

namespace MvNavigationTreeUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("MvNavigationTreeUnit")]
public partial class TActionItemMd : TItemMd
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vl : MvNavigationTreeUnit.TItemMd.fl
  {
    
    public vl()
      : base()
    {
      // Each metaclass records the runtime type handle it creates, so a class reference resolves
      // to TActionItemMd rather than its parent.
      FInstanceTypeHandle = typeof( TActionItemMd ).TypeHandle;
      // The parent class reference lets inheritance checks on class references walk up to TItemMd.
      FClassParent = TItemMd.fl.bmr;
    }
    
    static vl()
    {
      // The single shared instance is made once here, and the class constructor of TActionItemMd
      // is then forced to run, so its static setup is done before any creation by reference.
      ccj = new vl();
      RuntimeHelpers.RunClassConstructor(typeof(TActionItemMd).TypeHandle);
    }
    /// <summary>
    /// Creates the item from a model XML element; the Marker parameter only selects this
    /// constructor overload.
    /// </summary>
    public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None), In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
    {
      return new TActionItemMd(ModelElement, FileVersion, Marker);
    }

    /// <summary>
    /// Each overload mirrors one constructor of TActionItemMd and passes its arguments through
    /// unchanged, defaults included.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307([In] string Caption, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
    {
      return new TActionItemMd(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
    }

    public virtual object __n44d8890f883820620ec58307([In] string Caption, [In] string ActiveStageStr, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
    {
      return new TActionItemMd(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
    }

    public virtual object __n44d8890f883820620ec58307([In] string Id)
    {
      return new TActionItemMd(Id);
    }

    public virtual object __n44d8890f883820620ec58307([In] string Id, [In] string Caption)
    {
      return new TActionItemMd(Id, Caption);
    }

    public virtual object __n44d8890f883820620ec58307()
    {
      return new TActionItemMd();
    }
  }

  }
}
