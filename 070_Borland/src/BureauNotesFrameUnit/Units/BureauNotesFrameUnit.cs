/*
 * Holds an empty Initialize hook; the class carries no state or behaviour.
 */
namespace BureauNotesFrameUnit.Units
{
public static class BureauNotesFrameUnit
{

public static void Initialize()
{
}
} /* class BureauNotesFrameUnit */
} /* Namespace */
