/*
 * Defines the metaclass for TMapi_MailClient. It records the client's type handle, links to the
 * shared TMailClient metaclass as parent, and creates one Instance in its static constructor.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace MAPI_MailClientUnit
{
  [Borland.Delphi.TUnitNameAttribute("MAPI_MailClientUnit")]
  public partial class TMapi_MailClient : MailManagerUnit.TMailClient
  {
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliant(false)]
    public partial class MetaTMapi_MailClient : MailManagerUnit.TMailClient.MetaTMailClient
    {
      public MetaTMapi_MailClient()
      {
        this.FInstanceTypeHandle = typeof(TMapi_MailClient).TypeHandle;
        // The parent is the MetaTMailClient Instance, matching the class deriving from
        // TMailClient.
        this.FClassParent = MailManagerUnit.TMailClient.MetaTMailClient.Instance;
      }
      static MetaTMapi_MailClient()
      {
        Instance = new TMapi_MailClient.MetaTMapi_MailClient();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMapi_MailClient).TypeHandle);
      }
      /// <summary>
      /// Parameterless factory that returns a fresh TMapi_MailClient as object.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TMapi_MailClient();
      }
    }
  }
}
