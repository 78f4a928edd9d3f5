/*
 * A row control that the start view uses for both information items and calendar entries. It shows
 * an icon category, an optional group header, a title, text and a clickable link, and its
 * DataContext is set to itself so its XAML binds to these properties. Data carries any payload,
 * which the calendar uses to find the entry behind a row. Clicking the link text passes the Link
 * string to the LinkClick delegate.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WeltaTix.Controls.StartPage {
  /// <summary>
  /// Interaction logic for StartPageItem.xaml
  /// </summary>
  public partial class StartPageItem : UserControl {
    public StartPageItem() {
        DataContext = this;
        InitializeComponent();
    }

    /// <summary>
    /// None is used for calendar rows, which show no icon.
    /// </summary>
    public enum Category { Information, Warning, Error, None }

    public static readonly DependencyProperty IconProperty = DependencyProperty.RegisterAttached("Icon", typeof(Category), typeof(StartPageItem));
    public Category Icon {
      get { return (Category)GetValue(IconProperty); }
      set { SetValue(IconProperty, value); }
    }

    public static readonly DependencyProperty GroupTitleProperty = DependencyProperty.RegisterAttached("GroupTitle", typeof(string), typeof(StartPageItem));
    public string GroupTitle {
      get { return (string)GetValue(GroupTitleProperty); }
      set { SetValue(GroupTitleProperty, value); }
    }

    public static readonly DependencyProperty TitleProperty = DependencyProperty.RegisterAttached("Title", typeof(string), typeof(StartPageItem));
    public string Title {
      get { return (string)GetValue(TitleProperty); }
      set { SetValue(TitleProperty, value); }
    }

    public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string), typeof(StartPageItem));
    public string Text {
      get { return (string)GetValue(TextProperty); }
      set { SetValue(TextProperty, value); }
    }

    public static readonly DependencyProperty LinkProperty = DependencyProperty.RegisterAttached("Link", typeof(string), typeof(StartPageItem));
    public string Link {
      get { return (string)GetValue(LinkProperty); }
      set { SetValue(LinkProperty, value); }
    }

    public static readonly DependencyProperty LinkTextProperty = DependencyProperty.RegisterAttached("LinkText", typeof(string), typeof(StartPageItem));
    public string LinkText {
      get { return (string)GetValue(LinkTextProperty); }
      set { SetValue(LinkTextProperty, value); }
    }

    public static readonly DependencyProperty DataProperty = DependencyProperty.RegisterAttached("Data", typeof(object), typeof(StartPageItem));
    public new object Data {
      get { return (object)GetValue(DataProperty); }
      set { SetValue(DataProperty, value); }
    }

    public delegate void LinkClickEventHandler(object sender, string url);

    LinkClickEventHandler linkClick;

    /// <summary>
    /// A single delegate property: assigning replaces the handler, while += chains another.
    /// </summary>
    public LinkClickEventHandler LinkClick {
      get { return linkClick; }
      set { linkClick = value; }
    }

    /// <summary>
    /// The mouse-up is marked handled before anything else so that it does not bubble on to the
    /// row's ancestors. Nothing is called when LinkClick or Link is null.
    /// </summary>
    private void linkTextBlock_MouseUp(object sender, MouseButtonEventArgs e) {
      e.Handled = true;
      if ((linkClick != null) && (Link != null))
        linkClick(this, Link);
    }
    
    /// <summary>
    /// Setting Height to NaN switches the row to automatic height so the text fits. Rows with empty
    /// text keep their current height.
    /// </summary>
    public void RecalculateHeightIfText() {
      if (!string.IsNullOrEmpty(textTextBlock.Text))
        this.Height = double.NaN;
    }
  }
}
