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

namespace AuditPrint
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("AuditPrint")]
public partial class TAttachment : ReportTypesUnit.IAttachment
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vm : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vm()
      : base()
    {
      // No parent class reference is set, because TAttachment derives directly from the base
      // object metaclass.
      FInstanceTypeHandle = typeof( TAttachment ).TypeHandle;
    }
    
    static vm()
    {
      // The shared instance is assigned before the class constructor of TAttachment is forced to
      // run, so it exists from the start.
      cck = new vm();
      RuntimeHelpers.RunClassConstructor(typeof(TAttachment).TypeHandle);
    }

    /// <summary>
    /// Creates an attachment from a caption, a file path, a URL and an attachment type, passed
    /// through unchanged.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307(string Caption, string FilePath, string Url, ReportTypesUnit.TAttachmentType AttachmentType)
    {
      return new TAttachment(Caption, FilePath, Url, AttachmentType);
    }
  }

  }
}
