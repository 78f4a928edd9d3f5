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

namespace FieldNoteExtenderUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("FieldNoteExtenderUnit")]
public partial class TFieldNoteExtender : MvModelUnit.IMvExtender
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class we : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public we()
      : base()
    {
      FInstanceTypeHandle = typeof( TFieldNoteExtender ).TypeHandle;
    }
    
    static we()
    {
      // The shared instance is created before the class constructor of TFieldNoteExtender is
      // forced to run.
      cdc = new we();
      RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteExtender).TypeHandle);
    }

    /// <summary>
    /// Creates a field-note extender that holds the given text.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307([In] string Text)
    {
      return new TFieldNoteExtender(Text);
    }
  }
}


[TUnitName("FieldNoteExtenderUnit")]
public partial class TFieldNoteExtenderFactory : MvModelUnit.IMvExtenderFactory
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class wf : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public wf()
      : base()
    {
      FInstanceTypeHandle = typeof( TFieldNoteExtenderFactory ).TypeHandle;
    }
    
    static wf()
    {
      // The shared instance is created before the class constructor of TFieldNoteExtenderFactory
      // is forced to run.
      cdd = new wf();
      RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteExtenderFactory).TypeHandle);
    }

    /// <summary>
    /// The factory is created only through its parameterless constructor.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307()
    {
      return new TFieldNoteExtenderFactory();
    }
  }

  }
}
