// IFieldNote's properties (the Delphi interface's Title, Comment, Items... that the dialogs and lists read through
// it); TFieldNote implements them.
namespace FieldNoteUnit
{
  public partial interface IFieldNote
  {
    string Title { get; set; }
    string GeographicTitle { get; set; }
    string Comment { get; set; }
    int ItemsCount { get; }
    TFieldNoteItem this[int Index] { get; }
    bool AnythingChanged { get; set; }
  }
}
