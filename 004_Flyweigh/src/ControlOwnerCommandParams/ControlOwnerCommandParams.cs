#pragma warning disable 1587
/// <summary>
///  ControlOwnerCommandParams<br/>
/// </summary>
#pragma warning restore 1587
using Borland.Delphi;
using Borland.Vcl;
using ControlOwnerUnit;

namespace ControlOwnerCommandParams
{
	[TUnitName("ControlOwnerCommandParams")]
	public class TNotifyMessageParam
	{
		public TMessage Message;

		/// <summary>
		/// Sends a message to the owner as the notify command. Any changes the owner makes to the
		/// message are copied back to the caller. A null owner does nothing.
		/// </summary>
		public static void Execute(IControlOwner ControlOwner, ref TMessage Message)
		{
			if (ControlOwner != null)
			{
				TNotifyMessageParam param = new TNotifyMessageParam(Message);
				ControlOwner.DoCommand(TControlOwnerCommand.cocNotifyMessage, param);
				Message = param.Message;
			}
		}

		public TNotifyMessageParam(TMessage aMessage)
		{
			Message = aMessage;
		}
	} /* class TNotifyMessageParam */
}

#if UNIT_REPEAT // empty shell, repeat of Units/ControlOwnerCommandParams.cs
namespace ControlOwnerCommandParams.Units
{
	[TUnitName("ControlOwnerCommandParams")]
	static partial class ControlOwnerCommandParams
	{
	} /* class ControlOwnerCommandParams; */
}
#endif
