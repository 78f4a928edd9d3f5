/*
 * Supplies the metaclass for TSmtpSettingsForm. MetaTSmtpSettingsForm keeps the form's type
 * handle, a parent read from the TForm metaclass type, and one shared Instance made in its static
 * constructor. It overrides two factory methods that construct the form.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace SmtpPropertyFormUnit
{
  [Borland.Delphi.TUnitNameAttribute("SmtpPropertyFormUnit")]
  public partial class TSmtpSettingsForm : Borland.Vcl.TForm
  {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTSmtpSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
      public MetaTSmtpSettingsForm()
      {
        this.FInstanceTypeHandle = typeof(TSmtpSettingsForm).TypeHandle;
        this.FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static MetaTSmtpSettingsForm()
      {
        // Instance is assigned before the form's class constructor is forced to run, so Instance
        // is already non-null while that constructor runs.
        Instance = new TSmtpSettingsForm.MetaTSmtpSettingsForm();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSmtpSettingsForm).TypeHandle);
      }
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        return new TSmtpSettingsForm(AOwner);
      }
      /// <summary>
      /// Three-argument factory; Dummy and bam reach the form constructor unchanged, with recorded
      /// defaults of 0 and bafNone.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.bafNone)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 bam)
      {
        return new TSmtpSettingsForm(AOwner, Dummy, bam);
      }
    }
  }
}
