namespace tiAddressUnit.Units
{
/// <summary>
/// Unit holder with nothing to set up at load time.
/// </summary>
public static class tiAddressUnit
{

public static void Initialize()
{
}
} /* class tiAddressUnit */
} /* Namespace */
