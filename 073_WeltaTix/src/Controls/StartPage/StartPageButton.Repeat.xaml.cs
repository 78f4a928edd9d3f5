/*
 * A clickable start-page tile whose XAML binds its own text, icon and hover state. A click first
 * calls the optional Click delegate with null data. It then runs Command with CommandParameter if
 * CanExecute allows it. The start view uses the command path to open link URLs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WeltaTix.Controls.StartPage {
  /// <summary>
  /// Interaction logic for StartPageButton.xaml
  /// </summary>
  public partial class StartPageButton : UserControl {
    public delegate void ClickEventHandler(object sender, object data);

    public StartPageButton() {
      // Set before InitializeComponent so that bindings in the control's XAML without an explicit
      // source resolve against the control's own properties.
      DataContext = this;
      // IsHot is true only while the mouse is over the control, which gives the XAML a hover state
      // to bind to.
      MouseEnter += StartPageButton_MouseEnter;
      MouseLeave += StartPageButton_MouseLeave;
      InitializeComponent();
    }

    private void StartPageButton_MouseEnter(object sender, MouseEventArgs e) {
      IsHot = true;
    }

    private void StartPageButton_MouseLeave(object sender, MouseEventArgs e) {
      IsHot = false;
    }

    ClickEventHandler onClick;

    /// <summary>
    /// This is a plain delegate property rather than an event. Assigning it replaces any earlier
    /// handler, while += combines them.
    /// </summary>
    public ClickEventHandler Click {
      get { return onClick; }
      set { onClick = value; }
    }

    public static readonly DependencyProperty IsHotProperty = DependencyProperty.RegisterAttached("IsHot", typeof(bool), typeof(StartPageButton));

    public bool IsHot {
      get { return (bool)GetValue(IsHotProperty); }
      set { SetValue(IsHotProperty, value); }
    }

    public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string), typeof(StartPageButton));

    public string Text {
      get { return (string)GetValue(TextProperty); }
      set { SetValue(TextProperty, value); }
    }

    public static readonly DependencyProperty IconProperty = DependencyProperty.RegisterAttached("Icon", typeof(ImageSource), typeof(StartPageButton));

    public ImageSource Icon {
      get { return (ImageSource)GetValue(IconProperty); }
      set { SetValue(IconProperty, value); }
    }

    public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(StartPageButton));

    public object CommandParameter {
      get { return (object)GetValue(CommandParameterProperty); }
      set { SetValue(CommandParameterProperty, value); }
    }

    public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(StartPageButton));

    public ICommand Command {
      get { return (ICommand)GetValue(CommandProperty); }
      set { SetValue(CommandProperty, value); }
    }

    /// <summary>
    /// When both are set, both paths run: the delegate first, then the command. The command is
    /// skipped if CanExecute returns false for the current CommandParameter.
    /// </summary>
    private void button_Click(object sender, RoutedEventArgs e) {
      if (onClick != null)
        onClick(this, null);

      if (Command != null){
        if (Command.CanExecute(CommandParameter))
          Command.Execute(CommandParameter);
      }
    }
  }
}
