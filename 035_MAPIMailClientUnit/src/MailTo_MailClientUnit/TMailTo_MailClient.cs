/*
 * Defines the metaclass for TMailTo_MailClient. It records the client's type handle, links to the
 * TMailClient metaclass Instance as parent, and builds one shared Instance in its static
 * constructor.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace MailTo_MailClientUnit
{
  [Borland.Delphi.TUnitNameAttribute("MailTo_MailClientUnit")]
  public partial class TMailTo_MailClient : MailManagerUnit.TMailClient
  {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTMailTo_MailClient : MailManagerUnit.TMailClient.MetaTMailClient
    {
      public MetaTMailTo_MailClient()
      {
        this.FInstanceTypeHandle = typeof(TMailTo_MailClient).TypeHandle;
        // The parent is the TMailClient metaclass Instance, matching the base class.
        this.FClassParent = MailManagerUnit.TMailClient.MetaTMailClient.Instance;
      }
      static MetaTMailTo_MailClient()
      {
        Instance = new TMailTo_MailClient.MetaTMailTo_MailClient();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMailTo_MailClient).TypeHandle);
      }
      /// <summary>
      /// Parameterless factory returning a new mailto client as object.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TMailTo_MailClient();
      }
    }
  }
}
