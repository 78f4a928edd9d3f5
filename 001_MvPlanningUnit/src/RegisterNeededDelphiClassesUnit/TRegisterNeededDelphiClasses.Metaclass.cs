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

namespace RegisterNeededDelphiClassesUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("RegisterNeededDelphiClassesUnit")]
public partial class TRegisterNeededDelphiClasses
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class wc : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public wc()
      : base()
    {
      // Records the created type for class references to TRegisterNeededDelphiClasses; no parent
      // class reference is set.
      FInstanceTypeHandle = typeof( TRegisterNeededDelphiClasses ).TypeHandle;
    }
    
    static wc()
    {
      // The shared instance is created before the class constructor of
      // TRegisterNeededDelphiClasses is forced to run.
      cda = new wc();
      RuntimeHelpers.RunClassConstructor(typeof(TRegisterNeededDelphiClasses).TypeHandle);
    }

    /// <summary>
    /// It is created only through its parameterless constructor.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307()
    {
      return new TRegisterNeededDelphiClasses();
    }
  }

  }
}
