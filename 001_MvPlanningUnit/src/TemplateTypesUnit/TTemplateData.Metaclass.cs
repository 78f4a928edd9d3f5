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

namespace TemplateTypesUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("TemplateTypesUnit")]
public partial class TTemplateData : System.IDisposable
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vo : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vo()
      : base()
    {
      // Records the created type for class references to TTemplateData; no parent class reference
      // is set here.
      FInstanceTypeHandle = typeof( TTemplateData ).TypeHandle;
    }
    
    static vo()
    {
      // The shared instance is created once, and the class constructor of TTemplateData is forced
      // to run afterwards.
      ccm = new vo();
      RuntimeHelpers.RunClassConstructor(typeof(TTemplateData).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307(string Name, string Address)
    {
      return new TTemplateData(Name, Address);
    }

    /// <summary>
    /// Creates template data read from a parent XML element; Marker only tells this overload apart
    /// from the one taking a name and an address.
    /// </summary>
    public virtual object __n566f5a29dca06cb94da5635f(IXMLNode ParentElement, [DefaultParameterValue(TTemplateData.afc.None), In] TTemplateData.afc Marker)
    {
      return new TTemplateData(ParentElement, Marker);
    }
  }

  }
}
