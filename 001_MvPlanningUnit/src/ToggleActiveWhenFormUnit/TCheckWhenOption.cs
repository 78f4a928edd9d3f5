/*
 * Three ways to treat a when object's information: move it to the new object, delete it, or keep
 * it.
 */
using Borland.Delphi;
using System;
namespace ToggleActiveWhenFormUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("ToggleActiveWhenFormUnit")]
    public enum TCheckWhenOption : byte
    {
        cwoMoveAllInfoToNewWhenObject,
        cwoDeleteAllInfoInWhenObject,
        cwoKeepInfoInOldWhenObject
    }
}
