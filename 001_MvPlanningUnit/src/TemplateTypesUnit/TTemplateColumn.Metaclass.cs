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
public partial class TTemplateColumn
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vp : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vp()
      : base()
    {
      // Records the created type for class references to TTemplateColumn; no parent class
      // reference is set.
      FInstanceTypeHandle = typeof( TTemplateColumn ).TypeHandle;
    }
    
    static vp()
    {
      // The shared instance is created once, and the class constructor of TTemplateColumn is
      // forced to run afterwards.
      ccn = new vp();
      RuntimeHelpers.RunClassConstructor(typeof(TTemplateColumn).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307(string Address)
    {
      return new TTemplateColumn(Address);
    }

    /// <summary>
    /// Creates a column from a parent XML element; Marker only tells this overload apart from the
    /// one taking an address string.
    /// </summary>
    public virtual object __n566f5a29dca06cb94da5635f(IXMLNode ParentElement, [DefaultParameterValue(TTemplateColumn.afd.None), In] TTemplateColumn.afd Marker)
    {
      return new TTemplateColumn(ParentElement, Marker);
    }
  }

  }
}
