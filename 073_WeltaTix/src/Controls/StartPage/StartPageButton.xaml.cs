/*
 * Clickable start-page button made of an icon, a text and a border rectangle. The mouse handlers
 * recolor the border for hover and press and reset it on leave, and releasing the left button runs
 * the bound Command with CommandParameter. A parameter naming the support tool in the check below
 * first shows a Yes/No consent message, and the command runs only on Yes. Command is a dependency
 * property so it can be bound; Text and Icon simply forward to the inner text block and image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WeltaTix.Controls.StartPage {
    /// <summary>
    /// Interaction logic for StartPageButton.xaml
    /// </summary>
    public partial class StartPageButton : UserControl {
        public StartPageButton() {
            // InitializeComponent runs first, so the Height of 24 set next replaces the designer's
            // value as a default; a Height given where the control is used is applied later and
            // still wins.
            InitializeComponent();
            
            // Har lagt til egen defaultverdi her slik at jeg ikke må endre designern
            // fordi jeg vil bruke dette i både arbeidsunderlag og kvalitet.
            this.Height = 24;
        }

        #region Command
        public ICommand Command {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// With the default of null, a click does nothing until a command is bound.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command",
                                        typeof(ICommand),
                                        typeof(StartPageButton),
                                        new UIPropertyMetadata(null));
        /// <summary>
        ///  CommandParameter sendes med til Command ved klikk
        /// </summary>
        public object CommandParameter { get; set; }

        #endregion

        #region Text
        public string Text {
            get { return textBlock.Text; }
            set { textBlock.Text = value; }
        }
        #endregion

        #region Icon
        public ImageSource Icon {
            get { return iconImage.Source; }
            set { iconImage.Source = value; }
        }
        #endregion

        #region Mouse and keys
        // Museknappen trykkes ned i komponenten
        private void border_MouseDown(object sender, MouseButtonEventArgs e) {
            // The pressed colors are a darker shade of the hover colors set in border_MouseEnter.
            border.Fill = new SolidColorBrush(Color.FromRgb(196, 220, 235));
            border.Stroke = new SolidColorBrush(Color.FromRgb(176, 197, 210));
        }

        // Musen oppfattes inne i komponenten
        private void border_MouseEnter(object sender, MouseEventArgs e) {
            border.Fill = new SolidColorBrush(Color.FromRgb(206, 231, 247));
            border.Stroke = new SolidColorBrush(Color.FromRgb(186, 208, 223));
        }

        // Musen oppfattes utenfor komponenten
        private void border_MouseLeave(object sender, MouseEventArgs e) {
            // Null Fill and Stroke make the border invisible, which is the resting look.
            border.Fill = null;
            border.Stroke = null;
        }

        // Museknappen slippes
        private void border_MouseUp(object sender, MouseButtonEventArgs e) {
            // After release, the look returns to hover if the pointer is still over the control,
            // and otherwise to the resting look.
            if (IsMouseOver) border_MouseEnter(sender, e);  
            else border_MouseLeave(sender, e);
        }

        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // CanExecute is checked with the same parameter before running; if it returns false,
            // the click does nothing.
            if (Command != null && Command.CanExecute(CommandParameter)) {
                // The match is a case-sensitive substring test on the parameter's ToString; any
                // answer other than Yes leaves the command unrun.
                if (CommandParameter != null && CommandParameter.ToString().Contains("TeamViewer")) {
                string message = "For å kunne hjelpe deg på best mulig måte, trenger vi av og til å se skjermen din via supportverktøyet TeamViewer. " +
                    "For å dele skjermen din må du laste ned TeamViewer på din PC. TeamViewer installeres midlertidig, og når du lukker programmet kan vi ikke lenger se skjermen din." +
                    "\n\nFor å oppfylle GDPR må du anonymiserer informasjonen som vises dersom supporten gjelder en fysisk person. Lukk åpne program eller vinduer som ikke trengs vises før du kobler opp. Vi tar personvern på alvor og behandler all informasjon konfidensielt. Mer info finner du på https://vendor.example/privacy-policy" +
                    "\n\nFor å opprette forbindelsen med supporten må du oppgi den ID som vises når du har lastet ned TeamViewer." +
                    "\n\nJeg har lest ovenstående informasjon og ønsker å laste ned TeamViewer…";
                    System.Windows.MessageBoxResult answer = System.Windows.MessageBox.Show(message, "TeamViewer", System.Windows.MessageBoxButton.YesNo);
                    if(answer == System.Windows.MessageBoxResult.Yes) {
                        Command.Execute(CommandParameter);
                    }
                } else {
                    Command.Execute(CommandParameter);
                }
            }
        }
        #endregion
    }
}
