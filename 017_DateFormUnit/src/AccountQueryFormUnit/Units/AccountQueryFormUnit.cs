/*
 * Declares an empty sealed class that holds no members or state.
 */
namespace AccountQueryFormUnit.Units
{
  public sealed class AccountQueryFormUnit
  {
  }
}
