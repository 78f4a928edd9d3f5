// LabeledLine's captioned separator line (030: the first commit's class is empty): its owner constructor, so the forms and frames
// that declare one (069's row-layout settings panel reads its Caption) get it made.
namespace LabeledLine
{
  public partial class TLabeledLine
  {
    public TLabeledLine(System.ComponentModel.Component AOwner) : base(AOwner) { }
  }
}
