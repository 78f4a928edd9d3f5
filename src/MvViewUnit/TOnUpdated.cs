// 015 MvViewUnit: the view's OnUpdated event type (missing from the first commit; written from TView.Changed, which passes
// itself, and from its handlers, which take the view: TAptaForm.View1Updated, TMvErrorNotationForm.ErrorNotationModelViewUpdated).
using Borland.Vcl;
using MvModelUnit;

namespace MvViewUnit
{
  public delegate void TOnUpdated(TView View, IObserverMessage Msg);
}

namespace MvViewUnit
{
  public partial class TView
  {
    public static class am { public static readonly MetaTView es = new MetaTView(); }
    public static class Meta { public static readonly MetaTView Instance = am.es; }
    public static class TFindViewMode { public static readonly MetaTView fvGlobalAndWindow = am.es; }
    public partial class MetaTView { public static readonly MetaTView Instance = am.es; }
    public static TView FindView(TControl Control) { return FindView(am.es, Control); }
  }
}

namespace MvViewUnit
{
  /// <summary>TView's fields (the first commit names them without declaring them).</summary>
  public partial class TView
  {
    internal TModelManager FModelManager;
    internal Borland.Vcl.TObjectList FMvControls;
    internal string FBaseAddress;
    internal TOnUpdated FOnUpdated;
    internal bool FCallUpdatedForAllAddresses, Disposed_;
    public Borland.Vcl.TComponentState ComponentState { get { return Borland.Vcl.TComponentHelper.get_ComponentState(this); } }
  }
}
