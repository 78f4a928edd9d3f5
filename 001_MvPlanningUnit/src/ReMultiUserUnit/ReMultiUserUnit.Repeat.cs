using Borland.Delphi;
namespace ReMultiUserUnit
{
    /// <summary>
    /// Event Handler Function
    /// </summary>
    [Borland.Delphi.TUnitName("ReMultiUserUnit")]
    public delegate void TUserChanged(object Sender, TTopicTreeNode Topic);
}
