/*
 * Gives the control a hover and press highlight by recoloring the border shape's fill and stroke
 * from mouse events, and on left-button release runs the command of its RecentFileItemViewModel
 * data context. Entering paints a light blue, a press paints a slightly darker blue, and leaving
 * clears both brushes.
 */
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WeltaTix.Controls.StartPage
{
    /// <summary>
    /// Interaction logic for StartPageRecentFileItem.xaml
    /// </summary>
    public partial class StartPageRecentFileItem : UserControl
    {
        public StartPageRecentFileItem()
        {
            InitializeComponent();
            this.Height = 24;
        }

        private void border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            border.Fill = new SolidColorBrush(Color.FromRgb(196, 220, 235));
            border.Stroke = new SolidColorBrush(Color.FromRgb(176, 197, 210));
        }

        private void border_MouseEnter(object sender, MouseEventArgs e)
        {
            border.Fill = new SolidColorBrush(Color.FromRgb(206, 231, 247));
            border.Stroke = new SolidColorBrush(Color.FromRgb(186, 208, 223));
        }

        private void border_MouseLeave(object sender, MouseEventArgs e)
        {
            border.Fill = null;
            border.Stroke = null;
        }

        private void border_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // On release, restore the hover look if the pointer is still over the control;
            // otherwise clear the highlight that the press left behind.
            if (this.IsMouseOver)
                border_MouseEnter(sender, e);
            else
                border_MouseLeave(sender, e);
        }

        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var widget = this.DataContext as RecentFileItemViewModel;
            // The command runs with its parameter only when a command is set and its CanExecute
            // accepts that parameter.
            if (widget.Command != null && widget.Command.CanExecute(widget.CommandParameter))
                widget.Command.Execute(widget.CommandParameter);
        }
    }
}
