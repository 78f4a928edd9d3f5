// The shared instance of TObserverHandler's metaclass half (set by its static constructor).
namespace ReObserverUnit
{
    public partial class TObserverHandler { public partial class fs { public static fs bmy; } }
}
