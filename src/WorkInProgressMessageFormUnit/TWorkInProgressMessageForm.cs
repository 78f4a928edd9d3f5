// WorkInProgressMessageFormUnit (001): the class methods as TAuditApp calls them, with the form's class reference vq (the
// other version's name of it) for Self; Self is not used.
namespace WorkInProgressMessageFormUnit
{
  partial class TWorkInProgressMessageForm
  {
    public static void ShowMessage(vq Self, string Message) => ShowMessage((MetaTWorkInProgressMessageForm)null, Message);
    public static void HideMessage(vq Self) => HideMessage((MetaTWorkInProgressMessageForm)null);
  }
}
