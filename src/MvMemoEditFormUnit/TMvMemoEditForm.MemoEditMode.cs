// 015 MvMemoEditFormUnit: the memo edit form's class reference under the name the internal-control frame gives it
// (TMvMemoEditMode.meSignature, passed as Self to CreateModal).
namespace MvMemoEditFormUnit
{
  public partial class TMvMemoEditForm
  {
    public class TMvMemoEditMode : MetaTMvMemoEditForm { public static readonly TMvMemoEditMode meSignature = new TMvMemoEditMode(); }
  }
}
