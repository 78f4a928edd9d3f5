// PrilaRio: the manager's class reference under the name 001's TAuditAkRegManager.wb derives from (the older
// TAkRegManager's); Init (installs the shared manager) and the factory are for the derived class to give.
namespace PrilaRio
{
  partial class TZalviNorManager
  {
    public class __n9049b98d0e2582d997f15008 : MetaTZalviNorManager
    {
      public static MetaTZalviNorManager __nb235c1e93c71e7796b98d39c => MetaTZalviNorManager.Instance;
      public virtual void Init() { }
      public virtual object __n44d8890f883820620ec58307() => null;
    }
  }
}
