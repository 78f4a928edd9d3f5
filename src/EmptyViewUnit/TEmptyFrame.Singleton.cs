// The shared instance of TEmptyFrame's metaclass half (set by its static constructor).
namespace EmptyViewUnit
{
    public partial class TEmptyFrame { public partial class uc { public static uc cba; } }
}
