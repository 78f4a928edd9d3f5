/*
 * Supplies the metaclass for the TSmtpPropertyFrame frame. It stores the frame's type handle, a
 * parent read from the TFrame metaclass type, and one shared Instance, and it overrides a factory
 * that builds the frame for an owner.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace SmtpPropertyFrameUnit
{
  [Borland.Delphi.TUnitNameAttribute("SmtpPropertyFrameUnit")]
  public partial class TSmtpPropertyFrame : Borland.Vcl.TFrame
  {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTSmtpPropertyFrame : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
    {
      public MetaTSmtpPropertyFrame()
      {
        this.FInstanceTypeHandle = typeof(TSmtpPropertyFrame).TypeHandle;
        this.FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
      }
      static MetaTSmtpPropertyFrame()
      {
        // The order matters: Instance exists before TSmtpPropertyFrame's class constructor runs.
        Instance = new TSmtpPropertyFrame.MetaTSmtpPropertyFrame();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSmtpPropertyFrame).TypeHandle);
      }
      /// <summary>
      /// Only a one-argument factory is overridden here.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        return new TSmtpPropertyFrame(AOwner);
      }
    }
  }
}
