// WeltaTix.Classes.MessageBoxManager (NetMessages names it; no part holds it): the button captions that message boxes
// show, set from the resources. Register hooks the system message box on Windows to put them on its buttons; here
// the captions are only kept (nothing is drawn).
namespace WeltaTix.Classes
{
    public static class MessageBoxManager
    {
        public static string OK = "OK", Cancel = "Cancel", Retry = "Retry", Ignore = "Ignore", Abort = "Abort", Yes = "Yes", No = "No";
        public static bool Registered { get; private set; }
        public static void Register() => Registered = true;
        public static void Unregister() => Registered = false;
    }
}
