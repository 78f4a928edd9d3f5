/*
 * Supplies the base manager with a customer number taken from the global customer info and a
 * system id looked up through the system manager, and offers a typed accessor for the shared
 * instance.
 */
using System.Runtime.CompilerServices;
using PrilaRio;
using DorviLio;
using Borland.Delphi;
using CyveviaSystemTypes;

namespace AuditPrilaRio
{
  [TUnitName("AuditPrilaRio")]
  public partial class TAuditAkRegManager : TZalviNorManager
  {
    protected internal override string GetCustomerNo()
    {
      string Result;
      // When no customer info is loaded, an empty string is returned instead of an id.
      if (TMEPGlobal.GetInstance().CustomerInfo != null)
        Result = TMEPGlobal.GetInstance().CustomerInfo.ID;
      else
        Result = "";
      return Result;
    }

    [TMethod(4)]
    public static TAuditAkRegManager GetInstance(TAuditAkRegManager.wb Self)
    {
      TAuditAkRegManager Result;
      Result = (TAuditAkRegManager)Self.GetInstance();
      return Result;
    }

    protected internal override string GetSystemId()
    {
      string Result;
      // The id is resolved for the arsInfoDelfi system entry on every call.
      Result = TAkRegSystemManager.GetInstance(TAkRegSystemManager.MetaClass.Instance).FindSystemId(TAkRegSystem.arsInfoDelfi);
      return Result;
    }

    static TAuditAkRegManager()
    {
      // Runs the unit's class constructor before this class is first used.
      RuntimeHelpers.RunClassConstructor(typeof(Units.AuditPrilaRio).TypeHandle);
    }
  }
}
