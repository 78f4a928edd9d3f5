/*
 * Holds one static parameter-list form reference shared across this partial class.
 */
namespace ParameterList_DebugWindowUnit.Units
{

public sealed partial class ParameterList_DebugWindowUnit
{

/// <summary>
/// Null until assigned, and shared by every caller.
/// </summary>
public static TParameterListForm ParameterListForm;

}
}
