// ReMultiUserUnit: the topic node's class reference, which the topics tree view creates its nodes from.
namespace ReMultiUserUnit
{
  partial class TTopicTreeNode
  {
    public class MetaTTopicTreeNode : Borland.Vcl.TTreeNode.MetaTTreeNode { public MetaTTopicTreeNode() { FInstanceTypeHandle = typeof(TTopicTreeNode).TypeHandle; } public static readonly MetaTTopicTreeNode Instance = new MetaTTopicTreeNode(); }
  }
}
