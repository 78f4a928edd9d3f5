/*
 * Log window that keeps the last message selected whenever the list's data context changes, and
 * closes on its button.
 */
using System.Windows;
using System.Windows.Controls;

namespace WeltaTix.View
{
	public partial class LoggView : Window
	{
		public LoggView()
		{
			this.InitializeComponent();
		}

    private void messagesListBox_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // With no items this sets -1, which clears the selection.
      messagesListBox.SelectedIndex = messagesListBox.Items.Count - 1;
    }

    private void closeButton_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

  }
}
