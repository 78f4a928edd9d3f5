/*
 * Makes a ScrollViewer follow the scroll position of another ScrollViewer named by SourceName and
 * hides its own scrollbars. Once its templated parent has loaded, the behavior finds the source,
 * subscribes to its ScrollChanged and copies each offset that fits its own range. Detaching
 * restores scrollbar visibility and unsubscribes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace WeltaTix.Classes
{
    public class SyncScrollingBehavior : Behavior<ScrollViewer>
    {
        /// <summary>
        /// Read only once, when the templated parent loads. Changing it later does not rebind the
        /// source.
        /// </summary>
        public static readonly DependencyProperty SourceNameProperty =
            DependencyProperty.Register("SourceName", typeof(string), typeof(SyncScrollingBehavior), new PropertyMetadata(String.Empty));

        public string SourceName
        {
            get { return (string)GetValue(SourceNameProperty); }
            set { SetValue(SourceNameProperty, value); }
        }


        ScrollViewer source;
        public ScrollViewer Source { get => source; private set => source = value; }

        protected override void OnAttached()
        {
            base.OnAttached();
            // Outside a template there is no Loaded hook, so the behavior never activates.
            if (AssociatedObject.TemplatedParent == null) return;
            (AssociatedObject.TemplatedParent as System.Windows.FrameworkElement).Loaded += SyncScrollingBehavior_Loaded;
        }

        private void SyncScrollingBehavior_Loaded(object sender, RoutedEventArgs e)
        {
            (AssociatedObject.TemplatedParent as System.Windows.FrameworkElement).Loaded -= SyncScrollingBehavior_Loaded;
            // Resolved in the name scope of the associated viewer. If no ScrollViewer has that
            // name, the behavior stays inactive and the scrollbars stay visible.
            Source = AssociatedObject.FindName(SourceName) as ScrollViewer;
            if (Source == null) return;

            // The source drives this viewer, so its own scrollbars are hidden.
            AssociatedObject.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            AssociatedObject.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;

            Source.ScrollChanged += AssociatedObject_ScrollChanged;
        }


        protected override void OnDetaching()
        {
            base.OnDetaching();
            if (Source == null) return;

            // ClearValue restores visibility from styles or defaults rather than forcing Visible.
            AssociatedObject.ClearValue(ScrollViewer.VerticalScrollBarVisibilityProperty);
            AssociatedObject.ClearValue(ScrollViewer.HorizontalScrollBarVisibilityProperty);

            Source.ScrollChanged -= AssociatedObject_ScrollChanged;
        }

        private void AssociatedObject_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var horOffset = e.HorizontalOffset;
            // Offsets beyond this viewer's own range are skipped. For example, with extent 500,
            // viewport 200 and a source offset of 350, the offset exceeds 300 and is ignored.
            if (horOffset <= AssociatedObject.ExtentWidth - AssociatedObject.ViewportWidth)
                AssociatedObject.ScrollToHorizontalOffset(horOffset);

            var verOffset = e.VerticalOffset;
            if (verOffset <= AssociatedObject.ExtentHeight - AssociatedObject.ViewportHeight)
                AssociatedObject.ScrollToVerticalOffset(verOffset);
        }
    }
}
