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

namespace AuditPrilaRio
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("AuditPrilaRio")]
public partial class TAuditAkRegManager : PrilaRio.TZalviNorManager
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class wb : PrilaRio.TZalviNorManager.__n9049b98d0e2582d997f15008
  {
    
    public wb()
      : base()
    {
      FInstanceTypeHandle = typeof( TAuditAkRegManager ).TypeHandle;
      // The parent link points at the TAkRegManager metaclass, so inheritance checks on class
      // references pass through TAkRegManager.
      FClassParent = PrilaRio.TZalviNorManager.__n9049b98d0e2582d997f15008.__nb235c1e93c71e7796b98d39c;
    }
    
    static wb()
    {
      ccz = new wb();
      RuntimeHelpers.RunClassConstructor(typeof(TAuditAkRegManager).TypeHandle);
    }
    /// <summary>
    /// Init replaces the shared TAkRegManager instance with this derived manager, so callers that
    /// use FInstance get the audit version.
    /// </summary>
    public override void Init()
    {
      PrilaRio.TZalviNorManager.FInstance = new TAuditAkRegManager();
    }

    public override object __n44d8890f883820620ec58307()
    {
      return new TAuditAkRegManager();
    }
  }

  }
}
