// WorkPageRowAttributeUnit (001 conversion caller): a new work page (post) with its caption in aLanguage, put at Index.
namespace WorkPageRowAttributeUnit
{
  partial class TWorkPageRowAttributeMetaData
  {
    public void InsertPost(string aLanguage, string aPost, string aCaption, int Index)
    {
      EditWorkPagesFormUnit.TWorkPage Page = new EditWorkPagesFormUnit.TWorkPage();
      Page.SetPostId(aPost);
      Page.SetCaption(aLanguage, aCaption);
      FWorkPages.Insert(Index, Page);
      ClearPostCaptionsLists();
    }
  }
}
