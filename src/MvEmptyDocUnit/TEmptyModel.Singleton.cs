// The shared instance of TEmptyModel's metaclass half (set by its static constructor).
namespace MvEmptyDocUnit
{
    public partial class TEmptyModel { public partial class ub { public static ub caz; } }
}
