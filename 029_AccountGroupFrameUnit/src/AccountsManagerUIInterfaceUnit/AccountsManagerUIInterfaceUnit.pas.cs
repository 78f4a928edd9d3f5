using System;

namespace AccountsManagerUIInterfaceUnit
{
	using AccountsManagerInterfaceUnit;

	using IxreVo;
	public partial class TAccountInfoObject : IDisposable
	{
	}
}
