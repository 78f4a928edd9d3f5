// WeltaTix.Controls.StartPage.RecentFileItemViewModel (StartView and StartPageRecentFileItem name it; no part holds
// it): one recent file on the start page; clicking the item runs Command with the file as its parameter.
using System.Windows.Input;
using Cyvevia.Storage.Mru;

namespace WeltaTix.Controls.StartPage
{
    public class RecentFileItemViewModel
    {
        public RecentFileItemViewModel(MruFile file, ICommand command) { File = file; Command = command; }
        public MruFile File { get; }
        public ICommand Command { get; }
        public object CommandParameter => File;
        public string FileName => File.FileName;
        public string Description => File.Description;
    }
}
