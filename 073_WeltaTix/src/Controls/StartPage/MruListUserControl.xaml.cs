/*
 * Code-behind for a start page list control that exposes one bindable ICommand, MruFileCommand,
 * for its markup. The constructor loads the XAML and then calls MruList.ValidateMaxLimit.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cyvevia.Storage.Mru;

namespace WeltaTix.Controls.StartPage
{
    /// <summary>Interaction logic for MruListUserControl.xaml</summary>
    public partial class MruListUserControl : UserControl
    {
        public static DependencyProperty MruFileCommandProperty = DependencyProperty.Register("MruFileCommand", typeof(ICommand), typeof(MruListUserControl));
        
        public MruListUserControl()
        {
            InitializeComponent();
            MruList.ValidateMaxLimit();

        }

        /// <summary>
        /// The property is registered without metadata, so its default is null; bindings set the
        /// dependency property directly, not through this wrapper.
        /// </summary>
        public ICommand MruFileCommand
        {
            get { return (ICommand)GetValue(MruFileCommandProperty); }
            set { SetValue(MruFileCommandProperty, value); }
        }
    }
}
