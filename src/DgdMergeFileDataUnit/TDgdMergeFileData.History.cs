// 051's template merge (DgdMergeFileDataUnit): the two history steps TDgdMergeFileData's callers use and the first
// commit lacks, written from them: the history's nodes take the parents they have in the template tree, and nodes
// no longer in the tree leave the history with their versions before it is stored.
using Borland.Vcl;
using DgdHistoryUnit;
using TreeNodeDocumentInfoDataUnit;

namespace DgdMergeFileDataUnit
{
  public partial class TDgdMergeFileData
  {
    internal void UpdateParentId(TDgdHistory History, TTreeNodeDocumentInfoData Root)
    {
      for (int i = 0; i < History.NodeCount; i++)
      {
        var Node = Root.FindNodeById(History[i].Id);
        if (Node != null) History[i].ParentId = Node.ParentNode == null ? "" : Node.ParentNode.NodeId;
      }
    }
    /// <summary>aRemovedIds (may be null) receives the ids removed.</summary>
    public static void RemoveDeletedNodesFromHistory(TDgdHistory History, TTreeNodeDocumentInfoData Root, TStrings aRemovedIds)
    {
      for (int i = History.NodeCount - 1; i >= 0; i--)
      {
        string Id = History[i].Id;
        if (Root.FindNodeById(Id) != null) continue;
        History.ClearVersions(Id);
        History.FNodeList.Delete(i);
        aRemovedIds?.Add(Id);
      }
    }
  }
}
