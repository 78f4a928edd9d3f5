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

namespace KeyRatioReportsHelperUnit_NoMonitor_UseFromApp
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("KeyRatioReportsHelperUnit_NoMonitor_UseFromApp")]
public partial class TKeyRatioReportHelper
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vn : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vn()
      : base()
    {
      // Records the created type so that a class reference resolves to TKeyRatioReportHelper.
      FInstanceTypeHandle = typeof( TKeyRatioReportHelper ).TypeHandle;
    }
    
    static vn()
    {
      // The single shared instance is made here, and the class constructor of
      // TKeyRatioReportHelper is forced to run before any use.
      ccl = new vn();
      RuntimeHelpers.RunClassConstructor(typeof(TKeyRatioReportHelper).TypeHandle);
    }

    /// <summary>
    /// The helper is created only through its parameterless constructor.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307()
    {
      return new TKeyRatioReportHelper();
    }
  }

  }
}
