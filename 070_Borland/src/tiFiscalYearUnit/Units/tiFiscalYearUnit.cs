namespace tiFiscalYearUnit.Units
{
/// <summary>
/// Unit holder with nothing to set up at load time.
/// </summary>
public static class tiFiscalYearUnit
{

public static void Initialize()
{
}
} /* class tiFiscalYearUnit */
} /* Namespace */
