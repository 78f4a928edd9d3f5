/*
 * Holds an empty Initialize hook; the class carries no state or behaviour.
 */
namespace BureauNotesFormUnit.Units
{
public static class BureauNotesFormUnit
{

public static void Initialize()
{
}
} /* class BureauNotesFormUnit */
} /* Namespace */
