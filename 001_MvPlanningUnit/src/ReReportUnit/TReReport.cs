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

namespace ReReportUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("ReReportUnit")]
public partial class TReReport : System.IDisposable
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vz : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vz()
      : base()
    {
      // Records the created type for class references to TReReport; no parent class reference is
      // set.
      FInstanceTypeHandle = typeof( TReReport ).TypeHandle;
    }
    
    static vz()
    {
      // The shared instance is created before the class constructor of TReReport is forced to run.
      ccx = new vz();
      RuntimeHelpers.RunClassConstructor(typeof(TReReport).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307()
    {
      return new TReReport();
    }
  }

  }
}
