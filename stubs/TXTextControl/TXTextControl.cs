// Stand-in for TX Text Control (TXTextControl, third-party editor, not on any registry): the editor is a
// RichTextBox, which loads, appends, finds and saves RTF and plain text for real; the bars are plain controls.
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum StreamType { RichTextFormat, PlainText }
    public enum AppendSettings { None, StartWithNewParagraph }
    public enum FindOptions { NoMessageBox, MatchCase }
    public enum RulerBarAlignment { top, topRight }

    public class RulerBar : Control { public RulerBarAlignment Alignment { get; set; } }
    public class ButtonBar : Control { }

    public class Selection
    {
        readonly RichTextBox box;
        internal Selection(RichTextBox box) { this.box = box; }
        public int Start { get => box.SelectionStart; set => box.SelectionStart = value; }
        public int Length { get => box.SelectionLength; set => box.SelectionLength = value; }
        public string Text { get => box.SelectedText; set => box.SelectedText = value; }
    }

    public class TextControl : RichTextBox
    {
        public RulerBar RulerBar { get; set; }
        public RulerBar VerticalRulerBar { get; set; }
        public ButtonBar ButtonBar { get; set; }
        public Selection Selection => new Selection(this);

        static RichTextBoxStreamType Kind(StreamType t) => t == StreamType.RichTextFormat ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText;

        public void Load(string path, StreamType type)
        {
            if (type == StreamType.PlainText) Text = File.ReadAllText(path, Encoding.GetEncoding(1252));
            else LoadFile(path, RichTextBoxStreamType.RichText);
        }

        public void Save(string path, StreamType type) => SaveFile(path, Kind(type));

        public void Append(string path, StreamType type, AppendSettings settings)
        {
            string text = type == StreamType.PlainText ? File.ReadAllText(path, Encoding.GetEncoding(1252))
                : new RichTextBox { Rtf = File.ReadAllText(path) }.Text;
            if (settings == AppendSettings.StartWithNewParagraph && TextLength > 0) text = "\n" + text;
            AppendText(text);
        }

        public int Find(string text, int start, FindOptions options)
            => Find(text, start, options == FindOptions.MatchCase ? RichTextBoxFinds.MatchCase : RichTextBoxFinds.None);
    }
}
