// WeltaTix.Commands.WpCommandHelper (073's word-processor commands name it; no part holds it): which kind of
// document view is active, the WPF word processor (WpUserControl) or the VCL document generator (TDocGenView).
namespace WeltaTix.Commands
{
    public static class WpCommandHelper
    {
        public static bool WpViewIsActive(DataModelTypes.IMEPView view) => view is WpTextControlView.WpUserControl;
        public static bool DocGenIsActive(DataModelTypes.IMEPView view) => view is DocGenViewUnit.TDocGenView;
    }
}
