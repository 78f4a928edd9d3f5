#region "tiStatusListUnit"

namespace tiStatusListUnit.Units
{
	#region Units

	//#Name	:	tiStatusListUnit
	public sealed class tiStatusListUnit
	{
	}

	#endregion
}

#endregion
