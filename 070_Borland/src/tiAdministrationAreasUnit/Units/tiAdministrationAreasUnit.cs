/*
 * Provides only an empty Initialize hook, with no state or behaviour.
 */
namespace tiAdministrationAreasUnit.Units
{
public static class tiAdministrationAreasUnit
{

public static void Initialize()
{
}
} /* class tiAdministrationAreasUnit */
} /* Namespace */
