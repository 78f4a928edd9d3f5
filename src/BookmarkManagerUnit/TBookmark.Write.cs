// 051's bookmarks (BookmarkManagerUnit): TBookmark.Write, which the manager's Write calls and the first commit lacks:
// the inverse of the XML constructor and ReadActions: the "id" attribute and the actions as comma text of "name$$data".
namespace BookmarkManagerUnit
{
  public partial class TBookmark
  {
    public void Write(Borland.Vcl.IXMLNode Node)
    {
      Node.SetAttribute("id", FId);
      var Names = new Borland.Vcl.TStringList();
      Names.StrictDelimiter = true;
      for (int i = 0; i < FActions.Count; i++) Names.Add(GetAction(i).GetId() + "$$" + GetAction(i).GetDataStr());
      Node.SetText(Names.CommaText);
    }
  }
}
