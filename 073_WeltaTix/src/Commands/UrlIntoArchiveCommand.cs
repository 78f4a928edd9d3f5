/*
 * Menu command that asks the user for a URL and a name in TAddUrlForm. When the dialog is
 * confirmed, it adds that link to the attached-files extender of the navigation view's active
 * item, creating the extender if there is none yet.
 */
using NavigationViewInterface;
using MvModelUnit;
using MvUtilsUnit;
using AddUrlFormUnit;
using WeltaTix.ViewModel;

namespace WeltaTix.Commands {
    /// <summary>
    /// Meny kommando för att lägga till en url koppling till arkivet
    /// </summary>
    public class UrlIntoArchiveCommand : ExtFileBaseCommand {
        public UrlIntoArchiveCommand(InfoViewModel model)
            : base(model) {
        }

        public override void Execute(object parameter) {
            string url = "";
            string urlName = "";

            if (TAddUrlForm.ShowDlg(ref url, ref urlName)) {
                INavigationView nav = TNavigationViewServices.NavigationView;
                TMvUtil.GetOrCreateAttachedFilesExtender(nav.ActiveItem).AddUrl(url, urlName);
            }
        }
    }
}
