namespace tiLKFUnit.Units
{
/// <summary>
/// Unit holder with nothing to set up at load time.
/// </summary>
public static class tiLKFUnit
{

public static void Initialize()
{
}
} /* class tiLKFUnit */
} /* Namespace */
