// WeltaTix.Interface.IInfoView (InfoViewService and InfoViewModel name it; no part holds it): the info panel's view
// model as InfoViewService holds it. Callers call no member through it.
namespace WeltaTix.Interface
{
    public interface IInfoView { }
}
