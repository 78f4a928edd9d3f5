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

namespace AttachedFileExtenderUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("AttachedFileExtenderUnit")]
public partial class TTAttachedFilesExtenderFactory : MvModelUnit.IMvExtenderFactory
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class wd : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public wd()
      : base()
    {
      // Records the created type for class references to TTAttachedFilesExtenderFactory; no parent
      // class reference is set.
      FInstanceTypeHandle = typeof( TTAttachedFilesExtenderFactory ).TypeHandle;
    }
    
    static wd()
    {
      // The shared instance is created before the class constructor of
      // TTAttachedFilesExtenderFactory is forced to run.
      cdb = new wd();
      RuntimeHelpers.RunClassConstructor(typeof(TTAttachedFilesExtenderFactory).TypeHandle);
    }

    /// <summary>
    /// The factory is created only through its parameterless constructor.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307()
    {
      return new TTAttachedFilesExtenderFactory();
    }
  }

  }
}
