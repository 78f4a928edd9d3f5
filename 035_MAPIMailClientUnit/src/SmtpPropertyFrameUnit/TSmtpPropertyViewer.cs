/*
 * Supplies the metaclass for the TSmtpPropertyViewer panel. It stores the panel's type handle,
 * takes its parent from the TPanel metaclass type, holds one shared Instance, and overrides a
 * factory that constructs the panel for an owner.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace SmtpPropertyFrameUnit
{
  [Borland.Delphi.TUnitNameAttribute("SmtpPropertyFrameUnit")]
  public partial class TSmtpPropertyViewer : Borland.Vcl.TPanel
  {
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliant(false)]
    public partial class MetaTSmtpPropertyViewer : Borland.Vcl.TPanel.__n861fcff202ffccfb11eab08b
    {
      public MetaTSmtpPropertyViewer()
      {
        this.FInstanceTypeHandle = typeof(TSmtpPropertyViewer).TypeHandle;
        this.FClassParent = Borland.Vcl.TPanel.__n861fcff202ffccfb11eab08b.__nb235c1e93c71e7796b98d39c;
      }
      static MetaTSmtpPropertyViewer()
      {
        // Instance is set first, then the viewer's class constructor is forced.
        Instance = new TSmtpPropertyViewer.MetaTSmtpPropertyViewer();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSmtpPropertyViewer).TypeHandle);
      }
      /// <summary>
      /// Returns the new panel typed as object, built through its owner constructor.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        return new TSmtpPropertyViewer(AOwner);
      }
    }
  }
}
