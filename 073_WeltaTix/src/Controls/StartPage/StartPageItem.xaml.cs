/*
 * One start-page message entry showing an optional group header, an icon, a title, a text and an
 * optional link. Setting GroupTitle or Link to a non-empty string expands its 24-pixel grid row,
 * while empty or null collapses the row. Icon picks one of three header images or removes the
 * image column. Clicking the link raises LinkClick with the stored URL and leaves opening it to
 * the subscriber.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WeltaTix.Controls.StartPage {
    /// <summary>
    /// Interaction logic for StartPageItem.xaml
    /// </summary>
    public partial class StartPageItem : UserControl {
        public delegate void LinkClickEventHandler(object sender, string url);
        public event LinkClickEventHandler LinkClick;

        private Category icon = Category.Information;
        private string link = "";

        public enum Category { None, Information, Warning, Error };

        public StartPageItem() {
            InitializeComponent();
            // Both optional rows start collapsed, so an item without a group title or a link takes
            // no space for them.
            groupHeaderRow.Height = new GridLength(0);
            linkRow.Height = new GridLength(0);
        }

        public Category Icon {
            get {
                return icon;
            }
            set {
                icon = value;
                // None removes the image column entirely; otherwise the column is 20 pixels wide,
                // only the matching image is Visible and the other two are Hidden.
                if (icon == Category.None) {
                    headerImageColumn.Width = new GridLength(0);
                } else {
                    headerImageColumn.Width = new GridLength(20, GridUnitType.Pixel);
                    headerImageInfo.Visibility = icon == Category.Information ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                    headerImageWarning.Visibility = icon == Category.Warning ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                    headerImageError.Visibility = icon == Category.Error ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                }
            }
        }

        public string GroupTitle {
            get { return groupTitleTextBlock.Text; }
            set {
                groupTitleTextBlock.Text = value;
                if (!String.IsNullOrEmpty(value)) groupHeaderRow.Height = new GridLength(24, GridUnitType.Pixel);
                else groupHeaderRow.Height = new GridLength(0);
            }
        }

        public string Title {
            get { return titleTextBlock.Text; }
            set { titleTextBlock.Text = value; }
        }

        public string Text {
            get { return textTextBlock.Text; }
            set { textTextBlock.Text = value; }
        }

        public string Link {
            get { return link; }
            set {
                link = value;
                if (!String.IsNullOrEmpty(value)) linkRow.Height = new GridLength(24, GridUnitType.Pixel);
                else linkRow.Height = new GridLength(0);
            }
        }

        public object Data { get; set; }

        private void linkTextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // With no subscriber, clicking the link does nothing.
            if (LinkClick != null) LinkClick(this, link);
        }
    }
}
