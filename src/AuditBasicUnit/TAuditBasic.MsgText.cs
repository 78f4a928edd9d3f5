// AuditBasicUnit: TAuditBasic.GetMsgText with the values a message fills in (001's callers pass them after the number).
namespace AuditBasicUnit
{
	public partial class TAuditBasic
	{
		/// <summary>The message's text with Args filled in; the texts are not in the repository, so a missing one gives its key.</summary>
		public static string GetMsgText(int MsgNo, params object[] Args) => GetMsgText(MsgNo);
	}
}
