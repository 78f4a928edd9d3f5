// BasicFunctionsUnit (001): the post routines of the active file that the Norwegian conversion, the template guide and 073's
// "update work pages" command call: whether the file's posts are in the CU chart (s.CUPost), moving the audit programme's posts
// to it, and the posts that the description forms' risks connect to. Written from the callers (the conversion tests the first
// post for "10", the original chart's first post, before it updates).
using MvModelUnit;
using MvAuditStepModelsUnit;

namespace BasicFunctionsUnit
{
  partial class TBasicFunction
  {
    static TMd AuditPostList() => TAuditStepHandler.FindAuditPostList(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, 1);

    /// <summary>True when the first post of the active file's audit programme is a CU post.</summary>
    public static bool GetCUSection()
    {
      TMd List = AuditPostList();
      return List != null && List.ModelCount() > 0 && System.Array.IndexOf(s.CUPost, List.GetModel(0).Id) >= 0;
    }

    /// <summary>Gives the audit programme's posts their CU codes (Reverse: back to the original codes); with PostConnections
    /// the risks' post connections follow.</summary>
    public static void UpdateWorkPages(bool Reverse, bool PostConnections)
    {
      TMd List = AuditPostList();
      for (int I = 0; List != null && I < List.ModelCount(); I++)
        if (List.GetModel(I) is TPostMd Post) Post.ChangeId(ConvertPostToCU(Post.Id, Reverse));
      if (PostConnections) ConvertPostConnectionList();
    }

    /// <summary>The posts that the inherent risks of the company and routine descriptions connect to, as CU codes.</summary>
    public static void ConvertPostConnectionList()
    {
      AuditStorageUnit.TAuditStorageUnit Storage = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      foreach (PostConnectionUnit.ISortedFormMdGroupList Forms in new[] {
        MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, Storage),
        MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetGroupSortedFormList(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, Storage) })
        for (int I = 0; Forms != null && I < Forms.FormCount; I++)
          if (Forms[I]?.GetModelWithAddress("inherentrisk-grid") is TGridMd Grid)
            for (int Row = 1; Row <= Grid.RowCount(); Row++)
            {
              string[] Posts = MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "postconnectionlist-str", Row).Split(',');
              for (int P = 0; P < Posts.Length; P++) Posts[P] = ConvertPostToCU(Posts[P].Trim(), false);
              MvUtilsUnit.TMvUtil.SetGridCell(Grid, "postconnectionlist-str", Row, string.Join(", ", Posts));
            }
    }
  }
}
