// The two questions part 001 asks through TUpdateAllegations and TNewYearDocumentationPdf (App.OnStartup sets them;
// no part holds them): small WPF dialogs built from the resource texts.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using NewYearDocumentationPdfUnit;
using UpdateAllegationsUnit;
using R = WeltaTix.Properties.Resources;

namespace WeltaTix.Dialogs
{
    static class AskDialog
    {
        static string Text(string key) => R.ResourceManager.GetString(key, R.Culture) ?? key;

        /// <summary>Shows the options (radio buttons or check boxes) with OK and Cancel; null when cancelled.</summary>
        internal static bool[] Ask(string caption, bool radio, params string[] options)
        {
            var panel = new StackPanel { Margin = new Thickness(10) };
            var boxes = options.Select((o, i) => radio ? (ToggleButton)new RadioButton { Content = Text(o), IsChecked = i == 0 } : new CheckBox { Content = Text(o) }).ToList();
            boxes.ForEach(b => panel.Children.Add(b));
            var ok = new Button { Content = "OK", IsDefault = true, Width = 80, Margin = new Thickness(0, 10, 0, 0) };
            panel.Children.Add(ok);
            var w = new Window { Title = Text(caption), Content = panel, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner, Owner = Application.Current?.MainWindow };
            ok.Click += (s, e) => w.DialogResult = true;
            return w.ShowDialog() == true ? boxes.Select(b => b.IsChecked == true).ToArray() : null;
        }
    }
}

namespace WeltaTix.Dialogs.AskUpdateAllegationsDlg
{
    public class UpdateAllegations : IUpdateAllegations
    {
        public TAskResultUpdateAllegation AskUpdateAllegations()
        {
            var r = AskDialog.Ask("UpdateAllegationsDialog_Caption", true, "UpdateAllegationsDialog_Option1", "UpdateAllegationsDialog_Option2", "UpdateAllegationsDialog_Option3");
            if (r == null) return TAskResultUpdateAllegation.uaCancel;
            return r[0] ? TAskResultUpdateAllegation.uaAll : r[1] ? TAskResultUpdateAllegation.uaAllCb : TAskResultUpdateAllegation.uaAllNotes;
        }
    }
}

namespace WeltaTix.Dialogs.AskNewYearDocumentationPdfDlg
{
    public class NewYearDocumentationPdf : INewYearDocumentationPdf
    {
        public TAskResultNewYearDocumentationPdf AskNewYearDocumentationPdf()
        {
            var r = AskDialog.Ask("NewYearDocumentationPdfDlg_Caption", false, "NewYearDocumentationPdfDlg_CbLock", "NewYearDocumentationPdfDlg_CbPdf", "NewYearDocumentationPdfDlg_CbPdfAndExtDoc");
            if (r == null) return TAskResultNewYearDocumentationPdf.nydoCancel;
            return (r[0] ? TAskResultNewYearDocumentationPdf.nydoLock : 0) | (r[1] ? TAskResultNewYearDocumentationPdf.nydoPdf : 0)
                | (r[2] ? TAskResultNewYearDocumentationPdf.nydoPdfWithExtDoc : 0);
        }
    }
}
