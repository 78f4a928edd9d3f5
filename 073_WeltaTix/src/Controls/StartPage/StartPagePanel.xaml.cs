/*
 * Start-page panel with a colored header that holds a caption and an icon. The ThemeColor setter
 * stores the chosen theme and paints the header fill, plus a slightly darker stroke, from a fixed
 * color for each theme. The constructor applies DarkBlue so the header is colored even when no
 * theme is set.
 */
using System.Windows.Controls;
using System.Windows.Media;
using WeltaTix.Controls.StartPage;

namespace WeltaTix.Controls.StartPage {
    /// <summary>
    /// Interaction logic for StartPagePanel.xaml
    /// </summary>
    public partial class StartPagePanel : UserControl {

        /// <summary>
        /// Backing field for ThemeColor; it only records the value, and the colors come from the
        /// setter.
        /// </summary>
        private ThemeColor themeColor = ThemeColor.DarkBlue;

        public StartPagePanel() {
            InitializeComponent();
            // Going through the setter rather than only the field is what paints the default
            // header colors; the field initializer alone would leave the header as the XAML
            // defines it.
            ThemeColor = ThemeColor.DarkBlue;
        }

        #region Title
        public string Title {
            get { return captionTextBlock.Text; }
            set { captionTextBlock.Text = value; }
        }
        #endregion

        #region Icon
        public ImageSource Icon {
            get { return headerImage.Source; }
            set { headerImage.Source = value; }
        }
        #endregion

        #region ThemeColor
        public ThemeColor ThemeColor {
            get { return themeColor; }
            set {
                themeColor = value;
                // Each stroke is about 80 percent of its fill; for example, the DarkBlue fill
                // 0,86,137 gives the stroke 0,69,110. A value without a case is stored but keeps
                // the previous brushes.
                switch (value) {
                    case ThemeColor.DarkBlue:
                        headerPanel.Fill = new SolidColorBrush(Color.FromRgb(0, 86, 137));
                        headerPanel.Stroke = new SolidColorBrush(Color.FromRgb(0, 69, 110));
                        break;
                    case ThemeColor.LightBlue:
                        headerPanel.Fill = new SolidColorBrush(Color.FromRgb(14, 121, 190));
                        headerPanel.Stroke = new SolidColorBrush(Color.FromRgb(12, 97, 152));
                        break;
                    case ThemeColor.DarkGreen:
                        headerPanel.Fill = new SolidColorBrush(Color.FromRgb(75, 130, 41));
                        headerPanel.Stroke = new SolidColorBrush(Color.FromRgb(60, 104, 33));
                        break;
                    case ThemeColor.LightGreen:
                        headerPanel.Fill = new SolidColorBrush(Color.FromRgb(110, 205, 154));
                        headerPanel.Stroke = new SolidColorBrush(Color.FromRgb(88, 164, 124));
                        break;
                    case ThemeColor.Red:
                        headerPanel.Fill = new SolidColorBrush(Color.FromRgb(221, 18, 84));
                        headerPanel.Stroke = new SolidColorBrush(Color.FromRgb(177, 15, 68));
                        break;
                    case ThemeColor.Gray:
                        headerPanel.Fill = new SolidColorBrush(Color.FromRgb(107, 106, 112));
                        headerPanel.Stroke = new SolidColorBrush(Color.FromRgb(86, 85, 90));
                        break;
                }
            }
        }
        #endregion
    }
}
