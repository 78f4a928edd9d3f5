// WpTextControlView (073 names the namespace; no part holds it): the WPF word-processor view of a
// TWordProcessorModel, made by WpTxtControlFactory through TWpViewFactory. The editor is a WPF RichTextBox that
// loads and saves the model's RTF file for real; dialogs (find, paragraph, tabs, header/footer) are plain.
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DataModelTypes;
using WordProcessorModelUnit;
using WordProcessorViewOptionsUnit;

namespace WpTextControlView
{
    public class WpTxtControlFactory : WpViewFactoryUnit.TWpViewFactory.TCreator
    {
        public override bool CreateView(IMEPModel Model, object Options, IMEPView CurrentView, out IMEPView NewView)
        {
            NewView = Model is TWordProcessorModel ? new WpUserControl() : null;
            return NewView != null;
        }
    }

    public class WpUserControl : UserControl, IMEPView
    {
        readonly RichTextBox box = new RichTextBox();
        readonly List<IMEPViewObserver> observers = new List<IMEPViewObserver>();
        TWordProcessorModel model; TWordProcessorViewOptions options;
        public WpUserControl() { Content = box; WpCommands = new WpCommands(box); }
        public WpCommands WpCommands { get; }
        /// <summary>The pages as metafile names; pages are not rendered here.</summary>
        public List<string> EmfList { get; } = new List<string>();

        TextRange All => new TextRange(box.Document.ContentStart, box.Document.ContentEnd);

        public void SaveFile()
        {
            if (model == null || string.IsNullOrEmpty(model.RTFFileName)) return;
            using (var fs = File.Create(model.RTFFileName)) All.Save(fs, DataFormats.Rtf);
        }

        public object GetInstance() => this;
        public void Embed(Borland.Vcl.TWinControl Container) { }
        public void Disembed() { }
        public object GetModel() => model;
        public void SetModel(object aModel, object aOptions)
        {
            model = aModel as TWordProcessorModel; options = aOptions as TWordProcessorViewOptions;
            box.IsReadOnly = options != null && options.ReadOnly;
        }
        public void ViewOpen()
        {
            if (model != null && File.Exists(model.RTFFileName))
                using (var fs = File.OpenRead(model.RTFFileName)) All.Load(fs, DataFormats.Rtf);
        }
        public void ViewClose(TViewResult ModalViewResult) { }
        public void SaveDataToModel() { if (!box.IsReadOnly) SaveFile(); }
        public void AddObserver(IMEPViewObserver Observer) => observers.Add(Observer);
        public void RemoveObserver(IMEPViewObserver Observer) => observers.Remove(Observer);
        public void FreeInterface(out object ObjectReference) => ObjectReference = this;
        public void ModelNotification(object Sender, int Command, object Value) { }
    }

    /// <summary>The editing commands of the word-processor view (menu and toolbar commands call them).</summary>
    public class WpCommands
    {
        readonly RichTextBox box;
        internal WpCommands(RichTextBox box) { this.box = box; }
        public bool ReadOnly => box.IsReadOnly;
        public bool ShowControlCharacters { get; set; }
        public void Copy() => box.Copy();
        public void Cut() => box.Cut();
        public void Paste() => box.Paste();
        public void Undo() => box.Undo();
        public void SelectAll() => box.SelectAll();
        public void Delete() { if (!box.IsReadOnly) box.Selection.Text = ""; }
        public void New() { if (!box.IsReadOnly) box.Document.Blocks.Clear(); }
        public void Insert() { }
        public void ToggleHardPageBreak() { }
        public void OpenFile()
        {
            var dlg = new Microsoft.Win32.OpenFileDialog { Filter = "RTF|*.rtf" };
            if (dlg.ShowDialog() == true)
                using (var fs = File.OpenRead(dlg.FileName)) new TextRange(box.Document.ContentStart, box.Document.ContentEnd).Load(fs, DataFormats.Rtf);
        }
        public void SaveFile() => (box.Parent as WpUserControl)?.SaveFile();
        public void Find() { }
        public void Replace() { }
        public void ShowDocumentInfo() { }
        public void ShowHeader() { }
        public void ShowFooter() { }
        public void ShowParagraphSettings() { }
        public void ShowTabSettings() { }
    }
}
