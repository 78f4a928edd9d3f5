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

namespace CountryAppSpecificSveUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("CountryAppSpecificSveUnit")]
public partial class TSveAppUtils : CountryAppSpecificBaseUnit.TBaseCountryAppUtils
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new class vw : CountryAppSpecificBaseUnit.TBaseCountryAppUtils.ff
  {
    
    public vw()
      : base()
    {
      FInstanceTypeHandle = typeof( TSveAppUtils ).TypeHandle;
      // The parent link points at the TBaseCountryAppUtils metaclass, so inheritance checks on
      // class references pass through TBaseCountryAppUtils.
      FClassParent = CountryAppSpecificBaseUnit.TBaseCountryAppUtils.ff.bml;
    }
    
    static vw()
    {
      // The shared instance is created before the class constructor of TSveAppUtils is forced to
      // run.
      ccu = new vw();
      RuntimeHelpers.RunClassConstructor(typeof(TSveAppUtils).TypeHandle);
    }

    /// <summary>
    /// TSveAppUtils is created only through its parameterless constructor.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307()
    {
      return new TSveAppUtils();
    }
  }

  }
}
