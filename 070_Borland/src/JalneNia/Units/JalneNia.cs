namespace JalneNia.Units
{
	#region Units

	//#Name	:	JalneNia
	public sealed class JalneNia
	{
	}

	#endregion
}
