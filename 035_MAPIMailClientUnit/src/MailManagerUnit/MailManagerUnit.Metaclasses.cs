/*
 * Declares metaclasses for four types: TMailManager, TMailClient, TMail and TMailClient_Xml. Each
 * records its type's handle, keeps a shared Instance set in a static constructor before the type's
 * own class constructor is forced, and offers a parameterless factory. The TMailClient factory
 * returns null.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace MailManagerUnit
{
  [Borland.Delphi.TUnitNameAttribute("MailManagerUnit")]
  public partial class TMailManager : System.IDisposable
  {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTMailManager : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      /// <summary>
      /// No FClassParent is set here or in the other three metaclasses of this file.
      /// </summary>
      public MetaTMailManager()
      {
        this.FInstanceTypeHandle = typeof(TMailManager).TypeHandle;
      }
      static MetaTMailManager()
      {
        Instance = new TMailManager.MetaTMailManager();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMailManager).TypeHandle);
      }
      /// <summary>
      /// Creates a fresh manager. This is separate from the object that TMailManager.GetInstance
      /// returns.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TMailManager();
      }
    }
  }
  [Borland.Delphi.TUnitNameAttribute("MailManagerUnit")]
  public abstract partial class TMailClient
  {
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliant(false)]
    public partial class MetaTMailClient : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaTMailClient()
      {
        this.FInstanceTypeHandle = typeof(TMailClient).TypeHandle;
      }
      static MetaTMailClient()
      {
        Instance = new TMailClient.MetaTMailClient();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMailClient).TypeHandle);
      }
      /// <summary>
      /// TMailClient is abstract, so this factory cannot construct it. It returns null, and callers
      /// must test the result.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        object Result = default(object);
        Result = null;
        return Result;
      }
    }
  }
  [Borland.Delphi.TUnitNameAttribute("MailManagerUnit")]
  public partial class TMail : System.IDisposable
  {
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliant(false)]
    public partial class MetaTMail : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaTMail()
      {
        this.FInstanceTypeHandle = typeof(TMail).TypeHandle;
      }
      static MetaTMail()
      {
        Instance = new TMail.MetaTMail();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMail).TypeHandle);
      }
      /// <summary>
      /// Returns a new, empty TMail typed as object.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TMail();
      }
    }
  }
  [Borland.Delphi.TUnitNameAttribute("MailManagerUnit")]
  public partial class TMailClient_Xml
  {
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliant(false)]
    public partial class MetaTMailClient_Xml : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public MetaTMailClient_Xml()
      {
        this.FInstanceTypeHandle = typeof(TMailClient_Xml).TypeHandle;
      }
      static MetaTMailClient_Xml()
      {
        Instance = new TMailClient_Xml.MetaTMailClient_Xml();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMailClient_Xml).TypeHandle);
      }
      /// <summary>
      /// Same pattern, producing a fresh TMailClient_Xml.
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        return new TMailClient_Xml();
      }
    }
  }
}
