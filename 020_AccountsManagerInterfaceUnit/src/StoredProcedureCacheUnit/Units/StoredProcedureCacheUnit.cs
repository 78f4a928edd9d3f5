/*
 * Declares a sealed class that has no members and an empty static constructor.
 */
namespace StoredProcedureCacheUnit.Units
{
  using Borland.Vcl;
  using Borland.Delphi;

  public sealed class StoredProcedureCacheUnit
  {
    #region Class Constructor, Destructor, Finalizer

    static StoredProcedureCacheUnit()
    {
    }

    #endregion
  }
}
