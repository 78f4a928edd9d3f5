/*
 * Attached property that lets a binding close a dialog: when a new value is set on a Window, it is
 * copied into Window.DialogResult, which in WPF closes a window shown with ShowDialog.
 */
using System.Windows;

namespace WeltaTix.Classes
{
    public static class DialogCloser
    {
        public static readonly DependencyProperty DialogResultProperty = DependencyProperty.RegisterAttached(
            "DialogResult",
            typeof(bool?),
            typeof(DialogCloser),
            new PropertyMetadata(DialogResultChanged));

        private static void DialogResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Targets that are not Windows are ignored, so the property has no effect elsewhere.
            var window = d as Window;
            if (window != null) window.DialogResult = e.NewValue as bool?;
        }
        public static void SetDialogResult(Window target, bool? value)
        {
            target.SetValue(DialogResultProperty, value);
        }
    }
}
