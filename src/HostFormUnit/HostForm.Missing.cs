// 061: the dispose guard that THostForm.Destroy reads and sets, declared nowhere in the part.
namespace HostFormUnit
{
	public partial class THostForm { internal bool Disposed_; }
}
