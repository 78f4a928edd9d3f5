// 054's component, view component and frame: what they use and no file declares (the component's field section, its
// unit class, the view component's class reference, TContentManager.UnRegisterObserver beside RegisterObserver).
using Borland.Vcl;
namespace ContentManagerComponentUnit
{
  partial class TContentManagerComponent
  {
    internal ContentManagerUnit.TIsModuleActiveEvent FOnIsModuleActive;
    internal ContentManagerUnit.TIsHideModuleEvent FOnIsHideModule;
    internal ContentManagerUnit.TIsDemoEvent FOnIsDemo;
    internal string FFileName = "";
    /// <summary>Live instances (the component is a singleton).</summary>
    internal static int Counter;
    internal bool Disposed_;
  }
}
namespace ContentManagerComponentUnit.Units { public static class ContentManagerComponentUnit { } }
namespace ContentManagerViewComponentUnit
{
  partial class TContentManagerViewComponent
  {
    public class MetaTContentManagerViewComponent : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static readonly MetaTContentManagerViewComponent Instance = new MetaTContentManagerViewComponent();
      MetaTContentManagerViewComponent() { FInstanceTypeHandle = typeof(TContentManagerViewComponent).TypeHandle; }
    }
  }
}
namespace ContentManagerUnit
{
  partial class TContentManager
  {
    /// <summary>Takes out the observers registered with this callback (a new delegate for the same method compares equal).</summary>
    public void UnRegisterObserver(TNotifyEvent Callback)
    {
      for (int i = FObservers.Count - 1; i >= 0; i--)
        if (Equals(((TObserverHelper)FObservers.get_Items(i)).FCallback, Callback)) FObservers.Delete(i);
    }
  }
}
