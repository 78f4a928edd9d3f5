/*
 * Defines the metaclass for TSmtp_MailClient. It stores the type handle, takes the TMailClient
 * metaclass Instance as parent, and creates the shared Instance once in its static constructor.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace SMTP_MailClientUnit
{
  [Borland.Delphi.TUnitNameAttribute("SMTP_MailClientUnit")]
  public partial class TSmtp_MailClient : MailManagerUnit.TMailClient
  {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTSmtp_MailClient : MailManagerUnit.TMailClient.MetaTMailClient
    {
      public MetaTSmtp_MailClient()
      {
        this.FInstanceTypeHandle = typeof(TSmtp_MailClient).TypeHandle;
        // Same parent as the MAPI and mailto client metaclasses.
        this.FClassParent = MailManagerUnit.TMailClient.MetaTMailClient.Instance;
      }
      static MetaTSmtp_MailClient()
      {
        Instance = new TSmtp_MailClient.MetaTSmtp_MailClient();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSmtp_MailClient).TypeHandle);
      }
      /// <summary>
      /// Returns a new TSmtp_MailClient typed as object.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TSmtp_MailClient();
      }
    }
  }
}
