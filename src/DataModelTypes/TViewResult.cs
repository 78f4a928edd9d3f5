// DataModelTypes' view result, which its unit lists (TypeDeclarations, the vr* constants) and does not declare.
namespace DataModelTypes
{
  [Borland.Delphi.TUnitName("DataModelTypes")]
  public enum TViewResult : byte { vrNone, vrOk, vrCancel, vrIgnore,
    vrOK = vrOk } // 001's spelling
}
