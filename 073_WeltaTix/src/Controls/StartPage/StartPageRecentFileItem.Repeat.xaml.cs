/*
 * A row for one recently used file, with open and remove buttons and a hover flag. Its DataContext
 * is expected to be replaced by a RecentFileItemViewModel. Both buttons pass that view model to
 * the FileOpenClicked or FileRemoveClicked delegate, or pass null when the DataContext is anything
 * else.
 */
using Cyvevia.Storage.Mru;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WeltaTix.Controls.StartPage { 
  /// <summary>
  /// Interaction logic for StartPageRecentFileItem.xaml
  /// </summary>
  public partial class StartPageRecentFileItem : UserControl {
    public StartPageRecentFileItem() {
      this.InitializeComponent();
      // Set after InitializeComponent. The start view overwrites it with a view model, and the
      // button handlers depend on that view model.
      DataContext = this;
    }

    public delegate void FileEventHandler(object sender, RecentFileItemViewModel viewModel);

    FileEventHandler fileOpenClick;
    FileEventHandler fileRemoveClick;

    protected void OnMouseEnter(object sender) {
      this.IsHot = true;
    }
    protected void OnMouseLeave(object sender) {
      this.IsHot = false;
    }

    /// <summary>
    /// These are delegate properties, not events: assignment replaces the handler, and nothing is
    /// called while it is null.
    /// </summary>
    public FileEventHandler FileOpenClicked {
      get { return fileOpenClick; }
      set { fileOpenClick = value; }
    }

    public FileEventHandler FileRemoveClicked {
      get { return fileRemoveClick; }
      set { fileRemoveClick = value; }
    }

    public static readonly DependencyProperty IsHotProperty = DependencyProperty.RegisterAttached("IsHot", typeof(bool), typeof(StartPageRecentFileItem));
    public bool IsHot {
      get { return (bool)GetValue(IsHotProperty); }
      set { SetValue(IsHotProperty, value); }
    }

    private void startPageRecentFileItem_MouseEnter(object sender, MouseEventArgs e) {
      OnMouseEnter(sender);
    }

    private void startPageRecentFileItem_MouseLeave(object sender, MouseEventArgs e) {
      OnMouseLeave(sender);
    }

    private void GotoFileButton_Click(object sender, RoutedEventArgs e) {
      if (fileOpenClick != null)
        fileOpenClick(this, DataContext as RecentFileItemViewModel);
    }

    private void removeFileButton_Click(object sender, RoutedEventArgs e) {
      if (fileRemoveClick != null)
        fileRemoveClick(this, DataContext as RecentFileItemViewModel);
    }
  }
}
