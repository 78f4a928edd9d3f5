// PostConnectionUnit (001): the counts and default indexers of IFormMemoList (FormCaptions) and IPostConnections
// (PostConnections) as the printouts read them; the first commit's interfaces lack them, the classes keep them behind get_ methods.
namespace PostConnectionUnit
{
  partial interface IFormMemoList
  {
    int FormCount { get; }
    string this[int I] { get; }
  }

  partial class TFormMemoList
  {
    int IFormMemoList.FormCount => get_FormCount();
    string IFormMemoList.this[int I] => get_FormCaption(I);
  }

  partial interface IPostConnections
  {
    int PostConnectionCount { get; }
    TPostConnection this[int I] { get; }
  }

  partial class TPostConnections
  {
    int IPostConnections.PostConnectionCount => get_PostConnectionCount();
    TPostConnection IPostConnections.this[int I] => get_PostConnections(I);
  }
}
